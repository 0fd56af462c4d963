/*
 * Lists the rebate orders the logged-in user earned from direct and second-level referrals, with a
 * hand-built pager. Bind picks an order set from the query string, GetDatatable turns each order
 * into a display row, and a PagedDataSource slices the rows into one page for the repf repeater.
 * The pager links rebuild the query string with the filter, page size and target page, so each
 * page change is a fresh GET that Bind reads again. The page drop-down and page-size box post back
 * and rerun Bind, and their form values take precedence.
 */
using System;
using System.Data;
using System.Linq;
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
using System.Collections.Generic;

public partial class User_siteManage_formlist : System.Web.UI.Page
{
    B_RebateOrder brebate = new B_RebateOrder();
    B_User buser = new B_User();
    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin(GetPath());
        if (!IsPostBack)
        {
            Bind();
        }
    }

    /// <summary>
    /// Builds one row per order and queries the user store once per order, so the number of lookups
    /// grows with the list. Orderdata is typed DateTime, so the later sort orders by date rather
    /// than by text.
    /// </summary>
    private DataTable GetDatatable(List<M_RebateOrder> orders, M_UserInfo info)
    {
        DataTable dt = new DataTable();
        dt.Columns.Add(new DataColumn("OrderNo"));
        dt.Columns.Add(new DataColumn("userid"));
        dt.Columns.Add(new DataColumn("username"));
        dt.Columns.Add(new DataColumn("type"));
        dt.Columns.Add(new DataColumn("state"));
        dt.Columns.Add(new DataColumn("regdate"));
        dt.Columns.Add(new DataColumn("Orderdata", typeof(DateTime)));
        dt.Columns.Add(new DataColumn("profileMoney"));
        if (orders != null && orders.Count > 0)
        {
            foreach (M_RebateOrder order in orders)
            {
                DataRow dr = dt.NewRow();
                dr["OrderNo"] = order.OrderNo;
                dr["userid"] = order.UserId;
                // An order whose ParentUser is the viewer counts as a direct referral and shows
                // ParentRebate; any other order is treated as second-level and shows
                // ParentPRebate.
                if (info.UserID == order.ParentUser)
                {
                    dr["type"] = "下级";
                    dr["profileMoney"] = order.ParentRebate.ToString() + " 元";
                }
                else
                {
                    dr["type"] = "下下级";
                    dr["profileMoney"] = order.ParentPRebate.ToString() + " 元";
                }
                // State 0 shows as pending, 1 as paid out, and every other value as expired.
                if (order.OrderState == 0)
                {
                    dr["state"] = "待返";
                }
                else if (order.OrderState == 1)
                {
                    dr["state"] = "已返";
                }
                else
                {
                    dr["state"] = "失效";
                }
                M_UserInfo userinfo = buser.GetUserByUserID(order.UserId);
                if (userinfo != null && userinfo.UserID > 0)
                {
                    dr["regdate"] = userinfo.RegTime.ToShortDateString();
                    // Names longer than two characters lose their first two, so "abcdef" shows as
                    // "cdef"; shorter or null names are shown unchanged.
                    dr["username"] = userinfo.UserName != null && userinfo.UserName.Length > 2 ? userinfo.UserName.Substring(2) : userinfo.UserName;
                }
                else
                {
                    // When no user is found, the row falls back to today's date and uses the raw
                    // user id as the name.
                    dr["regdate"] = DateTime.Now.ToShortDateString();
                    dr["username"] = order.UserId;
                }
                dr["Orderdata"] = order.OrderData.ToShortDateString();
                dt.Rows.Add(dr);
            }
        }
        return dt;
    }

    private void Bind()
    {
        M_UserInfo userinfo = buser.GetLogin();
        string type = Request.QueryString["type"];
        // The data and time values are used only together with the type parameter; T selects a
        // preset that applies when type is absent.
        int day = DataConverter.CLng(Request.QueryString["data"]);
        DateTime dt = DataConverter.CDate(Request.QueryString["time"]);
        int t = DataConverter.CLng(Request.QueryString["T"]);
        DataTable datatable = new DataTable();
        // With type set, "all", "par" and "nextpar" select both levels, the direct level only, or
        // the second level only, each with state -1 and the query's day and time; any other value
        // leaves the table empty.
        if (!string.IsNullOrEmpty(type))
        {
            if (type == "all")
            {
                datatable = GetDatatable(GetAll(userinfo.UserID, day, -1, dt), userinfo);
            }
            if (type == "par")
            {
                datatable = GetDatatable(GetparOrders(userinfo.UserID, day, -1, dt), userinfo);
            }
            if (type == "nextpar")
            {
                datatable = GetDatatable(GetnexparOrders(userinfo.UserID, day, -1, dt), userinfo);
            }
        }
        else
        {
            // Presets use day -3 and the current time: T 1 to 4 merge both levels with state -1,
            // 0, 1 and 2, T 5 is direct only, T 6 is second-level only, and any other T gives an
            // empty table.
            switch (t)
            {
                case 1:
                    datatable = GetDatatable(GetAll(userinfo.UserID, -3, -1, DateTime.Now), userinfo);
                    break;
                case 2:
                    datatable = GetDatatable(GetAll(userinfo.UserID, -3, 0, DateTime.Now), userinfo);
                    break;
                case 3:
                    datatable = GetDatatable(GetAll(userinfo.UserID, -3, 1, DateTime.Now), userinfo);
                    break;
                case 4:
                    datatable = GetDatatable(GetAll(userinfo.UserID, -3, 2, DateTime.Now), userinfo);
                    break;
                case 5:
                    datatable = GetDatatable(GetparOrders(userinfo.UserID, -3, -1, DateTime.Now), userinfo);
                    break;
                case 6:
                    datatable = GetDatatable(GetnexparOrders(userinfo.UserID, -3, -1, DateTime.Now), userinfo);
                    break;
                default: break;
            }
        }
        int currpage;
        // A posted drop-down value wins over the CurrentPage query value, and zero or negative
        // results become page 1.
        if (Request.Form["DropDownList1"] != null)
        {
            currpage = DataConverter.CLng(Request.Form["DropDownList1"]);
        }
        else
        {
            currpage = DataConverter.CLng(Request.QueryString["CurrentPage"]);
        }
        if (currpage <= 0)
            currpage = 1;

        PagedDataSource objPds = new PagedDataSource();
        // The sort, newest order date first, is set only when rows exist.
        if (datatable != null && datatable.Rows.Count > 0)
        {
            datatable.DefaultView.Sort = "Orderdata desc";
        }
        objPds.DataSource = datatable.DefaultView;
        objPds.AllowPaging = true;
        if (DataConverter.CLng(Request.QueryString["txtPage"]) > 0)
        {
            objPds.PageSize = DataConverter.CLng(Request.QueryString["txtPage"]);
        }
        // The form page size is checked second, so it overrides one from the query string; when
        // neither is positive, the PagedDataSource default stays.
        if (DataConverter.CLng(Request.Form["txtPage"]) > 0)
        {
            objPds.PageSize = DataConverter.CLng(Request.Form["txtPage"]);
        }
        objPds.CurrentPageIndex = currpage - 1;

        // When one page holds every row, the index is forced back to the first page whatever was
        // requested.
        if (datatable != null && objPds.PageSize >= datatable.Rows.Count)
        {
            objPds.CurrentPageIndex = 0;
            currpage = 1;
        }
        repf.DataSource = objPds;
        repf.DataBind();
        Allnum.Text = datatable.Rows.Count.ToString();

        int _totalPage, _Previouspage, _Nextpage, _LastPage;
        _totalPage = objPds.PageCount;
        _Previouspage = currpage - 1;
        _Nextpage = currpage + 1;
        _LastPage = _totalPage;

        // Example: 25 rows at 10 per page give 3 pages. On page 3 the next target stays 3 and
        // Downpage is disabled; on page 1 the previous target becomes 0 and Nextpage is disabled.
        if (_totalPage <= currpage)
        {
            _Nextpage = _totalPage;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }

        // The control named Nextpage holds the previous-page link, and Downpage holds the
        // next-page link.
        if (_Previouspage <= 0)
        {
            _Previouspage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }

        // The first-page link sends Currentpage=0, which Bind raises to page 1. ASP.NET
        // query-string lookup ignores case, so Currentpage reaches the CurrentPage read above.
        Toppage.Text = "<a href='?Currentpage=" + 0 + "&T=" + t + "&type=" + HttpUtility.UrlEncode(type) + "&time=" + dt + "&data=" + day + "&txtPage=" + objPds.PageSize + "'>首页</a>";

        if (Nextpage.Enabled == true)
        {
            Nextpage.Text = "<a href='?Currentpage=" + _Previouspage + "&T=" + t + "&type=" + HttpUtility.UrlEncode(type) + "&time=" + dt + "&data=" + day + "&txtPage=" + objPds.PageSize + "'>上一页</a>";
        }
        else
        {
            Nextpage.Text = "上一页";
        }

        if (Downpage.Enabled == true)
        {
            Downpage.Text = "<a href='?Currentpage=" + _Nextpage + "&T=" + t + "&type=" + HttpUtility.UrlEncode(type) + "&time=" + dt + "&data=" + day + "&txtPage=" + objPds.PageSize + "'>下一页</a>";
        }
        else
        {
            Downpage.Text = "下一页";
        }
        Endpage.Text = "<a href='?Currentpage=" + _LastPage + "&T=" + t + "&type=" + HttpUtility.UrlEncode(type) + "&time=" + dt + "&data=" + day + "&txtPage=" + objPds.PageSize + "'>尾页</a>";

        Nowpage.Text = (currpage).ToString();
        PageSize.Text = _totalPage.ToString();
        txtPage.Text = objPds.PageSize.ToString();

        // Refills the drop-down with 1 through the page count and selects the current page when it
        // is in that range.
        DropDownList1.Items.Clear();
        for (int i = 1; i <= _totalPage; i++)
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

    /// <summary>
    /// 地推
    /// </summary>
    private List<M_RebateOrder> GetparOrders(int userid, int day, int state, DateTime dt)
    {
        // Forwards state before day, so the order differs from this wrapper's own parameters.
        return brebate.GetSelectByparentUser(userid, state, day, dt);
    }

    /// <summary>
    /// 下下级
    /// </summary>
    private List<M_RebateOrder> GetnexparOrders(int userid, int day, int state, DateTime dt)
    {
        return brebate.GetSelectByparentPUser(userid, state, day, dt);
    }

    /// <summary>
    /// 合并地推下级和下下级的数据
    /// </summary>
    private List<M_RebateOrder> GetAll(int userid, int day, int state, DateTime dt)
    {
        // A null direct list becomes empty so second-level orders can still be appended;
        // direct-level orders come first in the result.
        List<M_RebateOrder> orders = GetparOrders(userid, day, state, dt);
        List<M_RebateOrder> nexorders = GetnexparOrders(userid, day, state, dt);
        if (orders == null)
        {
            orders = new List<M_RebateOrder>();
        }
        if (nexorders != null && nexorders.Count > 0)
        {
            foreach (M_RebateOrder model in nexorders)
            {
                orders.Add(model);
            }
        }
        return orders;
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




    /// <summary>
    /// Reruns Bind on a page-size change so the posted txtPage value sets the new page size.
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
