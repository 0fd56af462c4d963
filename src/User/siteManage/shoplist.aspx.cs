/*
 * Lists text ads in a paged repeater for a logged-in user, filtered by the shop chosen in ddlShop,
 * where id 0 means all shops. Page_Load fills the shop list before Bind, because Bind reads the
 * selected shop from it. The shop id from the query string is preselected, so the pager links,
 * which all carry sid, keep the filter on the next page. Paging follows the same rules as the
 * text-ad list: the page comes from the posted jump list or CurrentPage, and the size from
 * txtPage. GetShop turns a shop id into its name, or an empty string if no shop matches.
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

public partial class User_siteManage_shoplist : System.Web.UI.Page
{
    B_SiteTextAdv bsitetext = new B_SiteTextAdv();
    B_User buser = new B_User();
    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin(GetPath());
        if (!IsPostBack)
        {
            BindShop();
            Bind();
        }
    }
    /// <summary>
    /// 根据商家ID获取名称
    /// </summary>
    public string GetShop(string sid)
    {
        // Returns Sname only for a shop found with an id above 0, and an empty string otherwise.
        B_Shopsite bshop = new B_Shopsite();
        M_Shopsite mshop = bshop.GetSelectById(EvreTix.Common.DataConverter.CLng(sid));
        if (mshop != null && mshop.id>0)
        {
            return mshop.Sname;
        }
        return "";
    }
    /// <summary>
    /// 绑定商家列表
    /// </summary>
    private void BindShop()
    {
        B_Shopsite bshop = new B_Shopsite();
        var ml = bshop.GetSelectAll();
        // If there are no shops, ddlShop keeps its existing items, including the "all shops" entry
        // being absent.
        if (ml != null && ml.Count > 0)
        {
            ddlShop.Items.Clear();
            ddlShop.Items.Add(new ListItem("全部商家", "0"));
            foreach (M_Shopsite item in ml)
            {
                ListItem lt = new ListItem();
                lt.Value = item.id.ToString();
                lt.Text = item.Sname;
                // Preselecting from sid makes the filter hold when a pager link reloads the page.
                lt.Selected = lt.Value == Request.QueryString["sid"];   //分页链接带回所选商家
                ddlShop.Items.Add(lt);
            }
        }
    }
    private void Bind()
    {
        int intCurrentPage;

        // A posted jump-list value wins over CurrentPage, and anything not positive becomes page
        // 1.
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
        // Uses the dropdown rather than the query string, so a filter changed on postback applies
        // right away.
        int sid=EvreTix.Common.DataConverter.CLng(ddlShop.SelectedValue);
        DataTable dt = bsitetext.GetSelectByCon(sid);

        PagedDataSource objPds = new PagedDataSource();
        if (dt != null && dt.Rows.Count > 0)
        {
            rep.Visible = true;
            objPds.DataSource = dt.DefaultView;
            objPds.AllowPaging = true;
            // The posted txtPage overrides the query value. If neither is positive,
            // PagedDataSource keeps its default size of 10.
            if (EvreTix.Common.DataConverter.CLng(Request.QueryString["txtPage"]) > 0)
            {
                objPds.PageSize = EvreTix.Common.DataConverter.CLng(Request.QueryString["txtPage"]);
            }
            if (EvreTix.Common.DataConverter.CLng(Request.Form["txtPage"]) > 0)
            {
                objPds.PageSize = EvreTix.Common.DataConverter.CLng(Request.Form["txtPage"]);
            }
            objPds.CurrentPageIndex = intCurrentPage - 1;

            // When all rows fit on one page, the view resets to page 1. For example, 8 rows at
            // size 10 always shows page 1.
            if (dt != null && objPds.PageSize >= dt.Rows.Count)
            {
                objPds.CurrentPageIndex = 0;
                intCurrentPage = 1;
            }
            rep.DataSource = objPds;
            rep.DataBind();
            Allnum.Text = dt.Rows.Count.ToString();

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
            // Nextpage is the previous-page link and is disabled on page 1, while Downpage is
            // disabled on the last page.
            if (backnum <= 0)
            {
                backnum = 0;
                Nextpage.Enabled = false;
            }
            else
            {
                Nextpage.Enabled = true;
            }
            // Each pager link repeats the page size and sid, so the size and shop filter survive
            // navigation.
            Toppage.Text = "<a href=?Currentpage=0&txtPage=" + objPds.PageSize + "&sid=" + sid + ">首页</a>";
            if (Nextpage.Enabled == true)
            {
                Nextpage.Text = "<a href=?Currentpage=" + backnum + "&txtPage=" + objPds.PageSize + "&sid=" + sid + ">上一页</a>";
            }
            else
            {
                Nextpage.Text = "上一页";
            }
            if (Downpage.Enabled == true)
            {
                Downpage.Text = "<a href=?Currentpage=" + nextnum + "&txtPage=" + objPds.PageSize + "&sid=" + sid + ">下一页</a>";
            }
            else
            {
                Downpage.Text = "下一页";
            }
            Endpage.Text = "<a href=?Currentpage=" + pageCount + "&txtPage=" + objPds.PageSize + "&sid=" + sid + ">尾页</a>";
            Nowpage.Text = intCurrentPage.ToString();
            PageSize.Text = pageCount.ToString();
            txtPage.Text = objPds.PageSize.ToString();
            DropDownList1.Items.Clear();

            // Rebuilds the jump list from 1 to pageCount and selects the current page.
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
    /// Rebinds so that the posted page size takes effect.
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
    /// <summary>
    /// Rebinds with the shop currently chosen in ddlShop.
    /// </summary>
    protected void submit_Click(object sender, EventArgs e)
    {
        Bind();
    }
}
