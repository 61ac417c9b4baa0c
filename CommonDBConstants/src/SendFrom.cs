using System;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Indentify the which module called WSPCPS
    /// </summary>
    [Serializable]
    [DataContract]
    public enum SendFrom
    {
        /// <summary>
        /// RM called WSPCPS
        /// </summary>
        [EnumMember]
        RMServer = 0,
        /// <summary>
        /// Job called WSPCPS
        /// </summary>
        [EnumMember]
        JobServer 
    }
}
