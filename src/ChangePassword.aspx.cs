/*
 * Lets a signed-in user change their password. The first load fills the user name from the
 * session, or sends a visitor with no session to index.aspx. Submit passes the session user name,
 * the old password and the confirmation text to UtilitiesClass.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASPBankPassbook
{
    public partial class ChangePassword : System.Web.UI.Page
    {
        UserEntity user = new UserEntity();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first GET, so postbacks keep the text boxes as posted.
            if (!IsPostBack)
            {
                if (Session["userInfo"] != null)
                {
                    user = (UserEntity)Session["userInfo"];
                    txtUserName.Text = user.UserName;
                }
                else
                {
                    Response.Redirect("index.aspx");
                }
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            UtilitiesClass utility = new UtilitiesClass();
            // The confirm box's text, not the new-password box, is sent as the new password, and a
            // positive return counts as success.
            int retval = utility.UserChangePassword(((UserEntity)Session["userInfo"]).UserName, txtOldPassword.Text, txtConfirmPassword.Text);
            if (retval > 0)
            {
                txtNewPassword.Text = string.Empty;
                txtOldPassword.Text = string.Empty;
                ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "alert('Password Changed Successfully.......');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "alert('Error Submit....');", true);
            }
        }
    }
}
