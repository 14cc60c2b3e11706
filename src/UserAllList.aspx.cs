/*
 * Shows the users visible to the signed-in account in a paged, searchable grid. Its row commands
 * open a user for viewing or editing, delete a user, switch the blocked flag, or list that user's
 * accounts in a popup grid. Most handlers read the signed-in UserEntity from Session["userInfo"],
 * but only Page_Load checks that it exists, and only on the first request. Row data is read back
 * from the clicked row's rendered labels into text boxes or a new UserEntity. That entity is then
 * saved through UtilitiesClass or stored in Session["userDtl"] for UserDetails.aspx. The popup
 * account grid can be downloaded as a spreadsheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.IO;
using System.Data;

namespace ASPBankPassbook
{
    public partial class UserAllList : System.Web.UI.Page
    {
        /// <summary>
        /// Read once per page instance and passed to the UtilitiesClass list queries as their first
        /// argument.
        /// </summary>
        string REL_PATH = System.Configuration.ConfigurationManager.AppSettings.Get("REL_PATH");
        /// <summary>
        /// A new page instance is built for every request, so this holds the session user only
        /// during the first, non-postback load; later handlers read Session["userInfo"] directly.
        /// </summary>
        UserEntity user = new UserEntity();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first GET; postbacks keep the grid and form state through
            // view state.
            if (!IsPostBack)
            {
                if (Session["userInfo"] != null)
                {
                    user = (UserEntity)Session["userInfo"];
                }
                else
                {
                    // Redirect(url) ends the response by default, so the code below does not run
                    // without a session user.
                    Response.Redirect("index.aspx");
                }
                // An ExtraCondition of 1 hides the add-user link, and the row command and
                // RowDataBound below branch on the same value.
                if (user != null && user.ExtraCondition == 1)
                {
                    lnkPopAddUser.Visible = false;
                }
                // An empty search text loads the unfiltered list, then Clear blanks the popup form
                // fields.
                populateGrid(string.Empty);
                Clear();
            }
        }
        #region Populate Grid
        /// <summary>
        /// Binds gv_UserDetails from the first table returned for the signed-in user name; this
        /// page passes true as the third argument, while UserApproval passes false. If no table
        /// comes back, the grid keeps whatever it was last bound to.
        /// </summary>
        private void populateGrid(string SearchText)
        {
            DataSet ds = new DataSet();
            UtilitiesClass dal = new UtilitiesClass();
            ds = dal.GetAllUserList(REL_PATH, SearchText, true, ((UserEntity)Session["userInfo"]).UserName);

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null)
            {
                gv_UserDetails.DataSource = ds.Tables[0];
                gv_UserDetails.DataBind();
            }
        }
        #endregion
        protected void lnkPopAddUser_Click(object sender, EventArgs e)
        {
            // Cleared so that UserDetails.aspx does not receive an entity left over from an
            // earlier row selection.
            Session["userDtl"] = null;
            Response.Redirect("UserDetails.aspx");
        }
        protected void lnkBtnSearch_Click(object sender, EventArgs e)
        {
            populateGrid(txtSearchAccount.Text);
        }
        /// <summary>
        /// Dispatches on CommandName. UserInfo, AccountCount, AccountMonthlyCount and IsBlock
        /// locate the clicked row through the button's NamingContainer, while Delete takes the user
        /// id from CommandArgument. Rows[rowIndex] indexes only the rows on the current grid page.
        /// </summary>
        protected void gv_UserDetails_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (Convert.ToString(e.CommandName) == "UserInfo")
            {
                // Users with ExtraCondition 1 get the inline popup filled in read-only style, with
                // Submit hidden; all others are sent to UserDetails.aspx with the row packed into
                // a UserEntity.
                if (Convert.ToInt32(((UserEntity)Session["userInfo"]).ExtraCondition) == 1)
                {
                    int rowIndex = ((GridViewRow)((LinkButton)(e.CommandSource)).NamingContainer).RowIndex;
                    GridViewRow gvrow = gv_UserDetails.Rows[rowIndex];
                    txtUserName.Text = (gvrow.FindControl("lblDtlUserName") as LinkButton).Text;
                    txtFirstName.Text = (gvrow.FindControl("lblDtlFirstName") as LinkButton).Text;
                    txtLastName.Text = (gvrow.FindControl("lblDtlLastName") as Label).Text;
                    txtMobileNumber.Text = (gvrow.FindControl("lblDtlMobileNumber") as Label).Text;
                    txtEmailId.Text = (gvrow.FindControl("lblDtlEmailId") as Label).Text;
                    chkIsBlock.Checked = Convert.ToBoolean((gvrow.FindControl("lblDtlIsBlock") as Label).Text);
                    txtExpiredDate.Text = (gvrow.FindControl("lblDtlExpiredDate") as Label).Text;
                    // SelectedValue throws if the label text is not one of the dropdown's items.
                    ddlBankPrint.SelectedValue = (gvrow.FindControl("lblDtlBankPrint") as Label).Text;
                    txtPassword.Text = (gvrow.FindControl("lblDtlPassword") as Label).Text;
                    hdnUserId.Value = (gvrow.FindControl("lblDtlId") as Label).Text;
                    btnSubmit.Visible = false;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowPopup();", true);
                }
                else
                {
                    PDFClass objpdf = new PDFClass();
                    UserEntity userDtl = new UserEntity();
                    int rowIndex = ((GridViewRow)((LinkButton)(e.CommandSource)).NamingContainer).RowIndex;
                    GridViewRow gvrow = gv_UserDetails.Rows[rowIndex];
                    userDtl.UserName = (gvrow.FindControl("lblDtlUserName") as LinkButton).Text;
                    userDtl.FirstName = (gvrow.FindControl("lblDtlFirstName") as LinkButton).Text;
                    userDtl.LastName = (gvrow.FindControl("lblDtlLastName") as Label).Text;
                    userDtl.MobileNumber = (gvrow.FindControl("lblDtlMobileNumber") as Label).Text;
                    userDtl.EmailId = (gvrow.FindControl("lblDtlEmailId") as Label).Text;
                    userDtl.IsBlock = Convert.ToBoolean((gvrow.FindControl("lblDtlIsBlock") as Label).Text);
                    // The row shows the expiry date in a dash-separated form, so ConvertDate
                    // reorders it before parsing; the popup branch above copies the raw text
                    // instead.
                    userDtl.ExpiredDate = ConvertDate((gvrow.FindControl("lblDtlExpiredDate") as Label).Text);
                    userDtl.BankPrint = (gvrow.FindControl("lblDtlBankPrint") as Label).Text;
                    userDtl.Password = (gvrow.FindControl("lblDtlPassword") as Label).Text;
                    userDtl.ExtraCondition = Convert.ToInt32((gvrow.FindControl("lblDtlExtraCondition") as Label).Text);
                    userDtl.Id = Convert.ToInt32((gvrow.FindControl("lblDtlId") as Label).Text);

                    // UserDetails.aspx picks the selected user up from this session key;
                    // lnkPopAddUser_Click nulls the same key for an empty form.
                    Session["userDtl"] = userDtl;
                    Response.Redirect("UserDetails.aspx");
                }
            }
            if (Convert.ToString(e.CommandName) == "Delete")
            {
                int UserId = Convert.ToInt32(e.CommandArgument);
                UtilitiesClass objdal = new UtilitiesClass();
                // A positive count from DeleteUserData counts as success. The redirect then
                // reloads the page with a fresh GET, so Page_Load rebinds the list.
                if (objdal.DeleteUserData(UserId) > 0)
                {
                    populateGrid(string.Empty);
                    Response.Redirect("UserAllList.aspx");
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('Details Deleted Failed.......');", true);
                }
            }
            if (Convert.ToString(e.CommandName) == "AccountCount")
            {
                int rowIndex = ((GridViewRow)((LinkButton)(e.CommandSource)).NamingContainer).RowIndex;
                GridViewRow gvrow = gv_UserDetails.Rows[rowIndex];
                String USerName = (gvrow.FindControl("lblDtlUserName") as LinkButton).Text;
                // The count shown on the link button decides whether the popup opens.
                // Convert.ToUInt32 throws on text that is non-numeric or negative.
                String Count = (gvrow.FindControl("lnkbtnCount") as LinkButton).Text;
                DataSet ds = new DataSet();
                UtilitiesClass dal = new UtilitiesClass();
                // Fetches every account of the clicked user with an empty search text; the 0
                // argument is passed as it stands.
                ds = dal.GetAllAccountList(REL_PATH, string.Empty, USerName, 0);

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0 && Convert.ToUInt32(Count) > 0)
                {
                    gv_AccountDetails.DataSource = ds.Tables[0];
                    gv_AccountDetails.DataBind();
                }
                else
                {
                    // Binding null empties the popup grid so it does not show another user's
                    // accounts from an earlier click.
                    gv_AccountDetails.DataSource = null;
                    gv_AccountDetails.DataBind();
                }
                if (Convert.ToUInt32(Count) > 0)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowGridPopup();", true);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('No record found.');", true);
                }                
            }

            if (Convert.ToString(e.CommandName) == "AccountMonthlyCount")
            {
                int rowIndex = ((GridViewRow)((LinkButton)(e.CommandSource)).NamingContainer).RowIndex;
                GridViewRow gvrow = gv_UserDetails.Rows[rowIndex];
                String USerName = (gvrow.FindControl("lblDtlUserName") as LinkButton).Text;
                String Count = (gvrow.FindControl("lnkbtnMonthlyCount") as LinkButton).Text;
                DataSet ds = new DataSet();
                UtilitiesClass dal = new UtilitiesClass();
                ds = dal.GetAllAccountList(REL_PATH, string.Empty, USerName, 0);

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0 && Convert.ToUInt32(Count) > 0)
                {
                    // Keeps only accounts whose CreatedOn falls in the server's current month and
                    // year. For example, a row created in the same month of last year is excluded
                    // by the year test.
                    var Month = from myRow in ds.Tables[0].AsEnumerable() 
                                where Convert.ToDateTime(myRow["CreatedOn"]).Month == DateTime.Now.Month && Convert.ToDateTime(myRow["CreatedOn"]).Year == DateTime.Now.Year
                                select myRow;
                    // CopyToDataTable throws on an empty sequence, so the handler returns here. In
                    // that case no popup script is registered and the grid keeps its previous
                    // binding.
                    if (Month.ToList().Count == 0) return;
                    gv_AccountDetails.DataSource = Month.CopyToDataTable();
                   
                    gv_AccountDetails.DataBind();
                }
                else
                {
                    gv_AccountDetails.DataSource = null;                    
                    gv_AccountDetails.DataBind();
                }
                if (Convert.ToUInt32(Count) > 0)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowGridPopup();", true);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('No record found.');", true);
                }
            }

            // Rebuilds the whole user from the row's labels because UserInsertUpdate takes a
            // complete entity. Only IsBlock is changed, and it is inverted: a row showing True is
            // saved as False and the reverse.
            if (Convert.ToString(e.CommandName) == "IsBlock")
            {
                int rowIndex = ((GridViewRow)((LinkButton)(e.CommandSource)).NamingContainer).RowIndex;
                GridViewRow gvrow = gv_UserDetails.Rows[rowIndex];
                UtilitiesClass dal = new UtilitiesClass();
                UserEntity _user = new UserEntity();
                _user.Id = Convert.ToInt32((gvrow.FindControl("lblDtlId") as Label).Text);
                _user.UserName = (gvrow.FindControl("lblDtlUserName") as LinkButton).Text;
                _user.Password = (gvrow.FindControl("lblDtlPassword") as Label).Text;
                _user.FirstName = (gvrow.FindControl("lblDtlFirstName") as LinkButton).Text;
                _user.LastName = (gvrow.FindControl("lblDtlLastName") as Label).Text;
                _user.MobileNumber = (gvrow.FindControl("lblDtlMobileNumber") as Label).Text;
                _user.EmailId = (gvrow.FindControl("lblDtlEmailId") as Label).Text;
                if (Convert.ToBoolean((gvrow.FindControl("lblDtlIsBlock") as Label).Text))
                {
                    _user.IsBlock = false;
                }
                else
                {
                    _user.IsBlock = true;
                }
                // ConvertDate throws if the label text has fewer than three dash-separated parts.
                _user.ExpiredDate = ConvertDate((gvrow.FindControl("lblDtlExpiredDate") as Label).Text);
                _user.BankPrint = (gvrow.FindControl("lblDtlBankPrint") as Label).Text;
                _user.ExtraCondition = Convert.ToInt32((gvrow.FindControl("lblDtlExtraCondition") as Label).Text);
                if (dal.UserInsertUpdate(_user) > 0)
                {
                    populateGrid(string.Empty);
                    Response.Redirect("UserAllList.aspx");
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('Error Submited....');", true);
                }              
            }
        }
        
        /// <summary>
        /// Saves the popup form through UserInsertUpdate. An empty hidden id gives Id 0; otherwise
        /// it carries the id that the UserInfo row command stored.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                UtilitiesClass dal = new UtilitiesClass();
                UserEntity _user = new UserEntity();
                _user.Id = string.IsNullOrEmpty(hdnUserId.Value) ? 0 : Convert.ToInt32(hdnUserId.Value);
                _user.UserName = txtUserName.Text;
                _user.Password = txtPassword.Text;
                _user.FirstName = txtFirstName.Text;
                _user.LastName = txtLastName.Text;
                _user.MobileNumber = txtMobileNumber.Text;
                _user.EmailId = txtEmailId.Text;
                _user.IsBlock = chkIsBlock.Checked;
                _user.ExpiredDate = ConvertDate(txtExpiredDate.Text);
                _user.BankPrint = ddlBankPrint.SelectedValue;
                _user.IsAdmin = false;
                // Convert.ToInt32 on a bool gives 1 when the admin box is checked and 0 when it is
                // not, which becomes the saved ExtraCondition.
                _user.ExtraCondition = Convert.ToInt32(chkIsAdmin.Checked);
                // The merchant and branch fields are copied from the signed-in user, so the saved
                // user shares that branch data.
                _user.MerchantId = Convert.ToString(((UserEntity)Session["userInfo"]).MerchantId);
                _user.BranchName = Convert.ToString(((UserEntity)Session["userInfo"]).BranchName);
                _user.BranchAddress = Convert.ToString(((UserEntity)Session["userInfo"]).BranchAddress);
                _user.BranchCode = Convert.ToString(((UserEntity)Session["userInfo"]).BranchCode);
                _user.IFSCCode = Convert.ToString(((UserEntity)Session["userInfo"]).IFSCCode);
                _user.MICRCode = Convert.ToString(((UserEntity)Session["userInfo"]).MICRCode);
                if (dal.UserInsertUpdate(_user) > 0)
                {
                    // On success the grid reloads unfiltered and the client popup is closed, with
                    // no page redirect.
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
                // JavaScriptStringEncode escapes quotes and line breaks in the message so the
                // generated alert call stays valid script.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
            }
        }
        /// <summary>
        /// Splits on '-' and joins the parts in reverse order with '/', so "a-b-c" is parsed as
        /// "c/b/a" under the current culture. Fewer than three parts throw
        /// IndexOutOfRangeException, and unparseable text throws FormatException.
        /// </summary>
        public DateTime ConvertDate(string dt)
        {
            string[] dtstring = dt.Split('-');
            return Convert.ToDateTime(dtstring[2] + "/" + dtstring[1] + "/" + dtstring[0]);
        }
        private void Clear()
        {
            txtUserName.Text = string.Empty;
            txtFirstName.Text = string.Empty;
            txtLastName.Text = string.Empty;
            txtMobileNumber.Text = string.Empty;
            txtEmailId.Text = string.Empty;
            txtExpiredDate.Text = string.Empty;
            txtPassword.Text = string.Empty;            
            chkIsBlock.Checked = false;
        }
        /// <summary>
        /// Streams the rendered HTML of gv_AccountDetails as a spreadsheet attachment named after
        /// the signed-in user and the current short date string. The grid holds whatever the last
        /// account popup bound.
        /// </summary>
        protected void btnDownload_Click(object sender, EventArgs e)
        {
            Response.Clear();
            Response.Buffer = true;
            Response.ClearContent();
            Response.ClearHeaders();
            Response.Charset = "";
            string FileName = ((UserEntity)Session["userInfo"]).UserName+"_"+ DateTime.Now.ToShortDateString() + ".xls";
            // The grid is rendered into a string first, then written to the cleared response in
            // one piece.
            StringWriter strwritter = new StringWriter();
            HtmlTextWriter htmltextwrtter = new HtmlTextWriter(strwritter);
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            // The grid is written as HTML, which a spreadsheet opens as an .xls workbook.
            Response.ContentType = "application/vnd.ms-excel";
            Response.AddHeader("Content-Disposition", "attachment;filename=" + FileName);
            gv_AccountDetails.GridLines = GridLines.Both;
            gv_AccountDetails.HeaderStyle.Font.Bold = true;
            gv_AccountDetails.RenderControl(htmltextwrtter);
            Response.Write(strwritter.ToString());
            // End stops page processing so no page markup is appended after the grid HTML.
            Response.End();
        }
        /// <summary>
        /// Left empty so RenderControl on the grid in btnDownload_Click does not throw for a
        /// control rendered outside a server form.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {

        }
        [System.Web.Services.WebMethod]
        public static List<string> getCustomerNames(string prefixText, string UserName)
        {
            List<string> ListItems = new List<string>();
            DataSet ds = new DataSet();
            UtilitiesClass dal = new UtilitiesClass();

            ds = dal.GetAllAccountList(string.Empty, string.Empty, UserName, 0);
            
            return ListItems;
        }
        /// <summary>
        /// Rebinds with the current search box text so paging stays within the filtered results.
        /// </summary>
        protected void gv_UserDetails_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gv_UserDetails.PageIndex = e.NewPageIndex;
            populateGrid(txtSearchAccount.Text);
        }

        protected void gv_UserDetails_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Runs for every bound row, and each time hides column index 16 for ExtraCondition 1
            // users; the grid must define at least 17 columns.
            if (Convert.ToInt32(((UserEntity)Session["userInfo"]).ExtraCondition) == 1)
            {
                gv_UserDetails.Columns[16].Visible = false;
            }
        }
    }
}
