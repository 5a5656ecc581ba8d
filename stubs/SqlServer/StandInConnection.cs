// SQL Server stand-in over MariaDB: a connection that takes a SqlClient-style connection string,
// opens a MySqlConnector connection to MariaDB and puts the session in sql_mode MSSQL.
using System;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SqlServerStandIn
{
    public sealed class StandInConnection : DbConnection
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();
        private string connectionString = string.Empty;

        public StandInConnection()
        {
        }

        public StandInConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? string.Empty;
                Inner.ConnectionString = ToMySql(connectionString);
            }
        }

        /// <summary>
        /// Rewrites the SqlClient keywords of the site's connection string (Data Source=host,port;
        /// Initial Catalog; User ID; Password) as MySqlConnector's, and adds the options the site relies on:
        /// TINYINT(1) as Boolean, no zero dates, user variables, utf8mb4, backslashes as plain characters.
        /// </summary>
        public static string ToMySql(string sqlClient)
        {
            DbConnectionStringBuilder given = new DbConnectionStringBuilder { ConnectionString = sqlClient };
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder();
            foreach (string key in given.Keys)
            {
                string value = Convert.ToString(given[key]);
                switch (key.ToLowerInvariant().Replace(" ", ""))
                {
                    case "datasource":
                        string host = value;
                        int comma = host.IndexOf(',');
                        if (comma >= 0)
                        {
                            b.Port = uint.Parse(host.Substring(comma + 1).Trim());
                            host = host.Substring(0, comma);
                        }
                        b.Server = host.Trim();
                        break;
                    case "initialcatalog": b.Database = value; break;
                    case "userid": b.UserID = value; break;
                    case "password": b.Password = value; break;
                }
            }
            b.AllowUserVariables = true;
            b.TreatTinyAsBoolean = true;
            b.ConvertZeroDateTime = true;
            b.CharacterSet = "utf8mb4";
            b.SslMode = MySqlSslMode.None;
            b.NoBackslashEscapes = true;
            return b.ConnectionString;
        }

        public override void Open()
        {
            Inner.Open();
            using (MySqlCommand command = Inner.CreateCommand())
            {
                command.CommandText = "SET SESSION sql_mode = 'MSSQL,NO_BACKSLASH_ESCAPES,NO_ENGINE_SUBSTITUTION'";
                command.ExecuteNonQuery();
            }
        }

        public override void Close() => Inner.Close();
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) =>
            new StandInTransaction(this, Inner.BeginTransaction(isolationLevel));

        protected override DbCommand CreateDbCommand() => new StandInCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;
        internal readonly MySqlTransaction Inner;

        internal StandInTransaction(StandInConnection connection, MySqlTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection => connection;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
