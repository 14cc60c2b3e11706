/*
 * Shows the logged-in user's payment list in a paged, searchable grid and lets them approve or
 * delete entries. Every bind goes through populateGrid, which queries with the search text and the
 * session user's name. The first request binds with an empty search, while paging and search
 * clicks pass the search box text. Row commands call UtilitiesClass and rebind only when it
 * returns a value above zero. While rows bind, the approve link is shown only for entries whose
 * expiry date is not in the future.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

namespace ASPBankPassbook
{
    public partial class UserPaymentList : System.Web.UI.Page
    {
        /// <summary>
        /// Relative path read from app settings for each page instance and passed to every grid
        /// query.
        /// </summary>
        string REL_PATH = System.Configuration.ConfigurationManager.AppSettings.Get("REL_PATH");
        UserEntity user = new UserEntity();

        protected void Page_Load(object sender, EventArgs e)
        {
            // The session check and the first bind run only on the first request, not on
            // postbacks.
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
            // The user name is read from session on every call, not from the user field.
            dsData = objUC.GetAllUserPaymentList(REL_PATH, SearchText, ((UserEntity)Session["userInfo"]).UserName,0);
            // When no table comes back, the grid keeps whatever it was last bound to.
            if (((dsData != null) && (dsData.Tables.Count > 0)) && (dsData.Tables[0] != null))
            {
                gv_UserPaymentList.DataSource = dsData.Tables[0];
                gv_UserPaymentList.DataBind();
            }
        }
        protected void gv_UserPaymentList_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (Convert.ToString(e.CommandName) == "ApprovePayment")
            {
                // For ApprovePayment the argument is a user name, while DeletePayment below
                // expects a numeric row id.
                string userName = Convert.ToString(e.CommandArgument);
                UtilitiesClass objUC = new UtilitiesClass();
                if (objUC.ApprovePayment(userName) > 0)
                {
                    populateGrid(string.Empty);
                }
            }

            if (Convert.ToString(e.CommandName) == "DeletePayment")
            {
                int idRow = Convert.ToInt32(e.CommandArgument);
                UtilitiesClass objUC = new UtilitiesClass();
                if (objUC.UserPaymentApproveDeleteData(idRow) > 0)
                {
                    populateGrid(string.Empty);
                }
            }
        }
        protected void gv_UserPaymentList_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gv_UserPaymentList.PageIndex = e.NewPageIndex;
            // The search box text is passed again so the filter still applies on the new page.
            populateGrid(txtSearchUser.Text);
        }
        protected void lnkBtnSearch_Click(object sender, EventArgs e)
        {
            populateGrid(txtSearchUser.Text);
        }
        protected void gv_UserPaymentList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            LinkButton lnkbtnLink = (LinkButton)e.Row.FindControl("lnkApprovePayment");

            Label lblExpiared = (Label)e.Row.FindControl("lblDtlExpiredDate");
            if (lnkbtnLink !=null && lblExpiared !=null)
            {
                // The label's dash-separated parts are reordered by dateConvert before parsing,
                // and the link stays visible once the expiry is now or already past.
                if(Convert.ToDateTime(dateConvert(lblExpiared.Text)) > DateTime.Now)
                {
                    lnkbtnLink.Visible = false;
                }
                else
                {
                    lnkbtnLink.Visible = true;
                }
            }
        }
        public string dateConvert(string dt)
        {
            // Reverses three dash-separated parts, so "aa-bb-cccc" becomes "cccc-bb-aa"; text with
            // fewer than two dashes throws IndexOutOfRangeException.
            string[] dtSplit = dt.Split('-');
            return dtSplit[2] + "-" + dtSplit[1] + "-" + dtSplit[0];
        }
    }
}
