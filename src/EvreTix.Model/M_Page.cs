/*
 * Yellow page settings row. B_Page.GetUpdate keys on ID and writes every other property, so a
 * model built by hand must carry all of them.
 */
namespace EvreTix.Model
{
    /// <summary>
    /// 黄页（Status 99 为已审核）
    /// </summary>
    public class M_Page
    {
        public int ID { get; set; }
        public int Status { get; set; }
        public string KeyWords { get; set; }
        public string PageTitle { get; set; }
        public string Description { get; set; }
        public string HeadColor { get; set; }
        public string HeadBackGround { get; set; }
        public int HeadHeight { get; set; }
        public string TopWords { get; set; }
        public string BottonWords { get; set; }
    }
}
