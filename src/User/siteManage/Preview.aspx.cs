/*
 * On first load, shows the Preview query value with a leading '<' restored. It is shown as markup
 * only when it is exactly one iframe tag pointing at this site's page viewer; anything else is
 * shown as plain text.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Components;

public partial class User_siteManage_Preview : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string cont = Request.QueryString["Preview"];

            //只预览本站黄页的嵌入代码（SitePageContent 生成），其它内容按文字显示
            string page = Regex.Escape(SiteConfig.SiteInfo.SiteUrl.TrimEnd('/') + "/page/Default.aspx?pageid=");
            // The pattern is anchored to the whole value. A missing value is tested as empty,
            // fails, and shows as text.
            if (Regex.IsMatch(cont ?? "", "^iframe src='" + page + "\\d+' width='[^'<>]*' height='[^'<>]*' frameborder='[^'<>]*' scrolling='no'></iframe>$"))
                Preview.InnerHtml = "<"+cont;
            else
                Preview.InnerText = "<"+cont;
           
        }
    }
}
