/*
 * Serializable detail view of one job. It holds the job's identifiers and name, its creation date,
 * and its job and cruncher status as enums. It also carries the radio's device data, its codeplug
 * values and its Matrix2 settings, plus two nested KeySummary keys and a list of nested
 * TaskSummary entries. Nullable members let a value be absent instead of defaulting to 0 or false.
 * The #region blocks only group members and change nothing at runtime.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [Serializable]
    public class JobSummary
    {
        [DataMember]
        public string JobUuid { get; set; }
        [DataMember]
        public string JobName { get; set; }
        [DataMember]
        public DateTime CreatedDate { get; set; }
        [DataMember]
        public JobStatus JobStatus { get; set; }
        [DataMember]
        public CruncherStatus CruncherStatus { get; set; }
        [DataMember]
        public string RadioCurrentCodeplugUuid { get; set; }

        #region Device
        [DataMember]
        public string SerialNumber { get; set; }
        [DataMember]
        public string ModelNumber { get; set; }
        [DataMember]
        public string FirmwareVer { get; set; }
        #endregion

        [DataMember]
        public int? SessionID;
        [DataMember]
        public bool? Matrix2ARSSuppression { get; set; }
        [DataMember]
        public int? Matrix2SwitchoverDelayTimer { get; set; }
        [DataMember]
        public string PbaFileUuid { get; set; }


        #region Codeplug
        [DataMember]
        public string RadioAlias { get; set; }
        /// <summary>
        /// CAI and RadioID each have a Planning counterpart below, matching the PlanningCAI and
        /// PlanningRadioId members of MatrixRadioRequest.
        /// </summary>
        [DataMember]
        public int? CAI { get; set; }
        [DataMember]
        public int? RadioID { get; set; }
        [DataMember]
        public int? RegionName { get; set; }
        [DataMember]
        public int? PlanningCAI { get; set; }
        [DataMember]
        public int? PlanningRadioID { get; set; }
        #endregion

        /// <summary>
        /// Both key members are KeySummary objects and are null unless set.
        /// </summary>
        [DataMember]
        public KeySummary MatrixOTAPKey { get; set; }

        [DataMember]
        public KeySummary PlanningOTAPKey { get; set; }

        public List<TaskSummary> Tasks { get; set; }

        /// <summary>
        /// Each task entry pairs a TaskType with its parameters packed into a single string.
        /// </summary>
        [Serializable]
        public class TaskSummary
        {
            [DataMember]
            public TaskType TaskType { get; set; }
            [DataMember]
            public String Parameters { get; set; }
        }

        [DataMember]
        public string FeaturesExchangeData { get; set; }

        [DataMember]
        public string ForeignIP { get; set; }
    }
}
