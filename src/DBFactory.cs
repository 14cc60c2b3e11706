/*
 * Returns a new SqlHelper as the DBHelper on every call.
 */
using System.Data.SqlClient;
using System.Web;
using ASPBankPassbook;

namespace MCPG.CCA.BLL.DataAccess
{
    public sealed class DBFactory
    {
        public static DBHelper GetHelper()
        {
            return new SqlHelper();
        }
    }
}
