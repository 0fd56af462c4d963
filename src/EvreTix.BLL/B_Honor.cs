/*
 * Adds and lists withdrawal records through SqlHelper.
 */
using System.Collections.Generic;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// 提现记录
    /// </summary>
    public class B_Honor
    {
        public int GetInsert(M_Honor honor)
        {
            // With a null key, no property is excluded and every property becomes a column.
            return SqlHelper.Insert("Honor", honor, null);
        }

        /// <summary>
        /// 会员某类型的记录，state 为 -1 时不限状态
        /// </summary>
        public List<M_Honor> GetSelectByUseridAndtype(int userid, int type, int state)
        {
            // Passing state -1 lists every state, newest OrderData first.
            return SqlHelper.GetList<M_Honor>("SELECT * FROM Honor WHERE Userid=@id AND Type=@type AND (@state=-1 OR State=@state) ORDER BY OrderData DESC", "@id", userid, "@type", type, "@state", state);
        }
    }
}
