// Stand-in for SqlCeEngine of Microsoft SQL Server Compact (see SqlCeConnection.cs): creates a database file and
// upgrades a legacy one into a new file. The password of a database is kept in it as a salted SHA-256 hash.
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// CreateDatabase and Upgrade both end in Create. Create refuses an existing target file. For
    /// an upgrade, it copies the legacy file's bytes there as they are, with no format conversion.
    /// It then replaces the password table with one that holds only the target connection string's
    /// password, or that stays empty when no password is given. CheckPassword, also called by
    /// SqlCeConnection.Open, accepts any password when the table is missing or empty.
    /// </summary>
    public sealed class SqlCeEngine : IDisposable
    {
        private const string PasswordTable = "__SqlCePassword";

        private readonly string connectionString;

        public SqlCeEngine(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>Creates the database file the connection string names; it must not exist yet.</summary>
        public void CreateDatabase()
        {
            Create(this.connectionString, null);
        }

        /// <summary>Writes the database of this engine into the new file that the new connection string names.</summary>
        public void Upgrade(string destConnectionString)
        {
            string source, password;
            SqlCeConnection.Parse(this.connectionString, out source, out password);
            using (SqliteConnection legacy = SqlCeConnection.OpenFile(source, true))
                CheckPassword(legacy, password);
            Create(destConnectionString, source);
        }

        public void Dispose()
        {
        }

        private static void Create(string connectionString, string copyFrom)
        {
            string dataSource, password;
            SqlCeConnection.Parse(connectionString, out dataSource, out password);
            // Where SQL CE throws SqlCeException for an existing file, this stub throws
            // IOException.
            if (File.Exists(dataSource))
                throw new IOException("The database file already exists: " + dataSource);
            if (copyFrom != null)
                File.Copy(copyFrom, dataSource);
            using (SqliteConnection db = SqlCeConnection.OpenFile(dataSource, false))
            {
                Execute(db, "DROP TABLE IF EXISTS " + PasswordTable, null);
                Execute(db, "CREATE TABLE " + PasswordTable + " (Salt BLOB NOT NULL, Hash BLOB NOT NULL)", null);
                if (password.Length == 0)
                    return;
                byte[] salt = new byte[16];
                using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                    random.GetBytes(salt);
                Execute(db, "INSERT INTO " + PasswordTable + " VALUES (@salt, @hash)", salt, Hash(salt, password));
            }
        }

        /// <summary>Refuses a database made with a password that the connection does not give.</summary>
        internal static void CheckPassword(SqliteConnection connection, string password)
        {
            using (SqliteCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = '" + PasswordTable + "'";
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    return;
                cmd.CommandText = "SELECT Salt, Hash FROM " + PasswordTable;
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        byte[] salt = (byte[])reader[0];
                        if (Convert.ToBase64String(Hash(salt, password)) != Convert.ToBase64String((byte[])reader[1]))
                            throw new UnauthorizedAccessException("The specified password does not match the database password.");
                    }
                }
            }
        }

        private static byte[] Hash(byte[] salt, string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] text = Encoding.UTF8.GetBytes(password ?? string.Empty);
                byte[] all = new byte[salt.Length + text.Length];
                Buffer.BlockCopy(salt, 0, all, 0, salt.Length);
                Buffer.BlockCopy(text, 0, all, salt.Length, text.Length);
                return sha.ComputeHash(all);
            }
        }

        private static void Execute(SqliteConnection connection, string text, byte[] salt, byte[] hash = null)
        {
            using (SqliteCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = text;
                if (salt != null)
                {
                    cmd.Parameters.Add(new SqliteParameter("@salt", salt));
                    cmd.Parameters.Add(new SqliteParameter("@hash", hash));
                }
                cmd.ExecuteNonQuery();
            }
        }
    }
}
