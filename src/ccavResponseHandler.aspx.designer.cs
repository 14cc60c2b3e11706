namespace ASPBankPassbook
{
    public partial class ccavResponseHandler
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
