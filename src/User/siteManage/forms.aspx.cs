/*
 * Builds a rebate summary for the logged-in user from rebate orders where that user is listed as
 * parent or as parent's parent. Page_Load first works out midnight today. For each period (today,
 * yesterday, week, this month, last month, year) it fetches both order lists through GetparOrders
 * and GetnexparOrders and writes counts and summed rebates into labels. It also builds links to
 * formlist.aspx that carry the same type, day code and start date. Each period's total is then
 * parsed back out of label text, so the labels must be filled before the sum line runs.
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
using EvreTix.Components;
using EvreTix.Common;
using System.Collections.Generic;

public partial class User_siteManage_forms : System.Web.UI.Page
{
    /// <summary>
    /// Business-layer objects created per page instance: buser for login lookup, bre for rebate
    /// orders and bhonor for honor sums.
    /// </summary>
    B_User buser = new B_User();
    B_RebateOrder bre = new B_RebateOrder();
    B_Page bpage = new B_Page();
    B_Honor bhonor = new B_Honor();
    protected void Page_Load(object sender, EventArgs e)
    {
        // The login check runs first, scoped to this folder's URL. The info test below then leaves
        // every label at its markup default when no user with a positive ID is found.
        buser.CheckIsLogin(GetPath());
        M_UserInfo info = buser.GetLogin();
        if (info != null && info.UserID>0)
        {
            // Truncates the current time to midnight by round-tripping the short date string. This
            // value is both the query start date and, through its default ToString, the time value
            // in every link.
            DateTime dt = DataConverter.CDate(DateTime.Now.ToShortDateString());
            // Day code 1 with today's midnight is the "today" pair. The code and date pass
            // unchanged to the business layer, and the links repeat them so formlist.aspx can
            // rerun the same query.
            List<M_RebateOrder> order = GetparOrders(info.UserID, 1,dt);
            List<M_RebateOrder> order2 = GetnexparOrders(info.UserID, 1, dt);
            // The link is set even when the list comes back null; only the count and money text
            // depend on a result.
            torder.NavigateUrl = "formlist.aspx?type=par&data=1&time=" + dt;
            if (order != null)
            {
                torder.Text = order.Count.ToString();
                tlblpreorder.Text =GetparMoney(order);
            }
            thrprorder.NavigateUrl = "formlist.aspx?type=nextpar&data=1&time=" + dt;
            if (order2 != null)
            {
                thrprorder.Text = order2.Count.ToString(); 
                thrprmoney.Text = GetnexparMoney(order2);
            }
            // The total is parsed back from the two label texts with CDouble. A label skipped
            // because its list was null adds whatever its markup text converts to.
            allmoney.Text = (DataConverter.CDouble(tlblpreorder.Text) + DataConverter.CDouble(thrprmoney.Text)).ToString();
            ordernum.InnerHtml = (order.Count + order2.Count).ToString();
            lblfOrdernum.Text = (order.Count + order2.Count).ToString();
            hlDetail.NavigateUrl = "formlist.aspx?type=all&data=today&time=" +dt;
            pre_money.InnerHtml = allmoney.Text;
            // Day code 0 with today's date feeds the overall money figure; these lists are only
            // summed, not counted or linked.
            List<M_RebateOrder> allorderlist = GetparOrders(info.UserID, 0, dt);
            List<M_RebateOrder> allorderlist2 = GetnexparOrders(info.UserID, 0,dt);
            money.InnerHtml = (DataConverter.CDouble(GetparMoney(allorderlist)) + DataConverter.CDouble(GetnexparMoney(allorderlist2))).ToString();
            // Cleared shows the summed HonorMoney of the user's honor records, and reate shows the
            // stored rebate balance as it is.
            Cleared.InnerHtml = Getmoney(info);
            reate.InnerHtml = info.SiteRebateBalance.ToString();


            //昨天
            List<M_RebateOrder> yesorderlist = GetparOrders(info.UserID, 1,dt.AddDays(-1));
            zorder.NavigateUrl = "formlist.aspx?type=par&data=1&time=" + dt.AddDays(-1);
            if (yesorderlist != null)
            {
                zorder.Text = yesorderlist.Count.ToString();
                zlblpreorder.Text = GetparMoney(yesorderlist);
            }
            List<M_RebateOrder> yesorderlist2 = GetnexparOrders(info.UserID, 1, dt.AddDays(-1));
            zhrprorder.NavigateUrl = "formlist.aspx?type=nextpar&data=1&time=" + dt.AddDays(-1);
            if (yesorderlist2 != null)
            {
                zhrprorder.Text = yesorderlist2.Count.ToString();
                zhrprmoney.Text = GetnexparMoney(yesorderlist2);
            }
            zallmoney.Text = (DataConverter.CDouble(zlblpreorder.Text) + DataConverter.CDouble(zhrprmoney.Text)).ToString();

            //周
            List<M_RebateOrder> thisorderlist = GetparOrders(info.UserID, 7, dt.AddDays(-7));
            sorder.NavigateUrl = "formlist.aspx?type=par&data=7&time=" + dt.AddDays(-7);
            if (thisorderlist != null)
            {
                sorder.Text = thisorderlist.Count.ToString();
                slblpreorder.Text = GetparMoney(thisorderlist);
            }
            List<M_RebateOrder> thisorderlist2 = GetnexparOrders(info.UserID, 7, dt.AddDays(-7));
            shrprorder.NavigateUrl = "formlist.aspx?type=nextpar&data=7&time=" + dt.AddDays(-7);
            if (thisorderlist2 != null)
            {
                shrprorder.Text = thisorderlist2.Count.ToString();
                shrprmoney.Text = GetnexparMoney(thisorderlist2);
            }
            sallmoney.Text = (DataConverter.CDouble(slblpreorder.Text) + DataConverter.CDouble(shrprmoney.Text)).ToString();

            //月-1
            List<M_RebateOrder> monorderlist = GetparOrders(info.UserID, -2,DataConverter.CDate(dt.Year + "/" + dt.Month + "/1"));
            morder.NavigateUrl = "formlist.aspx?type=par&data=-2&time=" + dt.Year + "/" + dt.Month + "/1";
            if (monorderlist != null)
            {
                morder.Text = monorderlist.Count.ToString();
                mlblpreorder.Text = GetparMoney(monorderlist);
            }
            List<M_RebateOrder> monorderlist2 = GetnexparOrders(info.UserID,-2,DataConverter.CDate(dt.Year+"/"+dt.Month+"/1"));
            mhrprorder.NavigateUrl = "formlist.aspx?type=nextpar&data=-2&time=" +dt.Year+"/"+dt.Month+"/1";
            if (monorderlist2 != null)
            {
                mhrprorder.Text = monorderlist2.Count.ToString();
                mhrprmoney.Text = GetnexparMoney(monorderlist2);
            }
            mallmoney.Text = (DataConverter.CDouble(mlblpreorder.Text) + DataConverter.CDouble(mhrprmoney.Text)).ToString();
            //月-2
            List<M_RebateOrder> pre2monorderlist = GetparOrders(info.UserID, -2, DataConverter.CDate(dt.AddMonths(-1).Year + "/" + dt.AddMonths(-1).Month + "/1"));
            porder.NavigateUrl = "formlist.aspx?type=par&data=-2&time=" + dt.AddMonths(-1).Year + "/" + dt.AddMonths(-1).Month + "/1";
            if (pre2monorderlist != null)
            {
                porder.Text = pre2monorderlist.Count.ToString();
                plblpreorder.Text = GetparMoney(pre2monorderlist);
            }
            List<M_RebateOrder> pre2monorderlist2 = GetnexparOrders(info.UserID, -2, DataConverter.CDate(dt.AddMonths(-1).Year + "/" + dt.AddMonths(-1).Month + "/1"));
            phrprorder.NavigateUrl = "formlist.aspx?type=nextpar&data=-2&time=" + dt.AddMonths(-1).Year + "/" + dt.AddMonths(-1).Month + "/1";
            if (pre2monorderlist2 != null)
            {
               phrprorder.Text = pre2monorderlist2.Count.ToString();
                phrprmoney.Text = GetnexparMoney(pre2monorderlist2);
            }
            pallmoney.Text = (DataConverter.CDouble(plblpreorder.Text) + DataConverter.CDouble(phrprmoney.Text)).ToString();
            //年
            List<M_RebateOrder> yearorderlist = GetparOrders(info.UserID, -1,DataConverter.CDate(dt.Year +"/1/1"));
            yorder.NavigateUrl ="formlist.aspx?type=par&data=-1&time=" + dt.Year + "/1/1";
            if (yearorderlist != null)
            {
                yorder.Text = yearorderlist.Count.ToString();
                ylblpreorder.Text = GetparMoney(yearorderlist);
            }
            List<M_RebateOrder> yearorderlist2 = GetnexparOrders(info.UserID, -1, DataConverter.CDate(dt.Year + "/1/1"));
            yhrprorder.NavigateUrl = "formlist.aspx?type=nextpar&data=-1&time=" + dt.Year + "/1/1";
            if (yearorderlist2 != null)
            {
                yhrprorder.Text = yearorderlist2.Count.ToString();
                yhrprmoney.Text = GetnexparMoney(yearorderlist2);
            }
            yallmoney.Text =(DataConverter.CDouble(ylblpreorder.Text) + DataConverter.CDouble(yhrprmoney.Text)).ToString();
        }
    }
    /// <summary>
    /// Adds HonorMoney across the records bhonor returns for this user with the fixed arguments 1,
    /// 1. A null or empty result gives "0".
    /// </summary>
    private string Getmoney(M_UserInfo info)
    {
        double money = 0;
        List<M_Honor> honorlist = bhonor.GetSelectByUseridAndtype(info.UserID, 1, 1);
        if (honorlist != null && honorlist.Count > 0)
        {
            foreach (M_Honor honor in honorlist)
            {
                money += honor.HonorMoney;
            }
        }
        return money.ToString();
    }
    /// <summary>
    /// Both order fetchers pass -1 as the second argument and forward the day code and start date
    /// unchanged.
    /// </summary>
    private List<M_RebateOrder> GetparOrders(int userid,int day,DateTime dt) 
    {
        return bre.GetSelectByparentUser(userid,-1,day,dt);//获取表中你是上级的
    }
    private List<M_RebateOrder> GetnexparOrders(int userid, int day,DateTime dt) 
    {
        return bre.GetSelectByparentPUser(userid, -1, day,dt);//获取表中你是上上级的

    }

    /// <summary>
    /// Sums ParentRebate over the list and returns it as text. Null or empty yields "0", and
    /// rebates 1.5 and 2 yield "3.5"; GetnexparMoney does the same with ParentPRebate.
    /// </summary>
    private string GetparMoney(List<M_RebateOrder> order)
    {
        double money = 0;
        if (order != null && order.Count > 0)
        {
            foreach (M_RebateOrder item in order)
            {
                money += item.ParentRebate;
            }
        }
        return money.ToString();
    }
    private string GetnexparMoney(List<M_RebateOrder> order)
    {
        double money = 0;
        if (order != null && order.Count > 0)
        {
            foreach (M_RebateOrder item in order)
            {
                money += item.ParentPRebate;
            }
        }
        return money.ToString();
    }
    /// <summary>
    /// Adds a slash to SiteUrl only when it is missing, then appends User/siteManage, so the joined
    /// path has exactly one slash.
    /// </summary>
    private string GetPath()
    {
        string path = SiteConfig.SiteInfo.SiteUrl;
        if (path.Substring(path.Length - 1, 1) != "/")
        {
            path = path + "/";
        }
        path += "User/siteManage";
        return path;
    }
}
