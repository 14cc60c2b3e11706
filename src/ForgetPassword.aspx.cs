/*
 * Resets a password in two steps. btnValidate_Click checks that username, mobile number and email
 * together match a user, and shows the new-password panel when they do. btnGenerate_Click sends
 * the same three values again together with the new password. The reset does not rely on the
 * earlier validation, because it reads the current text boxes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ASPBankPassbook
{
    public partial class ForgetPassword : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnValidate_Click(object sender, EventArgs e)
        {
            UtilitiesClass utility = new UtilitiesClass();
            DataSet dsResult = utility.ValidateForgetPassword(txtUserName.Text, txtMobileNo.Text, txtEmail.Text);
            // Any returned row counts as a match; no row or no table hides the panel.
            if (dsResult != null && dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0)
            {
                pnlUsrDtls.Visible = true;
            }
            else
            {
                pnlUsrDtls.Visible = false;
                ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "alert('Invalid User Details.');", true);
            }
        }

        protected void btnGenerate_Click(object sender, EventArgs e)
        {
            // An empty password or a mismatch with the confirmation is rejected before any
            // database call.
            if (string.IsNullOrEmpty(txtNewPassword.Text) || txtNewPassword.Text != txtConformPassword.Text)
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "alert('Password and Confirm Password do not match.');", true);
                return;
            }
            UtilitiesClass utility = new UtilitiesClass();
            // A positive return means the reset succeeded. Otherwise the identifying values no
            // longer match, for example if they were edited after validation.
            if (utility.ForgetPasswordReset(txtUserName.Text, txtMobileNo.Text, txtEmail.Text, txtNewPassword.Text) > 0)
            {
                pnlUsrDtls.Visible = false;
                ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "alert('Password Changed Successfully.......');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "alert('Invalid User Details.');", true);
            }
        }
    }
}
