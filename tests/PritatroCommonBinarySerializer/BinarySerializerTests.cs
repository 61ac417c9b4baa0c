/*
 * Tests a parser of BinaryFormatter streams: BinarySerializer.Parse reads one message into a
 * record, and the record can list the types it names, check them against allowed type infos,
 * expand into BinarySerializerClass trees without creating the types, or rebuild objects when
 * every type is allowed. Payloads come from the real BinaryFormatter serializing the sample
 * classes declared here. Some tests then patch bytes to mimic other record shapes or assembly
 * names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Pritatro.Common.BinarySerializer;
using Xunit;

namespace Tests.BinarySerializerParts
{
    /// <summary>
    /// Mixes the member shapes the parser must handle: primitives, a string, an enum, DateTime,
    /// decimal, a byte array, a rectangular int array, generic collections, a nested object, and an
    /// object array holding a shared reference and a null.
    /// </summary>
    [Serializable]
    public class BsSample
    {
        public int Number;
        public string Name;
        public DayOfWeek Day;
        public DateTime When;
        public decimal Price;
        public byte[] Data;
        public int[,] Grid;
        public List<string> Tags;
        public Dictionary<string, int> Map;
        public BsInner Inner;
        public BsInner[] Items;
    }

    [Serializable]
    public class BsInner
    {
        public double Value;
    }

    /// <summary>
    /// Used to build a two-object cycle with default field-by-field serialization.
    /// </summary>
    [Serializable]
    public class BsNode
    {
        public BsNode Peer;
    }

    /// <summary>
    /// The same cycle, but the peer is written and read through SerializationInfo instead of as a
    /// plain field.
    /// </summary>
    [Serializable]
    public class BsLinked : ISerializable
    {
        public BsLinked Peer;

        public BsLinked()
        {
        }

        protected BsLinked(SerializationInfo info, StreamingContext context)
        {
            Peer = (BsLinked)info.GetValue("Peer", typeof(BsLinked));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Peer", Peer);
        }
    }

    public class BinarySerializerTests
    {
        /// <summary>
        /// Full name of the test assembly, used as the expected assembly in type infos.
        /// </summary>
        private static readonly string Assembly = typeof(BsSample).Assembly.FullName;

        private static BsSample NewSample()
        {
            var inner = new BsInner { Value = 2.5 };
            return new BsSample
            {
                Number = 42, Name = "radio", Day = DayOfWeek.Friday, When = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc),
                Price = 12.34m, Data = new byte[] { 1, 2, 3 }, Grid = new[,] { { 1, 2 }, { 3, 4 } },
                Tags = new List<string> { "a", "b" }, Map = new Dictionary<string, int> { { "x", 1 } },
                Inner = inner, Items = new[] { inner, null, new BsInner { Value = -1 } }
            };
        }

        private static byte[] Serialize(object graph)
        {
            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, graph);
                return ms.ToArray();
            }
        }

        private static IBinarySerializerRecord Parse(object graph)
        {
            return new BinarySerializer().Parse(Serialize(graph));
        }

        /// <summary>
        /// Type infos for the test types carry this assembly's full name; types from other
        /// assemblies get a null assembly name.
        /// </summary>
        private static BinarySerializerTypeInfo Info(Type type)
        {
            return new BinarySerializerTypeInfo(type.FullName, type.Assembly == typeof(BsSample).Assembly ? Assembly : null);
        }

        /// <summary>
        /// The three types in NewSample's graph that GetTypes must return; Deserialize needs all of
        /// them to be allowed.
        /// </summary>
        private static readonly BinarySerializerTypeInfo[] AllAllowed = { Info(typeof(BsSample)), Info(typeof(BsInner)), Info(typeof(DayOfWeek)) };

        [Fact]
        public void ParseReadsOneMessageAndStopsAtItsEnd()
        {
            // Two messages sit back to back in one stream. Each Parse call on the shared reader
            // must consume exactly one of them, leaving the position at the end after the second.
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, new BsInner { Value = 1 });
                formatter.Serialize(ms, "second");
                ms.Position = 0;
                var reader = new BinaryReader(ms);
                var parser = new BinarySerializer();

                Assert.Equal(1.0, ((BinarySerializerClass)parser.Parse(reader).Expand()).Members["Value"]);
                Assert.Equal("second", parser.Parse(reader).Expand());
                Assert.Equal(ms.Length, ms.Position);
            }
        }

        [Fact]
        public void ParseRefusesARecordTypeItDoesNotKnow()
        {
            var bytes = Serialize("text");
            bytes[17] = 21; // the string record becomes a MethodCall record
            Assert.Throws<SerializationException>(() => new BinarySerializer().Parse(bytes));
        }

        [Fact]
        public void GetTypesListsTheClassesAndEnumsButNotBasicTypesOrCollections()
        {
            // The enum DayOfWeek counts as a listed type, while int, string, decimal, DateTime,
            // arrays, List and Dictionary do not.
            var types = Parse(NewSample()).GetTypes();

            Assert.Equal(AllAllowed.OrderBy(t => t.Type), types.OrderBy(t => t.Type));
        }

        [Fact]
        public void VerifyListsTheTypesThatAreNotAllowedAndAcceptsWildcards()
        {
            var record = Parse(NewSample());

            // Allowing only BsSample leaves DayOfWeek and BsInner reported, compared here in
            // sorted order.
            var result = record.Verify(new[] { Info(typeof(BsSample)) });
            Assert.True(result.CheckFailed);
            Assert.Equal(new[] { "System.DayOfWeek", typeof(BsInner).FullName }, result.NotExpectedTypes.Select(t => t.Type).OrderBy(t => t));

            // A trailing * matches by prefix, so the namespace plus Bs* covers both BsSample and
            // BsInner here.
            var wildcard = new BinarySerializerTypeInfo(typeof(BsSample).Namespace + ".Bs*", Assembly);
            Assert.False(record.Verify(new[] { wildcard, Info(typeof(DayOfWeek)) }).CheckFailed);
            // A null allow list is an argument error, not a failed check.
            Assert.Throws<ArgumentNullException>(() => record.Verify(null));
        }

        [Fact]
        public void TheTypesThatCloseACollectionAndTheAssemblyACollectionComesFromAreVerified()
        {
            // An empty Dictionary<string, List<BsInner>> still names BsInner as a generic
            // argument, so BsInner is reported even though no instance exists.
            var empty = Parse(new Dictionary<string, List<BsInner>>()).Verify(new BinarySerializerTypeInfo[0]);
            Assert.Equal(new[] { typeof(BsInner).FullName }, empty.NotExpectedTypes.Select(t => t.Type));

            // Renaming System.Core to System.Cxre in the HashSet payload keeps the same length, so
            // offsets stay valid. The renamed assembly is then the one reported, which shows that
            // the assembly is checked as well as the type.
            var bytes = Serialize(new HashSet<string> { "a" });
            var text = System.Text.Encoding.ASCII.GetString(bytes);
            System.Text.Encoding.ASCII.GetBytes("System.Cxre").CopyTo(bytes, text.IndexOf("System.Core", StringComparison.Ordinal));
            var moved = new BinarySerializer().Parse(bytes).Verify(new BinarySerializerTypeInfo[0]);
            Assert.StartsWith("System.Cxre,", moved.NotExpectedTypes.Single().AssemblyName);
        }

        [Fact]
        public void ExpandGivesAClassTreeWithoutCreatingTheTypes()
        {
            // Members become a dictionary keyed by field name. Primitives, decimal and primitive
            // arrays come back as values, objects as nested classes, object arrays as object[]
            // with their nulls kept, and the enum as a class named by its type.
            var root = (BinarySerializerClass)Parse(NewSample()).Expand();

            Assert.Equal(typeof(BsSample).FullName, root.Type);
            Assert.Equal(Assembly, root.Assembly);
            Assert.Equal(42, root.Members["Number"]);
            Assert.Equal("radio", root.Members["Name"]);
            Assert.Equal(12.34m, root.Members["Price"]);
            Assert.Equal(new byte[] { 1, 2, 3 }, root.Members["Data"]);
            Assert.Equal(new[,] { { 1, 2 }, { 3, 4 } }, root.Members["Grid"]);
            Assert.Equal(2.5, ((BinarySerializerClass)root.Members["Inner"]).Members["Value"]);
            var items = (object[])root.Members["Items"];
            Assert.Null(items[1]);
            Assert.Equal(-1.0, ((BinarySerializerClass)items[2]).Members["Value"]);
            Assert.Equal("System.DayOfWeek", ((BinarySerializerClass)root.Members["Day"]).Type);
        }

        [Fact]
        public void DeserializeGivesTheObjectGraphBackWhenAllTypesAreAllowed()
        {
            var expected = NewSample();

            // With the full allow list, the graph must be rebuilt including the DateTime kind and
            // the shared reference between Inner and Items[0].
            var actual = (BsSample)Parse(expected).Deserialize(AllAllowed);

            Assert.Equal(expected.Number, actual.Number);
            Assert.Equal(expected.Name, actual.Name);
            Assert.Equal(expected.Day, actual.Day);
            Assert.Equal(expected.When, actual.When);
            Assert.Equal(DateTimeKind.Utc, actual.When.Kind);
            Assert.Equal(expected.Price, actual.Price);
            Assert.Equal(expected.Data, actual.Data);
            Assert.Equal(expected.Grid, actual.Grid);
            Assert.Equal(expected.Tags, actual.Tags);
            Assert.Equal(1, actual.Map["x"]);
            Assert.Equal(2.5, actual.Inner.Value);
            Assert.Same(actual.Inner, actual.Items[0]);
            Assert.Null(actual.Items[1]);
            Assert.Equal(-1.0, actual.Items[2].Value);
        }

        [Fact]
        public void TwoObjectsThatReferToEachOtherAreListedVerifiedAndDeserialized()
        {
            var first = new BsNode();
            first.Peer = new BsNode { Peer = first };
            var record = Parse(first);

            // The cycle lists its type only once and must deserialize to two distinct objects that
            // point at each other.
            Assert.Equal(new[] { typeof(BsNode).FullName }, record.GetTypes().Select(t => t.Type));
            Assert.False(record.Verify(new[] { Info(typeof(BsNode)) }).CheckFailed);
            var actual = (BsNode)record.Deserialize(new[] { Info(typeof(BsNode)) });
            Assert.NotSame(actual, actual.Peer);
            Assert.Same(actual, actual.Peer.Peer);
        }

        [Fact]
        public void CyclicGraphsExpandAndDeserializeToTheirOwnObjects()
        {
            var first = new BsNode();
            first.Peer = new BsNode { Peer = first };
            var root = (BinarySerializerClass)Parse(first).Expand();
            // Expand keeps the cycle: following Peer twice returns the root object itself.
            Assert.Same(root, ((BinarySerializerClass)root.Members["Peer"]).Members["Peer"]);

            var linked = new BsLinked();
            linked.Peer = new BsLinked { Peer = linked };
            // The ISerializable variant checks that references resolved through SerializationInfo
            // also close the cycle.
            var actual = (BsLinked)Parse(linked).Deserialize(new[] { Info(typeof(BsLinked)) });
            Assert.NotSame(actual, actual.Peer);
            Assert.Same(actual, actual.Peer.Peer);
        }

        [Fact]
        public void ATwoDimensionalArrayWhoseNullsRunIntoTheNextRowIsReadBack()
        {
            var grid = new object[,] { { "a", null, null }, { null, null, "b" } };
            // Mono writes each null alone; .NET Framework writes the four as one ObjectNullMultiple256 record (13, count).
            var bytes = Serialize(grid).ToList();
            // Finds the four single-null bytes in a row; the index into the hex string is divided
            // by 3 because each byte prints as two digits and a dash. They are replaced with the
            // two-byte multiple-null record, so that one run spans the row break.
            int run = BitConverter.ToString(bytes.ToArray()).IndexOf("0A-0A-0A-0A") / 3;
            bytes.RemoveRange(run, 4);
            bytes.InsertRange(run, new byte[] { 13, 4 });

            // No named types are involved, so an empty allow list is enough, and the nulls must
            // land across both rows.
            Assert.Equal(grid, new BinarySerializer().Parse(bytes.ToArray()).Deserialize(new BinarySerializerTypeInfo[0]));
        }

        [Fact]
        public void DeserializeRefusesAStreamWithATypeThatIsNotAllowed()
        {
            var record = Parse(NewSample());

            // Leaving DayOfWeek out makes Deserialize throw, and the message names the missing
            // type.
            var error = Assert.Throws<SerializationException>(() => record.Deserialize(new[] { Info(typeof(BsSample)), Info(typeof(BsInner)) }));
            Assert.Contains("System.DayOfWeek", error.Message);
        }
    }
}
