using ASPBankPassbook;
using System.IO;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Drawing.Printing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ASPBankPassbook
{
    public partial class PDFClass
    {
        public PDFClass()
        {
        }

        /// <summary>
        /// The file that each create method writes the passbook to: one for each session, in
        /// App_Data, which the site does not serve, so that users printing at the same time write
        /// files of their own and PassbookPdf.ashx hands each session its own.
        /// </summary>
        public static string FilePath
        {
            get { return Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", "Passbook-" + HttpContext.Current.Session.SessionID + ".pdf"); }
        }

        public void createWithLogoINDUSPDFUrl(newEntryEntity entity)
        {
            createINDUSPDFUrl(entity);
        }
    }
}
