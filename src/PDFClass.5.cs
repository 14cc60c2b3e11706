/*
 * Gives PDFClass a parameterless constructor and a method that hands its entry straight to
 * createINDUSPDFUrl without doing any work of its own.
 */
using ASPBankPassbook;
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

        public void createWithLogoINDUSPDFUrl(newEntryEntity entity)
        {
            createINDUSPDFUrl(entity);
        }
    }
}
