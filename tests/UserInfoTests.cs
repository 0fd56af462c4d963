/*
 * Exercises the member profile page userinfo.aspx through a signed-in Browser. The tests cover
 * saving profile fields, changing the password and the messages for refused saves. With the
 * integrations in Api.config switched on, they also check that a new password reaches the other
 * member stores. Every test signs in a member of its own name because the site database is shared.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

[Collection("Site")]
public class UserInfoTests
{
    readonly Site site;
    public UserInfoTests(Site site) { this.site = site; }

    /// <summary>
    /// Leaves the browser on userinfo.aspx so the next Post carries that page's form.
    /// </summary>
    Browser SignedIn(string name)
    {
        site.AddMember(name);
        var browser = new Browser(site);
        browser.Login(name);
        browser.Get("User/siteManage/userinfo.aspx");
        return browser;
    }

    [Fact]
    public void ProfileIsSavedForMemberWithoutBaseRow()
    {
        var browser = SignedIn("profile");
        browser.Post(new Dictionary<string, string> { { "tbTrueName", "张三" }, { "tbMobile", "13800000000" }, { "tbIDCard", "11010119900101123X" }, { "txtmail", "new@example.com" } }, "BtnSubmit");
        Assert.Equal(new[] { "修改成功!" }, browser.Alerts());
        browser.Get("User/siteManage/userinfo.aspx");
        var form = browser.Form();
        Assert.Equal(new[] { "张三", "13800000000", "11010119900101123X", "new@example.com" }, new[] { form["tbTrueName"], form["tbMobile"], form["tbIDCard"], form["txtmail"] });
    }

    [Fact]
    public void ChangedPasswordSignsInAndOldOneNoLonger()
    {
        var browser = SignedIn("password");
        // A fresh Browser then shows the old password failing and the new one reaching
        // User/siteManage/.
        browser.Post(new Dictionary<string, string> { { "tbMobile", "13800000000" }, { "TxtOldPassword", "123456" }, { "TxtPassword", "654321" }, { "TxtPassword2", "654321" } }, "BtnSubmit");
        Assert.Equal(new[] { "修改成功,请重新登录!" }, browser.Alerts());
        var other = new Browser(site);
        other.Login("password", "123456");
        Assert.Equal(new[] { "用户名或密码错误!" }, other.Alerts());
        other.Login("password", "654321");
        Assert.Equal(site.Url + "User/siteManage/", other.Url);
    }

    [Fact]
    public void SavesAreRefused()
    {
        site.AddMember("mailowner");
        var browser = SignedIn("refused");
        // Each case changes one field: a new password without confirmation, a wrong old password
        // with matching new ones, and the email AddMember gave mailowner above.
        var cases = new[]
        {
            new { field = "TxtPassword", value = "654321", answer = "请输入确认密码!" },
            new { field = "TxtOldPassword", value = "wrong", answer = "原密码错误,请重新输入！" },
            new { field = "txtmail", value = "mailowner@example.com", answer = "Email已被他人注册，请输入不同的Email" },
        };
        foreach (var c in cases)
        {
            // Reloaded each round so the post carries the page's current fields, hidden ones
            // included, rather than the previous response's.
            browser.Get("User/siteManage/userinfo.aspx");
            var fields = new Dictionary<string, string> { { "tbMobile", "13800000000" }, { c.field, c.value } };
            if (c.field == "TxtOldPassword") { fields["TxtPassword"] = "654321"; fields["TxtPassword2"] = "654321"; }
            browser.Post(fields, "BtnSubmit");
            Assert.Equal(new[] { c.answer }, browser.Alerts());
        }
        string config = Path.Combine(site.Root, "Config", "Site.config");
        // Turns every >false< value in Site.config to >true< for one save and restores it before
        // asserting. With those settings the taken email is accepted, as the alert and the final
        // count show.
        File.WriteAllText(config, File.ReadAllText(config).Replace(">false<", ">true<"));
        browser.Get("User/siteManage/userinfo.aspx");
        browser.Post(new Dictionary<string, string> { { "tbMobile", "13800000000" }, { "txtmail", "mailowner@example.com" } }, "BtnSubmit");
        File.WriteAllText(config, File.ReadAllText(config).Replace(">true<", ">false<"));
        Assert.Equal(new[] { "修改成功!" }, browser.Alerts());
        browser.Get("User/siteManage/userinfo.aspx");
        // A true name with a quote and SQL text gets the 非法字符 message. The count afterwards shows
        // Users still exists and the earlier email change was kept.
        Assert.Contains("非法字符", browser.Post(new Dictionary<string, string> { { "tbMobile", "13800000000" }, { "tbTrueName", "x'; drop table Users--" } }, "BtnSubmit"));
        Assert.Equal("1", site.Sql("SELECT COUNT(*) FROM Users WHERE UserName='refused' AND Email='mailowner@example.com'").ToString());
    }

    [Fact]
    public void PasswordReachesEachIntegratedSystemWhenSwitchedOn()
    {
        var browser = SignedIn("integrated");
        // Seeds the same member with an old password in three stores: dnt_users in dnt.db, the
        // tab-separated uc_members.txt, and members.json, which a Python stub serves on the site
        // port plus 2000.
        site.Sql("INSERT INTO dnt_users (username, password) VALUES ('integrated', 'old')", "dnt.db");
        string ucMembers = Path.Combine(site.Root, "App_Data", "uc_members.txt");
        File.WriteAllText(ucMembers, "integrated\told\tintegrated@example.com\n");
        string members = Path.Combine(site.Root, "members.json");
        File.WriteAllText(members, "{\"integrated\": {\"password\": \"\", \"email\": \"\"}}");
        var memberSystem = Process.Start("python3", Path.Combine(Site.Repo, "stubs", "member-system", "server.py") + " " + (new System.Uri(site.Url).Port + 2000) + " " + members);
        string config = Path.Combine(site.Root, "Config", "Api.config");
        string switchedOff = File.ReadAllText(config);
        // Turns every flag in Api.config on and points 8081 at the stub's port; the original text
        // is kept for the finally block.
        File.WriteAllText(config, switchedOff.Replace(">false<", ">true<").Replace("8081", (new System.Uri(site.Url).Port + 2000).ToString()));
        try
        {
            // Gives the stub a second to start listening.
            System.Threading.Thread.Sleep(1000);
            browser.Post(new Dictionary<string, string> { { "tbMobile", "13800000000" }, { "TxtOldPassword", "123456" }, { "TxtPassword", "654321" }, { "TxtPassword2", "654321" } }, "BtnSubmit");
            Assert.Equal(new[] { "修改成功,请重新登录!" }, browser.Alerts());
            // The value each of the three stores must hold after the change.
            string md5 = "c33367701511b4f6020ec61ded352059";
            Assert.Contains(md5, File.ReadAllText(members));
            Assert.Equal(md5, site.Sql("SELECT password FROM dnt_users WHERE username='integrated'", "dnt.db"));
            Assert.StartsWith("integrated\t" + md5, File.ReadAllText(ucMembers));
            // With the stub's member list emptied, the next password change is expected to report
            // 会员系统中没有此会员！ in the page.
            File.WriteAllText(members, "{}");
            browser.Get("User/siteManage/userinfo.aspx");
            Assert.Contains("会员系统中没有此会员！", browser.Post(new Dictionary<string, string> { { "tbMobile", "13800000000" }, { "TxtOldPassword", "654321" }, { "TxtPassword", "111111" }, { "TxtPassword2", "111111" } }, "BtnSubmit"));
        }
        finally
        {
            // Runs even when an assert fails, so later tests on the shared site find integrations
            // off and no stub running.
            File.WriteAllText(config, switchedOff);
            memberSystem.Kill();
        }
    }
}
