using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class PublicTests(SiteFixture site)
{
    [Fact]
    public void BrowseListsEveryContactLinkedToItsDetail()
    {
        site.AddContact("浏览甲", "fTel", "010-1111");
        site.AddContact("浏览乙", "fEmail", "yi@example.org");
        var browser = site.NewBrowser();
        browser.Get("AddressList.aspx");
        Assert.Contains("id=\"ctl00_form1\"", browser.Page);
        foreach (var (name, value) in new[] { ("浏览甲", "010-1111"), ("浏览乙", "yi@example.org") })
        {
            var id = site.Sql($"select fid from tAddressList where fName='{name}'");
            Assert.Matches($"<tr>\\s*<td><a href=\"AddressListNote.aspx\\?id={id}\">{name}</a></td>.*{Regex.Escape(value)}", browser.Page);
        }
    }
}
