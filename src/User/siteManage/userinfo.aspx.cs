/*
 * Lets a logged-in user edit their user name, email and profile (true name, mobile, ID card), and
 * optionally change the password. Page_Load fills the form on the first request. BtnSubmit_Click
 * checks the confirmation field and email uniqueness, then saves the profile. It then either saves
 * the user record directly or, for a new password, checks the old one, passes the new one to the
 * enabled forum and API integrations, and stores its MD5 hash.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.DZNT;

public partial class User_siteManage_userinfo : System.Web.UI.Page
{
    B_User buser = new B_User();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The login check and form filling run only on the first request, so postbacks keep
            // the user's edits.
            buser.CheckIsLogin(GetPath());
            EvreTix.Model.M_UserInfo info = buser.GetLogin();
            txtName.Text = info.UserName;
            txtmail.Text = info.Email;
            EvreTix.Model.M_Uinfo ubase = buser.GetUserBaseByuserid(info.UserID);
            if (ubase != null && ubase.UserId > 0)
            {
                this.tbTrueName.Text = ubase.TrueName;
                this.tbMobile.Text = ubase.Mobile;
                this.tbIDCard.Text = ubase.IDCard;
            }
        }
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
    protected void BtnSubmit_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            if (checkPws())
            {
                EvreTix.Model.M_UserInfo info = buser.GetLogin();
                // A true result means the email is taken, and the handler stops before anything is
                // written.
                if (checkEmail(info))
                    return;
                EvreTix.Common.DataSecurity.StartProcessRequest();
                string loginName = HttpContext.Current.Request.Cookies["UserState"]["LoginName"];
                // Name and email are only set on the in-memory record here. They are saved by a
                // later UpDateUser call, when one is made.
                info.UserName = txtName.Text.Trim();
                info.Email = txtmail.Text.Trim();
                EvreTix.Model.M_Uinfo ubase = buser.GetUserBaseByuserid(info.UserID);
                if (ubase != null&&ubase.UserId>0)
                {
                    ubase.TrueName = tbTrueName.Text.Trim();
                    ubase.Mobile = tbMobile.Text.Trim();
                    ubase.IDCard = tbIDCard.Text.Trim();
                    buser.UpdateBase(ubase);
                }
                else
                {
                    ubase.UserId = info.UserID;
                    ubase.TrueName = tbTrueName.Text.Trim();
                    ubase.Mobile = tbMobile.Text.Trim();
                    ubase.IDCard = tbIDCard.Text.Trim();
                    buser.AddBase(ubase);
                }
                // The profile is already saved at this point, so it stays saved even if the old
                // password is wrong or the API call fails.
                if (!string.IsNullOrEmpty(TxtPassword.Text.Trim()))
                {
                    // The stored password is compared with the MD5 hash of the trimmed
                    // old-password input.
                    if (info.UserPwd != EvreTix.Common.StringHelper.MD5(TxtOldPassword.Text.Trim()))
                    {
                        ClientScript.RegisterClientScriptBlock(this.GetType(), "script", "<script>alert('原密码错误,请重新输入！');</script>");
                        return;
                    }

                    EvreTix.API.ApiAction api = new EvreTix.API.ApiAction();
                    // With DisCuzz on, the forum user of the same name, if found, gets the new
                    // password hashed with MD5DZ.
                    if (EvreTix.Common.DataConverter.CBool(api.data.config.DisCuzz))
                    {
                        UserInfo forumUser = UserBll.GetUserByName(info.UserName);
                        if (!forumUser.IsNull)
                        {
                            forumUser.password = EvreTix.Common.StringHelper.MD5DZ(TxtPassword.Text.Trim());
                            UserBll.ChgPsw(forumUser);
                        }
                    }
                    if (EvreTix.Common.DataConverter.CBool(api.data.config.Discuz))
                    {
                        // The edit call is made only when uc_user_checkname returns -3.
                        if (ucApi.Func.uc_user_checkname(info.UserName) == -3)
                        {
                            ucApi.Func.uc_user_edit(info.UserName, "", TxtPassword.Text.Trim(), info.Email, true);
                        }
                    }
                    // With ApiEnable on, the plain new password goes to the API. The local record
                    // is saved only when the API reports Status "0"; otherwise its message is
                    // shown.
                    if (EvreTix.Common.DataConverter.CBool(api.data.config.ApiEnable))
                    {
                        info.UserPwd = TxtPassword.Text.Trim();
                        api.UpdateUser(info);
                        if (api.data.Status == "0")
                        {
                            // UserPwd held the plain text for the API call, so it is replaced by
                            // the MD5 hash before the local save.
                            info.UserPwd = EvreTix.Common.StringHelper.MD5(TxtPassword.Text.Trim());
                            buser.UpDateUser(info);
                            buser.SetLoginState(info, "Day");
                            ClientScript.RegisterClientScriptBlock(this.GetType(), "script", "<script language=javascript>alert('修改成功,请重新登录!');</script>");
                        }
                        else
                        {
                            EvreTix.Common.function.WriteErrMsg(api.data.Message);
                        }
                    }
                    else
                    {
                        // Without the API, the profile is saved a second time, the hash is stored
                        // and the login state is refreshed. The script then sends the user to the
                        // login page with GetPath as returnUrl.
                        buser.UpdateBase(ubase);
                        info.UserPwd = EvreTix.Common.StringHelper.MD5(TxtPassword.Text.Trim());
                        buser.UpDateUser(info);
                        buser.SetLoginState(info, "Day");
                        ClientScript.RegisterClientScriptBlock(this.GetType(), "script", "<script language=javascript>alert('修改成功,请重新登录!');location.href='/User/login.aspx?returnUrl=" + GetPath() + "'</script>");
                        return;
                    }
                }
                else
                {
                    // With no new password, only the user record is saved, and the alert appears
                    // only when UpDateUser returns true.
                    if (buser.UpDateUser(info))
                    {
                        ClientScript.RegisterClientScriptBlock(this.GetType(), "script", "<script language=javascript>alert('修改成功!');</script>");
                    }
                }
            }
        }
    }
    /// <summary>
    /// Fails only when a new password is given without a confirmation, with both fields checked
    /// after trimming.
    /// </summary>
    private bool checkPws()
    {
        if ( !string.IsNullOrEmpty(TxtPassword.Text.Trim()) &&  string.IsNullOrEmpty(TxtPassword2.Text.Trim()))
        {
            ClientScript.RegisterClientScriptBlock(this.GetType(), "script", "<script>alert('请输入确认密码!')</script>");
            return false;
        }
        return true;
    }
    private bool checkEmail(EvreTix.Model.M_UserInfo uinfo)
    {
        // Blocks only when all three hold: the email text differs from the stored one, multiple
        // registrations per email are off, and IsExistMail finds it. The comparison uses the
        // untrimmed text.
        if (uinfo.Email != txtmail.Text && !EvreTix.Components.SiteConfig.UserConfig.EnableMultiRegPerEmail)
        {
            if (buser.IsExistMail(txtmail.Text))
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "script", "<script>alert('Email已被他人注册，请输入不同的Email');</script>");
                return true;
            }
        }
        return false;
    }
}
