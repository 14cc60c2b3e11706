using System.Web.UI.WebControls;

namespace ASPBankPassbook
{
    public partial class home
    {
        protected Label lblName;
        protected Button btnAccount;
        protected Label lblAccountCount;
        protected Label TotalActiveCount;
        protected Label TotalDeactiveCount;
        protected Panel pnlCountBlock;
        protected Label lblTotalUser;
        protected Label lblActiveUser;
        protected Label lblExpiredUser;
    }
}
