/*
 * Maps the model's ASTROFirmware entity type onto a change-tracked class that derives from
 * ASTROPackage and adds nullable version strings, an integer flag, a reference count and package
 * name and version fields. Every scalar setter runs the same sequence: a partial Changing hook,
 * ReportPropertyChanging, a validated write to the private field, ReportPropertyChanged, then a
 * partial Changed hook. That sequence lets the object context see each write. Related APXCodeplug
 * entities are not held in a field; they are fetched through the relationship manager under
 * FK_APXCodeplug_ASTROFirmware. The factory fills only the inherited SoftwareUuid and Timestamp.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for ASTROFirmware in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="ASTROFirmware")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ASTROFirmware : ASTROPackage
    {
        #region Factory Method
        /// <summary>
        /// Create a new ASTROFirmware object.
        /// </summary>
        /// <param name="softwareUuid">Initial value of the SoftwareUuid property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        public static ASTROFirmware CreateASTROFirmware(global::System.String softwareUuid, global::System.Byte[] timestamp)
        {
            // The factory builds an object that is not attached to any context and sets just the
            // two values it takes. Every property declared in this class is nullable, so each one
            // stays null until it is assigned.
            ASTROFirmware aSTROFirmware = new ASTROFirmware();
            aSTROFirmware.SoftwareUuid = softwareUuid;
            aSTROFirmware.Timestamp = timestamp;
            return aSTROFirmware;
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// IsNullable=true here agrees with the Nullable&lt;int&gt; type, so a missing column value
        /// comes back as null rather than 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> HfwsFlag
        {
            get
            {
                return _HfwsFlag;
            }
            set
            {
                // The Changing hook receives the incoming value while the old one is still stored.
                // A hook that throws stops the setter before anything is reported or written.
                OnHfwsFlagChanging(value);
                // This notification must come before the field is overwritten, so that change
                // tracking sees the value being replaced. Moving it after the assignment would
                // hide the original value.
                ReportPropertyChanging("HfwsFlag");
                // There is no equality check. Assigning 5 over an existing 5 still runs both hooks
                // and both notifications.
                _HfwsFlag = StructuralObject.SetValidValue(value);
                // Both Changed calls come after the write, so a handler or the OnHfwsFlagChanged
                // hook reads the new value through the property.
                ReportPropertyChanged("HfwsFlag");
                OnHfwsFlagChanged();
            }
        }
        private Nullable<global::System.Int32> _HfwsFlag;
        /// <summary>
        /// Each property has a bodiless Changing and Changed pair. A partial method that is never
        /// given a body has its calls dropped, so these hooks add no work until someone implements
        /// them.
        /// </summary>
        partial void OnHfwsFlagChanging(Nullable<global::System.Int32> value);
        partial void OnHfwsFlagChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DspVersion
        {
            get
            {
                return _DspVersion;
            }
            set
            {
                OnDspVersionChanging(value);
                ReportPropertyChanging("DspVersion");
                // The true argument tells SetValidValue that null is acceptable, matching
                // IsNullable=true on the attribute. Non-nullable columns such as Group.Name pass
                // false instead.
                _DspVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DspVersion");
                OnDspVersionChanged();
            }
        }
        private global::System.String _DspVersion;
        partial void OnDspVersionChanging(global::System.String value);
        partial void OnDspVersionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SoftwareVersion
        {
            get
            {
                return _SoftwareVersion;
            }
            set
            {
                OnSoftwareVersionChanging(value);
                ReportPropertyChanging("SoftwareVersion");
                // Like every string property in this class, SoftwareVersion is written with
                // nullability allowed. Assigning null is therefore a normal way to clear it.
                _SoftwareVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SoftwareVersion");
                OnSoftwareVersionChanged();
            }
        }
        private global::System.String _SoftwareVersion;
        partial void OnSoftwareVersionChanging(global::System.String value);
        partial void OnSoftwareVersionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MaceFlashVersion
        {
            get
            {
                return _MaceFlashVersion;
            }
            set
            {
                OnMaceFlashVersionChanging(value);
                ReportPropertyChanging("MaceFlashVersion");
                _MaceFlashVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MaceFlashVersion");
                OnMaceFlashVersionChanged();
            }
        }
        private global::System.String _MaceFlashVersion;
        partial void OnMaceFlashVersionChanging(global::System.String value);
        partial void OnMaceFlashVersionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PsdtVersion
        {
            get
            {
                return _PsdtVersion;
            }
            set
            {
                OnPsdtVersionChanging(value);
                ReportPropertyChanging("PsdtVersion");
                _PsdtVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PsdtVersion");
                OnPsdtVersionChanged();
            }
        }
        private global::System.String _PsdtVersion;
        partial void OnPsdtVersionChanging(global::System.String value);
        partial void OnPsdtVersionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OptBrdHwHostVersion
        {
            get
            {
                return _OptBrdHwHostVersion;
            }
            set
            {
                OnOptBrdHwHostVersionChanging(value);
                ReportPropertyChanging("OptBrdHwHostVersion");
                _OptBrdHwHostVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OptBrdHwHostVersion");
                OnOptBrdHwHostVersionChanged();
            }
        }
        private global::System.String _OptBrdHwHostVersion;
        partial void OnOptBrdHwHostVersionChanging(global::System.String value);
        partial void OnOptBrdHwHostVersionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ConBrdHwHostVersion
        {
            get
            {
                return _ConBrdHwHostVersion;
            }
            set
            {
                OnConBrdHwHostVersionChanging(value);
                ReportPropertyChanging("ConBrdHwHostVersion");
                _ConBrdHwHostVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ConBrdHwHostVersion");
                OnConBrdHwHostVersionChanged();
            }
        }
        private global::System.String _ConBrdHwHostVersion;
        partial void OnConBrdHwHostVersionChanging(global::System.String value);
        partial void OnConBrdHwHostVersionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TargetModel
        {
            get
            {
                return _TargetModel;
            }
            set
            {
                OnTargetModelChanging(value);
                ReportPropertyChanging("TargetModel");
                _TargetModel = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TargetModel");
                OnTargetModelChanged();
            }
        }
        private global::System.String _TargetModel;
        partial void OnTargetModelChanging(global::System.String value);
        partial void OnTargetModelChanged();
    
        /// <summary>
        /// ASTROLanguagePack and ASTROVoiceAnnouncement each declare their own ReferenceCount with
        /// a separate backing field. ASTROPackage itself declares only PackageDescription.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ReferenceCount
        {
            get
            {
                return _ReferenceCount;
            }
            set
            {
                OnReferenceCountChanging(value);
                ReportPropertyChanging("ReferenceCount");
                // The single-argument SetValidValue overload is used for Nullable<int>, because
                // nullability is already carried by the type.
                _ReferenceCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReferenceCount");
                OnReferenceCountChanged();
            }
        }
        private Nullable<global::System.Int32> _ReferenceCount;
        partial void OnReferenceCountChanging(Nullable<global::System.Int32> value);
        partial void OnReferenceCountChanged();
    
        /// <summary>
        /// PackageName and PackageVersion appear with identical code in all three ASTROPackage
        /// subclasses shown. Any change to their mapping needs to be made in each of them.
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
                OnPackageNameChanging(value);
                ReportPropertyChanging("PackageName");
                _PackageName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PackageName");
                OnPackageNameChanged();
            }
        }
        private global::System.String _PackageName;
        partial void OnPackageNameChanging(global::System.String value);
        partial void OnPackageNameChanged();
    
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
                OnPackageVersionChanging(value);
                ReportPropertyChanging("PackageVersion");
                _PackageVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PackageVersion");
                OnPackageVersionChanged();
            }
        }
        private global::System.String _PackageVersion;
        partial void OnPackageVersionChanging(global::System.String value);
        partial void OnPackageVersionChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for APXCodeplugs in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_APXCodeplug_ASTROFirmware", "APXCodeplug")]
        public EntityCollection<APXCodeplug> APXCodeplugs
        {
            get
            {
                // Every read asks the relationship manager for the APXCodeplug end of
                // FK_APXCodeplug_ASTROFirmware. Related codeplugs therefore live in relationship
                // state, not in this object. XmlIgnore and SoapIgnore keep them out of XML and
                // SOAP output, while DataMember keeps them for the data contract serializer.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<APXCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_APXCodeplug_ASTROFirmware", "APXCodeplug");
            }
            set
            {
                // Assigning null is silently ignored and leaves the current collection in place.
                // Only a non-null collection is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<APXCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_APXCodeplug_ASTROFirmware", "APXCodeplug", value);
                }
            }
        }

        #endregion

    }
}
