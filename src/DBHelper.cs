using System.Data.Common;
using System.Data.SqlClient;
using System.Data;
using System.Web;

namespace ASPBankPassbook
{
    public abstract class DBHelper
    {

        protected abstract string GetConnectionString();

        // Creates and opens a connection object
        public abstract DbConnection OpenConnection();

        // Closes the passed connction object
        public abstract bool CloseConnection(ref DbConnection connectionObject);

        // Executes the passed command query and returns the dataset
        public abstract DataSet ExecuteDataSet(string commandText,CommandType commandType,params IDbDataParameter[] parameters);

        // Executes the passed command query and returns the no of rows affected.
        public abstract int ExecuteNonQuery(string commandText,CommandType commandType,params IDbDataParameter[] parameters);

        // Executes the passed command query with the connection object and returns no of rows affected.
        public abstract int ExecuteNonQuery(ref DbConnection connectionObject,string commandText,CommandType commandType,params IDbDataParameter[] parameters);

        // Executes the passed command query with the connection, transaction object and returns no of rows affected.
        public abstract int ExecuteNonQuery(SqlConnection connectionObject,SqlTransaction sqlTrans, string commandText, CommandType commandType, bool OutputParamter, params IDbDataParameter[] parameters);

    }
}
