/*
 * Version string constants, plus a shared Hashtable that maps each registered version to its
 * position in the list from Biz.LoadAllScripts.
 */
using System;
using System.Collections;

namespace FleetDatabaseUpgrade
{
    class Version
    {
        public static Hashtable VersionTree= new Hashtable();
        public const string V11 = "1.1";
        public const string V12 = "1.2";
        public const string V13 = "1.3";
        public const string V14 = "1.4";
        public const string V15 = "1.5";
        public const string V20 = "2.0";
        public const string V21 = "2.1";
        public const string V30 = "3.0";
        public const string V31 = "3.1";
        public const string V32 = "3.2";
        public const string V33 = "3.3";
        public const string V34 = "3.4";
        public const string V341 = "3.4.1";
        public const string V35 = "3.5";
				public const string V351 = "3.5.1";
				public const string V40 = "4.0";
        
        /// <summary>
        /// The lookup matches the exact string and returns the stored position as text, or "-1" if
        /// the key is absent. Because V34 and V35 are never added to the tree, "3.4" and "3.5" give
        /// "-1".
        /// </summary>
        public static string GetVersionOrderIndex(string version)
        {
            if (VersionTree.ContainsKey(version))
            {
                return VersionTree[version].ToString().Trim();
            }
            return "-1";
        }
    }
}
