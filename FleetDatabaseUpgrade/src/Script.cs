/*
 * Holds the SQL text for one upgrade step, read in the constructor from manifest resources named
 * "FleetDatabaseUpgrade." plus the file name. A null table file name leaves the table SQL empty.
 * UpdateTables runs the table SQL only when it is not empty. RebuildSPandFunction runs the rebuild
 * SQL when it is not empty and always writes this step's Version to dbo.version afterwards.
 */
using System;
using System.Reflection;
using System.IO;

namespace FleetDatabaseUpgrade
{
    class Script
    {
        
	//actual script commands stored locally in these variables
	
	protected string sql_tablechange=string.Empty;
        protected string sql_rebuildSP = string.Empty;
        public string Version = string.Empty;

        /// <summary>
        /// If a resource name is not found, GetManifestResourceStream returns null and the
        /// StreamReader constructor throws, so Biz.LoadAllScripts fails as a whole.
        /// </summary>
        public Script(string tableFileName, string spFileName, string version)
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            if(tableFileName!=null)
            using (StreamReader sr = new StreamReader(myAssembly.GetManifestResourceStream("FleetDatabaseUpgrade." + tableFileName)))
            {
                sql_tablechange = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
            }

            using (StreamReader sr = new StreamReader(myAssembly.GetManifestResourceStream("FleetDatabaseUpgrade." + spFileName)))
            {
                sql_rebuildSP = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
            }
            this.Version = version;
        }

        public virtual void RebuildSPandFunction()
        {
            if (sql_rebuildSP.Length > 0)
            {
                Console.WriteLine(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>REBUILD TABLES");
                Biz.RunScript(sql_rebuildSP);
            }
            Biz.UpdateVersion(this.Version);
        }

        public virtual void UpdateTables()
        {
            if (sql_tablechange.Length>0)
            {
                Console.WriteLine(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>UPDATING TABLES");
                Biz.RunScript(sql_tablechange);
            }
        }
    }
}
