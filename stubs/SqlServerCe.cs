// Stand-in for SQL Server, which can't be had here: a small ADO.NET provider under SQL Server Compact's names,
// which LINQ to SQL takes for a data source that ends in ".sdf" (registered in Web.config under the invariant
// name "System.Data.SqlServerCe.3.5"). It hands every command on to SQLite through Mono.Data.Sqlite, rewriting
// the few parts of SQL Server Compact's dialect that SQLite does not take.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        /// <summary>
        /// Only connections come from this factory. The other Create methods keep
        /// DbProviderFactory's defaults, which return null, whereas SQL Server Compact's factory
        /// also makes commands and parameters.
        /// </summary>
        public override DbConnection CreateConnection()
        {
            return new SqlCeConnection();
        }
    }

    public sealed class SqlCeConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        private string connectionString;

        /// <summary>"|DataDirectory|" stands for the app domain's DataDirectory (the site's App_Data).</summary>
        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                var builder = new DbConnectionStringBuilder { ConnectionString = value };
                // For "Data Source=|DataDirectory|Market.sdf" with DataDirectory set to
                // /site/App_Data, this opens /site/App_Data/Market.sdf in SQLite, where SQL Server
                // Compact would open that file itself. With no DataDirectory set, the path becomes
                // /Market.sdf.
                var file = ((string)builder["Data Source"]).Replace("|DataDirectory|",
                    (AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? "") + Path.DirectorySeparatorChar);
                Inner.ConnectionString = "Data Source=" + file + ";Enlist=False";
            }
        }

        /// <summary>SQLite takes no part in System.Transactions here: Mono's WCF host leaves an ambient transaction
        /// that never completes on the threads it served, and a connection enlisted in it would hold SQLite's lock
        /// for good. LINQ to SQL's own transactions (BeginTransaction) are unaffected.</summary>
        public override void EnlistTransaction(System.Transactions.Transaction transaction)
        {
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, Inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Gives its own connection back, as LINQ to SQL checks that it matches the one it holds.</summary>
    public sealed class SqlCeTransaction : DbTransaction
    {
        internal readonly SqliteTransaction Inner;
        private readonly SqlCeConnection connection;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlCeCommand : DbCommand
    {
        private static readonly Regex Top = new Regex(@"^(\s*SELECT\s+)TOP\s*\(([^)]+)\)(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex Identity = new Regex(@"CONVERT\s*\(\s*Int\s*,\s*@@IDENTITY\s*\)", RegexOptions.IgnoreCase);

        private readonly SqliteCommand inner = new SqliteCommand();
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get { return inner.DesignTimeVisible; } set { inner.DesignTimeVisible = value; } }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (SqlCeConnection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set
            {
                transaction = (SqlCeTransaction)value;
                inner.Transaction = transaction == null ? null : transaction.Inner;
            }
        }

        public override void Cancel() { inner.Cancel(); }
        /// <summary>
        /// This does nothing in this stub, unlike SQL Server Compact's Prepare, which creates a
        /// prepared version of the command on the data source.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        /// <summary>SQL Server Compact's dialect in SQLite's: no schema prefix, LIMIT for TOP, last_insert_rowid() for @@IDENTITY.</summary>
        private SqliteCommand Translated()
        {
            var sql = CommandText.Replace("[dbo].", "");
            // SQL Server Compact runs TOP itself. Here "SELECT TOP (10) [t0].[Id] FROM
            // [dbo].[Items] AS [t0]" becomes "SELECT  [t0].[Id] FROM [Items] AS [t0] LIMIT 10".
            // Only a TOP directly after the SELECT that opens the text is moved.
            sql = Top.Replace(sql, m => m.Groups[1].Value + m.Groups[3].Value + " LIMIT " + m.Groups[2].Value);
            inner.CommandText = Identity.Replace(sql, "last_insert_rowid()");
            return inner;
        }

        public override int ExecuteNonQuery() { return Translated().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Translated().ExecuteScalar(); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return new SqlCeDataReader(Translated().ExecuteReader(behavior));
        }
    }

    /// <summary>LINQ to SQL reads every row through this class, found by name in the connection's module.
    /// The typed getters convert what SQLite holds to the type that the mapping asks for.</summary>
    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override bool Read() { return inner.Read(); }
        public override bool NextResult() { return inner.NextResult(); }
        public override void Close() { inner.Close(); }
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
        public override int GetValues(object[] values) { return inner.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        private T Get<T>(int ordinal)
        {
            return (T)Convert.ChangeType(GetValue(ordinal), typeof(T), CultureInfo.InvariantCulture);
        }

        public override bool GetBoolean(int ordinal) { return Get<bool>(ordinal); }
        public override byte GetByte(int ordinal) { return Get<byte>(ordinal); }
        public override char GetChar(int ordinal) { return Get<char>(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return Get<DateTime>(ordinal); }
        public override decimal GetDecimal(int ordinal) { return Get<decimal>(ordinal); }
        public override double GetDouble(int ordinal) { return Get<double>(ordinal); }
        public override float GetFloat(int ordinal) { return Get<float>(ordinal); }
        public override short GetInt16(int ordinal) { return Get<short>(ordinal); }
        public override int GetInt32(int ordinal) { return Get<int>(ordinal); }
        public override long GetInt64(int ordinal) { return Get<long>(ordinal); }
        public override string GetString(int ordinal) { return Get<string>(ordinal); }

        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
    }
}
