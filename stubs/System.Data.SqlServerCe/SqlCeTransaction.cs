// Stand-in for SqlCeTransaction of Microsoft SQL Server Compact (see SqlCeConnection.cs). The commands of the
// connection run inside it, whether or not their Transaction is set, as DBAccess (010) expects.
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
