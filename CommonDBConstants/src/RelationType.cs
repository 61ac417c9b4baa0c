using System;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Specify type of relationship.
    /// </summary>
    [Serializable]
    public enum RelationType
    {
        /// <summary>
        /// Regular relationship.
        /// </summary>
        RegularRefer=0,
        /// <summary>
        /// Global Refer relationship
        /// </summary>
        GlobalRefer,         
        /// <summary>
        /// Containment relation
        /// </summary>
        Contain
    }
}
