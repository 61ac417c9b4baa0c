/*
 * Data-contract containers that bundle several entities, or a set of identifiers, into one
 * serializable value. EntityObjs holds an untyped list, so each element must be one of the types
 * named in its KnownType attributes. The other classes carry plain identifier strings, an
 * association kind or lists of feature summaries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(MatrixRadio))]
    [KnownType(typeof(MatrixKey))]
    [KnownType(typeof(Device))]
    [KnownType(typeof(APXRadio))]
    [KnownType(typeof(Radio))]
    [KnownType(typeof(Group))]
    public class EntityObjs
    {
        /// <summary>
        /// The constructor creates the list so a new instance never has a null list.
        /// DataContractSerializer does not run constructors, so a received instance can still hold
        /// null if the member is absent.
        /// </summary>
        public EntityObjs()
        {
            this.objs = new List<object>();
        }

        [DataMember]
        public List<object> objs { get; set; }
    }

    [Serializable]
    [DataContract]
    public class GroupDeviceAssociationObjs
    {
        public GroupDeviceAssociationObjs()
        {
        }
        [DataMember]
        public string groupUuid { get; set; }
        [DataMember]
        public string groupUuidTo { get; set; }
        [DataMember]
        public string deviceUuid { get; set; }
    }

    [Serializable]
    [DataContract]
    public class AssociationObjs
    {
        public AssociationObjs()
        {
        }
        [DataMember]
        public AssociationType AssociationType
        {
            get;
            set;
        }

        [DataMember]
        public string PCRFirmwareUuid
        {
            get;
            set;
        }

        /// <summary>
        /// The serialized member name comes from this property name, so renaming PCRCodeplugUudi
        /// changes the data contract.
        /// </summary>
        [DataMember]
        public string PCRCodeplugUudi
        {
            get;
            set;
        }

        
    }

    /// <summary>
    /// No constructor, so all three lists and GroupUUID stay null until they are assigned.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RadioFeatureObjs
    {
        [DataMember]
        public List<RadioFeatureSummary> CreatedList
        {
            get;
            set;
        }
        [DataMember]
        public List<RadioFeatureSummary> RemovedList
        {
            get;
            set;
        }
        [DataMember]
        public List<RadioFeatureSummary> UpdatedList
        {
            get;
            set;
        }
        [DataMember]
        public string GroupUUID
        {
            get;
            set;
        }

    }
}
