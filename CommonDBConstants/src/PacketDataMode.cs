using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// With DataContract on the enum, only members marked EnumMember serialize; an unmarked member
    /// fails at serialization.
    /// </summary>
    [DataContract]
    public enum PacketDataMode
    {
        /// <summary>
        /// FNE - Fixed Network Equipment
        /// </summary>
        [EnumMember]
        FNE = 0,

        /// <summary>
        /// Repeated
        /// </summary>
        [EnumMember]
        REPEATED = 1,

        /// <summary>
        /// DIRECT
        /// </summary>
        [EnumMember]
        DIRECT = 2,
    }
}
