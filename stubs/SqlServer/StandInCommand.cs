// SQL Server stand-in over MariaDB: a command that hands its work to MySqlConnector after
// translating the T-SQL that SQL Server would parse: the text of a CommandType.Text command, and the
// SQL fragments given to the dynamic-SQL procedures SP_Table_* and UP_Get*. Stored procedure
// parameters are matched by name ('@' dropped).
using System;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SqlServerStandIn
{
    public sealed class StandInCommand : DbCommand
    {
        private readonly MySqlCommand inner = new MySqlCommand();
        private StandInConnection connection;
        private StandInTransaction transaction;

        public override string CommandText { get; set; } = string.Empty;
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (StandInConnection)value;
                inner.Connection = connection?.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set
            {
                transaction = (StandInTransaction)value;
                inner.Transaction = transaction?.Inner;
            }
        }

        protected override DbParameter CreateDbParameter() => inner.CreateParameter();
        public override void Cancel() => inner.Cancel();
        public override void Prepare() { }

        /// <summary>Sets the inner command's text and type, translating where SQL Server would parse.</summary>
        private MySqlCommand Translated()
        {
            inner.CommandType = CommandType;
            if (CommandType == CommandType.Text)
            {
                inner.CommandText = TSql.Translate(CommandText);
            }
            else
            {
                inner.CommandText = CommandText;
                if (CommandType == CommandType.StoredProcedure && TSql.TakesFragments(CommandText))
                {
                    foreach (MySqlParameter p in inner.Parameters)
                    {
                        if (p.Direction != ParameterDirection.Output && p.Value is string s)
                            p.Value = TSql.Translate(s);
                    }
                }
            }
            return inner;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Translated().ExecuteReader(behavior);
        public override int ExecuteNonQuery() => Translated().ExecuteNonQuery();
        public override object ExecuteScalar() => Translated().ExecuteScalar();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
