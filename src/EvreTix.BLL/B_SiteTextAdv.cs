/*
 * Loads text ads by id, by type or by merchant; the lists come back newest Id first.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// 文字广告
    /// </summary>
    public class B_SiteTextAdv
    {
        public M_SiteTextAdv GetSelect(int id)
        {
            // No match gives an empty M_SiteTextAdv with Id 0.
            return SqlHelper.GetModel<M_SiteTextAdv>("SELECT * FROM SiteTextAdv WHERE Id=@id", "@id", id);
        }

        public DataTable GetSelectByType(int type)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM SiteTextAdv WHERE Type=@type ORDER BY Id DESC", "@type", type);
        }

        /// <summary>
        /// 某商家的文字广告，shopId 为 0 时为全部商家
        /// </summary>
        public DataTable GetSelectByCon(int shopId)
        {
            // Example: shopId 0 makes the first test true and returns every row, while shopId 5
            // returns only rows with ShopId 5.
            return SqlHelper.ExecuteTable("SELECT * FROM SiteTextAdv WHERE (@shop=0 OR ShopId=@shop) ORDER BY Id DESC", "@shop", shopId);
        }
    }
}
