using System;
using System.Web;

//退出登录：清除登录状态后转到 url
public partial class User_Logout : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        HttpCookie cookie = new HttpCookie("UserState");
        cookie.Expires = DateTime.Now.AddDays(-1);
        Response.Cookies.Add(cookie);
        string url = Request.QueryString["url"];
        Response.Redirect(string.IsNullOrEmpty(url) ? "/" : url);
    }
}
