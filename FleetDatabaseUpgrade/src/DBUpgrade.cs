/*
 * Wraps one Script as a link in a chain. UpdateTables first recurses into the previous link, so
 * table scripts run oldest to newest, and each link raises OnCompleted after its own step.
 * RebuildSPandFunction runs only this link's script.
 */
using System;

namespace FleetDatabaseUpgrade
{
    internal class DBUpgrade : IDBUpgradeHandler
    {
        protected IDBUpgradeHandler lastUpgradeHandler;
        protected Script script;

        public DBUpgrade(IDBUpgradeHandler lastVersionHandler, Script script)
        {
            this.lastUpgradeHandler = lastVersionHandler;
            this.script = script;
        }

        #region IDBUpgradeHandler Members

        public void UpdateTables()
        { 
            if (lastUpgradeHandler != null)
            {
                this.lastUpgradeHandler.UpdateTables();
            }
            this.script.UpdateTables();
            if (OnCompleted != null)
            {
                OnCompleted(this.script.Version);
            }
        }

        public void RebuildSPandFunction()
        {
            this.script.RebuildSPandFunction();
        }

        public event EventHandler OnCompleted;
        #endregion
    }
}
