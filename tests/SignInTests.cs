/*
 * Walks one member through sign-in on the shared running site. An unauthenticated visit to
 * userinfo.aspx is sent to the login page, and a wrong password raises an alert. A returnUrl
 * naming another host is not followed, and a hand-built UserState cookie holding the stored
 * password value does not sign in. Sign-out returns to the site root and ends the session.
 */
using System;
using System.Collections.Generic;
using Xunit;

[Collection("Site")]
public class SignInTests
{
    readonly Site site;
    public SignInTests(Site site) { this.site = site; }

    [Fact]
    public void MemberSignsInReachesHomeAndSignsOut()
    {
        int id = site.AddMember("signin");
        var browser = new Browser(site);
        browser.Get("User/siteManage/userinfo.aspx");
        Assert.Contains("User/login.aspx?returnUrl=", browser.Url);
        browser.Login("signin", "wrong");
        Assert.Equal(new[] { "用户名或密码错误!" }, browser.Alerts());
        browser.Get("User/siteManage/userinfo.aspx");
        Assert.Contains("User/login.aspx", browser.Url);
        // Same port as the site, so only the host differs from site.Url.
        string outside = "http://outside.example:" + new Uri(site.Url).Port + "/";
        browser.Get("User/login.aspx?returnUrl=" + Uri.EscapeDataString(outside));
        string home = browser.Post(new Dictionary<string, string> { { "TxtUserName", "signin" }, { "TxtPassword", "123456" } }, "BtnLogin");
        Assert.Equal(site.Url + "User/siteManage/", browser.Url);
        // The real sign-in cookie must not carry the stored password value verbatim.
        Assert.DoesNotContain("E10ADC3949BA59ABBE56E057F20F883E", browser.Cookies["UserState"]);
        var forged = new Browser(site);
        forged.Cookies["UserState"] = "UserID=" + id + "&UserPwd=E10ADC3949BA59ABBE56E057F20F883E";
        forged.Get("User/siteManage/userinfo.aspx");
        Assert.Contains("User/login.aspx", forged.Url);
        Assert.Contains("href=\"/User/Logout.aspx?url=" + site.Url + "\"", home);
        Assert.Contains("href=\"cash.aspx\"", home);
        Assert.Contains("value=\"signin\"", browser.Get("User/siteManage/userinfo.aspx"));
        // Any WebException is ignored; only the final Url after redirects is checked.
        try { browser.Get("User/Logout.aspx?url=" + outside); } catch (System.Net.WebException) { }
        Assert.Equal(site.Url, browser.Url);
        browser.Get("User/siteManage/userinfo.aspx");
        Assert.Contains("User/login.aspx", browser.Url);
    }
}
