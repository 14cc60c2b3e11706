/*
 * Decrypts the posted encResp field with the working key and splits the result into name/value
 * pairs, which it writes to the response as one "key = value" HTML line each.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using CCA.Util;

namespace ASPBankPassbook
{
    public partial class ccavResponseHandler : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string workingKey = "YOUR_WORKING_KEY";//put in the 32bit alphanumeric key in the quotes provided here	
            
            CCACrypto ccaCrypto = new CCACrypto();
            string encResponse = ccaCrypto.Decrypt(Request.Form["encResp"], workingKey);
            NameValueCollection Params = new NameValueCollection();
            // For example, "a=1&b=&c" gives a with "1" and b with an empty value. c is skipped
            // because it has no '='. Text after a second '=' in one segment is dropped.
            string[] segments = encResponse.Split('&');
            foreach (string seg in segments)
            {
                string[] parts = seg.Split('=');
                if (parts.Length > 1)
                {
                    string Key = parts[0].Trim();
                    string Value = parts[1].Trim();
                    // NameValueCollection.Add on an existing key keeps both values, and Params[i]
                    // returns them joined by commas.
                    Params.Add(Key, Value);
                }
            }

            for (int i = 0; i < Params.Count; i++)
            {
                Response.Write(Params.Keys[i] + " = " + Params[i] + "<br>");
            }
        }
    }
}
