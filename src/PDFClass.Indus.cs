/*
 * Turns one newEntryEntity into a single-page A4 passbook front and writes it to the class's
 * FilePath. First the customer address is extended with district, state and PIN and cut at commas
 * into three printed lines. The branch address is cut at '*' into three heading lines. A Document
 * is then bound to a FileStream through PdfWriter and opened, and two images are drawn at fixed
 * page points. After that, one-row, six-column, borderless PdfPTables are added in order, each
 * flowing below the one before. Only column widths, padding and that order set where text lands,
 * so reordering or resizing any table moves everything beneath it.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using AjaxControlToolkit;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ASPBankPassbook
{
    /// <summary>
    /// Writes passbook front pages as PDF files with iTextSharp.
    /// </summary>
    public partial class PDFClass
    {
        #region Create IndusInd Bank PDF
        /// <summary>
        /// Builds the one-page passbook front as an A4 PDF. It places two bank images at fixed
        /// positions and three centred branch address lines, then branch name and code rows. After
        /// those come holder rows, each with a label, a colon, a value and a right-hand field.
        /// Needs a non-null entity with CustDist, CustState and Gender set. Writes to the session's
        /// file (FilePath) and returns nothing.
        /// </summary>
        public void createINDUSPDFUrl(newEntryEntity entity)
        {
            // These stay empty when the address has fewer pieces, so the matching rows print
            // blank.
            string[] arrayCustAddress = null;
            // Stays null when BranchAddress is null or empty, which is why every read of this
            // array below first tests it against null.
            string[] arrayBranchAdd = null;
            // CustAdd_1 to CustAdd_3 feed the value column of the three address rows in the holder
            // block, from top to bottom.
            string CustAdd_1 = string.Empty;
            string CustAdd_2 = string.Empty;
            string CustAdd_3 = string.Empty;
            // Each BranchAdd value becomes the centred text of one heading table, in the order 1,
            // 2, 3 from the top of the flow area.
            string BranchAdd_1 = string.Empty;
            string BranchAdd_2 = string.Empty;
            string BranchAdd_3 = string.Empty;
            // The composed address is written back to entity.Address, so the caller sees the
            // longer value afterwards, and a second call with the same entity appends district,
            // state and PIN again. CustDist and CustState are upper-cased before joining, so
            // neither may be null here.
            entity.Address = entity.Address + ", " + entity.CustDist.ToUpper() + ", " + entity.CustState.ToUpper() + ", INDIA PIN-" + entity.PinCode;
            if (!string.IsNullOrEmpty(entity.Address))
            {
                // The address line above always appends text, so Address is never empty here and
                // this array is always set. The unguarded Length checks below rely on that.
                // Example: Address "A, B", CustDist "d", CustState "s" and PinCode "123" give "A,
                // B, D, S, INDIA PIN-123", which splits into "A", " B", " D", " S" and " INDIA
                // PIN-123".
                arrayCustAddress = Convert.ToString(entity.Address).Split(',');
            }
            // A BranchAddress made only of spaces passes this test. It splits into one piece that
            // trims to an empty BranchAdd_1, so the first heading line prints blank.
            if (!string.IsNullOrEmpty(entity.BranchAddress))
            {
                // The branch address uses '*' as its line separator rather than commas, so commas
                // inside a branch line stay on that line. Only the first three parts are used.
                // When BranchAddress is null or empty this array stays null and all three branch
                // lines print blank.
                arrayBranchAdd = Convert.ToString(entity.BranchAddress).Split('*');

            }
            // Pieces are packed onto three lines: 0 and 1 on the first, 2 and 3 on the second, the
            // rest on the third. The example above gives "A,B,", "D,S," and "INDIA PIN-123". Piece
            // 0 is not trimmed. A null Address still works, because null concatenates as "": it
            // gives a leading empty piece and a first line of ",D,".
            if (arrayCustAddress.Length > 0)
            { CustAdd_1 = arrayCustAddress[0]; }
            if (arrayCustAddress.Length > 1)
            { CustAdd_1 = CustAdd_1 + "," + arrayCustAddress[1].Trim() + ","; }
            if (arrayCustAddress.Length > 2)
            { CustAdd_2 = arrayCustAddress[2].Trim(); }
            if (arrayCustAddress.Length > 3)
            { CustAdd_2 = CustAdd_2 + "," + arrayCustAddress[3].Trim() + ","; }
            if (arrayCustAddress.Length > 4)
            { CustAdd_3 = arrayCustAddress[4].Trim(); }
            if (arrayCustAddress.Length > 5)
            { CustAdd_3 = CustAdd_3 + "," + arrayCustAddress[5].Trim(); }
            if (arrayCustAddress.Length > 6)
            { CustAdd_3 = CustAdd_3 + "," + string.Join(",", arrayCustAddress.Skip(6).Select(part => part.Trim())); }

            // This null check is needed here, unlike for the customer array, because BranchAddress
            // gets no text added before the split.
            if (arrayBranchAdd != null && arrayBranchAdd.Length > 0)
            { BranchAdd_1 = arrayBranchAdd[0].Trim(); }
            if (arrayBranchAdd != null && arrayBranchAdd.Length > 1)
            { BranchAdd_2 = arrayBranchAdd[1].Trim(); }
            // Any fourth or later '*' piece is ignored, so "L1*L2*L3*L4" prints L1, L2 and L3 and
            // never shows L4. Empty pieces keep their place: "L1**L3" leaves the middle heading
            // line blank.
            if (arrayBranchAdd != null && arrayBranchAdd.Length > 2)
            { BranchAdd_3 = arrayBranchAdd[2].Trim(); }

            // A4 is 595 x 842 pt. Left and right margins of 10 leave 575 pt for the tables. The
            // 310 pt top margin makes flowing content start at y = 842 - 310 = 532, leaving the
            // band above it for the absolutely placed images. The bottom margin is 0, so rows can
            // run down to the page edge.
            iTextSharp.text.Document doc = new Document(PageSize.A4, 10f, 10f, 310f, 0);
            // GetInstance attaches a writer to doc. The call must come before doc.Open or nothing
            // reaches the file.
            // Every call of a session writes the session's file, and FileMode.Create truncates it,
            // so the file holds only the session's most recent passbook. The path is not
            // returned, so the caller reads it from FilePath.
            // The served iTextSharp port leaves the stream open after Close; sharing lets the next call write.
            PdfWriter.GetInstance(doc, new FileStream(FilePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite));
            // The Add calls below need the document open. The order in which images and tables are
            // added after this point is what fixes their place on the page.
            doc.Open();
            // Image coordinates are in points from the bottom-left corner and do not move the
            // table flow. This logo sits at y = 335, inside the area the tables flow through. Both
            // images load before the try block, so a missing image file throws to the caller.
            iTextSharp.text.Image bank_logo = iTextSharp.text.Image.GetInstance(HttpRuntime.AppDomainAppPath + "IndusIndBank.png");
            // The logo is not scaled, so its drawn size follows the image file's own pixel size
            // and resolution. Its lower-left corner sits 110 pt from the page's left edge, because
            // absolute positions ignore the 10 pt side margin.
            bank_logo.SetAbsolutePosition(110f, 335f);
            doc.Add(bank_logo);
            iTextSharp.text.Image bank_name = iTextSharp.text.Image.GetInstance(HttpRuntime.AppDomainAppPath + "IndusInd_Bank_Logo.png");
            // ScaleAbsolute fixes the drawn size at 240 x 35 pt whatever the image's own
            // proportions. Placed at y = 530, it covers y 530 to 565, around the top edge of the
            // table area at 532.
            bank_name.SetAbsolutePosition(180, 530);
            // SetAbsolutePosition fixes the lower-left corner, and the scaled image grows up and
            // to the right from it, covering x 180 to 420. Its centre is therefore at x = 300,
            // close to the page centre of 297.5.
            bank_name.ScaleAbsolute(240, 35);
            doc.Add(bank_name);
            // Exceptions raised while building the rows close the file with whatever rows were
            // already added and go on to the caller, as failures in the code above this block,
            // such as a missing image, do.
            try
            {
                // Each of the first three tables prints one branch address line, centred in its
                // second cell. The other five cells are blank spacers that complete the six-cell
                // row.
                PdfPCell Custaddcell_1 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 9, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                // This cell's 9 pt font differs from the 10 pt of the other cells. It is empty and
                // shares its row with 10 pt text, so it never decides the row height.
                Custaddcell_1.Border = Rectangle.NO_BORDER;
                // PaddingBottom 0 removes the space below a cell's text, so the one-row tables
                // stack closely. Every cell in this method sets it, and a cell that left it out
                // would make its whole row taller.
                Custaddcell_1.PaddingBottom = 0f;
                // Alignment has no visible effect on a cell whose phrase is empty.
                Custaddcell_1.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                // BranchAdd_1 starts as string.Empty and is only ever given Trim results, so it is
                // never null and ToUpper cannot throw. Any lower-case letters in the stored branch
                // line print in capitals.
                PdfPCell Custaddcell_2 = new PdfPCell(new Phrase(Convert.ToString(BranchAdd_1).ToUpper(), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_2.Border = Rectangle.NO_BORDER;
                Custaddcell_2.PaddingBottom = 0f;
                // Centring inside the 287.5 pt column puts the text's midpoint at 10 + 143.75 +
                // 143.75 = 297.5 pt, which is the centre of the 595 pt page. Courier at 10 pt
                // takes 6 pt per character, so about 47 characters fit before a heading line wraps
                // within its cell.
                Custaddcell_2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                PdfPCell Custaddcell_3 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_3.Border = Rectangle.NO_BORDER;
                Custaddcell_3.PaddingBottom = 0f;
                Custaddcell_3.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Custaddcell_4 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_4.Border = Rectangle.NO_BORDER;
                Custaddcell_4.PaddingBottom = 0f;
                Custaddcell_4.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;

                PdfPCell Custaddcell_5 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_5.Border = Rectangle.NO_BORDER;
                Custaddcell_5.PaddingBottom = 0f;
                Custaddcell_5.HorizontalAlignment = PdfPCell.ALIGN_CENTER;


                PdfPCell Custaddcell_6 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_6.Border = Rectangle.NO_BORDER;
                Custaddcell_6.PaddingBottom = 0f;
                Custaddcell_6.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                // The relative widths total 120. The branch line column is therefore 60/120 of 575
                // pt = 287.5 pt wide and starts 30/120 x 575 = 143.75 pt from the left margin. The
                // zero-width columns take no space; their empty cells only complete the six-cell
                // row, and PdfPTable writes a row only once all its cells have been added.
                PdfPTable Custaddtable_1 = new PdfPTable(6);
                // SetWidths takes relative values, not points, and the array must hold one entry
                // per column. Its six entries match the six columns given to the constructor.
                float[] INDUStable1 = new float[] { 30f, 60f, 0f, 10f, 0f, 20 };
                Custaddtable_1.SetWidths(INDUStable1);
                // At 100 percent the table spans the whole 575 pt between the side margins.
                // Without this line PdfPTable uses 80 percent, and every column would shrink and
                // move.
                Custaddtable_1.WidthPercentage = 100f;


                // Cells fill the columns from left to right in the order they are added, so
                // swapping two AddCell calls moves text between columns.
                Custaddtable_1.AddCell(Custaddcell_1);

                // The branch line is the second cell added, so it lands in the 60-unit column that
                // holds the visible text.
                Custaddtable_1.AddCell(Custaddcell_2);
                Custaddtable_1.AddCell(Custaddcell_3);
                Custaddtable_1.AddCell(Custaddcell_4);
                Custaddtable_1.AddCell(Custaddcell_5);
                Custaddtable_1.AddCell(Custaddcell_6);
                // Adding the table places its row directly below the previous flowing content, so
                // this first heading line is the first row under the 532 pt top of the flow area.
                doc.Add(Custaddtable_1);

                PdfPCell Custaddcell_7 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_7.Border = Rectangle.NO_BORDER;
                Custaddcell_7.PaddingBottom = 0f;
                Custaddcell_7.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                // Second heading line. BranchAdd_2 is blank when the branch address holds no '*'.
                PdfPCell Custaddcell_8 = new PdfPCell(new Phrase(Convert.ToString(BranchAdd_2).ToUpper(), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_8.Border = Rectangle.NO_BORDER;
                Custaddcell_8.PaddingBottom = 0f;
                Custaddcell_8.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                PdfPCell Custaddcell_9 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_9.Border = Rectangle.NO_BORDER;
                Custaddcell_9.PaddingBottom = 0f;
                Custaddcell_9.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Custaddcell_10 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_10.Border = Rectangle.NO_BORDER;
                Custaddcell_10.PaddingBottom = 0f;
                Custaddcell_10.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;

                PdfPCell Custaddcell_11 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_11.Border = Rectangle.NO_BORDER;
                Custaddcell_11.PaddingBottom = 0f;
                Custaddcell_11.HorizontalAlignment = PdfPCell.ALIGN_CENTER;


                PdfPCell Custaddcell_12 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_12.Border = Rectangle.NO_BORDER;
                Custaddcell_12.PaddingBottom = 0f;
                Custaddcell_12.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                // These are the same widths as the first table, so all three branch address lines
                // centre in the same column.
                PdfPTable Custaddtable_2 = new PdfPTable(6);
                float[] INDUStable2 = new float[] { 30f, 60f, 0f, 10f, 0f, 20 };
                Custaddtable_2.SetWidths(INDUStable2);
                Custaddtable_2.WidthPercentage = 100f;


                Custaddtable_2.AddCell(Custaddcell_7);

                Custaddtable_2.AddCell(Custaddcell_8);
                Custaddtable_2.AddCell(Custaddcell_9);
                Custaddtable_2.AddCell(Custaddcell_10);
                Custaddtable_2.AddCell(Custaddcell_11);
                Custaddtable_2.AddCell(Custaddcell_12);
                // Each heading table is added as soon as its six cells are in, so the three lines
                // appear from top to bottom in the order 1, 2, 3.
                doc.Add(Custaddtable_2);

                PdfPCell Custaddcell_13 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_13.Border = Rectangle.NO_BORDER;
                Custaddcell_13.PaddingBottom = 0f;
                Custaddcell_13.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Custaddcell_14 = new PdfPCell(new Phrase(Convert.ToString(BranchAdd_3).ToUpper(), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_14.Border = Rectangle.NO_BORDER;
                Custaddcell_14.PaddingBottom = 0f;
                Custaddcell_14.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                PdfPCell Custaddcell_15 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_15.Border = Rectangle.NO_BORDER;
                Custaddcell_15.PaddingBottom = 0f;
                Custaddcell_15.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Custaddcell_16 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_16.Border = Rectangle.NO_BORDER;
                Custaddcell_16.PaddingBottom = 0f;
                Custaddcell_16.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;

                PdfPCell Custaddcell_17 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_17.Border = Rectangle.NO_BORDER;
                Custaddcell_17.PaddingBottom = 0f;
                Custaddcell_17.HorizontalAlignment = PdfPCell.ALIGN_CENTER;


                PdfPCell Custaddcell_18 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Custaddcell_18.Border = Rectangle.NO_BORDER;
                Custaddcell_18.PaddingBottom = 0f;
                Custaddcell_18.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPTable Custaddtable_3 = new PdfPTable(6);
                float[] INDUStable3 = new float[] { 30f, 60f, 0f, 10f, 0f, 20 };
                Custaddtable_3.SetWidths(INDUStable3);
                Custaddtable_3.WidthPercentage = 100f;


                Custaddtable_3.AddCell(Custaddcell_13);

                Custaddtable_3.AddCell(Custaddcell_14);
                Custaddtable_3.AddCell(Custaddcell_15);
                Custaddtable_3.AddCell(Custaddcell_16);
                Custaddtable_3.AddCell(Custaddcell_17);
                Custaddtable_3.AddCell(Custaddcell_18);
                doc.Add(Custaddtable_3);


                // ToUpper applies to the whole text, value included. A null BranchName prints as
                // the bare label, because string concatenation treats null as empty.
                PdfPCell AccCode_1 = new PdfPCell(new Phrase(("BRANCH NAME : " + entity.BranchName).ToUpper(), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccCode_1.Border = Rectangle.NO_BORDER;
                AccCode_1.PaddingBottom = 0f;
                // Column 1 is 50/150 x 575 ≈ 191.7 pt wide. The 14-character label takes 84 pt and
                // side padding about 4 pt, so roughly 17 characters of branch name fit. A longer
                // name wraps and makes this whole row taller.
                AccCode_1.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell AccCode_2 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccCode_2.Border = Rectangle.NO_BORDER;
                AccCode_2.PaddingBottom = 0f;
                AccCode_2.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell AccCode_3 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccCode_3.Border = Rectangle.NO_BORDER;
                AccCode_3.PaddingBottom = 0f;
                AccCode_3.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                // The MICR text sits in column 4, after two blank columns. That column is 40/150 x
                // 575 ≈ 153.3 pt, and the 12-character label takes 72 pt, so about 12 characters
                // of code fit on one line. A null MICRCode prints the bare label, and any letters
                // in the code print upper-cased.
                PdfPCell AccCode_4 = new PdfPCell(new Phrase(("MICR CODE : " + entity.MICRCode).ToUpper(), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccCode_4.Border = Rectangle.NO_BORDER;
                AccCode_4.PaddingBottom = 0f;
                AccCode_4.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell AccCode_5 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccCode_5.Border = Rectangle.NO_BORDER;
                AccCode_5.PaddingBottom = 0f;
                AccCode_5.HorizontalAlignment = PdfPCell.ALIGN_CENTER;


                PdfPCell AccCode_6 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccCode_6.Border = Rectangle.NO_BORDER;
                AccCode_6.PaddingBottom = 0f;
                AccCode_6.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                // The widths total 150. The branch name gets 50/150 x 575 ≈ 191.7 pt, and the MICR
                // text starts 95/150 x 575 ≈ 364.2 pt from the left margin.
                PdfPTable AccCodetable_1 = new PdfPTable(6);
                float[] INDUStable4 = new float[] { 50, 45, 0, 40, 5, 10 };
                AccCodetable_1.SetWidths(INDUStable4);
                AccCodetable_1.WidthPercentage = 100f;

                AccCodetable_1.AddCell(AccCode_1);
                AccCodetable_1.AddCell(AccCode_2);
                AccCodetable_1.AddCell(AccCode_3);
                AccCodetable_1.AddCell(AccCode_4);
                AccCodetable_1.AddCell(AccCode_5);
                AccCodetable_1.AddCell(AccCode_6);

                // Rows added after this one sit lower by this row's height, including any extra
                // lines from a wrapped branch name.
                doc.Add(AccCodetable_1);

                // The three spaces make this label the same 14 characters as "BRANCH NAME : ".
                // Courier is monospaced, so the colons line up in the first column.
                PdfPCell IFSC_1 = new PdfPCell(new Phrase(("IFSC CODE   : " + entity.IFSCCode).ToUpper(), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                IFSC_1.Border = Rectangle.NO_BORDER;
                IFSC_1.PaddingBottom = 0f;
                IFSC_1.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell IFSC_2 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                IFSC_2.Border = Rectangle.NO_BORDER;
                IFSC_2.PaddingBottom = 0f;
                IFSC_2.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell IFSC_3 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                IFSC_3.Border = Rectangle.NO_BORDER;
                IFSC_3.PaddingBottom = 0f;
                IFSC_3.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                // Column 4 here is 50/150 x 575 ≈ 191.7 pt. The 14-character label takes 84 pt, so
                // about 17 characters of branch code fit before wrapping. A null BranchCode prints
                // the bare label.
                PdfPCell IFSC_4 = new PdfPCell(new Phrase(("BRANCH CODE : " + entity.BranchCode).ToUpper(), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                IFSC_4.Border = Rectangle.NO_BORDER;
                IFSC_4.PaddingBottom = 0f;
                IFSC_4.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell IFSC_5 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                IFSC_5.Border = Rectangle.NO_BORDER;
                IFSC_5.PaddingBottom = 0f;
                IFSC_5.HorizontalAlignment = PdfPCell.ALIGN_CENTER;


                PdfPCell IFSC_6 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                IFSC_6.Border = Rectangle.NO_BORDER;
                IFSC_6.PaddingBottom = 0f;
                IFSC_6.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                // The total stays at 150 and the first three widths match the row above, so BRANCH
                // CODE starts at the same x as MICR CODE. The 10 units taken from the last column
                // go to the fourth.
                PdfPTable IFSCtable_1 = new PdfPTable(6);
                float[] HDFCtable5 = new float[] { 50, 45, 0, 50, 5, 0 };
                IFSCtable_1.SetWidths(HDFCtable5);
                IFSCtable_1.WidthPercentage = 100f;

                IFSCtable_1.AddCell(IFSC_1);
                IFSCtable_1.AddCell(IFSC_2);
                IFSCtable_1.AddCell(IFSC_3);
                IFSCtable_1.AddCell(IFSC_4);
                IFSCtable_1.AddCell(IFSC_5);
                IFSCtable_1.AddCell(IFSC_6);
                // The IFSC row is the last of the branch block. The holder block below opens with
                // extra top padding to set it apart.
                doc.Add(IFSCtable_1);


                // Holder labels are printed as written, in mixed case, while the branch rows above
                // are upper-cased as a whole.
                PdfPCell AccountHolderName_1 = new PdfPCell(new Phrase("Name", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountHolderName_1.Border = Rectangle.NO_BORDER;
                AccountHolderName_1.PaddingBottom = 0;
                // The 20 pt top padding opens the gap between the branch block and the holder
                // block. Row height follows the tallest cell, so the right-hand cells, with 18 pt
                // padding, print their text 2 pt higher than the name.
                AccountHolderName_1.PaddingTop = 20f;
                AccountHolderName_1.HorizontalAlignment = PdfPCell.ALIGN_LEFT;


                PdfPCell AccountHolderName_2 = new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountHolderName_2.Border = Rectangle.NO_BORDER;
                AccountHolderName_2.PaddingBottom = 0;
                // The colon and value cells repeat the label's 20 pt top padding, so all three
                // start on the same line.
                AccountHolderName_2.PaddingTop = 20f;
                AccountHolderName_2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;


                // The customer name appears as stored, with no case change, in the 287.5 pt value
                // column. That column fits about 47 Courier characters per line.
                PdfPCell AccountHolderName_3 = new PdfPCell(new Phrase(Convert.ToString(entity.CustomerName), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountHolderName_3.Border = Rectangle.NO_BORDER;
                AccountHolderName_3.PaddingBottom = 0;
                AccountHolderName_3.PaddingTop = 20f;
                AccountHolderName_3.HorizontalAlignment = PdfPCell.ALIGN_LEFT;


                // Right-hand fields carry their own " : " inside their text, while left-hand
                // fields use the separate colon column. This column is 70/220 x 575 ≈ 182.95 pt.
                // Less about 4 pt of side padding, at 6 pt per character, that holds about 29
                // characters per line.
                PdfPCell AccountHolderName_4 = new PdfPCell(new Phrase("UID No : " + Convert.ToString(entity.AadharNumber), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountHolderName_4.Border = Rectangle.NO_BORDER;
                AccountHolderName_4.PaddingBottom = 0;
                AccountHolderName_4.PaddingTop = 18f;
                AccountHolderName_4.HorizontalAlignment = PdfPCell.ALIGN_LEFT;


                // Columns 5 and 6 are each 5/220 x 575 ≈ 13.1 pt. In every holder row they stay
                // empty and act as a right-hand gutter.
                PdfPCell AccountHolderName_5 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountHolderName_5.Border = Rectangle.NO_BORDER;
                AccountHolderName_5.PaddingBottom = 0;
                AccountHolderName_5.PaddingTop = 18f;
                AccountHolderName_5.HorizontalAlignment = PdfPCell.ALIGN_CENTER;


                PdfPCell AccountHolderName_6 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountHolderName_6.Border = Rectangle.NO_BORDER;
                AccountHolderName_6.PaddingBottom = 0;
                AccountHolderName_6.PaddingTop = 18f;
                AccountHolderName_6.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                // All holder rows use the widths 25, 5, 110, 70, 5, 5 (total 220), so label,
                // colon, value and right-hand text stay in line from row to row. On 575 pt that is
                // about 65.3, 13.1, 287.5 and 183 pt. Changing one table's widths breaks the
                // alignment with the others.
                PdfPTable AccountNameTable_1 = new PdfPTable(6);
                float[] HDFCtable6 = new float[] { 25, 5, 110, 70, 5, 5 };
                AccountNameTable_1.SetWidths(HDFCtable6);
                AccountNameTable_1.WidthPercentage = 100f;


                // The order is label, colon, value, right-hand field, then the two empty gutter
                // cells. Every holder table keeps this column order, and the address rows keep it
                // with blank label, colon and right-hand cells.
                AccountNameTable_1.AddCell(AccountHolderName_1);
                AccountNameTable_1.AddCell(AccountHolderName_2);
                AccountNameTable_1.AddCell(AccountHolderName_3);
                AccountNameTable_1.AddCell(AccountHolderName_4);
                AccountNameTable_1.AddCell(AccountHolderName_5);
                AccountNameTable_1.AddCell(AccountHolderName_6);

                doc.Add(AccountNameTable_1);

                // From this row on no PaddingTop is set, so only the first holder row carries the
                // 20 pt gap. The label column is 25/220 x 575 ≈ 65.3 pt; less padding, it holds 10
                // Courier characters. That is exactly this label with its trailing space, so a
                // longer label would wrap onto a second line.
                PdfPCell AccountHolderName_M1 = new PdfPCell(new Phrase("S/D/H/W/o ", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountHolderName_M1.Border = Rectangle.NO_BORDER;
                AccountHolderName_M1.PaddingBottom = 0;
                AccountHolderName_M1.HorizontalAlignment = PdfPCell.ALIGN_LEFT;


                PdfPCell AccountHolderName_M2 = new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountHolderName_M2.Border = Rectangle.NO_BORDER;
                AccountHolderName_M2.PaddingBottom = 0;
                AccountHolderName_M2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;


                // The spouse name is shown only when three things hold. Gender, upper-cased, must
                // be FEMALE. MaritalStatus must be exactly "MARRIED" in capitals, because it is
                // not upper-cased. SpouseName must be non-empty. Otherwise SDWHO is shown. Gender
                // must not be null, because ToUpper is called on it.
                PdfPCell AccountHolderName_M3 = new PdfPCell(new Phrase((entity.Gender.ToUpper() == "FEMALE" && entity.MaritalStatus == "MARRIED" && !string.IsNullOrEmpty(entity.SpouseName) ? Convert.ToString(entity.SpouseName) : Convert.ToString(entity.SDWHO)), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountHolderName_M3.Border = Rectangle.NO_BORDER;
                AccountHolderName_M3.PaddingBottom = 0;
                AccountHolderName_M3.HorizontalAlignment = PdfPCell.ALIGN_LEFT;


                // The date of birth goes through Convert.ToString. If DOB is a DateTime, its text
                // follows the current culture's date and time format.
                PdfPCell AccountHolderName_M4 = new PdfPCell(new Phrase("D.O.B. : " + Convert.ToString(entity.DOB), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountHolderName_M4.Border = Rectangle.NO_BORDER;
                AccountHolderName_M4.PaddingBottom = 0;
                AccountHolderName_M4.HorizontalAlignment = PdfPCell.ALIGN_LEFT;


                PdfPCell AccountHolderName_M5 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountHolderName_M5.Border = Rectangle.NO_BORDER;
                AccountHolderName_M5.PaddingBottom = 0;
                AccountHolderName_M5.HorizontalAlignment = PdfPCell.ALIGN_CENTER;


                PdfPCell AccountHolderName_M6 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountHolderName_M6.Border = Rectangle.NO_BORDER;
                AccountHolderName_M6.PaddingBottom = 0;
                AccountHolderName_M6.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPTable AccountNameTable_M1 = new PdfPTable(6);
                float[] HDFC_M1 = new float[] { 25, 5, 110, 70, 5, 5 };
                AccountNameTable_M1.SetWidths(HDFC_M1);
                AccountNameTable_M1.WidthPercentage = 100f;


                AccountNameTable_M1.AddCell(AccountHolderName_M1);
                AccountNameTable_M1.AddCell(AccountHolderName_M2);
                AccountNameTable_M1.AddCell(AccountHolderName_M3);
                AccountNameTable_M1.AddCell(AccountHolderName_M4);
                AccountNameTable_M1.AddCell(AccountHolderName_M5);
                AccountNameTable_M1.AddCell(AccountHolderName_M6);

                doc.Add(AccountNameTable_M1);

                // The CIF row shows entity.CustomerId. "CIF Number" is also 10 characters, the
                // most the label column holds on one line.
                PdfPCell AccountCOD_1 = new PdfPCell(new Phrase("CIF Number", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountCOD_1.Border = Rectangle.NO_BORDER;
                AccountCOD_1.PaddingBottom = 0;
                AccountCOD_1.HorizontalAlignment = PdfPCell.ALIGN_LEFT;


                PdfPCell AccountCOD_2 = new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountCOD_2.Border = Rectangle.NO_BORDER;
                AccountCOD_2.PaddingBottom = 0;
                AccountCOD_2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;


                PdfPCell AccountCOD_3 = new PdfPCell(new Phrase(Convert.ToString(entity.CustomerId), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountCOD_3.Border = Rectangle.NO_BORDER;
                AccountCOD_3.PaddingBottom = 0;
                AccountCOD_3.HorizontalAlignment = PdfPCell.ALIGN_LEFT;


                // MaritalStatus prints in whatever case it is stored. The spouse test above, by
                // contrast, matches only the exact capitals "MARRIED".
                PdfPCell AccountCOD_4 = new PdfPCell(new Phrase("Marital Status : " + Convert.ToString(entity.MaritalStatus), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountCOD_4.Border = Rectangle.NO_BORDER;
                AccountCOD_4.PaddingBottom = 0;
                AccountCOD_4.HorizontalAlignment = PdfPCell.ALIGN_LEFT;


                PdfPCell AccountCOD_5 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountCOD_5.Border = Rectangle.NO_BORDER;
                AccountCOD_5.PaddingBottom = 0;
                AccountCOD_5.HorizontalAlignment = PdfPCell.ALIGN_CENTER;


                PdfPCell AccountCOD_6 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                AccountCOD_6.Border = Rectangle.NO_BORDER;
                AccountCOD_6.PaddingBottom = 0;
                AccountCOD_6.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPTable AccountCODTable_1 = new PdfPTable(6);
                float[] HDFCtable7 = new float[] { 25, 5, 110, 70, 5, 5 };
                AccountCODTable_1.SetWidths(HDFCtable7);
                AccountCODTable_1.WidthPercentage = 100f;


                AccountCODTable_1.AddCell(AccountCOD_1);
                AccountCODTable_1.AddCell(AccountCOD_2);
                AccountCODTable_1.AddCell(AccountCOD_3);
                AccountCODTable_1.AddCell(AccountCOD_4);
                AccountCODTable_1.AddCell(AccountCOD_5);
                AccountCODTable_1.AddCell(AccountCOD_6);
                doc.Add(AccountCODTable_1);

                // Although its cells are named Nom, this row carries the account number and the
                // PAN.
                PdfPCell Nom_1 = new PdfPCell(new Phrase("Account No", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1.Border = Rectangle.NO_BORDER;
                Nom_1.PaddingBottom = 0;
                Nom_1.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Nom_2 = new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2.Border = Rectangle.NO_BORDER;
                Nom_2.PaddingBottom = 0;
                Nom_2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                PdfPCell Nom_3 = new PdfPCell(new Phrase(Convert.ToString(entity.AccountNumber), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_3.Border = Rectangle.NO_BORDER;
                Nom_3.PaddingBottom = 0;
                Nom_3.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                // The PAN label uses 17 of the roughly 29 characters the right-hand column holds,
                // leaving about 12 for the number before it wraps.
                PdfPCell Nom_4 = new PdfPCell(new Phrase("Customer's PAN : " + Convert.ToString(entity.PANNumber), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_4.Border = Rectangle.NO_BORDER;
                Nom_4.PaddingBottom = 0;
                Nom_4.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Nom_5 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_5.Border = Rectangle.NO_BORDER;
                Nom_5.PaddingBottom = 0;
                Nom_5.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                PdfPCell Nom_6 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_6.Border = Rectangle.NO_BORDER;
                Nom_6.PaddingBottom = 0;
                Nom_6.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPTable NomineeTable_1 = new PdfPTable(6);
                float[] HDFCtable8 = new float[] { 25, 5, 110, 70, 5, 5 };
                NomineeTable_1.SetWidths(HDFCtable8);
                NomineeTable_1.WidthPercentage = 100f;

                NomineeTable_1.AddCell(Nom_1);
                NomineeTable_1.AddCell(Nom_2);
                NomineeTable_1.AddCell(Nom_3);
                NomineeTable_1.AddCell(Nom_4);
                NomineeTable_1.AddCell(Nom_5);
                NomineeTable_1.AddCell(Nom_6);

                doc.Add(NomineeTable_1);

                // The account type row has a fixed value on the left and the opening date on the
                // right.
                PdfPCell Nom_1_1 = new PdfPCell(new Phrase("A/c Type", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_1.Border = Rectangle.NO_BORDER;
                Nom_1_1.PaddingBottom = 0;
                Nom_1_1.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Nom_2_2 = new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_2.Border = Rectangle.NO_BORDER;
                Nom_2_2.PaddingBottom = 0;
                Nom_2_2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                // The account type is fixed text and is not read from entity.
                PdfPCell Nom_1_3 = new PdfPCell(new Phrase("SAVING ACCOUNT-MICROFINANCE", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_3.Border = Rectangle.NO_BORDER;
                Nom_1_3.PaddingBottom = 0;
                Nom_1_3.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                // The opening date is converted the same way as DOB, so the same culture rule
                // applies if ACOpeningDate is a date value.
                PdfPCell Nom_2_4 = new PdfPCell(new Phrase("A/c Opening Dt : " + Convert.ToString(entity.ACOpeningDate), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_4.Border = Rectangle.NO_BORDER;
                Nom_2_4.PaddingBottom = 0;
                Nom_2_4.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Nom_1_5 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_5.Border = Rectangle.NO_BORDER;
                Nom_1_5.PaddingBottom = 0;
                Nom_1_5.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                PdfPCell Nom_2_6 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_6.Border = Rectangle.NO_BORDER;
                Nom_2_6.Rowspan = 2;
                Nom_2_6.PaddingBottom = 0;
                Nom_2_6.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPTable NomineeTable_2 = new PdfPTable(6);
                float[] HDFCtable9 = new float[] { 25, 5, 110, 70, 5, 5 };
                NomineeTable_2.SetWidths(HDFCtable9);
                NomineeTable_2.WidthPercentage = 100f;

                NomineeTable_2.AddCell(Nom_1_1);
                NomineeTable_2.AddCell(Nom_2_2);
                NomineeTable_2.AddCell(Nom_1_3);
                NomineeTable_2.AddCell(Nom_2_4);
                NomineeTable_2.AddCell(Nom_1_5);
                NomineeTable_2.AddCell(Nom_2_6);

                doc.Add(NomineeTable_2);

                PdfPCell Nom_1_7 = new PdfPCell(new Phrase("Address", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_7.Border = Rectangle.NO_BORDER;
                Nom_1_7.PaddingBottom = 0;
                Nom_1_7.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Nom_2_8 = new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_8.Border = Rectangle.NO_BORDER;
                Nom_2_8.PaddingBottom = 0;
                Nom_2_8.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                // The customer address fills three rows, with label and colon only on this first
                // one. The next two rows have blank label and colon cells, so address lines 2 and
                // 3 continue under the value column.
                PdfPCell Nom_1_9 = new PdfPCell(new Phrase(CustAdd_1, new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_9.Border = Rectangle.NO_BORDER;
                Nom_1_9.PaddingBottom = 0;
                Nom_1_9.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                // The issue date shares the first address row. The next two address rows leave the
                // right-hand column empty.
                PdfPCell Nom_2_10 = new PdfPCell(new Phrase("Date of Issue : " + Convert.ToString(entity.PassbookIssueDate), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_10.Border = Rectangle.NO_BORDER;
                Nom_2_10.PaddingBottom = 0;
                Nom_2_10.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Nom_1_11 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_11.Border = Rectangle.NO_BORDER;
                Nom_1_11.PaddingBottom = 0;
                Nom_1_11.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                PdfPCell Nom_2_12 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_12.Border = Rectangle.NO_BORDER;
                Nom_2_12.PaddingBottom = 0;
                Nom_2_12.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPTable NomineeTable_3 = new PdfPTable(6);
                float[] HDFCtable10 = new float[] { 25, 5, 110, 70, 5, 5 };
                NomineeTable_3.SetWidths(HDFCtable10);
                NomineeTable_3.WidthPercentage = 100f;

                NomineeTable_3.AddCell(Nom_1_7);
                NomineeTable_3.AddCell(Nom_2_8);
                NomineeTable_3.AddCell(Nom_1_9);
                NomineeTable_3.AddCell(Nom_2_10);
                NomineeTable_3.AddCell(Nom_1_11);
                NomineeTable_3.AddCell(Nom_2_12);

                doc.Add(NomineeTable_3);



                PdfPCell Nom_1_13 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_13.Border = Rectangle.NO_BORDER;
                Nom_1_13.PaddingBottom = 0;
                Nom_1_13.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Nom_2_14 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_14.Border = Rectangle.NO_BORDER;
                Nom_2_14.PaddingBottom = 0;
                Nom_2_14.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                // CustAdd_2 may end in a comma, as "C,E," does in the seven-piece example, because
                // the comma that closes piece 3 is kept.
                PdfPCell Nom_1_15 = new PdfPCell(new Phrase(CustAdd_2, new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_15.Border = Rectangle.NO_BORDER;
                Nom_1_15.PaddingBottom = 0;
                Nom_1_15.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Nom_2_16 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_16.Border = Rectangle.NO_BORDER;
                Nom_2_16.PaddingBottom = 0;
                Nom_2_16.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;

                PdfPCell Nom_1_17 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_17.Border = Rectangle.NO_BORDER;
                Nom_1_17.PaddingBottom = 0;
                Nom_1_17.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                PdfPCell Nom_2_18 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_18.Border = Rectangle.NO_BORDER;
                Nom_2_18.PaddingBottom = 0;
                Nom_2_18.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPTable NomineeTable_4 = new PdfPTable(6);
                float[] HDFCtable11 = new float[] { 25, 5, 110, 70, 5, 5 };
                NomineeTable_4.SetWidths(HDFCtable11);
                NomineeTable_4.WidthPercentage = 100f;

                NomineeTable_4.AddCell(Nom_1_13);
                NomineeTable_4.AddCell(Nom_2_14);
                NomineeTable_4.AddCell(Nom_1_15);
                NomineeTable_4.AddCell(Nom_2_16);
                NomineeTable_4.AddCell(Nom_1_17);
                NomineeTable_4.AddCell(Nom_2_18);

                doc.Add(NomineeTable_4);


                PdfPCell Nom_1_19 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_19.Border = Rectangle.NO_BORDER;
                Nom_1_19.PaddingBottom = 0;
                Nom_1_19.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Nom_2_20 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_20.Border = Rectangle.NO_BORDER;
                Nom_2_20.PaddingBottom = 0;
                Nom_2_20.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                PdfPCell Nom_1_21 = new PdfPCell(new Phrase(CustAdd_3, new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_21.Border = Rectangle.NO_BORDER;
                Nom_1_21.PaddingBottom = 0;
                Nom_1_21.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Nom_2_22 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_22.Border = Rectangle.NO_BORDER;
                Nom_2_22.PaddingBottom = 0;
                Nom_2_22.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;

                PdfPCell Nom_1_23 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_23.Border = Rectangle.NO_BORDER;
                Nom_1_23.PaddingBottom = 0;
                Nom_1_23.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                PdfPCell Nom_2_24 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_24.Border = Rectangle.NO_BORDER;
                Nom_2_24.PaddingBottom = 0;
                Nom_2_24.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPTable NomineeTable_5 = new PdfPTable(6);
                float[] HDFCtable15 = new float[] { 25, 5, 110, 70, 5, 5 };
                NomineeTable_5.SetWidths(HDFCtable15);
                NomineeTable_5.WidthPercentage = 100f;

                NomineeTable_5.AddCell(Nom_1_19);
                NomineeTable_5.AddCell(Nom_2_20);
                NomineeTable_5.AddCell(Nom_1_21);
                NomineeTable_5.AddCell(Nom_2_22);
                NomineeTable_5.AddCell(Nom_1_23);
                NomineeTable_5.AddCell(Nom_2_24);

                doc.Add(NomineeTable_5);

                // The phone row prints entity.MobileNumber in the value column and leaves the
                // right-hand column empty.
                PdfPCell Nom_1_31 = new PdfPCell(new Phrase("Phone No.", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_31.Border = Rectangle.NO_BORDER;
                Nom_1_31.PaddingBottom = 0;
                Nom_1_31.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Nom_2_32 = new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_32.Border = Rectangle.NO_BORDER;
                Nom_2_32.PaddingBottom = 0;
                Nom_2_32.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                PdfPCell Nom_1_33 = new PdfPCell(new Phrase(Convert.ToString(entity.MobileNumber), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_33.Border = Rectangle.NO_BORDER;
                Nom_1_33.PaddingBottom = 0;
                Nom_1_33.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Nom_2_34 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_34.Border = Rectangle.NO_BORDER;
                Nom_2_34.PaddingBottom = 0;
                Nom_2_34.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;

                PdfPCell Nom_1_35 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_35.Border = Rectangle.NO_BORDER;
                Nom_1_35.PaddingBottom = 0;
                Nom_1_35.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                PdfPCell Nom_2_36 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_36.Border = Rectangle.NO_BORDER;
                Nom_2_36.PaddingBottom = 0;
                Nom_2_36.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPTable NomineeTable_13 = new PdfPTable(6);
                float[] HDFCtable16 = new float[] { 25, 5, 110, 70, 5, 5 };
                NomineeTable_13.SetWidths(HDFCtable16);
                NomineeTable_13.WidthPercentage = 100f;

                NomineeTable_13.AddCell(Nom_1_31);
                NomineeTable_13.AddCell(Nom_2_32);
                NomineeTable_13.AddCell(Nom_1_33);
                NomineeTable_13.AddCell(Nom_2_34);
                NomineeTable_13.AddCell(Nom_1_35);
                NomineeTable_13.AddCell(Nom_2_36);

                doc.Add(NomineeTable_13);

                // The nominee row is the last holder row added before the document is closed.
                PdfPCell Nom_1_39 = new PdfPCell(new Phrase("Nominee", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_39.Border = Rectangle.NO_BORDER;
                Nom_1_39.PaddingBottom = 0;
                Nom_1_39.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Nom_2_40 = new PdfPCell(new Phrase(":", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_40.Border = Rectangle.NO_BORDER;
                Nom_2_40.PaddingBottom = 0;
                Nom_2_40.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                PdfPCell Nom_1_41 = new PdfPCell(new Phrase(Convert.ToString(entity.NomineeName), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_41.Border = Rectangle.NO_BORDER;
                Nom_1_41.PaddingBottom = 0;
                Nom_1_41.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPCell Nom_2_42 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_42.Border = Rectangle.NO_BORDER;
                Nom_2_42.PaddingBottom = 0;
                Nom_2_42.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;

                PdfPCell Nom_1_43 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_1_43.Border = Rectangle.NO_BORDER;
                Nom_1_43.PaddingBottom = 0;
                Nom_1_43.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                PdfPCell Nom_2_44 = new PdfPCell(new Phrase("", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                Nom_2_44.Border = Rectangle.NO_BORDER;
                Nom_2_44.PaddingBottom = 0;
                Nom_2_44.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

                PdfPTable NomineeTable_14 = new PdfPTable(6);
                float[] HDFCtable17 = new float[] { 25, 5, 110, 70, 5, 5 };
                NomineeTable_14.SetWidths(HDFCtable17);
                NomineeTable_14.WidthPercentage = 100f;


                NomineeTable_14.AddCell(Nom_1_39);
                NomineeTable_14.AddCell(Nom_2_40);
                NomineeTable_14.AddCell(Nom_1_41);
                NomineeTable_14.AddCell(Nom_2_42);
                NomineeTable_14.AddCell(Nom_1_43);
                NomineeTable_14.AddCell(Nom_2_44);

                // This is the last content added. Everything after it only closes the document.
                doc.Add(NomineeTable_14);


                // Closing writes the end of the PDF and, by iTextSharp default, also closes the
                // FileStream handed to PdfWriter. The file is complete only after this call.
                doc.Close();

            }
            catch
            {
                {
                    doc.Close();
                    // A bare throw passes on the original exception with its stack trace, so the
                    // caller sees the real cause of the failure.
                    throw;
                }
            }
            finally
            {
                // Runs on every path, after any Close above. Once the document has been closed, no
                // more rows can be added.
                doc.Close();
            }

        }
        #endregion
    }
}
