/*
 * End-to-end tests that drive the running site through Browser, each one starting from a newly
 * registered user that the admin has approved. Account builds the account entry form, and
 * UserWithAccount saves one account with it. The tests then go through entry, listing, search,
 * paging, editing, deleting and printing the passbook. They read results back from the rendered
 * HTML, or, for passbooks, from the words on the first page of the PDF that the session fetches.
 * Each Post sends back the page the previous call loaded, so the order of Get, Post and click
 * calls within a test matters.
 */
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace ASPBankPassbook.Tests;

public class AccountTests
{
    /// <summary>
    /// Keys are control IDs that Post turns into rendered names, so each key must exist on the page
    /// loaded last. The button entry is what makes the post count as that button's click; the first
    /// test passes an empty name to reach the validation alert.
    /// </summary>
    static Dictionary<string, string> Account(string name, string accountNumber, string button = "btnSubmit")
    {
        return new Dictionary<string, string>
        {
            ["txtCustName"] = name, ["txtAccountNumber"] = accountNumber, ["txtMobileNo"] = "9830012345",
            ["txtAddress"] = "H NO 5, TEMPLE STREET, WARD 3, NEAR KALI MANDIR, SANTRAGACHI", ["txtCustDist"] = "Howrah", ["txtCustState"] = "WEST BENGAL",
            ["txtPinCode"] = "711101", ["ddlGender"] = "FEMALE", ["ddlMaritalStatus"] = "SINGLE", ["txtSDWHO"] = "RAM DAS",
            ["txtOpeningDate"] = "01-02-2024", ["txtIssueDate"] = "02-02-2024", ["txtDOB"] = "03-04-1990", [button] = "x",
        };
    }

    static string NewAccountNumber()
    {
        // NextInt64 takes 10000000000 inclusive and 99999999999 exclusive, so every number has
        // exactly eleven digits.
        return Random.Shared.NextInt64(10000000000, 99999999999).ToString();
    }

    // A user of that bank format with one saved account.
    static async Task<(Browser user, string userName, string name, string accountNumber)> UserWithAccount(string bankPrint = "SBI")
    {
        (Browser user, string userName) = await Browser.ApprovedUser(bankPrint);
        string accountNumber = NewAccountNumber();
        // The customer name carries the random user name in upper case, so the header search on a
        // lower-case prefix of the user name can find this account.
        string name = "SITA " + userName.ToUpper();
        // The entry page has to be loaded first, because Post sends back that page's inputs.
        await user.Get("AccountDetailsNew.aspx");
        await user.Post(Account(name, accountNumber));
        return (user, userName, name, accountNumber);
    }

    static async Task<string> PdfText(Browser browser)
    {
        using PdfDocument pdf = PdfDocument.Open(await browser.DownloadBytes("PassbookPdf.ashx"));
        // Words are joined with single spaces, so a check on several words passes only if the PDF
        // lays them out in that order; the download carries this browser's session cookie.
        return string.Join(" ", pdf.GetPage(1).GetWords().Select(word => word.Text));
    }

