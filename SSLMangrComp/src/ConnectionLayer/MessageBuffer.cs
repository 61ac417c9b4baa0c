using System;
using System.Linq;


namespace SSLMangrComp.ConnectionLayer
{
    /// <summary>
    ///  Buffer for incoming message
    /// </summary>
    class MessageBuffer
    {
        int maxlen; //maximum length of the buffer
        int sp; //start pointer
        int ep; //end pointer
        protected byte[] buff;

        /// <summary>
        ///  Gets a byte from the buffer
        /// </summary>
        /// <param name="i">index, zero based</param>
        /// <returns>value at index i</returns>
        private byte this[int i]
        {
            get
            {
                byte result;
                lock (buff)
                {
                    if (i >= Length)
                        throw new ApplicationException("Attempt to reach out outside of the buffer");
                    // Wraps the index past the end; with maxlen 2048, sp 2040 and i 10 this reads
                    // buff[2].
                    result = i + sp < maxlen ? buff[i + sp] : buff[i + sp - maxlen];

                }
                return result;
            }
        }
        /// <summary>
        ///  Creates an instance of MessageBuffer object
        /// </summary>
        /// <param name="maxlen">maximum length of the buffer</param>
        public MessageBuffer(int maxlen)
        {
            this.maxlen = maxlen;
            buff = new byte[maxlen];
        }

        /// <summary>
        ///  Adding data to the buffer
        /// </summary>
        /// <param name="msgPart">data to add</param>
        /// <param name="length">number of bytes of msgPart to add</param>
        public void Add(byte[] msgPart, int length)
        {
            // Null input, a length longer than the array, or a length below 1 is ignored without
            // error.
            if (msgPart == null || msgPart.Length < length || length < 1)
                return;
            lock (buff)
            {
                // One slot stays free so a full buffer never looks empty; with maxlen 2048 and
                // 2000 bytes held, at most 47 more fit.
                if (maxlen - 1 - Length < length)
                    throw new ApplicationException("Message won't fit in buffer.");
                // Copies up to the end of the array first; the rest goes to the front.
                Array.Copy(msgPart, 0, buff, ep, maxlen - ep > length ? length : maxlen - ep);
                if (maxlen - ep < length)
                    Array.Copy(msgPart, maxlen - ep, buff, 0, length - (maxlen - ep));
                // ep wraps the same way, so it always stays in 0..maxlen-1.
                ep = (ep + length) % maxlen;
            }
        }
        public void Add(byte[] msgPart)
        {
            Add(msgPart, msgPart.Length);
        }
        /// <summary>
        ///  Gets length of the data in the buffer in bytes
        /// </summary>
        private int Length
        {
            get
            {
                int result;
                lock (buff)
                {
                    if (ep < sp) result = ep + maxlen - sp;
                    else result = ep - sp;
                }
                return result;
            }
        }

        /// <summary>
        ///  Peeks data from the buffer without shifting a start pointer
        /// </summary>
        /// <param name="size">number of bytes to peek</param>
        /// <returns></returns>
        private byte[] Peek(int size)
        {
            byte[] result = null;
            lock (buff)
            {
                if (size > Length)
                    return null;
                result = new byte[size];
                Array.Copy(buff, sp, result, 0, sp + size > maxlen ? maxlen - sp : size);
                if (sp + size > maxlen)
                {
                    int remainder = size - (maxlen - sp);
                    Array.Copy(buff, 0, result, maxlen - sp, remainder);
                }
            }
            return result;
        }

        /// <summary>
        ///  Gets data from the begining of the buffer
        /// </summary>
        /// <param name="size">number of bytes to retrieve</param>
        /// <returns></returns>
        private byte[] Get(int size)
        {
            byte[] result;
            lock (buff)
            {
                if (size > Length)
                    throw new ApplicationException("not enough data in the buffer");
                result = new byte[size];
                Array.Copy(buff, sp, result, 0, sp + size > maxlen ? maxlen - sp : size);
                if (sp + size > maxlen)
                {
                    int remainder = size - (maxlen - sp);
                    Array.Copy(buff, 0, result, maxlen - sp, remainder);
                    // After a wrapped read the start pointer is the count taken from the front of
                    // the array.
                    sp = remainder;
                }
                else
                {
                    sp += size;
                    sp %= maxlen;
                }
            }
            return result;
        }
        public byte[] GetReliableNotifyMessage()
        {
            // Peek, Get and Length lock buff again; Monitor locks are re-entrant, so the whole
            // check-then-take runs as one step.
            lock (buff)
            {
                // Nothing is taken until at least six bytes are held, even if the prefix asks for
                // fewer.
                if (Length < 6)
                    return null;

                // The first two bytes give the message length without themselves, in the machine's
                // byte order (BitConverter); a prefix of 16 means 18 bytes are taken.
                UInt16 packetSize = BitConverter.ToUInt16(Peek(2), 0);
                // A partial message stays in the buffer until later reads complete it.
                if (Length < packetSize + 2)
                    return null;

                return Get(packetSize + 2);
            }

        }
    }
}
