/*
 * Rebate order row; B_RebateOrder filters these by parent, OrderState and OrderData and lists them
 * newest OrderData first.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 返利订单（OrderState 0 待返，1 已返，其它失效）
    /// </summary>
    public class M_RebateOrder
    {
        public string OrderNo { get; set; }
        public int UserId { get; set; }
        public int ParentUser { get; set; }
        public double ParentRebate { get; set; }
        public double ParentPRebate { get; set; }
        public int OrderState { get; set; }
        public DateTime OrderData { get; set; }
    }
}
