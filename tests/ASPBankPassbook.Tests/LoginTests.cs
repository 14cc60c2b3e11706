/*
 * Checks the login page and registration before any admin step: the login form and renewal popup
 * markup, refusal of unapproved, duplicate, wrong and empty logins, the admin dashboard counts,
 * and logout. Each test uses its own Browser, so no session carries over between tests.
 */
using Xunit;

namespace ASPBankPassbook.Tests;

public class LoginTests
{
    [Fact]
    public async Task LoginPageServesItsFormAndRenewalPopup()
    {
        Browser browser = await new Browser().Get("index.aspx");
        Assert.Contains("name=\"txtUserName\"", browser.Html);
        Assert.Contains("name=\"txtPassword\"", browser.Html);
        Assert.Contains("name=\"btnLogin\"", browser.Html);
        Assert.Contains("function ShowPopup()", browser.Html);
        Assert.Contains("name=\"FileUpload1\"", browser.Html);
    }

    [Fact]
    public async Task NewUserWaitsForApproval()
    {
        Browser browser = new Browser();
        string userName = await browser.Register();
        // Registering does not log the user in. Logging in before approval is refused with the
        // same message as a wrong password.
        Assert.Contains("Your account created successfully. Your Username : " + userName, browser.Text);

        await browser.LogIn(userName, "pass1");
        Assert.EndsWith("index.aspx", browser.Url.AbsolutePath);
        Assert.Equal("Invalid Username and Password.", browser.Alert);
    }

    [Fact]
    public async Task TakenUserNameIsRefused()
    {
        Browser browser = new Browser();
        string userName = await browser.Register();
        await browser.Get("NewUser.aspx");
        // Reusing the user name must fail, and the server's error text must mention a duplicate
        // key.
        await browser.Post(new Dictionary<string, string>
        {
            ["txtUserName"] = userName, ["txtPassword"] = "other", ["txtFirstName"] = "Other", ["txtMobileNumber"] = "9000000001",
            ["txtEmailId"] = "other@mail.example", ["btnLogin"] = "Register",
        });
        Assert.DoesNotContain("Your account created successfully", browser.Text);
        Assert.Contains("duplicate key", browser.Text);
    }

    [Fact]
    public async Task AdminReachesDashboardWithCounts()
    {
        Browser browser = await new Browser().LogIn("admin", Browser.AdminPassword);
        Assert.EndsWith("home.aspx", browser.Url.AbsolutePath);
        Assert.Matches(@"Total Users:\s+\d+", browser.Text);
        Assert.Matches(@"Total Accounts:\s+\d+", browser.Text);
    }

    [Fact]
    public async Task WrongOrEmptyLoginIsRefused()
    {
        Browser browser = await new Browser().LogIn("admin", "wrong");
        Assert.Equal("Invalid Username and Password.", browser.Alert);

        await browser.LogIn("", "");
        Assert.Equal("Please Enter Username and Password.", browser.Alert);
    }

    [Fact]
    public async Task LogOutReturnsToLogin()
    {
        Browser browser = await new Browser().LogIn("admin", Browser.AdminPassword);
        // Logout is a LinkButton, so ClickLink posts its __doPostBack target.
        await browser.ClickLink("lnkLogout");
        Assert.EndsWith("index.aspx", browser.Url.AbsolutePath);

        // After logout the session no longer reaches home.aspx, and the request ends on the login
        // page.
        await browser.Get("home.aspx");
        Assert.EndsWith("index.aspx", browser.Url.AbsolutePath);
    }
}
