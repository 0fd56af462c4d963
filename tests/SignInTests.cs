using Xunit;

[Collection("Site")]
public class SignInTests
{
    readonly Site site;
    public SignInTests(Site site) { this.site = site; }

    [Fact]
    public void MemberSignsInReachesHomeAndSignsOut()
    {
        site.AddMember("signin");
        var browser = new Browser(site);
        browser.Get("User/siteManage/userinfo.aspx");
        Assert.Contains("User/login.aspx?returnUrl=", browser.Url);
        browser.Login("signin", "wrong");
        Assert.Equal(new[] { "用户名或密码错误!" }, browser.Alerts());
        browser.Get("User/siteManage/userinfo.aspx");
        Assert.Contains("User/login.aspx", browser.Url);
        string home = browser.Login("signin");
        Assert.Equal(site.Url + "User/siteManage/", browser.Url);
        Assert.Contains("href=\"/User/Logout.aspx?url=" + site.Url + "\"", home);
        Assert.Contains("href=\"cash.aspx\"", home);
        Assert.Contains("value=\"signin\"", browser.Get("User/siteManage/userinfo.aspx"));
        try { browser.Get("User/Logout.aspx?url=" + site.Url); } catch (System.Net.WebException) { }
        browser.Get("User/siteManage/userinfo.aspx");
        Assert.Contains("User/login.aspx", browser.Url);
    }
}
