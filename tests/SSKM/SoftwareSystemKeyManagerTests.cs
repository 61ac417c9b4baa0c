/*
 * Runs the system key manager singleton against files that are not keys, written to a fresh temp
 * folder for each test. The tests check that nothing is imported and that the counting observer,
 * registered in the constructor and removed in Dispose, is never notified.
 */
using System;
using System.IO;
using SSKM;
using Xunit;

namespace Tests.Sskm
{
    // System key files are purchased entitlements: none is made here, so every test stands behind the check.
    // The manager is one instance whose dictionaries are not thread-safe; 033's tests register with it too, so they share one collection.
    [Collection("cpservices")]
    public class SoftwareSystemKeyManagerTests : IDisposable
    {
        /// <summary>
        /// Counts notifications, and every test expects zero of them.
        /// </summary>
        class CountingObserver : IObserver
        {
            public int Count;
            public void Notify(IEvent ev) { Count++; }
        }

        /// <summary>
        /// A new GUID per test instance keeps each test's files apart.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "sskm-" + Guid.NewGuid().ToString("N"));
        readonly SoftwareSystemKeyManager manager = SoftwareSystemKeyManager.Instance;
        readonly CountingObserver observer = new CountingObserver();

        public SoftwareSystemKeyManagerTests()
        {
            Directory.CreateDirectory(dir);
            manager.Register(observer);
        }

        public void Dispose()
        {
            manager.Deregister(observer);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Writes the bytes under the test folder and returns the full path for the manager to
        /// load.
        /// </summary>
        string File(string name, byte[] bytes)
        {
            string path = Path.Combine(dir, name);
            System.IO.File.WriteAllBytes(path, bytes);
            return path;
        }

        [Fact]
        public void FilesThatAreNoKeysComeBackInvalidAndNothingIsImported()
        {
            string empty = File("empty.key", new byte[0]);
            string text = File("notes.key", System.Text.Encoding.ASCII.GetBytes("this is not a system key\r\n"));
            string noise = File("noise.key", new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 });
            string missing = Path.Combine(dir, "missing.key");

            // LoadKeyFromFiles returns the paths it could not load, and all four come back in
            // input order, including the empty file and the missing one.
            Assert.Equal(new[] { empty, text, noise, missing }, manager.LoadKeyFromFiles(new[] { empty, text, noise, missing }));
            Assert.True(manager.IsNoSystemIdImported());
            Assert.Empty(manager.GetSystemIdList());
            Assert.False(manager.IsValidSystemID("0001"));
            Assert.Equal(0, observer.Count);
        }

        [Fact]
        public void DirectoryOfFilesThatAreNoKeysImportsNothing()
        {
            File("a.key", System.Text.Encoding.ASCII.GetBytes("not a key"));
            File("b.txt", new byte[] { 3, 3, 3 });
            manager.LoadKeyFromDirectory(dir);
            // A folder that does not exist is accepted without an exception.
            manager.LoadKeyFromDirectory(Path.Combine(dir, "no-such-folder"));
            Assert.True(manager.IsNoSystemIdImported());
            Assert.Equal(0, observer.Count);
        }

        [Fact]
        public void ObserversRegisterOnceAndDeregister()
        {
            // The constructor already registered this observer, yet one Deregister removes it, so
            // registering again adds no second entry; the last Deregister, and the one in Dispose,
            // must not throw for an absent observer.
            manager.Register(observer);
            Assert.True(manager.ObserverDict.ContainsKey(observer));
            manager.Deregister(observer);
            Assert.False(manager.ObserverDict.ContainsKey(observer));
            manager.Deregister(observer);
        }
    }
}
