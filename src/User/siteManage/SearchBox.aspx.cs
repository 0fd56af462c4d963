/*
 * Renders a small search form whose look comes entirely from query-string parameters. Page_Load
 * reads the target frame, background image, size, border and title values. It builds inline CSS
 * for the text box and the button, then writes the finished markup into the search control's
 * InnerHtml.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;

//搜索框
public partial class User_siteManage_SearchBox : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string target = Request.QueryString["target"];
        string BgImg = Request.QueryString["bgimg"];
        string w = Request.QueryString["w"];
        string h = Request.QueryString["h"];
        string border = Request.QueryString["border"];
        string bColor = Request.QueryString["bColor"];
        string title = Request.QueryString["title"];
        //设置提交框样式
        string style = "width:" + w + "px;height:" + h + "px;";
        // The header title and the response charset (taken from the bianma parameter) are set only
        // when a title is supplied.
        if (!string.IsNullOrEmpty(title))
        {
            this.Page.Header.Title = HttpUtility.HtmlEncode(title);
            Response.Charset = Request.QueryString["bianma"];

        }
        //边框
        if (DataConverter.CLng(border) > 0)
        {
            // The border is added only when border converts to a positive number; for example
            // border=2 and bColor=#ccc append "border:2px solid #ccc;" after the width and height.
            style += "border:" + border + "px solid " + bColor + ";";
        }

        string btnstyle = "padding-left:8px;";
        if (!string.IsNullOrEmpty(BgImg))
        {
            btnstyle += "background:url(" + BgImg + ") repeat-x;";
        }
        // Both style strings are HTML-encoded because they are placed inside attribute values. The
        // form posts by GET to an empty action and opens in the named target frame.
        string str = "<form action='' method='get' name='form1' target='" + HttpUtility.HtmlEncode(target) + "' id='form1'><input type=\"text\" style=\"" + HttpUtility.HtmlEncode(style) + "\" >&nbsp;<input type='button' value='搜索' style='" + HttpUtility.HtmlEncode(btnstyle) + "'></form>";
        search.InnerHtml = str;
    }
}
