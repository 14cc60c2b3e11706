namespace ASPBankPassbook
{
    public partial class AccountDetails
    {
        protected global::System.Web.UI.UpdatePanel updatepnl;
        protected global::System.Web.UI.WebControls.HiddenField hdnAccountId;
        protected global::System.Web.UI.WebControls.HiddenField hdnBranchName;
        protected global::System.Web.UI.WebControls.HiddenField hdnBranchAddress;
        protected global::System.Web.UI.WebControls.HiddenField hdnBranchCode;
        protected global::System.Web.UI.WebControls.HiddenField hdnIFSCCode;
        protected global::System.Web.UI.WebControls.HiddenField hdnMICRCode;
        protected global::System.Web.UI.WebControls.HiddenField hdnConfirmBox;
        protected global::System.Web.UI.WebControls.HiddenField hdnBankPrint;
        protected global::System.Web.UI.WebControls.TextBox txtSearchAccount;
        protected global::System.Web.UI.WebControls.LinkButton lnkBtnSearch;
        protected global::System.Web.UI.WebControls.LinkButton lnkPopAddUser;
        protected global::System.Web.UI.WebControls.GridView gv_AccountDetails;
        protected global::System.Web.UI.WebControls.DropDownList ddlTitle;
        protected global::System.Web.UI.WebControls.TextBox txtCustName;
        protected global::System.Web.UI.WebControls.TextBox txtAadharNumber;
        protected global::System.Web.UI.WebControls.DropDownList ddlGender;
        protected global::System.Web.UI.WebControls.TextBox txtMobileNo;
        protected global::System.Web.UI.WebControls.TextBox txtDOB;
        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender3;
        protected global::System.Web.UI.WebControls.TextBox txtEmailID;
        protected global::System.Web.UI.WebControls.TextBox txtSDWHO;
        protected global::System.Web.UI.WebControls.TextBox txtMotherName;
        protected global::System.Web.UI.WebControls.DropDownList ddlReligion;
        protected global::System.Web.UI.WebControls.DropDownList ddlCategory;
        protected global::System.Web.UI.WebControls.TextBox txtCustomerId;
        protected global::System.Web.UI.WebControls.TextBox txtOpeningDate;
        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
        protected global::System.Web.UI.WebControls.TextBox txtAccountNumber;
        protected global::System.Web.UI.WebControls.TextBox txtIssueDate;
        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender2;
        protected global::System.Web.UI.WebControls.DropDownList ddlMaritalStatus;
        protected global::System.Web.UI.WebControls.TextBox txtAddress;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlHusband;
        protected global::System.Web.UI.WebControls.TextBox txtSpouseName;
        protected global::System.Web.UI.WebControls.TextBox txtSpouceAadharNo;
        protected global::System.Web.UI.WebControls.TextBox txtCustDist;
        protected global::System.Web.UI.WebControls.TextBox txtCustState;
        protected global::System.Web.UI.WebControls.TextBox txtPinCode;
        protected global::System.Web.UI.WebControls.TextBox txtPANNo;
        protected global::System.Web.UI.WebControls.DropDownList ddlNomineeRelationType;
        protected global::System.Web.UI.WebControls.TextBox txtNomineeName;
        protected global::System.Web.UI.WebControls.TextBox txtNomineeDOB;
        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender4;
        protected global::System.Web.UI.WebControls.TextBox txtNomineeAddress;
        protected global::System.Web.UI.WebControls.TextBox txtNomineeCity;
        protected global::System.Web.UI.WebControls.TextBox txtNomineeState;
        protected global::System.Web.UI.WebControls.TextBox txtNomineePin;
        protected global::System.Web.UI.WebControls.TextBox txtInitialDeposit;
        protected global::System.Web.UI.WebControls.TextBox txtRemarks;
        protected global::System.Web.UI.WebControls.Panel pnlPrint;
        protected global::System.Web.UI.WebControls.LinkButton lnkPrintWithLogo;
        protected global::System.Web.UI.WebControls.LinkButton lnkPrint;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl iFrame;
    }
}
