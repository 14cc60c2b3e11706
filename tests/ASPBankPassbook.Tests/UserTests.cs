/*
 * End-to-end tests of user administration that act on the site's pages through Browser objects.
 * Each test makes its own users with Register or ApprovedUser, logs a separate Browser in as
 * admin, and steps through approving, rejecting, editing, blocking, deleting, payment receipts,
 * account counts, profile and password changes. Results are checked in page HTML, visible text,
 * form values, selected options and alerts. Fields builds posted form data, NoMatchEmptiesTheList
 * and ShowsNoPassword are shared checks, Row cuts one table row out of HTML, and Sql sets data in
 * the database that no page can set.
 */
using System.Diagnostics;
using Xunit;

namespace ASPBankPassbook.Tests;

public class UserTests
{
    /// <summary>
    /// Reads the arguments two at a time as name then value, so Fields("a", "1", "b", "2") gives
    /// {a: 1, b: 2}. An odd count throws IndexOutOfRangeException when pairs[i + 1] is read.
    /// </summary>
    static Dictionary<string, string> Fields(params string[] pairs)
    {
        Dictionary<string, string> fields = new Dictionary<string, string>();
        for (int i = 0; i < pairs.Length; i += 2)
        {
            // The indexer is used instead of Add, so a repeated name keeps its last value rather
            // than throwing.
            fields[pairs[i]] = pairs[i + 1];
        }
        return fields;
    }

    [Fact]
    public async Task ApprovedUserLogsIn()
    {
        Browser user = new Browser();
        string userName = await user.Register();
        Browser admin = await new Browser().LogIn("admin", Browser.AdminPassword);
        await admin.Get("UserApproval.aspx");
        // Naming the link button in __EVENTTARGET is how an ASP.NET postback tells the page which
        // link raised it.
        await admin.Post(Fields("txtSearchUser", userName, "__EVENTTARGET", admin.NameOf("lnkBtnSearch")));
        await NoMatchEmptiesTheList(admin, "txtSearchUser", userName);
        // The search has already narrowed the list to this user, so ClickRowLink can find their
        // row.
        await admin.ClickRowLink(userName, "lblDtlUserName");
        Assert.Equal(userName, admin.Value("txtUserName"));
        Assert.Equal("SBI", admin.Selected("ddlBankPrint"));
        ShowsNoPassword(admin);

        // Approving takes the user off the approval list, after which their login reaches
        // home.aspx.
        await admin.ClickRowLink(userName, "lnkApprove");
        Assert.DoesNotContain(userName, admin.Html);
        await user.LogIn(userName, "pass1");
        Assert.EndsWith("home.aspx", user.Url.AbsolutePath);
    }

    [Fact]
    public async Task RejectedUserIsListedAndCannotLogIn()
    {
        Browser user = new Browser();
        string userName = await user.Register();
        Browser admin = await new Browser().LogIn("admin", Browser.AdminPassword);
        await admin.Get("UserApproval.aspx");
        // The user is rejected straight from the approval list, and the rest of the test finds
        // them on UserReject.aspx.
        await admin.ClickRowLink(userName, "lnkReject");

        await admin.Get("UserReject.aspx");
        await admin.Post(Fields("txtSearchUser", userName, "__EVENTTARGET", admin.NameOf("lnkBtnSearch")));
        await NoMatchEmptiesTheList(admin, "txtSearchUser", userName);
        await admin.ClickRowLink(userName, "lblDtlFirstName");
        Assert.Equal(userName, admin.Value("txtUserName"));
        ShowsNoPassword(admin);
        await user.LogIn(userName, "pass1");
        // A rejected user gets the same alert as a wrong password.
        Assert.Equal("Invalid Username and Password.", user.Alert);
    }

