/*
 * Checks the period and state filters of B_RebateOrder and B_Page directly, and the last-month
 * links in January. The constructor points DataDirectory at a new temporary folder and runs
 * schema.sql. Because xUnit builds a new instance for each test, every test gets its own empty
 * database. Rows are dated around T, and the day codes 1, 7, -2, -1 and -3 select ever wider
 * windows starting at T.
 */
using System;
using System.IO;
using System.Linq;
using EvreTix.BLL;
using EvreTix.SQLDAL;
using Xunit;

/// <summary>
/// 时段与状态规则，每个测试用据 schema.sql 新建的数据库
/// </summary>
public class PeriodTests
{
    static readonly DateTime T = new DateTime(2026, 3, 10);
    // 当天、前一天、7 天内、第 8 天、两月后、次年
    static readonly string[] Dates = { "2026-03-10 10:00:00", "2026-03-09 23:00:00", "2026-03-16 12:00:00", "2026-03-17 00:00:00", "2026-05-01 08:00:00", "2027-03-10 08:00:00" };

    public PeriodTests()
    {
        string dir = Path.Combine(Path.GetTempPath(), "evretix-db-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        AppDomain.CurrentDomain.SetData("DataDirectory", dir + "/");
        SqlHelper.ExecuteNonQuery(File.ReadAllText(Path.Combine(Site.Repo, "src", "App_Data", "schema.sql")));
    }

    [Fact]
    public void RebateOrdersOfUplineAndUplinesUplineFollowPeriodAndState()
    {
        // Order i gets Dates[i] and states[i], with parent user 1 and grandparent 2.
        int[] states = { 0, 1, 1, 2, 0, 0 };
        for (int i = 0; i < Dates.Length; i++)
            SqlHelper.ExecuteNonQuery("INSERT INTO RebateOrder (OrderNo, UserId, ParentUser, ParentPUser, OrderState, OrderData) VALUES (@no, 9, 1, 2, @state, @date)", "@no", "N" + i, "@state", states[i], "@date", Dates[i]);
        var b = new B_RebateOrder();
        // Traced against T: day 1 keeps N0; 7 adds N2 (03-16); -2 adds N3 (03-17); -1 adds N4 in
        // May; -3 adds N1 from the day before and N5 from a year later.
        foreach (var c in new[] { new { day = 1, orders = "N0" }, new { day = 7, orders = "N0 N2" }, new { day = -2, orders = "N0 N2 N3" }, new { day = -1, orders = "N0 N2 N3 N4" }, new { day = -3, orders = "N0 N1 N2 N3 N4 N5" } })
        {
            Assert.Equal(c.orders, string.Join(" ", b.GetSelectByparentUser(1, -1, c.day, T).Select(o => o.OrderNo).OrderBy(n => n)));
            Assert.Equal(c.orders, string.Join(" ", b.GetSelectByparentPUser(2, -1, c.day, T).Select(o => o.OrderNo).OrderBy(n => n)));
        }
        // A state other than -1 filters: state 0 gives N0, N4 and N5, state 1 gives N1 and N2, and
        // at day 7 only N0 has state 0.
        Assert.Equal(3, b.GetSelectByparentUser(1, 0, -3, T).Count);
        Assert.Equal(2, b.GetSelectByparentPUser(2, 1, -3, T).Count);
        Assert.Equal(new[] { "N0" }, b.GetSelectByparentUser(1, 0, 7, T).Select(o => o.OrderNo));
        // User 1 is only ever a direct parent, so the grandparent query finds nothing.
        Assert.Empty(b.GetSelectByparentPUser(1, -1, -3, T));
    }

    [Fact]
    public void DownlinePagesFollowPeriod()
    {
        for (int i = 0; i < Dates.Length; i++)
            SqlHelper.ExecuteNonQuery("INSERT INTO Page (UserID, ParentUserID, CreationTime) VALUES (@uid, 1, @date)", "@uid", 10 + i, "@date", Dates[i]);
        // This row sits under parent 2, so the parent filter must exclude it.
        SqlHelper.ExecuteNonQuery("INSERT INTO Page (UserID, ParentUserID, CreationTime) VALUES (20, 2, @date)", "@date", Dates[0]);
        var b = new B_Page();
        Assert.Equal("10", string.Join(" ", b.GetSelectByparentUserid(1, 1, T).Rows.Cast<System.Data.DataRow>().Select(r => r["userid"])));
        // The same windows on Page rows keep 2, 3, 4 and 6 of the six dates.
        Assert.Equal(new[] { 2, 3, 4, 6 }, new[] { 7, -2, -1, -3 }.Select(day => b.GetSelectByparentUserid(1, day, T).Rows.Count));
    }

    [Fact]
    public void LastMonthInJanuaryIsDecemberOfTheYearBefore()
    {
        // A separate Site is created with a January 2027 time string and disposed at the end.
        using (var site = new Site("2027-01-15 10:00:00"))
        {
            int me = site.AddMember("january"), direct = site.AddMember("j_direct");
            site.Sql("INSERT INTO Page (UserID, ParentUserID, CreationTime) VALUES (" + direct + ", " + me + ", '2026-12-05 10:00:00');"
                + "INSERT INTO RebateOrder (OrderNo, UserId, ParentUser, ParentPUser, OrderData) VALUES ('D1', " + direct + ", " + me + ", 0, '2026-12-05 10:00:00')");
            var browser = new Browser(site);
            browser.Login("january");
            browser.Get("User/siteManage/forms.aspx");
            // Last month's links start at 2026/12/1 and count the December member and order; the
            // xiaxian link carries the time with 0:00:00.
            Assert.Contains("formlist.aspx?type=par&amp;data=-2&amp;time=2026/12/1\">1</a>", browser.Html);
            Assert.Contains("<td>D1</td>", browser.Get("User/siteManage/" + browser.Link("porder")));
            Assert.Contains("xiaxianDetail.aspx?type=par&amp;day=-2&amp;time=2026/12/1 0:00:00\">1</a>", browser.Get("User/siteManage/xiaxian.aspx"));
        }
    }
}
