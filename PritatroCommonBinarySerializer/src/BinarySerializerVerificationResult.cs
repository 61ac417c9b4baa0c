using System.Collections.Generic;

namespace Pritatro.Common.BinarySerializer
{
    /// <summary>
    /// The outcome of checking a stream's types against an allow-list.
    /// </summary>
    public class BinarySerializerVerificationResult
    {
        public IList<BinarySerializerTypeInfo> NotExpectedTypes { get; set; } = new List<BinarySerializerTypeInfo>();

        /// <summary>
        /// This is true once a single type falls outside the allow-list. An empty list means the
        /// check passed.
        /// </summary>
        public bool CheckFailed => NotExpectedTypes.Count > 0;

        public override string ToString()
        {
            return string.Join("; ", NotExpectedTypes);
        }
    }
}
