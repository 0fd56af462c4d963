/*
 * Queries picture ads by zone size and type and returns raw DataTables.
 */
using System.Data;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// 图片广告
    /// </summary>
    public class B_SitePicAdv
    {
        /// <summary>
        /// 全部广告尺寸，每种一次
        /// </summary>
        public DataTable GetAllSize()
        {
            return SqlHelper.ExecuteTable("SELECT DISTINCT zoneHeight, zoneWidth FROM SitePicAdv ORDER BY zoneHeight, zoneWidth");
        }

        /// <summary>
        /// 按高、宽、类型查询，为 0 时不限
        /// </summary>
        public DataTable GetSelectBycon(int height, int width, int type)
        {
            // Example: height 250, width 0 and type 0 match every ad 250 high, of any width and
            // any type, newest Id first.
            return SqlHelper.ExecuteTable("SELECT * FROM SitePicAdv WHERE (@h=0 OR zoneHeight=@h) AND (@w=0 OR zoneWidth=@w) AND (@type=0 OR Type=@type) ORDER BY Id DESC", "@h", height, "@w", width, "@type", type);
        }
    }
}
