// SQL Server stand-in: both data contexts write SQL Server's T-SQL, and PostgreSQL (through Npgsql)
// stands in for SQL Server. EF6 gets provider services that take the manifest and the command text from
// EF6's own SqlProviderServices; LINQ to SQL gets a thin connection and command over Npgsql. Both rewrite
// the T-SQL with Rewrite, which covers only what the program's queries use.
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;
using Npgsql;

namespace Stubs
{
    public class SqlServerStandIn : DbProviderServices
    {
        public static readonly SqlServerStandIn Instance = new SqlServerStandIn();

        public static string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"\[([^\]]*)\]", "\"$1\"");
            // PostgreSQL's COUNT yields bigint where SQL Server's yields int, so the cast keeps
            // the result type the mapped code expects.
            sql = Regex.Replace(sql, @"COUNT\((1|\*)\)", "CAST(COUNT($1) AS int)");
            sql = Regex.Replace(sql, "^INSERT \"", "INSERT INTO \"");
            var m = Regex.Match(sql, @"^SELECT TOP \(([^)]+)\) ");
            if (m.Success) sql = "SELECT " + sql.Substring(m.Length) + " LIMIT " + m.Groups[1].Value;
            m = Regex.Match(sql, @"^EXEC @RETURN_VALUE = (\S+) (.*)$", RegexOptions.Singleline);
            // A procedure call becomes a call of the function of that name with the named-argument
            // prefixes dropped. For example, EXEC @RETURN_VALUE = f @a = @p0, @b = @p1 becomes
            // SELECT * FROM f(@p0, @p1).
            if (m.Success) sql = "SELECT * FROM " + m.Groups[1].Value + "(" + Regex.Replace(m.Groups[2].Value, @"@\w+ = ", "") + ")";
            return sql;
        }

        /// <summary>
        /// Always gives the 2008 token without opening the connection, whereas SqlProviderServices
        /// reads the server's version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) => "2008";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => SqlProviderServices.Instance.GetProviderManifest(manifestToken);

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var sql = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            var command = new NpgsqlCommand(Rewrite(sql.CommandText)) { CommandType = sql.CommandType };
            foreach (DbParameter p in sql.Parameters)
                command.Parameters.Add(new NpgsqlParameter(p.ParameterName, p.Value) { DbType = p.DbType, Direction = p.Direction });
            return CreateCommandDefinition(command);
        }
    }

    public class StandInConnection : DbConnection
    {
        internal readonly NpgsqlConnection Inner;
        public StandInConnection(string connectionString) { Inner = new NpgsqlConnection(connectionString); }
        public override string ConnectionString { get => Inner.ConnectionString; set => Inner.ConnectionString = value; }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Close() => Inner.Close();
        public override void Open() => Inner.Open();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new StandInCommand { Connection = this };
    }

    public class StandInCommand : DbCommand
    {
        readonly NpgsqlCommand inner = new NpgsqlCommand();
        DbConnection connection;
        public override string CommandText { get; set; }
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get => connection; set { connection = value; inner.Connection = ((StandInConnection)value).Inner; } }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get => inner.Transaction; set => inner.Transaction = (NpgsqlTransaction)value; }
        public override void Cancel() => inner.Cancel();
        /// <summary>
        /// Does nothing, so every execution sends the rewritten text unprepared.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Ready().ExecuteReader(behavior);
        public override int ExecuteNonQuery() => Ready().ExecuteNonQuery();
        public override object ExecuteScalar() => Ready().ExecuteScalar();

        NpgsqlCommand Ready()
        {
            inner.CommandText = SqlServerStandIn.Rewrite(CommandText);
            return inner;
        }
    }
}
