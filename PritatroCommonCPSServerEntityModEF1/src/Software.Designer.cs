namespace Pritatro.CommonCPS.Server.EntityModel {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    #region 'PCRFirmwareCodeplugPair' EntityType
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="PCRFirmwareCodeplugPair")]
    public class PCRFirmwareCodeplugPair : PCRPackage
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new 'PCRFirmwareCodeplugPair' object.
        /// </summary>
        /// <param name="softwareUuid">Initial value of the SoftwareUuid property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        public static PCRFirmwareCodeplugPair CreatePCRFirmwareCodeplugPair(global::System.String softwareUuid, global::System.Byte[] timestamp)
        {
            PCRFirmwareCodeplugPair pCRFirmwareCodeplugPair = new PCRFirmwareCodeplugPair();
            pCRFirmwareCodeplugPair.SoftwareUuid = softwareUuid;
            pCRFirmwareCodeplugPair.Timestamp = timestamp;
            return pCRFirmwareCodeplugPair;
        }
        #endregion
        
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FirmwareUuid
        {
            get
            {
                return _FirmwareUuid;
            }
            set
            {
                ReportPropertyChanging("FirmwareUuid");
                _FirmwareUuid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirmwareUuid");
            }
        }
        private global::System.String _FirmwareUuid;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CodeplugUuid
        {
            get
            {
                return _CodeplugUuid;
            }
            set
            {
                ReportPropertyChanging("CodeplugUuid");
                _CodeplugUuid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CodeplugUuid");
            }
        }
        private global::System.String _CodeplugUuid;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String GroupUuid
        {
            get
            {
                return _GroupUuid;
            }
            set
            {
                ReportPropertyChanging("GroupUuid");
                _GroupUuid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("GroupUuid");
            }
        }
        private global::System.String _GroupUuid;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_PCRFirmwareCodeplugPair_PCRCodeplug", "PCRCodeplug")]
        public PCRCodeplug PCRCodeplug
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PCRCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRCodeplug", "PCRCodeplug").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PCRCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRCodeplug", "PCRCodeplug").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PCRCodeplug> PCRCodeplugReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PCRCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRCodeplug", "PCRCodeplug");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PCRCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRCodeplug", "PCRCodeplug", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_PCRFirmwareCodeplugPair_PCRFirmware", "PCRFirmware")]
        public PCRFirmware PCRFirmware
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PCRFirmware>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRFirmware", "PCRFirmware").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PCRFirmware>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRFirmware", "PCRFirmware").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PCRFirmware> PCRFirmwareReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PCRFirmware>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRFirmware", "PCRFirmware");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PCRFirmware>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRFirmware", "PCRFirmware", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_PCRFirmwareCodeplugPair_PCRFirmwareCodeplugPairGroup", "PCRFirmwareCodeplugPairGroup")]
        public PCRFirmwareCodeplugPairGroup PCRFirmwareCodeplugPairGroup
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PCRFirmwareCodeplugPairGroup>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRFirmwareCodeplugPairGroup", "PCRFirmwareCodeplugPairGroup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PCRFirmwareCodeplugPairGroup>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRFirmwareCodeplugPairGroup", "PCRFirmwareCodeplugPairGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PCRFirmwareCodeplugPairGroup> PCRFirmwareCodeplugPairGroupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PCRFirmwareCodeplugPairGroup>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRFirmwareCodeplugPairGroup", "PCRFirmwareCodeplugPairGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PCRFirmwareCodeplugPairGroup>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRFirmwareCodeplugPairGroup", "PCRFirmwareCodeplugPairGroup", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_MatrixCodeplug_PCRFirmwareCodeplugPair", "MatrixCodeplug")]
        public EntityCollection<MatrixCodeplug> MatrixCodeplugs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MatrixCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_MatrixCodeplug_PCRFirmwareCodeplugPair", "MatrixCodeplug");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MatrixCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_MatrixCodeplug_PCRFirmwareCodeplugPair", "MatrixCodeplug", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
    #region 'PCRFirmwareCodeplugPairGroup' EntityType
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="PCRFirmwareCodeplugPairGroup")]
    public class PCRFirmwareCodeplugPairGroup : PCRPackage
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new 'PCRFirmwareCodeplugPairGroup' object.
        /// </summary>
        /// <param name="softwareUuid">Initial value of the SoftwareUuid property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        public static PCRFirmwareCodeplugPairGroup CreatePCRFirmwareCodeplugPairGroup(global::System.String softwareUuid, global::System.Byte[] timestamp)
        {
            PCRFirmwareCodeplugPairGroup pCRFirmwareCodeplugPairGroup = new PCRFirmwareCodeplugPairGroup();
            pCRFirmwareCodeplugPairGroup.SoftwareUuid = softwareUuid;
            pCRFirmwareCodeplugPairGroup.Timestamp = timestamp;
            return pCRFirmwareCodeplugPairGroup;
        }
        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PackageName
        {
            get
            {
                return _PackageName;
            }
            set
            {
                ReportPropertyChanging("PackageName");
                _PackageName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PackageName");
            }
        }
        private global::System.String _PackageName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("FirmwareVersion");
                _FirmwareVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirmwareVersion");
            }
        }
        private global::System.String _FirmwareVersion;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("CodeplugVersion");
                _CodeplugVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CodeplugVersion");
            }
        }
        private global::System.String _CodeplugVersion;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Size
        {
            get
            {
                return _Size;
            }
            set
            {
                ReportPropertyChanging("Size");
                _Size = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Size");
            }
        }
        private global::System.String _Size;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ReferenceCount
        {
            get
            {
                return _ReferenceCount;
            }
            set
            {
                ReportPropertyChanging("ReferenceCount");
                _ReferenceCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReferenceCount");
            }
        }
        private global::System.Nullable<global::System.Int32> _ReferenceCount;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Region
        {
            get
            {
                return _Region;
            }
            set
            {
                ReportPropertyChanging("Region");
                _Region = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Region");
            }
        }
        private global::System.Nullable<global::System.Int32> _Region;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsUpdating
        {
            get
            {
                return _IsUpdating;
            }
            set
            {
                ReportPropertyChanging("IsUpdating");
                _IsUpdating = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsUpdating");
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsUpdating;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_PCRFirmwareCodeplugPair_PCRFirmwareCodeplugPairGroup", "PCRFirmwareCodeplugPair")]
        public EntityCollection<PCRFirmwareCodeplugPair> PCRFirmwareCodeplugPairs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PCRFirmwareCodeplugPair>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRFirmwareCodeplugPairGroup", "PCRFirmwareCodeplugPair");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PCRFirmwareCodeplugPair>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRFirmwareCodeplugPairGroup", "PCRFirmwareCodeplugPair", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
    #region 'PCRFirmwareSub' EntityType
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="PCRFirmwareSub")]
    public class PCRFirmwareSub : PCRPackage
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new 'PCRFirmwareSub' object.
        /// </summary>
        /// <param name="softwareUuid">Initial value of the SoftwareUuid property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        public static PCRFirmwareSub CreatePCRFirmwareSub(global::System.String softwareUuid, global::System.Byte[] timestamp)
        {
            PCRFirmwareSub pCRFirmwareSub = new PCRFirmwareSub();
            pCRFirmwareSub.SoftwareUuid = softwareUuid;
            pCRFirmwareSub.Timestamp = timestamp;
            return pCRFirmwareSub;
        }
        #endregion
        
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FirmwareUuid
        {
            get
            {
                return _FirmwareUuid;
            }
            set
            {
                ReportPropertyChanging("FirmwareUuid");
                _FirmwareUuid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirmwareUuid");
            }
        }
        private global::System.String _FirmwareUuid;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_PCRFirmwareSub_PCRFirmware", "PCRFirmware")]
        public PCRFirmware PCRFirmware
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PCRFirmware>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareSub_PCRFirmware", "PCRFirmware").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PCRFirmware>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareSub_PCRFirmware", "PCRFirmware").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PCRFirmware> PCRFirmwareReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PCRFirmware>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareSub_PCRFirmware", "PCRFirmware");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PCRFirmware>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareSub_PCRFirmware", "PCRFirmware", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
    #region 'PCRLanguagePack' EntityType
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="PCRLanguagePack")]
    public class PCRLanguagePack : PCRPackage
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new 'PCRLanguagePack' object.
        /// </summary>
        /// <param name="softwareUuid">Initial value of the SoftwareUuid property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        public static PCRLanguagePack CreatePCRLanguagePack(global::System.String softwareUuid, global::System.Byte[] timestamp)
        {
            PCRLanguagePack pCRLanguagePack = new PCRLanguagePack();
            pCRLanguagePack.SoftwareUuid = softwareUuid;
            pCRLanguagePack.Timestamp = timestamp;
            return pCRLanguagePack;
        }
        #endregion
        
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PackageName
        {
            get
            {
                return _PackageName;
            }
            set
            {
                ReportPropertyChanging("PackageName");
                _PackageName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PackageName");
            }
        }
        private global::System.String _PackageName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PackageID
        {
            get
            {
                return _PackageID;
            }
            set
            {
                ReportPropertyChanging("PackageID");
                _PackageID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PackageID");
            }
        }
        private global::System.String _PackageID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PackageVersion
        {
            get
            {
                return _PackageVersion;
            }
            set
            {
                ReportPropertyChanging("PackageVersion");
                _PackageVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PackageVersion");
            }
        }
        private global::System.String _PackageVersion;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ReferenceCount
        {
            get
            {
                return _ReferenceCount;
            }
            set
            {
                ReportPropertyChanging("ReferenceCount");
                _ReferenceCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReferenceCount");
            }
        }
        private global::System.Nullable<global::System.Int32> _ReferenceCount;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> LanguagePackFamily
        {
            get
            {
                return _LanguagePackFamily;
            }
            set
            {
                ReportPropertyChanging("LanguagePackFamily");
                _LanguagePackFamily = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LanguagePackFamily");
            }
        }
        private global::System.Nullable<global::System.Int32> _LanguagePackFamily;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "MatrixTemplatePCRLanguagePack", "MatrixTemplate")]
        public EntityCollection<MatrixTemplate> MatrixTemplates
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MatrixTemplate>("Pritatro.CommonCPS.Server.EntityModel.MatrixTemplatePCRLanguagePack", "MatrixTemplate");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MatrixTemplate>("Pritatro.CommonCPS.Server.EntityModel.MatrixTemplatePCRLanguagePack", "MatrixTemplate", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
    #region 'PCRVoiceAnnouncement' EntityType
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="PCRVoiceAnnouncement")]
    public class PCRVoiceAnnouncement : PCRPackage
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new 'PCRVoiceAnnouncement' object.
        /// </summary>
        /// <param name="softwareUuid">Initial value of the SoftwareUuid property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        public static PCRVoiceAnnouncement CreatePCRVoiceAnnouncement(global::System.String softwareUuid, global::System.Byte[] timestamp)
        {
            PCRVoiceAnnouncement pCRVoiceAnnouncement = new PCRVoiceAnnouncement();
            pCRVoiceAnnouncement.SoftwareUuid = softwareUuid;
            pCRVoiceAnnouncement.Timestamp = timestamp;
            return pCRVoiceAnnouncement;
        }
        #endregion
        
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PackageName
        {
            get
            {
                return _PackageName;
            }
            set
            {
                ReportPropertyChanging("PackageName");
                _PackageName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PackageName");
            }
        }
        private global::System.String _PackageName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ReferenceCount
        {
            get
            {
                return _ReferenceCount;
            }
            set
            {
                ReportPropertyChanging("ReferenceCount");
                _ReferenceCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReferenceCount");
            }
        }
        private global::System.Nullable<global::System.Int32> _ReferenceCount;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "MatrixTemplatePCRVoiceAnnouncement", "MatrixTemplate")]
        public EntityCollection<MatrixTemplate> MatrixTemplates
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MatrixTemplate>("Pritatro.CommonCPS.Server.EntityModel.MatrixTemplatePCRVoiceAnnouncement", "MatrixTemplate");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MatrixTemplate>("Pritatro.CommonCPS.Server.EntityModel.MatrixTemplatePCRVoiceAnnouncement", "MatrixTemplate", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
}
