/*
 * Lists product families as single-bit flags, so a set of families fits in one int, and tags each
 * family with a DefinedPACType value. DataContract and EnumMember let the values cross a
 * serialization boundary.
 */
using System;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    [DataContract]
    [Flags]
    public enum ProductFamily
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        [DefinedPACType(PACType.ASTRO)]
        APX = (1 << 0),
        [EnumMember]
        [DefinedPACType(PACType.PCR)]
        Matrix = (1 << 1),
        [EnumMember]
        [DefinedPACType(PACType.PCR)]
        Paradise = (1 << 2),
        [EnumMember]
        [DefinedPACType(PACType.PCR)]
        Phoenix = (1 << 3),
        [EnumMember]
        [DefinedPACType(PACType.PCR)]
        MatrixRepeater = (1 << 4),
        [EnumMember]
        [DefinedPACType(PACType.PCR)]
        ParadiseRepeater = (1 << 5),
        [EnumMember]
        [DefinedPACType(PACType.MIXED)]
        Denali = (1 << 6),
        [EnumMember]
        [DefinedPACType(PACType.PCR)]
        ParadiseLight = (1 << 7),
        [EnumMember]
        [DefinedPACType(PACType.PBB)]
        PBB = (1 << 8),
        [EnumMember]
        [DefinedPACType(PACType.PCR)]
        DMR3Controller = (1 << 9),
        [EnumMember]
        [DefinedPACType(PACType.PCR)]
        MNIS = (1 << 10),
        [EnumMember]
        [DefinedPACType(PACType.PCR)]
        VRC = (1 << 11),
        [EnumMember]
        [DefinedPACType(PACType.ASTRO)]
        AMP = (1 << 12),
        [EnumMember]
        [DefinedPACType(PACType.PCR)]
        ParadisePrime = (1 << 13),
        /// <summary>
        /// Any is 0x7FFFFFFF, which is every bit except the sign bit, so it covers each family
        /// above and any added bit up to 1 &lt;&lt; 30. For example, Any &amp; Matrix equals
        /// Matrix.
        /// </summary>
        [EnumMember]
        Any = 0x7FFFFFFF
    }
}
