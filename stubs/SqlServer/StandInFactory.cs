// SQL Server stand-in over MariaDB: this provider takes the place of System.Data.SqlClient for the
// site's own database, which runs on MariaDB here (see TSql.cs for what it rewrites).
// Register it under the invariant name "SqlServerStandIn" in <system.data><DbProviderFactories>.
using System.Data.Common;

namespace SqlServerStandIn
{
    /// <summary>Creates the stand-in's connections and data adapters.</summary>
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection() => new StandInConnection();
        public override DbDataAdapter CreateDataAdapter() => new StandInDataAdapter();
    }

    /// <summary>A plain data adapter; its commands are the stand-in's.</summary>
    public sealed class StandInDataAdapter : DbDataAdapter
    {
    }
}
