/*
 * Lets a logged-in user store one callback URL for the registration interface and shows the
 * address format that interface expects. On first load, the current user's stored record fills the
 * text box and the hidden id. On save, that hidden id decides between updating the existing record
 * and inserting a new one. The hidden field carries the record key across postbacks, so saving
 * never looks the record up again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.BLL;
using EvreTix.Components;
using EvreTix.SQLDAL;

public partial class User_siteManage_codemodule : System.Web.UI.Page
{
    B_User buser = new B_User();
    B_Regsterapi bregapi = new B_Regsterapi();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, before any record is read for the logged-in
        // user.
        buser.CheckIsLogin(GetPath());
        if (!IsPostBack)
        {
            M_Regsterapi model = bregapi.GetSelectByuid(buser.GetLogin().UserID);
            // With no stored record, the box stays empty and hfid stays unset, so a later save
            // inserts.
            if (model != null && model.Id > 0)
            {
                txtUrl.Text = model.Url;
                hfid.Value = model.Id.ToString();
            }
            string _SiteUrl = SiteConfig.SiteInfo.SiteUrl;
            if (_SiteUrl.Substring(_SiteUrl.Length - 1, 1) != "/")
            {
                _SiteUrl += "/";
            }
            lblurl.Text = _SiteUrl + "API/RegisterApi.aspx?merid=xxx&merpass=xxx&username=xxx&pass=xxx&type=xxx&mail=xxx& regTime=xxx";
        }
    }

    private string GetPath()
    {
        string strPath = SiteConfig.SiteInfo.SiteUrl;
        if (strPath.Substring(strPath.Length - 1, 1) != "/")
        {
            strPath += "/";
        }
        strPath += "User/siteManage";
        return strPath;
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        M_UserInfo userinfo = buser.GetLogin();
        M_Regsterapi model = new M_Regsterapi();
        model.Pageid = userinfo.PageId;
        model.Userid = userinfo.UserID;
        model.Url = txtUrl.Text.Trim();
        // A zero or unparsed hidden value sends the save down the insert branch.
        model.Id = DataConverter.CLng(hfid.Value);
        if (model.Id > 0)
        {
            bool result = bregapi.GetUpdate(model);
            if (result)
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "script", "<script>alert('保存成功!');</script>");
            }
            else
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "script", "<script>alert('保存失败!');</script>");
            }
        }
        else
        {
            int resultid = bregapi.GetInsert(model);
            if (resultid > 0)
            {
                // Keeping the new key in hfid means a second click on the same page updates
                // instead of inserting again.
                hfid.Value = resultid.ToString();
                ClientScript.RegisterClientScriptBlock(this.GetType(), "script", "<script>alert('保存成功!');</script>");
            }
            else
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "script", "<script>alert('保存失败!');</script>");
            }
        }

    }
}
