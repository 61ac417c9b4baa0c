/*
 * Tests the local database layer against real database files in a temporary folder. The
 * constructor points the registry's database path setting at that folder, and Dispose puts the
 * earlier value back and removes the folder. The CPS application type works on userdata.sdf and
 * the RDAC type on applog.sdf. The tests cover creating or upgrading a database bound to a host
 * ID, storing capability records, rebinding to a new host, logging and querying system events, and
 * replacing the systems list. They also cover explicit connections and refusing to open a missing
 * file. Failures come out as CCustomException, and ErrorOf picks out their error IDs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using custom_exception;
using DBAccess;
using Microsoft.Win32;
using RegistryAccess;
using Xunit;

namespace Tests.DBAccessParts
{
    // Each test points the database folder setting at a fresh folder; the tests of this class run one at a time.
    public class DBAccessTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name gives each test instance its own empty folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dbaccess-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Holds the registry value found before the test. It is null when the value did not exist,
        /// and Dispose then deletes the value instead of restoring it.
        /// </summary>
        private readonly object savedPath;

        // Mono keeps HKEY_CURRENT_USER in ~/.mono/registry, which every test run of this user shares and re-reads when
        // another changes it: this run gets a store of its own, so that parallel runs don't swap each other's folder.
        static DBAccessTests()
        {
            // Sets a private static field of the runtime's registry key handler to a new path.
            // Where the runtime has no such type or field, the ?. operators make this line do
            // nothing.
            typeof(Registry).Assembly.GetType("Microsoft.Win32.KeyHandler")?.GetField("user_store", System.Reflection.BindingFlags.Static |
                System.Reflection.BindingFlags.NonPublic)?.SetValue(null, Path.Combine(Path.GetTempPath(), "dbaccess-registry-" + Guid.NewGuid().ToString("N")));
        }

        public DBAccessTests()
        {
            Directory.CreateDirectory(folder);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CPersistentApplicationSettings.SETTINGS_KEY))
            {
                // Reads the old value before overwriting it, so that Dispose can restore it.
                savedPath = key.GetValue(CPersistentApplicationSettings.DATABASE_PATH_VALUE);
                key.SetValue(CPersistentApplicationSettings.DATABASE_PATH_VALUE, folder);
            }
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CPersistentApplicationSettings.SETTINGS_KEY))
            {
                // Passing false to DeleteValue means a missing value raises no error.
                if (savedPath == null)
                    key.DeleteValue(CPersistentApplicationSettings.DATABASE_PATH_VALUE, false);
                else
                    key.SetValue(CPersistentApplicationSettings.DATABASE_PATH_VALUE, savedPath);
            }
            // The recursive delete also removes the .sdf files the test created.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Builds the XML text of one log event. The tests check that the numbers given here come
        /// back as the item's radio ID and UDP port, and that the response element comes back too.
        /// </summary>
        private static string Event(int type, string date, string user = "alice")
        {
            return "<LOG><EVENTTYPE>" + type + "</EVENTTYPE><DATETIME>" + date + "</DATETIME><USER>" + user + "</USER>" +
                "<RC_SUBSCRIBERID>17</RC_SUBSCRIBERID><REPEATER_IP>10.0.0.5</REPEATER_IP><MTST_MTSTUDPPT>50000</MTST_MTSTUDPPT>" +
                "<RESPONSE><OK/></RESPONSE></LOG>";
        }

        /// <summary>
        /// Assert.Throws checks for exactly CCustomException, not a subclass, and the helper
        /// returns that exception's ErrorID.
        /// </summary>
        private static uint ErrorOf(Action action)
        {
            return Assert.Throws<CCustomException>(action).ErrorID;
        }

        [Fact]
        public void UpgradeOrCreateDBCreatesTheTablesBoundToTheHost()
        {
            new DBAccessBase(DBConstants.ApplicationType.CPS).UpgradeOrCreateDB("HOST1");

            Assert.True(File.Exists(Path.Combine(folder, "userdata.sdf")));
            // The host ID is stored as a row of the license table, so a new database lists exactly
            // that one ID.
            Assert.Equal(new object[] { "HOST1" }, new LicenseDBAccess(DBConstants.ApplicationType.CPS, "HOST1").QueryAllIDs().ToArray());
            var log = new CSystemAccess(DBConstants.ApplicationType.CPS);
            // Starts at -1 so that reading 0 afterwards proves CheckNumEntries wrote the count.
            int entries = -1;
            log.CheckNumEntries(ref entries);
            Assert.Equal(0, entries);
            // The list starts with a null element, so the empty result proves GetSystems replaced
            // its contents.
            var systems = new List<CSystemInfo> { null };
            log.GetSystems(ref systems);
            Assert.Empty(systems);
        }

        [Fact]
        public void UpgradeOrCreateDBUpgradesTheLegacyDatabaseAndKeepsItsSystems()
        {
            // Builds a database in the legacy format with its own Systems table and one row.
            // UpgradeOrCreateDB must then carry that row over.
            string legacy = DBConstants.GetLegacyDBConnection(Path.Combine(folder, DBConstants.REMOTESYS_DB));
            new SqlCeEngine(legacy).CreateDatabase();
            var conn = new SqlCeConnection(legacy);
            conn.Open();
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = "CREATE TABLE Systems (SystemAlias nvarchar(32) NOT NULL PRIMARY KEY, RemoteIP nvarchar(15), " +
                "RemotePort int, LocalID int, LocalUDPPort int, AuthenticationKey varbinary(60))";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "insert into Systems values('old site', '10.1.1.1', 50000, 5, 50001, null)";
            cmd.ExecuteNonQuery();
            conn.Close();

            new DBAccessBase(DBConstants.ApplicationType.CPS).UpgradeOrCreateDB("HOST1");

            var systems = new List<CSystemInfo>();
            new CSystemAccess(DBConstants.ApplicationType.CPS).GetSystems(ref systems);
            Assert.Equal("old site", Assert.Single(systems).SystemAlias);
            // LocalID comes back as uint, so the int 5 of the legacy row is compared as 5u.
            Assert.Equal(5u, systems[0].LocalID);
            Assert.Equal(new object[] { "HOST1" }, new LicenseDBAccess(DBConstants.ApplicationType.CPS, "HOST1").QueryAllIDs().ToArray());
        }

        [Fact]
        public void CapabilityRecordIsStoredReadBackAndUpdatedInANewDatabase()
        {
            // No database yet: the first call creates the RDAC file, bound to the host.
            var db = new LicenseDBAccess(DBConstants.ApplicationType.RDAC, "HOST1");
            // There is no RDAC database yet, so this first write creates applog.sdf. The false
            // argument is the same in every call of the test.
            db.AddNewOrUpdateExistRecord("cap1", new byte[] { 1, 2, 3 }, false);

            Assert.True(File.Exists(Path.Combine(folder, "applog.sdf")));
            Assert.Equal(new byte[] { 1, 2, 3 }, db.GetBinaryByID("cap1"));
            // Writing under an existing ID replaces its bytes instead of adding a second record.
            db.AddNewOrUpdateExistRecord("cap1", new byte[] { 9 }, false);
            Assert.Equal(new byte[] { 9 }, db.GetBinaryByID("cap1"));
            // An unknown ID gives null rather than throwing.
            Assert.Null(db.GetBinaryByID("none"));
            // The ordinal sort puts upper case first, so "HOST1" comes before "cap1". The host ID
            // is listed next to the record IDs.
            Assert.Equal(new[] { "HOST1", "cap1" }, db.QueryAllIDs().Cast<string>().OrderBy(s => s, StringComparer.Ordinal));
            // A new record with null bytes is refused with a CCustomException.
            Assert.Equal(4842u, ErrorOf(() => db.AddNewOrUpdateExistRecord("cap2", null, false)));
        }

        [Fact]
        public void DatabaseIsReboundToTheCurrentHostAndRefusesAForeignHostID()
        {
            new DBAccessBase(DBConstants.ApplicationType.CPS).UpgradeOrCreateDB("HOST1");
            new LicenseDBAccess(DBConstants.ApplicationType.CPS, "HOST1").AddNewOrUpdateExistRecord("cap1", new byte[] { 1 }, false);

            // Opening a database bound to HOST1 with HOST2 rebinds it. The list then shows HOST2
            // in place of HOST1 and still holds cap1.
            var other = new LicenseDBAccess(DBConstants.ApplicationType.CPS, "HOST2");
            Assert.Equal(new[] { "HOST2", "cap1" }, other.QueryAllIDs().Cast<string>().OrderBy(s => s, StringComparer.Ordinal));
            // SetHostID throws both for another host and for the one the database is already bound
            // to, each with its own error ID.
            Assert.Equal(4839u, ErrorOf(() => other.SetHostID("HOST3")));
            Assert.Equal(4840u, ErrorOf(() => other.SetHostID("HOST2")));
        }

        [Fact]
        public void LoggedEventsAreFoundByDateAliasAndSortAndOldOnesDeleted()
        {
            new DBAccessBase(DBConstants.ApplicationType.CPS).UpgradeOrCreateDB("HOST1");
            var log = new CSystemAccess(DBConstants.ApplicationType.CPS);
            // Dates in the event text are read month first: "01/02/2024" becomes the start date 2
            // January 2024, which is asserted below.
            SystemLogItem item = log.LogSystemEvent("sysA", Event(1, "01/02/2024"));
            Assert.Equal(DBConstants.EventType.SYSTEM_CONNECT, item.EventType);
            Assert.Equal(17u, item.RadioID);
            // The three events are sysA on 2 January, sysB by bob on 5 January and sysA on 1
            // February. The counts below are traced from these.
            log.LogSystemEvent("sysB", Event(3, "01/05/2024", "bob"));
            log.LogSystemEvent("sysA", Event(6, "02/01/2024"));
            DateTime jan1 = new DateTime(2024, 1, 1), jan31 = new DateTime(2024, 1, 31);

            var all = log.GetLog().Cast<SystemLogItem>().ToList();
            Assert.Equal(3, all.Count);
            // The response is stored as re-serialized XML, so "<OK/>" comes back as "<OK />".
            Assert.Equal("<RESPONSE><OK /></RESPONSE>", all[0].Response);
            Assert.Equal(50000u, all[0].UDPPort);
            // The range from 1 to 31 January holds the two January events, and 1 February falls
            // outside it.
            Assert.Equal(2, log.GetLogByDateFilter(jan1, jan31).Count);
            Assert.Equal(2, log.GetLogBySystemAlias("sysA").Count);
            // Only sysA's event on 2 January matches both the alias and the January range.
            Assert.Single(log.GetLogByFilterWithSystemAlias(jan1, jan31, "sysA"));
            // Sorting by timestamp in descending order puts the 1 February event first, which the
            // test maps to FEATURE_ACTIVATION.
            var newest = (SystemLogItem)log.GetLogByColumnSort(string.Empty, "Timestamp", SortOrder.Descending)[0];
            Assert.Equal(DBConstants.EventType.FEATURE_ACTIVATION, newest.EventType);
            Assert.Equal("bob", ((SystemLogItem)Assert.Single(log.GetLogByColumnSort(jan1, jan31, "sysB", "EventType", SortOrder.Ascending))).UserName);

            DateTime start = DateTime.MinValue, end = DateTime.MinValue;
            log.GetLogDateRange(ref start, ref end);
            Assert.Equal(new DateTime(2024, 1, 2), start);
            Assert.Equal(new DateTime(2024, 2, 1), end);
            var aliases = new List<string>();
            log.GetSystemAliasRange(ref aliases);
            Assert.Equal(new[] { "sysA", "sysB" }, aliases.OrderBy(s => s));
            // Only sysB has an event between 3 and 31 January. Afterwards the list holds just
            // sysB, so its earlier contents did not remain.
            log.GetSystemAliasRangeByDate(ref aliases, new DateTime(2024, 1, 3), jan31);
            Assert.Equal(new[] { "sysB" }, aliases);

            // Events before 10 January are removed, which leaves only the 1 February event.
            log.DeleteLogEntries(new DateTime(2024, 1, 10));
            int entries = 0;
            log.CheckNumEntries(ref entries);
            Assert.Equal(1, entries);
        }

        [Fact]
        public void EmptyLogHasNoDateRangeAndBadEventXmlIsRefused()
        {
            new DBAccessBase(DBConstants.ApplicationType.CPS).UpgradeOrCreateDB("HOST1");
            var log = new CSystemAccess(DBConstants.ApplicationType.CPS);
            DateTime start = DateTime.MinValue, end = DateTime.MinValue;
            // An empty log has no date range, so the call throws instead of returning the MinValue
            // defaults.
            Assert.Equal(4737u, ErrorOf(() => log.GetLogDateRange(ref start, ref end)));
            // Event text that is not well-formed XML is refused with its own error ID.
            Assert.Equal(4736u, ErrorOf(() => log.LogSystemEvent("sysA", "<LOG>")));
        }

        [Fact]
        public void UpdateSystemsReplacesTheListThatGetSystemsReads()
        {
            new DBAccessBase(DBConstants.ApplicationType.CPS).UpgradeOrCreateDB("HOST1");
            var access = new CSystemAccess(DBConstants.ApplicationType.CPS);
            access.UpdateSystems(new List<CSystemInfo> { new CSystemInfo { SystemAlias = "a", RemoteIP = "10.0.0.1", RemotePort = 1 } });
            // The second call replaces the whole list, so "a" from the first call is gone.
            access.UpdateSystems(new List<CSystemInfo>
            {
                new CSystemInfo { SystemAlias = "b", AuthenticationKey = new byte[] { 7, 8 }, LocalID = 3, LocalPort = 4, RemoteIP = "10.0.0.2", RemotePort = 5 },
                new CSystemInfo { SystemAlias = "c", RemoteIP = "10.0.0.3" },
            });

            var systems = new List<CSystemInfo>();
            access.GetSystems(ref systems);
            systems = systems.OrderBy(s => s.SystemAlias).ToList();
            Assert.Equal(new[] { "b", "c" }, systems.Select(s => s.SystemAlias));
            Assert.Equal(new byte[] { 7, 8 }, systems[0].AuthenticationKey);
            Assert.Equal(new uint[] { 3, 4, 5 }, new[] { systems[0].LocalID, systems[0].LocalPort, systems[0].RemotePort });
            // A system stored without an authentication key reads back with null, not an empty
            // array.
            Assert.Null(systems[1].AuthenticationKey);
        }

        [Fact]
        public void UpdateSystemsThatFailsKeepsTheSystemsItHad()
        {
            new DBAccessBase(DBConstants.ApplicationType.CPS).UpgradeOrCreateDB("HOST1");
            var access = new CSystemAccess(DBConstants.ApplicationType.CPS);
            access.UpdateSystems(new List<CSystemInfo> { new CSystemInfo { SystemAlias = "a", RemoteIP = "10.0.0.1", RemotePort = 1 } });
            // Two entries with the same alias make the update throw. "a" still being there
            // afterwards shows that the earlier list is kept whole.
            Assert.Equal(4735u, ErrorOf(() => access.UpdateSystems(new List<CSystemInfo>
            {
                new CSystemInfo { SystemAlias = "b", RemoteIP = "10.0.0.2" },
                new CSystemInfo { SystemAlias = "b", RemoteIP = "10.0.0.3" },
            })));

            var systems = new List<CSystemInfo>();
            access.GetSystems(ref systems);
            Assert.Equal(new[] { "a" }, systems.Select(s => s.SystemAlias));
        }

        [Fact]
        public void ExplicitConnectionWorksBetweenConnectAndClose()
        {
            new DBAccessBase(DBConstants.ApplicationType.CPS).UpgradeOrCreateDB("HOST1");
            // This object is built with false as its second argument, and the test brackets its
            // calls with Connect and Close.
            var log = new CSystemAccess(DBConstants.ApplicationType.CPS, false);
            log.Connect();
            log.LogSystemEvent("sysA", Event(0, "03/04/2024"));
            int entries = 0;
            log.CheckNumEntries(ref entries);
            Assert.Equal(1, entries);
            log.Close();
            // After Close, a call on the same object throws until Connect is called again.
            Assert.Equal(4732u, ErrorOf(() => log.CheckNumEntries(ref entries)));
            log.Connect();
            // The event written over the first connection is read back over the second.
            Assert.Single(log.GetLog());
            log.Close();
        }

        [Fact]
        public void MissingDatabaseIsNotOpened()
        {
            // Reading the log of an application whose database file does not exist throws, and the
            // file is not created.
            Assert.Equal(4731u, ErrorOf(() => new CSystemAccess(DBConstants.ApplicationType.RDAC).GetLog()));
            Assert.False(File.Exists(Path.Combine(folder, "applog.sdf")));
        }
    }
}
