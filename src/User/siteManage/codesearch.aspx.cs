/*
 * Checks the login on every request and stores the site's User/siteManage/ address in the hidden
 * field hfurl of the rendered page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;

public partial class User_siteManage_codesearch : System.Web.UI.Page
{
    B_User buser = new B_User();
    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin(GetPath());
        string url = EvreTix.Components.SiteConfig.SiteInfo.SiteUrl;
        // A slash is added only when SiteUrl lacks one, so the join adds no second slash.
        if (url.Substring(url.Length - 1, 1) != "/")
        {
            url += "/";
        }
        hfurl.Value = url + "User/siteManage/";
    }
    private string GetPath()
    {
        string path = EvreTix.Components.SiteConfig.SiteInfo.SiteUrl;
        if (path.Substring(path.Length - 1, 1) != "/")
        {
            path += "/";
        }
        path += "User/siteManage";
        return path;
    }
}
