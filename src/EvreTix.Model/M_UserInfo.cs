/*
 * Member row; ApiAction.UpdateUser sends its UserName, UserPwd and Email to the integration URL.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 会员
    /// </summary>
    public class M_UserInfo
    {
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string UserPwd { get; set; }
        public string Email { get; set; }
        public DateTime RegTime { get; set; }
        public double SiteRebateBalance { get; set; }
        public int PageId { get; set; }
    }
}
