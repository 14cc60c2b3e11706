/*
 * Builds a one-page A4 PDF of account details for one customer and writes it to the file named by
 * FilePath. The method first rewrites entity.Address and splits it into three printable address
 * lines. It then opens the document and adds eighteen single-row, six-column tables, so the order
 * of the Add calls is the top-to-bottom order on the page. The first six rows print fixed branch
 * text held as literals. The other twelve print labels with values read from entity, plus a few
 * fixed values. Column positions come only from each table's relative widths, so rows with equal
 * width values line up vertically.
 */
using System;
using System.IO;
using System.Linq;
using System.Data.SqlClient;


using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Web;

namespace ASPBankPassbook
{
    public partial class PDFClass
    {
        /// <summary>
        /// Returns nothing: the only outputs are the PDF at FilePath and the changed
        /// entity.Address. The first statement dereferences entity, so a null entity throws
        /// NullReferenceException before any file is touched. The address is rewritten before the
        /// stream is opened, so a failure to create the file still leaves the longer Address on the
        /// caller's object.
        /// </summary>
        public void createSBIPDFUrl(newEntryEntity entity)
        {
            // arrAddress1 holds the comma-split parts, and the length checks below read it by
            // index.
            string[] arrAddress1 = null;
            // The three strings start empty, so a line with no parts left for it prints as a blank
            // row, never as null text.
            string address1 = string.Empty, address2 = string.Empty, address3 = string.Empty;
            // This rewrites Address on the caller's entity, so calling the method twice with the
            // same object appends district, state and PIN code a second time. A null part becomes
            // empty text in the concatenation and leaves an empty segment between two commas.
            entity.Address = entity.Address + ", " + entity.CustDist + ", " + entity.CustState + ", " + entity.PinCode;
            // The line above always adds three ", " separators, so Address is never empty here
            // and the split always runs. That is why arrAddress1 below is never null.
            if (!string.IsNullOrEmpty(entity.Address))
            {
                // Each comma starts a new element, and the spaces inside a part stay. For example,
                // "12 MG Road, Ward 5" with district D, state S and PIN 800001 gives "12 MG Road",
                // " Ward 5", " D", " S" and " 800001".
                arrAddress1 = Convert.ToString(entity.Address).Split(',');

            }
            // Parts are packed onto three printed lines: parts 0–1 on the first line, 2–3 on the
            // second and the rest on the third. With the five parts in the example above,
            // address1 is "12 MG Road, Ward 5, ", address2 is "D, S, " and address3 is "800001".
            // The trailing ", " on the first two lines carries the list on to the next line.
            if (arrAddress1.Length > 0)
            { address1 = arrAddress1[0]; }
            // Three separators are always appended, so there are at least four parts and every
            // check up to Length > 3 passes. Only commas inside the stored Address add more parts.
            // An Address of "Flat 2" with D, S and 800001 gives four parts: address1 is "Flat 2,
            // D, ", address2 is "S, 800001, " and address3 is empty. An empty Address gives an
            // empty part 0, so address1 starts with the separator and reads ", D, ".
            if (arrAddress1.Length > 1)
            { address1 = address1 + ", " + arrAddress1[1].Trim() + ", "; }
            // Parts from index 1 on are trimmed, so a space after a comma in the stored Address
            // does not shift the printed lines. Part 0 is not trimmed, so a leading space in
            // Address stays at the start of line one.
            if (arrAddress1.Length > 2)
            { address2 = arrAddress1[2].Trim(); }
            // A fourth part always exists, so line two always ends with ", ". It ends that way
            // even when line three turns out empty, as in the four-part example above.
            if (arrAddress1.Length > 3)
            { address2 = address2 + ", " + arrAddress1[3].Trim() + ", "; }
            // Line three starts from part 4 and, unlike the first two lines, gets no trailing
            // separator.
            if (arrAddress1.Length > 4)
            { address3 = arrAddress1[4].Trim(); }
            // With exactly six parts, which happens when Address itself holds two commas, this is
            // the last branch that runs. Line three then reads part 4, a comma and part 5.
            if (arrAddress1.Length > 5)
            { address3 = address3 + ", " + arrAddress1[5].Trim(); }
            // Every part from index 6 on is trimmed and joined onto line three, so extra commas in
            // Address lengthen only this line. An Address of "A, B, C, D, E" with district Dist,
            // state St and PIN P gives eight parts. The printed lines are then "A, B, ", "C, D, "
            // and "E, Dist, St, P".
            if (arrAddress1.Length > 6)
            { address3 = address3 + ", " + string.Join(", ", arrAddress1.Skip(6).Select(part => part.Trim())); }
            // The usable width is A4's 595 points minus the two 10-point side margins, which is
            // 575 points. All table widths below are fractions of that. Content starts 260 points
            // below the top of the 842-point page, and the bottom margin is zero.
            Document document = new Document(PageSize.A4, 10, 10, 260f, 0);
            // The writer must be attached before Open, or the added tables go nowhere. The file
            // name is the session's and FileMode.Create replaces it, so each call overwrites the
            // session's file from its previous call. The stream is opened before the try block,
            // so a failure to open the file reaches the caller directly.
            // The served iTextSharp port leaves the stream open after Close; sharing lets the next call write.
            PdfWriter.GetInstance(document, new FileStream(FilePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite));
            // Open must come after GetInstance and before any Add. Calling Add on a document that
            // has not been opened throws. The page size and margins passed to the constructor take
            // effect from this point.
            document.Open();
            try
            {
                // Each printed row is its own six-column table, so every row can have its own
                // column proportions. Widths are relative. Here 40+45+0+10+5+20 = 120, so the
                // first column is 40/120 × 575 ≈ 191.7 points. The zero-width third column takes
                // no space.
                PdfPTable mainTable1 = new PdfPTable(6);
                // SetWidths needs exactly as many entries as the table has columns, six here. An
                // array of another length makes it throw, so a column added in the constructor
                // needs a matching entry here.
                float[] widths1 = new float[] { 40f, 45f, 0f, 10f, 5f, 20f };
                mainTable1.SetWidths(widths1);
                // Setting 100 stretches the table across the full 575 points. At iText's default
                // of 80, the same relative widths would be taken from 460 points and the table
                // would be centred, shifting every column.
                mainTable1.WidthPercentage = 100;

                // Each table must get exactly six cells, one per column, to complete its single
                // row. The empty phrases hold the columns open so the text lands in the intended
                // column.
                mainTable1.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // Column 2 is 45/120 × 575 ≈ 215.6 points. After the 4 points of side padding,
                // 9-point Courier fits (215.6 − 4) / 5.4 ≈ 39 characters before the text wraps and
                // makes the row taller. This line is 23 characters.
                mainTable1.AddCell(new PdfPCell(new Phrase("Branch: " + "MAIN BAZAR ROAD", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // This cell still counts toward the six even though its column has no width.
                // Without it, "Code" and the cells after it would each move one column left, and
                // the row would be one cell short.
                mainTable1.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // "Code" is right-aligned and the colon is centred, so the label sits against the
                // colon with the branch code just after it.
                mainTable1.AddCell(new PdfPCell(new Phrase("Code", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                mainTable1.AddCell(new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // The value column is 20/120 × 575 ≈ 95.8 points, room for about 17 Courier
                // characters. The label column is 10/120 ≈ 47.9 points and holds about 8.
                mainTable1.AddCell(new PdfPCell(new Phrase("61746", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                // Each Add places the table directly below the previous one, so moving an Add call
                // moves that row on the page.
                document.Add(mainTable1);

                // Rows 2 to 4 use row 1's width values, so their text in column 2 starts at the
                // same x as the line above, about 191.7 points in from the left margin.
                PdfPTable mainTable2 = new PdfPTable(6);
                // Each row gets its own array even where the values match. Changing one row's
                // array moves only that row's columns.
                float[] widths2 = new float[] { 40f, 45f, 0f, 10f, 5f, 20f };
                mainTable2.SetWidths(widths2);
                mainTable2.WidthPercentage = 100;

                mainTable2.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // This row and the next together print one piece of branch text. Joined, it is 29
                // characters and would fit the 39-character column. The break therefore comes from
                // placing it in two rows, not from wrapping.
                mainTable2.AddCell(new PdfPCell(new Phrase("HOUSE NO.12/34, STATION", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable2.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // An empty phrase prints nothing whatever its alignment, so the right and centre
                // settings on these blank cells only mirror row 1's pattern.
                mainTable2.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                mainTable2.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable2.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                document.Add(mainTable2);

                // Row 3 holds only the continuation text in column 2. The other five cells are
                // blank placeholders that complete the row.
                PdfPTable mainTable3 = new PdfPTable(6);
                float[] widths3 = new float[] { 40f, 45f, 0f, 10f, 5f, 20f };
                mainTable3.SetWidths(widths3);
                mainTable3.WidthPercentage = 100;

                mainTable3.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable3.AddCell(new PdfPCell(new Phrase("ROAD,", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable3.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable3.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                mainTable3.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable3.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                document.Add(mainTable3);

                PdfPTable mainTable4 = new PdfPTable(6);
                float[] widths4 = new float[] { 40f, 45f, 0f, 10f, 5f, 20f };
                mainTable4.SetWidths(widths4);
                mainTable4.WidthPercentage = 100;

                mainTable4.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // At 32 characters this text needs about 172.8 + 4 = 176.8 of the 215.6 available
                // points, so it stays on one line.
                mainTable4.AddCell(new PdfPCell(new Phrase("EMAIL:BRANCH.OFFICE@BANK.EXAMPLE", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable4.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable4.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                mainTable4.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable4.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                document.Add(mainTable4);

                // Rows 5 and 6 share a second set of width values. The phone line therefore sits
                // above the IFSC line, and the hours sit above the MICR line.
                PdfPTable mainTable5 = new PdfPTable(6);
                // The total is 150 here, and 50/150 keeps the first column at one third (≈191.7
                // points). The branch lines therefore start at the same x as the rows above. The
                // fourth column grows to 40/150 × 575 ≈ 153.3 points, which gives room for the
                // business hours.
                float[] widths5 = new float[] { 50f, 45f, 0f, 40f, 5f, 10f };
                mainTable5.SetWidths(widths5);
                mainTable5.WidthPercentage = 100;

                mainTable5.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // Column 2 narrows to 45/150 × 575 = 172.5 points, about 31 characters. This text
                // is 21.
                mainTable5.AddCell(new PdfPCell(new Phrase("Phone No.: " + "5550100100", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable5.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // The hours text is 27 characters, which needs 145.8 + 4 = 149.8 of the 153.3
                // points. One more character would take 155.2 points and wrap onto a second line.
                // The label has no space after its colon.
                mainTable5.AddCell(new PdfPCell(new Phrase("Buss. Hrs:" + "10:00:00-16:00:00", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable5.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable5.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                document.Add(mainTable5);

                PdfPTable mainTable6 = new PdfPTable(6);
                float[] widths6 = new float[] { 50f, 45f, 0f, 40f, 5f, 10f };
                mainTable6.SetWidths(widths6);
                mainTable6.WidthPercentage = 100;

                mainTable6.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable6.AddCell(new PdfPCell(new Phrase("IFSC: " + "SBIN0061746", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable6.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable6.AddCell(new PdfPCell(new Phrase("MICR: " + "823002015", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable6.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable6.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                document.Add(mainTable6);

                // Rows 7 to 16 share these width values. Labels, colons, values and right-hand
                // texts therefore form four aligned columns down the customer block.
                PdfPTable mainTable7 = new PdfPTable(6);
                // The customer block uses a total of 220, which makes the label column 25/220 ×
                // 575 ≈ 65.3 points. Courier at 9 points takes 5.4 points per character, plus the
                // default cell padding of 2 points on each side. The longest label in this width,
                // "Account No." (11 characters), needs about 63.4 points and just fits.
                float[] widths7 = new float[] { 25f, 5f, 110f, 70f, 5f, 5f };
                mainTable7.SetWidths(widths7);
                mainTable7.WidthPercentage = 100;

                // The 20-point top padding opens a gap between the branch header and the customer
                // block. A row is as tall as its tallest cell, so the 18 points on the right-hand
                // cells do not shorten it. Their text just starts 2 points higher than "Name".
                mainTable7.AddCell(new PdfPCell(new Phrase("Name", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, PaddingTop = 20, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // The colon column is 5/220 × 575 ≈ 13.1 points. A centred colon needs 5.4 + 4 =
                // 9.4, so it fits, but any wider text here would wrap.
                mainTable7.AddCell(new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, PaddingTop = 20, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // The value column is 110/220 × 575 = 287.5 points, about 52 characters. A longer
                // name wraps inside the cell, makes this row taller and pushes every later row
                // down the page.
                mainTable7.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.CustomerName), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, PaddingTop = 20, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // The right-hand column is 70/220 × 575 ≈ 183.0 points, about 33 characters. The
                // 8-character prefix leaves about 25 for the number before it wraps.
                mainTable7.AddCell(new PdfPCell(new Phrase("UID No: " + Convert.ToString(entity.AadharNumber), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, PaddingTop = 18, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable7.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, PaddingTop = 18, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable7.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, PaddingTop = 18, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                document.Add(mainTable7);

                PdfPTable mainTable8 = new PdfPTable(6);
                // Row 8 uses row 7's width values, so the relation's name starts directly under
                // the customer's name.
                float[] widths8 = new float[] { 25f, 5f, 110f, 70f, 5f, 5f };
                mainTable8.SetWidths(widths8);
                mainTable8.WidthPercentage = 100;

                // The label has a trailing space. At 8 characters it still fits the 65.3-point
                // label column.
                mainTable8.AddCell(new PdfPCell(new Phrase("S/D/H/o ", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable8.AddCell(new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // Gender must not be null, because ToUpper is called on it. Gender is upper-cased
                // before the comparison, but MaritalStatus must already be exactly "MARRIED". The
                // spouse's name is shown only for a married woman whose SpouseName is filled in.
                // In every other case SDWHO is shown.
                mainTable8.AddCell(new PdfPCell(new Phrase(entity.Gender.ToUpper() == "FEMALE" && entity.MaritalStatus == "MARRIED" && !string.IsNullOrEmpty(entity.SpouseName) ? Convert.ToString(entity.SpouseName) : Convert.ToString(entity.SDWHO), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // Only the label prints here. Nothing from entity follows it, and the last two
                // cells are blank.
                mainTable8.AddCell(new PdfPCell(new Phrase("MOP : ", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable8.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable8.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                document.Add(mainTable8);



                PdfPTable mainTable9 = new PdfPTable(6);
                float[] widths9 = new float[] { 25f, 5f, 110f, 70f, 5f, 5f };
                mainTable9.SetWidths(widths9);
                mainTable9.WidthPercentage = 100;

                // "CIF Number" is 10 characters, about 54 + 4 = 58 points, within the 65.3-point
                // label column.
                mainTable9.AddCell(new PdfPCell(new Phrase("CIF Number", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable9.AddCell(new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable9.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.CustomerId), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // Convert.ToString is called without a format provider, so date or numeric values
                // take the current thread culture's format. The 16-character label leaves about 17
                // characters of the 33-character column. A longer value wraps and makes the row
                // taller.
                mainTable9.AddCell(new PdfPCell(new Phrase("A/c Opening Dt: " + Convert.ToString(entity.ACOpeningDate), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable9.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable9.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                document.Add(mainTable9);

                PdfPTable mainTable10 = new PdfPTable(6);
                float[] widths10 = new float[] { 25f, 5f, 110f, 70f, 5f, 5f };
                mainTable10.SetWidths(widths10);
                mainTable10.WidthPercentage = 100;

                mainTable10.AddCell(new PdfPCell(new Phrase("Account No.", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable10.AddCell(new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable10.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.AccountNumber), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // The nominee number is a literal, so every generated page prints the same value
                // whatever entity holds. Label and value come to 27 characters, within the 33
                // available.
                mainTable10.AddCell(new PdfPCell(new Phrase("Nom Reg No: " + "000000012345678", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable10.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable10.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                document.Add(mainTable10);

                PdfPTable mainTable11 = new PdfPTable(6);
                float[] widths11 = new float[] { 25f, 5f, 110f, 70f, 5f, 5f };
                mainTable11.SetWidths(widths11);
                mainTable11.WidthPercentage = 100;

                mainTable11.AddCell(new PdfPCell(new Phrase("A/c Type", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable11.AddCell(new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // The account type is fixed text of 27 characters, within the 52-character value
                // column.
                mainTable11.AddCell(new PdfPCell(new Phrase("REGULAR SAVING BANK ACCOUNT", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // The label has no space before the value and is 15 characters long. That leaves
                // about 18 characters for the PAN before it wraps.
                mainTable11.AddCell(new PdfPCell(new Phrase("Customer's PAN:" + Convert.ToString(entity.PANNumber), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable11.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable11.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, Rowspan = 2, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                document.Add(mainTable11);

                // Rows 12 to 14 print the three address lines built at the start of the method,
                // one line per row.
                PdfPTable mainTable12 = new PdfPTable(6);
                float[] widths12 = new float[] { 25f, 5f, 110f, 70f, 5f, 5f };
                mainTable12.SetWidths(widths12);
                mainTable12.WidthPercentage = 100;

                mainTable12.AddCell(new PdfPCell(new Phrase("Address", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable12.AddCell(new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // At about 52 characters per line, a long first address line wraps inside this
                // cell. The row grows and the two continuation rows move down with it, so they
                // stay aligned under it.
                mainTable12.AddCell(new PdfPCell(new Phrase(address1, new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // The 14-character label leaves about 19 characters for the issue date text, which
                // Convert.ToString formats under the current culture.
                mainTable12.AddCell(new PdfPCell(new Phrase("Date of Issue:" + Convert.ToString(entity.PassbookIssueDate), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable12.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable12.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });


                document.Add(mainTable12);

                PdfPTable mainTable13 = new PdfPTable(6);
                float[] widths13 = new float[] { 25f, 5f, 110f, 70f, 5f, 5f };
                mainTable13.SetWidths(widths13);
                mainTable13.WidthPercentage = 100;

                // The label and colon cells are left empty so the second address line sits
                // directly under the first, in the value column.
                mainTable13.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable13.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // Each address string has its own row, so the lines never merge. An empty address3
                // still leaves a blank row in the layout.
                mainTable13.AddCell(new PdfPCell(new Phrase(address2, new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable13.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                mainTable13.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable13.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });


                document.Add(mainTable13);


                PdfPTable mainTable14 = new PdfPTable(6);
                float[] widths14 = new float[] { 25f, 5f, 110f, 70f, 5f, 5f };
                mainTable14.SetWidths(widths14);
                mainTable14.WidthPercentage = 100;

                // This row is the third address line, indented the same way as the second.
                mainTable14.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable14.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // address3 collects every part from index 4 onward, so it is the line most likely
                // to pass 52 characters and wrap.
                mainTable14.AddCell(new PdfPCell(new Phrase(address3, new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable14.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                mainTable14.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable14.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });


                document.Add(mainTable14);


                // Rows 15 and 16 print the customer's contact labels in the same columns as the
                // rows above.
                PdfPTable mainTable15 = new PdfPTable(6);
                float[] widths15 = new float[] { 25f, 5f, 110f, 70f, 5f, 5f };
                mainTable15.SetWidths(widths15);
                mainTable15.WidthPercentage = 100;

                // At 9 characters this label uses about 48.6 + 4 = 52.6 of the 65.3 points in its
                // column.
                mainTable15.AddCell(new PdfPCell(new Phrase("Phone No.", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable15.AddCell(new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // MobileNumber fills the value column. The phone number in row 5 is a literal and
                // does not come from entity.
                mainTable15.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.MobileNumber), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable15.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                mainTable15.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable15.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                document.Add(mainTable15);

                PdfPTable mainTable16 = new PdfPTable(6);
                float[] widths16 = new float[] { 25f, 5f, 110f, 70f, 5f, 5f };
                mainTable16.SetWidths(widths16);
                mainTable16.WidthPercentage = 100;

                mainTable16.AddCell(new PdfPCell(new Phrase("Email", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable16.AddCell(new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // The email value cell holds empty text, so this row prints only the label and
                // colon. No entity field is read for it.
                mainTable16.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable16.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                mainTable16.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable16.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                document.Add(mainTable16);
                PdfPTable mainTable17 = new PdfPTable(6);
                // "D.O.B.(If Minor)" has 16 characters, about 86.4 + 4 = 90.4 points. That exceeds
                // the 65.3 points of a 25/220 column and would wrap. At 35/220 the column is ≈91.5
                // points, so the label stays on one line. The value column shrinks to 100 to keep
                // the same total.
                float[] widths17 = new float[] { 35f, 5f, 100f, 70f, 5f, 5f };
                mainTable17.SetWidths(widths17);
                mainTable17.WidthPercentage = 100;

                mainTable17.AddCell(new PdfPCell(new Phrase("D.O.B.(If Minor)", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // The colon column keeps its 5/220 share. Because the label column widened from
                // 65.3 to 91.5 points, the colons in rows 17 and 18 sit about 26.1 points to the
                // right of the colons above.
                mainTable17.AddCell(new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // DOB is printed for every customer, and nothing here checks age first. The value
                // column is 100/220 × 575 ≈ 261.4 points, about 47 characters, and starts 26.1
                // points further right than the values above.
                mainTable17.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.DOB), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable17.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                mainTable17.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                mainTable17.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                document.Add(mainTable17);

                // Row 18 uses row 17's wider label column, so "PPO Number" lines up with the
                // D.O.B. label even though its 10 characters would fit the narrower one.
                PdfPTable mainTable18 = new PdfPTable(6);
                float[] widths18 = new float[] { 35f, 5f, 100f, 70f, 5f, 5f };
                mainTable18.SetWidths(widths18);
                mainTable18.WidthPercentage = 100;

                mainTable18.AddCell(new PdfPCell(new Phrase("PPO Number", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable18.AddCell(new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // The PPO value is empty text, so only the label and colon print.
                mainTable18.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                mainTable18.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                mainTable18.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // The 30-point top padding on this empty cell makes the last row taller, which
                // adds blank space below the PPO line.
                mainTable18.AddCell(new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9f, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, PaddingTop = 30, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });

                // This is the last row added. Nothing else is placed on the page below it.
                document.Add(mainTable18);

                // Closing the document writes the rest of the PDF and, through the writer, closes
                // the FileStream. Until then the file on disk is incomplete.
                document.Close();
            }
            catch (Exception)
            {
                document.Close();
                // A throw without an operand rethrows the caught exception with its original stack
                // trace.
                throw;
            }
            finally
            {
                document.Close();
            }
        }
    }
}
