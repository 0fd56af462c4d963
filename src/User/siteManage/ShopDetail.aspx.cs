/*
 * Shows one text advertisement, chosen by the gid query value, to a logged-in user. Its title and
 * every href in its body are pointed at one redirect address that carries the viewer's user id,
 * type=text and gid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;

public partial class User_siteManage_ShopDetail : System.Web.UI.Page
{
    B_SiteTextAdv bsitetextadv = new B_SiteTextAdv();
    B_User buser = new B_User();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, and passes the siteManage address built by
        // GetPath.
        buser.CheckIsLogin(GetPath());
        if (!IsPostBack)
        {
            int gid = DataConverter.CLng(Request.QueryString["gid"]);
            M_SiteTextAdv msta = bsitetextadv.GetSelect(gid);
            if (msta != null && msta.Id > 0)
            {
                hftitle.Text = msta.Title;
                hftitle.NavigateUrl = GetUrl(gid);
                content.InnerHtml = ReplaceLinks(msta.Content,gid);
            }
        }
    }

    /// <summary>
    /// The lazy match stops at the first closing quote, so each href value is replaced on its own,
    /// and every link in the body ends up at GetUrl(gid).
    /// </summary>
    private string ReplaceLinks(string content, int gid)
    {
        //正则替换内容中所有a标签为文字链接地址
        return System.Text.RegularExpressions.Regex.Replace(content, "href=\"(.*?)\"", "href=\"" + GetUrl(gid) + "\" target='_bank'");
    }

    /// <summary>
    /// A slash is added only when SiteUrl lacks one, so user 5 and gid 3 give SiteUrl +
    /// "/Redir.aspx?uid=5&amp;type=text&amp;gid=3".
    /// </summary>
    private string GetUrl(int gid)
    {
        string path = EvreTix.Components.SiteConfig.SiteInfo.SiteUrl;
        M_UserInfo info = buser.GetLogin();
        if (path.Substring(path.Length - 1, 1) != "/")
        {
            path += "/";
        }
        path = path + "Redir.aspx?uid=" + info.UserID + "&type=text&gid=" + gid;
        return path;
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
