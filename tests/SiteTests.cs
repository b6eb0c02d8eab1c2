/*
 * Logs in through the real login form, then posts back to the content master page to check its
 * grid, paging, delete, link, toolbar and access redirects. The handler's default cookie store
 * keeps the session between calls, and strPage holds the last response so the next postback can
 * reuse its hidden fields.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// Drives the site that start.sh serves, posting each form's hidden fields back as a browser does.
public class SiteTests
{
    const string ContentPage = "Admin/AdminContentMaster.aspx";
    const string Grid = "ctl00$ContentPlaceHolder1$grdContent";
    /// <summary>
    /// Redirects are not followed, so Send can return the target from the Location header.
    /// </summary>
    HttpClient objClient = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri("http://127.0.0.1:8080/") };
    string strPage = "";

    // A GET without fields; with fields, a postback of the last page's hidden fields and these name, value pairs.
    async Task<string> Send(string strUrl, params string[] strFields)
    {
        // Collects the double-underscore hidden inputs, such as view state, from the previous
        // response, and the passed fields override them.
        Dictionary<string, string> objForm = Regex.Matches(strPage, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
        for (int i = 0; i < strFields.Length; i += 2)
        {
            // Fields come as name, value pairs, so an odd count reads past the array end.
            objForm[strFields[i]] = strFields[i + 1];
        }
        HttpResponseMessage objResponse = strFields.Length == 0 ? await objClient.GetAsync(strUrl) : await objClient.PostAsync(strUrl, new FormUrlEncodedContent(objForm));
        strPage = await objResponse.Content.ReadAsStringAsync();
        // A 200 returns null. Any other status returns the redirect target, or null if there is no
        // Location header.
        return objResponse.StatusCode == HttpStatusCode.OK ? null : objResponse.Headers.Location?.ToString();
    }

    // Sample users' passwords are their names; returns where the content page redirects, or null when it shows.
    async Task<string> Login(string strUser = "admin")
    {
        // This GET loads the login form's hidden fields so the next post is a valid postback.
        await Send("Admin/Login.aspx");
        await Send("Admin/Login.aspx", "txtUserName", strUser, "txtPassword", strUser, "btnLogin", "Login");
        return await Send(ContentPage);
    }

    [Fact]
    public async Task AdminSeesContentMasterWithTenRows()
    {
        Assert.Null(await Login());
        Assert.Contains("lblPageHEading\">Content Master<", strPage);
        Assert.Contains("lblLoggedInUser\">Site Administrator<", strPage);
        Assert.Contains(">Content 1<", strPage);
        Assert.Equal(10, Regex.Matches(strPage, ">Content \\d+<").Count);
    }

    [Fact]
    public async Task PagingShowsNextRows()
    {
        await Login();
        // Page$2 asks the grid for its second page, and with ten rows per page Content 12 appears
        // and Content 1 leaves.
        await Send(ContentPage, "__EVENTTARGET", Grid, "__EVENTARGUMENT", "Page$2");
        Assert.Contains(">Content 12<", strPage);
        Assert.DoesNotContain(">Content 1<", strPage);
    }

    [Fact]
    public async Task DeleteRemovesRowFromGridAndDatabase()
    {
        await Login();
        Assert.Contains(">Content 10<", strPage);
        // An image button posts its click as .x and .y coordinates. ctl11 names the grid row that
        // holds Content 10.
        await Send(ContentPage, Grid + "$ctl11$imgbtn1.x", "1", Grid + "$ctl11$imgbtn1.y", "1");
        Assert.DoesNotContain(">Content 10<", strPage);
        // A fresh GET rebuilds the grid from the database, so the row is gone there too.
        await Send(ContentPage);
        Assert.DoesNotContain(">Content 10<", strPage);
    }

    [Fact]
    public async Task ContentLinkOpensEntry()
    {
        await Login();
        Assert.Equal("/Admin/AddContentMaster.aspx?CMID=4&PgID=1", await Send(ContentPage, "__EVENTTARGET", Grid + "$ctl05$lnkcontenttext"));
    }

    [Fact]
    public async Task ToolbarCallsPageMethods()
    {
        await Login();
        string strContent = strPage;
        foreach (string strButton in new[] { "Add", "Edit", "Delete", "Save", "Cancel" })
        {
            // Resets to the grid page each time, because a redirecting click leaves strPage
            // without the grid's hidden fields.
            strPage = strContent;
            string strLocation = await Send(ContentPage, "ctl00$tbToolBar$btn" + strButton, strButton);
            Assert.Equal(strButton == "Add" ? "/Admin/AddContentMaster.aspx?CMID=0" : strButton == "Cancel" ? "/Admin/Default.aspx" : null, strLocation);
            Assert.Equal(strLocation == null ? 10 : 0, Regex.Matches(strPage, ">Content \\d+<").Count);
        }
    }

    [Fact]
    public async Task OrgadSeesPageOnlyWithFolderAccess()
    {
        Assert.Null(await Login("orgad"));
        Assert.Contains("lblLoggedInUser\">orgad<", strPage);
        string strContent = strPage;
        Assert.Equal("/Admin/ErrorPage.aspx", await Login("noaccess"));
        // A delete posted from the page loaded before switching to the user without access.
        strPage = strContent;
        // The session cookie now belongs to the user without access, so the old page's delete post
        // is redirected.
        Assert.Equal("/Admin/ErrorPage.aspx", await Send(ContentPage, Grid + "$ctl11$imgbtn1.x", "1", Grid + "$ctl11$imgbtn1.y", "1"));
    }

    [Fact]
    public async Task WrongPasswordStaysOnLogin()
    {
        await Send("Admin/Login.aspx");
        Assert.Null(await Send("Admin/Login.aspx", "txtUserName", "admin", "txtPassword", "wrong", "btnLogin", "Login"));
        Assert.Contains("Wrong user name or password.", strPage);
    }
}
