/*
 * Shows the type-1 text ads to a logged-in user in a paged repeater. For each item it can build a
 * redirect link through Redir.aspx that carries the user id and the item id. Bind takes the page
 * number from the posted DropDownList1 or the CurrentPage query value, and the page size from
 * txtPage. It then rebuilds the first, previous, next and last links and the page-jump list on
 * every bind. The page-size and jump-list events simply call Bind again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Model;
using EvreTix.BLL;

public partial class User_siteManage_codetext : System.Web.UI.Page
{
    B_User buser = new B_User();
    B_SiteTextAdv bsitetext = new B_SiteTextAdv();
    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin(GetPath());
        if (!IsPostBack)
        {
            Bind();
        }
    }

    private void Bind()
    {
        int intCurrentPage;

        // A posted page-jump choice wins over the query string. Any value that is missing or not
        // positive becomes page 1. For example, the first-page link sends Currentpage=0, which
        // ends up as 1.
        if (Request.Form["DropDownList1"] != null)
        {
            intCurrentPage = EvreTix.Common.DataConverter.CLng(Request.Form["DropDownList1"]);
        }
        else
        {
            intCurrentPage = EvreTix.Common.DataConverter.CLng(Request.QueryString["CurrentPage"]);
        }
        if (intCurrentPage <= 0)
        {
            intCurrentPage = 1;
        }
        DataTable dt = bsitetext.GetSelectByType(1);

        PagedDataSource objPds = new PagedDataSource();
        if (dt != null && dt.Rows.Count > 0)
        {
            rep.Visible = true;
            objPds.DataSource = dt.DefaultView;
            objPds.AllowPaging = true;
            // The form value is assigned after the query value, so it wins. If neither is
            // positive, PagedDataSource keeps its default size of 10.
            if (EvreTix.Common.DataConverter.CLng(Request.QueryString["txtPage"]) > 0)
            {
                objPds.PageSize = EvreTix.Common.DataConverter.CLng(Request.QueryString["txtPage"]);
            }
            if (EvreTix.Common.DataConverter.CLng(Request.Form["txtPage"]) > 0)
            {
                objPds.PageSize = EvreTix.Common.DataConverter.CLng(Request.Form["txtPage"]);
            }
            objPds.CurrentPageIndex = intCurrentPage - 1;

            // When one page holds every row, the view is forced back to page 1 whatever was asked
            // for.
            if (dt != null && objPds.PageSize >= dt.Rows.Count)
            {
                objPds.CurrentPageIndex = 0;
                intCurrentPage = 1;
            }
            rep.DataSource = objPds;
            rep.DataBind();
            Allnum.Text = dt.Rows.Count.ToString();

            // With 25 rows at 10 per page, pageCount is 3. On page 3 the next link is disabled,
            // and the previous link goes to page 2.
            int pageCount = objPds.PageCount;         //总页数
            int backnum = intCurrentPage - 1;   //上一页
            int nextnum = intCurrentPage + 1;   //下一页

            if (pageCount <= intCurrentPage)
            {
                nextnum = pageCount;
                Downpage.Enabled = false;
            }
            else
            {
                Downpage.Enabled = true;
            }
            // The Nextpage control holds the previous-page link, and Downpage holds the next-page
            // link.
            if (backnum <= 0)
            {
                backnum = 0;
                Nextpage.Enabled = false;
            }
            else
            {
                Nextpage.Enabled = true;
            }
            // Every link carries txtPage, so a chosen page size survives moving between pages.
            Toppage.Text = "<a href=?Currentpage=0&txtPage=" + objPds.PageSize + ">首页</a>";
            if (Nextpage.Enabled == true)
            {
                Nextpage.Text = "<a href=?Currentpage=" + backnum + "&txtPage=" + objPds.PageSize + ">上一页</a>";
            }
            else
            {
                Nextpage.Text = "上一页";
            }
            if (Downpage.Enabled == true)
            {
                Downpage.Text = "<a href=?Currentpage=" + nextnum + "&txtPage=" + objPds.PageSize + ">下一页</a>";
            }
            else
            {
                Downpage.Text = "下一页";
            }
            Endpage.Text = "<a href=?Currentpage=" + pageCount + "&txtPage=" + objPds.PageSize + ">尾页</a>";
            Nowpage.Text = intCurrentPage.ToString();
            PageSize.Text = pageCount.ToString();
            txtPage.Text = objPds.PageSize.ToString();
            DropDownList1.Items.Clear();

            // The jump list holds one entry per page, 1 to pageCount, with the current page
            // selected.
            for (int i = 1; i <= pageCount; i++)
            {
                DropDownList1.Items.Add(i.ToString());

            }

            for (int i = 0; i < DropDownList1.Items.Count; i++)
            {
                if (DropDownList1.Items[i].Value == Nowpage.Text)
                {
                    DropDownList1.SelectedValue = Nowpage.Text;
                }
            }
        }
        else
        {
            rep.Visible = false;
        }
    }
    /// <summary>
    /// Builds the Redir.aspx address for the logged-in user and the given item id, making sure
    /// there is exactly one slash after the site URL.
    /// </summary>
    public string GetUrl(string gid)
    {
        string SiteUrl = EvreTix.Components.SiteConfig.SiteInfo.SiteUrl;     //站点URL
        M_UserInfo info = buser.GetLogin();
        if (SiteUrl.Substring(SiteUrl.Length - 1, 1) != "/")
        {
            SiteUrl += "/";
        }
        SiteUrl = SiteUrl + "Redir.aspx?type=text&uid=" + info.UserID + "&gid=" + gid;
        return SiteUrl;
    }

    /// <summary>
    /// 根据商品ID获取标题
    /// </summary>
    /// <param name="gid">信息类对应商品id</param>
    public string GetContent(string gid)
    {
        string str = "";
        M_SiteTextAdv msta = bsitetext.GetSelect(EvreTix.Common.DataConverter.CLng(gid));
        if (msta != null && msta.Id > 0)
        {
            string Url = EvreTix.Components.SiteConfig.SiteInfo.SiteUrl;     //站点URL
            if (Url.Substring(Url.Length - 1, 1) != "/")
            {
                Url += "/";
            }
            M_UserInfo info = buser.GetLogin();
            Url = Url + "Redir.aspx?type=text&uid=" + info.UserID + "&gid=" + gid;
            string target = msta.LinkTarget == 0 ? "_blank" : "";
            str = "<a href='" + Url + "' target='" + target + "'>" + msta.Title + "</a>";
        }
        return str;
    }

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
    /// <summary>
    /// Rebinds so that the new page size, read from the posted txtPage, takes effect.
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