    [Fact]
    public async Task AdminEditsBlocksAndDeletesUser()
    {
        (Browser user, string userName) = await Browser.ApprovedUser();
        Browser admin = await new Browser().LogIn("admin", Browser.AdminPassword);
        await admin.Get("UserAllList.aspx");
        await admin.Post(Fields("txtSearchAccount", userName, "__EVENTTARGET", admin.NameOf("lnkBtnSearch")));
        await NoMatchEmptiesTheList(admin, "txtSearchAccount", userName);
        await admin.ClickRowLink(userName, "lblDtlUserName");
        Assert.EndsWith("UserDetails.aspx", admin.Url.AbsolutePath);
        Assert.Equal(userName, admin.Value("txtUserName"));
        ShowsNoPassword(admin);
        // Posting the button's name and value raises its click without __EVENTTARGET; only the
        // first name is sent as a change.
        await admin.Post(Fields("txtFirstName", "Mohan", "btnSubmit", "Save"));
        await admin.Get("UserAllList.aspx");
        Assert.Contains("Mohan", admin.Text);
        await admin.ClickLink("lnkPopAddUser");
        Assert.Equal("", admin.Value("txtUserName"));
        // Swaps the first character of the user name for "n", so "x42" becomes "n42".
        string addedName = "n" + userName.Substring(1);
        await admin.Post(Fields("txtUserName", addedName, "txtPassword", "pass1", "txtFirstName", "Asha", "txtExpiredDate", "31-12-2030", "btnSubmit", "Save"));
        await admin.Get("UserApproval.aspx");
        // A user added by the admin still waits on the approval list.
        Assert.Contains(addedName, admin.Html);
        await admin.Get("UserAllList.aspx");

        // lnkIsBlock toggles: this click blocks the user, as the failed login shows, and the next
        // click unblocks them.
        await admin.ClickRowLink(userName, "lnkIsBlock");
        await user.LogIn(userName, "pass1");
        Assert.Equal("Invalid Username and Password.", user.Alert);
        await admin.ClickRowLink(userName, "lnkIsBlock");
        await user.LogIn(userName, "pass1");
        Assert.EndsWith("home.aspx", user.Url.AbsolutePath);
        await user.Get("profile.aspx");
        Assert.Equal("MAIN BRANCH", user.Value("txtBranchName"));
        Assert.Equal("BANK0000001", user.Value("txtIFSCCode"));
        Assert.Equal("700000001", user.Value("txtMICRCode"));

        // A deleted user leaves the full list and shows up on the reject list.
        await admin.ClickRowLink(userName, "lnkDelete");
        Assert.DoesNotContain(userName, admin.Html);
        await admin.Get("UserReject.aspx");
        Assert.Contains(userName, admin.Html);
        await admin.Get("UserAllList.aspx");
        // With the session ended, the next post is sent to index.aspx instead of searching.
        admin.EndSession();
        await admin.Post(Fields("txtSearchAccount", userName, "__EVENTTARGET", admin.NameOf("lnkBtnSearch")));
        Assert.EndsWith("index.aspx", admin.Url.AbsolutePath);
    }

    // A search that matches no one leaves no row of the earlier list.
    static async Task NoMatchEmptiesTheList(Browser admin, string searchBox, string userName)
    {
        Assert.Contains(userName, admin.Html);
        await admin.Post(Fields(searchBox, "no such user", "__EVENTTARGET", admin.NameOf("lnkBtnSearch")));
        Assert.DoesNotContain(userName, admin.Html);
        await admin.Post(Fields(searchBox, userName, "__EVENTTARGET", admin.NameOf("lnkBtnSearch")));
    }

    // The page, its view state included, holds no user's password.
    static void ShowsNoPassword(Browser admin)
    {
        Assert.DoesNotContain("pass1", admin.Html);
        Assert.DoesNotContain("pass1", admin.ViewState);
    }

    // Runs SQL on the site's database, for what no page makes: an account of an earlier year.
    static void Sql(string sql)
    {
        // psql runs the one statement given after -c and reads its password from PGPASSWORD.
        ProcessStartInfo start = new ProcessStartInfo("psql", new[] { "-h", "127.0.0.1", "-U", "sybedex", "-d", "sybedex", "-c", sql });
        start.Environment["PGPASSWORD"] = "sybedex";
        using Process psql = Process.Start(start);
        // ExitCode throws until the process has exited, so the wait must come first; a non-zero
        // exit, such as from a failed connection, fails the test.
        psql.WaitForExit();
        Assert.Equal(0, psql.ExitCode);
    }

