using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

// A copy of the built web/ with a fresh database, served by ./start on a free loopback port.
public class SiteFixture : IDisposable
{
    readonly string dir = Directory.CreateTempSubdirectory("addresslist").FullName;
    readonly Process server;
    public readonly string Site;
    public readonly string BaseUrl;

    public SiteFixture()
    {
        // Walks up from the test binaries to the folder that holds start; with none, the walk ends
        // on null and Path.Combine throws.
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "start"))) root = Path.GetDirectoryName(root);
        Site = Path.Combine(dir, "web");
        Run("cp", "-r", Path.Combine(root, "web"), Site);
        // Removes any copied database files so the script below builds the schema and seed rows
        // from scratch.
        foreach (var old in Directory.GetFiles(Path.Combine(Site, "App_Data"), "*.db*")) File.Delete(old);
        Sql(".read " + Path.Combine(Site, "App_Data", "AddressList.sql"));
        // Stands in for the person who reads the check-code image: this copy only, never web/.
        File.WriteAllText(Path.Combine(Site, "Admin", "Deep", "SetCheckCode.aspx"),
            "<%@ Page Language=\"C#\" %><% Session[\"CheckCode\"] = Request.QueryString[\"code\"]; %>");
        // Port 0 lets the OS pick a free port, which is read and released for the server to bind.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        BaseUrl = "http://127.0.0.1:" + port + "/";
        server = Process.Start(new ProcessStartInfo("bash", new[] { Path.Combine(root, "start"), port.ToString(), Site }));
        using var http = new HttpClient();
        // Polls up to 120 times 500 ms, 60 s in all. While the server is not yet listening,
        // .Result throws AggregateException.
        for (var i = 0; i < 120; i++)
        {
            try { if (http.GetAsync(BaseUrl + "AddressList.aspx").Result.IsSuccessStatusCode) return; } catch (AggregateException) { }
            Thread.Sleep(500);
        }
        throw new TimeoutException("the site did not start");
    }

    /// <summary>
    /// sqlite3 prints one line per row, columns joined by "|"; surrounding whitespace is trimmed.
    /// </summary>
    public string Sql(string sql) => Run("sqlite3", Path.Combine(Site, "App_Data", "AddressList.db"), sql).Trim();

    // Returns the new contact's fid.
    public string AddContact(string name, string field, string value) =>
        Sql($"insert into tAddressList (fName, {field}) values ('{name}', '{value}'); select last_insert_rowid();");

    public Browser NewBrowser() => new Browser(BaseUrl);

    /// <summary>
    /// Logs in as the seeded admin account.
    /// </summary>
    public Browser Admin()
    {
        var browser = NewBrowser();
        browser.LogIn("admin", "admin");
        return browser;
    }

    static string Run(string file, params string[] args)
    {
        // Stdout is read to the end before WaitForExit, so a full pipe cannot stall the child.
        using var p = Process.Start(new ProcessStartInfo(file, args) { RedirectStandardOutput = true });
        var output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output;
    }

    public void Dispose()
    {
        // true kills the whole tree, including the server that bash started.
        server.Kill(true);
        server.WaitForExit();
        Directory.Delete(dir, true);
    }
}

// Speaks HTTP as a browser does: keeps cookies, posts a form back with its hidden fields.
public class Browser
{
    readonly HttpClient http;
    public string Page = "";

    public Browser(string baseUrl)
    {
        // Redirects are not followed so tests can read 302 and Location; the cookie container
        // keeps the session and auth cookies.
        http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri(baseUrl) };
    }

    public HttpResponseMessage Get(string url) => Read(http.GetAsync(url).Result);

    // Logs in through the real Login page, the check code set as a person who read the image types it.
    public HttpResponseMessage LogIn(string user, string password, string typedCode = "1234")
    {
        // Sets the session code before the login page is read; the image page is never fetched, so
        // it stays 1234.
        Get("Admin/Deep/SetCheckCode.aspx?code=1234");
        Get("Admin/Deep/Login.aspx");
        return Post("Admin/Deep/Login.aspx", ("txtUserName", user), ("txtPassWord", password), ("txtChkcode", typedCode), ("btnLogin", "登录"));
    }

    // Posts the form of the page last read, its hidden fields and the given ones, to the given page.
    public HttpResponseMessage Post(string url, params (string name, string value)[] fields)
    {
        // Matches hidden inputs rendered as type, name, id, value; values are decoded because
        // FormUrlEncodedContent encodes them again.
        var form = Regex.Matches(Page, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        // Given fields override hidden ones of the same name.
        foreach (var (name, value) in fields) form[name] = value;
        return Read(http.PostAsync(url, new FormUrlEncodedContent(form)).Result);
    }

    HttpResponseMessage Read(HttpResponseMessage response)
    {
        // Every response, redirects included, replaces Page, so Post always uses the last page
        // read.
        Page = response.Content.ReadAsStringAsync().Result;
        return response;
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<SiteFixture> { }
