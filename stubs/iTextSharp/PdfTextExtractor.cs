// Stand-in for iTextSharp 5's iTextSharp.text.pdf.parser: reads a page's text with the served
// PdfPig, one text line for each printed line.
using System.Linq;
using System.Text;
using PdfPigDocument = UglyToad.PdfPig.PdfDocument;

namespace iTextSharp.text.pdf.parser
{
    public interface ITextExtractionStrategy
    {
        void AppendLine(string line);

        string GetResultantText();
    }

    public class SimpleTextExtractionStrategy : ITextExtractionStrategy
    {
        private readonly StringBuilder result = new StringBuilder();

        public void AppendLine(string line)
        {
            result.Append(line).Append('\n');
        }

        public string GetResultantText()
        {
            return result.ToString();
        }
    }

    public static class PdfTextExtractor
    {
        public static string GetTextFromPage(PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
        {
            RandomAccessFileOrArray file = reader.SafeFile;
            byte[] pdf = new byte[file.Length];
            file.ReOpen();
            file.Seek(0);
            file.ReadFully(pdf);
            using (PdfPigDocument document = PdfPigDocument.Open(pdf))
            {
                // Words are grouped by their rounded bottom edge and then ordered top to bottom
                // and left to right, with a single space between words. iText 5's
                // SimpleTextExtractionStrategy instead keeps the order of the content stream.
                var printedLines = document.GetPage(pageNumber).GetWords()
                    .GroupBy(word => System.Math.Round(word.BoundingBox.Bottom))
                    .OrderByDescending(line => line.Key);
                foreach (var line in printedLines)
                {
                    strategy.AppendLine(string.Join(" ", line.OrderBy(word => word.BoundingBox.Left).Select(word => word.Text)));
                }
            }
            return strategy.GetResultantText();
        }
    }
}
