/*
 * Lists picture ad zones filtered by size and type, pages them with a hand-built pager, and builds
 * the script embed code for each ad. Page_Load checks login and, on the first load, fills the size
 * dropdown before calling Bind. Bind takes the current page from the posted DropDownList1 or from
 * the CurrentPage query value. It splits the chosen size into height and width, queries
 * GetSelectBycon, pages the rows through a PagedDataSource and refreshes every pager label and
 * link. Each dropdown or page-size change triggers a rebind.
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
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.Components;

//广告代码
public partial class User_siteManage_codepic : System.Web.UI.Page
{
    B_SitePicAdv bsitepicadv = new B_SitePicAdv();
    B_User buser = new B_User();
    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin(GetPath());
        if (!IsPostBack)
        {
            GetSize();
            Bind();
        }
    }
    //获取广告尺寸下拉数据
    private void GetSize()
    {
        DataTable dt = bsitepicadv.GetAllSize();
        ddSize.Items.Clear();
        // The first item "0X0" makes Bind pass height 0 and width 0 to GetSelectBycon.
        ddSize.Items.Add(new ListItem("全部广告尺寸", "0X0"));
        if (dt != null && dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                ListItem item = new ListItem();
                // The value puts height first: zoneHeight 60 and zoneWidth 468 give "60X468", and
                // Bind reads index 0 as height.
                item.Value = dr["zoneHeight"].ToString() + "X" + dr["zoneWidth"].ToString();
                item.Text = dr["zoneHeight"].ToString() + "X" + dr["zoneWidth"].ToString();
                ddSize.Items.Add(item);
            }
        }
    }


    private void Bind()
    {
        int CurrentPage;
        // A posted page dropdown value takes priority over a page number in a pager link.
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPage = DataConverter.CLng(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPage = DataConverter.CLng(Request.QueryString["CurrentPage"]);
        }

        // A missing or non-positive page becomes 1; the first-page link passes 0 and lands here.
        if (CurrentPage <= 0) { CurrentPage = 1; }
        // "60X468" splits into ["60","468"], giving width 468 and height 60; the Length check
        // skips any value without an X.
        string[] Size = ddSize.SelectedValue.Split('X');
        int width=0;
        int height=0;
       if(Size!=null&&Size.Length>1){
        width=DataConverter.CLng(Size[1]);
        height=DataConverter.CLng(Size[0]);
       }
        int type=DataConverter.CLng( ddtype.SelectedValue);
        DataTable dt = bsitepicadv.GetSelectBycon(height, width,type);
        PagedDataSource pds = new PagedDataSource();
        //以下是绑定数据
        if (dt != null && dt.Rows.Count>0)
        {
            rep.Visible = true;
            pds.DataSource = dt.DefaultView;

            pds.AllowPaging = true;//启用分页
            // A posted txtPage overrides the one in the query string. If neither is positive,
            // PagedDataSource keeps its default page size of 10.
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
                // cannot point past the data; for example 8 rows with size 10 and CurrentPage 3
                // give index 0.
                pds.CurrentPageIndex = 0;
                CurrentPage = 1;
            }

            rep.DataSource = pds;
            rep.DataBind();

            Allnum.Text = dt.Rows.Count.ToString();
            //以下是绑定数据以外的各种判断
            int TotalPage = pds.PageCount;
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

            // On page 1, backnum is 0 and Nextpage, which holds the previous-page link, is
            // disabled.
            if (backnum <= 0)
            {
                backnum = 0;
                Nextpage.Enabled = false;//上页属性控制
            }
            else
            { Nextpage.Enabled = true; }

            // Each link carries the page size so it survives GET navigation; the size and type
            // filters are not included in these links.
            Toppage.Text = "<a href=?Currentpage=" + "0" + "&txtPage=" + pds.PageSize + ">首页</a>";
            if (Nextpage.Enabled == true)
            {
                Nextpage.Text = "<a href=?Currentpage=" + backnum.ToString() + "&txtPage=" + pds.PageSize + ">上一页</a>";
            }
            else
            {
                Nextpage.Text = "上一页";
            }
            if (Downpage.Enabled == true)
            {
                Downpage.Text = "<a href=?Currentpage=" + nextnum.ToString() + "&txtPage=" + pds.PageSize + ">下一页</a>";
            }
            else
            {
                Downpage.Text = "下一页";
            }
            Endpage.Text = "<a href=?Currentpage=" + endnum.ToString() + "&txtPage=" + pds.PageSize + ">尾页</a>";
            Nowpage.Text = CurrentPage.ToString();
            PageSize.Text = TotalPage.ToString();
            txtPage.Text = pds.PageSize.ToString();

            DropDownList1.Items.Clear();

            // The page dropdown is rebuilt as 1..TotalPage and then the current page is selected,
            // so the next postback reports it back to Bind.
            for (int i = 1; i <= TotalPage; i++)
            {
                DropDownList1.Items.Add(i +"");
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
        else
        {
            // With no rows only the repeater is hidden; the pager controls are not updated.
            rep.Visible = false;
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

    //生成代码
    public string GetContent(string jsname)
    {
        // Returns two script tags: one sets a global uid to the logged-in user's ID, and the other
        // loads AD/ plus jsname from the site root.
        string content = "";
        string path = SiteConfig.SiteInfo.SiteUrl;
        EvreTix.Model.M_UserInfo m_userinfo = buser.GetLogin();
        if (path.Substring(path.Length - 1, 1) != "/")
        {
            path = path + "/";
        }
        path = path + "AD/" + jsname;

        content = "<script language='javascript'>var uid = " + m_userinfo.UserID + ";</script> \r\n";
        content = content + "<script language=\"javascript\" src='" + path + "'></script>";


        return content;

    }


    /// <summary>
    /// Rebinding picks up the posted txtPage as the new page size.
    /// </summary>
    protected void txtPage_TextChanged(object sender, EventArgs e)
    {
        ViewState["page"] = "1";//当用户改变页面加载数时，为了防止由于当前页的原因，使页面不显示数据，所以跳转到第一页
        Bind();
    }
    /// <summary>
    /// Bind reads the newly posted DropDownList1 value as the page to show.
    /// </summary>
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Bind();
    }
    /// <summary>
    /// The posted page number is kept across a filter change unless the new results fit on one
    /// page.
    /// </summary>
    protected void ddSize_SelectedIndexChanged(object sender, EventArgs e)
    {
        Bind();
    }
    protected void ddtype_SelectedIndexChanged(object sender, EventArgs e)
    {
        Bind();
    }
}
