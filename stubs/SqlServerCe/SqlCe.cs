// Stand-in for SQL Server Compact 3.5 (System.Data.SqlServerCe), which cannot be had here.
// LINQ to SQL takes a connection string whose data source ends in .sdf down its SQL Server
// Compact route: it asks DbProviderFactories for "System.Data.SqlServerCe.3.5" and reads rows
// through System.Data.SqlServerCe.SqlCeDataReader. These classes hand every statement to SQLite
// (Mono.Data.Sqlite), changing only the T-SQL forms SQLite lacks; values stay parameters.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Only CreateConnection is overridden in this stub; CreateCommand, CreateParameter and the
    /// other factory methods fall back to DbProviderFactory and give null, whereas SQL Server
    /// Compact's factory returns its own objects.
    /// </summary>
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection() { return new SqlCeConnection(); }
    }

    public sealed class SqlCeConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return "3.5"; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Close() { Inner.Close(); }

        // SQL Server keeps foreign keys and their cascades; SQLite does so only when asked.
        public override void Open()
        {
            Inner.Open();
            using (var pragma = Inner.CreateCommand())
            {
                pragma.CommandText = "PRAGMA foreign_keys = ON";
                pragma.ExecuteNonQuery();
            }
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand() { return new SqlCeCommand { Connection = this }; }
    }

    // Its Connection is the wrapping connection, as LINQ to SQL checks.
    public sealed class SqlCeTransaction : DbTransaction
    {
        readonly SqlCeConnection connection;
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public sealed class SqlCeCommand : DbCommand
    {
        readonly SqliteCommand inner = new SqliteCommand();
        SqlCeConnection connection;
        SqlCeTransaction transaction;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlCeConnection)value; inner.Connection = connection == null ? null : connection.Inner; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (SqlCeTransaction)value; inner.Transaction = transaction == null ? null : transaction.Inner; }
        }

        public override void Cancel() { inner.Cancel(); }
        /// <summary>
        /// Prepare does nothing in this stub, whereas SqlCeCommand's Prepare creates a compiled
        /// version of the command on the data source.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        public override int ExecuteNonQuery() { inner.CommandText = ToSqlite(CommandText); return inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { inner.CommandText = ToSqlite(CommandText); return inner.ExecuteScalar(); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            inner.CommandText = ToSqlite(CommandText);
            return new SqlCeDataReader(inner.ExecuteReader(behavior));
        }

        static readonly Regex top = new Regex(@"^(\s*SELECT\s+)TOP\s*\((\d+)\)\s*", RegexOptions.IgnoreCase);
        static readonly Regex convert = new Regex(@"CONVERT\((\w+)(?:\([\w\s,]*\))?\s*,\s*([^()]+(?:\([^()]*\))?)\)", RegexOptions.IgnoreCase);

        // The T-SQL forms SQLite lacks: schema-qualified names, TOP (n), CONVERT and @@IDENTITY.
        public static string ToSqlite(string sql)
        {
            // For example, "SELECT TOP (1) [t0].[Id] FROM [dbo].[Player] AS [t0]" first loses
            // "[dbo].", then the TOP match takes "SELECT " and "1", giving "SELECT [t0].[Id] FROM
            // [Player] AS [t0] LIMIT 1"; only a TOP right after the statement's opening SELECT is
            // moved, and CONVERT(NVarChar(20), x) becomes CAST(x AS NVarChar), dropping the
            // length.
            sql = sql.Replace("[dbo].", "").Replace("@@IDENTITY", "last_insert_rowid()");
            sql = convert.Replace(sql, m => "CAST(" + m.Groups[2].Value + " AS " + m.Groups[1].Value + ")");
            Match m1 = top.Match(sql);
            if (m1.Success)
                sql = m1.Groups[1].Value + sql.Substring(m1.Length) + " LIMIT " + m1.Groups[2].Value;
            return sql;
        }
    }

    public sealed class SqlCeDataReader : DbDataReader
    {
        readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteDataReader inner) { this.inner = inner; }

        public override object this[int ordinal] { get { return inner[ordinal]; } }
        public override object this[string name] { get { return inner[name]; } }
        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
        public override System.Collections.IEnumerator GetEnumerator() { return inner.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return inner.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetString(int ordinal) { return inner.GetString(ordinal); }
        public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
        public override int GetValues(object[] values) { return inner.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        public override bool NextResult() { return inner.NextResult(); }
        public override bool Read() { return inner.Read(); }
        public override void Close() { inner.Close(); }
    }
}
