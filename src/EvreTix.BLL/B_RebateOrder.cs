/*
 * Lists rebate orders either where the member is the direct parent (ParentUser) or where the
 * member is the parent one level up (ParentPUser), filtered by order state and an optional time
 * window. It can also list every order a member placed. Both parent queries go through
 * GetSelectByParent.
 */
using System;
using System.Collections.Generic;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// 返利订单
    /// </summary>
    public class B_RebateOrder
    {
        /// <summary>
        /// 按上级字段（ParentUser 或 ParentPUser）、状态（-1 不限）和时段查询
        /// </summary>
        private List<M_RebateOrder> GetSelectByParent(string parentColumn, int userid, int state, int day, DateTime dt)
        {
            List<object> nameValues = new List<object> { "@id", userid, "@state", state };
            string where = SqlHelper.Period("OrderData", day, dt, nameValues);
            // parentColumn goes into the SQL text as it is, so it must be a column name; both
            // public callers pass fixed names. Example: state 0 with day 7 adds OrderState=0 and a
            // seven-day OrderData range.
            return SqlHelper.GetList<M_RebateOrder>("SELECT * FROM RebateOrder WHERE " + parentColumn + "=@id AND (@state=-1 OR OrderState=@state)" + where + " ORDER BY OrderData DESC", nameValues.ToArray());
        }

        /// <summary>
        /// 你是上级的订单
        /// </summary>
        public List<M_RebateOrder> GetSelectByparentUser(int userid, int state, int day, DateTime dt)
        {
            return GetSelectByParent("ParentUser", userid, state, day, dt);
        }

        /// <summary>
        /// 你是上上级的订单
        /// </summary>
        public List<M_RebateOrder> GetSelectByparentPUser(int userid, int state, int day, DateTime dt)
        {
            return GetSelectByParent("ParentPUser", userid, state, day, dt);
        }

        public List<M_RebateOrder> GetSelectByUserid(int userid)
        {
            return SqlHelper.GetList<M_RebateOrder>("SELECT * FROM RebateOrder WHERE UserId=@id", "@id", userid);
        }
    }
}
