/*
 * Drives the running web page over HTTP and checks its shipper rows against BLL.Shippers. PostBack
 * replays the page's hidden fields with chosen values to fire a button or pager event. AssertRows
 * compares the row ids in order.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

public class PageTests
{
    private const string Url = "http://127.0.0.1:8080/WebApplication/WebForm1.aspx";
    private readonly BLL.Shippers bll = new BLL.Shippers();
    private readonly WebClient client = new WebClient();

    public PageTests()
    {
        // xUnit builds the class anew for each test, so every test starts with at least six rows,
        // enough for the page-two link and rows.
        while (bll.GetCount() < 6)
            bll.Add(new Model.Shippers { CompanyName = "Page" });
    }

    /// <summary>
    /// Posts the page's hidden fields back with the given name, value pairs.
    /// </summary>
    private string PostBack(params string[] fields)
    {
        NameValueCollection form = new NameValueCollection();
        // The hidden fields come from a fresh GET before each post, and the pattern needs name, id
        // and value in that order.
        foreach (Match m in Regex.Matches(client.DownloadString(Url), "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            form[m.Groups[1].Value] = m.Groups[2].Value;
        // The pairs overwrite scraped fields of the same name, and an odd count throws.
        for (int i = 0; i < fields.Length; i += 2)
            form[fields[i]] = fields[i + 1];
        return Encoding.UTF8.GetString(client.UploadValues(Url, form));
    }

    private void AssertRows(int pageIndex, string page)
    {
        Assert.Equal(bll.GetPageList(pageIndex).Select(s => "hfShippers\" value=\"" + s.ShipperID), Regex.Matches(page, "hfShippers\" value=\"\\d+").Cast<Match>().Select(m => m.Value));
    }

    [Fact]
    public void FirstGetListsFirstPageAndBlankBoxDeletesNothing()
    {
        string page = client.DownloadString(Url);
        AssertRows(1, page);
        Assert.Contains("__doPostBack('AspNetPager1','2')", page);
        int before = bll.GetCount();
        Assert.Contains("<p>failed!</p>", PostBack("txtCategoryID", "", "btnDelete", "Delete"));
        Assert.Equal(before, bll.GetCount());
    }

    [Fact]
    public void PagerShowsTheSecondPage()
    {
        AssertRows(2, PostBack("__EVENTTARGET", "AspNetPager1", "__EVENTARGUMENT", "2"));
    }
}
