/*
 * Text ad row; an Id of 0 means B_SiteTextAdv.GetSelect found nothing.
 */
namespace EvreTix.Model
{
    /// <summary>
    /// 文字广告（LinkTarget 0 为新窗口）
    /// </summary>
    public class M_SiteTextAdv
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public int LinkTarget { get; set; }
    }
}
