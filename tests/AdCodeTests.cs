/*
 * Exercises the member ad-code pages against a shared database. The constructor seeds shops, text
 * ads and picture ads once, then logs in a member whose uid must appear in every generated link.
 * Each test drives pages with Get, Post and Follow and checks the returned HTML with regexes.
 * Later rows are listed first, and a chosen shop, size or page size has to survive paging.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The Site fixture and its database are shared across this collection, and the constructor runs
/// before every test, so seeding is guarded by the empty-table check.
/// </summary>
[Collection("Site")]
public class AdCodeTests
{
    readonly Site site;
    readonly Browser browser;
    readonly int uid;

    public AdCodeTests(Site site)
    {
        this.site = site;
        if ((long)site.Sql("SELECT COUNT(*) FROM Shopsite") == 0)
            site.Sql("INSERT INTO Shopsite (id, Sname) VALUES (1, '京东'), (2, '淘宝');"
                + "INSERT INTO SiteTextAdv (Id, Title, Content, LinkTarget, Type, ShopId) VALUES (1, '京东满减', '<a href=\"http://jd.example.com/a\">京东</a>', 0, 1, 1), (2, '淘宝特价', '淘宝', 1, 1, 2), (3, '京东会员', '会员', 0, 2, 1);"
                + "INSERT INTO SitePicAdv (ZoneName, zoneHeight, zoneWidth, Type, JsName) VALUES ('横幅', 60, 468, 1, 'banner.js'), ('方块', 250, 250, 2, 'square.js'), ('横幅二', 60, 468, 2, 'banner2.js');");
        // SQLite hands back the id as a boxed long, so AddMember's result is cast to long as well,
        // letting the outer unboxing (long) work on either side of ??.
        uid = (int)(long)(site.Sql("SELECT UserID FROM Users WHERE UserName='adcode'") ?? (long)site.AddMember("adcode"));
        browser = new Browser(site);
        browser.Login("adcode");
    }

    /// <summary>
    /// Anchor texts of links ending in gid=N, in page order.
    /// </summary>
    string[] Titles() { return Regex.Matches(browser.Html, "gid=\\d+\">([^<]+)</a>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray(); }

    [Fact]
    public void TextAdCodesLinkThroughTheMember()
    {
        string redir = site.Url + "Redir.aspx?type=text&amp;uid=" + uid + "&amp;gid=";
        browser.Get("User/siteManage/codetext.aspx");
        Assert.Equal(new[] { "淘宝特价", "京东满减" }, Titles());
        // Ad 1 has LinkTarget 0 and gets target '_blank'; ad 2 has LinkTarget 1 and gets an empty
        // target.
        Assert.Contains("&lt;a href=&#39;" + redir + "1&#39; target=&#39;_blank&#39;&gt;京东满减&lt;/a&gt;", browser.Html);
        Assert.Contains("&lt;a href=&#39;" + redir + "2&#39; target=&#39;&#39;&gt;淘宝特价", browser.Html);
        string detail = browser.Get("User/siteManage/ShopDetail.aspx?gid=1");
        Assert.Contains("href=\"" + site.Url + "Redir.aspx?uid=" + uid + "&amp;type=text&amp;gid=1\" target=\"_blank\">京东满减</a>", detail);
        // The ad's own Content anchor keeps its text, but its href is replaced by the redirect
        // with raw ampersands.
        Assert.Contains("<a href=\"" + site.Url + "Redir.aspx?uid=" + uid + "&type=text&gid=1\" target='_bank'>京东</a>", detail);
    }

    [Fact]
    public void ListsFollowShopSizeTypeAndPage()
    {
        browser.Get("User/siteManage/shoplist.aspx");
        Assert.Equal(3, Titles().Length);
        browser.Post(new Dictionary<string, string> { { "ddlShop", "1" } }, "submit");
        Assert.Equal(new[] { "京东会员", "京东满减" }, Titles());
        Assert.Equal(2, Regex.Matches(browser.Html, "<td>京东</td>").Count);
        // Posting txtPage as event target sets one row per page; the next page must still hold
        // only shop 1's ads, leaving its older one.
        browser.Post(new Dictionary<string, string> { { "__EVENTTARGET", "txtPage" }, { "txtPage", "1" } });
        browser.Follow("下一页");
        Assert.Equal(new[] { "京东满减" }, Titles());

        browser.Get("User/siteManage/codepic.aspx");
        // Sizes are built as zoneHeight X zoneWidth, so 60 and 468 give 60X468.
        Assert.Contains("<option value=\"60X468\">60X468</option>", browser.Html);
        browser.Post(new Dictionary<string, string> { { "__EVENTTARGET", "ddSize" }, { "ddSize", "60X468" } });
        Assert.Equal(new[] { "banner2.js", "banner.js" }, Regex.Matches(browser.Html, "AD/(\\w+\\.js)").Cast<Match>().Select(m => m.Groups[1].Value));
        browser.Post(new Dictionary<string, string> { { "__EVENTTARGET", "ddtype" }, { "ddtype", "1" } });
        // Type 1 leaves only banner.js, whose code sets the member's uid before loading the script
        // from the site's AD folder.
        Assert.Contains("var uid = " + uid + ";&lt;/script&gt; \r\n&lt;script language=&quot;javascript&quot; src=&#39;" + site.Url + "AD/banner.js", browser.Html);
        Assert.Single(Regex.Matches(browser.Html, "AD/\\w+\\.js").Cast<Match>());

        browser.Get("User/siteManage/codetext.aspx");
        browser.Post(new Dictionary<string, string> { { "__EVENTTARGET", "txtPage" }, { "txtPage", "1" } });
        Assert.Equal(new[] { "淘宝特价" }, Titles());
        browser.Post(new Dictionary<string, string> { { "__EVENTTARGET", "DropDownList1" }, { "DropDownList1", "2" } });
        Assert.Equal(new[] { "京东满减" }, Titles());
        // The second page can also be reached through the Currentpage and txtPage query values.
        browser.Get("User/siteManage/codetext.aspx?Currentpage=2&txtPage=1");
        Assert.Equal(new[] { "京东满减" }, Titles());
    }

    [Fact]
    public void SearchBoxTakesTheStyleItIsGiven()
    {
        browser.Get("User/siteManage/codesearch.aspx");
        Assert.Equal(site.Url + "User/siteManage/", browser.Form()["hfurl"]);
        string box = browser.Get("User/siteManage/SearchBox.aspx?w=200&h=22&border=2&bColor=red&bgimg=bg.png&target=_blank&title=%E6%90%9C&bianma=gb2312");
        // Query values go straight into the style: w and h in px, border and bColor as a solid
        // border.
        Assert.Contains("style=\"width:200px;height:22px;border:2px solid red;\"", box);
        Assert.Contains("style='padding-left:8px;background:url(bg.png) repeat-x;'", box);
        Assert.Matches("<title>\\s*搜\\s*</title>", box);
        // Border 0 and an empty bgimg drop those style parts; an empty title leaves the title
        // empty.
        box = browser.Get("User/siteManage/SearchBox.aspx?w=200&h=22&border=0&bColor=red&bgimg=&target=_self&title=&bianma=gb2312");
        Assert.Contains("style=\"width:200px;height:22px;\"", box);
        Assert.Contains("style='padding-left:8px;'", box);
        Assert.Matches("<title>\\s*</title>", box);
        // Quotes and ampersands come out HTML-encoded: ' as &#39;, " as &quot;, & as &amp;.
        box = browser.Get("User/siteManage/SearchBox.aspx?w=200&h=22&border=1&bColor=red%22&bgimg=&target=_blank%27&title=T%26C&bianma=utf-8");
        Assert.Contains("target='_blank&#39;'", box);
        Assert.Contains("border:1px solid red&quot;;\"", box);
        Assert.Matches("<title>\\s*T&amp;C\\s*</title>", box);
    }
}
