/*
 * Lists rejected users for the logged-in account in a paged, searchable grid and shows one row's
 * details in a client-side popup. populateGrid does every bind from GetRejectUserList, using the
 * search text and the session user's name. The first request binds with an empty search, and
 * search or paging reuse the search box text. The UserInfo row command copies the chosen row's
 * displayed values into the popup's form fields and then has the browser open it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

namespace ASPBankPassbook
{
    public partial class UserReject : System.Web.UI.Page
    {
        string REL_PATH = System.Configuration.ConfigurationManager.AppSettings.Get("REL_PATH");
        UserEntity user = new UserEntity();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without a session user the request is redirected to index.aspx; otherwise the grid
            // is bound once, on the first request only.
            if (!IsPostBack)
            {
                if(Session["userInfo"]!=null)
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
        private void populateGrid(string SearchText)
        {
            DataSet dsData = new DataSet();
            UtilitiesClass objUC = new UtilitiesClass();
            dsData = objUC.GetRejectUserList(REL_PATH, SearchText, ((UserEntity)Session["userInfo"]).UserName);
            // When no table comes back, the previous binding is left in place.
            if (((dsData != null) && (dsData.Tables.Count > 0)) && (dsData.Tables[0] != null))
            {
                gv_UserReject.DataSource = dsData.Tables[0];
                gv_UserReject.DataBind();
            }
        }
        protected void lnkBtnSearch_Click(object sender, EventArgs e)
        {
            populateGrid(txtSearchUser.Text);
        }

        protected void gv_UserReject_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (Convert.ToString(e.CommandName) == "UserInfo")
            {
                PDFClass objPdf = new PDFClass();
                newEntryEntity userInfo = new newEntryEntity();
                // The argument indexes the rows of the current grid page, not a record id.
                int rowIndex = Convert.ToInt32(e.CommandArgument);
                GridViewRow selRow = gv_UserReject.Rows[rowIndex];
                txtUserName.Text = ((LinkButton)selRow.FindControl("lblDtlUserName")).Text;
                txtFirstName.Text = ((LinkButton)selRow.FindControl("lblDtlFirstName")).Text;
                txtLastName.Text = ((Label)selRow.FindControl("lblDtlLastName")).Text;
                txtMobileNumber.Text = ((Label)selRow.FindControl("lblDtlMobileNumber")).Text;
                txtEmailId.Text = ((Label)selRow.FindControl("lblDtlEmailId")).Text;
                txtExpiredDate.Text = ((Label)selRow.FindControl("lblDtlExpiredDate")).Text;
                ddlBankPrint.SelectedValue = ((Label)selRow.FindControl("lblDtlBankPrint")).Text;
                txtPassword.Text = ((Label)selRow.FindControl("lblDtlPassword")).Text;
                // The row id is kept in a hidden field, so the form holds it without showing it.
                hdnUserId.Value = ((Label)selRow.FindControl("lblDtlId")).Text;

                // Registered as a startup script so ShowPopup runs in the browser after the page
                // with the filled fields loads, and the "Pop" key keeps it from being added twice
                // in one response.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowPopup();", true);
            }
        }
        protected void gv_UserReject_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index is set before the rebind, which passes the current search text so
            // the filter survives paging.
            gv_UserReject.PageIndex = e.NewPageIndex;
            populateGrid(txtSearchUser.Text);
        }
    }
}
