// Stand-in for SqlCeParameter and SqlCeParameterCollection of Microsoft SQL Server Compact (see SqlCeConnection.cs).
// As in SQL CE, a parameter is found by its name with or without the leading '@'.
using System.Collections.Generic;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Collects parameters in a list and finds one by name, ignoring case; the SqlDbType passed to
    /// a constructor is dropped in this stub, unlike SQL CE, where the parameter keeps it.
    /// </summary>
    public sealed class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, SqlDbType dbType)
        {
            this.ParameterName = parameterName;
        }

        public SqlCeParameter(string parameterName, SqlDbType dbType, int size)
            : this(parameterName, dbType)
        {
            this.Size = size;
        }

        internal string ParameterName { get; private set; }

        public int Size { internal get; set; }

        public bool IsNullable { internal get; set; }

        public object Value { internal get; set; }
    }

    public sealed class SqlCeParameterCollection
    {
        private readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        public SqlCeParameter this[string parameterName]
        {
            get
            {
                string name = parameterName.TrimStart('@');
                SqlCeParameter found = this.items.Find(p => string.Equals(p.ParameterName.TrimStart('@'), name, StringComparison.OrdinalIgnoreCase));
                if (found == null)
                    throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
                return found;
            }
        }

        public SqlCeParameter Add(SqlCeParameter value)
        {
            this.items.Add(value);
            return value;
        }

        public SqlCeParameter Add(string parameterName, SqlDbType type)
        {
            return this.Add(new SqlCeParameter(parameterName, type));
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            SqlCeParameter parameter = this.Add(new SqlCeParameter(parameterName, SqlDbType.Variant));
            parameter.Value = value;
            return parameter;
        }

        public void Clear()
        {
            this.items.Clear();
        }

        internal IEnumerable<SqlCeParameter> Items
        {
            get { return this.items; }
        }
    }
}