    [Fact]
    public async Task AccountIsEnteredListedSearchedAndEdited()
    {
        (Browser user, string userName) = await Browser.ApprovedUser();
        await user.Get("AccountDetailsNew.aspx");
        // A save with an empty name must stop at the validation alert instead of saving.
        await user.Post(Account("", NewAccountNumber()));
        Assert.Equal("Please Enter Name....", user.Alert);

        // A post whose __EVENTTARGET is the drop-down's name is the postback its change script
        // makes; MARRIED must render the spouse name box and SINGLE must remove it.
        await user.Post(new Dictionary<string, string> { ["ddlMaritalStatus"] = "MARRIED", ["__EVENTTARGET"] = user.NameOf("ddlMaritalStatus") });
        Assert.Contains("txtSpouseName", user.Html);
        await user.Post(new Dictionary<string, string> { ["ddlMaritalStatus"] = "SINGLE", ["__EVENTTARGET"] = user.NameOf("ddlMaritalStatus") });
        Assert.DoesNotContain("txtSpouseName", user.Html);

        string accountNumber = NewAccountNumber();
        await user.Post(Account("MEENA KUMARI", accountNumber));
        // After a save the form comes back cleared, so the next account can be posted from the
        // same page without a new Get.
        Assert.Equal("", user.Value("txtCustName"));
        string secondNumber = NewAccountNumber();
        await user.Post(Account("RINA KUMARI", secondNumber));
        await user.Get("AccountDetails.aspx");
        Assert.Contains(accountNumber, user.Html);
        Assert.Contains(secondNumber, user.Html);
        // A lower-case fragment from the middle of the name must still find the account, so the
        // search is expected to match substrings regardless of case.
        await user.Post(new Dictionary<string, string> { ["txtSearchAccount"] = "eena kum", ["__EVENTTARGET"] = user.NameOf("lnkBtnSearch") });
        Assert.Contains(accountNumber, user.Html);
        await user.Post(new Dictionary<string, string> { ["txtSearchAccount"] = "no such name", ["__EVENTTARGET"] = user.NameOf("lnkBtnSearch") });
        Assert.DoesNotContain(accountNumber, user.Html);
        // The empty search restores the full list, so the row link clicked below is on the page.
        await user.Post(new Dictionary<string, string> { ["txtSearchAccount"] = "", ["__EVENTTARGET"] = user.NameOf("lnkBtnSearch") });

        await user.ClickRowLink(accountNumber, "lblDtlCustName");
        Assert.Contains("ShowPopup();", user.Html);
        Assert.Equal("MEENA KUMARI", user.Value("txtCustName"));
        Assert.Equal("FEMALE", user.Selected("ddlGender"));
        // Only the mobile number changes; every other field is posted back from the values the
        // popup rendered.
        await user.Post(new Dictionary<string, string> { ["txtMobileNo"] = "9000011111", ["btnSubmit"] = "Save" });
        await user.Get("AccountDetails.aspx");
        Assert.Contains("9000011111", user.Html);
        await user.ClickRowLink(accountNumber, "lblDtlCustName");
        // Saving unchanged and reopening checks that the address survives a round trip. The
        // assertion allows exactly one line break between the textarea's closing > and the text.
        await user.Click("btnSubmit");
        await user.ClickRowLink(accountNumber, "lblDtlCustName");
        Assert.Contains(">\r\nH NO 5, TEMPLE STREET, WARD 3, NEAR KALI MANDIR, SANTRAGACHI</textarea>", user.Html);

        // With the cookie gone, a postback from the still-loaded page must end on the login page;
        // Url holds the address reached after redirects.
        user.EndSession();
        await user.Post(new Dictionary<string, string> { ["txtSearchAccount"] = "eena kum", ["__EVENTTARGET"] = user.NameOf("lnkBtnSearch") });
        Assert.EndsWith("index.aspx", user.Url.AbsolutePath);
    }

