/*
 * Shows the commission the logged-in user earned from direct and second-level referrals, with a
 * running total and a hand-built pager. Bind chooses an order set from the T query value.
 * GetDatatable converts it into rows and writes the total into lblCount, and a PagedDataSource
 * hands one page to the rep repeater. Pager links carry only the page, T and page size, while the
 * page-size box and page drop-down post back and rerun Bind.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using EvreTix.Components;
using EvreTix.Model;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.SQLDAL;

public partial class User_siteManage_moneydetails : System.Web.UI.Page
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
    /// 合并地推下级和下下级的数据
    /// </summary>
    private List<M_RebateOrder> GetAll(int userid, int day, int state, DateTime dt)
    {
        // Merges direct-level orders first, then second-level ones. A null direct list is replaced
        // with an empty one so second-level orders still appear.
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

    /// <summary>
    /// 地推
    /// </summary>
    private List<M_RebateOrder> GetparOrders(int userid, int day, int state, DateTime dt)
    {
        // The wrapper takes day before state but forwards state before day.
        return brebate.GetSelectByparentUser(userid, state, day, dt);
    }

    /// <summary>
    /// 下下级
    /// </summary>
    private List<M_RebateOrder> GetnexparOrders(int userid, int day, int state, DateTime dt)
    {
        return brebate.GetSelectByparentPUser(userid, state, day, dt);
    }
    private void Bind()
    {
        M_UserInfo userinfo = buser.GetLogin();
        int t = DataConverter.CLng(Request.QueryString["T"]);
        List<M_RebateOrder> rebate = new List<M_RebateOrder>();
        // T values 0, 1 and 2 request both levels with state -1, 0 and 1, using day -3 and the
        // current time; any other T leaves the list empty.
        if (t == 0)
        {
            rebate = GetAll(userinfo.UserID, -3, -1, DateTime.Now);
        }
        if (t == 1)
        {
            rebate = GetAll(userinfo.UserID, -3, 0, DateTime.Now);
        }
        if (t == 2)
        {
            rebate = GetAll(userinfo.UserID, -3, 1, DateTime.Now);
        }
        int currpage;
        // A posted drop-down value beats the query value, and non-positive results become page 1.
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
        // GetDatatable also sets the total label, so it runs once per Bind over the full list, not
        // just the visible page.
        DataTable dt = GetDatatable(rebate, userinfo);

        PagedDataSource objPds = new PagedDataSource();
        // No sort is applied, so rows keep the order the merge produced, with the direct level
        // first.
        objPds.DataSource = dt.DefaultView;

        objPds.AllowPaging = true;
        if (DataConverter.CLng(Request.QueryString["txtPage"]) > 0)
        {
            objPds.PageSize = DataConverter.CLng(Request.QueryString["txtPage"]);
        }
        // The form page size overrides the query one; when neither is positive, the
        // PagedDataSource default remains.
        if (DataConverter.CLng(Request.Form["txtPage"]) > 0)
        {
            objPds.PageSize = DataConverter.CLng(Request.Form["txtPage"]);
        }
        objPds.CurrentPageIndex = currpage - 1;

        // If every row fits on one page, the first page is shown regardless of the request.
        if (dt != null && objPds.PageSize >= dt.Rows.Count)
        {
            objPds.CurrentPageIndex = 0;
            currpage = 1;
        }
        rep.DataSource = objPds;
        rep.DataBind();
        Allnum.Text = dt.Rows.Count.ToString();

        int _totalPage, _Previouspage, _Nextpage, _LastPage;
        _totalPage = objPds.PageCount;
        _Previouspage = currpage - 1;
        _Nextpage = currpage + 1;
        _LastPage = _totalPage;

        // Example: 12 rows at 5 per page give 3 pages. On page 3 Downpage is disabled and its
        // target stays 3; on page 1 the previous target is 0 and Nextpage, which holds the
        // previous-page link, is disabled.
        if (_totalPage <= currpage)
        {
            _Nextpage = _totalPage;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }

        if (_Previouspage <= 0)
        {
            _Previouspage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }

        // The Currentpage=0 in the first-page link is raised to page 1 when Bind reads it back.
        Toppage.Text = "<a href=?Currentpage=" + 0 + "&T=" + t + "&txtPage=" + objPds.PageSize + ">首页</a>";

        if (Nextpage.Enabled == true)
        {
            Nextpage.Text = "<a href=?Currentpage=" + _Previouspage + "&T=" + t + "&txtPage=" + objPds.PageSize + ">上一页</a>";
        }
        else
        {
            Nextpage.Text = "上一页";
        }

        if (Downpage.Enabled == true)
        {
            Downpage.Text = "<a href=?Currentpage=" + _Nextpage + "&T=" + t + "&txtPage=" + objPds.PageSize + ">下一页</a>";
        }
        else
        {
            Downpage.Text = "下一页";
        }
        Endpage.Text = "<a href=?Currentpage=" + _LastPage + "&T=" + t + "&txtPage=" + objPds.PageSize + ">尾页</a>";

        Nowpage.Text = (currpage).ToString();
        PageSize.Text = _totalPage.ToString();
        txtPage.Text = objPds.PageSize.ToString();

        // Lists pages 1 through the page count and selects the current page when it is present.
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
    private DataTable GetDatatable(List<M_RebateOrder> orders, M_UserInfo info)
    {
        DataTable dt = new DataTable();
        dt.Columns.Add(new DataColumn("remark"));
        dt.Columns.Add(new DataColumn("type"));
        dt.Columns.Add(new DataColumn("state"));
        dt.Columns.Add(new DataColumn("Orderdata"));
        dt.Columns.Add(new DataColumn("profileMoney"));
        // Accumulates the rebate of every row added, giving the total shown in lblCount.
        double money = 0;
        if (orders != null && orders.Count > 0)
        {
            foreach (M_RebateOrder order in orders)
            {
                // Only states 0 and 1 are kept; other states add no row and do not count toward
                // the total.
                if (order.OrderState != 0 && order.OrderState != 1) continue;
                DataRow dr = dt.NewRow();
                // When the viewer is the ParentUser, the row is a direct commission paid from
                // ParentRebate; otherwise it uses the second-level ParentPRebate.
                if (info.UserID == order.ParentUser)
                {
                    dr["type"] = "下级佣金";
                    dr["profileMoney"] = order.ParentRebate.ToString() + " 元";
                    money += order.ParentRebate;
                }
                else
                {
                    dr["type"] = "下下级佣金";
                    dr["profileMoney"] = order.ParentPRebate.ToString() + " 元";
                    money += order.ParentPRebate;
                }
                dr["Orderdata"] = order.OrderData.ToShortDateString();
                // State 0 rows show as under review and pending, and state 1 rows as approved and
                // paid out.
                if (order.OrderState == 0)
                {
                    dr["remark"] = "订单正在审核";
                    dr["state"] = "待返";
                    dt.Rows.Add(dr);
                }
                else if (order.OrderState == 1)
                {
                    dr["remark"] = "订单已通过审核";
                    dr["state"] = "已返";
                    dt.Rows.Add(dr);
                }
            }
        }

        lblCount.Text = money.ToString();
        return dt;
    }


    protected void txtPage_TextChanged(object sender, EventArgs e)
    {
        Bind();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Bind();
    }
}
