/*
 * Builds a one-page A4 passbook front sheet as a PDF with iTextSharp and writes it to the
 * per-session path from FilePath, leaving the caller to read the file back. First it joins the
 * customer's address with district, state and PIN and cuts the result at commas into three print
 * lines. It then cuts the branch address at asterisks into three more lines; these six strings are
 * the only values prepared before layout. The page is built top to bottom as a stack of separate
 * six-column, borderless tables in 10pt bold Courier, one table per printed row, each added in the
 * order it should appear. The three customer address lines share one right-hand column across
 * three consecutive rows so they line up, and the document is closed on both the success and the
 * failure path.
 */
using System;
using System.Web;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ASPBankPassbook
{
    public partial class PDFClass
    {
        /// <summary>
        /// Writes the passbook front page for entity to the session's file and returns nothing, so
        /// the caller reads the file from FilePath. IFSCCode, MICRCode and Gender are also
        /// dereferenced directly, so each must be non-null.
        /// </summary>
        public void createBGVBPDFUrl(newEntryEntity entity)
        {
            // Starts as null, but the check on the joined address always passes, so this array is
            // always assigned before its Length is read below.
            string[] addSepratedBySpllitArray = null;
            // Starts as an empty array so that a missing branch address leaves Length at 0. Every
            // branch length check then fails, strBrAddress1 stays empty, and the second and third
            // branch lines fall back to a single space.
            string[] branchSepratedBySpllitArray = new string[0];
            // These three customer address lines end up in the right-hand column of the mobile,
            // opened-on and issue-date rows, in that order.
            string strAddress1 = string.Empty;
            string strAddress2 = string.Empty;
            string strAddress3 = string.Empty;
            // These three branch address lines feed the BR. ADDRESS row and the two unlabelled
            // rows below it.
            string strBrAddress1 = string.Empty;
            string strBrAddress2 = string.Empty;
            string strBrAddress3 = string.Empty;
            // The caller's entity is changed in place: Address keeps the joined text after return,
            // so a second call on the same object appends district, state and PIN again. A null
            // Address joins as empty, but CustDist and CustState are dereferenced by ToUpper and
            // must be non-null. The join adds three commas, so the split below yields at least
            // four parts, the last being the INDIA PIN part unless PinCode itself holds a comma.
            entity.Address = entity.Address + ", " + entity.CustDist.ToUpper() + ", " + entity.CustState.ToUpper() + ", INDIA PIN-" + entity.PinCode;
            // Always true here, because the string built just above always contains ", INDIA
            // PIN-".
            if (!string.IsNullOrEmpty(entity.Address))
            {
                // Example: Address "HOUSE 4, MAIN ROAD" with district "DIST", state "STATE" and
                // PIN 123456 becomes five parts: "HOUSE 4", " MAIN ROAD", " DIST", " STATE", "
                // INDIA PIN-123456". Each part keeps its leading space until it is trimmed below.
                addSepratedBySpllitArray = Convert.ToString(entity.Address).Split(',');
            }
            // Checked on its own because nothing is joined onto BranchAddress, so null or empty
            // can reach here and leaves the empty array from above.
            if (!string.IsNullOrEmpty(entity.BranchAddress))
            {
                // Branch lines are separated by '*' rather than commas, so commas inside one
                // branch line stay on that line. For example, "MAIN ROAD*NEAR MARKET*TOWN" gives
                // three parts, and any parts past the third are not printed.
                branchSepratedBySpllitArray = Convert.ToString(entity.BranchAddress).Split('*');
            }
            // Parts are paired two per line, and each pair is followed by a comma except on the
            // last line. The first part is never trimmed, so leading spaces in the stored address
            // survive at the start of line one.
            if (addSepratedBySpllitArray.Length > 0)
            {
                strAddress1 = addSepratedBySpllitArray[0];
            }
            if (addSepratedBySpllitArray.Length > 1)
            {
                // Continuing the example, line one becomes "HOUSE 4,MAIN ROAD,", with the space
                // after each comma removed by Trim.
                strAddress1 = strAddress1 + "," + addSepratedBySpllitArray[1].Trim() + ",";
            }
            if (addSepratedBySpllitArray.Length > 2)
            {
                // Part 2 starts line two; in the example that is "DIST".
                strAddress2 = addSepratedBySpllitArray[2].Trim();
            }
            if (addSepratedBySpllitArray.Length > 3)
            {
                // In the example, line two becomes "DIST,STATE,".
                strAddress2 = strAddress2 + "," + addSepratedBySpllitArray[3].Trim() + ",";
            }
            // When the stored address holds no comma, there are only four parts. Line three then
            // stays empty, and the PIN part ends line two followed by a comma, as in "STATE,INDIA
            // PIN-123456,".
            if (addSepratedBySpllitArray.Length > 4)
            {
                // Line three starts with part 4. In the five-part example that is "INDIA
                // PIN-123456", which ends the address with no trailing comma.
                strAddress3 = addSepratedBySpllitArray[4].Trim();
            }
            if (addSepratedBySpllitArray.Length > 5)
            {
                // With a stored address such as "A, B, C, D", the join gives seven parts. Line
                // three reaches this point as "DIST,STATE", and the next step appends the PIN
                // part.
                strAddress3 = strAddress3 + "," + addSepratedBySpllitArray[5].Trim();
            }
            // Parts from 6 on all go on the third row, so the "INDIA PIN-" part is printed however
            // many commas the stored address holds.
            if (addSepratedBySpllitArray.Length > 6)
            {
                strAddress3 = strAddress3 + "," + string.Join(",", addSepratedBySpllitArray.Skip(6).Select(part => part.Trim()));
            }
            //Branch Address Seperated

            if (branchSepratedBySpllitArray.Length > 0)
            {
                // Only the first branch part becomes line one. If it trims down to empty, the BR.
                // ADDRESS row prints the label with a blank value.
                strBrAddress1 = branchSepratedBySpllitArray[0].Trim();
            }
            if (branchSepratedBySpllitArray.Length > 1)
            {
                // An empty second part, as in "MAIN ROAD**TOWN", gives a single space rather than
                // an empty string. A part made only of spaces passes the empty check and trims
                // down to an empty string.
                strBrAddress2 = string.IsNullOrEmpty(branchSepratedBySpllitArray[1]) ? " " : branchSepratedBySpllitArray[1].Trim();
            }
            else
            {
                // A branch address with no '*' at all reaches here, so line two becomes a single
                // space.
                strBrAddress2 = " ";
            }
            if (branchSepratedBySpllitArray.Length > 2)
            {
                // Unlike line two, a present but empty third part stays an empty string after
                // Trim; only a missing third part gives a single space.
                strBrAddress3 = branchSepratedBySpllitArray[2].Trim();
            }
            else
            {
                strBrAddress3 = " ";
            }

            //Create PDF Table

            //file will created in this path
            Document doc = new Document(PageSize.A4, 10, 10, 272, 0);
            // FileMode.Create replaces an existing file. This line and doc.Open run before the
            // try, so a locked or unwritable path throws straight to the caller. The 272pt top
            // margin leaves the upper part of the page blank, and the first row starts below it.
            // Every call writes to the session's file, replacing the session's previous one.
            // Requests of other sessions running at the same time write files of their own.
            // The served iTextSharp port leaves the stream open after Close; sharing lets the next call write.
            PdfWriter.GetInstance(doc, new FileStream(FilePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite));
            // iText needs the writer attached before Open and refuses content added before Open.
            // GetInstance, Open and the first Add must therefore keep this order.
            doc.Open();
            // The whole layout runs inside the try so that a failure while building any row still
            // closes the document before the exception leaves the method.
            try
            {
                //////////Branch details////
                PdfPTable subParaTableBR = new PdfPTable(6);
                // Widths are relative, and they sum to 225 here and in every row table below, so
                // each column gets that share of 575pt. Here 30 gives about 76.7pt, 55 about
                // 140.6pt, 90 about 230pt and 50 about 127.8pt. The zero-width second and fifth
                // columns take no space, so the empty cells put into them do not shift the others.
                float[] widthsBR = new float[] { 30f, 0f, 55f, 90f, 0f, 50f };
                subParaTableBR.SetWidths(widthsBR);
                // Full width between the side margins, which turns the relative widths above into
                // the point values worked out there.
                subParaTableBR.WidthPercentage = 100;
                // Every row table gets exactly six cells, because iText does not write an
                // incomplete last row. Adding or removing a cell without changing the column count
                // loses that row.
                subParaTableBR.AddCell(new PdfPCell(new Phrase("BRANCH NAME: ", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // This empty cell and the one in the fifth column fill the zero-width columns so
                // the row holds its six cells.
                subParaTableBR.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // The branch name and every later value sit in the third column. That column
                // starts 30/225 of the width in, about 76.7pt from the margin, in every row table,
                // so values line up under one another down the page.
                subParaTableBR.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.BranchName).ToUpper() + "",
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // IFSC sits in the fourth column, starting 85/225 of the width in, about 217pt.
                // The MICR row later uses the same widths, so both codes start at the same x.
                subParaTableBR.AddCell(new PdfPCell(new Phrase("IFSC CODE: " + entity.IFSCCode.ToUpper() + "     ()",
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTableBR.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTableBR.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // Each doc.Add places its table directly below the previous content. The order of
                // these Add calls is therefore the top-to-bottom order of rows on the page, and
                // moving a block moves its row.
                doc.Add(subParaTableBR);
                //////////End Branch details////


                ////////// 1-Branch Address Title  v1////
                PdfPTable subParaTable = new PdfPTable(6);
                // The fifth column gets 5 units here instead of 0, but the first three columns
                // match the branch name row. The branch address value therefore starts where the
                // branch name does.
                float[] widths = new float[] { 30f, 0f, 55f, 30f, 5f, 105f };
                subParaTable.SetWidths(widths);
                subParaTable.WidthPercentage = 100;
                subParaTable.AddCell(new PdfPCell(new Phrase("BR. ADDRESS: ", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // strBrAddress1 is never null here: it starts empty and is only ever set from a
                // Trim result, so ToUpper cannot fail.
                subParaTable.AddCell(new PdfPCell(new Phrase(Convert.ToString(strBrAddress1).ToUpper() + "",
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                subParaTable.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                doc.Add(subParaTable);
                ////////// End Branch Address Title v1////


                ////////// 1-Branch Address Details2 v1////
                PdfPTable subParaTable3 = new PdfPTable(6);
                float[] widths3 = new float[] { 30f, 0f, 55f, 30f, 5f, 105f };
                subParaTable3.SetWidths(widths3);
                subParaTable3.WidthPercentage = 100;
                // The label and separator cells are empty, so the second branch line prints as a
                // continuation indented to the value column, with no label.
                subParaTable3.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable3.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // strBrAddress2 is always either a trimmed part or a single space, never null.
                subParaTable3.AddCell(new PdfPCell(new Phrase(strBrAddress2.ToUpper() + "",
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable3.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                subParaTable3.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable3.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                doc.Add(subParaTable3);
                //////////End Branch Address Details2 v1////

                ////////// 1-Branch Address Details3v1////
                PdfPTable subParaTable4 = new PdfPTable(6);
                float[] widths4 = new float[] { 30f, 0f, 55f, 30f, 5f, 105f };
                subParaTable4.SetWidths(widths4);
                subParaTable4.WidthPercentage = 100;
                subParaTable4.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable4.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // Same layout as the row above, carrying the third branch line.
                subParaTable4.AddCell(new PdfPCell(new Phrase(strBrAddress3.ToUpper() + "",
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable4.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                subParaTable4.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable4.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                doc.Add(subParaTable4);
                //////////End Branch Address Details3v1////

                ////////// 1-Branch Email & MICRCODE v1////
                PdfPTable subParaTable5 = new PdfPTable(6);
                // Same widths as the branch name row, so MICR CODE starts at the same x as IFSC
                // CODE above it.
                float[] widths5 = new float[] { 30f, 0f, 55f, 90f, 0f, 50f };
                subParaTable5.SetWidths(widths5);
                subParaTable5.WidthPercentage = 100;
                // The email label shares its row with the MICR code, which sits in the fourth
                // column.
                subParaTable5.AddCell(new PdfPCell(new Phrase("BR. EMAIL  :", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable5.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable5.AddCell(new PdfPCell(new Phrase("",
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // A PaddingTop of -2 lifts the MICR text 2pt relative to the other cells in the
                // row.
                subParaTable5.AddCell(new PdfPCell(new Phrase("MICR CODE: " + entity.MICRCode.ToUpper(),
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, PaddingTop = -2, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable5.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable5.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                doc.Add(subParaTable5);
                ////////// End Branch Email & MICRCODE v1////

                ////////// 2-Customer ID v1////
                PdfPTable subParaTable6 = new PdfPTable(6);
                float[] widths6 = new float[] { 30f, 0f, 55f, 90f, 0f, 50f };
                subParaTable6.SetWidths(widths6);
                subParaTable6.WidthPercentage = 100;
                // The customer rows reuse the branch name widths, so their labels and values align
                // with the branch rows above.
                subParaTable6.AddCell(new PdfPCell(new Phrase("CUSTOMER ID: ", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable6.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable6.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.CustomerId),
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // The account holder name goes in the wide fourth column after its own label, on
                // the same line as the customer ID.
                subParaTable6.AddCell(new PdfPCell(new Phrase("ACC. HOLDER : " + Convert.ToString(entity.CustomerName),
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable6.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable6.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                doc.Add(subParaTable6);
                ////////// End Customer ID v1////

                ////////// 3-Account No/Joint Holder  v1////
                PdfPTable subParaTable7 = new PdfPTable(6);
                float[] widths7 = new float[] { 30f, 0f, 55f, 90f, 0f, 50f };
                subParaTable7.SetWidths(widths7);
                subParaTable7.WidthPercentage = 100;
                // The account number shares its row with the JOINT HOLDER label in the fourth
                // column.
                subParaTable7.AddCell(new PdfPCell(new Phrase("ACCOUNT NO.: ", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable7.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable7.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.AccountNumber),
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable7.AddCell(new PdfPCell(new Phrase("JOINT HOLDER:",
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable7.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable7.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                doc.Add(subParaTable7);
                ////////// End Account No/Joint Holder v1////

                ////////// 4-Pan no./Custadd v1////
                PdfPTable subParaTable8 = new PdfPTable(6);
                float[] widths8 = new float[] { 30f, 0f, 55f, 90f, 0f, 50f };
                subParaTable8.SetWidths(widths8);
                subParaTable8.WidthPercentage = 100;
                // The PAN number and the name after CUST ADD. share this row, with the same widths
                // as the customer ID row.
                subParaTable8.AddCell(new PdfPCell(new Phrase("PAN NUMBER : ", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable8.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable8.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.PANNumber),
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // SpouseName is shown when Gender upper-cased is "FEMALE", MaritalStatus is
                // exactly "MARRIED" and SpouseName is non-empty; otherwise SDWHO is shown. The
                // MaritalStatus test is case-sensitive, unlike the Gender test. For example,
                // Gender "female" with MaritalStatus "Married" fails the second test, so SDWHO is
                // printed.
                subParaTable8.AddCell(new PdfPCell(new Phrase("CUST ADD.  " + ((entity.Gender.ToUpper() == "FEMALE" && entity.MaritalStatus == "MARRIED" && !string.IsNullOrEmpty(entity.SpouseName)) ? Convert.ToString(entity.SpouseName) : Convert.ToString(entity.SDWHO)),
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable8.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable8.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                doc.Add(subParaTable8);
                ////////// End Pan no./Custadd v1////

                ////////// 5-Mobile Numb./block of custadd v1////
                PdfPTable subParaTable9 = new PdfPTable(6);
                // Column six widens to 114 units and starts 111/225 of the way in, about 283.7pt
                // from the margin and about 291pt wide. The next two rows use the same widths, so
                // the three customer address lines stack in one column.
                float[] widths9 = new float[] { 30f, 0f, 55f, 26f, 0f, 114f };
                subParaTable9.SetWidths(widths9);
                subParaTable9.WidthPercentage = 100;
                // The mobile number row also starts the customer address block on its right.
                subParaTable9.AddCell(new PdfPCell(new Phrase("MOBILE NO. : ", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable9.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable9.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.MobileNumber),
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable9.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                subParaTable9.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // Line one of the customer address, as built at the top of the method. This is the
                // only cell on the page given Rowspan 2.
                subParaTable9.AddCell(new PdfPCell(new Phrase(Convert.ToString(strAddress1),
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, Rowspan = 2, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                doc.Add(subParaTable9);
                ////////// End Mobile Numb./block of custadd v1////

                ////////// 5-Mobile Numb.Blank/block of custadd v1////
                PdfPTable subParaTable10 = new PdfPTable(6);
                float[] widths10 = new float[] { 30f, 0f, 55f, 26f, 0f, 114f };
                subParaTable10.SetWidths(widths10);
                subParaTable10.WidthPercentage = 100;
                // Same widths as the mobile row, so its sixth cell continues the address block
                // directly below line one.
                subParaTable10.AddCell(new PdfPCell(new Phrase("OPENED ON  : ", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable10.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // Printed through Convert.ToString with no format string. If ACOpeningDate is a
                // date value, its text follows the current culture.
                subParaTable10.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.ACOpeningDate),
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable10.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                subParaTable10.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable10.AddCell(new PdfPCell(new Phrase(Convert.ToString(strAddress2),
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                doc.Add(subParaTable10);
                ////////// End Mobile Numb.Blank/block of custadd v1////

                ////////// 6-Issue date/block of custadd v1////
                PdfPTable subParaTable11 = new PdfPTable(6);
                float[] widths11 = new float[] { 30f, 0f, 55f, 26f, 0f, 114f };
                subParaTable11.SetWidths(widths11);
                subParaTable11.WidthPercentage = 100;
                // The issue date appears here and again beside the balance at the bottom of the
                // page.
                subParaTable11.AddCell(new PdfPCell(new Phrase("ISSUE DATE : ", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable11.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable11.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.PassbookIssueDate),
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable11.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                subParaTable11.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // Line three of the customer address. It is empty when the stored address held no
                // comma, as worked out where the lines are built.
                subParaTable11.AddCell(new PdfPCell(new Phrase(Convert.ToString(strAddress3),
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                doc.Add(subParaTable11);
                ////////// End Issue date/block of custadd v1  ////

                ////////// 7-Employee ID/block of custadd v1////
                PdfPTable subParaTable13 = new PdfPTable(6);
                // The fourth column grows to 35 and the sixth shrinks to 105 after the address
                // block. This has no visible effect, since this row's last three cells are empty.
                float[] widths13 = new float[] { 30f, 0f, 55f, 35f, 0f, 105f };
                subParaTable13.SetWidths(widths13);
                subParaTable13.WidthPercentage = 100;
                subParaTable13.AddCell(new PdfPCell(new Phrase("OPERATED BY: ", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable13.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // Operated-by is printed as the literal "SELF" for every customer, whatever the
                // entity holds.
                subParaTable13.AddCell(new PdfPCell(new Phrase("SELF",
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable13.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                subParaTable13.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable13.AddCell(new PdfPCell(new Phrase("",
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                doc.Add(subParaTable13);
                ////////// End Employee ID/block of custadd v1////

                ////////// 8-Nominee Name/block of custadd v1////
                PdfPTable subParaTable14 = new PdfPTable(6);
                // The value column widens to 65 units, about 166pt, so a long nominee name gets
                // more room before the cell wraps it. The row's last three cells are empty.
                float[] widths14 = new float[] { 30f, 0f, 65f, 20f, 5f, 105f };
                subParaTable14.SetWidths(widths14);
                subParaTable14.WidthPercentage = 100;
                subParaTable14.AddCell(new PdfPCell(new Phrase("NOMINEE    : ", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable14.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable14.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.NomineeName),
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable14.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                subParaTable14.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable14.AddCell(new PdfPCell(new Phrase("",
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                doc.Add(subParaTable14);
                ////////// End Nominee Name/block of custadd v1////

                ////////// 8-Balance/block of custadd v1////
                PdfPTable subParaTable15 = new PdfPTable(6);
                float[] widths15 = new float[] { 30f, 0f, 50f, 35f, 5f, 105f };
                subParaTable15.SetWidths(widths15);
                subParaTable15.WidthPercentage = 100;
                // The label and value columns of this row are empty, so only the right-hand text
                // appears.
                subParaTable15.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable15.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                subParaTable15.AddCell(new PdfPCell(new Phrase("",
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                subParaTable15.AddCell(new PdfPCell(new Phrase("",
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                subParaTable15.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // Prints the literal "0.00", a space and the issue date, right-aligned in the last
                // column. PaddingTop 30 drops the text 30pt below the top of its row, and
                // PaddingRight 2 keeps it 2pt off the right edge.
                subParaTable15.AddCell(new PdfPCell(new Phrase("0.00 " + Convert.ToString(entity.PassbookIssueDate),
                     new Font(Font.FontFamily.COURIER, 10, iTextSharp.text.Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, PaddingTop = 30, PaddingRight = 2, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                doc.Add(subParaTable15);
                ////////// End Balance/block of custadd v1////
                doc.Close();
            }
            catch
            {
                // The file is closed with whatever rows were added before the failure, and the
                // failure goes on to the caller.
                doc.Close();
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
            finally
            {
                // Runs whether the try completed or the catch rethrew, so Close is reached on both
                // paths, after the Close already made on each of them.
                doc.Close();
            }
        }
    }
}
