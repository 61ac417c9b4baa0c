// Stand-in for SqlCeConnection of Microsoft SQL Server Compact (System.Data.SqlServerCe), which is Windows-only and
// served by no registry. Only the members DBAccess (010) calls. A .sdf file is a SQLite database opened through
// Mono.Data.Sqlite; a missing file fails to open, and a database made with a password opens only with it.
// The file itself is not encrypted ("Encrypt = TRUE" is read and left aside: Debian's libsqlite3 has no cipher).
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection
    {
        private readonly string connectionString;
        private readonly List<SqlCeDataReader> openReaders = new List<SqlCeDataReader>();

        internal SqliteConnection Inner { get; private set; }

        internal SqliteTransaction PendingTransaction { get; set; }

        public SqlCeConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            if (this.Inner != null)
                throw new InvalidOperationException("The connection is already open.");
            string dataSource, password;
            Parse(this.connectionString, out dataSource, out password);
            SqliteConnection inner = OpenFile(dataSource, true);
            try
            {
                SqlCeEngine.CheckPassword(inner, password);
            }
            catch
            {
                inner.Close();
                throw;
            }
            this.Inner = inner;
        }

        public void Close()
        {
            foreach (SqlCeDataReader reader in this.openReaders.ToArray())
                reader.Close();
            this.openReaders.Clear();
            this.PendingTransaction = null;
            if (this.Inner != null)
                this.Inner.Close();
            this.Inner = null;
        }

        public SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(null, this);
        }

        public SqlCeTransaction BeginTransaction()
        {
            this.PendingTransaction = this.OpenInner().BeginTransaction(IsolationLevel.ReadCommitted);
            return new SqlCeTransaction(this, this.PendingTransaction);
        }

        internal SqliteConnection OpenInner()
        {
            if (this.Inner == null)
                throw new InvalidOperationException("The connection is not open.");
            return this.Inner;
        }

        internal void Track(SqlCeDataReader reader, bool open)
        {
            if (open)
                this.openReaders.Add(reader);
            else
                this.openReaders.Remove(reader);
        }

        /// <summary>Reads the file and the password that a SQL CE connection string names ("Data Source = ...; Password = ...").</summary>
        internal static void Parse(string connectionString, out string dataSource, out string password)
        {
            DbConnectionStringBuilder settings = new DbConnectionStringBuilder();
            settings.ConnectionString = connectionString;
            object value;
            dataSource = settings.TryGetValue("Data Source", out value) ? (string)value : null;
            if (string.IsNullOrEmpty(dataSource))
                throw new ArgumentException("The connection string names no Data Source.");
            password = settings.TryGetValue("Password", out value) ? (string)value : string.Empty;
        }

        internal static SqliteConnection OpenFile(string dataSource, bool failIfMissing)
        {
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = dataSource;
            sqlite.FailIfMissing = failIfMissing;
            SqliteConnection inner = new SqliteConnection(sqlite.ConnectionString);
            inner.Open();
            return inner;
        }
    }
}
