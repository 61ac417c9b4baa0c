using System;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// Enumeration representing the status of a job
    /// </summary>
    [Serializable]
    public enum JobStatus
    {
        JOB_STATUS_PENDING = 0,
        JOB_STATUS_RUNNING = 1,
        JOB_STATUS_PERFORMED = 2,
        JOB_STATUS_FAILED = 3,
        JOB_STATUS_EXPIRED = 4,
        JOB_STATUS_CANCELED = 5,
        /// <summary>
        /// CREATED and SCHEDULED come after the final states, so numeric order does not follow a
        /// job's progress.
        /// </summary>
        JOB_STATUS_CREATED = 6,//job has been created in the system bu not runs yet..
        JOB_STATUS_SCHEDULED = 7//job has been created and scheduled to run in the future time..
    }
}
