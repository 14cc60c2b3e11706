/*
 * Lists users awaiting approval for the signed-in account and lets each row be viewed in a popup,
 * approved, or rejected. It mirrors UserAllList's session check and list query, passing false
 * where that page passes true. Approve and Reject take the user id from the row's CommandArgument
 * and reload the page on success.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data;

namespace ASPBankPassbook
{
    public partial class UserApproval : System.Web.UI.Page
    {
        /// <summary>
        /// Passed as the first argument to GetAllUserList.
        /// </summary>
        string REL_PATH = System.Configuration.ConfigurationManager.AppSettings.Get("REL_PATH");
        UserEntity user = new UserEntity();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first GET checks the session and binds; Redirect ends the response when no
            // user is signed in.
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
                populateGrid(string.Empty);
            }
        }
        #region Populate Grid
        /// <summary>
        /// The false third argument selects the list this page shows. If no table is returned, the
        /// grid keeps its previous binding.
        /// </summary>
        private void populateGrid(string SearchText)
        {
            DataSet ds = new DataSet();
            UtilitiesClass dal = new UtilitiesClass();
            ds = dal.GetAllUserList(REL_PATH, SearchText, false, ((UserEntity)Session["userInfo"]).UserName);

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null)
            {
                gv_UserApproval.DataSource = ds.Tables[0];
                gv_UserApproval.DataBind();
            }
        }
        #endregion
        protected void lnkBtnSearch_Click(object sender, EventArgs e)
        {
            populateGrid(txtSearchUser.Text);
        }

        protected void gv_UserApproval_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (Convert.ToString(e.CommandName) == "UserInfo")
            {
                PDFClass objpdf = new PDFClass();
                newEntryEntity objnewEntry = new newEntryEntity();

                // For UserInfo the CommandArgument must hold the row index, unlike Approve and
                // Reject where it holds the user id.
                int rowIndex = Convert.ToInt32(e.CommandArgument);
                GridViewRow gvrow = gv_UserApproval.Rows[rowIndex];
                txtUserName.Text = (gvrow.FindControl("lblDtlUserName") as LinkButton).Text;
                txtFirstName.Text = (gvrow.FindControl("lblDtlFirstName") as LinkButton).Text;
                txtLastName.Text = (gvrow.FindControl("lblDtlLastName") as Label).Text;
                txtMobileNumber.Text = (gvrow.FindControl("lblDtlMobileNumber") as Label).Text;
                txtEmailId.Text = (gvrow.FindControl("lblDtlEmailId") as Label).Text;                
                txtExpiredDate.Text = (gvrow.FindControl("lblDtlExpiredDate") as Label).Text;
                // SelectedValue throws if the label text is not an item of the dropdown.
                ddlBankPrint.SelectedValue = (gvrow.FindControl("lblDtlBankPrint") as Label).Text;
                txtPassword.Text = (gvrow.FindControl("lblDtlPassword") as Label).Text;
                hdnUserId.Value = (gvrow.FindControl("lblDtlId") as Label).Text;

                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowPopup();", true);

            }
            if (Convert.ToString(e.CommandName) == "Approve")
            {
                int UserId = Convert.ToInt32(e.CommandArgument);
                UtilitiesClass objdal = new UtilitiesClass();
                // The approving user's name is passed along with the id. A positive return means
                // success, and the redirect reloads the page so the approved user drops out of the
                // list if the query excludes it.
                if (objdal.ApproveUserData(UserId, ((UserEntity)Session["userInfo"]).UserName) > 0)
                {
                    populateGrid(string.Empty);
                    Response.Redirect("UserApproval.aspx");
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('Details Approve Failed.......');", true);
                }
            }
            if (Convert.ToString(e.CommandName) == "Reject")
            {
                int UserId = Convert.ToInt32(e.CommandArgument);
                UtilitiesClass objdal = new UtilitiesClass();
                // Rejecting deletes the user record through the same DeleteUserData call used by
                // UserAllList.
                if (objdal.DeleteUserData(UserId) > 0)
                {
                    populateGrid(string.Empty);
                    Response.Redirect("UserApproval.aspx");
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('Details Deleted Failed.......');", true);
                }
            }
        }
        protected void gv_UserApproval_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Rebinds with the current search text so the new page is taken from the filtered
            // results.
            gv_UserApproval.PageIndex = e.NewPageIndex;
            populateGrid(txtSearchUser.Text);
        }
    }
}
