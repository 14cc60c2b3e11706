namespace ASPBankPassbook
{
    public partial class CancellationRefundPolicy
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
