/*
 * Lets the logged-in user edit their page record and get iframe embed code for it. Page_Load
 * checks login with GetPath as the return path and loads the M_Page that belongs to the user's ID.
 * It writes an error when there is no record or the record is not approved, and fills the form
 * only on the first load. BtnSubmit_Click reloads the same record, copies the form fields onto it
 * and saves it with GetUpdate. It then builds iframe markup that points at page/Default.aspx,
 * stores that markup in areurl and opens a preview window.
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
using EvreTix.Components;
using EvreTix.Model;

//站点画图管理
public partial class User_siteManage_SitePageContent : System.Web.UI.Page
{
    protected B_Page bpage = new B_Page();
    protected B_User buser = new B_User();
    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin(GetPath());
        M_UserInfo muser = buser.GetLogin();
        M_Page page = bpage.GetSelectByUserID(muser.UserID);
        // An ID of 0 means no page record exists for this user; any status other than 99 counts as
        // not yet approved.
        if (page.ID == 0)
        {
            function.WriteErrMsg("<li>您还未注册黄页！</li>");
        }
        else if (page.Status != 99)
        {
            function.WriteErrMsg("<li>您的黄页还未通过审核！</li>");
        }
        // Filling only on the first load keeps the values the user typed, so BtnSubmit_Click reads
        // the edits and not the stored data.
        if (!IsPostBack)
        {
            KeyWords.Text = page.KeyWords;
            Title.Text = page.PageTitle;
            Description.Text = page.Description;
            HeadColor.Text = page.HeadColor;
            HeadBackGround.Text = page.HeadBackGround;
            HeadHeight.Text = page.HeadHeight.ToString();
            TopWords.Text = page.TopWords;
            BottonWords.Text = page.BottonWords;
            hfid.Value = page.ID.ToString();
            string path = SiteConfig.SiteInfo.SiteUrl;
            // SiteUrl gets a trailing slash when it lacks one, so that later path fragments join
            // without a missing separator.
            if (path.Substring(path.Length - 1, 1) != "/")
            {
                path = path + "/";
            }
            hfurl.Value = path;
        }
    }
    protected void BtnSubmit_Click(object sender, EventArgs e)
    {
        EvreTix.Model.M_UserInfo muser = buser.GetLogin();
        // The record is fetched again by user ID rather than by hfid, so the update always targets
        // the logged-in user's own page.
        M_Page page = bpage.GetSelectByUserID(muser.UserID);
        page.KeyWords = KeyWords.Text;
        page.PageTitle = Title.Text;
        page.Description = Description.Text;
        page.HeadColor = HeadColor.Text;
        page.HeadBackGround = HeadBackGround.Text;
        page.HeadHeight = DataConverter.CLng(HeadHeight.Text);
        page.TopWords = TopWords.Text;
        page.BottonWords = BottonWords.Text;
        bpage.GetUpdate(page);
        string path = SiteConfig.SiteInfo.SiteUrl;
        if (path.Substring(path.Length - 1, 1) != "/")
        {
            path = path + "/";
        }
        // The markup is built without its leading "<". The full tag is stored in areurl, while the
        // preview URL carries it in that shortened form.
        string url = "iframe src='" + path + "page/Default.aspx?pageid=" + page.ID + "' width='" + wid.Value + "' height='" + hei.Value + "' frameborder='" + bord.Value + "' scrolling='no'></iframe>";
        areurl.Value = "<" + url;
        // Registered as a client script block, so window.open runs when the postback response
        // loads; width, height and frameborder come from the wid, hei and bord hidden fields.
        ClientScript.RegisterClientScriptBlock(this.GetType(), "script", "<script>window.open(\"Preview.aspx?Preview=" + url + "\")</script>");
    }
    /// <summary>
    /// Returns site root plus "User/siteManage"; CheckIsLogin receives it as the path to come back
    /// to.
    /// </summary>
    private string GetPath()
    {
        string path = SiteConfig.SiteInfo.SiteUrl;
        if (path.Substring(path.Length - 1, 1) != "/")
        {
            path = path + "/";
        }
        path = path + "User/siteManage";
        return path;
    }
}
