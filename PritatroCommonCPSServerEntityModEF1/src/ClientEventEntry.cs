/*
 * Pairs an event kind with an untyped payload so both can travel as one data-contract value.
 * EventArgs is declared as object, so the serializer accepts only payload runtime types listed in
 * the KnownType attributes on this class. Any other payload type, such as a new entity or list
 * type, fails at serialization until it is added to that list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(Group))]
    [KnownType(typeof(MatrixRadio))]
    [KnownType(typeof(MatrixKey))]
    [KnownType(typeof(MatrixOTAPKey))]
    [KnownType(typeof(MatrixPrivacyKey))]
    [KnownType(typeof(MatrixSymmetricKey))]
    [KnownType(typeof(List<string>))]
    [KnownType(typeof(List<KeyValuePair<int, long>>))]
    [KnownType(typeof(KeyValuePair<string, List<string>>))]
    [KnownType(typeof(Device))]
    [KnownType(typeof(APXRadio))]
    [KnownType(typeof(APXRadioSystem))]
    [KnownType(typeof(List<APXRadioSystem>))]
    [KnownType(typeof(APXDataProfile))]
    [KnownType(typeof(List<APXDataProfile>))]
    [KnownType(typeof(MatrixTemplate))]
    [KnownType(typeof(APXTemplate))]
    [KnownType(typeof(Radio))]
    [KnownType(typeof(RadioFeatureObjs))]
    [KnownType(typeof(List<RadioFeatureSummary>))]
    [KnownType(typeof(List<RadioFeatureRequest>))]
    [KnownType(typeof(Template))]
    [KnownType(typeof(APXTemplateSummary))]
    [KnownType(typeof(MatrixTemplateSummary))]
    [KnownType(typeof(JobContainer))]
    [KnownType(typeof(Job))]
    [KnownType(typeof(JobSummary))]
    [KnownType(typeof(List<JobSummary>))]
    [KnownType(typeof(AssociationObjs))]
    [KnownType(typeof(GroupDeviceAssociationObjs))]
    public class ClientEventEntry
    {
        [DataMember]
        public ClientEventType EventType { get; set; }

        /// <summary>
        /// Holds whatever object the event carries; nothing here checks it, and its runtime type
        /// must be one of the known types above.
        /// </summary>
        [DataMember]
        public object EventArgs;

        /// <summary>
        /// Stores both arguments exactly as given, with no validation.
        /// </summary>
        public ClientEventEntry( ClientEventType eventType, object eventArgs )
        {
            this.EventType = eventType;
            this.EventArgs = eventArgs;
        }
    }

}
