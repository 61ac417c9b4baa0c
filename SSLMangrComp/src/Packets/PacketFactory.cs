using System;

namespace SSLMangrComp.Packets
{
    /// <summary>
    /// Packet factory will give an object of the PN messages based on the contents of the buffer recived.
    /// </summary>
    public static class PacketFactory
    {
        /// <summary>
        /// This interface creates notfiy/keepalive objects based on the buffer conetns. 
        /// </summary>
        /// <param name="data">Buffer Contents</param>
        /// <param name="lengthbytes">Pass of the lenth of the security header version ID from ICD</param>
        /// <returns>Refrence to the specif Objects</returns>
        public static PacketBase GetPacket(byte[] data, ushort lengthbytes)
        {
            PacketBase packet = null;
            
            // The message ID sits right after the header of lengthbytes bytes; data shorter than
            // lengthbytes + 1 throws IndexOutOfRangeException.
            switch (data[lengthbytes])
            {
                case 2:    
                case 4:
                    {
                        try
                        {
                           packet = new Notify(data, lengthbytes);
                        }
                        catch (Exception e)
                        {
                            // A malformed Notify is logged and yields null rather than throwing.
                            Console.Write("Invalid Notify packet recived!\n\nDetails: " + e.Message, "Error");
                            packet = null;
                        }
                        break;
                    }
                case 11:
                    {
                        KeepAlive keepAlivePkt = new KeepAlive();
                        keepAlivePkt.MessageID = data[lengthbytes];
                        // The dialog ID is the two bytes after the message ID in host byte order,
                        // so data needs at least lengthbytes + 3 bytes.
                        keepAlivePkt.DialogID = BitConverter.ToUInt16(data, lengthbytes + 1);
                        return keepAlivePkt;
                    }
            }
            // Unknown message IDs also return null, so callers must check for it.
            return packet;
        }
    }
}
