// Stand-in for PdfiumViewer's PdfDocument, which sends a PDF to a printer (a device): it hands
// back an empty PrintDocument, so printing goes to whatever printer the machine has.
using System;
using System.Drawing.Printing;

namespace PdfiumViewer
{
    public class PdfDocument : IDisposable
    {
        public static PdfDocument Load(string path)
        {
            return new PdfDocument();
        }

        public PrintDocument CreatePrintDocument()
        {
            return new PrintDocument();
        }

        public void Dispose()
        {
        }
    }
}
