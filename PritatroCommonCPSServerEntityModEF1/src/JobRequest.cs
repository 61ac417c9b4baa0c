/*
 * Input shape for creating a job: a name, job type, product family, optional schedule window,
 * transport and Matrix settings, and the radios (as UUID strings) and tasks it applies to.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    public class JobRequest
    {
        [DataMember]
        public string JobName { get; set; }
        [DataMember]
        public JobType JobType { get; set; }
        [DataMember]
        public ProductFamily RadioProductFamily { get; set; }
        [DataMember]
        public DateTime? ScheduleStartDate { get; set; }
        [DataMember]
        public DateTime? ScheduleEndDate { get; set; }

        [DataMember]
        public TransportPreference TransportPreference { get; set; }

        [DataMember]
        public int MatrixSwitchoverDelayTimer { get; set; }

        [DataMember]
        public bool MatrixARSSuppression { get; set; }
        /// <summary>
        /// RadioUuids and Tasks have no initializer, so they are null until a caller or the
        /// deserializer sets them.
        /// </summary>
        [DataMember]
        public List<string> RadioUuids { get; set; }
        [DataMember]
        public List<Task> Tasks { get; set; }
    }
}