    [Fact]
    public async Task UserAccountsShowAndDownload()
    {
        (Browser user, string userName) = await Browser.ApprovedUser();
        await user.Get("AccountDetailsNew.aspx");
        // Both account numbers are the user name with its first character replaced, by "5" here
        // and by "6" on the next line.
        await user.Post(Fields("txtCustName", "GITA RANI", "txtAccountNumber", "5" + userName.Substring(1), "btnSubmit", "Submit"));
        await user.Post(Fields("txtCustName", "OLD RANI", "txtAccountNumber", "6" + userName.Substring(1), "btnSubmit", "Submit"));
        // Moving only the second account's creation back a year makes the total count include it
        // while the monthly count leaves it out.
        Sql("UPDATE sybedex.allaccount SET createdon = createdon - interval '1 year' WHERE accountnumber = '6" + userName.Substring(1) + "'");
        Browser admin = await new Browser().LogIn("admin", Browser.AdminPassword);
        await admin.Get("UserAllList.aspx");

        await admin.ClickRowLink(userName, "lnkbtnCount");
        Assert.Contains("ShowGridPopup();", admin.Html);
        Assert.Contains("GITA RANI", admin.Text);
        // The first account was created today, and the list shows its date as two-digit day,
        // two-digit month, four-digit year.
        Assert.Contains(DateTime.Now.ToString("dd-MM-yyyy"), admin.Text);
        Assert.Contains("OLD RANI", admin.Text);
        await admin.ClickRowLink(userName, "lnkbtnMonthlyCount");
        Assert.Contains("GITA RANI", admin.Text);
        Assert.DoesNotContain("OLD RANI", admin.Text);

        // The download comes back as an Excel content type, but its body still holds the account
        // rows as text.
        await admin.Click("btnDownload");
        Assert.Equal("application/vnd.ms-excel", admin.ContentType);
        Assert.Contains("GITA RANI", admin.Html);
    }

    [Fact]
    public async Task SubAdminSeesUserPopupAndNoAddLink()
    {
        (Browser subAdmin, string userName) = await Browser.ApprovedUser();
        (_, string otherName) = await Browser.ApprovedUser();
        Browser admin = await new Browser().LogIn("admin", Browser.AdminPassword);
        await admin.Get("UserAllList.aspx");
        await admin.ClickRowLink(userName, "lblDtlUserName");
        // A checked HTML checkbox posts "on", so this marks the user as an admin and puts them on
        // UserAdminList.aspx.
        await admin.Post(Fields("chkIsAdmin", "on", "btnSubmit", "Save"));
        await admin.Get("UserAdminList.aspx");
        await admin.ClickRowLink(userName, "lblDtlUserName");
        Assert.EndsWith("UserDetails.aspx", admin.Url.AbsolutePath);
        Assert.Equal(userName, admin.Value("txtUserName"));
        Assert.Matches("<input[^>]*chkIsAdmin[^>]*checked", admin.Html);
        await admin.Click("btnSubmit");
        await admin.Get("UserAllList.aspx");
        // Two clicks leave the user unblocked, as they were before.
        await admin.ClickRowLink(userName, "lnkIsBlock");
        await admin.ClickRowLink(userName, "lnkIsBlock");

        await subAdmin.LogIn(userName, "pass1");
        // This logged-in user is now a sub-admin, whose pages carry the approval-only panel.
        Assert.Contains("pnlApprovalOnly", subAdmin.Html);
        await subAdmin.Get("UserAllList.aspx");
        Assert.DoesNotContain("lnkPopAddUser", subAdmin.Html);
        Assert.DoesNotContain("lnkDelete", subAdmin.Html);
        // For a sub-admin, a user's row opens a popup on the list page with that user's data
        // instead of going to UserDetails.aspx.
        await subAdmin.ClickRowLink(otherName, "lblDtlUserName");
        Assert.EndsWith("UserAllList.aspx", subAdmin.Url.AbsolutePath);
        Assert.Contains("ShowPopup();", subAdmin.Html);
        Assert.Equal(otherName, subAdmin.Value("txtUserName"));

        await subAdmin.Get("profile.aspx");
        // After the sub-admin saves their own profile, logging in again still shows the
        // approval-only panel.
        await subAdmin.Click("btnUpdateProfile");
        await subAdmin.LogIn(userName, "pass1");
        Assert.Contains("pnlApprovalOnly", subAdmin.Html);
    }

