/*
 * Checks the downline pages for member upline, who has a direct member made today, one made 400
 * days ago, and a second-level member under the direct one. xiaxian.aspx shows counts per period
 * and level as links. xiaxianDetail.aspx lists members with the rebate earned from each, filtered
 * by type, day and time, and for second level by the direct member's userid.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[Collection("Site")]
public class DownlineTests
{
    readonly Site site;
    readonly Browser browser;
    readonly int direct;

    public DownlineTests(Site site)
    {
        this.site = site;
        browser = new Browser(site);
        object id = site.Sql("SELECT UserID FROM Users WHERE UserName='x_direct'");
        // Seeding happens only when x_direct is missing, because the fixture database outlives
        // each test; direct is read back either way.
        direct = id == null ? 0 : (int)(long)id;
        if (direct == 0)
        {
            int me = site.AddMember("upline");
            direct = site.AddMember("x_direct");
            int old = site.AddMember("x_old"), second = site.AddMember("x_second");
            site.Sql("INSERT INTO Page (UserID, ParentUserID, CreationTime) VALUES (" + direct + ", " + me + ", datetime('now','localtime')), (" + old + ", " + me + ", datetime('now','localtime','-400 day')), (" + second + ", " + direct + ", datetime('now','localtime'));"
                + "INSERT INTO RebateOrder (OrderNo, UserId, ParentUser, ParentPUser, ParentRebate, ParentPRebate) VALUES ('X1', " + direct + ", " + me + ", 0, 5, 0), ('X2', " + second + ", " + direct + ", " + me + ", 4, 1.5)");
        }
        browser.Login("upline");
    }

    string[] Rows()
    {
        // Each row becomes name, level, amount, anchor text, and link or off depending on whether
        // the anchor has an href.
        return Regex.Matches(browser.Html, "<tr><td>(\\w+)</td><td>[\\d/]+</td><td>(\\S+)</td><td>([\\d.]+)</td>\\s*<td>.*?<a ([^>]*)>(.*?)</a>").Cast<Match>()
            .Select(m => string.Join(" ", m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value, m.Groups[5].Value, m.Groups[4].Value.Contains("href") ? "link" : "off")).ToArray();
    }

    [Fact]
    public void CountsLinkToTheMembers()
    {
        browser.Get("User/siteManage/xiaxian.aspx");
        // Today there is one direct member and one second-level member, two in all; over all time
        // the 400-day-old member adds a direct one, giving 2, 1 and 3.
        Assert.Equal(new[] { "1", "1", "2", "2", "1", "3" }, new[] { "tapasite", "tappasite", "taallsite", "alpasite", "alppasite", "alallsite" }
            .Select(id => Regex.Match(browser.Html, "id=\"" + id + "\"[^>]*>(\\d+)<").Groups[1].Value));
        string today = browser.Link("taallsite");
        browser.Get("User/siteManage/" + browser.Link("alallsite"));
        // Direct rows show ParentRebate (5 from X1, 0 for old) and a linked count of their own
        // downline; the second-level row shows ParentPRebate 1.5 and no link.
        Assert.Equal(new[] { "direct 下级 5 1 link", "old 下级 0 0 link", "second 下下级 1.5 不可见 off" }, Rows().OrderBy(r => r));
        // ddtime 0 drops the 400-day-old member.
        browser.Post(new System.Collections.Generic.Dictionary<string, string> { { "ddtime", "0" } }, "submit");
        Assert.Equal(new[] { "direct 下级 5 1 link", "second 下下级 1.5 不可见 off" }, Rows().OrderBy(r => r));
        // A page size of 0 still lists both rows.
        browser.Post(new System.Collections.Generic.Dictionary<string, string> { { "__EVENTTARGET", "txtPage" }, { "txtPage", "0" } });
        Assert.Equal(2, Rows().Length);
        // The type value is URL-encoded when it is written back into links.
        Assert.Contains("type=all%27&", browser.Get("User/siteManage/xiaxianDetail.aspx?type=all'&day=-3"));
        browser.Get("User/siteManage/" + today + "&txtPage=1");
        browser.Follow("下一页");
        Assert.Contains("<span id=\"Nowpage\">2</span>/<span id=\"PageSize\">2</span>", browser.Html);
        Assert.Contains(Rows().Single(), new[] { "direct 下级 5 1 link", "second 下下级 1.5 不可见 off" });
    }

    [Fact]
    public void SecondLevelIsCountedUnderEachDirectMemberAndListedByUserid()
    {
        browser.Get("User/siteManage/xiaxianDetail.aspx?type=nexpar&day=-3");
        Assert.Equal(new[] { "second 下下级 1.5 不可见 off" }, Rows());
        Assert.Contains("href=\"?type=par&amp;userid=" + direct + "\">1</a>", browser.Get("User/siteManage/xiaxianDetail.aspx?type=par&day=-3"));
        browser.Get("User/siteManage/xiaxianDetail.aspx?type=par&userid=" + direct);
        Assert.Equal(new[] { "second 下下级 1.5 不可见 off" }, Rows());
        var other = new Browser(site);
        other.Login("x_old");
        // Another member gets no rows for a userid that is not its own direct member.
        Assert.DoesNotContain("<td>second</td>", other.Get("User/siteManage/xiaxianDetail.aspx?type=par&userid=" + direct));
        browser.Get("User/siteManage/xiaxian.aspx");
        // second was made today, so yesterday's second-level count is 0.
        Assert.Equal("0", Regex.Match(browser.Html, "id=\"zuppasite\"[^>]*>(\\d+)<").Groups[1].Value);
    }
}
