/*
 * Checks the pages that anyone can open without logging in: the contact list and its search, the
 * detail page, and the error page's redirect. Rows are inserted straight into the database through
 * the fixture, and pages are read with a fresh Browser. Names pulls the linked contact names from
 * a list page in document order, so the search test can compare both which rows appear and the
 * order they appear in.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class PublicTests(SiteFixture site)
{
    /// <summary>
    /// Captures the link text of each detail link, for example search-b from a link to
    /// AddressListNote.aspx?id=5.
    /// </summary>
    static string[] Names(string page) =>
        Regex.Matches(page, "AddressListNote.aspx\\?id=\\d+\">([^<]*)</a>").Select(m => m.Groups[1].Value).ToArray();

    [Fact]
    public void BrowseListsEveryContactLinkedToItsDetail()
    {
        var contacts = new[] { ("浏览甲", "fTel", "010-1111"), ("浏览乙", "fEmail", "yi@example.org") };
        var ids = contacts.Select(c => site.AddContact(c.Item1, c.Item2, c.Item3)).ToArray();
        var browser = site.NewBrowser();
        browser.Get("AddressList.aspx");
        Assert.Contains("id=\"ctl00_form1\"", browser.Page);
        // Each row must begin with a link to that contact's own fid carrying its name, followed
        // later by its stored value; the value is escaped so that characters such as the dot and
        // the hyphen match literally.
        for (var i = 0; i < ids.Length; i++)
            Assert.Matches($"<tr>\\s*<td><a href=\"AddressListNote.aspx\\?id={ids[i]}\">{contacts[i].Item1}</a></td>.*{Regex.Escape(contacts[i].Item3)}", browser.Page);
    }

    [Fact]
    public void SearchShowsOnlyMatchingRowsOrderedByName()
    {
        site.AddContact("search-c", "fJob", "engineer-s1");
        site.AddContact("search-b", "fJob", "engineer-s2");
        site.AddContact("search-a", "fJob", "manager-s3");
        var browser = site.NewBrowser();
        browser.Get("AddressList.aspx");
        // These are the full form names that the nested search controls render with, so the post
        // fills the search box, picks fJob and presses the search button.
        browser.Post("AddressList.aspx", ("ctl00$cphSideBar$searchBar$ddlFieldName", "fJob"),
            ("ctl00$cphSideBar$searchBar$tbSearchValue", "engineer-s"), ("ctl00$cphSideBar$searchBar$btn_search", "查询"));
        // engineer-s matches the fJob of search-c and search-b but not manager-s3; the expected
        // order b then c is name order, the reverse of the order of insertion.
        Assert.Equal(new[] { "search-b", "search-c" }, Names(browser.Page));
    }

    [Fact]
    public void DetailShowsEveryFieldAndBadIdsShowTheHomePage()
    {
        var values = new[] { "详情", "020-2222", "12345", "x@example.org", "某单位", "经理", "某路1号", "100000", "备注内容", "2026-01-02" };
        // The values follow the column list in the same order, ending with fCreateTime, and
        // last_insert_rowid returns the new fid.
        var id = site.Sql("insert into tAddressList (fName, fTel, fQQ, fEmail, fWorkUnit, fJob, fAddress, fZipCode, fNote, fCreateTime) values ('"
            + string.Join("', '", values) + "'); select last_insert_rowid();");
        var browser = site.NewBrowser();
        browser.Get("AddressListNote.aspx?id=" + id);
        foreach (var value in values) Assert.Contains("<td>" + value + "</td>", browser.Page);
        // A non-numeric id and a missing id must both give the page without the detail view, with
        // its link back to the list.
        foreach (var url in new[] { "AddressListNote.aspx?id=abc", "AddressListNote.aspx" })
        {
            browser.Get(url);
            Assert.Contains("<a href=\"AddressList.aspx\">通讯录</a>", browser.Page);
            Assert.DoesNotContain("dvAddressList", browser.Page);
        }
    }

    [Fact]
    public void ErrorPageRedirectsOnlyToLocalUrls()
    {
        var browser = site.NewBrowser();
        var response = browser.Get("ErrorPage.aspx?gotoUrl=/AddressList.aspx");
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        Assert.Equal("/AddressList.aspx", response.Headers.Location.OriginalString);
        // An absolute URL and a protocol-relative one are both refused: the page answers 200 with
        // its error text instead of redirecting.
        foreach (var url in new[] { "http://example.org/", "//example.org/" })
        {
            response = browser.Get("ErrorPage.aspx?gotoUrl=" + Uri.EscapeDataString(url));
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("出错了", browser.Page);
        }
    }
}
