/*
 * Builds a one-page A4 PDF of an account's details from a single entity and writes it to the file
 * at FilePath. First the customer address is merged with district, state and PIN and cut at commas
 * into three printed lines, and the branch address is cut at '*' into three more. Then a full-page
 * background image is placed, and a stack of borderless six-column tables, one row each, is added
 * in print order. Every value passes from the entity into local strings or straight into Courier
 * cells, so the order of the doc.Add calls is the order of rows on the page.
 */
using System;
using System.Web;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Net.Mail;
using System.Data.SqlClient;
using ASPBankPassbook;

namespace ASPBankPassbook
{
    public partial class PDFClass
    {
        #region Download in PassBook

        /// <summary>
        /// Writes the PDF to the session's file (FilePath) and returns nothing. It also
        /// rewrites entity.Address as a side effect.
        /// </summary>
        public void createWithLogoBGVBPDFUrl(newEntryEntity entity)
        {
            // Both arrays stay null until their source string is split; the branch array can stay
            // null right up to printing, so every later branch check tests it for null first.
            string[] addSepratedBySpllitArray = null;
            string[] branchSepratedBySpllitArray = null;
            // The three customer address lines end up in the right-hand column of the three rows
            // that carry MOBILE NO., OPENED ON and ISSUE DATE.
            string strAddress1 = string.Empty;
            string strAddress2 = string.Empty;
            string strAddress3 = string.Empty;
            // The three branch address lines fill the value column of the BR. ADDRESS row and the
            // two unlabelled rows below it.
            string strBrAddress1 = string.Empty;
            string strBrAddress2 = string.Empty;
            string strBrAddress3 = string.Empty;
            // A null Address or PinCode is joined as an empty string, but a null CustDist or
            // CustState throws here, before any file is opened. Calling this method a second time
            // on the same entity appends district, state and PIN again, because the rewritten
            // Address becomes the new input.
            entity.Address = entity.Address + ", "+ entity.CustDist.ToUpper() + ", "+ entity.CustState.ToUpper() + ", INDIA PIN-"+ entity.PinCode;

            if (!string.IsNullOrEmpty(entity.Address))
            {
                 // Split keeps the spaces around each part. Every part that comes from the append
                 // starts with a space, because it was joined with ", ".
                 addSepratedBySpllitArray = Convert.ToString(entity.Address).Split(',');
            }
            if (!string.IsNullOrEmpty(entity.BranchAddress))
            {
                 // '*' marks the line breaks of the branch address. Two stars in a row give an
                 // empty part, for example "X**Z" gives "X", "" and "Z".
                 branchSepratedBySpllitArray = Convert.ToString(entity.BranchAddress).Split('*');
            }
            // After the append on the address line Address is never empty, so addSepratedBySpllitArray is
            // always set here. With the example, the parts are "H NO 5", " MAIN ROAD", " DIST", "
            // STATE" and " INDIA PIN-123456".
            if (addSepratedBySpllitArray.Length > 0)
            {
                // Part 0 is kept untrimmed. The parts fill three printed lines: 0 and 1, then 2
                // and 3, then the rest. Example: "H NO 5,MAIN ROAD,", then "DIST,STATE,", then
                // "INDIA PIN-123456".
                strAddress1 = addSepratedBySpllitArray[0];
            }
            // The append adds four commas, so there are always at least five parts, and the checks
            // up to index 4 always pass. Only indexes 5 and above depend on commas in the stored
            // Address.
            if (addSepratedBySpllitArray.Length > 1)
            {
                strAddress1 = strAddress1 + ',' + addSepratedBySpllitArray[1].Trim() + ',';
            }
            if (addSepratedBySpllitArray.Length > 2)
            {
                strAddress2 = addSepratedBySpllitArray[2].Trim();
            }
            if (addSepratedBySpllitArray.Length > 3)
            {
                strAddress2 = strAddress2 + ',' + addSepratedBySpllitArray[3].Trim() + ',';
            }
            if (addSepratedBySpllitArray.Length > 4)
            {
                strAddress3 = addSepratedBySpllitArray[4].Trim();
            }
            if (addSepratedBySpllitArray.Length > 5)
            {
                strAddress3 = strAddress3 + ',' + addSepratedBySpllitArray[5].Trim();
            }
            if (addSepratedBySpllitArray.Length > 6)
            {
                strAddress3 = strAddress3 + ',' + string.Join(",", addSepratedBySpllitArray.Skip(6).Select(part => part.Trim()));
            }
            // When BranchAddress is null or empty, this line is skipped and strBrAddress1 stays an
            // empty string.
            if (branchSepratedBySpllitArray != null && branchSepratedBySpllitArray.Length > 0)
            {
                strBrAddress1 = branchSepratedBySpllitArray[0].Trim();
            }
            if (branchSepratedBySpllitArray != null && branchSepratedBySpllitArray.Length > 1)
            {
                // An empty second part, as in "X**Z", prints a single space instead of nothing.
                strBrAddress2 = string.IsNullOrEmpty(branchSepratedBySpllitArray[1]) ? " " : branchSepratedBySpllitArray[1].Trim();
            }
            else
            {
                // With no branch address, or one with no '*', the second branch line is a single
                // space, while the first stays empty.
                strBrAddress2 = " ";
            }
            if (branchSepratedBySpllitArray != null && branchSepratedBySpllitArray.Length > 2)
            {
                strBrAddress3 = branchSepratedBySpllitArray[2].Trim();
            }
            else
            {
                // The third branch line gets the same single-space fallback when there are fewer
                // than three parts.
                strBrAddress3 = " ";
            }
            // The margins are given in points: 10 left, 10 right, 292 top and 0 bottom. The first
            // table therefore starts 292 points below the top of the 842-point A4 page, and each
            // table is 595 − 20 = 575 points wide.
            Document doc = new Document(PageSize.A4, 10, 10, 292, 0);

            // Every call writes to the session's file. FileMode.Create overwrites the file left by
            // the session's previous call.
            // The served iTextSharp port leaves the stream open after Close; sharing lets the next call write.
            PdfWriter.GetInstance(doc, new FileStream(FilePath, System.IO.FileMode.Create, FileAccess.Write, FileShare.ReadWrite));

            // Open the document for writing
            doc.Open();
            // The image is loaded from the application's root folder under a fixed file name. It
            // is loaded on every call.
            iTextSharp.text.Image img = Image.GetInstance(HttpRuntime.AppDomainAppPath + "img011.jpg");

            // Able to scale the image and set it on absolute position
            img.SetAbsolutePosition(2, 50); // set the position of Image
            // Placed at x 2 and y 50 from the bottom-left corner and stretched to 590 × 800
            // points, the image spans x 2–592 and y 50–850. It covers nearly the whole 595 × 842
            // page, whatever its own size or aspect ratio.
            img.ScaleAbsolute(590, 800);  // set the height and width of image

            // add the image
            doc.Add(img);
            

            // Failures while adding tables close the file with whatever was written before the
            // failure, and go on to the caller.
            try
            {


                // Each table holds one row. AddCell fills the columns left to right, so the six
                // cells below form that row. Dropping or adding a cell would shift every later
                // value one column over.
                PdfPTable table = new PdfPTable(6);
                // Widths are relative. Every table in this method sums to 225, so column 0, the
                // label column, is always 30/225 × 575 ≈ 76.7 points, and the labels line up down
                // the page. The zero-width columns hold only blank cells.
                float[] widths = new float[] { 30, 0, 55, 90, 0, 50 };

                table.SetWidths(widths);
                // At 100 percent the table spans the full 575 points between the margins. Here the
                // columns come to about 76.7, 0, 140.6, 230, 0 and 127.8 points.
                table.WidthPercentage = 100;


                //Add the single cell to table.
                table.AddCell(new PdfPCell(new Phrase("BRANCH NAME: ", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.BranchName).ToUpper(), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // IFSCCode is upper-cased directly, so a null value throws here. Because this is
                // inside the try, the catch path takes over.
                table.AddCell(new PdfPCell(new Phrase("IFSC CODE: " + entity.IFSCCode.ToUpper()  + "     ()", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                
                    // Each table is added as soon as it is built. Its row then sits directly below
                    // the row added before it.
                    doc.Add(table);
                PdfPTable table1 = new PdfPTable(6);
                // The address rows keep columns 0 and 2 at 30 and 55, so the branch address lines
                // start under the branch name. The rest of the row is split 30, 5 and 105, and
                // those columns hold only blanks here.
                float[] widths1 = new float[] { 30, 0, 55, 30, 5, 105 };

                table1.SetWidths(widths1);
                table1.WidthPercentage = 100;


                //Add the single cell to table.
                table1.AddCell(new PdfPCell(new Phrase("BR. ADDRESS: ", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table1.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // Branch lines are upper-cased at print time, not when they are split.
                table1.AddCell(new PdfPCell(new Phrase(Convert.ToString(strBrAddress1).ToUpper(), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table1.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                table1.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table1.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                
                doc.Add(table1);
                PdfPTable table2 = new PdfPTable(6);
                float[] widths2 = new float[] { 30, 0, 55, 30, 5, 105 };

                table2.SetWidths(widths2);
                table2.WidthPercentage = 100;


                //Add the single cell to table.
                table2.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table2.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // When there is no second branch part, strBrAddress2 is the single-space fallback,
                // and the cell prints blank.
                table2.AddCell(new PdfPCell(new Phrase(strBrAddress2.ToUpper(), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table2.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                table2.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table2.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                
                doc.Add(table2);
                PdfPTable table3 = new PdfPTable(6);
                float[] widths3 = new float[] { 30, 0, 55, 30, 5, 105 };

                table3.SetWidths(widths3);
                table3.WidthPercentage = 100;


                //Add the single cell to table.
                table3.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table3.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table3.AddCell(new PdfPCell(new Phrase(strBrAddress3.ToUpper(), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table3.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                table3.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table3.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                
                doc.Add(table3);
                PdfPTable table4 = new PdfPTable(6);
                // This row returns to the 30, 0, 55, 90, 0, 50 layout of the first row, so MICR
                // CODE lands in the same wide column as IFSC CODE.
                float[] widths4 = new float[] { 30, 0, 55, 90, 0, 50 };

                table4.SetWidths(widths4);
                table4.WidthPercentage = 100;
                
                

                //Add the single cell to table.
                table4.AddCell(new PdfPCell(new Phrase("BR. EMAIL  :", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table4.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // The branch email value cell is an empty phrase, so only the label prints in this
                // row.
                table4.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // A PaddingTop of −2 lifts this cell's text 2 points above the other cells in the
                // row. MICRCode is upper-cased directly, so a null value throws.
                table4.AddCell(new PdfPCell(new Phrase("MICR CODE: "+entity.MICRCode.ToUpper(), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, PaddingTop = -2, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table4.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table4.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                
                doc.Add(table4);

                PdfPTable table5 = new PdfPTable(6);
                float[] widths5 = new float[] { 30, 0, 55, 90, 0, 50 };

                table5.SetWidths(widths5);
                table5.WidthPercentage = 100;


                //Add the single cell to table.
                table5.AddCell(new PdfPCell(new Phrase("CUSTOMER ID: ", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table5.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // The customer ID is printed as stored, without upper-casing.
                table5.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.CustomerId), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // Unlike the branch name, the account holder's name is not upper-cased.
                table5.AddCell(new PdfPCell(new Phrase("ACC. HOLDER : " + Convert.ToString(entity.CustomerName), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table5.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table5.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                
                doc.Add(table5);

                PdfPTable table6 = new PdfPTable(6);
                float[] widths6 = new float[] { 30, 0, 55, 90, 0, 50 };

                table6.SetWidths(widths6);
                table6.WidthPercentage = 100;


                //Add the single cell to table.
                table6.AddCell(new PdfPCell(new Phrase("ACCOUNT NO.: ", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table6.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table6.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.AccountNumber), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // Only the JOINT HOLDER label is printed. The cells after it in this row are
                // blank.
                table6.AddCell(new PdfPCell(new Phrase("JOINT HOLDER:", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table6.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table6.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                
                doc.Add(table6);
                
                PdfPTable table7 = new PdfPTable(6);
                float[] widths7 = new float[] { 30, 0, 55, 90, 0, 50 };

                table7.SetWidths(widths7);
                table7.WidthPercentage = 100;
                
                
                //Add the single cell to table.
                table7.AddCell(new PdfPCell(new Phrase("PAN NUMBER : ", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table7.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table7.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.PANNumber), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                // Gender is compared after upper-casing, but MaritalStatus must equal "MARRIED"
                // exactly. For example, Gender "female" with MaritalStatus "MARRIED" and a
                // non-empty SpouseName prints SpouseName, but MaritalStatus "Married" prints
                // SDWHO. A null Gender throws.
                table7.AddCell(new PdfPCell(new Phrase("CUST ADD.  " + (entity.Gender.ToUpper() == "FEMALE" && entity.MaritalStatus == "MARRIED" 
                    && !string.IsNullOrEmpty(entity.SpouseName) ? Convert.ToString(entity.SpouseName) : Convert.ToString(entity.SDWHO)),new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table7.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table7.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                
                doc.Add(table7);
                
                PdfPTable table8 = new PdfPTable(6);
                // From here, columns 3 and 5 become 26 and 114, about 66.4 and 291.3 points. This
                // leaves the widest column for the customer address lines at the right.
                float[] widths8 = new float[] { 30, 0, 55, 26, 0, 114 };

                table8.SetWidths(widths8);
                table8.WidthPercentage = 100;

                //Add the single cell to table.
                table8.AddCell(new PdfPCell(new Phrase("MOBILE NO. : ", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table8.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table8.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.MobileNumber), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table8.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                table8.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table8.AddCell(new PdfPCell(new Phrase(Convert.ToString(strAddress1), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, Rowspan = 2, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                doc.Add(table8);

                PdfPTable table9 = new PdfPTable(6);
                float[] widths9 = new float[] { 30, 0, 55, 26, 0, 114 };

                table9.SetWidths(widths9);
                table9.WidthPercentage = 100;

                //Add the single cell to table.
                table9.AddCell(new PdfPCell(new Phrase("OPENED ON  : ", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table9.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // Convert.ToString formats the opening date with the server's current culture if
                // the value is a date type, so the printed format can change with the server's
                // settings.
                table9.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.ACOpeningDate), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table9.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                table9.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table9.AddCell(new PdfPCell(new Phrase(Convert.ToString(strAddress2), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                doc.Add(table9);
                PdfPTable table10 = new PdfPTable(6);
                float[] widths10 = new float[] { 30, 0, 55, 26, 0, 114 };

                table10.SetWidths(widths10);
                table10.WidthPercentage = 100;

                //Add the single cell to table.
                table10.AddCell(new PdfPCell(new Phrase("ISSUE DATE : ", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table10.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // The issue date printed here is printed again in the last row, after the "0.00"
                // text.
                table10.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.PassbookIssueDate), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table10.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                table10.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table10.AddCell(new PdfPCell(new Phrase(Convert.ToString(strAddress3), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                doc.Add(table10);
                PdfPTable table11 = new PdfPTable(6);
                float[] widths11 = new float[] { 30, 0, 55, 35, 0, 105 };

                table11.SetWidths(widths11);
                table11.WidthPercentage = 100;


                //Add the single cell to table.
                table11.AddCell(new PdfPCell(new Phrase("OPERATED BY: ", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table11.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // The OPERATED BY value is the fixed text "SELF" for every account.
                table11.AddCell(new PdfPCell(new Phrase("SELF", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table11.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                table11.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table11.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });

                doc.Add(table11);
                PdfPTable table12 = new PdfPTable(6);
                // Column 2 widens to 65, about 166.1 points, so the nominee's name gets more room.
                // Column 0 still stays at 30 to keep the label aligned.
                float[] widths12 = new float[] { 30, 0, 65, 20, 5, 105 };

                table12.SetWidths(widths12);
                table12.WidthPercentage = 100;


                //Add the single cell to table.
                table12.AddCell(new PdfPCell(new Phrase("NOMINEE    : ", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table12.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table12.AddCell(new PdfPCell(new Phrase(Convert.ToString(entity.NomineeName), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table12.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                table12.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table12.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });


                doc.Add(table12);
                PdfPTable table13 = new PdfPTable(6);
                // Column 2 narrows to 50 here, but only the last cell of this row has text.
                float[] widths13 = new float[] { 30, 0, 50, 35, 5, 105 };

                table13.SetWidths(widths13);
                table13.WidthPercentage = 100;
                

                //Add the single cell to table.
                table13.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table13.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                table13.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_LEFT });
                table13.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });
                table13.AddCell(new PdfPCell(new Phrase("", new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, HorizontalAlignment = PdfPCell.ALIGN_CENTER });
                // A PaddingTop of 30 pushes this text 30 points down from the previous row. It is
                // right-aligned 2 points from the edge of the 268.3-point last column.
                table13.AddCell(new PdfPCell(new Phrase("0.00 " + Convert.ToString(entity.PassbookIssueDate), new Font(Font.FontFamily.COURIER, 10f, Font.BOLD, BaseColor.BLACK))) { Border = Rectangle.NO_BORDER, PaddingBottom = 0, PaddingTop = 30, PaddingRight = 2, HorizontalAlignment = PdfPCell.ALIGN_RIGHT });

                doc.Add(table13);

                // Closing the document writes the page out and finishes the PDF in the file. Until
                // this point the file is incomplete.
                doc.Close();
            }
            catch
            {
                doc.Close();
                // A bare throw passes the original exception and its stack trace on to the caller.
                throw;
            }
            finally
            {
                doc.Close();
            }

        }
        #endregion
    }
}
