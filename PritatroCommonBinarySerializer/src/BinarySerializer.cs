/*
 * Turns a byte array, a MemoryStream or a BinaryReader into an IBinarySerializerRecord; the first
 * two overloads wrap their input and pass it down to the BinaryReader overload, which hands it to
 * one shared BinarySerializerReader.
 */
using System.IO;
using Pritatro.Common.BinarySerializer;

namespace Pritatro.Common.BinarySerializer
{
    public class BinarySerializer
    {
        private readonly BinarySerializerReader _bReader = new BinarySerializerReader();

        public IBinarySerializerRecord Parse(byte[] input)
        {
            using (var ms = new MemoryStream(input))
            {
                using (var stream = new BinaryReader(ms))
                {
                    return Parse(stream);
                }
            }
        }

        /// <summary>
        /// Disposing this BinaryReader also closes the caller's MemoryStream, so the stream cannot
        /// be read again after the call.
        /// </summary>
        public IBinarySerializerRecord Parse(MemoryStream ms)
        {
            using (var stream = new BinaryReader(ms))
            {
                return Parse(stream);
            }
        }

        public IBinarySerializerRecord Parse(BinaryReader stream)
        {
            return _bReader.Parse(stream);
        }
    }
}
