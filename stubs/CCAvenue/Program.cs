// Stand-in for the payment gateway, a billing service that can't be had here. It takes the posted
// order, reads it with the shop's working key through CCACrypto, and answers unpaid, always: it
// posts the encrypted answer for that order back to the path of the order's redirect_url at the
// shop address of its own settings (this machine's site).
using System.Net;
using System.Web;
using CCA.Util;

WebApplication app = WebApplication.CreateBuilder(args).Build();
string workingKey = app.Configuration["WorkingKey"];
string shopAddress = app.Configuration["ShopAddress"];

app.MapPost("/transaction", async (HttpRequest request) =>
{
    IFormCollection form = await request.ReadFormAsync();
    CCACrypto crypto = new CCACrypto();
    var order = HttpUtility.ParseQueryString(crypto.Decrypt(form["encRequest"], workingKey));
    string answer = "order_id=" + order["order_id"] + "&order_status=Failure&status_message=Not paid&currency="
        + order["currency"] + "&amount=" + order["amount"];
    string target = shopAddress.TrimEnd('/') + new Uri(order["redirect_url"]).AbsolutePath;
    return Results.Content("<html><body><form name=\"redirect\" method=\"post\" action=\"" + WebUtility.HtmlEncode(target) + "\">"
        + "<input type=\"hidden\" name=\"encResp\" value=\"" + crypto.Encrypt(answer, workingKey) + "\" /></form>"
        + "<script type=\"text/javascript\">document.redirect.submit();</script></body></html>", "text/html");
});

app.Run();
