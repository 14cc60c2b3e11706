using System.Data.SqlClient;
using System.Web;

namespace ASPBankPassbook
{
    public sealed class DBFactory
    {
        public static DBHelper GetHelper()
        {
            return new SqlHelper();
        }
    }
}
