namespace ASPBankPassbook
{
    public partial class UserAllList
    {
        protected global::System.Web.UI.UpdatePanel updatepnl;
        protected global::System.Web.UI.WebControls.HiddenField hdnUserId;
        protected global::System.Web.UI.WebControls.TextBox txtSearchAccount;
        protected global::System.Web.UI.WebControls.LinkButton lnkBtnSearch;
        protected global::System.Web.UI.WebControls.LinkButton lnkPopAddUser;
        protected global::System.Web.UI.WebControls.GridView gv_UserDetails;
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
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.GridView gv_AccountDetails;
        protected global::System.Web.UI.WebControls.Button btnDownload;
    }
}
