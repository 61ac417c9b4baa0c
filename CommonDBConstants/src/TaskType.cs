namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Values follow declaration order from zero. TASK_TYPE_NONE is 8, not 0, so a
    /// default-initialized TaskType is TASK_TYPE_SW_UPGRADE rather than NONE. TASK_TYPE_EXECUTE
    /// follows NONE as 9.
    /// </summary>
    public enum TaskType
    {
        /// <summary>
        /// Task type is sw upgrade
        /// </summary>
        TASK_TYPE_SW_UPGRADE = 0,

        /// <summary>
        /// Task type is cp ovewrite
        /// </summary>
        TASK_TYPE_CP_OVERRIDE,

        /// <summary>
        /// Task type is cp upload.
        /// </summary>
        TASK_TYPE_CP_UPLOAD,

        /// <summary>
        /// Task type is switchover.
        /// </summary>
        TASK_TYPE_SWITCHOVER,

        /// <summary>
        /// First task type is for common programming and second task type is common programming switchover.
        /// This type is only valid for PCG.
        /// </summary>
        TASK_TYPE_WRITE_AND_SWITCHOVER,

        /// <summary>
        /// Task type is sw recover.
        /// </summary>
        TASK_TYPE_SW_RECOVER,

        /// <summary>
        /// Task type is update serial number.
        /// </summary>
        TASK_TYPE_UPDATE_SERIAL_NUMBER,

        /// <summary>
        /// Task type is cbi override.
        /// </summary>
        TASK_TYPE_CBI_PROGRAM,

        /// <summary>
        /// Task type is invaild.
        /// </summary>
        TASK_TYPE_NONE,

        /// <summary>
        /// Task type is execute.
        /// </summary>
        TASK_TYPE_EXECUTE,
    }
}
