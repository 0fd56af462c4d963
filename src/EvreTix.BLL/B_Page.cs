/*
 * Loads and saves a member's yellow page and lists the pages opened under a parent member,
 * optionally within a time window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// 黄页
    /// </summary>
    public class B_Page
    {
        public M_Page GetSelectByUserID(int userID)
        {
            return SqlHelper.GetModel<M_Page>("SELECT * FROM Page WHERE UserID=@id", "@id", userID);
        }

        public bool GetUpdate(M_Page page)
        {
            // Writes every M_Page property except ID, so fields left unset on the model overwrite
            // the stored values with null or 0.
            return SqlHelper.Update("Page", page, "ID");
        }

        /// <summary>
        /// 上级为 userid、在时段内开通黄页的会员（列 userid），时段见 SqlHelper.Period
        /// </summary>
        public DataTable GetSelectByparentUserid(int userid, int day, DateTime time)
        {
            List<object> nameValues = new List<object> { "@id", userid };
            // Period adds @start and @end to nameValues when it adds a window, so ToArray must
            // come after this call.
            string where = SqlHelper.Period("CreationTime", day, time, nameValues);
            return SqlHelper.ExecuteTable("SELECT UserID AS userid FROM Page WHERE ParentUserID=@id" + where + " ORDER BY CreationTime DESC", nameValues.ToArray());
        }
    }
}
