/*
 * Checks the pages a visitor can use without logging in, each starting from a fresh Browser or
 * from a user set up by Browser.ApprovedUser. The renewal test follows the payment hand-off
 * through plain HTML forms with SubmitForm. The contact test reads the mail files the site writes
 * to a local folder, and the policy test checks that the login page links to each page.
 */
using Xunit;

namespace ASPBankPassbook.Tests;

// The jobs that start at the login page without logging in: online renewal, forgotten password,
// contact form and the policy pages.
public class GuestTests
{
    /// <summary>
    /// The contact test finds its message by reading every file here, so the site must write its
    /// mail into this folder.
    /// </summary>
    const string MailFolder = "/var/tmp/aspbankpassbook-mail";

    [Fact]
    public async Task OnlineRenewalComesBackUnpaid()
    {
        (Browser user, string userName) = await Browser.ApprovedUser();
        // The user's expiry is set in the past before login, and the login page then offers the
        // pay button.
        await Browser.Expire(userName);

        await user.LogIn(userName, "pass1");
        await user.Click("btnPay");
        Assert.EndsWith("OnlinePayment.aspx", user.Url.AbsolutePath);
        // The payment and redirect forms are plain HTML forms, not WebForms postbacks. The page
        // must show a nine-digit order number.
        await user.SubmitForm("payment");
        string order = System.Text.RegularExpressions.Regex.Match(user.Html, @"Order (\d{9})").Groups[1].Value;
        Assert.NotEqual("", order);
        await user.SubmitForm("redirect");
        // The first redirect lands on a separate service on port 8090. Its own redirect form
        // returns to the site's response handler, which must report a failed 1.00 payment for the
        // same order id.
        Assert.Equal(8090, user.Url.Port);
        await user.SubmitForm("redirect");
        Assert.EndsWith("ccavResponseHandler.aspx", user.Url.AbsolutePath);
        Assert.Contains("order_id = " + order, user.Text);
        Assert.Contains("amount = 1.00", user.Text);
        Assert.Contains("order_status = Failure", user.Text);
    }

    [Fact]
    public async Task ForgottenPasswordIsSetWithTheRightDetails()
    {
        (Browser user, string userName) = await Browser.ApprovedUser();
        await user.Get("profile.aspx");
        string mobile = user.Value("txtMobileNumber");

        await user.Get("ForgetPassword.aspx");
        // A wrong mobile number must fail validation and keep the new password fields hidden. The
        // next post keeps the user name and email from the rendered form and changes only the
        // mobile number.
        await user.Post(new Dictionary<string, string> { ["txtUserName"] = userName, ["txtMobileNo"] = "9000000000", ["txtEmail"] = userName + "@mail.example", ["btnValidate"] = "x" });
        Assert.Equal("Invalid User Details.", user.Alert);
        Assert.DoesNotContain("txtNewPassword", user.Html);

        await user.Post(new Dictionary<string, string> { ["txtMobileNo"] = mobile, ["btnValidate"] = "x" });
        Assert.Contains("txtNewPassword", user.Html);
        // Mismatched passwords must be refused before the matching pair is saved.
        await user.Post(new Dictionary<string, string> { ["txtNewPassword"] = "fresh1", ["txtConformPassword"] = "fresh2", ["btnGenerate"] = "x" });
        Assert.Equal("Password and Confirm Password do not match.", user.Alert);
        await user.Post(new Dictionary<string, string> { ["txtNewPassword"] = "fresh1", ["txtConformPassword"] = "fresh1", ["btnGenerate"] = "x" });
        Assert.Equal("Password Changed Successfully.......", user.Alert);

        await user.LogIn(userName, "fresh1");
        Assert.EndsWith("home.aspx", user.Url.AbsolutePath);
    }

    [Fact]
    public async Task ContactMessageArrivesAsMail()
    {
        // A GUID in the message lets Single pick this test's mail out of any others in the folder;
        // Single also fails if the message was written twice.
        string token = Guid.NewGuid().ToString("N");
        Browser guest = await new Browser().Get("ContactUs.aspx");
        await guest.Post(new Dictionary<string, string>
        {
            ["txtFullName"] = "Anil Roy", ["txtEmail"] = "anil@mail.example", ["txtPhone"] = "9876500000",
            ["txtMessage"] = "Please call " + token, ["btnSubmit"] = "Send",
        });
        Assert.Equal("Thank you for contacting us.", guest.Alert);
        Assert.Equal("", guest.Value("txtFullName"));

        string mail = Directory.GetFiles(MailFolder).Select(File.ReadAllText).Single(text => text.Contains(token));
        Assert.Contains("contact@aspbankpassbook.example", mail);
        Assert.Contains("Anil Roy", mail);
        Assert.Contains("9876500000", mail);
    }

    [Theory]
    [InlineData("policy.aspx", "Privacy Policy")]
    [InlineData("TermsConditions.aspx", "Terms and Conditions")]
    [InlineData("CancellationRefundPolicy.aspx", "Cancellation and Refund Policy")]
    public async Task PolicyPagesShow(string page, string title)
    {
        Browser guest = await new Browser().Get("index.aspx");
        Assert.Contains("href=\"" + page + "\"", guest.Html);
        await guest.Get(page);
        Assert.Contains("<h2>" + title + "</h2>", guest.Html);
    }
}
