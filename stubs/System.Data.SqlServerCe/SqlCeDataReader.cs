// Stand-in for SqlCeDataReader of Microsoft SQL Server Compact (see SqlCeConnection.cs): reads the rows of a
// SQLite query. It stays open until it is closed, or its connection is.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataReader
    {
        private readonly SqlCeConnection connection;
        private readonly SqliteCommand command;
        private readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqlCeConnection connection, SqliteCommand command)
        {
            this.connection = connection;
            this.command = command;
            this.inner = command.ExecuteReader();
            connection.Track(this, true);
        }

        public object this[string name]
        {
            get { return this.inner[name]; }
        }

        public bool Read()
        {
            return this.inner.Read();
        }

        public bool IsDBNull(int ordinal)
        {
            return this.inner.IsDBNull(ordinal);
        }

        public long GetBytes(int ordinal, long dataIndex, byte[] buffer, int bufferIndex, int length)
        {
            return this.inner.GetBytes(ordinal, dataIndex, buffer, bufferIndex, length);
        }

        public void Close()
        {
            this.inner.Close();
            this.command.Dispose();
            this.connection.Track(this, false);
        }
    }
}
