using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ASPBankPassbook
{
    public partial class index
    {
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel updatepnl;
        protected TextBox txtUserName;
        protected TextBox txtPassword;
        protected Button btnLogin;
        protected Label lblMsg;
        protected TextBox txtPayUserName;
        protected TextBox txtAmount;
        protected TextBox txtTransactionId;
        protected RequiredFieldValidator expressionUTRcheck;
        protected FileUpload FileUpload1;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected Button btnUpload;
        protected Button btnPay;
    }
}
