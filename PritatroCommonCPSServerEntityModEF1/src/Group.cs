/*
 * Maps the Group entity type, keyed by GroupUuid, onto a change-tracked class that forms a
 * self-referencing hierarchy. FK_GroupParentChild supplies both ends: ChildGroups reads the Group1
 * role and ParentGroup reads the Group role. Devices comes from the DeviceGroup relationship.
 * Scalar setters bracket each validated write with Changing and Changed reports, while the
 * navigation properties read and write through the relationship manager. DataContract
 * IsReference=true makes the serializer preserve object identity, so a group reachable from both
 * its parent and its children is written once.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for Pritatro.CommonCPS.Server.EntityModel.Group in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="Group")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Group : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new Group object.
        /// </summary>
        /// <param name="groupUuid">Initial value of the GroupUuid property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        public static Group CreateGroup(global::System.String groupUuid, global::System.String name, global::System.Byte[] timestamp)
        {
            // The factory sets the three properties whose attributes declare IsNullable=false.
            // ParentGroupUuid stays null.
            Group group = new Group();
            group.GroupUuid = groupUuid;
            group.Name = name;
            group.Timestamp = timestamp;
            return group;
        }
        #endregion

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String GroupUuid
        {
            get
            {
                return _GroupUuid;
            }
            set
            {
                // The key setter returns without reporting anything when the new value equals the
                // current one.
                if (_GroupUuid != value)
                {
                    OnGroupUuidChanging(value);
                    ReportPropertyChanging("GroupUuid");
                    // false rejects null for the key.
                    _GroupUuid = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("GroupUuid");
                    OnGroupUuidChanged();
                }
            }
        }
        private global::System.String _GroupUuid;
        partial void OnGroupUuidChanging(global::System.String value);
        partial void OnGroupUuidChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Name is non-nullable, so false is passed. This is the same rule the attribute
                // declares.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte[] Timestamp
        {
            get
            {
                // Timestamp is read through GetValidValue rather than returned straight from the
                // field.
                return StructuralObject.GetValidValue(_Timestamp);
            }
            set
            {
                OnTimestampChanging(value);
                ReportPropertyChanging("Timestamp");
                _Timestamp = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Timestamp");
                OnTimestampChanged();
            }
        }
        private global::System.Byte[] _Timestamp;
        partial void OnTimestampChanging(global::System.Byte[] value);
        partial void OnTimestampChanged();
    
        /// <summary>
        /// ParentGroupUuid is an ordinary scalar. Setting it does not change ParentGroup, which is
        /// changed only through the relationship manager.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ParentGroupUuid
        {
            get
            {
                return _ParentGroupUuid;
            }
            set
            {
                OnParentGroupUuidChanging(value);
                ReportPropertyChanging("ParentGroupUuid");
                _ParentGroupUuid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ParentGroupUuid");
                OnParentGroupUuidChanged();
            }
        }
        private global::System.String _ParentGroupUuid;
        partial void OnParentGroupUuidChanging(global::System.String value);
        partial void OnParentGroupUuidChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for ChildGroups in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_GroupParentChild", "Group1")]
        public EntityCollection<Group> ChildGroups
        {
            get
            {
                // Children are the Group1 end of FK_GroupParentChild. Each child's ParentGroup
                // reads the Group end of that same relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Group>("Pritatro.CommonCPS.Server.EntityModel.FK_GroupParentChild", "Group1");
            }
            set
            {
                // A null assignment is ignored and the current collection is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Group>("Pritatro.CommonCPS.Server.EntityModel.FK_GroupParentChild", "Group1", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for ParentGroup in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_GroupParentChild", "Group")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public Group ParentGroup
        {
            get
            {
                // The getter returns the Value of the EntityReference for the Group role. It is
                // null when no parent entity is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Group>("Pritatro.CommonCPS.Server.EntityModel.FK_GroupParentChild", "Group").Value;
            }
            // The setter writes Value directly with no null check, so assigning null sets the
            // parent reference to null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Group>("Pritatro.CommonCPS.Server.EntityModel.FK_GroupParentChild", "Group").Value = value;
            }
        }
    
        /// <summary>
        /// There are no comments for ParentGroup in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Group> ParentGroupReference
        {
            // This exposes the EntityReference itself rather than its Value.
            // BrowsableAttribute(false) hides it from designer property grids.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Group>("Pritatro.CommonCPS.Server.EntityModel.FK_GroupParentChild", "Group");
            }
            set
            {
                // Null is ignored here, unlike in ParentGroup's setter. A non-null reference is
                // passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Group>("Pritatro.CommonCPS.Server.EntityModel.FK_GroupParentChild", "Group", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for Devices in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "DeviceGroup", "Device")]
        public EntityCollection<Device> Devices
        {
            get
            {
                // Devices come from the Device end of the DeviceGroup relationship and are not
                // stored in this object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Device>("Pritatro.CommonCPS.Server.EntityModel.DeviceGroup", "Device");
            }
            set
            {
                // Assigning null leaves the existing collection unchanged.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Device>("Pritatro.CommonCPS.Server.EntityModel.DeviceGroup", "Device", value);
                }
            }
        }

        #endregion

    }
}
