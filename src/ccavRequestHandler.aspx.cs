/*
 * On the first load, builds a payment request string and encrypts it with CCACrypto and the
 * working key. The string holds a tick-based tid, the merchant id, a random order id, a fixed
 * amount and currency, redirect and cancel URLs, billing fields, and empty delivery and
 * merchant-parameter fields. The encrypted text and the access code are public fields, so the page
 * markup can read them. Postbacks skip the build entirely.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using System.Text;
using CCA.Util;

namespace ASPBankPassbook
{
    public partial class ccavRequestHandler : System.Web.UI.Page
    {
        /// <summary>
        /// Shared by Page_Load for the single Encrypt call.
        /// </summary>
        CCACrypto ccaCrypto = new CCACrypto();
        string workingKey = "YOUR_WORKING_KEY";//put in the 32bit alphanumeric key in the quotes provided here
        string ccaRequest = "";
        public string iframeSrc = "";
        public string strEncRequest = "";
        public string orderId = string.Empty;
        public string strAccessCode = "YOUR_ACCESS_CODE";// put the access key in the quotes provided here.

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Collects posted form fields as name=value& pairs, skipping null names and those
                // starting with an underscore, such as ASP.NET's hidden state fields.
                foreach (string name in Request.Form)
                {
                    if (name != null)
                    {
                        if (!name.StartsWith("_"))
                        {
                            ccaRequest = ccaRequest + name + "=" + Request.Form[name] + "&";
                        }
                    }
                }
                // Nine decimal digits from RandomDigits; leading zeros are kept because the value
                // stays a string.
                orderId = RandomDigits(9);
                DateTime x = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTimeKind.Utc);
                // Ticks count 100-nanosecond intervals, so tid differs between requests made even
                // a moment apart.
                long unixTimestamp = DateTime.Now.ToUniversalTime().Ticks;


                string billingName = "Test Customer";
                string billingAddress = "Sample Street";
                string billingCity = "Sample City";
                string billingState = "WB";
                string billingZip = "000000";
                string billingCountry = "India";
                string billingTel = "1234567890";
                string billingEmail = "customer@mail.example";

                StringBuilder sb = new StringBuilder();
                sb.Append("tid=" + unixTimestamp.ToString());
                sb.Append("&merchant_id=YOUR_MERCHANT_ID&");
                sb.Append("order_id=" + orderId.ToString());
                sb.Append("&amount=1.00&currency=INR&redirect_url=http://portal.example/ccavResponseHandler.aspx&cancel_url=http://portal.example/Error.aspx&");
                sb.Append("billing_name=" + billingName.ToString());
                sb.Append("&billing_address=" + billingAddress.ToString());
                sb.Append("&billing_city=" + billingCity.ToString());
                sb.Append("&billing_state=" + billingState.ToString());
                sb.Append("&billing_zip=" + billingZip.ToString());
                sb.Append("&billing_country=" + billingCountry.ToString());
                sb.Append("&billing_tel=" + billingTel.ToString());
                sb.Append("&billing_email=" + billingEmail.ToString());
                // Every delivery and merchant-parameter key is sent with an empty value.
                sb.Append("&delivery_name=&delivery_address=&delivery_city=&delivery_state=&delivery_zip=&delivery_country=&delivery_tel=&merchant_param1=&merchant_param2=&merchant_param3=&merchant_param4=&merchant_param5=&promo_code=&customer_identifier=&");


                ccaRequest = sb.ToString();
                // What is encrypted is the string built in sb; the result is held in
                // strEncRequest.
                strEncRequest = ccaCrypto.Encrypt(ccaRequest, workingKey);
            }
        }

        /// <summary>
        /// Builds a string of length decimal digits from a cryptographic random source. Bytes of
        /// 250 and above are redrawn, so that bytes 0 to 249 give each digit exactly 25 ways to
        /// occur. For example, byte 137 gives digit 7, while byte 252 is discarded and drawn again.
        /// A length of zero or less returns an empty string.
        /// </summary>
        public string RandomDigits(int length)
        {
            string s = string.Empty;
            using (var random = new RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[1];
                for (int i = 0; i < length; i++)
                {
                    do
                    {
                        random.GetBytes(buffer);
                    } while (buffer[0] >= 250);
                    s = String.Concat(s, (buffer[0] % 10).ToString());
                }
            }
            return s;
        }
    }
}
