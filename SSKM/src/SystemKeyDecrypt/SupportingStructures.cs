using System;

namespace SystemKeyDecrypt
{
    /// <summary>
    /// Pack = 1 and ByValArray give a fixed 256-byte layout matching the block buffer size.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    struct Blk
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = DecryptCommon.MAX_BLK_CHAR)]
        public Byte[] B00;
    }

    /// <summary>
    /// The three bytes read before a block's data; length counts the valid data bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    struct BlockHeader
    {
        public Byte specifier;       // Block specifier
        public Byte sequence;        // Block number
        public Byte length;          //# valid bytes in 'data'
    }

    /// <summary>
    /// Pack = 1 keeps the fields at the listed offsets, nine bytes in total.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    struct Block01
    {
        // The first block in a SAF containing encrypted system key data
        Byte source;			// S/W functional source	(0)
        Byte version;			// Version number			(1)
        Byte blk_nbr;			// Block number				(2)
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = DecryptCommon.MAX_DATE_CHAR)]
        Byte[] date;			// Date created				(3-5)
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = DecryptCommon.MAX_TIME_CHAR)]
        Byte[] time;			// Time created				(6-8)
    }

    /// <summary>
    /// Marshals to 26 bytes (3 + 7 + 16), and reordering fields changes which bytes system_id
    /// reads.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    struct Block03
    {
		// second block in a SAF containing encrypted system-id
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = DecryptCommon.MAX_ID_CHAR)]
		public Byte[] system_id;		// Unique system id			(0-2)
		public Byte trunk_type;			// MPT/Conv.				(3)
		public Byte connect_tone;		// Tone for automatic connect	(4)	
		public Byte amss_flag;			// Indicates if AMSS system (5)
		public Byte amss_site_id;		// Sent on outbound by AMSS site (6)
		public Byte freq_band;			// Site band in MHz			(7)
		public Byte splinter;			// MPT spectrum in use		(8)
		public Byte channel_no;			// Number of channels		(9)
		/// <summary>
		/// Eight channels of two bytes each, 16 bytes at offsets 10 to 25.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = DecryptCommon.MAX_CHANNEL_NO * DecryptCommon.CHANNEL_CHAR)]
		public Byte[] channel_list;		// Channel type/trunk group #- # is 1-relative	(10-25)
    }
}
