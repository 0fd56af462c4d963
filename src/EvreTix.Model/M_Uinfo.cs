/*
 * A member's basic identity row keyed by UserId: real name, mobile number and ID card number.
 */
namespace EvreTix.Model
{
    /// <summary>
    /// 会员基本信息
    /// </summary>
    public class M_Uinfo
    {
        public int UserId { get; set; }
        public string TrueName { get; set; }
        public string Mobile { get; set; }
        public string IDCard { get; set; }
    }
}
