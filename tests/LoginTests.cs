/*
 * Checks the Login page and the check-code image. A successful login updates the admin row and
 * opens the admin home, while refused logins leave admin pages redirecting to Login. Browser.LogIn
 * stores 1234 as the session's check code before posting, so the typed code decides whether the
 * code check passes.
 */
using System.Net;
using Xunit;

[Collection("site")]
public class LoginTests(SiteFixture site)
{
    [Fact]
    public void LoginCountsItselfAndGoesToTheAdminHome()
    {
        // floginTimes is read before and after the login, so the test holds whatever earlier
        // logins did to the shared database.
        const string count = "select floginTimes from tAdmin where fuserName='admin'";
        var before = int.Parse(site.Sql(count));
        site.Sql("update tAdmin set flastLoginIP=null where fuserName='admin'");
        var browser = site.NewBrowser();
        var response = browser.LogIn("admin", "admin");
        Assert.Equal("/Admin/Deep/DeepManage/manage.aspx", response.Headers.Location.OriginalString);
        Assert.Equal(before + 1, int.Parse(site.Sql(count)));
        Assert.Equal("127.0.0.1", site.Sql("select flastLoginIP from tAdmin where fuserName='admin'"));
        Assert.Equal(HttpStatusCode.OK, browser.Get("Admin/Deep/DeepManage/manage.aspx").StatusCode);
        Assert.Contains("adminUser_Manage.aspx", browser.Page);
    }

    [Fact]
    public void RefusedLoginsLeaveAdminPagesSendingToLogin()
    {
        var browser = site.NewBrowser();
        browser.LogIn("admin", "wrong");
        Assert.Contains("用户名或密码错误，登陆不成功！！！", browser.Page);
        // Typing 4321 against the stored 1234 must fail on the code even with the right password;
        // with a wrong password as well, the code error is still what is reported.
        browser.LogIn("admin", "admin", "4321");
        Assert.Contains("验证码错误！！！", browser.Page);
        browser.LogIn("admin", "wrong", "4321");
        Assert.Contains("验证码错误！！！", browser.Page);
        // This browser never loads the page that sets the session code, so no code is stored and
        // even the typed 1234 is refused.
        var noImage = site.NewBrowser();
        noImage.Get("Admin/Deep/Login.aspx");
        noImage.Post("Admin/Deep/Login.aspx", ("txtUserName", "admin"), ("txtPassWord", "admin"), ("txtChkcode", "1234"), ("btnLogin", "登录"));
        Assert.Contains("验证码错误！！！", noImage.Page);
        // After all those refusals the first browser is still not logged in, so the admin home
        // answers with a 302 to Login carrying a ReturnUrl.
        var response = browser.Get("Admin/Deep/DeepManage/manage.aspx");
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        Assert.StartsWith("/Admin/Deep/Login.aspx?ReturnUrl=", response.Headers.Location.OriginalString);
    }

    [Fact]
    public void CheckCodeIsAnUncachedImage()
    {
        var response = site.NewBrowser().Get("Admin/Deep/CheckCode.aspx");
        Assert.Equal("image/png", response.Content.Headers.ContentType.MediaType);
        // The first four bytes must be the PNG signature: 0x89 followed by the letters PNG.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, response.Content.ReadAsByteArrayAsync().Result.Take(4));
        Assert.True(response.Headers.CacheControl.NoCache);
    }
}
