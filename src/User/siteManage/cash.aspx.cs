/*
 * Lets a logged-in user keep a payout account and request a cash withdrawal from their site rebate
 * balance. On the first request, Page_Load reads the minimum withdrawal amount from the project
 * config XML. It fills the amount list with multiples of that minimum up to the balance, loads the
 * payment platforms, then fills the form from the saved account. ViewState["id"] carries the saved
 * account id across postbacks, and hfLockId carries its lock flag; together they decide whether
 * the lock and withdrawal handlers update or insert the account. A withdrawal saves the account,
 * inserts a withdrawal record with a fee taken from the platform rate, then lowers the balance.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;
using System.Xml;

public partial class User_siteManage_cash : System.Web.UI.Page
{
    /// <summary>
    /// Business-layer objects are created with each page instance and shared by all handlers in
    /// that request.
    /// </summary>
    B_User buser = new B_User();
    B_Accountinfo baccount = new B_Accountinfo();
    B_PayPlat bpay = new B_PayPlat();
    B_Honor bhonor = new B_Honor();
    protected void Page_Load(object sender, EventArgs e)
    {
        // The login check runs before anything else on every request, postbacks included.
        buser.CheckIsLogin(GetPath());
        M_UserInfo info = buser.GetLogin();
        lblTip.Visible = false;
        if (!IsPostBack)
        {
            // The same minimum drives both the tip text and the amount list, so both always agree.
            double m = ReadXml();
            lbltips.Text = "[不足" + m.ToString() + "元时不能提现，提现金额只能是整数]";
            BindDrop(info, m);
            // Getddpay must run before Bind, because Bind sets ddpay.SelectedValue and that needs
            // the platform items to be present already.
            Getddpay();
            Bind();  
        }        
    }
    private void Bind()
    {
        M_UserInfo info = buser.GetLogin();
        M_Accountinfo account = baccount.GetSelectByuserId(info.UserID);
        // The handlers read this id on postback: a value above 0 means update the existing record,
        // otherwise insert a new one.
        ViewState["id"] = account.id;
        if (account != null && account.id > 0)
        {
            txtBank.Text = account.BankOfDeposit;
            txtOfName.Text = account.NameOfDeposit;
            txtAccount.Text = account.Account;
            txtName.Text = account.Name;
            txtCardID.Text = account.CardID;
            hfLockId.Value = account.Lock.ToString();
            ddpay.SelectedValue = account.PayId.ToString();
            // Lock 1 means the holder name is fixed: the name box is disabled, the lock button is
            // hidden and divlock is shown.
            if (account.Lock == 1)
            {
                btnLock.Visible = false;
                txtName.Enabled = false;
                divlock.Visible = true;
            }
            else {
                btnLock.Visible = true;
                txtName.Enabled = true;
                divlock.Visible = false;
            }
        }
        else {
            // With no saved account the user may still lock, which inserts a new locked record.
            btnLock.Visible = true;
            divlock.Visible = false;
        }
        siterabeta.Text = info.SiteRebateBalance.ToString();
    }
    /// <summary>
    /// 获取
    /// </summary>
    private double ReadXml()
    {
        XmlDocument xmldoc = new XmlDocument();
        // With no resolver, external DTDs and entities named in the file are not fetched while it
        // loads.
        xmldoc.XmlResolver = null;
        XmlNodeList xmlnode;
        xmldoc.Load(Server.MapPath("../../Config/ProjectConfige.xml"));
        XmlNodeList nodeList = xmldoc.SelectNodes("confige");
        double money = 0;
        foreach (XmlNode parentNode in nodeList)
        {
            xmlnode = parentNode.SelectNodes("data");
            for (int i = 0; i < xmlnode.Count; i++)
            {
                if (xmlnode[i].Attributes["type"].Value == "honor")
                {
                    money = EvreTix.Common.DataConverter.CDouble(xmlnode[i].SelectSingleNode("sitecash").InnerText);
                    break;
                }
            }
        }

        return money;
    }
    /// <summary>
    /// Offers every multiple of the minimum up to the balance. With a balance of 300 and a minimum
    /// of 100 the items are 100, 200 and 300. Below the minimum it adds a single item with value
    /// "0", which SubLock_Click treats as "not enough" and shows as an alert.
    /// </summary>
    private void BindDrop(M_UserInfo info, double minMoney)
    {
        Money.Items.Clear();
        double balance = info.SiteRebateBalance;
        if (balance >= minMoney)
        {
            int summoney = EvreTix.Common.DataConverter.CLng(balance / minMoney);
            for (int i = 1; i <= summoney; i++)
            {
                ListItem lt = new ListItem();
                lt.Value = (minMoney * i).ToString();
                lt.Text = (minMoney * i).ToString() + "元";
                Money.Items.Add(lt);
            }
        }
        else
        {
            Money.Items.Add(new ListItem("帐户余额不足" + minMoney + "元", "0"));
        }
    }
    /// <summary>
    /// The login check uses this path. A trailing slash is added only when SiteUrl lacks one, so
    /// the result never contains a double slash before User/siteManage.
    /// </summary>
    private string GetPath()
    {
        string SiteUrl = EvreTix.Components.SiteConfig.SiteInfo.SiteUrl;     //站点URL
        if (SiteUrl.Substring(SiteUrl.Length - 1, 1) != "/")
        {
            SiteUrl += "/";
        }
        SiteUrl += "User/siteManage";
        return SiteUrl;
    }
    private void Getddpay()
    {
        DataTable pay = bpay.GetPayPlatAll();
        ListItem lt;
        // If the platform table is null or empty, ddpay keeps whatever items it already has.
        if (pay != null && pay.Rows.Count > 0)
        {
            ddpay.Items.Clear();
            foreach (DataRow dr in pay.Rows)
            {
                lt = new ListItem();
                lt.Text = dr["PayPlatName"].ToString();
                lt.Value = dr["PayPlatID"].ToString();
                ddpay.Items.Add(lt);
            }
        }
    }
    /// <summary>
    /// An existing account is updated only in its lock flag and holder name. Otherwise a new record
    /// is inserted with the current form values and Lock 1. The UI switches to the locked state
    /// only if the write succeeds.
    /// </summary>
    protected void btnLock_Click(object sender, EventArgs e)
    {
        bool flag = false;
        if (ViewState["id"] != null && EvreTix.Common.DataConverter.CLng(ViewState["id"]) > 0)
        {
            int id = EvreTix.Common.DataConverter.CLng(ViewState["id"]);
            flag = baccount.GetUpdate(id, 1, txtName.Text.Trim());
        }
        else
        {
            M_Accountinfo m = new M_Accountinfo();
            m.BankOfDeposit = txtBank.Text.Trim();
            m.NameOfDeposit = txtOfName.Text.Trim();
            m.Name = txtName.Text.Trim();
            m.Account = txtAccount.Text.Trim();
            m.CardID = txtCardID.Text.Trim();
            m.UserId = buser.GetLogin().UserID;
            m.PayId = EvreTix.Common.DataConverter.CLng(ddpay.SelectedValue);
            m.Lock = 1;
            flag = baccount.GetInsert(m) > 0;
        }
        if (flag == true)
        {
            // SaveAccount copies hfLockId into Lock when it inserts, so this value decides whether
            // a later insert is locked.
            hfLockId.Value = "1";
            btnLock.Visible = false;
            txtName.Enabled = false;
            divlock.Visible = true;
        }
        else
        {
            hfLockId.Value = "0";
        }
    }
    /// <summary>
    /// 插入账户,返回id
    /// </summary>
    private int SaveAccount()
    {
        M_Accountinfo m = new M_Accountinfo();
        //如果已经添加则修改
        int result = 0;
        if (ViewState["id"] != null && EvreTix.Common.DataConverter.CLng(ViewState["id"]) > 0)
        {
            result = EvreTix.Common.DataConverter.CLng(ViewState["id"]);
            m = baccount.GetSelect(result);
            m.BankOfDeposit = txtBank.Text.Trim();
            m.NameOfDeposit = txtOfName.Text.Trim();
            m.Name = txtName.Text.Trim();
            m.Account = txtAccount.Text.Trim();
            m.CardID = txtCardID.Text.Trim();
            m.PayId = EvreTix.Common.DataConverter.CLng(ddpay.SelectedValue);
            baccount.GetUpdate(m);    //修改
        }
        else //则添加
        {
            m.BankOfDeposit = txtBank.Text.Trim();
            m.NameOfDeposit = txtOfName.Text.Trim();
            m.Name = txtName.Text.Trim();
            m.Account = txtAccount.Text.Trim();
            m.UserId = buser.GetLogin().UserID;
            m.CardID = txtCardID.Text.Trim();
            m.PayId = EvreTix.Common.DataConverter.CLng(ddpay.SelectedValue);
            m.Lock = EvreTix.Common.DataConverter.CLng(hfLockId.Value);
            result = baccount.GetInsert(m);
        }
        return result;
    }
    /// <summary>
    /// Value "0" means the balance is below the minimum, so only the alert is shown. Otherwise the
    /// account is saved and reloaded first, because the fee rate depends on its PayId.
    /// </summary>
    protected void SubLock_Click(object sender, EventArgs e)
    {
        if (EvreTix.Common.DataConverter.CLng(Money.SelectedValue) > 0)
        {
            int id = SaveAccount();
            M_Accountinfo account = baccount.GetSelect(id);
            if (account != null && account.id > 0)
            {
                M_UserInfo userinfo = buser.GetLogin();
                M_Honor m = new M_Honor();
                m.OrderData = DateTime.Now;
                m.PayData = DateTime.Now;
                m.State = 0;
                m.Type = 1;
                m.Userid = userinfo.UserID;
                // The fee is a percentage of the chosen amount. For example, 200 at a rate of 2
                // gives a fee of 4 and a HonorMoney of 196.
                float Fee = (float)(EvreTix.Common.DataConverter.CDouble(Money.SelectedValue) * GetPayInfo(account) / 100);   //手续费：金额乘手续费比例（%）
                m.Fee = Fee;
                m.HonorMoney = EvreTix.Common.DataConverter.CDouble(Money.SelectedValue) - Fee;

                int result = bhonor.GetInsert(m);
                if (result > 0)
                {
                    ClientScript.RegisterClientScriptBlock(GetType(), "script", "<script>alert('申请成功,请等待支付!'); window.location.href = window.location.href;</script>");                    
                    // The full chosen amount, not the net after the fee, is taken from the balance
                    // that was read earlier in this request. The script registered above reloads
                    // the page, which rebuilds the amount list, since Bind does not.
                    buser.UpdateSiteRebatesBalance(userinfo.UserID, userinfo.SiteRebateBalance - EvreTix.Common.DataConverter.CDouble(Money.SelectedValue));
                    Bind();
                }
                else
                {
                    ClientScript.RegisterClientScriptBlock(GetType(), "script", "<script>alert('申请失败,请重新申请!')</script>");
                }
            }
        }
        else
        {
            ClientScript.RegisterClientScriptBlock(GetType(), "script", "<script>alert('" + Money.SelectedItem.Text + "')</script>");
            
        }
    }

    /// <summary>
    /// Returns the platform's Rate for the account's PayId, or 0 when the account or platform is
    /// not found, which makes the fee 0.
    /// </summary>
    private float GetPayInfo(M_Accountinfo acc)
    {
        if (acc!=null && acc.id>0)
        {
            M_PayPlat pay = bpay.GetPayPlatByid(acc.PayId);
            if (pay!=null && pay.PayPlatID > 0)
            {
               return pay.Rate;
            }
        }
        return 0;
    }
}
