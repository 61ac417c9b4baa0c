using System;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// Enumeration representing the status of cruncher
    /// </summary>
    [Serializable]
    public enum CruncherStatus
    {
        /// <summary>
        /// NONE is 0, the value an unset CruncherStatus takes.
        /// </summary>
        NONE =0,
        AWAITING_PRE_CHECK = 1,
        PRE_CHECKING = 2,
        POPULATING = 3,
        AWAITING_SWITCH_OVER = 4,
        AWAITING_POPULATION = 5
    }
}
