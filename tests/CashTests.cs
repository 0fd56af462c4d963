/*
 * Checks withdrawal requests on cash.aspx. Each test creates a member with a given rebate balance,
 * logs in and opens the page, then posts the form and inspects alerts, the page, and the Honor and
 * Accountinfo tables. Two pay platforms are seeded once, with fee rates 2 and 1.5.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[Collection("Site")]
public class CashTests
{
    readonly Site site;
    public CashTests(Site site)
    {
        this.site = site;
        if ((long)site.Sql("SELECT COUNT(*) FROM PayPlat") == 0)
            site.Sql("INSERT INTO PayPlat (PayPlatID, PayPlatName, Rate) VALUES (1, '支付宝', 2), (2, '财付通', 1.5)");
    }

    Browser Cash(string name, string balance)
    {
        // The extra column and value are passed with leading commas, setting SiteRebateBalance
        // when the member is created.
        site.AddMember(name, ", SiteRebateBalance", ", " + balance);
        var browser = new Browser(site);
        browser.Login(name);
        browser.Get("User/siteManage/cash.aspx");
        return browser;
    }

    static string[] Amounts(Browser browser)
    {
        // Limits the search to the Money select, so options of other dropdowns are not counted.
        return Regex.Matches(Regex.Match(browser.Html, "name=\"Money\".*?</select>", RegexOptions.Singleline).Value, ">([^<]+)</option>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
    }

    [Fact]
    public void WithdrawalIsRequestedAndListed()
    {
        var browser = Cash("casher", "120");
        Assert.Contains("[不足50元时不能提现，提现金额只能是整数]", browser.Html);
        browser.Post(new Dictionary<string, string> { { "txtName", "张三" } }, "btnLock");
        // The name is bound first. Withdrawing 50 through platform 2 at rate 1.5 gives a fee of
        // 0.75 and a paid amount of 49.25, and the balance falls from 120 to 70.
        browser.Post(new Dictionary<string, string> { { "Money", "50" }, { "ddpay", "2" }, { "txtBank", "工商银行" }, { "txtOfName", "张三" }, { "txtAccount", "6222000011112222" } }, "SubLock");
        Assert.Equal(new[] { "申请成功,请等待支付!" }, browser.Alerts());
        Assert.Contains("window.location.href = window.location.href;", browser.Html);
        Assert.Contains("<span id=\"siterabeta\">70</span>", browser.Html);
        Assert.Equal("1|0|49.25|0.75", site.Sql("SELECT Type || '|' || State || '|' || HonorMoney || '|' || Fee FROM Honor h JOIN Users u ON u.UserID=h.Userid WHERE u.UserName='casher'"));
        browser.Get("User/siteManage/cashDetail.aspx");
        Assert.Contains("<td>6222000011112222</td><td>工商银行</td><td>张三</td><td>50</td><td></td><td>申请中</td>", browser.Html);
        browser.Get("User/siteManage/cash.aspx");
        // With 70 left, only one 50-yuan step fits; the bound name is locked and the account field
        // is filled in.
        Assert.Equal(new[] { "50元" }, Amounts(browser));
        Assert.DoesNotContain("name=\"btnLock\"", browser.Html);
        Assert.Contains("真实姓名已绑定", browser.Html);
        Assert.Matches("name=\"txtName\"[^>]*disabled", browser.Html);
        Assert.Contains("value=\"6222000011112222\"", browser.Html);
    }

    [Fact]
    public void AmountsAreWholeStepsWithinTheBalance()
    {
        // A balance of 149.5 allows 50 and 100 but not 150.
        Assert.Equal(new[] { "50元", "100元" }, Amounts(Cash("stepper", "149.5")));
        var browser = Cash("poor", "30");
        Assert.Equal(new[] { "帐户余额不足50元" }, Amounts(browser));
        // Below 50 the request is refused with the same message, and nothing is written to Honor
        // or Accountinfo.
        browser.Post(new Dictionary<string, string> { { "txtAccount", "6222" } }, "SubLock");
        Assert.Equal(new[] { "帐户余额不足50元" }, browser.Alerts());
        Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM Honor h JOIN Users u ON u.UserID=h.Userid WHERE u.UserName='poor'"));
        Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM Accountinfo a JOIN Users u ON u.UserID=a.UserId WHERE u.UserName='poor'"));
    }
}
