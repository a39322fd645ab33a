// Stand-in for a SQL Server connection, since no SQL Server can be had here. It hands every
// command on to SQLite (Mono.Data.Sqlite) and rewrites only the T-SQL that LINQ to SQL and
// Schema.sql send and SQLite does not take.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs
{
    public class SqlServerConnection : DbConnection
    {
        internal readonly SqliteConnection Inner;

        public SqlServerConnection(string connectionString)
        {
            Inner = new SqliteConnection(connectionString);
        }

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        // LINQ to SQL picks its SQL dialect from this: 10.x is SQL Server 2008.
        public override string ServerVersion { get { return "10.00.1600"; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }

        /// <summary>
        /// The isolationLevel argument is ignored in this stub. SqlConnection begins the
        /// transaction at the level given; here the SQLite default always applies.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new Transaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new Command(this);
        }

        /// <summary>
        /// Only these exact T-SQL forms are rewritten, and runs of blank lines become statement
        /// breaks. Any other T-SQL is passed to SQLite unchanged, and SQLite may reject it where
        /// SQL Server would run it.
        /// </summary>
        internal static string ToSqlite(string sql)
        {
            sql = sql.Replace("[dbo].", "").Replace("CONVERT(Int,SCOPE_IDENTITY())", "last_insert_rowid()").Replace("INT IDENTITY", "INTEGER");
            sql = Regex.Replace(sql, @"(?<!;)(\r?\n){2,}", ";\n");
            return Regex.Replace(sql, @"^SELECT TOP \(([^)]*)\)(.*)$", "SELECT$2 LIMIT $1", RegexOptions.Singleline);
        }

        // LINQ to SQL checks that a transaction's Connection is the connection it began on.
        class Transaction : DbTransaction
        {
            readonly SqlServerConnection connection;
            internal readonly SqliteTransaction Inner;

            public Transaction(SqlServerConnection connection, SqliteTransaction inner)
            {
                this.connection = connection;
                Inner = inner;
            }

            protected override DbConnection DbConnection { get { return connection; } }
            public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
            public override void Commit() { Inner.Commit(); }
            public override void Rollback() { Inner.Rollback(); }
        }

        class Command : DbCommand
        {
            readonly SqliteCommand inner;
            SqlServerConnection connection;
            Transaction transaction;

            public Command(SqlServerConnection connection)
            {
                this.connection = connection;
                inner = connection.Inner.CreateCommand();
            }

            public override string CommandText { get; set; }
            public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
            public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
            public override bool DesignTimeVisible { get; set; }
            public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
            protected override DbConnection DbConnection { get { return connection; } set { connection = (SqlServerConnection)value; inner.Connection = connection.Inner; } }
            protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
            protected override DbTransaction DbTransaction { get { return transaction; } set { transaction = (Transaction)value; inner.Transaction = transaction == null ? null : transaction.Inner; } }
            public override void Cancel() { inner.Cancel(); }
            /// <summary>
            /// Prepare does nothing in this stub, unlike SqlCommand, which prepares the command on
            /// the server; here the text is only rewritten when the command is executed.
            /// </summary>
            public override void Prepare() { }
            protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

            SqliteCommand Prepared()
            {
                inner.CommandText = ToSqlite(CommandText);
                return inner;
            }

            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Prepared().ExecuteReader(behavior); }
            public override int ExecuteNonQuery() { return Prepared().ExecuteNonQuery(); }
            public override object ExecuteScalar() { return Prepared().ExecuteScalar(); }
        }
    }
}
