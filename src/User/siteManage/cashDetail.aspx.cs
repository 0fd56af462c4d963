/*
 * Lists the logged-in user's M_Honor records of type 1 as a paged table, newest first. addTable
 * builds a DataTable from those records. Bind sorts it, wraps it in a PagedDataSource, and fills
 * the Repeater and a hand-built pager. Both postback handlers just call Bind again. The page
 * number comes from the posted DropDownList1 value or the CurrentPage query value, and the page
 * size from txtPage in the query or the form.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;

public partial class User_siteManage_cashDetail : System.Web.UI.Page
{
    B_User buser = new B_User();
    B_Honor bhon=new B_Honor ();
    B_Accountinfo bacc = new B_Accountinfo();
 
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The login check runs only on the first request, so postbacks from the pager controls
            // skip it.
            buser.CheckIsLogin(GetPath());
            Bind();
        }
    }
    /// <summary>
    /// 构建表
    /// </summary>
    private DataTable addTable(M_UserInfo info)
    {
        // Every row repeats the same account and mobile values, and only date, amount and state
        // vary per record. The orderdata column is typed DateTime so the view sorts by date.
        DataTable dt = new DataTable();
        dt.Columns.Add(new DataColumn("orderdata", typeof(DateTime)));
        dt.Columns.Add(new DataColumn("userid"));
        dt.Columns.Add(new DataColumn("accinfo"));
        dt.Columns.Add(new DataColumn("accuser"));
        dt.Columns.Add(new DataColumn("money"));
        dt.Columns.Add(new DataColumn("mobile"));
        dt.Columns.Add(new DataColumn("state"));
        

        List<M_Honor> list = bhon.GetSelectByUseridAndtype(info.UserID,1,-1);
        M_Accountinfo acInfo = bacc.GetSelectByuserId(info.UserID);
        EvreTix.Model.M_Uinfo ubase=buser.GetUserBaseByuserid(info.UserID);
        if(list!=null && list.Count >0)
        {
            foreach(M_Honor mh in list)
            {
                DataRow newrow = dt.NewRow();
                // The column converts the short date string back to DateTime, so the time of day
                // is dropped.
                newrow["orderdata"] = mh.OrderData.ToShortDateString();
                newrow["userid"] = acInfo.Account.ToString();
                newrow["accinfo"] = acInfo.BankOfDeposit;
                newrow["accuser"] = acInfo.NameOfDeposit;
                // The shown amount is the sum: for example, HonorMoney 100 and Fee 2 give 102.
                newrow["money"] = mh.HonorMoney + mh.Fee;
                if (ubase != null)
                {
                    newrow["mobile"] = ubase.Mobile;
                }
                // State 0 shows the first label, and any other value shows the second.
                newrow["state"] = mh.State == 0 ? "申请中" : "已支付";
                dt.Rows.Add(newrow);
            }
        }
        return dt;
    }


    private void Bind()
    {
        int CurrentPage;
        // A posted DropDownList1 value wins over the query string, and a result of zero or below
        // becomes page 1.
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPage = DataConverter.CLng(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPage = DataConverter.CLng(Request.QueryString["CurrentPage"]);
        }
        if (CurrentPage <= 0)
            CurrentPage = 1;
        M_UserInfo info = buser.GetLogin();
        DataTable dt = addTable(info);
        PagedDataSource pds = new PagedDataSource();
        if (dt != null && dt.Rows.Count > 0)
        {
            dt.DefaultView.Sort = "orderdata desc";
        }
        pds.DataSource = dt.DefaultView;
        pds.AllowPaging = true;
        // The form value is checked last, so it overrides the query value. When neither is above
        // zero, PagedDataSource keeps its default size.
        if (DataConverter.CLng(Request.QueryString["txtPage"]) > 0)
        {
            pds.PageSize = DataConverter.CLng(Request.QueryString["txtPage"]);
        }
        if (DataConverter.CLng(Request.Form["txtPage"]) > 0)
        {
            pds.PageSize = DataConverter.CLng(Request.Form["txtPage"]);
        }
        pds.CurrentPageIndex = CurrentPage - 1;
        // When all rows fit on one page, the requested page is ignored and page 1 is shown.
        if (dt != null && pds.PageSize >= dt.Rows.Count)
        {
            pds.CurrentPageIndex = 0;
            CurrentPage = 1;
        }
        rep.DataSource = pds;
        rep.DataBind();
        Allnum.Text = dt.Rows.Count.ToString();
        int pagecount;
        int backnum;
        int downpage;
        int endpage;
        // Example: 25 rows at size 10 on page 2 give pagecount 3, backnum 1 and downpage 3.
        pagecount = pds.PageCount;
        backnum = CurrentPage - 1;
        downpage = CurrentPage + 1;
        endpage = pagecount;
        // On the last page, downpage is clamped to pagecount and the next control is disabled.
        if (pagecount <= CurrentPage)
        {
            downpage = pagecount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        // Nextpage is the previous-page control and Downpage the next-page one, and each renders
        // plain text when disabled.
        if (backnum <= 0)
        {
            backnum = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        // The first-page link sends page 0, which Bind turns into 1. Every link carries the
        // current size, so the size survives navigation.
        Toppage.Text = "<a href=?Currentpage=0&txtPage=" + pds.PageSize + ">" + "首页" + "</a>";
        if (Nextpage.Enabled)
        {
            Nextpage.Text = "<a href=?Currentpage=" + backnum + "&txtPage=" + pds.PageSize + ">" + "上一页" + "</a>";
        }
        else
        {
            Nextpage.Text = "上一页";
        }
        if (Downpage.Enabled)
        {
            Downpage.Text = "<a href=?Currentpage=" + downpage + "&txtPage=" + pds.PageSize + ">" + "下一页" + "</a>";
        }
        else
        {
            Downpage.Text = "下一页";
        }
        Endpage.Text = "<a href=?Currentpage=" + endpage + "&txtPage=" + pds.PageSize + ">" + "尾页" + "</a>";
        Nowpage.Text = CurrentPage.ToString();
        PageSize.Text = pagecount.ToString();
        txtPage.Text = pds.PageSize.ToString();
        // The list is rebuilt on every bind with one entry per page, and then the entry matching
        // Nowpage is selected.
        DropDownList1.Items.Clear();
        for (int i = 1; i <= pagecount; i++)
        {
            DropDownList1.Items.Add(i.ToString());
        }
        for (int i = 0; i < DropDownList1.Items.Count; i++)
        {
            if (DropDownList1.Items[i].Value == Nowpage.Text)
            {
                DropDownList1.SelectedValue = Nowpage.Text;
                break;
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
    /// <summary>
    /// A changed page size rebinds, and the new size is read back from the posted txtPage value.
    /// </summary>
    protected void txtPage_TextChanged(object sender, EventArgs e)
    {
        ViewState["page"] = "1";
        Bind();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Bind();
    }
}
