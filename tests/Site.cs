/*
 * Runs a private copy of the site for tests and drives it like a browser over raw HTTP/1.0. Site
 * copies src to a fresh temp folder and points its config at a free loopback port. It then
 * launches start.sh and polls the login page until it answers. Dispose stops the process and
 * deletes the copy. Browser keeps cookies and the last page, so Form and Post read from whatever
 * Send last stored in Html, and redirects are followed before Url and Html are set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// 按 start.sh 启动站点的一份副本（自有数据库与端口），测试结束后停止
/// </summary>
public class Site : IDisposable
{
    /// <summary>
    /// Root is the temp copy of src; Url ends with a slash so relative paths given to Get resolve
    /// under it.
    /// </summary>
    public readonly string Root, Url;
    private readonly Process process;

    public static string Repo
    {
        get
        {
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            // TrimEnd is needed because BaseDirectory ends with a separator, and GetDirectoryName
            // of a path ending in '/' returns that same folder.
            while (!File.Exists(Path.Combine(repo, "start.sh")))
                repo = Path.GetDirectoryName(repo.TrimEnd('/'));
            return repo;
        }
    }

    /// <summary>
    /// The constructor xUnit uses for the fixture; the site keeps the real clock.
    /// </summary>
    public Site() : this(null) { }

    /// <summary>
    /// faketime 不为空时站点的时钟从该时刻起走（libfaketime）
    /// </summary>
    internal Site(string faketime)
    {
        string repo = Repo;
        Root = Path.Combine(Path.GetTempPath(), "evretix-site-" + Guid.NewGuid().ToString("N"));
        // The copy starts without build output and without .db files carried over from src.
        Run("cp", "-r " + Path.Combine(repo, "src") + " " + Root + " && rm -rf " + Root + "/obj " + Root + "/App_Data/*.db && chmod 755 " + Root);
        // Binding to port 0 lets the OS choose a free port; the listener is stopped at once so the
        // site can take that port.
        var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Url = "http://localhost:" + port + "/";
        string config = Path.Combine(Root, "Config", "Site.config");
        // Replaces the config's default site address with this copy's Url, so absolute links the
        // site builds point at the chosen port.
        File.WriteAllText(config, File.ReadAllText(config).Replace("http://localhost:8080/", Url));
        var start = new ProcessStartInfo("bash", Path.Combine(repo, "start.sh") + " " + Root) { UseShellExecute = false, RedirectStandardOutput = true };
        if (faketime != null)
        {
            // Takes the first multiarch folder under /usr/lib that holds
            // faketime/libfaketime.so.1; First throws if none does.
            start.EnvironmentVariables["LD_PRELOAD"] = Directory.GetDirectories("/usr/lib", "*-linux-gnu").Select(d => d + "/faketime/libfaketime.so.1").First(File.Exists);
            start.EnvironmentVariables["FAKETIME"] = "@" + faketime;
        }
        process = Process.Start(start);
        // Tries up to 120 times, one second apart; the site counts as ready once the login page
        // contains the TxtUserName field, and refused connections during startup are swallowed.
        for (int i = 0; i < 120; i++)
        {
            try { if (new Browser(this).Get("User/login.aspx").Contains("TxtUserName")) break; }
            catch (System.Net.Sockets.SocketException) { }
            System.Threading.Thread.Sleep(1000);
        }
    }

    public static void Run(string file, string args)
    {
        // Goes through bash -c so that && and globs in args work; it blocks until the command
        // exits.
        Process.Start(new ProcessStartInfo("bash", "-c \"" + file + " " + args + "\"") { UseShellExecute = false }).WaitForExit();
    }

    /// <summary>
    /// 在站点数据库执行语句，返回首行首列
    /// </summary>
    public object Sql(string sql, string db = "EvreTix.db")
    {
        // Opens a new connection per call on the named file under App_Data; db selects another
        // store such as dnt.db.
        using (var conn = new SqliteConnection("Data Source=" + Path.Combine(Root, "App_Data", db)))
        {
            conn.Open();
            return new SqliteCommand(sql, conn).ExecuteScalar();
        }
    }

    /// <summary>
    /// 加入会员（密码 123456），返回其 UserID
    /// </summary>
    public int AddMember(string name, string columns = "", string values = "")
    {
        return Convert.ToInt32(Sql("INSERT INTO Users (UserName, UserPwd, Email" + columns + ") VALUES ('" + name + "', 'E10ADC3949BA59ABBE56E057F20F883E', '" + name + "@example.com'" + values + "); SELECT last_insert_rowid();"));
    }

    public void Dispose()
    {
        // Sends TERM to the bash running start.sh and waits up to ten seconds, then removes the
        // copy with its databases.
        Run("kill", "-TERM " + process.Id);
        process.WaitForExit(10000);
        Directory.Delete(Root, true);
    }
}

/// <summary>
/// xUnit builds one Site for every class marked [Collection("Site")] and disposes it after the last
/// one. With parallelization off, all tests share one site and database and run one at a time,
/// which is why each test adds members under its own names.
/// </summary>
[CollectionDefinition("Site")]
public class SiteCollection : ICollectionFixture<Site> { }

/// <summary>
/// 像浏览器一样访问站点：保存 Cookie，提交时带上页面表单中的值
/// </summary>
public class Browser
{
    private readonly Site site;
    /// <summary>
    /// Sent on every request and updated from Set-Cookie headers; tests may also set entries
    /// directly.
    /// </summary>
    public readonly Dictionary<string, string> Cookies = new Dictionary<string, string>();
    /// <summary>
    /// The address and body of the last non-redirect response; Form, Post, Follow, Link and Alerts
    /// all read them, so a page must be fetched first.
    /// </summary>
    public string Url, Html;

    public Browser(Site site) { this.site = site; }

    public string Get(string path) { return Send(new Uri(new Uri(site.Url), path).ToString(), null); }

    /// <summary>
    /// Starts from the current page's fields and overrides them with fields. It adds the button
    /// name with a dummy value so the server sees which submit was pressed, then posts to the
    /// current Url. Only values are escaped, not keys.
    /// </summary>
    public string Post(Dictionary<string, string> fields, string button = null)
    {
        var form = Form();
        foreach (var f in fields) form[f.Key] = f.Value;
        if (button != null) form[button] = "x";
        return Send(Url, string.Join("&", form.Select(f => f.Key + "=" + Uri.EscapeDataString(f.Value))));
    }

    /// <summary>
    /// 页面表单中各字段当前的值
    /// </summary>
    public Dictionary<string, string> Form()
    {
        var form = new Dictionary<string, string>();
        // Inputs without a name, and submit or button inputs, are left out; a missing value
        // becomes an empty string.
        foreach (Match m in Regex.Matches(Html, "<input\\b[^>]*>"))
        {
            string name = Attr(m.Value, "name"), type = Attr(m.Value, "type");
            if (name != null && type != "submit" && type != "button")
                form[name] = WebUtility.HtmlDecode(Attr(m.Value, "value") ?? "");
        }
        foreach (Match m in Regex.Matches(Html, "<select\\b[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var options = Regex.Matches(m.Groups[2].Value, "<option[^>]*>").Cast<Match>().Select(o => o.Value).ToList();
            // The first option containing "selected" wins, otherwise the first option, as a
            // browser defaults.
            string chosen = options.FirstOrDefault(o => o.Contains("selected")) ?? options.FirstOrDefault();
            if (chosen != null) form[m.Groups[1].Value] = WebUtility.HtmlDecode(Attr(chosen, "value"));
        }
        foreach (Match m in Regex.Matches(Html, "<textarea\\b[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
        return form;
    }

    private static string Attr(string tag, string name)
    {
        // Whitespace must precede the name and the value must be double-quoted, so "name" matches
        // ' name="x"' but not 'data-name="x"', and single-quoted or unquoted attributes give null.
        Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
        return m.Success ? m.Groups[1].Value : null;
    }

    private string Send(string url, string body)
    {
        var uri = new Uri(url);
        using (var tcp = new System.Net.Sockets.TcpClient("127.0.0.1", uri.Port))
        {
            var stream = tcp.GetStream();
            byte[] content = Encoding.UTF8.GetBytes(body ?? "");
            // With HTTP/1.0 and no keep-alive the server closes the connection, so CopyTo reads
            // until end of stream and gets the whole response.
            string head = (body == null ? "GET " : "POST ") + uri.PathAndQuery + " HTTP/1.0\r\nHost: " + uri.Authority
                + "\r\nCookie: " + string.Join("; ", Cookies.Select(c => c.Key + "=" + c.Value))
                + (body == null ? "" : "\r\nContent-Type: application/x-www-form-urlencoded\r\nContent-Length: " + content.Length) + "\r\n\r\n";
            byte[] request = Encoding.ASCII.GetBytes(head).Concat(content).ToArray();
            stream.Write(request, 0, request.Length);
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            string response = Encoding.UTF8.GetString(buffer.ToArray());
            // Headers end at the first blank line; the body starts four characters later.
            int split = response.IndexOf("\r\n\r\n");
            string[] headers = response.Substring(0, split).Split(new[] { "\r\n" }, StringSplitOptions.None);
            foreach (string h in headers.Where(h => h.StartsWith("Set-Cookie:", StringComparison.OrdinalIgnoreCase)))
            {
                // Group 1 is the name, 2 the value and 4 an optional expires date; a date already
                // past removes the cookie, so cookies the server expires are dropped.
                Match m = Regex.Match(h, "^Set-Cookie:\\s*([^=]+)=([^;]*)(.*expires=([^;]+))?", RegexOptions.IgnoreCase);
                if (m.Groups[4].Success && DateTime.Parse(m.Groups[4].Value, System.Globalization.CultureInfo.InvariantCulture) < DateTime.Now)
                    Cookies.Remove(m.Groups[1].Value);
                else
                    Cookies[m.Groups[1].Value] = m.Groups[2].Value;
            }
            // Substring(9) skips the nine characters of "Location:".
            string location = headers.Where(h => h.StartsWith("Location:", StringComparison.OrdinalIgnoreCase)).Select(h => h.Substring(9).Trim()).FirstOrDefault();
            // A 3xx with a Location is refetched as a GET with no body and the current cookies,
            // resolved against the current URL; Url and Html are set only for the final response.
            if (headers[0].Split(' ')[1].StartsWith("3") && location != null)
                return Send(new Uri(uri, location).ToString(), null);
            Url = url;
            return Html = response.Substring(split + 4);
        }
    }

    /// <summary>
    /// 页面中 id 为 id 的链接地址
    /// </summary>
    public string Link(string id)
    {
        // Entities are decoded and spaces become %20, so the result can be passed to Get; the
        // pattern needs href to follow the id directly.
        return WebUtility.HtmlDecode(Regex.Match(Html, "id=\"" + id + "\" href=\"([^\"]*)\"").Groups[1].Value).Replace(" ", "%20");
    }

    /// <summary>
    /// 打开文字为 text 的链接，href 按浏览器的读法：引号内的全部，无引号时到空白为止
    /// </summary>
    public string Follow(string text)
    {
        Match m = Regex.Match(Html, "<a href=(?:'([^']*)'|\"([^\"]*)\"|([^\\s>]*))[^>]*>" + text + "</a>");
        // Only one of the three groups matches, so joining them yields the href, which resolves
        // against the current Url.
        return Send(new Uri(new Uri(Url), WebUtility.HtmlDecode(m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value)).ToString(), null);
    }

    public string Login(string name, string password = "123456")
    {
        // Loads the login page first, so Post carries its form fields and posts back to it, with a
        // returnUrl into User/siteManage.
        Get("User/login.aspx?returnUrl=" + Uri.EscapeDataString(site.Url + "User/siteManage"));
        return Post(new Dictionary<string, string> { { "TxtUserName", name }, { "TxtPassword", password } }, "BtnLogin");
    }

    /// <summary>
    /// 页面弹出的提示
    /// </summary>
    public string[] Alerts()
    {
        // Collects single-quoted alert arguments in page order.
        return Regex.Matches(Html, "alert\\('([^']*)'").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
    }
}
