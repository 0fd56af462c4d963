/*
 * On the login button, looks up the member by trimmed name and compares the stored UserPwd with
 * the MD5 of the trimmed password. On a match it writes a one-day login through SetLoginState and
 * redirects.
 */
using System;
using System.Web.UI;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.Model;

//会员登录
public partial class User_login : System.Web.UI.Page
{
    B_User buser = new B_User();
    protected void BtnLogin_Click(object sender, EventArgs e)
    {
        M_UserInfo info = buser.GetUserByName(TxtUserName.Text.Trim());
        // An unknown name (UserID 0) and a wrong password show the same alert, and the page does
        // not redirect.
        if (info.UserID == 0 || info.UserPwd != StringHelper.MD5(TxtPassword.Text.Trim()))
        {
            ClientScript.RegisterClientScriptBlock(this.GetType(), "script", "<script>alert('用户名或密码错误!');</script>");
            return;
        }
        buser.SetLoginState(info, "Day");
        string returnUrl = Request.QueryString["returnUrl"];
        //只转回本站地址
        Response.Redirect(returnUrl != null && returnUrl.StartsWith(SiteConfig.SiteInfo.SiteUrl.TrimEnd('/') + "/") ? returnUrl : "/User/siteManage/");
    }
}
