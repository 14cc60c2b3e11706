namespace ASPBankPassbook
{
    public partial class policy
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
