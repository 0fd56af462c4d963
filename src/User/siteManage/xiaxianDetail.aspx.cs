/*
 * Shows the logged-in user's downline on two levels, direct subordinates (下级) and their
 * subordinates (下下级), with a rebate total for each person. Bind reads type, day, time and userid
 * from the query string and builds a display table through AddDataTable. It sorts the rows newest
 * first, pages them and writes pager links that repeat the same filter. submit_Click turns the
 * period dropdown into that query string and redirects. rep_ItemDataBound turns each direct
 * subordinate's count into a drill-down link, which Bind honours only for the viewer's own direct
 * subordinates.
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
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.Components;

//分销搜索下级
public partial class User_siteManage_xiaxianDetail : System.Web.UI.Page
{
    B_User buser = new B_User();
    B_RebateOrder brebate = new B_RebateOrder();
    B_Page bpage = new B_Page();
    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin(GetPath());

        if (!IsPostBack)
        {
            Bind();
        }

    }
    /// <summary>
    /// 获取访问路径
    /// </summary>
    /// <returns></returns>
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

    /// <summary>
    /// The day and time pairs come from submit_Click's query string. Other callers pass -3 with
    /// DateTime.Now, the same pair that option 6 produces.
    /// </summary>
    private DataTable GetUsers(int userid, int day, DateTime time)
    {
        return bpage.GetSelectByparentUserid(userid, day, time);
    }

    /// <summary>
    /// Looks up the children of every row in dt and appends them to a table that copies only dt's
    /// schema. The result is the second level, and it costs one query per parent.
    /// </summary>
    private DataTable GetpaUsers(DataTable dt, int day, DateTime time)
    {
        DataTable dt1 = dt.Clone();
        if (dt != null && dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                DataTable dt2 = bpage.GetSelectByparentUserid(DataConverter.CLng(dr["userid"]), day, time);
                if (dt2 != null && dt2.Rows.Count > 0)
                {
                    foreach (DataRow dr1 in dt2.Rows)
                    {
                        dt1.Rows.Add(dr1.ItemArray);
                    }
                }
            }
        }
        return dt1;
    }

    /// <summary>
    /// Direct subordinates are formatted as 下级 and their subordinates as 下下级, then the second set
    /// is appended after the first; Bind applies the date sort afterwards.
    /// </summary>
    private DataTable GetAll(int userid, int day, DateTime time)
    {
        DataTable dt1 = GetUsers(userid, day, time);
        DataTable dt2 = AddDataTable(dt1, "下级");

        DataTable dt3 = GetpaUsers(dt1, day, time);
        DataTable dt4 = AddDataTable(dt3, "下下级");

        if (dt4 != null && dt4.Rows.Count > 0)
        {
            foreach (DataRow dr in dt4.Rows)
            {
                dt2.Rows.Add(dr.ItemArray);
            }
        }
        return dt2;
    }

    /// <summary>
    /// Builds the display table and looks up each user. The username is shown without its first two
    /// characters. An unknown user shows the user ID as the name and today's date as regdata; that
    /// string is converted back into the DateTime column.
    /// </summary>
    private DataTable AddDataTable(DataTable dt, string type)
    {
        DataTable dt2 = new DataTable();
        dt2.Columns.Add(new DataColumn("nexnum"));
        dt2.Columns.Add(new DataColumn("userid"));
        dt2.Columns.Add(new DataColumn("username"));
        dt2.Columns.Add(new DataColumn("money"));
        dt2.Columns.Add(new DataColumn("regdata", typeof(DateTime)));
        dt2.Columns.Add(new DataColumn("group"));
        if (dt != null && dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                DataRow dr1 = dt2.NewRow();
                M_UserInfo muser = buser.GetUserByUserID(DataConverter.CLng(dr["userid"]));
                dr1["userid"] = dr["userid"];
                if (muser != null && muser.UserID > 0)
                {
                    dr1["username"] = muser.UserName.Substring(2);
                    dr1["regdata"] = muser.RegTime.ToShortDateString();
                }
                else
                {
                    dr1["username"] = dr["userid"];
                    dr1["regdata"] = DateTime.Now.ToShortDateString();
                }
                // Second-level rows get the marker 不可见 instead of a count, and rep_ItemDataBound
                // checks that exact text to disable the link. Direct rows count their own children
                // with the -3, DateTime.Now pair.
                if (type == "下下级")
                {
                    dr1["group"] = "下下级";
                    dr1["nexnum"] = "不可见";
                    dr1["money"] = GetMoney(DataConverter.CLng(dr["userid"]), 1);
                }
                else
                {
                    dr1["group"] = "下级";
                    DataTable dt3 = bpage.GetSelectByparentUserid(DataConverter.CLng(dr["userid"]), -3, DateTime.Now);
                    dr1["nexnum"] = dt3.Rows.Count.ToString();
                    dr1["money"] = GetMoney(DataConverter.CLng(dr["userid"]), 0);
                }
                dt2.Rows.Add(dr1);
            }
        }
        return dt2;
    }

    /// <summary>
    /// Sums every rebate order that GetSelectByUserid returns, with no period filter. Type 0 adds
    /// ParentRebate and any other type adds ParentPRebate; for example orders of 1.5 and 2.0 give
    /// 3.5.
    /// </summary>
    private double GetMoney(int userid, int type)
    {
        double Money = 0.0;
        List<M_RebateOrder> li = brebate.GetSelectByUserid(userid);
        if (li != null && li.Count > 0)
        {
            foreach (M_RebateOrder mr in li)
            {
                if (type == 0)
                {
                    Money = Money + mr.ParentRebate;
                }
                else
                {
                    Money = Money + mr.ParentPRebate;
                }
            }
        }
        return Money;
    }

    private void Bind()
    {
        DataTable dt = new DataTable();
        M_UserInfo muser = buser.GetLogin();
        // Selecting the ddt value keeps the chosen period visible after submit_Click redirects; a
        // missing ddt selects "0".
        int ddt = DataConverter.CLng(Request.QueryString["ddt"]);
        string dd = ddt.ToString();
        ddtime.SelectedValue = dd;//前台控件选中对应的值
        // type defaults to "all". Any value other than all, par or nexpar leaves dt as an empty
        // table.
        string type = string.IsNullOrEmpty(Request.QueryString["type"]) ? "all" : Request.QueryString["type"];
        string time = Request.QueryString["time"];
        int day = DataConverter.CLng(Request.QueryString["day"]);
        int userid = DataConverter.CLng(Request.QueryString["userid"]);
        // Without a userid the view is built from the viewer's own tree. With one, the rows come
        // from a drill-down link and are shown, as 下下级, only when that ID is among the viewer's
        // direct subordinates; the parsed int keeps the Select filter numeric.
        if (userid <= 0)
        {
            if (!string.IsNullOrEmpty(type) && type == "all")
            {
                dt = GetAll(muser.UserID, day, DataConverter.CDate(time));
            }
            if (!string.IsNullOrEmpty(type) && type == "par")
            {
                dt = AddDataTable(GetUsers(muser.UserID, day, DataConverter.CDate(time)), "下级");
            }
            if (!string.IsNullOrEmpty(type) && type == "nexpar")
            {
                DataTable dt1 = GetUsers(muser.UserID, day, DataConverter.CDate(time));
                dt = AddDataTable(GetpaUsers(dt1, day, DataConverter.CDate(time)), "下下级");
            }
        }
        else
        {
            //只列出自己下级的下线
            if (GetUsers(muser.UserID, -3, DateTime.Now).Select("userid=" + userid).Length > 0)
                dt = AddDataTable(GetUsers(userid, day, DataConverter.CDate(time)), "下下级");
        }
        int CurrentPage;
        // A posted page dropdown value takes priority over a page number in a pager link, and a
        // missing or non-positive page becomes 1.
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPage = DataConverter.CLng(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPage = DataConverter.CLng(Request.QueryString["CurrentPage"]);
        }

        if (CurrentPage <= 0) { CurrentPage = 1; }

        PagedDataSource pds = new PagedDataSource();
        //以下是绑定数据
        
        if (dt != null && dt.Rows.Count > 0)
        {
            // Rows are sorted by registration date, newest first, so both levels are interleaved
            // by date and not grouped by level.
            dt.DefaultView.Sort = "regdata desc";
        }
        pds.DataSource = dt.DefaultView;

        pds.AllowPaging = true;//启用分页
        if (DataConverter.CLng(Request.QueryString["txtPage"]) > 0)
        {
            pds.PageSize = DataConverter.CLng(Request.QueryString["txtPage"]);
        }
        if (DataConverter.CLng(Request.Form["txtPage"]) > 0)
        {
            pds.PageSize = DataConverter.CLng(Request.Form["txtPage"]);
        }

        // Converts the 1-based page number to the 0-based index that PagedDataSource uses.
        pds.CurrentPageIndex = CurrentPage - 1;//当前页

        //判断代码 否则会出错
        if (dt != null && pds.PageSize >= dt.Rows.Count)
        {
            // When every row fits on one page, the page is forced to 1 so a stale page number
            // cannot point past the data.
            pds.CurrentPageIndex = 0;
            CurrentPage = 1;
        }

        rep.DataSource = pds;
        rep.DataBind();

        // The total counts both levels together.
        Allnum.Text = dt.Rows.Count.ToString();
        //以下是绑定数据以外的各种判断
        int TotalPage = pds.PageCount;
        // With page 2 of 4, back is 1 and next is 3. On the last page, next stays there and
        // Downpage is disabled; on page 1, Nextpage, the previous-page control, is disabled.
        int backnum = CurrentPage - 1;
        int nextnum = CurrentPage + 1;
        int endnum = TotalPage;
        if (TotalPage <= CurrentPage)
        {
            nextnum = TotalPage;
            Downpage.Enabled = false;//页数小于当前页 
        }
        else
        { Downpage.Enabled = true; }

        if (backnum <= 0)
        {
            backnum = 0;
            Nextpage.Enabled = false;//上页属性控制
        }
        else
        { Nextpage.Enabled = true; }

        // Each link repeats ddt, type, day, time and userid, so a GET navigation re-runs the same
        // query. type and time are URL-encoded because time holds a formatted date string.
        Toppage.Text = "<a href='?Currentpage=" + "0" + "&ddt=" + dd + "&type=" + HttpUtility.UrlEncode(type) + "&day=" + day + "&time=" + HttpUtility.UrlEncode(time) + "&userid=" + userid + "&txtPage=" + pds.PageSize + "'>首页</a>";
        if (Nextpage.Enabled == true)
        {
            Nextpage.Text = "<a href='?Currentpage=" + backnum.ToString() + "&ddt=" + dd + "&type=" + HttpUtility.UrlEncode(type) + "&day=" + day + "&time=" + HttpUtility.UrlEncode(time) + "&userid=" + userid + "&txtPage=" + pds.PageSize + "'>上一页</a>";
        }
        else
        {
            Nextpage.Text = "上一页";
        }
        if (Downpage.Enabled == true)
        {
            Downpage.Text = "<a href='?Currentpage=" + nextnum.ToString() + "&ddt=" + dd + "&type=" + HttpUtility.UrlEncode(type) + "&day=" + day + "&time=" + HttpUtility.UrlEncode(time) + "&userid=" + userid + "&txtPage=" + pds.PageSize + "'>下一页</a>";
        }
        else
        {
            Downpage.Text = "下一页";
        }
        Endpage.Text = "<a href='?Currentpage=" + endnum.ToString() + "&ddt=" + dd + "&type=" + HttpUtility.UrlEncode(type) + "&day=" + day + "&time=" + HttpUtility.UrlEncode(time) + "&userid=" + userid + "&txtPage=" + pds.PageSize + "'>尾页</a>";
        Nowpage.Text = CurrentPage.ToString();
        PageSize.Text = TotalPage.ToString();
        txtPage.Text = pds.PageSize.ToString();

        // The page dropdown is rebuilt as 1..TotalPage with the current page selected, so the next
        // postback reports it back to Bind.
        DropDownList1.Items.Clear();

        for (int i = 1; i <= TotalPage; i++)
        {
            DropDownList1.Items.Add(i + "");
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
    protected void txtPage_TextChanged(object sender, EventArgs e)//GO页面转跳
    {
        ViewState["page"] = "1";//当用户改变页面加载数时，为了防止由于当前页的原因，使页面不显示数据，所以跳转到第一页
        // Rebinding picks up the posted txtPage as the new page size.
        Bind();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Bind();
    }
    #region
    /// <summary>
    /// dt is today at midnight, produced by parsing the short date string back into a DateTime.
    /// Each option fixes day and a start time; for example option 2 gives day=7 with a time seven
    /// days earlier. An unknown option redirects with no query, so Bind falls back to type all, day
    /// 0 and an empty time.
    /// </summary>
    protected void submit_Click(object sender, EventArgs e)
    {
        string time = "";
        DateTime dt = DataConverter.CDate(DateTime.Now.ToShortDateString());
        string dd = ddtime.SelectedValue;
        switch (dd)
        {
            case "0":
                time = "?ddt=0&type=all&day=1&time=" + dt;
                break;
            case "1":
                time = "?ddt=1&type=all&day=1&time=" + dt.AddDays(-1);
                break;
            case "2":
                time = "?ddt=2&type=all&day=7&time=" + dt.AddDays(-7);
                break;
            case "3":
                // Builds the first day of the current month from year and month, for example
                // year/3/1 in March.
                time = "?ddt=3&type=all&day=-2&time=" + DataConverter.CDate(dt.Year + "/" + dt.Month + "/1");
                break;
            case "4":
                // Both the year and the month come from AddMonths(-1), so in January this gives
                // December 1 of the previous year.
                time = "?ddt=4&type=all&day=-2&time=" + DataConverter.CDate(dt.AddMonths(-1).Year + "/" + dt.AddMonths(-1).Month + "/1");
                break;
            case "5":
                time = "?ddt=5&type=all&day=-1&time=" + DataConverter.CDate(dt.Year + "/1/1");
                break;
            case "6":
                time = "?ddt=6&type=all&day=-3&time=" + dt;
                break;
            default :
                break;
        }
        Response.Redirect("xiaxianDetail.aspx" + time);
    }
    #endregion

    /// <summary>
    /// Only data rows are handled, not header or footer rows.
    /// </summary>
    protected void rep_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HiddenField hid = e.Item.FindControl("hfuserid") as HiddenField;
            HyperLink hy = e.Item.FindControl("hlNexnum") as HyperLink;
            // Second-level rows carry the 不可见 marker set in AddDataTable, so their link is
            // disabled. Direct rows link to type=par with their user ID; the link drops ddt, day
            // and time, so Bind uses day 0 and an empty time.
            if (hy.Text == "不可见")
            {
                hy.Enabled = false;
            }
            else
            {
                hy.NavigateUrl = "?type=par&userid=" + hid.Value;
            }
        }
    }
}
