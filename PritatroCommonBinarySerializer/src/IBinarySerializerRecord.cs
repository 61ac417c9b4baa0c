/*
 * Contract for a parsed BinaryFormatter stream: callers list the types it names, check them with
 * Verify against an allow-list, and get objects back through Expand or through Deserialize, which
 * also takes allowed types and an optional binder.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pritatro.Common.BinarySerializer
{
    /// <summary>
    /// A parsed BinaryFormatter (MS-NRBF) stream.
    /// </summary>
    public interface IBinarySerializerRecord
    {
        IList<BinarySerializerTypeInfo> GetTypes();

        BinarySerializerVerificationResult Verify(IEnumerable<BinarySerializerTypeInfo> userAllowedTypes);

        object Expand();

        object Deserialize(IEnumerable<BinarySerializerTypeInfo> allowedTypes, SerializationBinder binder = null);
    }
}
