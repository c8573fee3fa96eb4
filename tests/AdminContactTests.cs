/*
 * Drives the admin address-list pages through a logged-in Browser and checks each outcome both in
 * the returned HTML and directly in the SQLite database through the shared fixture. Submit loads a
 * form before posting it, because Post builds its body from the hidden fields of the page last
 * read. All tests share one site and database, so each test uses contact names of its own and
 * counts only those rows.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class AdminContactTests(SiteFixture site)
{
    const string Dir = "Admin/Do/AddressList/";
    static readonly string[] Boxes = { "tbName", "tbTel", "tbQQ", "tbEmail", "tbWorkUnit", "tbJob", "tbAddress", "tbZipCode", "tbNote" };

    /// <summary>
    /// The GET must come first: Browser.Post copies hidden inputs from the page last read, so
    /// without it the post would carry another page's hidden fields or none; the added btnOK pair
    /// names the button that is pressed.
    /// </summary>
    static void Submit(Browser browser, string url, params (string, string)[] fields)
    {
        browser.Get(url);
        browser.Post(url, fields.Append(("btnOK", "提交")).ToArray());
    }

    [Fact]
    public void AddedContactIsStoredAndListed()
    {
        var admin = site.Admin();
        // Each box is filled with its own name prefixed by add-, so the row read back with
        // sqlite3's default | separator must equal those values joined by |, as in
        // add-tbName|add-tbTel|add-tbQQ and so on.
        Submit(admin, Dir + "AddressList_add.aspx", Boxes.Select(b => (b, "add-" + b)).ToArray());
        Assert.Contains("添加成功！！！", admin.Page);
        Assert.Equal(string.Join("|", Boxes.Select(b => "add-" + b)),
            site.Sql("select fName, fTel, fQQ, fEmail, fWorkUnit, fJob, fAddress, fZipCode, fNote from tAddressList where fName='add-tbName'"));
        admin.Get("AddressList.aspx");
        Assert.Contains(">add-tbName</a>", admin.Page);
        // A form with an empty name must store nothing; the tel value no-name marks the row that
        // would otherwise have appeared.
        Submit(admin, Dir + "AddressList_add.aspx", ("tbName", ""), ("tbTel", "no-name"));
        Assert.Equal("0", site.Sql("select count(*) from tAddressList where fTel='no-name'"));
    }

    [Fact]
    public void EditShowsSavesAndNeedsAnId()
    {
        // AddContact returns the new row's fid, which the update page takes from its id query
        // string.
        var id = site.AddContact("edit-before", "fTel", "111");
        var admin = site.Admin();
        admin.Get(Dir + "AddressList_Update.aspx?id=" + id);
        Assert.Contains("value=\"edit-before\"", admin.Page);
        Assert.Contains("value=\"111\"", admin.Page);
        admin.Post(Dir + "AddressList_Update.aspx?id=" + id, ("tbName", "edit-after"), ("tbTel", "222"), ("btnOK", "修改"));
        Assert.Contains("修改成功！！！", admin.Page);
        admin.Get("AddressListNote.aspx?id=" + id);
        Assert.Contains("<td>edit-after</td>", admin.Page);
        Assert.Contains("<td>222</td>", admin.Page);
        // Without an id the update page answers with a redirect to the site root, which stays
        // readable here because the Browser does not follow redirects.
        Assert.Equal("/", admin.Get(Dir + "AddressList_Update.aspx").Headers.Location.OriginalString);
    }

    [Fact]
    public void ManageDeletesTheTickedAndTicksAll()
    {
        foreach (var name in new[] { "del-1", "del-2", "keep-3" }) site.AddContact(name, "fTel", "");
        const string url = Dir + "AddressList_Manage.aspx";
        var admin = site.Admin();
        admin.Get(url);
        // Maps each contact name to the form name of its delete checkbox, taken from rows where
        // the checkbox is followed by the name cell; the grid generates these names, so they are
        // read from the page.
        var box = Regex.Matches(admin.Page, "name=\"([^\"]+\\$cbDel)\" /></td><td>([^<]*)</td>").ToDictionary(m => m.Groups[2].Value, m => m.Groups[1].Value);
        const string count = "select count(*) from tAddressList where fName in ('del-1', 'del-2', 'keep-3')";
        // Posting the delete button with no box ticked must show the prompt and leave all three
        // rows in place.
        admin.Post(url, ("btnDel", "删除"));
        Assert.Contains("请选择删除项！！", admin.Page);
        Assert.Equal("3", site.Sql(count));
        admin.Post(url, (box["del-1"], "on"), (box["del-2"], "on"), ("btnDel", "删除"));
        // With two boxes ticked only keep-3 remains, so selecting fName in place of the count
        // returns that single name.
        Assert.Equal("keep-3", site.Sql(count.Replace("count(*)", "fName")));
        // Setting __EVENTTARGET to cbSelect posts back as the select-all box does; afterwards
        // every delete checkbox must render as checked, so the two match counts are equal.
        admin.Post(url, ("__EVENTTARGET", "cbSelect"), ("cbSelect", "on"));
        Assert.Equal(Regex.Matches(admin.Page, "\\$cbDel\"").Count, Regex.Matches(admin.Page, "\\$cbDel\" checked=\"checked\"").Count);
        Assert.Contains(">keep-3<", admin.Page);
    }
}
