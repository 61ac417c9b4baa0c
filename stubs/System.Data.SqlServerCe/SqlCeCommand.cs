// Stand-in for SqlCeCommand of Microsoft SQL Server Compact (see SqlCeConnection.cs). It runs the SQL CE text on
// SQLite after rewriting what SQLite lacks: NEWID(), INFORMATION_SCHEMA.TABLES, 'MM/dd/yyyy' date literals (to the
// ISO text SQLite keeps dates in) and a bit compared with 'true'/'false'. As in SQL CE, an int result is an Int32.
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : IDisposable
    {
        private static readonly Regex DateLiteral = new Regex(@"'(\d{1,2}/\d{1,2}/\d{4})'");
        private static readonly Regex BitLiteral = new Regex(@"(=|<>)\s*'(true|false)'", RegexOptions.IgnoreCase);

        private readonly SqlCeConnection connection;
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            this.CommandText = commandText;
            this.connection = connection;
        }

        public string CommandText { private get; set; }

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
            using (SqliteCommand cmd = this.Build())
                return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = this.Build())
            {
                object value = cmd.ExecuteScalar();
                if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                    return (int)(long)value;
                return value;
            }
        }

        public SqlCeDataReader ExecuteReader()
        {
            return new SqlCeDataReader(this.connection, this.Build());
        }

        public void Dispose()
        {
        }

        private SqliteCommand Build()
        {
            SqliteCommand cmd = this.connection.OpenInner().CreateCommand();
            cmd.Transaction = this.connection.PendingTransaction;
            string text = this.CommandText.Replace("INFORMATION_SCHEMA.TABLES",
                "(SELECT name AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table')");
            text = DateLiteral.Replace(text, m => "'" + DateTime.ParseExact(m.Groups[1].Value, "M/d/yyyy",
                CultureInfo.InvariantCulture).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'");
            text = BitLiteral.Replace(text, m => m.Groups[1].Value + " " +
                (m.Groups[2].Value.Equals("true", StringComparison.OrdinalIgnoreCase) ? "1" : "0"));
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
    }
}
