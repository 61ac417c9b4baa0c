#pragma warning disable 1591

namespace Pritatro.CommonCPS.Server.EntityModel
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="APXDataProfile")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class APXDataProfile : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new APXDataProfile object.
        /// </summary>
        /// <param name="aPXDataProfileUuid">Initial value of the APXDataProfileUuid property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        public static APXDataProfile CreateAPXDataProfile(global::System.String aPXDataProfileUuid, global::System.Byte[] timestamp)
        {
            return new APXDataProfile {APXDataProfileUuid = aPXDataProfileUuid, Timestamp = timestamp};
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String APXDataProfileUuid
        {
            get
            {
                return this._APXDataProfileUuid;
            }
            set
            {
                if (this._APXDataProfileUuid != value)
                {
                    this.OnAPXDataProfileUuidChanging(value);
                    this.ReportPropertyChanging("APXDataProfileUuid");
                    this._APXDataProfileUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("APXDataProfileUuid");
                    this.OnAPXDataProfileUuidChanged();
                }
            }
        }
        private global::System.String _APXDataProfileUuid;
        partial void OnAPXDataProfileUuidChanging(global::System.String value);
        partial void OnAPXDataProfileUuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SoftwareUuid
        {
            get
            {
                return this._SoftwareUuid;
            }
            set
            {
                this.OnSoftwareUuidChanging(value);
                this.ReportPropertyChanging("SoftwareUuid");
                this._SoftwareUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SoftwareUuid");
                this.OnSoftwareUuidChanged();
            }
        }
        private global::System.String _SoftwareUuid;
        partial void OnSoftwareUuidChanging(global::System.String value);
        partial void OnSoftwareUuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AirInterfaceAddress
        {
            get
            {
                return this._AirInterfaceAddress;
            }
            set
            {
                this.OnAirInterfaceAddressChanging(value);
                this.ReportPropertyChanging("AirInterfaceAddress");
                this._AirInterfaceAddress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AirInterfaceAddress");
                this.OnAirInterfaceAddressChanged();
            }
        }
        private global::System.String _AirInterfaceAddress;
        partial void OnAirInterfaceAddressChanging(global::System.String value);
        partial void OnAirInterfaceAddressChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AstroBluetoothDunPeerIp
        {
            get
            {
                return this._AstroBluetoothDunPeerIp;
            }
            set
            {
                this.OnAstroBluetoothDunPeerIpChanging(value);
                this.ReportPropertyChanging("AstroBluetoothDunPeerIp");
                this._AstroBluetoothDunPeerIp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AstroBluetoothDunPeerIp");
                this.OnAstroBluetoothDunPeerIpChanged();
            }
        }
        private global::System.String _AstroBluetoothDunPeerIp;
        partial void OnAstroBluetoothDunPeerIpChanging(global::System.String value);
        partial void OnAstroBluetoothDunPeerIpChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AstroBluetoothDunSubscriberIp
        {
            get
            {
                return this._AstroBluetoothDunSubscriberIp;
            }
            set
            {
                this.OnAstroBluetoothDunSubscriberIpChanging(value);
                this.ReportPropertyChanging("AstroBluetoothDunSubscriberIp");
                this._AstroBluetoothDunSubscriberIp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AstroBluetoothDunSubscriberIp");
                this.OnAstroBluetoothDunSubscriberIpChanged();
            }
        }
        private global::System.String _AstroBluetoothDunSubscriberIp;
        partial void OnAstroBluetoothDunSubscriberIpChanging(global::System.String value);
        partial void OnAstroBluetoothDunSubscriberIpChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Boolean> InheritFlag
        {
            get
            {
                return this._InheritFlag;
            }
            set
            {
                this.OnInheritFlagChanging(value);
                this.ReportPropertyChanging("InheritFlag");
                this._InheritFlag = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("InheritFlag");
                this.OnInheritFlagChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _InheritFlag;
        partial void OnInheritFlagChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnInheritFlagChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.OnNameChanging(value);
                this.ReportPropertyChanging("Name");
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
                this.OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String PeerIP
        {
            get
            {
                return this._PeerIP;
            }
            set
            {
                this.OnPeerIPChanging(value);
                this.ReportPropertyChanging("PeerIP");
                this._PeerIP = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PeerIP");
                this.OnPeerIPChanged();
            }
        }
        private global::System.String _PeerIP;
        partial void OnPeerIPChanging(global::System.String value);
        partial void OnPeerIPChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SubscriberIP
        {
            get
            {
                return this._SubscriberIP;
            }
            set
            {
                this.OnSubscriberIPChanging(value);
                this.ReportPropertyChanging("SubscriberIP");
                this._SubscriberIP = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SubscriberIP");
                this.OnSubscriberIPChanged();
            }
        }
        private global::System.String _SubscriberIP;
        partial void OnSubscriberIPChanging(global::System.String value);
        partial void OnSubscriberIPChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> SystemType
        {
            get
            {
                return this._SystemType;
            }
            set
            {
                this.OnSystemTypeChanging(value);
                this.ReportPropertyChanging("SystemType");
                this._SystemType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SystemType");
                this.OnSystemTypeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _SystemType;
        partial void OnSystemTypeChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSystemTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TrunkingGroupIds
        {
            get
            {
                return this._TrunkingGroupIds;
            }
            set
            {
                this.OnTrunkingGroupIdsChanging(value);
                this.ReportPropertyChanging("TrunkingGroupIds");
                this._TrunkingGroupIds = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TrunkingGroupIds");
                this.OnTrunkingGroupIdsChanged();
            }
        }
        private global::System.String _TrunkingGroupIds;
        partial void OnTrunkingGroupIdsChanging(global::System.String value);
        partial void OnTrunkingGroupIdsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> PacketDataMode
        {
            get
            {
                return this._PacketDataMode;
            }
            set
            {
                this.OnPacketDataModeChanging(value);
                this.ReportPropertyChanging("PacketDataMode");
                this._PacketDataMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PacketDataMode");
                this.OnPacketDataModeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _PacketDataMode;
        partial void OnPacketDataModeChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnPacketDataModeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Boolean> NatEnable
        {
            get
            {
                return this._NatEnable;
            }
            set
            {
                this.OnNatEnableChanging(value);
                this.ReportPropertyChanging("NatEnable");
                this._NatEnable = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NatEnable");
                this.OnNatEnableChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _NatEnable;
        partial void OnNatEnableChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnNatEnableChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> BluetoothDunPeerIpAssignmentType
        {
            get
            {
                return this._BluetoothDunPeerIpAssignmentType;
            }
            set
            {
                this.OnBluetoothDunPeerIpAssignmentTypeChanging(value);
                this.ReportPropertyChanging("BluetoothDunPeerIpAssignmentType");
                this._BluetoothDunPeerIpAssignmentType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BluetoothDunPeerIpAssignmentType");
                this.OnBluetoothDunPeerIpAssignmentTypeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _BluetoothDunPeerIpAssignmentType;
        partial void OnBluetoothDunPeerIpAssignmentTypeChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnBluetoothDunPeerIpAssignmentTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ArsMode
        {
            get
            {
                return this._ArsMode;
            }
            set
            {
                this.OnArsModeChanging(value);
                this.ReportPropertyChanging("ArsMode");
                this._ArsMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ArsMode");
                this.OnArsModeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ArsMode;
        partial void OnArsModeChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnArsModeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String AutomaticRegistrationServerAddress
        {
            get
            {
                return this._AutomaticRegistrationServerAddress;
            }
            set
            {
                this.OnAutomaticRegistrationServerAddressChanging(value);
                this.ReportPropertyChanging("AutomaticRegistrationServerAddress");
                this._AutomaticRegistrationServerAddress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AutomaticRegistrationServerAddress");
                this.OnAutomaticRegistrationServerAddressChanged();
            }
        }
        private global::System.String _AutomaticRegistrationServerAddress;
        partial void OnAutomaticRegistrationServerAddressChanging(global::System.String value);
        partial void OnAutomaticRegistrationServerAddressChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] Timestamp
        {
            get
            {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._Timestamp);
            }
            set
            {
                this.OnTimestampChanging(value);
                this.ReportPropertyChanging("Timestamp");
                this._Timestamp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Timestamp");
                this.OnTimestampChanged();
            }
        }
        private global::System.Byte[] _Timestamp;
        partial void OnTimestampChanging(global::System.Byte[] value);
        partial void OnTimestampChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> OrderId
        {
            get
            {
                return this._OrderId;
            }
            set
            {
                this.OnOrderIdChanging(value);
                this.ReportPropertyChanging("OrderId");
                this._OrderId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OrderId");
                this.OnOrderIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _OrderId;
        partial void OnOrderIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnOrderIdChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_APXDataProfile_APXCodeplug", "APXCodeplug")]
        public APXCodeplug APXCodeplug
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<APXCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_APXDataProfile_APXCodeplug", "APXCodeplug").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<APXCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_APXDataProfile_APXCodeplug", "APXCodeplug").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<APXCodeplug> APXCodeplugReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<APXCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_APXDataProfile_APXCodeplug", "APXCodeplug");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<APXCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_APXDataProfile_APXCodeplug", "APXCodeplug", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="Device")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Radio))]
    public partial class Device : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Device object.
        /// </summary>
        /// <param name="deviceUuid">Initial value of the DeviceUuid property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        public static Device CreateDevice(global::System.String deviceUuid, global::System.String serialNumber, global::System.Byte[] timestamp)
        {
            return new Device {DeviceUuid = deviceUuid, SerialNumber = serialNumber, Timestamp = timestamp};
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DeviceUuid
        {
            get
            {
                return this._DeviceUuid;
            }
            set
            {
                if (this._DeviceUuid != value)
                {
                    this.OnDeviceUuidChanging(value);
                    this.ReportPropertyChanging("DeviceUuid");
                    this._DeviceUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("DeviceUuid");
                    this.OnDeviceUuidChanged();
                }
            }
        }
        private global::System.String _DeviceUuid;
        partial void OnDeviceUuidChanging(global::System.String value);
        partial void OnDeviceUuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String SerialNumber
        {
            get
            {
                return this._SerialNumber;
            }
            set
            {
                this.OnSerialNumberChanging(value);
                this.ReportPropertyChanging("SerialNumber");
                this._SerialNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("SerialNumber");
                this.OnSerialNumberChanged();
            }
        }
        private global::System.String _SerialNumber;
        partial void OnSerialNumberChanging(global::System.String value);
        partial void OnSerialNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ModelNumber
        {
            get
            {
                return this._ModelNumber;
            }
            set
            {
                this.OnModelNumberChanging(value);
                this.ReportPropertyChanging("ModelNumber");
                this._ModelNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ModelNumber");
                this.OnModelNumberChanged();
            }
        }
        private global::System.String _ModelNumber;
        partial void OnModelNumberChanging(global::System.String value);
        partial void OnModelNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] Timestamp
        {
            get
            {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._Timestamp);
            }
            set
            {
                this.OnTimestampChanging(value);
                this.ReportPropertyChanging("Timestamp");
                this._Timestamp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Timestamp");
                this.OnTimestampChanged();
            }
        }
        private global::System.Byte[] _Timestamp;
        partial void OnTimestampChanging(global::System.Byte[] value);
        partial void OnTimestampChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String GroupUuidCache
        {
            get
            {
                return this._GroupUuidCache;
            }
            set
            {
                this.OnGroupUuidCacheChanging(value);
                this.ReportPropertyChanging("GroupUuidCache");
                this._GroupUuidCache = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("GroupUuidCache");
                this.OnGroupUuidCacheChanged();
            }
        }
        private global::System.String _GroupUuidCache;
        partial void OnGroupUuidCacheChanging(global::System.String value);
        partial void OnGroupUuidCacheChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "DeviceGroup", "Group")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Group> Groups
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Group>("Pritatro.CommonCPS.Server.EntityModel.DeviceGroup", "Group");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Group>("Pritatro.CommonCPS.Server.EntityModel.DeviceGroup", "Group", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Codeplug_Device", "Codeplug")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Codeplug> Codeplugs
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Codeplug_Device", "Codeplug");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Codeplug_Device", "Codeplug", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Device_RadioFeature", "RadioFeature")]
        public global::System.Data.Objects.DataClasses.EntityCollection<RadioFeature> RadioFeatures
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RadioFeature>("Pritatro.CommonCPS.Server.EntityModel.FK_Device_RadioFeature", "RadioFeature");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RadioFeature>("Pritatro.CommonCPS.Server.EntityModel.FK_Device_RadioFeature", "RadioFeature", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="Radio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(APXRadio))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(MatrixRadio))]
    public partial class Radio : Device
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Radio object.
        /// </summary>
        /// <param name="deviceUuid">Initial value of the DeviceUuid property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        /// <param name="radioStatus">Initial value of the RadioStatus property.</param>
        public static Radio CreateRadio(global::System.String deviceUuid, global::System.String serialNumber, global::System.Byte[] timestamp, global::System.Int32 radioStatus)
        {
            return new Radio {DeviceUuid = deviceUuid, SerialNumber = serialNumber, Timestamp = timestamp, RadioStatus = radioStatus};
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String WorkingCodeplugUuid
        {
            get
            {
                return this._WorkingCodeplugUuid;
            }
            set
            {
                this.OnWorkingCodeplugUuidChanging(value);
                this.ReportPropertyChanging("WorkingCodeplugUuid");
                this._WorkingCodeplugUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WorkingCodeplugUuid");
                this.OnWorkingCodeplugUuidChanged();
            }
        }
        private global::System.String _WorkingCodeplugUuid;
        partial void OnWorkingCodeplugUuidChanging(global::System.String value);
        partial void OnWorkingCodeplugUuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CurrentCodeplugUuid
        {
            get
            {
                return this._CurrentCodeplugUuid;
            }
            set
            {
                this.OnCurrentCodeplugUuidChanging(value);
                this.ReportPropertyChanging("CurrentCodeplugUuid");
                this._CurrentCodeplugUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CurrentCodeplugUuid");
                this.OnCurrentCodeplugUuidChanged();
            }
        }
        private global::System.String _CurrentCodeplugUuid;
        partial void OnCurrentCodeplugUuidChanging(global::System.String value);
        partial void OnCurrentCodeplugUuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 RadioStatus
        {
            get
            {
                return this._RadioStatus;
            }
            set
            {
                this.OnRadioStatusChanging(value);
                this.ReportPropertyChanging("RadioStatus");
                this._RadioStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RadioStatus");
                this.OnRadioStatusChanged();
            }
        }
        private global::System.Int32 _RadioStatus;
        partial void OnRadioStatusChanging(global::System.Int32 value);
        partial void OnRadioStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String JobUuid
        {
            get
            {
                return this._JobUuid;
            }
            set
            {
                this.OnJobUuidChanging(value);
                this.ReportPropertyChanging("JobUuid");
                this._JobUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("JobUuid");
                this.OnJobUuidChanged();
            }
        }
        private global::System.String _JobUuid;
        partial void OnJobUuidChanging(global::System.String value);
        partial void OnJobUuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Comments
        {
            get
            {
                return this._Comments;
            }
            set
            {
                this.OnCommentsChanging(value);
                this.ReportPropertyChanging("Comments");
                this._Comments = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Comments");
                this.OnCommentsChanged();
            }
        }
        private global::System.String _Comments;
        partial void OnCommentsChanging(global::System.String value);
        partial void OnCommentsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ProductFamily
        {
            get
            {
                return this._ProductFamily;
            }
            set
            {
                this.OnProductFamilyChanging(value);
                this.ReportPropertyChanging("ProductFamily");
                this._ProductFamily = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProductFamily");
                this.OnProductFamilyChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ProductFamily;
        partial void OnProductFamilyChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnProductFamilyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> RegionName
        {
            get
            {
                return this._RegionName;
            }
            set
            {
                this.OnRegionNameChanging(value);
                this.ReportPropertyChanging("RegionName");
                this._RegionName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RegionName");
                this.OnRegionNameChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _RegionName;
        partial void OnRegionNameChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnRegionNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String HardwareUuid
        {
            get
            {
                return this._HardwareUuid;
            }
            set
            {
                this.OnHardwareUuidChanging(value);
                this.ReportPropertyChanging("HardwareUuid");
                this._HardwareUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HardwareUuid");
                this.OnHardwareUuidChanged();
            }
        }
        private global::System.String _HardwareUuid;
        partial void OnHardwareUuidChanging(global::System.String value);
        partial void OnHardwareUuidChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Radio_Codeplug", "Codeplug")]
        public Codeplug WorkingCodeplug
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Radio_Codeplug", "Codeplug").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Radio_Codeplug", "Codeplug").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Codeplug> WorkingCodeplugReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Radio_Codeplug", "Codeplug");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Radio_Codeplug", "Codeplug", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Radio_Job", "Job")]
        public Job Job
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Job>("Pritatro.CommonCPS.Server.EntityModel.FK_Radio_Job", "Job").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Job>("Pritatro.CommonCPS.Server.EntityModel.FK_Radio_Job", "Job").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Job> JobReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Job>("Pritatro.CommonCPS.Server.EntityModel.FK_Radio_Job", "Job");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Job>("Pritatro.CommonCPS.Server.EntityModel.FK_Radio_Job", "Job", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Job_Radio", "Job")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Job> Jobs
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Job>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_Radio", "Job");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Job>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_Radio", "Job", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Radio_CurrentCodeplug", "Codeplug")]
        public Codeplug CurrentCodeplug
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Radio_CurrentCodeplug", "Codeplug").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Radio_CurrentCodeplug", "Codeplug").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Codeplug> CurrentCodeplugReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Radio_CurrentCodeplug", "Codeplug");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Radio_CurrentCodeplug", "Codeplug", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="APXRadio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class APXRadio : Radio
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new APXRadio object.
        /// </summary>
        /// <param name="deviceUuid">Initial value of the DeviceUuid property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        /// <param name="radioStatus">Initial value of the RadioStatus property.</param>
        public static APXRadio CreateAPXRadio(global::System.String deviceUuid, global::System.String serialNumber, global::System.Byte[] timestamp, global::System.Int32 radioStatus)
        {
            return new APXRadio {DeviceUuid = deviceUuid, SerialNumber = serialNumber, Timestamp = timestamp, RadioStatus = radioStatus};
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ReadPassword
        {
            get
            {
                return this._ReadPassword;
            }
            set
            {
                this.OnReadPasswordChanging(value);
                this.ReportPropertyChanging("ReadPassword");
                this._ReadPassword = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ReadPassword");
                this.OnReadPasswordChanged();
            }
        }
        private global::System.String _ReadPassword;
        partial void OnReadPasswordChanging(global::System.String value);
        partial void OnReadPasswordChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ForeignIP
        {
            get
            {
                return this._ForeignIP;
            }
            set
            {
                this.OnForeignIPChanging(value);
                this.ReportPropertyChanging("ForeignIP");
                this._ForeignIP = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ForeignIP");
                this.OnForeignIPChanged();
            }
        }
        private global::System.String _ForeignIP;
        partial void OnForeignIPChanging(global::System.String value);
        partial void OnForeignIPChanged();

        #endregion

    }

    #endregion

    
}

#pragma warning restore 1591
