/*
 * Counts the logged-in user's downline sites over several periods. First-level users come from
 * bpage.GetSelectByparentUserid with the user's ID. Second-level users are counted by repeating
 * that query for each first-level row with the same day code and start date. Each period fills
 * three links to xiaxianDetail.aspx (par, nexpar, all) carrying the day code and, except for
 * all-time, the start date. The "all" figure is the sum of both levels, and the whole table is
 * built only on first load.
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
using EvreTix.Common;
using EvreTix.Components;

public partial class User_siteManage_xiaxian : System.Web.UI.Page
{
    /// <summary>
    /// Business-layer objects: buser for login and bpage for the per-parent user queries.
    /// </summary>
    B_User buser=new B_User();
    B_Page bpage=new B_Page();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, before the first-load-only work below.
        buser.CheckIsLogin(GetPath());
        if (!IsPostBack)
        {
            M_UserInfo info = buser.GetLogin();
            if (info != null && info.UserID > 0)
            {
                
                
                // Midnight today, made by parsing the short date string; it is the start date for
                // the today and all-time queries and the base for the others.
                DateTime dt = DataConverter.CDate(DateTime.Now.ToShortDateString());
                DataTable users = GetUsers(info.UserID, 1,dt);
                // The second level is computed from this same first-level table so both numbers
                // cover one period.
                int usersecond = GetpaUsernum(users,1,dt);
                tapasite.Text = users.Rows.Count.ToString();
                tapasite.NavigateUrl = "xiaxianDetail.aspx?type=par&day=1&time=" +dt;
                tappasite.Text = usersecond.ToString();
                tappasite.NavigateUrl = "xiaxianDetail.aspx?type=nexpar&day=1&time=" + dt;
                // Parses the first-level count back from the label text. The later rows add
                // Rows.Count directly, which gives the same number.
                taallsite.Text = (DataConverter.CLng(tapasite.Text) + usersecond).ToString();
                taallsite.NavigateUrl = "xiaxianDetail.aspx?type=all&day=1&time=" +dt;

                //昨天
                DataTable yesusers = GetUsers(info.UserID, 1,dt.AddDays(-1));
                int yesusersecond = GetpaUsernum(yesusers, 1, dt.AddDays(-1));
                zupasite.Text = yesusers.Rows.Count.ToString();
                zupasite.NavigateUrl = "xiaxianDetail.aspx?type=par&day=1&time=" + dt.AddDays(-1);
                zuppasite.Text = yesusersecond.ToString();
                zuppasite.NavigateUrl = "xiaxianDetail.aspx?type=nexpar&day=1&time=" + dt.AddDays(-1);
                zuallsite.Text = (yesusers.Rows.Count + yesusersecond).ToString();
                zuallsite.NavigateUrl = "xiaxianDetail.aspx?type=all&day=1&time=" + dt.AddDays(-1);

                //周
                DataTable thisusers = GetUsers(info.UserID, 7, dt.AddDays(-7));
                int thisusersecond = GetpaUsernum(thisusers, 7, dt.AddDays(-7));
                sepasite.Text = thisusers.Rows.Count.ToString();
                sepasite.NavigateUrl = "xiaxianDetail.aspx?type=par&day=7&time=" + dt.AddDays(-7);
                seppasite.Text = thisusersecond.ToString();
                seppasite.NavigateUrl = "xiaxianDetail.aspx?type=nexpar&day=7&time=" + dt.AddDays(-7);
                seallsite.Text = (thisusers.Rows.Count + thisusersecond).ToString();
                seallsite.NavigateUrl = "xiaxianDetail.aspx?type=all&day=7&time=" + dt.AddDays(-7);

                //月-1
                DataTable monusers = GetUsers(info.UserID, -2, DataConverter.CDate(dt.Year + "/" + dt.Month + "/1"));
                int monusersecond = GetpaUsernum(monusers, -2, DataConverter.CDate(dt.Year + "/" + dt.Month + "/1"));
                mopasite.Text = monusers.Rows.Count.ToString();
                mopasite.NavigateUrl = "xiaxianDetail.aspx?type=par&day=-2&time=" + DataConverter.CDate(dt.Year + "/" + dt.Month + "/1");
                moppasite.Text = monusersecond.ToString();
                moppasite.NavigateUrl = "xiaxianDetail.aspx?type=nexpar&day=-2&time=" + DataConverter.CDate(dt.Year + "/" + dt.Month + "/1");
                moallsite.Text = (monusers.Rows.Count + monusersecond).ToString();
                moallsite.NavigateUrl = "xiaxianDetail.aspx?type=all&day=-2&time=" + DataConverter.CDate(dt.Year + "/" + dt.Month + "/1");

                //月-2
                DataTable premonusers = GetUsers(info.UserID, -2, DataConverter.CDate(dt.AddMonths(-1).Year + "/" + dt.AddMonths(-1).Month + "/1"));
                int premonusersecond = GetpaUsernum(premonusers, -2, DataConverter.CDate(dt.AddMonths(-1).Year + "/" + dt.AddMonths(-1).Month + "/1"));
                pmpasite.Text = premonusers.Rows.Count.ToString();
                pmpasite.NavigateUrl = "xiaxianDetail.aspx?type=par&day=-2&time=" + DataConverter.CDate(dt.AddMonths(-1).Year + "/" + dt.AddMonths(-1).Month + "/1");
                pmppasite.Text = premonusersecond.ToString();
                pmppasite.NavigateUrl = "xiaxianDetail.aspx?type=nexpar&day=-2&time=" + DataConverter.CDate(dt.AddMonths(-1).Year + "/" + dt.AddMonths(-1).Month + "/1");
                pmallsite.Text = (premonusers.Rows.Count + premonusersecond).ToString();
                pmallsite.NavigateUrl = "xiaxianDetail.aspx?type=all&day=-2&time=" + DataConverter.CDate(dt.AddMonths(-1).Year + "/" + dt.AddMonths(-1).Month + "/1");

                //年
                DataTable yearuser = GetUsers(info.UserID, -1, DataConverter.CDate(dt.Year + "/1/1"));
                int yearusersecond = GetpaUsernum(yearuser,-1, DataConverter.CDate(dt.Year + "/1/1"));
                yepasite.Text = yearuser.Rows.Count.ToString();
                yepasite.NavigateUrl = "xiaxianDetail.aspx?type=par&day=-1&time=" + DataConverter.CDate(dt.Year + "/1/1");
                yeppasite.Text = yearusersecond.ToString();
                yeppasite.NavigateUrl = "xiaxianDetail.aspx?type=nexpar&day=-1&time=" + DataConverter.CDate(dt.Year + "/1/1");
                yeallsite.Text = (yearuser.Rows.Count + yearusersecond).ToString();
                yeallsite.NavigateUrl = "xiaxianDetail.aspx?type=all&day=-1&time=" + DataConverter.CDate(dt.Year + "/1/1");

                //总
                DataTable alluser = GetUsers(info.UserID, -3,dt);
               int allusersecond = GetpaUsernum(alluser, -3, dt);
                alpasite.Text = alluser.Rows.Count.ToString();
                alpasite.NavigateUrl = "xiaxianDetail.aspx?type=par&day=-3";
                alppasite.Text = allusersecond.ToString();
                alppasite.NavigateUrl = "xiaxianDetail.aspx?type=nexpar&day=-3";
                alallsite.Text = (alluser.Rows.Count + allusersecond).ToString();
                alallsite.NavigateUrl = "xiaxianDetail.aspx?type=all&day=-3";
            }
        }
    }
    private DataTable GetUsers(int userid,int day,DateTime time)
    {
        return bpage.GetSelectByparentUserid(userid,day,time);
    }
    /// <summary>
    /// Issues one query per first-level row and adds up the returned row counts. A null or empty
    /// table gives 0, and three direct users with 2, 0 and 4 users of their own give 6.
    /// </summary>
    private int GetpaUsernum(DataTable dt,int day,DateTime time)
    {
        int num = 0;
        if (dt != null && dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // Converts the row's userid column with CLng and queries it as a parent in turn,
                // using the same period arguments.
                num += bpage.GetSelectByparentUserid(DataConverter.CLng(dr["userid"]),day,time).Rows.Count;
                
            }
        }
        return num;
    }
    /// <summary>
    /// Adds a slash to SiteUrl when it is missing, then appends User/siteManage, giving the URL
    /// passed to CheckIsLogin.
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
