/*
 * Adds, updates and deletes pre-shared keys through one handler. It then reads them back through a
 * second instance made straight from the non-public constructor, so that what was written to disk
 * is checked rather than in-memory state. The first test expects exactly its own two keys, so
 * every test that stores keys deletes them again afterwards. Passing true to the provider gives a
 * handler that accepts calls but stores nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.LegacyCustomException;
using Xunit;

namespace Tests.PritatroCommon
{
    // The store lands in the application-data folder: here a temporary one, set before the handler is first made.
    public class PreSharedKeyStoreTests
    {
        /// <summary>
        /// A new Guid makes the folder unique for each run, so an earlier run's store cannot leak
        /// into this one.
        /// </summary>
        private static readonly string ConfigHome = Path.Combine(Path.GetTempPath(), "psk-" + Guid.NewGuid().ToString("N"));
        private static readonly string StoreFile = Path.Combine(ConfigHome, "Pritatro", "user_data.lmx");

        static PreSharedKeyStoreTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
        }

        private static IEltazoHandler NewHandler()
        {
            // The nonPublic flag lets Activator reach the non-public constructor, which gives an
            // instance separate from the provider's.
            return (IEltazoHandler)Activator.CreateInstance(typeof(EltazoXmlHandler), true);
        }

        [Fact]
        public void KeysAreAddedUpdatedAndDeletedInAnEncryptedSignedStoreThatANewInstanceReadsBack()
        {
            IEltazoHandler keys = new EltazoHandlerProvider(false).Instance;
            string guid1 = Guid.NewGuid().ToString(), guid2 = Guid.NewGuid().ToString();
            keys.AddKey("site1", "00112233", guid1);
            keys.AddKey("site2", "44556677", guid2);
            // A duplicate Id is rejected even with a new guid; ErrorId holds the enum name as
            // text.
            Assert.Equal(Cps2ErrorCodes.KEY_ID_DUPLICATED_ERROR.ToString(),
                Assert.Throws<Cps2Exception>(() => keys.AddKey("site1", "99", Guid.NewGuid().ToString())).ErrorId);

            string stored = File.ReadAllText(StoreFile);
            // The whole file is one ARCHIVE element holding a single Base64 payload, and the key
            // text never appears in clear.
            Assert.Matches("^<ARCHIVE COPYRIGHT=\"[^\"]*\"><RADIO ENCODING=\"Base64\">[A-Za-z0-9+/=]+</RADIO></ARCHIVE>$", stored);
            Assert.DoesNotContain("00112233", stored);

            Assert.Equal(new[] { "site1=00112233", "site2=44556677" }, NewHandler().GetKeys().Select(k => k.Id + "=" + k.Key));
            // The third argument picks the field to change: "Value" replaces Key and "alias"
            // replaces Id. Each call returns the updated entry.
            Assert.Equal("AABB", keys.UpdateKey(guid1, "AABB", "Value").Key);
            Assert.Equal("siteA", keys.UpdateKey(guid1, "siteA", "alias").Id);
            // Renaming a key to an Id that another key already uses is refused in the same way as
            // on add.
            Assert.Equal(Cps2ErrorCodes.KEY_ID_DUPLICATED_ERROR.ToString(),
                Assert.Throws<Cps2Exception>(() => keys.UpdateKey(guid1, "site2", "alias")).ErrorId);
            Assert.True(keys.DeleteKey(guid2));
            // DeleteKey returns true once, then false for a guid that is already gone.
            Assert.False(keys.DeleteKey(guid2));
            LocalPreSharedKey left = NewHandler().GetKeys().Single();
            Assert.Equal(new[] { guid1, "siteA", "AABB" }, new[] { left.Guid, left.Id, left.Key });
            Assert.True(keys.DeleteKey(guid1));
        }

        [Fact]
        public void KeysWithAmpersandsAndAngleBracketsAreStoredAndGivenBackAsTyped()
        {
            IEltazoHandler keys = new EltazoHandlerProvider(false).Instance;
            string guid = Guid.NewGuid().ToString();
            keys.AddKey("marks", "a&b<c", guid);
            try
            {
                // & and < come back exactly as typed, not escaped.
                Assert.Equal("a&b<c", NewHandler().GetKeys().Single(k => k.Guid == guid).Key);
                Assert.Equal("d&e<f", keys.UpdateKey(guid, "d&e<f", "Value").Key);
                // Changing the alias leaves the key value untouched.
                Assert.Equal("d&e<f", keys.UpdateKey(guid, "marks2", "alias").Key);
                ((EltazoXmlHandler)keys).UpdateKeyById("marks2", "g>h&");
                Assert.Equal("g>h&", NewHandler().GetKeys().Single(k => k.Guid == guid).Key);
            }
            finally
            {
                keys.DeleteKey(guid);
            }
        }

        [Fact]
        public void AStoreEditedOutsideTheProgramIsRefusedByItsSignatureCheck()
        {
            IEltazoHandler keys = new EltazoHandlerProvider(false).Instance;
            keys.AddKey("edited", "0102", Guid.NewGuid().ToString());
            string stored = File.ReadAllText(StoreFile);
            string payload = Regex.Match(stored, "Base64\">([^<]+)<").Groups[1].Value;
            byte[] encrypted = Convert.FromBase64String(payload);
            // Flipping the lowest bit of byte 20 of the encrypted payload makes the next GetKeys
            // throw the signature error instead of returning data.
            encrypted[20] ^= 1;
            File.WriteAllText(StoreFile, stored.Replace(payload, Convert.ToBase64String(encrypted)));
            try
            {
                Assert.Equal(Cps2ErrorCodes.FILE_SIGNATURE_VERIFY_ERROR.ToString(), Assert.Throws<Cps2Exception>(() => keys.GetKeys()).ErrorId);
            }
            finally
            {
                // The untouched file is written back in finally, so the cleanup below and later
                // tests read a valid store.
                File.WriteAllText(StoreFile, stored);
            }
            Assert.True(keys.DeleteKey(keys.GetKeys().Single(k => k.Id == "edited").Guid));
        }

        [Fact]
        public void TheLiteProductKeepsNoKeys()
        {
            IEltazoHandler keys = new EltazoHandlerProvider(true).Instance;
            keys.AddKey("site1", "00112233", Guid.NewGuid().ToString());
            Assert.Empty(keys.GetKeys());
            // On the lite handler, UpdateKey returns null.
            Assert.Null(keys.UpdateKey("g", "v", "Value"));
        }
    }
}
