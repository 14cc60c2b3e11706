namespace ASPBankPassbook
{
    public partial class OnlinePayment
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
