using System;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Package checking results combination flags.
    /// </summary>
    [DataContract]
    [Flags]
    public enum PackageCheckResult
    {
        /// <summary>
        /// No flags are enabled.
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Voice Announcement package is matched.
        /// </summary>
        [EnumMember]
        VAPackageMatched = 1,

        /// <summary>
        /// Language package is matched.
        /// </summary>
        [EnumMember]
        LPPackageMatched = 2,

        /// <summary>
        /// TTS package is matched.
        /// </summary>
        [EnumMember]
        TTSPackageMatched = 4
    }
}
