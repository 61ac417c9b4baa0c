using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Pritatro.Common.BinarySerializer;

namespace Examples
{
    // 003: "binaryserializer <file> [allowed type ...]" parses a BinaryFormatter stream and lists its types; given an
    // allow-list ("Type" for system types, "Type, Assembly" for others), it verifies the stream and deserializes it.
    public static class BinarySerializerExample
    {
        public static int Run(string[] args)
        {
            var record = new BinarySerializer().Parse(File.ReadAllBytes(args[0]));
            foreach (var type in record.GetTypes())
                Console.WriteLine("type: " + type);
            if (args.Length == 1)
                return 0;

            var allowed = args.Skip(1).Select(a => a.Split(new[] { ", " }, 2, StringSplitOptions.None))
                .Select(p => new BinarySerializerTypeInfo(p[0], p.Length > 1 ? p[1] : null)).ToList();
            var result = record.Verify(allowed);
            Console.WriteLine(result.CheckFailed ? "not allowed: " + result : "all types allowed");
            try
            {
                var graph = record.Deserialize(allowed);
                Console.WriteLine("deserialized: " + graph);
                if (graph is IEnumerable items && !(graph is string))
                    foreach (var item in items)
                        Console.WriteLine("  " + item);
                return 0;
            }
            catch (SerializationException e)
            {
                Console.WriteLine("refused: " + e.Message);
                return 1;
            }
        }
    }
}
