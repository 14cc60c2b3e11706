/*
 * Shows a single-user form and saves it through UtilitiesClass.UserInsertUpdate. The form starts
 * empty, or is prefilled from the UserEntity the user list page put in Session["userDtl"].
 * hdnUserId carries the user's id from prefill to submit, with an empty value meaning Id 0. Both
 * back buttons clear Session["userDtl"] before leaving, so the next visit starts blank.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;

namespace ASPBankPassbook
{
    public partial class UserDetails : System.Web.UI.Page
    {
        string REL_PATH = System.Configuration.ConfigurationManager.AppSettings.Get("REL_PATH");
        UserEntity user = new UserEntity();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Clear runs before the prefill, so without Session["userDtl"] the form stays
                // empty.
                Clear();
                if (Session["userInfo"] != null)
                {
                    user = (UserEntity)Session["userInfo"];
                }
                else
                {
                    // Redirect ends the response, so no prefill happens without a logged-in user.
                    Response.Redirect("index.aspx");
                }
                if (Session["userDtl"] != null)
                {
                    UserEntity userDtl = (UserEntity)Session["userDtl"];
                    populateDetails(userDtl);
                }
            }
        }

        protected void btnBackDashbord_Click(object sender, EventArgs e)
        {
            // Dropping userDtl here stops the next visit from prefilling the last opened user.
            Session["userDtl"] = null;
            Response.Redirect("home.aspx");
        }
        protected void btnBackUserList_Click(object sender, EventArgs e)
        {
            Session["userDtl"] = null;
            Response.Redirect("UserAllList.aspx");
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                UtilitiesClass dal = new UtilitiesClass();
                UserEntity _user = new UserEntity();
                // populateDetails sets hdnUserId and Clear empties it; an empty value sends Id 0.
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
                // chkIsAdmin maps to ExtraCondition, 1 when checked and 0 when not, which the user
                // list page tests to choose popup editing and hide a column.
                _user.ExtraCondition = Convert.ToInt32(chkIsAdmin.Checked);
                _user.MerchantId = Convert.ToString(((UserEntity)Session["userInfo"]).MerchantId);
                _user.BranchName = Convert.ToString(((UserEntity)Session["userInfo"]).BranchName);
                _user.BranchAddress = Convert.ToString(((UserEntity)Session["userInfo"]).BranchAddress);
                _user.BranchCode = Convert.ToString(((UserEntity)Session["userInfo"]).BranchCode);
                _user.IFSCCode = Convert.ToString(((UserEntity)Session["userInfo"]).IFSCCode);
                _user.MICRCode = Convert.ToString(((UserEntity)Session["userInfo"]).MICRCode);
                // Unlike the save on the user list page, this one records the logged-in user's Id
                // as ModifiedBy.
                _user.ModifiedBy = Convert.ToInt32(((UserEntity)Session["userInfo"]).Id);
                if (dal.UserInsertUpdate(_user) > 0)
                {
                    // Success clears the form, hdnUserId included, so a further submit sends Id 0.
                    Clear();
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "HidePopup();", true);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('Error Submit....');", true);
                }
            }
            catch (Exception ex)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
            }
        }
        private void populateDetails(UserEntity userDtl)
        {
            txtUserName.Text = userDtl.UserName;            
            txtFirstName.Text = userDtl.FirstName;
            txtLastName.Text = userDtl.LastName;
            txtMobileNumber.Text = userDtl.MobileNumber;
            txtEmailId.Text = userDtl.EmailId;
            chkIsBlock.Checked = userDtl.IsBlock;
            // Written as dd-MM-yyyy so ConvertDate can split it on '-' again at submit.
            txtExpiredDate.Text = userDtl.ExpiredDate.ToString("dd-MM-yyyy");
            ddlBankPrint.SelectedValue = userDtl.BankPrint;
            // Any nonzero ExtraCondition checks the box.
            chkIsAdmin.Checked = Convert.ToBoolean(userDtl.ExtraCondition);
            txtPassword.Text = userDtl.Password;
            hdnUserId.Value = Convert.ToString(userDtl.Id);

            // Only a logged-in admin may change the admin box and the user name; for everyone else
            // both are disabled.
            if (((UserEntity)Session["userInfo"]).IsAdmin)
            {
                chkIsAdmin.Enabled = true;
                txtUserName.Enabled = true;
            }
            else
            {
                chkIsAdmin.Enabled = false;
                txtUserName.Enabled = false;
            }
        }

        /// <summary>
        /// Reorders dd-MM-yyyy text into yyyy/MM/dd and parses it with Convert.ToDateTime. Input
        /// without three dash-separated parts throws, and btnSubmit_Click reports that as an alert.
        /// </summary>
        public DateTime ConvertDate(string dt)
        {
            string[] dtstring = dt.Split('-');
            return Convert.ToDateTime(dtstring[2] + "/" + dtstring[1] + "/" + dtstring[0]);
        }        

        /// <summary>
        /// Resets every input, hdnUserId included, so the form is ready for a new user.
        /// </summary>
        private void Clear()
        {
            txtUserName.Text = string.Empty;           
            txtFirstName.Text = string.Empty;
            txtLastName.Text = string.Empty;
            txtMobileNumber.Text = string.Empty;
            txtEmailId.Text = string.Empty;            
            chkIsBlock.Checked = false;
            txtExpiredDate.Text = string.Empty;
            ddlBankPrint.SelectedValue = string.Empty;
            txtPassword.Text = string.Empty;
            chkIsAdmin.Checked = false;
            hdnUserId.Value = string.Empty;
        }
    }
}
