/*
 * Plain data holder for a type name, its assembly name, and member values keyed by member name.
 */
using System.Collections.Generic;

namespace Pritatro.Common.BinarySerializer
{
    public class BinarySerializerClass
    {
        public string Type { get; set; }
        public string Assembly { get; set; }
        public Dictionary<string, object> Members { get; set; } = new Dictionary<string, object>();
    }
}
