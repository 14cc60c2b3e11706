/*
 * Shows a grid of user accounts and hands a chosen row to a details page. On the first request the
 * page checks the session for a logged-in UserEntity and sends visitors without one to index.aspx.
 * It then loads rows for that user through UtilitiesClass.GetAllExtraConditionUserList. A
 * "UserInfo" row command copies that row's cells into a new UserEntity, stores it in session under
 * "userDtl" and redirects to UserDetails.aspx.
 */
using MCPG.CCA.Util;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASPBankPassbook
{
    public partial class UserAdminList : System.Web.UI.Page
    {
        /// <summary>
        /// Read from appSettings whenever a page instance is built, which happens once per request;
        /// a missing key gives null, and the value is sent to the list query as its imgUrl.
        /// </summary>
        string REL_PATH = System.Configuration.ConfigurationManager.AppSettings.Get("REL_PATH");
        UserEntity user = new UserEntity();
        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // The session check and the grid load run only on the first GET, so postbacks such as
            // row commands skip both.
            if (!IsPostBack)
            {
                if (Session["userInfo"] != null)
                {
                    user = (UserEntity)Session["userInfo"];
                }
                else
                {
                    Response.Redirect(@"index.aspx");
                }
                populateGrid(string.Empty);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Binds only when the first table has at least one row; with a null set, no tables or no
        /// rows the grid is left unbound. The user name is read straight from Session["userInfo"],
        /// so the session must hold a UserEntity.
        /// </summary>
        private void populateGrid(string SearchText)
        {
            DataSet dsData = new DataSet();
            UtilitiesClass utilityClass = new UtilitiesClass();

            dsData = utilityClass.GetAllExtraConditionUserList(REL_PATH, SearchText, ((UserEntity)Session["userInfo"]).UserName);

            if (dsData != null)
            {
                if (dsData.Tables.Count > 0)
                {
                    if (dsData.Tables[0] != null)
                    {
                        if (dsData.Tables[0].Rows.Count > 0)
                        {
                            gv_UserAdminList.DataSource = dsData.Tables[0];
                            gv_UserAdminList.DataBind();
                        }
                    }
                }
            }
        }
        #endregion
        protected void gv_UserAdminList_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (Convert.ToString(e.CommandName) == "UserInfo")
            {
                UserEntity infoEntity = new UserEntity();

                // CommandArgument is taken as an index into the grid's current Rows; for example,
                // 2 picks the third row shown.
                int RowIndex = Convert.ToInt32(e.CommandArgument);
                GridViewRow row = gv_UserAdminList.Rows[RowIndex];

                infoEntity.UserName = (row.FindControl("lblDtlUserName") as LinkButton).Text;
                infoEntity.FirstName = (row.FindControl("lblDtlFirstName") as LinkButton).Text;
                infoEntity.LastName = (row.FindControl("lblDtlLastName") as Label).Text;
                infoEntity.MobileNumber = (row.FindControl("lblDtlMobileNumber") as Label).Text;
                infoEntity.EmailId = (row.FindControl("lblDtlEmailId") as Label).Text;
                // Convert.ToBoolean accepts only "True" or "False" text, ignoring case.
                // Convert.ToDateTime parses with the current culture, and other text throws
                // FormatException.
                infoEntity.IsBlock = Convert.ToBoolean((row.FindControl("lblDtlIsBlock") as Label).Text);
                infoEntity.ExpiredDate = Convert.ToDateTime((row.FindControl("lblDtlExpiredDate") as Label).Text);
                infoEntity.BankPrint = (row.FindControl("lblDtlBankPrint") as Label).Text;
                infoEntity.Password = (row.FindControl("lblDtlPassword") as Label).Text;
                infoEntity.ExtraCondition = Convert.ToInt32((row.FindControl("lblDtlExtraCondition") as Label).Text);

                infoEntity.Id = Convert.ToInt32((row.FindControl("lblDtlId") as Label).Text);


                // The session entry is the only thing passed to UserDetails.aspx, so it must be
                // set before Redirect, which ends the response.
                Session["userDtl"] = infoEntity;
                Response.Redirect(@"UserDetails.aspx");
            }
        }
    }
}