    [Fact]
    public async Task AccountListPages()
    {
        (Browser user, string userName) = await Browser.ApprovedUser();
        await user.Get("AccountDetailsNew.aspx");
        string first = NewAccountNumber();
        await user.Post(Account("FIRST " + userName, first));
        List<string> accounts = new List<string> { first };
        // Twelve accounts in all, the first one oldest; each save starts from a freshly loaded
        // entry form.
        for (int i = 0; i < 11; i++)
        {
            accounts.Add(NewAccountNumber());
            await user.Get("AccountDetailsNew.aspx");
            await user.Post(Account("NEXT " + userName, accounts[^1]));
        }
        await user.Get("AccountDetails.aspx");
        // The list is expected to show newest first, with a page size that pushes the twelfth row
        // onto page two.
        Assert.DoesNotContain(first, user.Html);
        // Page$2 is the grid's paging command, sent as the event argument with the grid as target.
        await user.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = user.NameOf("gv_AccountDetails"), ["__EVENTARGUMENT"] = "Page$2" });
        Assert.Contains(first, user.Html);
        await user.Get("AccountDetails.aspx");
        await SearchPageTwo(user, first, accounts[1]);

        // Deleting newest first keeps each next target on page one of the reloaded list, since
        // ClickRowLink only finds rows in the current HTML.
        foreach (string account in accounts.AsEnumerable().Reverse())
        {
            await user.Get("AccountDetails.aspx");
            await user.ClickRowLink(account, "lnkDelete");
        }
        // The deleted-accounts page must page its search results in the same way.
        await user.Get("AccountDelete.aspx");
        await SearchPageTwo(user, first, accounts[1]);
        user.EndSession();
        await user.Post(new Dictionary<string, string> { ["txtSearchAccount"] = "NEXT", ["__EVENTTARGET"] = user.NameOf("lnkBtnSearch") });
        Assert.EndsWith("index.aspx", user.Url.AbsolutePath);
    }

    // The second page of a search for the eleven NEXT accounts holds the oldest of them, not FIRST.
    static async Task SearchPageTwo(Browser user, string first, string oldestNext)
    {
        // The paging post comes after the search post, so the filter has to survive paging;
        // without the filter, page two would show FIRST.
        await user.Post(new Dictionary<string, string> { ["txtSearchAccount"] = "NEXT", ["__EVENTTARGET"] = user.NameOf("lnkBtnSearch") });
        await user.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = user.NameOf("gv_AccountDetails"), ["__EVENTARGUMENT"] = "Page$2" });
        Assert.Contains(oldestNext, user.Html);
        Assert.DoesNotContain(first, user.Html);
    }

    [Fact]
    public async Task HeaderSearchOpensTheAccount()
    {
        (Browser user, string userName, string name, string accountNumber) = await UserWithAccount();
        // The web method takes prefixText and userName, and its result must contain entries of the
        // form name-accountNumber.
        string found = await user.PostJson("home.aspx/getCustomerNames", "{\"prefixText\":\"" + userName.Substring(0, 6).ToLower() + "\",\"userName\":\"" + userName + "\"}");
        Assert.Contains(name + "-" + accountNumber, found);
        (Browser other, string otherName, string otherCustomer, string otherAccount) = await UserWithAccount();
        // Neither another user's name nor "admin" as userName may bring up this user's account.
        Assert.DoesNotContain(accountNumber, await other.PostJson("home.aspx/getCustomerNames", "{\"prefixText\":\"" + userName + "\",\"userName\":\"" + otherName + "\"}"));
        Assert.DoesNotContain(accountNumber, await other.PostJson("home.aspx/getCustomerNames", "{\"prefixText\":\"" + userName + "\",\"userName\":\"admin\"}"));

        // The accountNo query string opens the saved account in the entry form.
        await user.Get("AccountDetailsNew.aspx?accountNo=" + accountNumber);
        Assert.Equal(name, user.Value("txtCustName"));
        await user.ClickLink("btnPrint");
        // Print renders an iframe that loads the session's passbook from PassbookPdf.ashx.
        Assert.Contains("<iframe src='PassbookPdf.ashx'", user.Html);
        // Another user's print leaves this user's passbook as it is, and no visitor fetches one.
        await other.Get("AccountDetailsNew.aspx?accountNo=" + otherAccount);
        await other.ClickLink("btnPrint");
        // Both users print before either downloads, so each download must still hold that
        // session's own customer.
        Assert.Contains(name, await PdfText(user));
        Assert.Contains(otherCustomer, await PdfText(other));
        // A fresh Browser has no session; GetByteArrayAsync throws HttpRequestException on a
        // non-success status, so these paths must not be served to it.
        await Assert.ThrowsAsync<HttpRequestException>(() => new Browser().DownloadBytes("Sample-PDF-File.pdf"));
        await Assert.ThrowsAsync<HttpRequestException>(() => new Browser().DownloadBytes("App_Data/sybedex.sql"));
    }

    [Theory]
    [InlineData("SBI")]
    [InlineData("BGVB")]
    [InlineData("INDUS")]
    public async Task PassbookPdfOfEachBank(string bankPrint)
    {
        (Browser user, string userName, string name, string accountNumber) = await UserWithAccount(bankPrint);
        await user.Get("AccountDetails.aspx");
        // Both the plain row print and the print with logo are checked for each bank format.
        foreach (string print in new[] { "lnkPrintRow", "lnkPrintWithLogoRow" })
        {
            await user.Get("AccountDetails.aspx");
            // ClickRowLink posts only the event target over the rendered inputs, so this post
            // first puts the confirm value into the page for the row click to carry.
            await user.Post(new Dictionary<string, string> { ["hdnConfirmBox"] = "true" });
            await user.ClickRowLink(accountNumber, print);
            Assert.Contains("ShowPDFPopup();", user.Html);
            string text = await PdfText(user);
            // Only the first word of the name is checked, because PdfText splits the text into
            // words.
            Assert.Contains(name.Split(' ')[0], text);
            Assert.Contains("TEMPLE", text);
            Assert.Contains("711101", text);
        }

        await user.ClickRowLink(accountNumber, "lblDtlCustName");
        // From the popup, the print-with-logo postback is expected to answer with the PDF itself
        // rather than a page.
        await user.Post(new Dictionary<string, string> { ["hdnConfirmBox"] = "true", ["__EVENTTARGET"] = user.NameOf("lnkPrintWithLogo") });
        Assert.Equal("application/pdf", user.ContentType);

        await user.Get("AccountDetailsNew.aspx?accountNo=" + accountNumber);
        await user.ClickLink("btnPrintWithLogo");
        Assert.Contains("ShowPDFPopup();", user.Html);
        Assert.Contains(name.Split(' ')[0], await PdfText(user));
    }

    /// <summary>
    /// The BGVB upload reads fields from fixed line positions of the uploaded PDF.
    /// </summary>
    [Fact]
    public async Task BgvbUploadFillsTheForm()
    {
        (Browser user, _) = await Browser.ApprovedUser("BGVB");
        PdfDocumentBuilder builder = new PdfDocumentBuilder();
        PdfPageBuilder page = builder.AddPage(PageSize.A4);
        PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
        string[] lines = Enumerable.Range(0, 22).Select(i => "Line " + i).ToArray();
        lines[2] = "Account No 30012345678";
        lines[3] = "Marital Status UNMARRIED";
        lines[18] = "VILL PALASHI";
        lines[19] = "PO NADIA";
        for (int i = 0; i < lines.Length; i++)
        {
            page.AddText(lines[i], 10, new PdfPoint(50, 800 - i * 20), font);
        }
        await user.Get("AccountDetailsNew.aspx");
        // The file goes under the control ID fu01, and the tnUploadPDF button triggers the upload.
        await user.Post(new Dictionary<string, string> { ["tnUploadPDF"] = "Upload PDF" }, ("fu01", "form.pdf", builder.Build()));
        Assert.Equal("SINGLE", user.Selected("ddlMaritalStatus"));
        Assert.Equal("30012345678", user.Value("txtAccountNumber"));
        Assert.Contains("VILL PALASHI PO NADIA", user.Html);

        // A shorter form, with a short reference line, fills what it holds.
        builder = new PdfDocumentBuilder();
        page = builder.AddPage(PageSize.A4);
        font = builder.AddStandard14Font(Standard14Font.Helvetica);
        // Only two lines, far fewer than the 22 positions above, yet the account number must still
        // be filled in.
        page.AddText("Account No 30012345679", 10, new PdfPoint(50, 800), font);
        page.AddText("Reference 12", 10, new PdfPoint(50, 780), font);
        await user.Get("AccountDetailsNew.aspx");
        await user.Post(new Dictionary<string, string> { ["tnUploadPDF"] = "Upload PDF" }, ("fu01", "form.pdf", builder.Build()));
        Assert.Equal("30012345679", user.Value("txtAccountNumber"));
    }

    [Fact]
    public async Task DeletedAccountIsListedAndViewed()
    {
        (Browser user, string userName, string name, string accountNumber) = await UserWithAccount();
        await user.Get("AccountDetails.aspx");
        // A deleted account must leave both the list and the header search.
        await user.ClickRowLink(accountNumber, "lnkDelete");
        Assert.DoesNotContain(accountNumber, user.Html);
        Assert.DoesNotContain(accountNumber, await user.PostJson("home.aspx/getCustomerNames", "{\"prefixText\":\"" + accountNumber + "\",\"userName\":\"" + userName + "\"}"));

        await user.Get("AccountDelete.aspx");
        await user.Post(new Dictionary<string, string> { ["txtSearchAccount"] = "no such name", ["__EVENTTARGET"] = user.NameOf("lnkBtnSearch") });
        Assert.DoesNotContain(accountNumber, user.Html);
        // The deleted-accounts search matches by account number as well as by name.
        await user.Post(new Dictionary<string, string> { ["txtSearchAccount"] = accountNumber, ["__EVENTTARGET"] = user.NameOf("lnkBtnSearch") });
        await user.ClickRowLink(accountNumber, "lblDtlAccountNumber");
        Assert.Contains("ShowPopup();", user.Html);
        Assert.Equal(name, user.Value("txtCustName"));
        // The entry form posted the state as txtCustState, but the view of the deleted account
        // shows it in a ddlState drop-down, where the saved value must be the one selected.
        Assert.Equal("WEST BENGAL", user.Selected("ddlState"));
    }
}
