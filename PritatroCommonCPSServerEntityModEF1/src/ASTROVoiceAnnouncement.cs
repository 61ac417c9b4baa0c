/*
 * Maps the model's ASTROVoiceAnnouncement entity type onto a change-tracked subclass of
 * ASTROPackage. It adds a nullable reference count and package name and version strings. Each
 * setter brackets its validated write with a Changing and Changed report to the object context and
 * with partial hooks. Linked APXTemplate entities are kept by the relationship manager under the
 * APXTemplateASTROVoiceAnnouncement relationship.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for ASTROVoiceAnnouncement in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="ASTROVoiceAnnouncement")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ASTROVoiceAnnouncement : ASTROPackage
    {
        #region Factory Method
        /// <summary>
        /// Create a new ASTROVoiceAnnouncement object.
        /// </summary>
        /// <param name="softwareUuid">Initial value of the SoftwareUuid property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        public static ASTROVoiceAnnouncement CreateASTROVoiceAnnouncement(global::System.String softwareUuid, global::System.Byte[] timestamp)
        {
            // Just SoftwareUuid and Timestamp are filled, and the three properties declared here
            // stay null.
            ASTROVoiceAnnouncement aSTROVoiceAnnouncement = new ASTROVoiceAnnouncement();
            aSTROVoiceAnnouncement.SoftwareUuid = softwareUuid;
            aSTROVoiceAnnouncement.Timestamp = timestamp;
            return aSTROVoiceAnnouncement;
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// This ReferenceCount has its own backing field, apart from the ones on ASTROFirmware and
        /// ASTROLanguagePack.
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
                // Nullable<int> goes through the overload without a nullability flag, so null is
                // accepted as is.
                _ReferenceCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReferenceCount");
                OnReferenceCountChanged();
            }
        }
        private Nullable<global::System.Int32> _ReferenceCount;
        partial void OnReferenceCountChanging(Nullable<global::System.Int32> value);
        partial void OnReferenceCountChanged();
    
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
                // Passing true lets PackageName be cleared to null, as IsNullable=true allows.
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
        /// There are no comments for APXTemplates in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "APXTemplateASTROVoiceAnnouncement", "APXTemplate")]
        public EntityCollection<APXTemplate> APXTemplates
        {
            get
            {
                // This relationship name has no FK_ prefix, unlike the one ASTROLanguagePack uses
                // to reach APXTemplate. A template's link here is a different relationship from
                // its link to a language pack.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<APXTemplate>("Pritatro.CommonCPS.Server.EntityModel.APXTemplateASTROVoiceAnnouncement", "APXTemplate");
            }
            set
            {
                // A null assignment is ignored, so the existing collection stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<APXTemplate>("Pritatro.CommonCPS.Server.EntityModel.APXTemplateASTROVoiceAnnouncement", "APXTemplate", value);
                }
            }
        }

        #endregion

    }
}
