// Stand-in: a connection over Npgsql for LINQ to SQL, whose Mono build speaks only T-SQL. Its commands
// rewrite the T-SQL that IXMEVANDataContext's inserts, queries, updates and deletes produce: [names]
// to "names", a leading TOP (n) to a trailing LIMIT n, and the identity select to lastval().
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace Stubs
{
    public sealed class PgLinqConnection : DbConnection
    {
        readonly NpgsqlConnection inner;

        public PgLinqConnection(string connectionString)
        {
            inner = new NpgsqlConnection(connectionString);
        }

        public override string ConnectionString { get { return inner.ConnectionString; } set { inner.ConnectionString = value; } }
        public override string Database { get { return inner.Database; } }
        public override string DataSource { get { return inner.DataSource; } }
        public override string ServerVersion { get { return inner.ServerVersion; } }
        public override ConnectionState State { get { return inner.State; } }
        public override void ChangeDatabase(string databaseName) { inner.ChangeDatabase(databaseName); }
        public override void Open() { inner.Open(); }
        public override void Close() { inner.Close(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new PgLinqTransaction(this, inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new PgLinqCommand(this, inner.CreateCommand());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>LINQ to SQL checks that the transaction belongs to its own connection object.</summary>
        sealed class PgLinqTransaction : DbTransaction
        {
            readonly DbConnection connection;
            internal readonly NpgsqlTransaction Inner;

            internal PgLinqTransaction(DbConnection connection, NpgsqlTransaction inner)
            {
                this.connection = connection;
                Inner = inner;
            }

            protected override DbConnection DbConnection { get { return connection; } }
            public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
            public override void Commit() { Inner.Commit(); }
            public override void Rollback() { Inner.Rollback(); }
        }

        sealed class PgLinqCommand : DbCommand
        {
            readonly NpgsqlCommand inner;
            DbConnection connection;
            DbTransaction transaction;

            internal PgLinqCommand(DbConnection connection, NpgsqlCommand inner)
            {
                this.connection = connection;
                this.inner = inner;
            }

            /// <summary>
            /// The text LINQ to SQL sets stays here as T-SQL. The inner NpgsqlCommand receives the
            /// PostgreSQL form only when an Execute method runs, unlike a plain provider command,
            /// whose CommandText is what runs.
            /// </summary>
            public override string CommandText { get; set; }
            public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
            public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
            public override bool DesignTimeVisible { get; set; }
            public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
            protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
            protected override DbConnection DbConnection { get { return connection; } set { connection = value; } }

            protected override DbTransaction DbTransaction
            {
                get { return transaction; }
                set
                {
                    transaction = value;
                    inner.Transaction = value == null ? null : ((PgLinqTransaction)value).Inner;
                }
            }

            public override void Cancel() { inner.Cancel(); }
            public override void Prepare() { inner.Prepare(); }
            protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
            public override int ExecuteNonQuery() { return Rewritten().ExecuteNonQuery(); }
            public override object ExecuteScalar() { return Rewritten().ExecuteScalar(); }
            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Rewritten().ExecuteReader(behavior); }

            NpgsqlCommand Rewritten()
            {
                inner.CommandText = Rewrite(CommandText);
                return inner;
            }
        }

        internal static string Rewrite(string sql)
        {
            var text = new StringBuilder();
            bool literal = false;
            foreach (char c in sql)
            {
                if (c == '\'')
                    literal = !literal;
                text.Append(!literal && (c == '[' || c == ']') ? '"' : c);
            }
            sql = text.ToString().Replace("SELECT CONVERT(Int,SCOPE_IDENTITY()) AS \"value\"", ";SELECT CAST(lastval() AS int) AS \"value\"");
            Match top = Regex.Match(sql, @"^SELECT TOP \((\d+)\)");
            // Example: SELECT TOP (1) "IdStore" FROM t becomes SELECT "IdStore" FROM t LIMIT 1.
            // The regex is anchored at the start, so a TOP anywhere else is left as it is.
            return top.Success ? "SELECT" + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value : sql;
        }
    }
}
