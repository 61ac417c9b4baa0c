namespace Pritatro.Common.BinarySerializer
{
    /// <summary>
    /// A type named in a serialized stream: the type's full name and the assembly (library) it comes from.
    /// </summary>
    public class BinarySerializerTypeInfo
    {
        public BinarySerializerTypeInfo(string type, string assemblyName)
        {
            Type = type;
            AssemblyName = assemblyName;
        }

        public string Type { get; }

        public string AssemblyName { get; }

        public override bool Equals(object obj)
        {
            // Both names are compared case-sensitively and ordinally. Two null assembly names
            // count as equal, matching ToString, which then prints only Type.
            return obj is BinarySerializerTypeInfo other && Type == other.Type && AssemblyName == other.AssemblyName;
        }

        public override int GetHashCode()
        {
            // Multiplication binds before XOR: hashes 1 and 2 give 1 * 397 ^ 2 = 399. A null name
            // counts as 0, and overflow wraps.
            return (Type?.GetHashCode() ?? 0) * 397 ^ (AssemblyName?.GetHashCode() ?? 0);
        }

        public override string ToString()
        {
            return AssemblyName == null ? Type : $"{Type}, {AssemblyName}";
        }
    }
}
