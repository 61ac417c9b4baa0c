// Stand-in for SqlCeCommand of Microsoft SQL Server Compact (see SqlCeConnection.cs). It runs the SQL CE text on
// SQLite after rewriting what SQLite lacks: NEWID(), INFORMATION_SCHEMA.TABLES, and a text literal compared with a
// datetime or bit column, which SQL CE converts to the column's type ('01/02/2024' becomes the ISO text SQLite keeps
// dates in, 'true' becomes 1). As in SQL CE, an int result is an Int32.
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : IDisposable
    {
        private static readonly Regex Comparison = new Regex(@"(\w+)(\s*(?:=|<>|<=|>=|<|>)\s*)'([^']*)'");

        private readonly SqlCeConnection connection;
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            this.CommandText = commandText;
            this.connection = connection;
        }

        /// <summary>
        /// Unlike SqlCeCommand, whose CommandText can also be read by callers, this stub lets only
        /// itself read it back.
        /// </summary>
        public string CommandText { private get; set; }

        /// <summary>The transaction the command runs in; as in SQL CE, without one it runs on its own (autocommit).</summary>
        public SqlCeTransaction Transaction { get; set; }

        public SqlCeParameterCollection Parameters
        {
            get { return this.parameters; }
        }

        /// <summary>SQLite prepares each statement when it runs; the parameters are bound then.</summary>
        public void Prepare()
        {
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = this.Build(true))
            using (cmd.Connection == this.connection.Inner ? null : cmd.Connection)
                return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = this.Build(true))
            using (cmd.Connection == this.connection.Inner ? null : cmd.Connection)
            {
                object value = cmd.ExecuteScalar();
                if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                    return (int)(long)value;
                return value;
            }
        }

        public SqlCeDataReader ExecuteReader()
        {
            return new SqlCeDataReader(this.connection, this.Build(false));
        }

        /// <summary>
        /// Unlike SqlCeCommand.Dispose, which frees the command's resources, this does nothing
        /// here. Each run builds a new SQLite command, and ExecuteNonQuery and ExecuteScalar
        /// dispose theirs themselves.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>A command left out of the connection's open transaction runs on a second SQLite connection when
        /// it may (not a reader, which stays on the connection), so that it commits at once as in SQL CE.</summary>
        private SqliteCommand Build(bool mayRunAlone)
        {
            SqliteConnection inner = this.connection.OpenInner();
            if (mayRunAlone && this.Transaction == null && this.connection.PendingTransaction != null)
            {
                inner = new SqliteConnection(inner.ConnectionString);
                inner.Open();
            }
            SqliteCommand cmd = inner.CreateCommand();
            if (inner == this.connection.Inner)
                cmd.Transaction = this.connection.PendingTransaction;
            string text = this.CommandText.Replace("INFORMATION_SCHEMA.TABLES",
                "(SELECT name AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table')");
            text = Comparison.Replace(text, m => m.Groups[1].Value + m.Groups[2].Value +
                Literal(ColumnType(cmd.Connection, m.Groups[1].Value), m.Groups[3].Value));
            for (int i = text.IndexOf("NEWID()", StringComparison.OrdinalIgnoreCase); i >= 0;
                 i = text.IndexOf("NEWID()", StringComparison.OrdinalIgnoreCase))
            {
                string name = "@newid" + cmd.Parameters.Count;
                text = text.Substring(0, i) + name + text.Substring(i + "NEWID()".Length);
                cmd.Parameters.Add(new SqliteParameter(name, Guid.NewGuid()));
            }
            foreach (SqlCeParameter parameter in this.parameters.Items)
                cmd.Parameters.Add(new SqliteParameter("@" + parameter.ParameterName.TrimStart('@'),
                    parameter.Value ?? DBNull.Value));
            cmd.CommandText = text;
            return cmd;
        }

        /// <summary>The declared type of the first table column with this name, or null.</summary>
        private static string ColumnType(SqliteConnection connection, string column)
        {
            using (SqliteCommand tables = connection.CreateCommand())
            {
                tables.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table'";
                using (SqliteDataReader names = tables.ExecuteReader())
                {
                    while (names.Read())
                    {
                        using (SqliteCommand info = connection.CreateCommand())
                        {
                            info.CommandText = "PRAGMA table_info(\"" + names.GetString(0).Replace("\"", "\"\"") + "\")";
                            using (SqliteDataReader columns = info.ExecuteReader())
                                while (columns.Read())
                                    if (string.Equals((string)columns["name"], column, StringComparison.OrdinalIgnoreCase))
                                        return ((string)columns["type"]).ToLowerInvariant();
                        }
                    }
                }
            }
            return null;
        }

        private static string Literal(string columnType, string text)
        {
            DateTime date;
            bool bit;
            if (columnType == "datetime" && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return "'" + date.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture) + "'";
            if (columnType == "bit" && bool.TryParse(text, out bit))
                return bit ? "1" : "0";
            return "'" + text + "'";
        }
    }
}
