using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    public enum OrderOption
    {
        /// <summary>
        /// EnumMember marks these names for data contract serialization.
        /// </summary>
        [EnumMember]
        ASC,
        [EnumMember]
        DESC
    }

    public enum RMClientType
    {
        RadioManagementControl,
        JobProcessor,
        DeviceProgrammer
    }

    public enum TaskType
    {
        /// <summary>
        /// Explicit numbers keep task codes fixed; NONE at 5 is a placeholder, not a task.
        /// </summary>
        TASK_TYPE_SW_UPGRADE = 0,
        TASK_TYPE_CP_OVERRIDE = 1,
        TASK_TYPE_CP_UPLOAD = 2,
        TASK_TYPE_SWITCHOVER = 3,
        TASK_TYPE_WRITE_AND_SWITCHOVER = 4,
        TASK_TYPE_NONE = 5 // Only to initialize the task type while while run the job as the task type is ambiguous at that time.
    }

    public enum PACType
    {
        ASTRO,
        PCR,
        TETRA
    }

    public enum RadioStatus
    {
        New,
        Ready,
        Modified,
        SwitchoverRequired
    }
}
