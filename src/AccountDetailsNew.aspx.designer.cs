namespace ASPBankPassbook
{
    public partial class AccountDetailsNew
    {
        protected global::System.Web.UI.UpdatePanel updatepnl;
        protected global::System.Web.UI.WebControls.HiddenField hdnAccountId;
        protected global::System.Web.UI.WebControls.TextBox txtBranchCode;
        protected global::System.Web.UI.WebControls.DropDownList ddlTitle;
        protected global::System.Web.UI.WebControls.TextBox txtCustName;
        protected global::System.Web.UI.WebControls.TextBox txtAadharNumber;
        protected global::System.Web.UI.WebControls.TextBox txtCustLName;
        protected global::System.Web.UI.WebControls.DropDownList ddlGender;
        protected global::System.Web.UI.WebControls.TextBox txtMobileNo;
        protected global::System.Web.UI.WebControls.TextBox txtDOB;
        protected global::System.Web.UI.WebControls.TextBox txtEmailID;
        protected global::System.Web.UI.WebControls.TextBox txtSDWHO;
        protected global::System.Web.UI.WebControls.TextBox txtMotherName;
        protected global::System.Web.UI.WebControls.DropDownList ddlReligion;
        protected global::System.Web.UI.WebControls.DropDownList ddlCategory;
        protected global::System.Web.UI.WebControls.TextBox txtCustomerId;
        protected global::System.Web.UI.WebControls.TextBox txtOpeningDate;
        protected global::System.Web.UI.WebControls.TextBox txtAccountNumber;
        protected global::System.Web.UI.WebControls.TextBox txtIssueDate;
        protected global::System.Web.UI.WebControls.DropDownList ddlMaritalStatus;
        protected global::System.Web.UI.WebControls.TextBox txtAddress;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlHusband;
        protected global::System.Web.UI.WebControls.TextBox txtSpouseName;
        protected global::System.Web.UI.WebControls.TextBox txtSpouceAadharNo;
        protected global::System.Web.UI.WebControls.TextBox txtCustDist;
        protected global::System.Web.UI.WebControls.TextBox txtCustState;
        protected global::System.Web.UI.WebControls.TextBox txtPinCode;
        protected global::System.Web.UI.WebControls.TextBox txtPANNo;
        protected global::System.Web.UI.WebControls.CheckBox chkNominee;
        protected global::System.Web.UI.WebControls.DropDownList ddlNomineeRelationType;
        protected global::System.Web.UI.WebControls.TextBox txtNomineeName;
        protected global::System.Web.UI.WebControls.TextBox txtNomineeDOB;
        protected global::System.Web.UI.WebControls.TextBox txtNomineeAddress;
        protected global::System.Web.UI.WebControls.TextBox txtNomineeCity;
        protected global::System.Web.UI.WebControls.TextBox txtNomineeState;
        protected global::System.Web.UI.WebControls.TextBox txtNomineePin;
        protected global::System.Web.UI.WebControls.TextBox txtInitialDeposit;
        protected global::System.Web.UI.WebControls.TextBox txtRemarks;
        protected global::System.Web.UI.WebControls.Panel pnlupload;
        protected global::System.Web.UI.WebControls.FileUpload fu01;
        protected global::System.Web.UI.WebControls.Button tnUploadPDF;
        protected global::System.Web.UI.WebControls.Button btnBackDashbord;
        protected global::System.Web.UI.WebControls.Button btnBackAccountList;
        protected global::System.Web.UI.WebControls.LinkButton btnPrintWithLogo;
        protected global::System.Web.UI.WebControls.LinkButton btnPrint;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Panel pnlPrint;
        protected global::System.Web.UI.WebControls.LinkButton lnkPrintWithLogo;
        protected global::System.Web.UI.WebControls.LinkButton lnkPrint;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl iFrame;
    }
}
