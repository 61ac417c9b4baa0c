using System;
using System.IO;
using Microsoft.Win32;

namespace RegistryAccess
{
    /// <summary>
    /// The application settings kept between runs.
    /// </summary>
    public interface IPersistentApplicationSettings
    {
        /// <summary>
        /// Gets the folder of the local databases, ending in a separator.
        /// </summary>
        /// <param name="databasePath">the database folder</param>
        void GetDatabasePath(ref string databasePath);
    }

    /// <summary>
    /// The application settings in the current user's registry (emulated by Mono off Windows).
    /// </summary>
    public class CPersistentApplicationSettings : IPersistentApplicationSettings
    {
        /// <summary>
        /// registry key of the settings
        /// </summary>
        public const string SETTINGS_KEY = @"Software\Pritatro\CPS";

        /// <summary>
        /// value holding the database folder
        /// </summary>
        public const string DATABASE_PATH_VALUE = "DatabasePath";

        /// <summary>
        /// Gets the database folder from the registry; without one, a folder in the user's application data.
        /// </summary>
        /// <param name="databasePath">the database folder</param>
        public void GetDatabasePath(ref string databasePath)
        {
            string path = null;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SETTINGS_KEY))
            {
                if (key != null)
                {
                    // A value of any non-string kind reads as null here. Like an absent key or
                    // value, it then falls through to the default folder.
                    path = key.GetValue(DATABASE_PATH_VALUE) as string;
                }
            }

            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Pritatro");
                // This does nothing when the folder already exists. The folder must exist before a
                // database file can be created inside it.
                Directory.CreateDirectory(path);
            }

            // Callers append file names directly, so the separator is added only when it is
            // missing. A stored "D:\db" becomes "D:\db\", while "D:\db\" stays as it is.
            databasePath = path.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal) ?
                path : path + Path.DirectorySeparatorChar;
        }
    }
}
