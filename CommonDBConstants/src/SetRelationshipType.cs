using System;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Summary description for SetRelationshipType.
    /// </summary>
    [Serializable]
    public enum SetRelationshipType 
    { 
        /// <summary>
        /// SameConfig is zero, so a default-initialized value means SameConfig.
        /// </summary>
        SameConfig=0,
        Refer
    };
}
