/*
 * Sets the logout link to the logout page with the configured site URL as its url query value,
 * adding a trailing slash when the URL lacks one.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Components;

public partial class User_siteManage_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string path = SiteConfig.SiteInfo.SiteUrl;
        if (path.Substring(path.Length - 1, 1) != "/")
        {
            path = path + "/";
        }
        hfurl.NavigateUrl="/User/Logout.aspx?url="+path;
    }
}
