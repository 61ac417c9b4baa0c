// Stand-in for SqlCeTransaction of Microsoft SQL Server Compact (see SqlCeConnection.cs). A command runs inside it
// when its Transaction is set; as in SQL CE, a command of the connection without one runs on its own (autocommit).
// The SQLite transaction is deferred: like SQL CE's, it takes its locks only as its commands run.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeTransaction
    {
        private readonly SqlCeConnection connection;
        private readonly SqliteTransaction inner;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            this.inner = inner;
        }

        public void Commit()
        {
            this.connection.PendingTransaction = null;
            this.inner.Commit();
        }

        public void Rollback()
        {
            this.connection.PendingTransaction = null;
            this.inner.Rollback();
        }
    }
}
