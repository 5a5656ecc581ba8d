using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Raltatix.Data
{
    /// <summary>
    /// Runs commands for the table classes. A command runs through the ADO.NET provider that the
    /// RaltatixConnection connection string names in its providerName (System.Data.SqlClient when
    /// none is named), on a connection opened for the call and closed after it. The SqlParameters
    /// are handed on as that provider's parameters (null as DBNull) and the values of output
    /// parameters are copied back.
    /// </summary>
    public sealed class SqlHelper
    {
        private SqlHelper()
        {
        }

        /// <summary>
        /// The provider is read from the configuration once; a change of Web.config restarts the
        /// application anyway.
        /// </summary>
        private static readonly DbProviderFactory Factory = GetFactory();

        private static DbProviderFactory GetFactory()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["RaltatixConnection"];
            string provider = settings == null || string.IsNullOrEmpty(settings.ProviderName) ? "System.Data.SqlClient" : settings.ProviderName;
            return DbProviderFactories.GetFactory(provider);
        }

        private static T Run<T>(string connectionString, CommandType commandType, string commandText, SqlParameter[] commandParameters, Func<DbCommand, T> execute)
        {
            using (DbConnection connection = Factory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandType = commandType;
                    command.CommandText = commandText;
                    if (commandParameters != null)
                    {
                        foreach (SqlParameter p in commandParameters)
                        {
                            DbParameter parameter = command.CreateParameter();
                            parameter.ParameterName = p.ParameterName;
                            parameter.Direction = p.Direction;
                            parameter.Value = p.Value ?? DBNull.Value;
                            command.Parameters.Add(parameter);
                        }
                    }
                    T result = execute(command);
                    if (commandParameters != null)
                    {
                        foreach (SqlParameter p in commandParameters)
                        {
                            if (p.Direction != ParameterDirection.Input)
                                p.Value = command.Parameters[p.ParameterName].Value;
                        }
                    }
                    return result;
                }
            }
        }

        private static DataSet Fill(DbCommand command)
        {
            DataSet ds = new DataSet();
            DbDataAdapter adapter = Factory.CreateDataAdapter();
            adapter.SelectCommand = command;
            adapter.Fill(ds);
            return ds;
        }

        private static SqlCommand PrepareCommand(SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            SqlCommand command = new SqlCommand(commandText, transaction.Connection, transaction);
            command.CommandType = commandType;
            if (commandParameters != null)
                command.Parameters.AddRange(commandParameters);
            return command;
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(connectionString, commandType, commandText, commandParameters, Fill);
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText)
        {
            return ExecuteDataset(connectionString, commandType, commandText, (SqlParameter[])null);
        }

        /// <summary>
        /// Runs a stored procedure; the values given are its SqlParameters.
        /// </summary>
        public static DataSet ExecuteDataset(string connectionString, string spName, params object[] parameterValues)
        {
            return ExecuteDataset(connectionString, CommandType.StoredProcedure, spName, Array.ConvertAll(parameterValues, v => (SqlParameter)v));
        }

        public static DataSet ExecuteDataset(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteDataset(connection.ConnectionString, commandType, commandText, commandParameters);
        }

        public static DataSet ExecuteDataset(SqlConnection connection, CommandType commandType, string commandText)
        {
            return ExecuteDataset(connection.ConnectionString, commandType, commandText, (SqlParameter[])null);
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(connectionString, commandType, commandText, commandParameters, c => c.ExecuteNonQuery());
        }

        public static int ExecuteNonQuery(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteNonQuery(connection.ConnectionString, commandType, commandText, commandParameters);
        }

        public static int ExecuteNonQuery(SqlConnection connection, CommandType commandType, string commandText)
        {
            return ExecuteNonQuery(connection.ConnectionString, commandType, commandText, (SqlParameter[])null);
        }

        public static int ExecuteNonQuery(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlCommand command = PrepareCommand(transaction, commandType, commandText, commandParameters))
                return command.ExecuteNonQuery();
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(connectionString, commandType, commandText, commandParameters, c => c.ExecuteScalar());
        }

        public static object ExecuteScalar(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteScalar(connection.ConnectionString, commandType, commandText, commandParameters);
        }

        public static object ExecuteScalar(SqlConnection connection, CommandType commandType, string commandText)
        {
            return ExecuteScalar(connection.ConnectionString, commandType, commandText, (SqlParameter[])null);
        }

        public static object ExecuteScalar(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlCommand command = PrepareCommand(transaction, commandType, commandText, commandParameters))
                return command.ExecuteScalar();
        }
    }
}
