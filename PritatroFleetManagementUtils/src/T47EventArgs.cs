/*
 * Carries a description of one battery memory block as event data: the device region, a source
 * start offset, a size and an address, each a plain read/write property with a backing field.
 */
using System;

namespace Pritatro.FleetManagement.Utils
{
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class T47EventArgs : EventArgs
    {
        BATTERY_MEMORY_DEVICE m_Region;
        public BATTERY_MEMORY_DEVICE Region
        {
            get { return m_Region; }
            set { m_Region = value; }
        }

        int m_SourceStartOffset;
        public int SourceStartOffset
        {
            get { return m_SourceStartOffset; }
            set { m_SourceStartOffset = value; }
        }

        int m_Size;
        public int Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        int m_Address;
        public int Address
        {
            get { return m_Address; }
            set { m_Address = value; }
        }

        /// <summary>
        /// Compares all four values. This overload takes a T47EventArgs and leaves Object.Equals
        /// unchanged; a null argument throws NullReferenceException.
        /// </summary>
        public bool Equals(T47EventArgs other)
        {
            return this.Region == other.Region && this.SourceStartOffset == other.SourceStartOffset && this.Size == other.Size && this.Address == other.Address;
        }
    }
}
