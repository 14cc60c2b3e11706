/*
 * Plays the part of a web browser for the WebForms site at a fixed local address. Every Get and
 * Post passes through Load, which records the body, content type and final URL, and fails the test
 * on a non-success status. The next Post starts from the inputs, selects and textareas of that
 * recorded HTML, overrides them with the given fields, and posts them back to the recorded URL.
 * Control IDs become rendered names by searching the same HTML, so each call depends on the page
 * the previous call loaded. Each instance has its own cookie container and so its own session; the
 * static helpers use a second instance for admin steps.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using Xunit;

namespace ASPBankPassbook.Tests;

// Drives the started site as a browser does: GET a page, post it back with every input it
// rendered, follow redirects, keep the session cookie.
public class Browser
{
    /// <summary>
    /// The site must already be running at this address when the tests start.
    /// </summary>
    public const string Site = "http://127.0.0.1:8080/";
    public const string AdminPassword = "admin@123";

    /// <summary>
    /// The handler shares this container, which is how EndSession can expire the session cookie.
    /// </summary>
    readonly CookieContainer cookies = new CookieContainer();
    readonly HttpClient http;

    public Browser()
    {
        // HttpClientHandler follows redirects by default, so Load sees the final page, and its
        // RequestUri is the address reached.
        http = new HttpClient(new HttpClientHandler { CookieContainer = cookies }) { BaseAddress = new Uri(Site) };
    }

    public string Html { get; private set; }
    public byte[] Bytes { get; private set; }
    public string ContentType { get; private set; }
    public Uri Url { get; private set; }

    /// <summary>
    /// Scripts are removed before tags, so that script bodies stay out of the failure message built
    /// in Load.
    /// </summary>
    public string Text => WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(Html, "<script.*?</script>", "", RegexOptions.Singleline), "<[^>]+>", " "));

    // The last alert() that the page's startup script raises.
    public string Alert => Regex.Matches(Html, @"alert\('((?:[^'\\]|\\.)*)'\)").LastOrDefault()?.Groups[1].Value;

    public async Task<Browser> Get(string page)
    {
        return await Load(await http.GetAsync(page));
    }

    // Posts the page back; fields and files are named by control ID.
    public async Task<Browser> Post(Dictionary<string, string> fields, params (string id, string fileName, byte[] content)[] files)
    {
        // Field keys go through NameOf, so keys beginning with "__" pass through as they are.
        Dictionary<string, string> form = Inputs();
        foreach (KeyValuePair<string, string> field in fields)
        {
            form[NameOf(field.Key)] = field.Value;
        }
        MultipartFormDataContent content = new MultipartFormDataContent();
        foreach (KeyValuePair<string, string> field in form)
        {
            content.Add(new StringContent(field.Value), field.Key);
        }
        foreach (var file in files)
        {
            ByteArrayContent bytes = new ByteArrayContent(file.content);
            bytes.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            content.Add(bytes, NameOf(file.id), file.fileName);
        }
        // The post goes to the URL of the page loaded last, as a WebForms postback does.
        return await Load(await http.PostAsync(Url, content));
    }

    public Task<Browser> Click(string buttonId)
    {
        // Any nonempty value works; the button's name being present in the post is what marks the
        // click.
        return Post(new Dictionary<string, string> { [buttonId] = "x" });
    }

    // A LinkButton posts back through __doPostBack with its name as the event target.
    public Task<Browser> ClickLink(string linkId, string argument = "")
    {
        // The href holds __doPostBack with its quotes encoded as &#39;. The target must end in
        // $linkId, and the argument must match exactly; for a target such as a$b$btnPrint, group 1
        // is the whole of a$b$btnPrint.
        string target = Regex.Match(Html, @"__doPostBack\(&#39;([^&]*\$" + Regex.Escape(linkId) + @")&#39;,&#39;" + Regex.Escape(argument) + "&#39;").Groups[1].Value;
        Assert.False(string.IsNullOrEmpty(target), "no link " + linkId);
        return Post(new Dictionary<string, string> { ["__EVENTTARGET"] = target, ["__EVENTARGUMENT"] = argument });
    }

    // Submits a plain HTML form of the page to its action, as its script or its button does.
    public async Task<Browser> SubmitForm(string formName)
    {
        // Only the form's input tags are sent, URL-encoded, to its action resolved against the
        // current URL; selects and textareas are left out.
        Match form = Regex.Match(Html, "<form([^>]*(?:id|name)=\"" + formName + "\"[^>]*)>(.*?)</form>", RegexOptions.Singleline);
        Assert.True(form.Success, "no form " + formName);
        var fields = Regex.Matches(form.Groups[2].Value, "<input[^>]*>")
            .Where(input => Attribute(input.Value, "name") != null)
            .Select(input => new KeyValuePair<string, string>(Attribute(input.Value, "name"), Attribute(input.Value, "value") ?? ""));
        return await Load(await http.PostAsync(new Uri(Url, Attribute(form.Groups[1].Value, "action")), new FormUrlEncodedContent(fields)));
    }

    // Forgets the session cookie, as when the session has ended on the server; the page stays.
    public void EndSession()
    {
        foreach (Cookie cookie in cookies.GetAllCookies())
        {
            // An expired cookie is no longer sent, while Html and Url stay as they were, so the
            // next Post comes from the old page without a session.
            cookie.Expired = true;
        }
    }

    // What the page's view state holds, as text.
    public string ViewState => System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(Attribute(Regex.Match(Html, "<input[^>]*id=\"__VIEWSTATE\"[^>]*>").Value, "value")));

    public async Task<byte[]> DownloadBytes(string path)
    {
        // This neither touches Html nor checks content type; a non-success status throws
        // HttpRequestException.
        return await http.GetByteArrayAsync(path);
    }

    public async Task<string> PostJson(string path, string json)
    {
        // The status is not checked here; the body is returned whatever the status.
        HttpResponseMessage response = await http.PostAsync(path, new StringContent(json, System.Text.Encoding.UTF8, "application/json"));
        return await response.Content.ReadAsStringAsync();
    }

    // Clicks the LinkButton linkId in the grid row that shows rowText.
    public Task<Browser> ClickRowLink(string rowText, string linkId)
    {
        // Only rows whose opening tag is exactly <tr> match, and the first row containing rowText
        // wins, so rowText should be unique on the page.
        Match row = Regex.Matches(Html, "<tr>.*?</tr>", RegexOptions.Singleline).FirstOrDefault(tr => tr.Value.Contains(rowText));
        Assert.True(row != null, "no row with " + rowText);
        // The link ID must follow a $ and end right before the closing &#39;, so that btnX does
        // not match lnkbtnX.
        string target = Regex.Match(row.Value, @"__doPostBack\(&#39;([^&]*\$" + Regex.Escape(linkId) + ")&#39;").Groups[1].Value;
        Assert.False(string.IsNullOrEmpty(target), "no link " + linkId + " in the row of " + rowText);
        return Post(new Dictionary<string, string> { ["__EVENTTARGET"] = target, ["__EVENTARGUMENT"] = "" });
    }

    public string Selected(string id)
    {
        // The ID may carry any prefix ending in _, as client IDs in containers do. This returns
        // empty when no option is marked selected, and it needs selected to come before value in
        // the option tag.
        Match select = Regex.Match(Html, "<select[^>]*id=\"(?:[^\"]*_)?" + Regex.Escape(id) + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
        return Regex.Match(select.Groups[1].Value, "<option selected=\"selected\" value=\"([^\"]*)\"").Groups[1].Value;
    }

    public string Value(string id)
    {
        Match input = Regex.Match(Html, "<input[^>]*id=\"(?:[^\"]*_)?" + Regex.Escape(id) + "\"[^>]*>");
        // This returns empty when the input is missing or has no value attribute; the value is
        // HTML-decoded.
        return WebUtility.HtmlDecode(Regex.Match(input.Value, "value=\"([^\"]*)\"").Groups[1].Value);
    }

    public string NameOf(string id)
    {
        if (id.StartsWith("__"))
        {
            return id;
        }
        // Inputs are found by their name attribute, either exactly id or ending in $id.
        // LinkButtons have no name, so they fall back to the __doPostBack target.
        Match name = Regex.Match(Html, "name=\"((?:[^\"]*\\$)?" + Regex.Escape(id) + ")\"");
        if (!name.Success)
        {
            name = Regex.Match(Html, @"__doPostBack\(&#39;((?:[^&]*\$)?" + Regex.Escape(id) + ")&#39;");
        }
        Assert.True(name.Success, "no control " + id + " on " + Url);
        return name.Groups[1].Value;
    }

    async Task<Browser> Load(HttpResponseMessage response)
    {
        // The body is read before the status check, so a failure message can show the page text.
        Bytes = await response.Content.ReadAsByteArrayAsync();
        Html = System.Text.Encoding.UTF8.GetString(Bytes);
        ContentType = response.Content.Headers.ContentType?.MediaType;
        Url = response.RequestMessage.RequestUri;
        Assert.True(response.IsSuccessStatusCode, $"{(int)response.StatusCode} at {Url}: {Text}");
        return this;
    }

    Dictionary<string, string> Inputs()
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(Html, "<input[^>]*>"))
        {
            // A tag without a type counts as text. Buttons, images and files are left out, and so
            // are checkboxes and radios whose tag does not contain "checked".
            string type = Attribute(input.Value, "type") ?? "text";
            string name = Attribute(input.Value, "name");
            bool isChoice = type == "checkbox" || type == "radio";
            if (name == null || type == "submit" || type == "button" || type == "image" || type == "file" || (isChoice && !input.Value.Contains("checked")))
            {
                continue;
            }
            // A checked box without a value attribute posts "on".
            form[name] = Attribute(input.Value, "value") ?? (isChoice ? "on" : "");
        }
        foreach (Match select in Regex.Matches(Html, "<select[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            MatchCollection options = Regex.Matches(select.Groups[2].Value, "<option([^>]*)>");
            // As in a browser, a single select with no option marked selected posts its first
            // option.
            Match chosen = options.FirstOrDefault(option => option.Value.Contains("selected")) ?? options.FirstOrDefault();
            if (chosen != null)
            {
                form[WebUtility.HtmlDecode(select.Groups[1].Value)] = Attribute(chosen.Value, "value") ?? "";
            }
        }
        foreach (Match area in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
        {
            // All leading CR and LF are trimmed from the text, so the line break ASP.NET renders
            // after the opening tag is not posted back as part of the value.
            form[WebUtility.HtmlDecode(area.Groups[1].Value)] = WebUtility.HtmlDecode(area.Groups[2].Value.TrimStart('\r', '\n'));
        }
        return form;
    }

    static string Attribute(string tag, string name)
    {
        // The whitespace before the name keeps name from matching inside data-name; only
        // double-quoted values are found, and null means the attribute is absent.
        Match value = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
        return value.Success ? WebUtility.HtmlDecode(value.Groups[1].Value) : null;
    }

    // Logs in at the login page and lands wherever the site sends the user.
    public async Task<Browser> LogIn(string userName, string password)
    {
        await Get("index.aspx");
        return await Post(new Dictionary<string, string> { ["txtUserName"] = userName, ["txtPassword"] = password, ["btnLogin"] = "Login" });
    }

    // Registers a new user at NewUser.aspx and returns its user name.
    public async Task<string> Register(string bankPrint = "SBI")
    {
        // A "u" followed by ten hex digits of a new GUID, eleven characters in all.
        string userName = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
        await Get("NewUser.aspx");
        // bankPrint picks the passbook format that later prints for this user.
        await Post(new Dictionary<string, string>
        {
            ["txtUserName"] = userName, ["txtPassword"] = "pass1", ["txtFirstName"] = "Ravi", ["txtLastName"] = "Kumar",
            ["txtMobileNumber"] = "9" + Random.Shared.Next(100000000, 999999999),
            ["txtEmailId"] = userName + "@mail.example", ["ddlBankPrint"] = bankPrint, ["txtBranchName"] = "MAIN BRANCH",
            ["txtBranchAddress"] = "1 STATION ROAD*TOWN*DISTRICT", ["txtBranchCode"] = "0001", ["txtIFSCCode"] = "BANK0000001",
            ["txtMICRCode"] = "700000001", ["btnLogin"] = "Register",
        });
        return userName;
    }

    // A new user of that bank format, approved by the admin and logged in.
    public static async Task<(Browser user, string userName)> ApprovedUser(string bankPrint = "SBI")
    {
        Browser user = new Browser();
        string userName = await user.Register(bankPrint);
        // Approval uses a separate Browser, so the admin session and the user's session never
        // share cookies.
        Browser admin = await new Browser().LogIn("admin", AdminPassword);
        await admin.Get("UserApproval.aspx");
        await admin.ClickRowLink(userName, "lnkApprove");
        await user.LogIn(userName, "pass1");
        // Approved users land on home.aspx after login; anything else fails here.
        Assert.EndsWith("home.aspx", user.Url.AbsolutePath);
        return (user, userName);
    }

    // The admin sets the user's expiry in the past, in UserDetails; returns the admin's browser.
    public static async Task<Browser> Expire(string userName)
    {
        Browser admin = await new Browser().LogIn("admin", AdminPassword);
        await admin.Get("UserAllList.aspx");
        await admin.ClickRowLink(userName, "lblDtlUserName");
        // The expiry date is posted through the user's edit popup, reached from the all-users
        // list.
        await admin.Post(new Dictionary<string, string> { ["txtExpiredDate"] = "01-01-2020", ["btnSubmit"] = "Save" });
        return admin;
    }
}
