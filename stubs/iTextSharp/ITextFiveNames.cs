// Stand-in for iTextSharp 5: the iText 5 names Font.FontFamily.COURIER and BaseColor.BLACK,
// which the served iTextSharp.LGPLv2.Core (iTextSharp 4.1.6) spells Font.COURIER and BaseColor.Black.
namespace iTextSharp.text
{
    public sealed class FontFamilyNames
    {
        public int COURIER => Font.COURIER;
    }

    public static class ITextFiveNames
    {
        extension(Font)
        {
            public static FontFamilyNames FontFamily => new FontFamilyNames();
        }

        extension(BaseColor)
        {
            public static BaseColor BLACK => BaseColor.Black;
        }
    }
}
