namespace ASPBankPassbook
{
    public partial class UserPaymentList
    {
        protected global::System.Web.UI.UpdatePanel updatepnl;

        protected global::System.Web.UI.WebControls.TextBox txtSearchUser;

        protected global::System.Web.UI.WebControls.LinkButton lnkBtnSearch;

        protected global::System.Web.UI.WebControls.GridView gv_UserPaymentList;
    }
}
