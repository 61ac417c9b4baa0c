/*
 * Tests JsonParser<T>.GetItems, which reads a file holding a JSON array into a list of T. It
 * covers a well-formed file, a path with no file, and truncated JSON. The tests that write a
 * temporary file delete it in finally.
 */
using System.Collections.Generic;
using System.IO;
using JSONParser;
using Newtonsoft.Json;
using Xunit;

namespace Tests.JsonParsing
{
    public class JsonParserTests
    {
        /// <summary>
        /// Public, with a parameterless constructor and settable properties, so Json.NET can create
        /// it and fill both members from the JSON names.
        /// </summary>
        public class Channel
        {
            public string Name { get; set; }
            public double Frequency { get; set; }
        }

        private static string WriteTemp(string text)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void GetItemsReadsEveryItemOfAJsonArrayFile()
        {
            var path = WriteTemp("[{\"Name\":\"Ch 1\",\"Frequency\":851.0125},{\"Name\":\"Ch 2\",\"Frequency\":452.5}]");
            try
            {
                List<Channel> items = new JsonParser<Channel>(path).GetItems();

                Assert.Equal(new[] { "Ch 1", "Ch 2" }, items.ConvertAll(c => c.Name));
                // The number is written in the JSON exactly as compared, so an exact double
                // comparison holds.
                Assert.Equal(851.0125, items[0].Frequency);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void GetItemsGivesAnEmptyListForAMissingFile()
        {
            // The GUID in the name makes sure no such file exists, and the parser then gives an
            // empty list instead of throwing.
            var path = Path.Combine(Path.GetTempPath(), "no-such-file-" + System.Guid.NewGuid() + ".json");

            Assert.Empty(new JsonParser<Channel>(path).GetItems());
        }

        [Fact]
        public void GetItemsPassesOnTheErrorOfMalformedJson()
        {
            var path = WriteTemp("[{\"Name\":");
            try
            {
                // ThrowsAny accepts any subclass of JsonException, so the test does not fix which
                // kind the truncated text raises.
                Assert.ThrowsAny<JsonException>(() => new JsonParser<Channel>(path).GetItems());
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
