namespace ASPBankPassbook
{
    public partial class UserDetails
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnUserId;
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::System.Web.UI.WebControls.TextBox txtPassword;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.TextBox txtLastName;
        protected global::System.Web.UI.WebControls.TextBox txtMobileNumber;
        protected global::System.Web.UI.WebControls.TextBox txtEmailId;
        protected global::System.Web.UI.WebControls.TextBox txtExpiredDate;
        protected global::System.Web.UI.WebControls.DropDownList ddlBankPrint;
        protected global::System.Web.UI.WebControls.CheckBox chkIsBlock;
        protected global::System.Web.UI.WebControls.CheckBox chkIsAdmin;
        protected global::System.Web.UI.WebControls.Button btnBackDashbord;
        protected global::System.Web.UI.WebControls.Button btnBackUserList;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
