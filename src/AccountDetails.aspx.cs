/*
 * An ASP.NET Web Forms page that lists the signed-in user's accounts in a grid and lets them view
 * or edit a record in a popup form, save it, delete it, search, page through results, and produce
 * passbook PDFs. Access depends on Session["userInfo"], which is checked before any handler runs;
 * populateGrid reads rows through UtilitiesClass using that user's name. Grid row commands copy a
 * row's hidden labels into the form controls and hidden fields, and the lnkPrint handlers later
 * read those values back. PDF output goes to a PDFClass method chosen by the BankPrint text and is
 * then shown in an iframe or streamed as a download.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Configuration;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using static System.Net.WebRequestMethods;

namespace ASPBankPassbook
{
    public partial class AccountDetails : System.Web.UI.Page
    {
        /// <summary>
        /// Read from appSettings each time the page object is built, which happens on every
        /// request, and passed on as the first argument of GetAllAccountList. AppSettings.Get
        /// returns null when the key is missing.
        /// </summary>
        String REL_PATH = ConfigurationManager.AppSettings.Get("REL_PATH");
        /// <summary>
        /// Set only on the first GET in Page_Load. A new page instance is created for each
        /// postback, so the handlers read Session["userInfo"] directly instead of relying on this
        /// field.
        /// </summary>
        UserEntity user = new UserEntity();
        /// <summary>
        /// PreInit runs before Load and before any postback event. Response.Redirect(string) ends
        /// the response, so a request without a session user never reaches the grid, save, delete
        /// or print handlers.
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
            // Runs on the first GET only. On postbacks the grid rows and form values come back
            // from view state, which RowCommand needs in order to find a row's label controls.
            if (!IsPostBack)
            {

                if (Session["userInfo"] != null)
                {
                    user = (UserEntity)Session["userInfo"];
                }
                else
                {
                    Response.Redirect("index.aspx");
                }


                // An empty search string asks for the user's full list. Clear then resets the
                // popup form, sets hdnAccountId to "0" and hides pnlPrint.
                populateGrid(string.Empty);
                Clear();

            }

        }

        /// <summary>
        /// Fetches the account list filtered by SearchText and the session user's name, with a
        /// literal 0 as the last argument, and binds its first table to the grid. When no usable
        /// table comes back, nothing is rebound and the grid keeps whatever it showed before.
        /// </summary>
        private void populateGrid(string SearchText)
        {
            DataSet dsAccounts = new DataSet();
            UtilitiesClass utiliti = new UtilitiesClass();
            dsAccounts = utiliti.GetAllAccountList(REL_PATH, SearchText, ((UserEntity)Session["userInfo"]).UserName,0);
            // Guards against a null DataSet, a DataSet with no tables, and a null first table. Any
            // one of these would otherwise throw while setting DataSource.
            if (dsAccounts != null && dsAccounts.Tables.Count > 0 && dsAccounts.Tables[0] != null)
            {
                gv_AccountDetails.DataSource = dsAccounts.Tables[0];
                gv_AccountDetails.DataBind();
            }
        }

        /// <summary>
        /// Saves the popup form. A blank customer name stops the save with a browser alert before
        /// anything is built.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCustName.Text))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('Please Enter Name....');", true);
                return;
            }
            try
            {
                UtilitiesClass utiliti = new UtilitiesClass();
                var account = new newEntryEntity();
                // Both an empty field and the "0" that Clear writes give Id 0. After an
                // AccountInfo command the field holds the row's id. Non-numeric text makes
                // Convert.ToInt32 throw, and the catch below shows that as an alert.
                account.Id = string.IsNullOrEmpty(hdnAccountId.Value) ? 0 : Convert.ToInt32(hdnAccountId.Value);
                account.CustomerName = txtCustName.Text;
                account.AadharNumber = txtAadharNumber.Text;
                account.AccountNumber = txtAccountNumber.Text;
                account.MobileNumber = txtMobileNo.Text;
                account.CustomerId = txtCustomerId.Text;
                account.NomineeName = txtNomineeName.Text;
                account.PANNumber = txtPANNo.Text;
                account.ACOpeningDate = txtOpeningDate.Text;
                account.SDWHO = txtSDWHO.Text;
                account.PassbookIssueDate = txtIssueDate.Text;
                account.DOB = txtDOB.Text;
                account.Address = txtAddress.Text;
                account.MaritalStatus = ddlMaritalStatus.SelectedValue;
                account.CustDist = txtCustDist.Text;
                account.CustState = txtCustState.Text;
                account.PinCode = txtPinCode.Text;
                // The creator and all branch and bank values come from the session user, not from
                // the hidden fields loaded from the grid row, so a save stamps the current user's
                // branch data onto the record.
                account.CreatedBy = ((UserEntity)Session["userInfo"]).UserName;
                account.BranchName = ((UserEntity)Session["userInfo"]).BranchName;
                account.BranchAddress = ((UserEntity)Session["userInfo"]).BranchAddress;
                account.BranchCode = ((UserEntity)Session["userInfo"]).BranchCode;
                account.IFSCCode = ((UserEntity)Session["userInfo"]).IFSCCode;
                account.MICRCode = ((UserEntity)Session["userInfo"]).MICRCode;
                account.BankPrint = ((UserEntity)Session["userInfo"]).BankPrint;
                account.Prefix = ddlTitle.SelectedValue;
                account.Gender = ddlGender.SelectedValue;
                account.Religion = ddlReligion.SelectedValue;
                account.Category = ddlCategory.SelectedValue;
                account.EmailId = txtEmailID.Text;
                account.MotherName = txtMotherName.Text;
                account.NomineeRelation = ddlNomineeRelationType.SelectedValue;
                account.NomineeDOB = txtNomineeDOB.Text;
                account.NomineeAddress = txtNomineeAddress.Text;
                account.NomineeState = txtNomineeState.Text;
                account.NomineeCity = txtNomineeCity.Text;
                account.NamineePinCode = txtNomineePin.Text;
                account.initial_deposit = txtInitialDeposit.Text;
                account.remarks = txtRemarks.Text;
                account.SpouseName = txtSpouseName.Text;
                account.SpouceAadhaarNo = txtSpouceAadharNo.Text;
                // A positive return counts as success: the grid is rebound with no filter and the
                // client-side HidePopup closes the modal. Zero or a negative value only shows an
                // alert and leaves the popup open.
                int retVal = utiliti.InsertUpdateAccount(account);
                if (retVal > 0)
                {
                    populateGrid(string.Empty);
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "HidePopup();", true);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('Error Submit....');", true);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown while building or saving the record shows its message in a
                // browser alert, and the page stays as it was.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('" + ex.Message + "');", true);
            }
        }

        /// <summary>
        /// The four command names are tested by separate ifs, and each event carries one name, so
        /// only one branch runs per click. The PDFClass object and the entity are created up front
        /// for every branch.
        /// </summary>
        protected void gv_AccountDetails_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            PDFClass obj = new PDFClass();
            newEntryEntity account = new newEntryEntity();

            if (Convert.ToString(e.CommandName) == "AccountInfo")
            {
                // The row is found through the clicked LinkButton's naming container rather than
                // through CommandArgument. The index refers to the rows on the current grid page,
                // matching gv_AccountDetails.Rows.
                int index = ((e.CommandSource as LinkButton).NamingContainer as GridViewRow).RowIndex;
                GridViewRow row = gv_AccountDetails.Rows[index];

                // The customer name is a LinkButton in the row template and every other field is a
                // Label. A FindControl miss or a wrong control type yields null, and reading .Text
                // then throws.
                txtCustName.Text = (row.FindControl("lblDtlCustName") as LinkButton).Text;
                txtAccountNumber.Text = (row.FindControl("lblDtlAccountNumber") as Label).Text;
                txtAadharNumber.Text = (row.FindControl("lblDtlAadharNumber") as Label).Text;
                txtMobileNo.Text = (row.FindControl("lblDtlMobileNumber") as Label).Text;
                txtCustomerId.Text = (row.FindControl("lblDtlCustomerId") as Label).Text;
                txtOpeningDate.Text = (row.FindControl("lblDtlACOpeningDate") as Label).Text;
                txtIssueDate.Text = (row.FindControl("lblDtlPassbookIssueDate") as Label).Text;
                txtNomineeName.Text = (row.FindControl("lblDtlNomineeName") as Label).Text;
                txtPANNo.Text = (row.FindControl("lblDtlPANNumber") as Label).Text;
                txtSDWHO.Text = (row.FindControl("lblDtlSDWHO") as Label).Text;
                txtDOB.Text = (row.FindControl("lblDtlDOB") as Label).Text;
                txtAddress.Text = (row.FindControl("lblDtlAddress") as Label).Text;
                txtPinCode.Text = (row.FindControl("lblDtlPinCode") as Label).Text;
                txtCustDist.Text = (row.FindControl("lblDtlCustDist") as Label).Text;
                txtSpouseName.Text = (row.FindControl("lblDtlSpouseName") as Label).Text;
                txtSpouceAadharNo.Text = (row.FindControl("lblDtlSpouceAadharNo") as Label).Text;
                
                // Setting SelectedValue to text that matches no item in the list throws
                // ArgumentOutOfRangeException. The row's stored marital status, title, gender,
                // religion, category and relation must therefore exactly match a dropdown value.
                ddlMaritalStatus.SelectedValue = (row.FindControl("lblDtlMaritalStatus") as Label).Text;

                txtCustState.Text = (row.FindControl("lblDtlCustState") as Label).Text;

                // Putting the row's id here means a later btnSubmit_Click sends this id instead of
                // 0.
                hdnAccountId.Value = (row.FindControl("lblDtlId") as Label).Text;

                // The bank and branch values go into hidden fields because lnkPrint_Click and
                // lnkPrintWithLogo_Click have no grid row to read and take these values from the
                // hidden fields instead.
                hdnBankPrint.Value = Convert.ToString((row.FindControl("lblDtlCustBankPrint") as Label).Text);
                hdnBranchName.Value = Convert.ToString((row.FindControl("lblDtlCustBranchName") as Label).Text);
                hdnBranchAddress.Value = Convert.ToString((row.FindControl("lblDtlCustBranchAddress") as Label).Text);
                hdnBranchCode.Value = Convert.ToString((row.FindControl("lblDtlCustBranchCode") as Label).Text);
                hdnIFSCCode.Value = Convert.ToString((row.FindControl("lblDtlCustIFSCCode") as Label).Text);
                hdnMICRCode.Value = Convert.ToString((row.FindControl("lblDtlCustMICRCode") as Label).Text);
                ddlTitle.SelectedValue = Convert.ToString((row.FindControl("lblDtlCustPrefix") as Label).Text);
                ddlGender.SelectedValue = Convert.ToString((row.FindControl("lblDtlCustGender") as Label).Text);
                ddlReligion.SelectedValue = Convert.ToString((row.FindControl("lblDtlCustReligion") as Label).Text);
                ddlCategory.SelectedValue = Convert.ToString((row.FindControl("lblDtlCustCategory") as Label).Text);
                txtEmailID.Text = Convert.ToString((row.FindControl("lblDtlCustEmailId") as Label).Text);
                txtMotherName.Text = Convert.ToString((row.FindControl("lblDtlCustMotherName") as Label).Text);
                ddlNomineeRelationType.SelectedValue = Convert.ToString((row.FindControl("lblDtlCustNomineeRelation") as Label).Text);
                txtNomineeDOB.Text = Convert.ToString((row.FindControl("lblDtlCustNomineeDOB") as Label).Text);
                txtNomineeAddress.Text = Convert.ToString((row.FindControl("lblDtlCustNomineeAddress") as Label).Text);
                txtNomineeState.Text = Convert.ToString((row.FindControl("lblDtlCustNomineeState") as Label).Text);
                txtNomineeCity.Text = Convert.ToString((row.FindControl("lblDtlCustNomineeCity") as Label).Text);
                txtNomineePin.Text = Convert.ToString((row.FindControl("lblDtlCustNamineePinCode") as Label).Text);
                txtInitialDeposit.Text = Convert.ToString((row.FindControl("lblDtlCustInitialDeposit") as Label).Text);
                txtRemarks.Text = Convert.ToString((row.FindControl("lblDtlCustRemarks") as Label).Text);
                txtSpouseName.Text = Convert.ToString((row.FindControl("lblDtlSpouseName") as Label).Text);
                txtSpouceAadharNo.Text = Convert.ToString((row.FindControl("lblDtlSpouceAadharNo") as Label).Text);
                hdnAccountId.Value = Convert.ToString((row.FindControl("lblDtlId") as Label).Text);
                // print copy
                account.Id = Convert.ToInt32((row.FindControl("lblDtlId") as Label).Text);
                account.CustomerName = (row.FindControl("lblDtlCustName") as LinkButton).Text;
                account.AadharNumber = (row.FindControl("lblDtlAadharNumber") as Label).Text;
                account.AccountNumber = (row.FindControl("lblDtlAccountNumber") as Label).Text;
                account.MobileNumber = (row.FindControl("lblDtlMobileNumber") as Label).Text;
                account.CustomerId = (row.FindControl("lblDtlCustomerId") as Label).Text;
                account.NomineeName = (row.FindControl("lblDtlNomineeName") as Label).Text;
                account.PANNumber = (row.FindControl("lblDtlPANNumber") as Label).Text;
                account.ACOpeningDate = (row.FindControl("lblDtlACOpeningDate") as Label).Text;
                account.SDWHO = (row.FindControl("lblDtlSDWHO") as Label).Text;
                account.PassbookIssueDate = (row.FindControl("lblDtlPassbookIssueDate") as Label).Text;
                account.DOB = (row.FindControl("lblDtlDOB") as Label).Text;
                account.Address = (row.FindControl("lblDtlAddress") as Label).Text;
                account.MaritalStatus = (row.FindControl("lblDtlMaritalStatus") as Label).Text;
                account.PinCode = (row.FindControl("lblDtlPinCode") as Label).Text;
                account.CustState = (row.FindControl("lblDtlCustState") as Label).Text;
                account.CustDist = (row.FindControl("lblDtlCustDist") as Label).Text;
                account.BranchName = Convert.ToString((row.FindControl("lblDtlCustBranchName") as Label).Text);
                account.BranchAddress = Convert.ToString((row.FindControl("lblDtlCustBranchAddress") as Label).Text);
                account.BranchCode = Convert.ToString((row.FindControl("lblDtlCustBranchCode") as Label).Text);
                account.IFSCCode = Convert.ToString((row.FindControl("lblDtlCustIFSCCode") as Label).Text);
                account.MICRCode = Convert.ToString((row.FindControl("lblDtlCustMICRCode") as Label).Text);
                account.BankPrint = Convert.ToString((row.FindControl("lblDtlCustBankPrint") as Label).Text);
                account.SpouseName = Convert.ToString((row.FindControl("lblDtlSpouseName") as Label).Text);
                account.SpouceAadhaarNo = Convert.ToString((row.FindControl("lblDtlSpouceAadharNo") as Label).Text);
                // The marital status stays locked while an existing record is shown. The panel
                // visibility below is set directly here, because
                // ddlMaritalStatus_SelectedIndexChanged does not run.
                ddlMaritalStatus.Enabled = false;

                // The comparison ignores case through ToUpper, so "Married" or "married" both show
                // pnlHusband. Any other value, including an empty one, hides it.
                if (ddlMaritalStatus.SelectedValue.ToUpper() == "MARRIED")
                {
                    pnlHusband.Visible = true;
                }
                else
                {
                    pnlHusband.Visible = false;
                }

                // Clear hides pnlPrint, so the form's print links appear only after a record has
                // been loaded through this command.
                pnlPrint.Visible = true;
                // The popup closes on postback, so the client-side ShowPopup is registered to
                // reopen it with the loaded values.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowPopup();", true);
            }

            // The delete uses the id bound into CommandArgument rather than the row index. Text
            // that is not a number makes Convert.ToInt32 throw here.
            if (Convert.ToString(e.CommandName) == "Delete")
            {
                int id = Convert.ToInt32(e.CommandArgument);
                UtilitiesClass utiliti = new UtilitiesClass();
                int retVal = utiliti.DeleteData(id);
                if (retVal > 0)
                {
                    populateGrid(string.Empty);
                    // The redirect ends this request and starts a fresh GET, so Page_Load rebinds
                    // the list again and clears the form.
                    Response.Redirect("AccountDetails.aspx");
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('Details Deleted Failed.......');", true);
                }
            }

            // Shows the passbook PDF for one row inside a popup. hdnConfirmBox must hold text that
            // Convert.ToBoolean accepts ("true" or "false" in any case), or it throws. "false"
            // ends the command silently.
            if (Convert.ToString(e.CommandName) == "Print")
            {
                if (!Convert.ToBoolean(hdnConfirmBox.Value))
                {
                    return;
                }
                // The row lookup repeats the AccountInfo approach. Unlike that branch, Gender is
                // copied as well, and the row's id is written to hdnAccountId.
                int index = ((e.CommandSource as LinkButton).NamingContainer as GridViewRow).RowIndex;
                GridViewRow row = gv_AccountDetails.Rows[index];
                hdnAccountId.Value = (row.FindControl("lblDtlId") as Label).Text;
                account.Id = Convert.ToInt32((row.FindControl("lblDtlId") as Label).Text);
                account.CustomerName = (row.FindControl("lblDtlCustName") as LinkButton).Text;
                account.AadharNumber = (row.FindControl("lblDtlAadharNumber") as Label).Text;
                account.AccountNumber = (row.FindControl("lblDtlAccountNumber") as Label).Text;
                account.MobileNumber = (row.FindControl("lblDtlMobileNumber") as Label).Text;
                account.CustomerId = (row.FindControl("lblDtlCustomerId") as Label).Text;
                account.NomineeName = (row.FindControl("lblDtlNomineeName") as Label).Text;
                account.PANNumber = (row.FindControl("lblDtlPANNumber") as Label).Text;
                account.ACOpeningDate = (row.FindControl("lblDtlACOpeningDate") as Label).Text;
                account.SDWHO = (row.FindControl("lblDtlSDWHO") as Label).Text;
                account.PassbookIssueDate = (row.FindControl("lblDtlPassbookIssueDate") as Label).Text;
                account.DOB = (row.FindControl("lblDtlDOB") as Label).Text;
                account.Address = (row.FindControl("lblDtlAddress") as Label).Text;
                account.MaritalStatus = (row.FindControl("lblDtlMaritalStatus") as Label).Text;
                account.PinCode = (row.FindControl("lblDtlPinCode") as Label).Text;
                account.CustState = (row.FindControl("lblDtlCustState") as Label).Text;
                account.CustDist = (row.FindControl("lblDtlCustDist") as Label).Text;
                account.BranchName = Convert.ToString((row.FindControl("lblDtlCustBranchName") as Label).Text);
                account.BranchAddress = Convert.ToString((row.FindControl("lblDtlCustBranchAddress") as Label).Text);
                account.BranchCode = Convert.ToString((row.FindControl("lblDtlCustBranchCode") as Label).Text);
                account.IFSCCode = Convert.ToString((row.FindControl("lblDtlCustIFSCCode") as Label).Text);
                account.MICRCode = Convert.ToString((row.FindControl("lblDtlCustMICRCode") as Label).Text);
                account.BankPrint = Convert.ToString((row.FindControl("lblDtlCustBankPrint") as Label).Text);
                account.SpouseName = Convert.ToString((row.FindControl("lblDtlSpouseName") as Label).Text);
                account.SpouceAadhaarNo = Convert.ToString((row.FindControl("lblDtlSpouceAadharNo") as Label).Text);
                account.Gender = Convert.ToString((row.FindControl("lblDtlCustGender") as Label).Text);
                // The comparison is exact and case-sensitive. Only "SBI", "BGVB" and "INDUS" call
                // PDFClass, and for any other value no method is called, although the iframe and
                // popup below are still shown.
                if (account.BankPrint == "SBI")
                {
                    obj.createSBIPDFUrl(account);
                }
                else if(account.BankPrint == "BGVB")
                {
                    obj.createBGVBPDFUrl(account);
                }
                else if (account.BankPrint == "INDUS")
                {
                    obj.createINDUSPDFUrl(account);
                }
                // The iframe's src has no query string, so nothing in this markup tells
                // PassbookPdf.ashx which account was chosen.
                StringBuilder iframestring = new StringBuilder();
                iframestring.Append("<iframe src='PassbookPdf.ashx'");
                iframestring.Append(" width='100%' height='600px'>");
                iframestring.Append("</iframe>");
                iFrame.InnerHtml = iframestring.ToString();
                // The client-side ShowPDFPopup is registered to run after the partial or full
                // postback renders the iframe.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowPDFPopup();", true);
            }

            // Does the same as Print, except that BGVB and INDUS use the WithLogo methods while
            // SBI calls the same method in both commands. This branch does not write hdnAccountId.
            if (Convert.ToString(e.CommandName) == "PrintWithLogo")
            {
                if (!Convert.ToBoolean(hdnConfirmBox.Value))
                {
                    return;
                }
                int index = ((e.CommandSource as LinkButton).NamingContainer as GridViewRow).RowIndex;
                GridViewRow row = gv_AccountDetails.Rows[index];
                account.Id = Convert.ToInt32((row.FindControl("lblDtlId") as Label).Text);
                account.CustomerName = (row.FindControl("lblDtlCustName") as LinkButton).Text;
                account.AadharNumber = (row.FindControl("lblDtlAadharNumber") as Label).Text;
                account.AccountNumber = (row.FindControl("lblDtlAccountNumber") as Label).Text;
                account.MobileNumber = (row.FindControl("lblDtlMobileNumber") as Label).Text;
                account.CustomerId = (row.FindControl("lblDtlCustomerId") as Label).Text;
                account.NomineeName = (row.FindControl("lblDtlNomineeName") as Label).Text;
                account.PANNumber = (row.FindControl("lblDtlPANNumber") as Label).Text;
                account.ACOpeningDate = (row.FindControl("lblDtlACOpeningDate") as Label).Text;
                account.SDWHO = (row.FindControl("lblDtlSDWHO") as Label).Text;
                account.PassbookIssueDate = (row.FindControl("lblDtlPassbookIssueDate") as Label).Text;
                account.DOB = (row.FindControl("lblDtlDOB") as Label).Text;
                account.Address = (row.FindControl("lblDtlAddress") as Label).Text;
                account.MaritalStatus = (row.FindControl("lblDtlMaritalStatus") as Label).Text;
                account.PinCode = (row.FindControl("lblDtlPinCode") as Label).Text;
                account.CustState = (row.FindControl("lblDtlCustState") as Label).Text;
                account.CustDist = (row.FindControl("lblDtlCustDist") as Label).Text;
                account.BranchName = Convert.ToString((row.FindControl("lblDtlCustBranchName") as Label).Text);
                account.BranchAddress = Convert.ToString((row.FindControl("lblDtlCustBranchAddress") as Label).Text);
                account.BranchCode = Convert.ToString((row.FindControl("lblDtlCustBranchCode") as Label).Text);
                account.IFSCCode = Convert.ToString((row.FindControl("lblDtlCustIFSCCode") as Label).Text);
                account.MICRCode = Convert.ToString((row.FindControl("lblDtlCustMICRCode") as Label).Text);
                account.BankPrint = Convert.ToString((row.FindControl("lblDtlCustBankPrint") as Label).Text);
                account.SpouseName = Convert.ToString((row.FindControl("lblDtlSpouseName") as Label).Text);
                account.SpouceAadhaarNo = Convert.ToString((row.FindControl("lblDtlSpouceAadharNo") as Label).Text);
                account.Gender = Convert.ToString((row.FindControl("lblDtlCustGender") as Label).Text);
                if (account.BankPrint == "SBI")
                {
                    obj.createSBIPDFUrl(account);
                }
                else if (account.BankPrint == "BGVB")
                {
                    obj.createWithLogoBGVBPDFUrl(account);
                }
                else if (account.BankPrint == "INDUS")
                {
                    obj.createWithLogoINDUSPDFUrl(account);
                }
                StringBuilder iframestring = new StringBuilder();
                iframestring.Append("<iframe src='PassbookPdf.ashx'");
                iframestring.Append(" width='100%' height='600px'>");
                iframestring.Append("</iframe>");
                iFrame.InnerHtml = iframestring.ToString();
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowPDFPopup();", true);
            }
        }

        /// <summary>
        /// Sends a PDF file to a printer on the machine running this code, using a default
        /// PrinterSettings with the given number of copies and zero margins. It returns false on
        /// any exception and true after Print returns. When no paper name matches, the printer's
        /// default paper size stays in place.
        /// </summary>
        public bool PrintPDF(string paperName, string filename, int copies)
        {
            try
            {
                // Create a new PrinterSettings instance and configure it
                PrinterSettings printerSettings = new PrinterSettings();
                // The unchecked cast wraps values outside the short range, so copies = 40000
                // becomes -25536.
                printerSettings.Copies = (short)copies;

                // Set PageSettings (including the desired paper size)
                PageSettings pageSettings = new PageSettings(printerSettings)
                {
                    Margins = new Margins(0, 0, 0, 0)
                };

                // Find and set the appropriate paper size (if it exists in the printer settings)
                foreach (PaperSize paperSize in printerSettings.PaperSizes)
                {
                    // The match is exact and case-sensitive, and the loop stops at the first paper
                    // size with that name.
                    if (paperSize.PaperName == paperName)
                    {
                        pageSettings.PaperSize = paperSize;
                        break;
                    }
                }

                // Load the PDF document
                using (var document = PdfiumViewer.PdfDocument.Load(filename))
                {
                    // Create a PrintDocument and assign settings
                    using (PrintDocument printDocument = document.CreatePrintDocument())
                    {
                        // These are assigned after CreatePrintDocument, so they replace the
                        // defaults that method set up.
                        printDocument.PrinterSettings = printerSettings;
                        printDocument.DefaultPageSettings = pageSettings;

                        // Set print margins to 0
                        printDocument.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                        printDocument.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                        printDocument.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                        printDocument.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                        // Use the standard print controller
                        printDocument.PrintController = new StandardPrintController();

                        // Print the document
                        printDocument.Print();
                    }
                }

                return true;
            }
            catch
            {
                // Every failure, from loading the file to printing, is turned into false with no
                // detail kept.
                return false;
            }
        }


        /// <summary>
        /// Clears the popup form and the custDtls session entry, then leaves for the separate
        /// new-account page. The redirect ends this request.
        /// </summary>
        protected void lnkPopAddUser_Click(object sender, EventArgs e)
        {
            Clear();
            Session["custDtls"] = null;
            Response.Redirect("AccountDetailsNew.aspx");
        }

        /// <summary>
        /// Rebinds with the typed search text. The grid's current PageIndex is not reset, so the
        /// filtered list is shown at that page index.
        /// </summary>
        protected void lnkBtnSearch_Click(object sender, EventArgs e)
        {
            populateGrid(txtSearchAccount.Text);
        }

        #region Others
        /// <summary>
        /// Resets the popup form. Every dropdown must have at least one item, or setting
        /// SelectedIndex to 0 fails. The "0" written to hdnAccountId is what btnSubmit_Click reads
        /// as Id 0.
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
            pnlPrint.Visible = false;
            txtPinCode.Text = string.Empty;
            ddlMaritalStatus.SelectedIndex = 0;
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
        #endregion

        /// <summary>
        /// Downloads the passbook PDF for the record currently loaded in the popup. The entity is
        /// built from the form fields and from the hidden bank and branch fields that AccountInfo
        /// filled. Id is never set, so it keeps its default value.
        /// </summary>
        protected void lnkPrint_Click(object sender, EventArgs e)
        {
            if (!Convert.ToBoolean(hdnConfirmBox.Value))
            {
                return;
            }
            PDFClass obj = new PDFClass();
            newEntryEntity account = new newEntryEntity();

            account.CustomerName = txtCustName.Text;
            account.AadharNumber = txtAadharNumber.Text;
            account.AccountNumber = txtAccountNumber.Text;
            account.MobileNumber = txtMobileNo.Text;
            account.CustomerId = txtCustomerId.Text;
            account.NomineeName = txtNomineeName.Text;
            account.PANNumber = txtPANNo.Text;
            account.ACOpeningDate = txtOpeningDate.Text;
            account.SDWHO = txtSDWHO.Text;
            account.PassbookIssueDate = txtIssueDate.Text;
            account.DOB = txtDOB.Text;
            account.Address = txtAddress.Text;
            account.PinCode = txtPinCode.Text;
            account.CustDist = txtCustDist.Text;
            account.CustState = txtCustState.Text;
            account.MaritalStatus = ddlMaritalStatus.SelectedValue;
            account.BranchName = Convert.ToString(hdnBranchName.Value);
            account.BranchAddress = Convert.ToString(hdnBranchAddress.Value);
            account.BranchCode = Convert.ToString(hdnBranchCode.Value);
            account.IFSCCode = Convert.ToString(hdnIFSCCode.Value);
            account.MICRCode = Convert.ToString(hdnMICRCode.Value);
            account.BankPrint = Convert.ToString(hdnBankPrint.Value);
            account.SpouseName = Convert.ToString(txtSpouseName.Text);
            account.SpouceAadhaarNo = Convert.ToString(txtSpouceAadharNo.Text);
            account.Gender = Convert.ToString(ddlGender.SelectedValue);
            // The same case-sensitive bank choice is made here. For an unmatched value no PDF
            // method runs, but whatever PDFClass.FilePath points to is still sent.
            if (account.BankPrint == "SBI")
            {
                obj.createSBIPDFUrl(account);
            }
            else if (account.BankPrint == "BGVB")
            {
                obj.createBGVBPDFUrl(account);
            }
            else if (account.BankPrint == "INDUS")
            {
                obj.createINDUSPDFUrl(account);
            }
            // PDFClass.FilePath is read through the type, so every request sees the same value.
            // The download file name is the customer name with ".pdf" added.
            Response.ContentType = "application/pdf";
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + account.CustomerName + ".pdf\"");
            Response.TransmitFile(PDFClass.FilePath);
            Response.Flush();
            // Response.End stops the page after the file is flushed, so no page markup follows the
            // PDF bytes.
            Response.End();
        }

        /// <summary>
        /// Builds and downloads the same way as lnkPrint_Click, but BGVB and INDUS use the WithLogo
        /// methods, while SBI uses the same method as the plain print.
        /// </summary>
        protected void lnkPrintWithLogo_Click(object sender, EventArgs e)
        {
            if (!Convert.ToBoolean(hdnConfirmBox.Value))
            {
                return;
            }
            PDFClass obj = new PDFClass();
            newEntryEntity account = new newEntryEntity();
            account.CustomerName = txtCustName.Text;
            account.AadharNumber = txtAadharNumber.Text;
            account.AccountNumber = txtAccountNumber.Text;
            account.MobileNumber = txtMobileNo.Text;
            account.CustomerId = txtCustomerId.Text;
            account.NomineeName = txtNomineeName.Text;
            account.PANNumber = txtPANNo.Text;
            account.ACOpeningDate = txtOpeningDate.Text;
            account.SDWHO = txtSDWHO.Text;
            account.PassbookIssueDate = txtIssueDate.Text;
            account.DOB = txtDOB.Text;
            account.Address = txtAddress.Text;
            account.PinCode = txtPinCode.Text;
            account.CustDist = txtCustDist.Text;
            account.CustState = txtCustState.Text;
            account.CustState = txtCustState.Text;
            account.MaritalStatus = ddlMaritalStatus.SelectedValue;
            account.BranchName = Convert.ToString(hdnBranchName.Value);
            account.BranchAddress = Convert.ToString(hdnBranchAddress.Value);
            account.BranchCode = Convert.ToString(hdnBranchCode.Value);
            account.IFSCCode = Convert.ToString(hdnIFSCCode.Value);
            account.MICRCode = Convert.ToString(hdnMICRCode.Value);
            account.BankPrint = Convert.ToString(hdnBankPrint.Value);
            account.SpouseName = Convert.ToString(txtSpouseName.Text);
            account.SpouceAadhaarNo = Convert.ToString(txtSpouceAadharNo.Text);
            account.Gender = Convert.ToString(ddlGender.SelectedValue);
            if (account.BankPrint == "SBI")
            {
                obj.createSBIPDFUrl(account);
            }
            else if (account.BankPrint == "BGVB")
            {
                obj.createWithLogoBGVBPDFUrl(account);
            }
            else if (account.BankPrint == "INDUS")
            {
                obj.createWithLogoINDUSPDFUrl(account);
            }
            Response.ContentType = "application/pdf";
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + account.CustomerName + ".pdf\"");
            Response.TransmitFile(PDFClass.FilePath);
            Response.Flush();
            Response.End();
        }

        /// <summary>
        /// Stores the new page index first and then rebinds with the current search text, so the
        /// filter stays in place while paging.
        /// </summary>
        protected void gv_AccountDetails_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gv_AccountDetails.PageIndex = e.NewPageIndex;
            populateGrid(txtSearchAccount.Text);
        }

        /// <summary>
        /// Shows pnlHusband only for a case-insensitive "MARRIED". The event comes with a postback,
        /// which closes the popup, so ShowPopup is registered to reopen it.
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
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowPopup();", true);
        }
    }
}
