/*
 * Maps the ASTROPackage entity type, which derives from Software and is the shared base of
 * ASTROFirmware, ASTROLanguagePack and ASTROVoiceAnnouncement. It adds one nullable
 * PackageDescription column with change-tracked writes. Its three KnownType attributes let the
 * data contract serializer recognise those subclasses wherever an ASTROPackage is expected.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for ASTROPackage in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="ASTROPackage")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownTypeAttribute(typeof(ASTROFirmware))]
    [KnownTypeAttribute(typeof(ASTROLanguagePack))]
    [KnownTypeAttribute(typeof(ASTROVoiceAnnouncement))]
    public partial class ASTROPackage : Software
    {
        #region Factory Method
        /// <summary>
        /// Create a new ASTROPackage object.
        /// </summary>
        /// <param name="softwareUuid">Initial value of the SoftwareUuid property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        public static ASTROPackage CreateASTROPackage(global::System.String softwareUuid, global::System.Byte[] timestamp)
        {
            // The factory sets only the SoftwareUuid and Timestamp inherited from Software.
            ASTROPackage aSTROPackage = new ASTROPackage();
            aSTROPackage.SoftwareUuid = softwareUuid;
            aSTROPackage.Timestamp = timestamp;
            return aSTROPackage;
        }
        #endregion

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PackageDescription
        {
            get
            {
                return _PackageDescription;
            }
            set
            {
                OnPackageDescriptionChanging(value);
                ReportPropertyChanging("PackageDescription");
                // Null is allowed, in line with IsNullable=true.
                _PackageDescription = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PackageDescription");
                OnPackageDescriptionChanged();
            }
        }
        private global::System.String _PackageDescription;
        partial void OnPackageDescriptionChanging(global::System.String value);
        partial void OnPackageDescriptionChanged();

        #endregion

    }
}
