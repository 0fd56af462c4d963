/*
 * Withdrawal account row, filled and written by SqlHelper, which matches columns to these property
 * names.
 */
namespace EvreTix.Model
{
    /// <summary>
    /// 提现账户（Lock 1 为已绑定真实姓名）
    /// </summary>
    public class M_Accountinfo
    {
        public int id { get; set; }
        public int UserId { get; set; }
        public string BankOfDeposit { get; set; }
        public string NameOfDeposit { get; set; }
        public string Account { get; set; }
        public string Name { get; set; }
        public string CardID { get; set; }
        public int PayId { get; set; }
        /// <summary>
        /// Set together with Name by B_Accountinfo.GetUpdate(id, lockState, name).
        /// </summary>
        public int Lock { get; set; }
    }
}
