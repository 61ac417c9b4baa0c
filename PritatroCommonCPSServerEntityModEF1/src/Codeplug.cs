/*
 * Defines a Codeplug entity for the Entity Framework object context, built on the Software base
 * type and also serializable as a data contract. Scalar properties hold version, alias, UUID,
 * firmware, change and last-programmed values in private fields. Every setter follows the same
 * sequence so the context's change tracker sees each edit. The Template and Device properties are
 * not stored in fields: they read and write through the entity's RelationshipManager along the
 * FK_Codeplug_Template and FK_Codeplug_Device associations. KnownType lets the data contract
 * serializer handle APXCodeplug and MatrixCodeplug instances where a Codeplug is declared.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="Codeplug")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(APXCodeplug))]
    [KnownType(typeof(MatrixCodeplug))]
    public partial class Codeplug : Software
    {
        #region Factory Method
        /// <summary>
        /// Create a new Codeplug object.
        /// </summary>
        /// <param name="softwareUuid">Initial value of the SoftwareUuid property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        public static Codeplug CreateCodeplug(global::System.String softwareUuid, global::System.Byte[] timestamp)
        {
            // The factory sets only the two values it is given. Every property in this class
            // starts as null, and the Template and Device references start empty.
            Codeplug codeplug = new Codeplug();
            codeplug.SoftwareUuid = softwareUuid;
            codeplug.Timestamp = timestamp;
            return codeplug;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// IsNullable=true matches the Nullable&lt;int&gt; type, so null is a valid stored value
        /// and means no RM version is recorded.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> RMVersion
        {
            get
            {
                return _RMVersion;
            }
            set
            {
                // The setter order matters. The partial Changing hook runs first, and
                // ReportPropertyChanging then lets the tracker capture the old value. The field is
                // assigned, and ReportPropertyChanged marks the property modified. Without the two
                // Report calls, the context would not see the edit and would not persist it.
                OnRMVersionChanging(value);
                ReportPropertyChanging("RMVersion");
                // SetValidValue on a nullable int passes the value through, including null.
                _RMVersion = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RMVersion");
                OnRMVersionChanged();
            }
        }
        private Nullable<global::System.Int32> _RMVersion;
        /// <summary>
        /// If no other part of this partial class implements these hooks, the calls to them in the
        /// setter are dropped and have no effect.
        /// </summary>
        partial void OnRMVersionChanging(Nullable<global::System.Int32> value);
        partial void OnRMVersionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CodeplugVersion
        {
            get
            {
                return _CodeplugVersion;
            }
            set
            {
                OnCodeplugVersionChanging(value);
                ReportPropertyChanging("CodeplugVersion");
                // The second argument, true, allows null. With false, SetValidValue would reject a
                // null string, so this must stay consistent with IsNullable in the attribute.
                _CodeplugVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CodeplugVersion");
                OnCodeplugVersionChanged();
            }
        }
        private global::System.String _CodeplugVersion;
        partial void OnCodeplugVersionChanging(global::System.String value);
        partial void OnCodeplugVersionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RadioAlias
        {
            get
            {
                return _RadioAlias;
            }
            set
            {
                OnRadioAliasChanging(value);
                ReportPropertyChanging("RadioAlias");
                // The alias follows the same null-permitting rule as the other string columns.
                _RadioAlias = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RadioAlias");
                OnRadioAliasChanged();
            }
        }
        private global::System.String _RadioAlias;
        partial void OnRadioAliasChanging(global::System.String value);
        partial void OnRadioAliasChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TemplateUuid
        {
            get
            {
                return _TemplateUuid;
            }
            set
            {
                OnTemplateUuidChanging(value);
                ReportPropertyChanging("TemplateUuid");
                // This scalar is stored separately from the Template navigation property below.
                // Setting one here does not change the other in the shown code.
                _TemplateUuid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TemplateUuid");
                OnTemplateUuidChanged();
            }
        }
        private global::System.String _TemplateUuid;
        partial void OnTemplateUuidChanging(global::System.String value);
        partial void OnTemplateUuidChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DeviceUuid
        {
            get
            {
                return _DeviceUuid;
            }
            set
            {
                OnDeviceUuidChanging(value);
                ReportPropertyChanging("DeviceUuid");
                // Like TemplateUuid, this value is held apart from the Device reference; assigning
                // it does not touch the relationship.
                _DeviceUuid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DeviceUuid");
                OnDeviceUuidChanged();
            }
        }
        private global::System.String _DeviceUuid;
        partial void OnDeviceUuidChanging(global::System.String value);
        partial void OnDeviceUuidChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FirmwareVersion
        {
            get
            {
                return _FirmwareVersion;
            }
            set
            {
                OnFirmwareVersionChanging(value);
                ReportPropertyChanging("FirmwareVersion");
                _FirmwareVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirmwareVersion");
                OnFirmwareVersionChanged();
            }
        }
        private global::System.String _FirmwareVersion;
        partial void OnFirmwareVersionChanging(global::System.String value);
        partial void OnFirmwareVersionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ChangeIndicator
        {
            get
            {
                return _ChangeIndicator;
            }
            set
            {
                OnChangeIndicatorChanging(value);
                ReportPropertyChanging("ChangeIndicator");
                // The indicator is nullable, so null is a distinct state from zero.
                _ChangeIndicator = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChangeIndicator");
                OnChangeIndicatorChanged();
            }
        }
        private Nullable<global::System.Int32> _ChangeIndicator;
        partial void OnChangeIndicatorChanging(Nullable<global::System.Int32> value);
        partial void OnChangeIndicatorChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastProgrammedDate
        {
            get
            {
                return _LastProgrammedDate;
            }
            set
            {
                OnLastProgrammedDateChanging(value);
                ReportPropertyChanging("LastProgrammedDate");
                // The value is stored as given; any time zone handling happens outside this
                // setter.
                _LastProgrammedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastProgrammedDate");
                OnLastProgrammedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _LastProgrammedDate;
        partial void OnLastProgrammedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnLastProgrammedDateChanged();
        #endregion
    
    
        #region Navigation Properties
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related Template out of XML and SOAP output, while
        /// DataMember keeps it in data contract output. There, IsReference=true lets shared or
        /// circular references serialize once.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Codeplug_Template", "Template")]
        public Pritatro.CommonCPS.Server.EntityModel.Template Template
        {
            get
            {
                // The getter looks up the reference by the association's full name and the target
                // role, Template, then returns whatever entity it currently holds. That is null
                // when nothing is related or the related entity has not been brought into the
                // context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Pritatro.CommonCPS.Server.EntityModel.Template>("Pritatro.CommonCPS.Server.EntityModel.FK_Codeplug_Template", "Template").Value;
            }
            // Assigning through the reference's Value changes the relationship in the context;
            // setting null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Pritatro.CommonCPS.Server.EntityModel.Template>("Pritatro.CommonCPS.Server.EntityModel.FK_Codeplug_Template", "Template").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Pritatro.CommonCPS.Server.EntityModel.Template> TemplateReference
        {
            get
            {
                // Returns the EntityReference itself rather than the entity, so callers can
                // inspect its state or load it explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Pritatro.CommonCPS.Server.EntityModel.Template>("Pritatro.CommonCPS.Server.EntityModel.FK_Codeplug_Template", "Template");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null one is handed to InitializeRelatedReference, which attaches a reference
                // object supplied from outside, such as one rebuilt by deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Pritatro.CommonCPS.Server.EntityModel.Template>("Pritatro.CommonCPS.Server.EntityModel.FK_Codeplug_Template", "Template", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Codeplug_Device", "Device")]
        public Pritatro.CommonCPS.Server.EntityModel.Device Device
        {
            get
            {
                // Resolved through the Device association in the same way as Template. The getter
                // returns null when no Device is present in the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Pritatro.CommonCPS.Server.EntityModel.Device>("Pritatro.CommonCPS.Server.EntityModel.FK_Codeplug_Device", "Device").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Pritatro.CommonCPS.Server.EntityModel.Device>("Pritatro.CommonCPS.Server.EntityModel.FK_Codeplug_Device", "Device").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Pritatro.CommonCPS.Server.EntityModel.Device> DeviceReference
        {
            get
            {
                // Exposes the Device EntityReference so its loaded state can be checked or changed
                // without going through the entity value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Pritatro.CommonCPS.Server.EntityModel.Device>("Pritatro.CommonCPS.Server.EntityModel.FK_Codeplug_Device", "Device");
            }
            set
            {
                // As with TemplateReference, null is skipped, so this setter cannot be used to
                // clear the Device relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Pritatro.CommonCPS.Server.EntityModel.Device>("Pritatro.CommonCPS.Server.EntityModel.FK_Codeplug_Device", "Device", value);
                }
            }
        }
        #endregion
    }
}
