/*
 * Per-member registration API address row; Id is the auto-increment key that is left out on
 * insert.
 */
namespace EvreTix.Model
{
    /// <summary>
    /// 注册接口地址
    /// </summary>
    public class M_Regsterapi
    {
        public int Id { get; set; }
        public int Userid { get; set; }
        public int Pageid { get; set; }
        public string Url { get; set; }
    }
}
