/*
 * Merchant row with id and Sname, filled by column name.
 */
namespace EvreTix.Model
{
    /// <summary>
    /// 商家
    /// </summary>
    public class M_Shopsite
    {
        public int id { get; set; }
        public string Sname { get; set; }
    }
}
