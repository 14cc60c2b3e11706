/*
 * Runs SQL Server commands over connections built from the sybedexConnectionString entry of the
 * application configuration. ExecuteDataSet and the ExecuteNonQuery overload without a connection
 * each open a connection, run one command and close the connection in a finally block, even when
 * the command throws. The other ExecuteNonQuery overloads use a connection, and optionally a
 * transaction, that the caller supplies, opens and closes. Every command goes through
 * CreateCommand, which sets the command type and attaches the parameters.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace ASPBankPassbook
{
    public class SqlHelper : DBHelper
    {
        protected override string GetConnectionString()
        {
            // If the entry is missing, the indexer gives null and reading ConnectionString throws
            // NullReferenceException.
            return ConfigurationManager.ConnectionStrings["sybedexConnectionString"].ConnectionString;
        }

        public override DbConnection OpenConnection()
        {
            SqlConnection connection = new SqlConnection(GetConnectionString());
            // The connection is returned already open, and the caller owns it from here and must
            // close it, for example through CloseConnection.
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Returns false only for a null connection; otherwise it closes the connection and,
        /// through ref, sets the caller's variable to null, so a second call on the same variable
        /// returns false instead of closing twice.
        /// </summary>
        public override bool CloseConnection(ref DbConnection connectionObject)
        {
            if (connectionObject == null)
            {
                return false;
            }
            connectionObject.Close();
            connectionObject = null;
            return true;
        }

        public override DataSet ExecuteDataSet(string commandText, CommandType commandType, params IDbDataParameter[] parameters)
        {
            DbConnection connection = OpenConnection();
            try
            {
                DataSet dataSet = new DataSet();
                // Fill leaves an already open connection open, so the close in the finally block
                // is what releases it; each result set of the command becomes one table of the
                // DataSet.
                new SqlDataAdapter(CreateCommand((SqlConnection)connection, null, commandText, commandType, parameters)).Fill(dataSet);
                return dataSet;
            }
            finally
            {
                CloseConnection(ref connection);
            }
        }

        public override int ExecuteNonQuery(string commandText, CommandType commandType, params IDbDataParameter[] parameters)
        {
            DbConnection connection = OpenConnection();
            try
            {
                return ExecuteNonQuery(ref connection, commandText, commandType, parameters);
            }
            finally
            {
                CloseConnection(ref connection);
            }
        }

        public override int ExecuteNonQuery(ref DbConnection connectionObject, string commandText, CommandType commandType, params IDbDataParameter[] parameters)
        {
            // The connection must be an open SqlConnection; any other DbConnection makes the cast
            // throw InvalidCastException.
            return CreateCommand((SqlConnection)connectionObject, null, commandText, commandType, parameters).ExecuteNonQuery();
        }

        public override int ExecuteNonQuery(SqlConnection connectionObject, SqlTransaction sqlTrans, string commandText, CommandType commandType, bool OutputParamter, params IDbDataParameter[] parameters)
        {
            // sqlTrans may be null; when it is given, it must belong to connectionObject, or
            // SqlClient throws when the command runs.
            return CreateCommand(connectionObject, sqlTrans, commandText, commandType, parameters).ExecuteNonQuery();
        }

        private static SqlCommand CreateCommand(SqlConnection connection, SqlTransaction transaction, string commandText, CommandType commandType, IDbDataParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(commandText, connection, transaction);
            command.CommandType = commandType;
            if (parameters != null)
            {
                // A SqlParameter that is already in another command's collection makes AddRange
                // throw, so callers need new parameter objects for each call.
                command.Parameters.AddRange(parameters);
            }
            return command;
        }
    }
}
