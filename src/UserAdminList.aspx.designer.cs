namespace ASPBankPassbook
{
    public partial class UserAdminList
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnUserId;
        protected global::System.Web.UI.WebControls.TextBox txtSearchUser;
        protected global::System.Web.UI.WebControls.LinkButton lnkBtnSearch;
        protected global::System.Web.UI.WebControls.GridView gv_UserAdminList;
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::System.Web.UI.WebControls.TextBox txtPassword;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.TextBox txtLastName;
        protected global::System.Web.UI.WebControls.TextBox txtMobileNumber;
        protected global::System.Web.UI.WebControls.TextBox txtEmailId;
        protected global::System.Web.UI.WebControls.TextBox txtExpiredDate;
        protected global::System.Web.UI.WebControls.DropDownList ddlBankPrint;
    }
}
