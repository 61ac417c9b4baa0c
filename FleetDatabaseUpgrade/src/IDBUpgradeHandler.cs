/*
 * Contract for a chained upgrade step, with a completion delegate that carries the version.
 */
using System;

namespace FleetDatabaseUpgrade
{
    public delegate void EventHandler(string versionNumber);
    interface IDBUpgradeHandler
    {
        void UpdateTables();
        void RebuildSPandFunction();
        event EventHandler OnCompleted;
    }
}
