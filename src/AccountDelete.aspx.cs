using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASPBankPassbook
{
    public class AccountDelete : System.Web.UI.Page
    {
        /// <summary>
        /// Read from application settings each time the page object is created and passed unchanged
        /// to the data call; a missing key yields null.
        /// </summary>
        private string REL_PATH = System.Configuration.ConfigurationManager.AppSettings.Get("REL_PATH");
        /// <summary>
        /// Pages are re-created per request, so this field is set only on the first load, and later
        /// requests see a fresh empty entity; the grid reads the session directly instead.
        /// </summary>
        private UserEntity user = new UserEntity();
        protected UpdatePanel updatepnl;
        protected HiddenField hdnAccountId;
        protected TextBox txtSearchAccount;
        protected LinkButton lnkBtnSearch;
        protected GridView gv_AccountDetails;
        protected TextBox txtAadharNumber;
        protected TextBox txtCustName;
        protected TextBox txtSDWHO;
        protected TextBox txtCustomerId;
        protected TextBox txtAccountNumber;
        protected TextBox txtMobileNo;
        protected TextBox txtPANNo;
        protected TextBox txtOpeningDate;
        protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
        protected TextBox txtIssueDate;
        protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
        protected TextBox txtDOB;
        protected AjaxControlToolkit.CalendarExtender CalendarExtender3;
        protected DropDownList ddlMaritalStatus;
        protected TextBox txtNomineeName;
        protected TextBox txtAddress;
        protected DropDownList ddlState;
        protected TextBox txtPinCode;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip this block, so the grid keeps its bound rows through view state until
            // a search or page change rebinds it.
            if (!IsPostBack)
            {
                if (Session["userInfo"] != null)
                {
                    user = (UserEntity)Session["userInfo"];
                }
                else
                {
                    // The single-argument Redirect ends the response, so a visitor without a
                    // session never reaches the grid binding below.
                    Response.Redirect("index.aspx");
                }
                populateGrid(string.Empty);
            }
        }
        /// <summary>
        /// Fetches accounts for the signed-in user name, filtered by the given text, and binds the
        /// first table; a null set or one with no tables leaves the grid as it was.
        /// </summary>
        private void populateGrid(string SearchText)
        {
            DataSet ds = new DataSet();
            UtilitiesClass uc = new UtilitiesClass();
            ds = uc.GetAllAccountList(REL_PATH, SearchText, ((UserEntity)Session["userInfo"]).UserName, 1);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null)
            {

                gv_AccountDetails.DataSource = ds.Tables[0];
                gv_AccountDetails.DataBind();
            }
        }

        protected void lnkBtnSearch_Click(object sender, EventArgs e)
        {
            populateGrid(txtSearchAccount.Text);
        }

        protected void gv_AccountDetails_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Only this command is handled here; paging arrives through PageIndexChanging instead.
            if (Convert.ToString(e.CommandName) == "AccountInfo")
            {
                // Assumes the command came from a LinkButton inside a grid row; RowIndex counts
                // within the current page, matching the Rows collection.
                int index = ((GridViewRow)((LinkButton)e.CommandSource).NamingContainer).RowIndex;

                GridViewRow row = gv_AccountDetails.Rows[index];
                // Customer name and account number are rendered as LinkButtons and the other
                // fields as Labels; a template lacking one of these IDs makes the as-cast null and
                // throws.
                txtCustName.Text = (row.FindControl("lblDtlCustName") as LinkButton).Text;
                txtAccountNumber.Text = (row.FindControl("lblDtlAccountNumber") as LinkButton).Text;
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
                // SelectedValue throws if the label text is not one of the list's values.
                ddlMaritalStatus.SelectedValue = (row.FindControl("lblDtlMaritalStatus") as Label).Text;
                ddlState.SelectedValue = (row.FindControl("lblDtlCustState") as Label).Text;
                // Registered through ScriptManager so the popup script also runs after a partial
                // postback from the UpdatePanel.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowPopup();", true);
            }
        }

        protected void gv_AccountDetails_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Set before rebinding so the new page is shown; clicking page 3 gives NewPageIndex 2,
            // and reusing the search text keeps paging within the filtered results.
            gv_AccountDetails.PageIndex = e.NewPageIndex;
            populateGrid(txtSearchAccount.Text);
        }
    }
}
