/*
 * Finds the signed-in member from the UserState cookie and reads and writes Users and UserBase
 * rows through SqlHelper. SetLoginState writes the member's UserID plus an encrypted
 * FormsAuthentication ticket whose UserData carries the stored UserPwd. GetLogin reloads that
 * member and accepts the cookie only when the current UserPwd equals the ticket's UserData, so a
 * cookie issued before UserPwd changes no longer logs anyone in. CheckIsLogin builds on GetLogin.
 */
using System;
using System.Web;
using System.Web.Security;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// 会员
    /// </summary>
    public class B_User
    {
        /// <summary>
        /// 未登录则转到登录页，登录后返回 returnUrl
        /// </summary>
        public void CheckIsLogin(string returnUrl)
        {
            // GetLogin queries the database on every call, so call it once and keep the result
            // when more than one member field is needed.
            if (GetLogin().UserID == 0)
            {
                // The return address is URL-encoded so that its own query string stays inside the
                // single returnUrl parameter. The login page only honours it if it points back to
                // this site.
                HttpContext.Current.Response.Redirect("/User/login.aspx?returnUrl=" + HttpUtility.UrlEncode(returnUrl));
            }
        }

        /// <summary>
        /// 当前登录会员（Cookie UserState），未登录为空实体
        /// </summary>
        public M_UserInfo GetLogin()
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies["UserState"];
            if (cookie != null)
            {
                M_UserInfo info = GetUserByUserID(DataConverter.CLng(cookie["UserID"]));
                // The UserID in the cookie is a plain value, so it proves nothing by itself. The
                // hash inside the encrypted ticket must also match the hash stored now.
                if (info.UserID > 0 && info.UserPwd == TicketPwd(cookie["Ticket"]))
                {
                    return info;
                }
            }
            return new M_UserInfo();
        }

        /// <summary>
        /// 登录票据中的密码散列，票据无效或已过期为 null
        /// </summary>
        private static string TicketPwd(string value)
        {
            try
            {
                FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(value);
                // The ticket carries its own one-day expiry, so a login still lapses after a day
                // even when the cookie has no expiry date.
                return ticket == null || ticket.Expired ? null : ticket.UserData;
            }
            catch (Exception)
            {
                // Any ticket that cannot be decrypted, including a missing one, is handled like an
                // expired ticket. GetLogin then returns the empty entity instead of throwing.
                return null;
            }
        }

        /// <summary>
        /// 写入登录状态，saveType 为 Day 时保存一天
        /// </summary>
        public void SetLoginState(M_UserInfo info, string saveType)
        {
            HttpCookie cookie = new HttpCookie("UserState");
            cookie["UserID"] = info.UserID.ToString();
            // LoginName is URL-encoded so that non-ASCII names fit in the cookie. GetLogin never
            // reads it.
            cookie["LoginName"] = HttpUtility.UrlEncode(info.UserName);
            // 密码散列只在加密的票据中，票据一天后过期
            cookie["Ticket"] = FormsAuthentication.Encrypt(new FormsAuthenticationTicket(1, info.UserName, DateTime.Now, DateTime.Now.AddDays(1), saveType == "Day", info.UserPwd));
            // Example: a "Day" login at 10:00 gives a cookie and a ticket that both end at 10:00
            // the next day. Any other saveType gives a session cookie.
            if (saveType == "Day")
            {
                cookie.Expires = DateTime.Now.AddDays(1);
            }
            HttpContext.Current.Response.Cookies.Add(cookie);
        }

        public M_UserInfo GetUserByUserID(int userID)
        {
            return SqlHelper.GetModel<M_UserInfo>("SELECT * FROM Users WHERE UserID=@id", "@id", userID);
        }

        public M_UserInfo GetUserByName(string userName)
        {
            return SqlHelper.GetModel<M_UserInfo>("SELECT * FROM Users WHERE UserName=@name", "@name", userName);
        }

        public bool UpDateUser(M_UserInfo info)
        {
            // The row is matched on UserID, and the values in info are written over the stored
            // ones.
            return SqlHelper.Update("Users", info, "UserID");
        }

        public bool IsExistMail(string email)
        {
            return DataConverter.CLng(SqlHelper.ExecuteTable("SELECT COUNT(*) FROM Users WHERE Email=@mail", "@mail", email).Rows[0][0]) > 0;
        }

        /// <summary>
        /// 修改会员返利余额
        /// </summary>
        public void UpdateSiteRebatesBalance(int userID, double balance)
        {
            // This stores the given balance as the new value; it does not add to the old one. The
            // caller must work out the new total.
            SqlHelper.ExecuteNonQuery("UPDATE Users SET SiteRebateBalance=@balance WHERE UserID=@id", "@balance", balance, "@id", userID);
        }

        public M_Uinfo GetUserBaseByuserid(int userID)
        {
            return SqlHelper.GetModel<M_Uinfo>("SELECT * FROM UserBase WHERE UserId=@id", "@id", userID);
        }

        public void AddBase(M_Uinfo ubase)
        {
            SqlHelper.Insert("UserBase", ubase, null);
        }

        public void UpdateBase(M_Uinfo ubase)
        {
            SqlHelper.Update("UserBase", ubase, "UserId");
        }
    }
}
