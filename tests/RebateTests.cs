/*
 * Checks the rebate statistics, order list and money detail pages for member rebater. rebater is
 * seeded once with balance 120, direct-level orders P1 to P3, second-level orders Q1 and Q2, and
 * two Honor rows. forms.aspx shows per-period counts and sums that link to formlist.aspx. The
 * tests follow those links, filter links and paging, and compare order numbers and totals with the
 * seeded states 0, 1 and 2.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[Collection("Site")]
public class RebateTests
{
    readonly Site site;
    readonly Browser browser;

    public RebateTests(Site site)
    {
        this.site = site;
        browser = new Browser(site);
        if (site.Sql("SELECT UserID FROM Users WHERE UserName='rebater'") == null)
        {
            int me = site.AddMember("rebater", ", SiteRebateBalance", ", 120");
            int direct = site.AddMember("m_direct");
            int second = site.AddMember("m_second");
            // now has no closing parenthesis, so each row can end it with ) or add an offset such
            // as , '-1 day').
            string now = "datetime('now','localtime'";
            site.Sql("INSERT INTO RebateOrder (OrderNo, UserId, ParentUser, ParentPUser, ParentRebate, ParentPRebate, OrderState, OrderData) VALUES "
                + "('P1', " + direct + ", " + me + ", 0, 5, 0, 0, " + now + ")), ('P2', " + direct + ", " + me + ", 0, 7, 0, 1, " + now + ", '-1 day')), ('P3', " + direct + ", " + me + ", 0, 11, 0, 2, " + now + ", '-3 day')),"
                + "('Q1', " + second + ", " + direct + ", " + me + ", 4, 2, 0, " + now + ")), ('Q2', " + second + ", " + direct + ", " + me + ", 6, 3, 1, " + now + ", '-1 day'));"
                + "INSERT INTO Honor (Userid, Type, State, HonorMoney, Fee) VALUES (" + me + ", 1, 1, 48, 2), (" + me + ", 1, 0, 98, 2)");
        }
        browser.Login("rebater");
    }

    /// <summary>
    /// Text of the element with the given id, or empty when it is absent.
    /// </summary>
    string Shown(string id) { return Regex.Match(browser.Html, "id=\"" + id + "\"[^>]*>([^<]*)<").Groups[1].Value; }

    string[] Orders() { return Regex.Matches(browser.Html, "<tr><td>(\\w\\d)</td>").Cast<Match>().Select(m => m.Groups[1].Value).OrderBy(o => o).ToArray(); }

    [Fact]
    public void StatisticsLinkToTheirOrders()
    {
        browser.Get("User/siteManage/forms.aspx");
        // Today: P1 with 5 and Q1 with 2, total 7. Yesterday: P2 with 7 and Q2 with 3, total 10.
        Assert.Equal(new[] { "1", "5", "1", "2", "7" }, new[] { "torder", "tlblpreorder", "thrprorder", "thrprmoney", "allmoney" }.Select(Shown));
        Assert.Equal(new[] { "1", "7", "1", "3", "10" }, new[] { "zorder", "zlblpreorder", "zhrprorder", "zhrprmoney", "zallmoney" }.Select(Shown));
        // pre_money 7 is 5+2 from the state-0 orders, money 28 is 5+7+11+2+3 over all five,
        // Cleared 48 is the State 1 Honor row, and reate is the balance.
        Assert.Equal(new[] { "2", "7", "28", "48", "120" }, new[] { "ordernum", "pre_money", "money", "Cleared", "reate" }.Select(Shown));
        string today = browser.Link("thrprorder"), yesterday = browser.Link("zorder"), week = browser.Link("sorder");
        browser.Get("User/siteManage/" + today);
        Assert.Equal(new[] { "Q1" }, Orders());
        // A second-level row shows rebater's share, ParentPRebate 2.
        Assert.Matches("<td>Q1</td><td>second</td><td>下下级</td><td>待返</td><td>[\\d/]+</td><td>[\\d/]+</td><td>2 元</td>", browser.Html);
        browser.Get("User/siteManage/" + yesterday);
        Assert.Equal(new[] { "P2" }, Orders());
        Assert.Contains("<td>P2</td><td>direct</td><td>下级</td><td>已返</td>", browser.Html);
        browser.Get("User/siteManage/" + week + "&txtPage=1");
        browser.Follow("下一页");
        Assert.Contains("<span id=\"Nowpage\">2</span>/<span id=\"PageSize\">2</span>", browser.Html);
        // With one row per page the week list has two pages, and the second holds P2 or P3.
        Assert.Contains(Orders().Single(), new[] { "P2", "P3" });
        Assert.Contains("type=par%27&", browser.Get("User/siteManage/formlist.aspx?type=par'&data=-3"));
    }

    [Fact]
    public void OrdersAreListedNewestFirst()
    {
        int me = site.AddMember("sorter"), direct = site.AddMember("s_direct");
        site.Sql("INSERT INTO RebateOrder (OrderNo, UserId, ParentUser, ParentPUser, OrderData) VALUES ('S1', " + direct + ", " + me + ", 0, '2026-09-09 10:00:00'), ('S2', " + direct + ", " + me + ", 0, '2026-10-10 10:00:00')");
        var sorter = new Browser(site);
        sorter.Login("sorter");
        // The order date decides the order, so October comes before September.
        Assert.Equal(new[] { "S2", "S1" }, Regex.Matches(sorter.Get("User/siteManage/formlist.aspx?T=1"), "<tr><td>(S\\d)</td>").Cast<Match>().Select(m => m.Groups[1].Value));
    }

    [Fact]
    public void StateAndKindDecideWhichOrdersCount()
    {
        // Labels match the seeded states: 待返 is state 0, 已返 state 1 and 失效 state 2. moneydetails
        // leaves out state 2, so P3 never appears there.
        var cases = new[] { new { page = "formlist.aspx", link = "全部", orders = "P1 P2 P3 Q1 Q2" }, new { page = "formlist.aspx", link = "待返", orders = "P1 Q1" }, new { page = "formlist.aspx", link = "失效", orders = "P3" },
            new { page = "formlist.aspx", link = "下级", orders = "P1 P2 P3" }, new { page = "formlist.aspx", link = "下下级", orders = "Q1 Q2" },
            new { page = "moneydetails.aspx", link = "全部", orders = "P1 P2 Q1 Q2" }, new { page = "moneydetails.aspx", link = "待返", orders = "P1 Q1" }, new { page = "moneydetails.aspx", link = "已返", orders = "P2 Q2" } };
        foreach (var c in cases)
        {
            browser.Get("User/siteManage/" + c.page);
            browser.Follow(c.link);
            // Orders does not match moneydetails rows, so rows starting with 订单 are counted
            // instead.
            if (c.page.StartsWith("formlist")) Assert.Equal(c.orders, string.Join(" ", Orders()));
            else Assert.Equal(c.orders.Split(' ').Length, Regex.Matches(browser.Html, "<tr><td>订单").Count);
        }
        // The loop ends on moneydetails 已返: 7 from P2 plus 3 from Q2.
        Assert.Equal("10", Shown("lblCount"));
        browser.Get("User/siteManage/moneydetails.aspx?T=0");
        // T=0 covers all four counted orders: 5+7+2+3 = 17.
        Assert.Equal("17", Shown("lblCount"));
    }
}
