/*
 * Web Forms page for entering, editing and printing one customer account for the signed-in branch
 * user, and for prefilling the form from an uploaded PDF. On first load the form is filled from a
 * customer object held in session or from an account number in the query string. The hidden field
 * hdnAccountId carries the account id across postbacks, and both print handlers read it back to
 * reload the record. The session user object supplies branch details and the BankPrint code, which
 * decides whether the PDF upload panel is shown and which PDF layout PDFClass builds. Saving goes
 * through UtilitiesClass.InsertUpdateAccount and then empties the form.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Collections.Generic;
using System.Text;

namespace ASPBankPassbook
{
    public partial class AccountDetailsNew : System.Web.UI.Page
    {
        /// <summary>
        /// Read from appSettings each time the page object is created, and passed as the second
        /// argument to every UtilitiesClass lookup on this page.
        /// </summary>
        string REL_PATH = ConfigurationManager.AppSettings.Get("REL_PATH");
        /// <summary>
        /// Replaced with the session user in Page_Load; on postbacks it stays a fresh empty
        /// instance, so handlers read Session["userInfo"] directly.
        /// </summary>
        UserEntity user = new UserEntity();
        newEntryEntity custDtls = new newEntryEntity();

        string custName = string.Empty;
        /// <summary>
        /// Runs before Load on every request, including postbacks, so no handler runs without a
        /// user in session. Response.Redirect with one argument ends the response, so nothing after
        /// it executes.
        /// </summary>
        private void Page_PreInit(object sender, EventArgs e)
        {
            if (Session["userInfo"] == null)
            {
                Response.Redirect("index.aspx");
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup happens only on the first GET. Postbacks rely on view state to keep what the
            // user typed.
            if (!IsPostBack)
            {
                // Resets every field and sets the hidden id to "0" before any data is loaded. The
                // print buttons stay hidden until populateDetails finds a record to show.
                Clear();
                btnPrintWithLogo.Visible=false;
                btnPrint.Visible=false;

                if (Session["userInfo"] != null)
                {
                    user = (UserEntity)Session["userInfo"];
                    txtBranchCode.Text = ((UserEntity)Session["userInfo"]).BranchCode;

                    // Only the BGVB print code gets the PDF upload panel used by
                    // tnUploadPDF_Click.
                    if (user.BankPrint=="BGVB")
                    {
                        pnlupload.Visible=true;
                    }
                    else { pnlupload.Visible=false; }
                }
                else
                {
                    Response.Redirect("index.aspx");
                }

                // A customer object left in session, for example by a list page, fills the form.
                // The back buttons clear it so it does not come back on a later visit.
                if (Session["custDtls"] != null)
                {
                    custDtls = (newEntryEntity)Session["custDtls"];
                    populateDetails(custDtls);
                }

                // Runs after the session fill, so an accountNo in the query string overrides any
                // session values for the fields it sets.
                if (Request.QueryString["accountNo"] != null)
                {
                    string accountNo = Convert.ToString(Request.QueryString["accountNo"]);
                    populatedByAccountNo(accountNo);
                }
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCustName.Text))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('Please Enter Name....');", true);
                return;
            }

            if (string.IsNullOrEmpty(txtAccountNumber.Text))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('Please Enter Account No....');", true);
                return;
            }
            try
            {
                UtilitiesClass objUtil = new UtilitiesClass();
                newEntryEntity objCustomer = new newEntryEntity();
                // An empty hidden field, or one holding zero or less, sends Id 0; a positive value
                // is passed through unchanged. Text that is not a number makes Convert.ToInt32
                // throw, which the catch below turns into an alert.
                objCustomer.Id = !string.IsNullOrEmpty(hdnAccountId.Value) ? Convert.ToInt32(hdnAccountId.Value) > 0 ? Convert.ToInt32(hdnAccountId.Value) : 0 : 0;
                objCustomer.CustomerName = txtCustName.Text;
                objCustomer.AadharNumber = txtAadharNumber.Text;
                objCustomer.AccountNumber = txtAccountNumber.Text;
                objCustomer.MobileNumber = txtMobileNo.Text;
                objCustomer.CustomerId = txtCustomerId.Text;
                objCustomer.NomineeName = txtNomineeName.Text;
                objCustomer.PANNumber = txtPANNo.Text;
                objCustomer.ACOpeningDate = txtOpeningDate.Text;
                objCustomer.SDWHO = txtSDWHO.Text;
                objCustomer.PassbookIssueDate = txtIssueDate.Text;
                objCustomer.DOB = txtDOB.Text;
                objCustomer.Address = txtAddress.Text;
                objCustomer.MaritalStatus = ddlMaritalStatus.SelectedValue;
                // Added new fields
                objCustomer.Prefix = ddlTitle.SelectedValue;
                objCustomer.Gender = ddlGender.SelectedValue;
                objCustomer.Religion = ddlReligion.SelectedValue;
                objCustomer.Category = ddlCategory.SelectedValue;
                objCustomer.EmailId = txtEmailID.Text;
                objCustomer.MotherName = txtMotherName.Text;
                objCustomer.NomineeRelation = ddlNomineeRelationType.SelectedValue;
                objCustomer.NomineeDOB = txtNomineeDOB.Text;
                objCustomer.NomineeAddress = txtNomineeAddress.Text;
                objCustomer.NomineeState = txtNomineeState.Text;
                objCustomer.NomineeCity = txtNomineeCity.Text;
                objCustomer.NamineePinCode = txtNomineePin.Text;
                objCustomer.initial_deposit = txtInitialDeposit.Text;
                objCustomer.remarks = txtRemarks.Text;
                objCustomer.CustState = txtCustState.Text;
                objCustomer.CustDist = txtCustDist.Text;
                objCustomer.PinCode = txtPinCode.Text;

                objCustomer.SpouseName = txtSpouseName.Text;
                objCustomer.SpouceAadhaarNo = txtSpouceAadharNo.Text;
                // The remaining values come from the session user, so the record is stamped with
                // the current user's name and branch, never with anything posted by the form.
                objCustomer.CreatedBy = ((UserEntity)Session["userInfo"]).UserName;

                objCustomer.BranchName = ((UserEntity)Session["userInfo"]).BranchName;
                objCustomer.BranchAddress = ((UserEntity)Session["userInfo"]).BranchAddress;
                objCustomer.BranchCode = ((UserEntity)Session["userInfo"]).BranchCode;
                objCustomer.IFSCCode = ((UserEntity)Session["userInfo"]).IFSCCode;
                objCustomer.MICRCode = ((UserEntity)Session["userInfo"]).MICRCode;
                objCustomer.BankPrint = ((UserEntity)Session["userInfo"]).BankPrint;
                int result = objUtil.InsertUpdateAccount(objCustomer);
                // A positive result is treated as success and stored as the account id.
                if (result > 0)
                {
                    hdnAccountId.Value = Convert.ToString(result);
                    // Clear runs after the id is stored and resets the hidden field to "0", so the
                    // form returns to an empty state. The print buttons are hidden as well.
                    Clear();
                    Session["custDtls"] = null;

                    btnPrintWithLogo.Visible=false;
                    btnPrint.Visible=false;
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('Error Submit....');", true);
                }

            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and line breaks in the exception text so
                // the alert script stays valid.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
            }

        }

        /// <summary>
        /// Resets text boxes to empty and drop-downs to their first item. The upload panel,
        /// pnlHusband and chkNominee keep their current state.
        /// </summary>
        private void Clear()
        {
            txtCustName.Text = string.Empty;
            txtAccountNumber.Text = string.Empty;
            txtAadharNumber.Text = string.Empty;
            txtMobileNo.Text = string.Empty;
            txtCustomerId.Text = string.Empty;
            txtOpeningDate.Text = string.Empty;
            txtIssueDate.Text = string.Empty;
            txtNomineeName.Text = string.Empty;
            txtPANNo.Text = string.Empty;
            txtSDWHO.Text = string.Empty;
            txtDOB.Text = string.Empty;
            txtAddress.Text = string.Empty;
            hdnAccountId.Value = "0";
            txtPinCode.Text = string.Empty;
            ddlMaritalStatus.SelectedIndex = 0;
            txtCustState.Text = string.Empty;
            txtCustDist.Text = string.Empty;

            // new fields
            ddlTitle.SelectedIndex = 0;
            ddlGender.SelectedIndex = 0;
            ddlReligion.SelectedIndex = 0;
            ddlCategory.SelectedIndex = 0;
            txtEmailID.Text = string.Empty;
            txtMotherName.Text = string.Empty;
            ddlNomineeRelationType.SelectedIndex = 0;
            txtNomineeDOB.Text = string.Empty;
            txtNomineeAddress.Text = string.Empty;
            txtNomineeState.Text = string.Empty;
            txtNomineeCity.Text = string.Empty;
            txtNomineePin.Text = string.Empty;
            txtInitialDeposit.Text = string.Empty;
            txtRemarks.Text = string.Empty;
            txtSpouseName.Text = string.Empty;
            txtSpouceAadharNo.Text = string.Empty;
        }
        /// <summary>
        /// Rebuilds the customer from the database using the id in hdnAccountId rather than from
        /// the form, so it prints the last saved or loaded record. A non-numeric hidden value makes
        /// Convert.ToInt32 throw.
        /// </summary>
        protected void lnkPrint_Click(object sender, EventArgs e)
        {
            PDFClass obj = new PDFClass();
            newEntryEntity objCustomer = new newEntryEntity();
            DataSet custDtls = new DataSet();
            UtilitiesClass objUtil = new UtilitiesClass();

            custDtls = objUtil.GetAccountDetails(Convert.ToInt32(hdnAccountId.Value), REL_PATH);
            // Nothing happens at all (no PDF, no popup) unless the lookup returns at least one row
            // in its first table. Only the first row is used.
            if (custDtls != null && custDtls.Tables.Count > 0 && custDtls.Tables[0] != null && custDtls.Tables[0].Rows.Count > 0)
            {
                // Only this subset of columns is copied; title, religion, nominee details and the
                // other extra fields are not passed to the PDF builder.
                objCustomer.CustomerName = Convert.ToString(custDtls.Tables[0].Rows[0]["CustomerName"]);
                objCustomer.AadharNumber = Convert.ToString(custDtls.Tables[0].Rows[0]["AadharNumber"]);
                objCustomer.AccountNumber = Convert.ToString(custDtls.Tables[0].Rows[0]["AccountNumber"]);
                objCustomer.MobileNumber = Convert.ToString(custDtls.Tables[0].Rows[0]["MobileNumber"]);
                objCustomer.CustomerId = Convert.ToString(custDtls.Tables[0].Rows[0]["CustomerId"]);
                objCustomer.NomineeName = Convert.ToString(custDtls.Tables[0].Rows[0]["NomineeName"]);
                objCustomer.PANNumber = Convert.ToString(custDtls.Tables[0].Rows[0]["PANNumber"]);
                objCustomer.ACOpeningDate = Convert.ToString(custDtls.Tables[0].Rows[0]["ACOpeningDate"]);
                objCustomer.SDWHO = Convert.ToString(custDtls.Tables[0].Rows[0]["SDWHO"]);
                objCustomer.PassbookIssueDate = Convert.ToString(custDtls.Tables[0].Rows[0]["PassbookIssueDate"]);
                objCustomer.DOB = Convert.ToString(custDtls.Tables[0].Rows[0]["DOB"]);
                objCustomer.Address = Convert.ToString(custDtls.Tables[0].Rows[0]["Address"]);
                objCustomer.PinCode = Convert.ToString(custDtls.Tables[0].Rows[0]["PinCode"]);
                objCustomer.CustState = Convert.ToString(custDtls.Tables[0].Rows[0]["CustState"]);
                objCustomer.CustDist = Convert.ToString(custDtls.Tables[0].Rows[0]["CustDist"]);
                objCustomer.MaritalStatus = Convert.ToString(custDtls.Tables[0].Rows[0]["MaritalStatus"]);
                objCustomer.SpouseName = Convert.ToString(custDtls.Tables[0].Rows[0]["SpouseName"]);
                objCustomer.SpouceAadhaarNo = Convert.ToString(custDtls.Tables[0].Rows[0]["SpouceAadhaarNo"]);
                objCustomer.Gender = Convert.ToString(custDtls.Tables[0].Rows[0]["Gender"]);
                objCustomer.BranchName = ((UserEntity)Session["userInfo"]).BranchName;
                objCustomer.BranchAddress = ((UserEntity)Session["userInfo"]).BranchAddress;
                objCustomer.BranchCode = ((UserEntity)Session["userInfo"]).BranchCode;
                objCustomer.IFSCCode = ((UserEntity)Session["userInfo"]).IFSCCode;
                objCustomer.MICRCode = ((UserEntity)Session["userInfo"]).MICRCode;

                // The session user's BankPrint code picks the layout. For any other code no PDF
                // method is called, but the iframe and popup below are still produced.
                if (((UserEntity)Session["userInfo"]).BankPrint == "SBI")
                {
                    obj.createSBIPDFUrl(objCustomer);
                }
                else if (((UserEntity)Session["userInfo"]).BankPrint == "BGVB")
                {
                    obj.createBGVBPDFUrl(objCustomer);
                }
                else if (((UserEntity)Session["userInfo"]).BankPrint == "INDUS")
                {
                    obj.createINDUSPDFUrl(objCustomer);
                }

               // The iframe markup points at PassbookPdf.ashx. It is put into the page, and
               // ShowPDFPopup is registered to run in the browser after the response loads.
               StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("<iframe src='PassbookPdf.ashx'");
                strBuilder.Append(" width='100%' height='600px'>");
                strBuilder.Append("</iframe>");
                iFrame.InnerHtml = strBuilder.ToString();

                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowPDFPopup();", true);

            }

        }

        /// <summary>
        /// Same steps as lnkPrint_Click. The only difference is that the BGVB and INDUS codes call
        /// the with-logo variants; SBI uses the same method in both handlers.
        /// </summary>
        protected void lnkPrintWithLogo_Click(object sender, EventArgs e)
        {
            PDFClass obj = new PDFClass();
            newEntryEntity objCustomer = new newEntryEntity();
            DataSet custDtls = new DataSet();
            UtilitiesClass objUtil = new UtilitiesClass();

            custDtls = objUtil.GetAccountDetails(Convert.ToInt32(hdnAccountId.Value), REL_PATH);
            if (custDtls != null && custDtls.Tables.Count > 0 && custDtls.Tables[0] != null && custDtls.Tables[0].Rows.Count > 0)
            {
                objCustomer.CustomerName = Convert.ToString(custDtls.Tables[0].Rows[0]["CustomerName"]);
                objCustomer.AadharNumber = Convert.ToString(custDtls.Tables[0].Rows[0]["AadharNumber"]);
                objCustomer.AccountNumber = Convert.ToString(custDtls.Tables[0].Rows[0]["AccountNumber"]);
                objCustomer.MobileNumber = Convert.ToString(custDtls.Tables[0].Rows[0]["MobileNumber"]);
                objCustomer.CustomerId = Convert.ToString(custDtls.Tables[0].Rows[0]["CustomerId"]);
                objCustomer.NomineeName = Convert.ToString(custDtls.Tables[0].Rows[0]["NomineeName"]);
                objCustomer.PANNumber = Convert.ToString(custDtls.Tables[0].Rows[0]["PANNumber"]);
                objCustomer.ACOpeningDate = Convert.ToString(custDtls.Tables[0].Rows[0]["ACOpeningDate"]);
                objCustomer.SDWHO = Convert.ToString(custDtls.Tables[0].Rows[0]["SDWHO"]);
                objCustomer.PassbookIssueDate = Convert.ToString(custDtls.Tables[0].Rows[0]["PassbookIssueDate"]);
                objCustomer.DOB = Convert.ToString(custDtls.Tables[0].Rows[0]["DOB"]);
                objCustomer.Address = Convert.ToString(custDtls.Tables[0].Rows[0]["Address"]);
                objCustomer.PinCode = Convert.ToString(custDtls.Tables[0].Rows[0]["PinCode"]);
                objCustomer.CustState = Convert.ToString(custDtls.Tables[0].Rows[0]["CustState"]);
                objCustomer.CustDist = Convert.ToString(custDtls.Tables[0].Rows[0]["CustDist"]);
                objCustomer.MaritalStatus = Convert.ToString(custDtls.Tables[0].Rows[0]["MaritalStatus"]);
                objCustomer.SpouseName = Convert.ToString(custDtls.Tables[0].Rows[0]["SpouseName"]);
                objCustomer.SpouceAadhaarNo = Convert.ToString(custDtls.Tables[0].Rows[0]["SpouceAadhaarNo"]);
                objCustomer.Gender = Convert.ToString(custDtls.Tables[0].Rows[0]["Gender"]);
                objCustomer.BranchName = ((UserEntity)Session["userInfo"]).BranchName;
                objCustomer.BranchAddress = ((UserEntity)Session["userInfo"]).BranchAddress;
                objCustomer.BranchCode = ((UserEntity)Session["userInfo"]).BranchCode;
                objCustomer.IFSCCode = ((UserEntity)Session["userInfo"]).IFSCCode;
                objCustomer.MICRCode = ((UserEntity)Session["userInfo"]).MICRCode;

                if (((UserEntity)Session["userInfo"]).BankPrint == "SBI")
                {
                    obj.createSBIPDFUrl(objCustomer);
                }
                else if (((UserEntity)Session["userInfo"]).BankPrint == "BGVB")
                {
                    obj.createWithLogoBGVBPDFUrl(objCustomer);
                }
                else if (((UserEntity)Session["userInfo"]).BankPrint == "INDUS")
                {
                    obj.createWithLogoINDUSPDFUrl(objCustomer);
                }

                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("<iframe src='PassbookPdf.ashx'");
                strBuilder.Append(" width='100%' height='600px'>");
                strBuilder.Append("</iframe>");
                iFrame.InnerHtml = strBuilder.ToString();

                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowPDFPopup();", true);

            }

        }

        /// <summary>
        /// Copies every entity field into the form. Setting SelectedValue on a drop-down to a value
        /// it does not list throws, so each stored value must exist in its list. A null
        /// MaritalStatus makes ToUpper throw.
        /// </summary>
        private void populateDetails(newEntryEntity custDtls)
        {
            txtCustName.Text = custDtls.CustomerName;
            txtAccountNumber.Text = custDtls.AccountNumber;
            txtAadharNumber.Text = custDtls.AadharNumber;
            txtMobileNo.Text = custDtls.MobileNumber;
            txtCustomerId.Text = custDtls.CustomerId;
            txtOpeningDate.Text = custDtls.ACOpeningDate;
            txtIssueDate.Text = custDtls.PassbookIssueDate;
            txtNomineeName.Text = custDtls.NomineeName;
            txtPANNo.Text = custDtls.PANNumber;
            txtSDWHO.Text = custDtls.SDWHO;
            txtDOB.Text = custDtls.DOB;
            txtAddress.Text = custDtls.Address;

            ddlTitle.SelectedValue = custDtls.Prefix;
            ddlGender.SelectedValue = custDtls.Gender;
            ddlReligion.SelectedValue = custDtls.Religion;
            ddlCategory.SelectedValue = custDtls.Category;
            txtEmailID.Text = custDtls.EmailId;
            txtMotherName.Text = custDtls.MotherName;
            ddlNomineeRelationType.SelectedValue = custDtls.NomineeRelation;
            txtNomineeDOB.Text = custDtls.NomineeDOB;
            txtNomineeAddress.Text = custDtls.NomineeAddress;
            txtNomineeState.Text = custDtls.NomineeState;
            txtNomineeCity.Text = custDtls.NomineeCity;
            txtNomineePin.Text = custDtls.NamineePinCode;
            txtInitialDeposit.Text = custDtls.initial_deposit;
            txtRemarks.Text = custDtls.remarks;
            txtSpouseName.Text = custDtls.SpouseName;
            txtSpouceAadharNo.Text = custDtls.SpouceAadhaarNo;

            // The comparison ignores case, so "married" and "MARRIED" both show the spouse panel;
            // any other value hides it.
            if (custDtls.MaritalStatus.ToUpper() == "MARRIED")
            {
                pnlHusband.Visible = true;
            }
            else
            {
                pnlHusband.Visible = false;
            }

            txtPinCode.Text = custDtls.PinCode;
            ddlMaritalStatus.SelectedValue = custDtls.MaritalStatus;
            txtCustState.Text = custDtls.CustState;
            txtCustDist.Text = custDtls.CustDist;

            // Storing the id here is what lets the print handlers find this record, and showing
            // the print buttons only makes sense once the id is set.
            hdnAccountId.Value = Convert.ToString(custDtls.Id);
            btnPrintWithLogo.Visible=true;
            btnPrint.Visible=true;
        }

        /// <summary>
        /// Clearing the session object first stops Page_Load from refilling the form from it on the
        /// next visit.
        /// </summary>
        protected void btnBackDashbord_Click(object sender, EventArgs e)
        {
            Session["custDtls"] = null;
            Response.Redirect("home.aspx");
        }
        protected void btnBackAccountList_Click(object sender, EventArgs e)
        {
            Session["custDtls"] = null;
            Response.Redirect("AccountDetails.aspx");
        }

        /// <summary>
        /// Loads an account by number and shows it through populateDetails. If the lookup returns
        /// no rows the form stays as Clear left it.
        /// </summary>
        private void populatedByAccountNo(string accountNo)
        {
            DataSet custDtls = new DataSet();
            UtilitiesClass objUtil = new UtilitiesClass();
            newEntryEntity objCustomer = new newEntryEntity();

            custDtls = objUtil.GetAccountDetailsByAccountNo(accountNo, REL_PATH);
            if (custDtls != null && custDtls.Tables.Count > 0 && custDtls.Tables[0] != null && custDtls.Tables[0].Rows.Count > 0)
            {
                // Newtonsoft writes the DataTable as a JSON array with one object per row, keyed
                // by column name. JavaScriptSerializer then maps those keys onto newEntryEntity
                // properties by name, which turns the rows into entities without copying each
                // column by hand.
                string jsonString = JsonConvert.SerializeObject(custDtls.Tables[0]);
                List<newEntryEntity> myObjectList = new JavaScriptSerializer().Deserialize<List<newEntryEntity>>(jsonString);
                // If several rows match, only the first is shown.
                if (myObjectList.Count > 0)
                {
                    populateDetails(myObjectList[0]);
                }
            }
        }

        /// <summary>
        /// Splits on '-' and writes the three parts in reverse order, e.g. "yyyy-mm-dd" becomes
        /// "dd-mm-yyyy". Input with fewer than three parts throws IndexOutOfRangeException. Extra
        /// parts after the third are dropped.
        /// </summary>
        private string convertDateShow(string dt)
        {
            if (!string.IsNullOrEmpty(dt))
            {
                string[] st = dt.Split('-');
                return st[2] + "-" + st[1] + "-" + st[0];
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Does the same as convertDateShow. Reversing the parts twice gives back the original
        /// order, so one routine works in both directions.
        /// </summary>
        private string convertDateSet(string dt)
        {
            if (!string.IsNullOrEmpty(dt))
            {
                string[] st = dt.Split('-');
                return st[2] + "-" + st[1] + "-" + st[0];
            }
            else
            {
                return string.Empty;
            }

        }

        protected void tnUploadPDF_Click(object sender, EventArgs e)
        {
            StringBuilder text = new StringBuilder();

            // With no file chosen the handler does nothing.
            if (!string.IsNullOrEmpty(fu01.FileName))
            {
                PdfReader reader = new PdfReader(fu01.FileBytes);
                // PdfReader numbers pages from 1, so the loop runs from 1 through NumberOfPages
                // inclusive. The text of all pages is joined into one string before it is parsed.
                for (int i = 1; i <= reader.NumberOfPages; i++)
                {
                    ITextExtractionStrategy strategy = new SimpleTextExtractionStrategy();

                    string currentText = PdfTextExtractor.GetTextFromPage(reader, i, strategy);

                    // Encodes the page text with the system default code page and decodes it
                    // again. Any character that code page cannot hold is replaced.
                    currentText = Encoding.UTF8.GetString(Encoding.Convert(Encoding.Default, Encoding.UTF8, Encoding.Default.GetBytes(currentText)));

                    text.Append(currentText);
                }

                // Each extracted line is checked against every label, so a line containing several
                // labels sets several fields, and a later matching line overwrites an earlier one.
                // Each value is taken by dropping a fixed number of leading characters, so the
                // label must begin the line. A line shorter than that count makes Remove throw.
                string[] lines = text.ToString().Split('\n');
                foreach (string s in lines)
                {
                    // Drops 11 leading characters, one more than the length of the label, so the
                    // text after the label and one separator character remains.
                    if (s.Contains("Account No"))
                    {
                        txtAccountNumber.Text = s.Remove(0, 11);
                    }
                    if (s.Contains("Customer ID"))
                    {
                        txtCustomerId.Text = s.Remove(0, 12);
                    }
                    if (s.Contains("Customer Name"))
                    {
                        txtCustName.Text = s.Remove(0, 13).ToUpper();
                    }
                    if (s.Contains("Mobile No"))
                    {
                        txtMobileNo.Text = s.Remove(0, 10);
                    }

                    if (s.Contains("Aadhaar No"))
                    {
                        txtAadharNumber.Text = s.Remove(0, 11);
                    }

                    if (s.Contains("Name of Father / Guardian"))
                    {
                        txtSDWHO.Text = s.Remove(0, 26);
                    }
                    if (s.Contains("Marital Status"))
                    {
                        // "UNMARRIED" is mapped to "SINGLE"; any other value is upper-cased and
                        // used as is. The result must be an item in ddlMaritalStatus, or setting
                        // SelectedValue throws.
                        ddlMaritalStatus.SelectedValue = s.Remove(0, 15).ToUpper() == "UNMARRIED" ? "SINGLE" : s.Remove(0, 15).ToUpper();
                    }
                    if (s.Contains("Date of Birth"))
                    {
                        // Fills DOB only when the box is still empty, so the first Date of Birth
                        // line wins and any value the user already entered is kept.
                        if (string.IsNullOrEmpty(txtDOB.Text))
                        {
                            txtDOB.Text = s.Remove(0, 14);
                        }
                    }
                    // A length of 33 or more guarantees characters 27 through 32 exist, which the
                    // substrings below need. Those six characters are read as pairs: "ddmmyy"
                    // becomes "dd-mm-20yy", and the same date fills both the opening and the issue
                    // date.
                    if (s.Contains("Reference") && s.Length >= 33)
                    {
                        txtOpeningDate.Text = s.Remove(0, 27).Substring(0, 2) + "-" + s.Remove(0, 27).Substring(2, 2) + "-20" + s.Remove(0, 27).Substring(4, 2);
                        txtIssueDate.Text = s.Remove(0, 27).Substring(0, 2) + "-" + s.Remove(0, 27).Substring(2, 2) + "-20" + s.Remove(0, 27).Substring(4, 2);
                        // Remarks take the line from character 13 onward, which overlaps the
                        // characters read for the dates.
                        txtRemarks.Text = s.Remove(0, 13);
                    }
                }


                // Address
                if (lines.Length > 19)
                {
                    // The address is read from fixed positions in the extracted text, the
                    // nineteenth and twentieth lines joined by a space. The length check makes
                    // sure index 19 exists.
                    txtAddress.Text = lines[18] + " " + lines[19];
                }

                // Closes the reader after all pages are read. An exception anywhere above skips
                // this call, because there is no try/finally.
                reader.Close();
            }
        }
        /// <summary>
        /// Uses the same case-insensitive MARRIED test as populateDetails, so the spouse panel
        /// behaves the same whether the status is typed in or loaded.
        /// </summary>
        protected void ddlMaritalStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlMaritalStatus.SelectedValue.ToUpper() == "MARRIED")
            {
                pnlHusband.Visible = true;
            }
            else
            {
                pnlHusband.Visible = false;
            }
        }
        /// <summary>
        /// When checked, copies the customer's current address, district, state and PIN into the
        /// nominee fields; the district goes into the nominee city. Unchecking empties those four
        /// fields, even if they were typed by hand.
        /// </summary>
        protected void chkNominee_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNominee.Checked == true)
            {
                txtNomineeAddress.Text = txtAddress.Text;
                txtNomineeCity.Text = txtCustDist.Text;
                txtNomineeState.Text = txtCustState.Text;
                txtNomineePin.Text = txtPinCode.Text;
            }
            else
            {
                txtNomineeAddress.Text = string.Empty;
                txtNomineeCity.Text = string.Empty;
                txtNomineeState.Text = string.Empty;
                txtNomineePin.Text = string.Empty;
            }

        }
    }
}