    [Fact]
    public async Task ExpiredUserRenewsByReceipt()
    {
        (Browser user, string userName) = await Browser.ApprovedUser();
        Browser admin = await Browser.Expire(userName);

        await user.LogIn(userName, "pass1");
        // An expired user's login shows the payment popup with their user name filled in.
        Assert.Contains("ShowPopup();", user.Html);
        Assert.Equal(userName, user.Value("txtPayUserName"));
        Dictionary<string, string> receipt = Fields("txtTransactionId", "UTR" + userName, "btnUpload", "Upload Receipt");
        // The tuple is the file field, the file name and its bytes; the .txt upload is refused.
        await user.Post(receipt, ("FileUpload1", "receipt.txt", new byte[] { 1 }));
        Assert.Equal("Upload receipt failed......", user.Alert);
        // Logging in again brings back the popup page for the second upload, which uses a .png
        // name.
        await user.LogIn(userName, "pass1");
        await user.Post(receipt, ("FileUpload1", "receipt.png", new byte[] { 0x89, 0x50, 0x4E, 0x47 }));
        Assert.Equal("Upload receipt Successfully......", user.Alert);

        await admin.Get("UserPaymentList.aspx");
        await admin.Post(Fields("txtSearchUser", userName, "__EVENTTARGET", admin.NameOf("lnkBtnSearch")));
        await NoMatchEmptiesTheList(admin, "txtSearchUser", userName);
        Assert.Contains("UTR" + userName, admin.Html);
        Assert.Contains("01-01-2020", admin.Text);
        // The payment row is found by its transaction id, which is "UTR" plus the user name.
        await admin.ClickRowLink("UTR" + userName, "lnkApprovePayment");
        await user.LogIn(userName, "pass1");
        Assert.EndsWith("home.aspx", user.Url.AbsolutePath);

        await admin.Get("UserPaymentList.aspx");
        // Once approved, the payment's row has no approve link; Row limits the check to that one
        // row.
        Assert.DoesNotContain("lnkApprovePayment", Row(admin.Html, "UTR" + userName));
        await admin.ClickRowLink("UTR" + userName, "lnkDeletePayment");
        await admin.Get("UserPaymentList.aspx");
        Assert.DoesNotContain("UTR" + userName, admin.Html);
        admin.EndSession();
        await admin.Post(Fields("txtSearchUser", userName, "__EVENTTARGET", admin.NameOf("lnkBtnSearch")));
        Assert.EndsWith("index.aspx", admin.Url.AbsolutePath);
    }

    static string Row(string html, string rowText)
    {
        // The lazy pattern with Singleline takes each <tr> to its nearest </tr> across line
        // breaks; First throws InvalidOperationException when no row holds rowText.
        return System.Text.RegularExpressions.Regex.Matches(html, "<tr>.*?</tr>", System.Text.RegularExpressions.RegexOptions.Singleline)
            .First(row => row.Value.Contains(rowText)).Value;
    }

    [Fact]
    public async Task ProfileChangeShowsInHeader()
    {
        (Browser user, string userName) = await Browser.ApprovedUser();
        await user.Get("profile.aspx");
        Assert.Equal("Ravi", user.Value("txtFirstName"));
        // Saving the profile sends the user to home.aspx, whose header shows the new shop name.
        await user.Post(Fields("txtShopeName", "RAVI CSP " + userName, "btnUpdateProfile", "Update Profile"));
        Assert.EndsWith("home.aspx", user.Url.AbsolutePath);
        Assert.Contains("RAVI CSP " + userName, user.Text);
    }

    [Fact]
    public async Task ChangePasswordNeedsTheOldOne()
    {
        (Browser user, string userName) = await Browser.ApprovedUser();
        await user.Get("ChangePassword.aspx");
        // A wrong old password gets the error alert, and the next post with the right one changes
        // the password.
        await user.Post(Fields("txtOldPassword", "wrong", "txtNewPassword", "pass2", "txtConfirmPassword", "pass2", "btnSubmit", "x"));
        Assert.Equal("Error Submit....", user.Alert);
        await user.Post(Fields("txtOldPassword", "pass1", "txtNewPassword", "pass2", "txtConfirmPassword", "pass2", "btnSubmit", "x"));
        Assert.Equal("Password Changed Successfully.......", user.Alert);

        // Only the new password logs in now.
        await user.LogIn(userName, "pass1");
        Assert.Equal("Invalid Username and Password.", user.Alert);
        await user.LogIn(userName, "pass2");
        Assert.EndsWith("home.aspx", user.Url.AbsolutePath);

        await user.Get("ChangePassword.aspx");
        user.EndSession();
        // With the session ended, the change is not made and the post goes to index.aspx.
        await user.Post(Fields("txtOldPassword", "pass2", "txtNewPassword", "pass3", "txtConfirmPassword", "pass3", "btnSubmit", "x"));
        Assert.EndsWith("index.aspx", user.Url.AbsolutePath);
    }
}
