/*
 * Covers the member-area yellow-page pages. The tests save page settings and check the iframe
 * embed code and its preview. They also check the refusal for a member with no page or an
 * unapproved one, and that the registration API address is saved and then changed.
 */
using System.Collections.Generic;
using Xunit;

[Collection("Site")]
public class YellowPageTests
{
    readonly Site site;
    public YellowPageTests(Site site) { this.site = site; }

    /// <summary>
    /// page is a Page.Status value spliced into the SQL, or null for no Page row; the tests use 99
    /// for a page the settings form opens for and 0 for one reported as unapproved.
    /// </summary>
    Browser SignedIn(string name, string page)
    {
        int id = site.AddMember(name);
        if (page != null) site.Sql("INSERT INTO Page (UserID, Status, PageTitle) VALUES (" + id + ", " + page + ", '黄页')");
        var browser = new Browser(site);
        browser.Login(name);
        return browser;
    }

    [Fact]
    public void SettingsAreSavedAndEmbedCodePreviewed()
    {
        var browser = SignedIn("yellowpage", "99");
        string pageId = site.Sql("SELECT ID FROM Page WHERE PageTitle='黄页' AND Status=99").ToString();
        browser.Get("User/siteManage/SitePageContent.aspx");
        // After this submit the page shows iframe code built from the pageid and from wid, hei and
        // bord. The empty post below submits the page as it then stands, and the reload shows the
        // four settings kept.
        browser.Post(new Dictionary<string, string> { { "KeyWords", "返利" }, { "Title", "新标题" }, { "HeadHeight", "120" }, { "TopWords", "<b>欢迎</b>" }, { "wid", "640" }, { "hei", "480" }, { "bord", "1" } }, "BtnSubmit");
        string code = "<iframe src='" + site.Url + "page/Default.aspx?pageid=" + pageId + "' width='640' height='480' frameborder='1' scrolling='no'></iframe>";
        Assert.Equal(code, browser.Form()["areurl"]);
        // code.Substring(1) drops the leading '<', so the preview is opened with text starting
        // "iframe src=".
        Assert.Contains("window.open(\"Preview.aspx?Preview=" + code.Substring(1), browser.Html);
        browser.Post(new Dictionary<string, string>(), "BtnSubmit");
        browser.Get("User/siteManage/SitePageContent.aspx");
        var form = browser.Form();
        Assert.Equal(new[] { "返利", "新标题", "120", "<b>欢迎</b>" }, new[] { form["KeyWords"], form["Title"], form["HeadHeight"], form["TopWords"] });
        // Preview.aspx puts the '<' back: the iframe comes out as markup, while the next check
        // shows that other tags come back HTML-encoded.
        Assert.Contains("<div id=\"Preview\">" + code + "</div>", browser.Get("User/siteManage/Preview.aspx?Preview=" + System.Uri.EscapeDataString(code.Substring(1))));
        Assert.Contains("<div id=\"Preview\">&lt;b&gt;粗体&lt;/b&gt;</div>", browser.Get("User/siteManage/Preview.aspx?Preview=" + System.Uri.EscapeDataString("b>粗体</b>")));
    }

    [Fact]
    public void MemberWithoutApprovedPageIsRefused()
    {
        // The two members get different messages, and the unapproved one gets no settings form.
        Assert.Contains("您还未注册黄页！", SignedIn("nopage", null).Get("User/siteManage/SitePageContent.aspx"));
        var browser = SignedIn("unapproved", "0");
        Assert.Contains("您的黄页还未通过审核！", browser.Get("User/siteManage/SitePageContent.aspx"));
        Assert.DoesNotContain("KeyWords", browser.Html);
    }

    [Fact]
    public void RegistrationApiAddressIsAddedThenChanged()
    {
        var browser = SignedIn("regapi", null);
        // PageId 7 is set on the user directly, with no Page row, and the saved Regsterapi row is
        // expected to carry it.
        site.Sql("UPDATE Users SET PageId=7 WHERE UserName='regapi'");
        Assert.Contains(site.Url + "API/RegisterApi.aspx?merid=xxx", browser.Get("User/siteManage/codemodule.aspx"));
        browser.Post(new Dictionary<string, string> { { "txtUrl", "http://shop.example.com/a" } }, "btnSave");
        Assert.Equal(new[] { "保存成功!" }, browser.Alerts());
        browser.Get("User/siteManage/codemodule.aspx");
        browser.Post(new Dictionary<string, string> { { "txtUrl", "http://shop.example.com/b" } }, "btnSave");
        Assert.Equal(new[] { "保存成功!" }, browser.Alerts());
        browser.Get("User/siteManage/codemodule.aspx");
        Assert.Equal("http://shop.example.com/b", browser.Form()["txtUrl"]);
        // "1|7" means a single row with Pageid 7, so the second save changed the first row instead
        // of adding one.
        Assert.Equal("1|7", site.Sql("SELECT COUNT(*) || '|' || MAX(r.Pageid) FROM Regsterapi r JOIN Users u ON u.UserID=r.Userid WHERE u.UserName='regapi'"));
    }
}
