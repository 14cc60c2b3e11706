using System;
using System.Web;
using System.Web.SessionState;

namespace ASPBankPassbook
{
    /// <summary>
    /// Hands the session its own passbook PDF, the file that PDFClass last wrote for it, to the
    /// print preview's iframe.
    /// </summary>
    public class PassbookPdf : IHttpHandler, IReadOnlySessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "application/pdf";
            context.Response.TransmitFile(PDFClass.FilePath);
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
