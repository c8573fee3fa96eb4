/*
 * Exercises the admin-user pages, covering adding, listing, editing and deleting rows of tAdmin,
 * and checks the results through the pages, through fresh logins and through direct SQL. AddUser
 * writes a row straight into the database, while Add goes through the add form after loading it so
 * that its hidden fields are posted back. Logins go through Browser.LogIn, so a changed name or
 * password is proven by whether the Login page accepts it.
 */
using System.Net;
using Xunit;

[Collection("site")]
public class AdminUserTests(SiteFixture site)
{
    // A user whose password is "admin", as the code stores it; returns its fid.
    string AddUser(string name) =>
        site.Sql($"insert into tAdmin (fuserName, fpassword) values ('{name}', '21232F297A57A5A743894A0E4A801FC3'); select last_insert_rowid();");

    /// <summary>
    /// Returns the post's response; the result message is read from browser.Page.
    /// </summary>
    HttpResponseMessage Add(Browser browser, string name, string password)
    {
        browser.Get("Admin/adminUser/adminUser_add.aspx");
        return browser.Post("Admin/adminUser/adminUser_add.aspx", ("txtAdminName", name), ("txtPassword", password), ("btnadminUserAdd", "添加"));
    }

    [Fact]
    public void AddedUserIsListedAndLogsIn()
    {
        var admin = site.Admin();
        Add(admin, "新管理员", "secret1");
        Assert.Contains("[新管理员]  添加成功", admin.Page);
        var user = site.NewBrowser();
        // A successful login answers with a redirect to the admin home rather than a page, so the
        // Location header is what is compared.
        Assert.Equal("/Admin/Deep/DeepManage/manage.aspx", user.LogIn("新管理员", "secret1").Headers.Location.OriginalString);
        user.Get("Admin/adminUser/adminUser_Manage.aspx");
        var id = site.Sql("select fid from tAdmin where fuserName='新管理员'");
        // Viewed by the new user, that user's own row shows its delete action as grey text instead
        // of a link, while the admin row with fid 1 keeps its delete link.
        Assert.Contains($"adminUser_update.aspx?id={id}'>编辑</a></td><td><font color='999999'>删除</font>", user.Page);
        Assert.Contains("<td>admin</td>", user.Page);
        Assert.Contains("adminUser_del.aspx?id=1'>删除</a>", user.Page);
    }

    [Fact]
    public void AddWithoutNameAddsNothing()
    {
        // Counting every row before and after catches any insert, whatever name it might carry.
        var count = site.Sql("select count(*) from tAdmin");
        Add(site.Admin(), "", "secret");
        Assert.Equal(count, site.Sql("select count(*) from tAdmin"));
    }

    [Fact]
    public void EditReplacesNameAndPassword()
    {
        var id = AddUser("旧名字");
        var admin = site.Admin();
        admin.Get("Admin/adminUser/adminUser_update.aspx?id=" + id);
        Assert.Contains("value=\"旧名字\"", admin.Page);
        admin.Post("Admin/adminUser/adminUser_update.aspx?id=" + id, ("txtAdminName", "新名字"), ("txtPassword", "secret2"), ("btnadminUserUpdate", "修改"));
        Assert.Contains("修改成功", admin.Page);
        // A 302 Found response shows that the new name and password are accepted.
        Assert.Equal(HttpStatusCode.Found, site.NewBrowser().LogIn("新名字", "secret2").StatusCode);
        var old = site.NewBrowser();
        // The old name with the old password must be refused, which shows the row was renamed
        // instead of a second row being added.
        old.LogIn("旧名字", "admin");
        Assert.Contains("用户名或密码错误", old.Page);
        // Without an id the update page redirects to the manage list; only the last path segment
        // is compared.
        Assert.Equal("adminUser_Manage.aspx", admin.Get("Admin/adminUser/adminUser_update.aspx").Headers.Location.OriginalString.Split('/').Last());
    }

    [Fact]
    public void DeleteRemovesTheUserOrSaysItCannot()
    {
        var id = AddUser("待删除");
        var admin = site.Admin();
        admin.Get("Admin/adminUser/adminUser_del.aspx?id=" + id);
        Assert.Contains("删除成功！！！", admin.Page);
        Assert.Equal("0", site.Sql($"select count(*) from tAdmin where fid={id}"));
        // Deleting the same fid a second time finds no row, so the page must report that the
        // delete did not succeed.
        admin.Get("Admin/adminUser/adminUser_del.aspx?id=" + id);
        Assert.Contains("删除不成功！！！", admin.Page);
    }
}
