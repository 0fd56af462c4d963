/*
 * Expires the UserState cookie by sending it again dated yesterday. It then redirects to the url
 * parameter only when it starts with the configured site URL plus "/", and otherwise to the site
 * root.
 */
using System;
using System.Web;
using EvreTix.Components;

//退出登录：清除登录状态后转到 url（只转到本站地址）
public partial class User_Logout : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        HttpCookie cookie = new HttpCookie("UserState");
        cookie.Expires = DateTime.Now.AddDays(-1);
        Response.Cookies.Add(cookie);
        string url = Request.QueryString["url"];
        Response.Redirect(url != null && url.StartsWith(SiteConfig.SiteInfo.SiteUrl.TrimEnd('/') + "/") ? url : "/");
    }
}
