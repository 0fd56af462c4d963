/*
 * Withdrawal record row; HonorMoney is a double and Fee a float, and SqlHelper converts each
 * column to the matching type.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 提现记录（Type 1 为提现；State 0 申请中，1 已支付）
    /// </summary>
    public class M_Honor
    {
        public int Userid { get; set; }
        public int Type { get; set; }
        public int State { get; set; }
        public double HonorMoney { get; set; }
        public float Fee { get; set; }
        public DateTime OrderData { get; set; }
        public DateTime PayData { get; set; }
    }
}
