using System.Web.UI.WebControls;

namespace ASPBankPassbook
{
    public partial class ChangePassword
    {
        protected TextBox txtUserName;
        protected TextBox txtOldPassword;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtNewPassword;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txtConfirmPassword;
        protected CompareValidator CompareValidator1;
        protected Button btnSubmit;
    }
}
