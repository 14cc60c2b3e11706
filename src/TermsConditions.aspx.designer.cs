namespace ASPBankPassbook
{
    public partial class TermsConditions
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
