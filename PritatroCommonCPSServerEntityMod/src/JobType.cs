using System;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    // Copied from the older entity model (026 Enums.cs), which this assembly replaces.
    [Serializable]
    public enum JobType
    {
        /// <summary>
        /// The numbers are written into serialized data. Keep each one unchanged and give new
        /// members new numbers.
        /// </summary>
        Read = 0,
        WriteNoSwitchover = 1,
        WriteWithSwitchover = 2,
        Switchover = 3
    }
}
