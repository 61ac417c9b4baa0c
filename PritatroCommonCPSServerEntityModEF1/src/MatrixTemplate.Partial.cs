/*
 * Defines MatrixTemplate, an Entity Framework entity derived from Template, with scalar columns
 * backed by private fields and navigation properties that hold no state of their own. Every scalar
 * setter wraps the field write in ReportPropertyChanging and ReportPropertyChanged so the owning
 * ObjectContext records the edit, and passes the value through StructuralObject.SetValidValue
 * first. Navigation properties read and write through the entity's RelationshipManager, found by
 * full association name and target role name. DataContract with IsReference lets WCF carry shared
 * or cyclic object graphs, while the navigations marked XmlIgnore and SoapIgnore are left out of
 * XML and SOAP output.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Pritatro.CommonCPS.Server.EntityModel", Name = "MatrixTemplate")]
    public class MatrixTemplate : Template
    {
        /// <summary>
        /// Backing fields are only touched inside the property accessors below, so every change
        /// passes through the tracking calls.
        /// </summary>
        private string _CFS;
        private string _MatrixOTAPKeyUuid;
        private bool? _BluetoothEnable;
        private string _TanapaNo;
        private int? _LanguagePackFamily;
        private int? _RegionName;
        private string _CFSApplicationInformation;
        /// <summary>
        /// Non-nullable, so it reads 0 until assigned; the factory method takes it as a required
        /// argument.
        /// </summary>
        private int _FirmwareType;

        /// <summary>
        /// Builds a detached instance with the inherited SoftwareUuid and Timestamp and the
        /// non-nullable FirmwareType set; every other scalar stays null and every navigation empty.
        /// The assignments go through the property setters, so change notifications fire even
        /// before the object is attached to a context.
        /// </summary>
        public static MatrixTemplate CreateMatrixTemplate( string softwareUuid, byte[] timestamp, int firmwareType)
        {
            MatrixTemplate matrixTemplate = new MatrixTemplate();
            matrixTemplate.SoftwareUuid = softwareUuid;
            matrixTemplate.Timestamp = timestamp;
            matrixTemplate.FirmwareType = firmwareType;
            return matrixTemplate;
        }

        /// <summary>
        /// IsNullable = true in the mapping matches the true passed to SetValidValue, which lets a
        /// null string through instead of raising a constraint error; the other string properties
        /// follow the same pairing.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string CFS
        {
            get { return _CFS; }
            set
            {
                // Changing must be reported before the field is written and Changed after it, so
                // the tracker can capture the original value; the name string must match the
                // property name exactly or the notification points at the wrong member.
                ReportPropertyChanging("CFS");
                _CFS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CFS");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string MatrixOTAPKeyUuid
        {
            get { return _MatrixOTAPKeyUuid; }
            set
            {
                ReportPropertyChanging("MatrixOTAPKeyUuid");
                _MatrixOTAPKeyUuid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MatrixOTAPKeyUuid");
            }
        }

        /// <summary>
        /// For nullable value types the single-argument SetValidValue overload is used, which
        /// passes the value through unchanged, null included.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public bool? BluetoothEnable
        {
            get { return _BluetoothEnable; }
            set
            {
                ReportPropertyChanging("BluetoothEnable");
                _BluetoothEnable = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BluetoothEnable");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string TanapaNo
        {
            get { return _TanapaNo; }
            set
            {
                ReportPropertyChanging("TanapaNo");
                _TanapaNo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TanapaNo");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public int? LanguagePackFamily
        {
            get { return _LanguagePackFamily; }
            set
            {
                ReportPropertyChanging("LanguagePackFamily");
                _LanguagePackFamily = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LanguagePackFamily");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public int? RegionName
        {
            get { return _RegionName; }
            set
            {
                ReportPropertyChanging("RegionName");
                _RegionName = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RegionName");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string CFSApplicationInformation
        {
            get { return _CFSApplicationInformation; }
            set
            {
                ReportPropertyChanging("CFSApplicationInformation");
                _CFSApplicationInformation = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CFSApplicationInformation");
            }
        }

        /// <summary>
        /// The only scalar here mapped as not nullable, which is why it is a plain int rather than
        /// int?.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public int FirmwareType
        {
            get { return _FirmwareType; }
            set
            {
                ReportPropertyChanging("FirmwareType");
                _FirmwareType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FirmwareType");
            }
        }

        /// <summary>
        /// Single-valued navigation: the getter returns the Value of the EntityReference, which is
        /// null when no related key is attached or loaded, and assigning null removes the
        /// relationship.
        /// </summary>
        [EdmRelationshipNavigationProperty("Pritatro.CommonCPS.Server.EntityModel", "FK_TemplateMatrix_MatrixKey", "MatrixOTAPKey")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public MatrixOTAPKey MatrixOTAPKey
        {
            get
            {
                // The association name and role name must match the model metadata; the same pair
                // of strings appears in MatrixOTAPKeyReference, so a rename has to change both.
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedReference<MatrixOTAPKey>("Pritatro.CommonCPS.Server.EntityModel.FK_TemplateMatrix_MatrixKey", "MatrixOTAPKey").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedReference<MatrixOTAPKey>("Pritatro.CommonCPS.Server.EntityModel.FK_TemplateMatrix_MatrixKey", "MatrixOTAPKey").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself so callers can load it explicitly or inspect it;
        /// Browsable(false) keeps it out of designer property grids.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<MatrixOTAPKey> MatrixOTAPKeyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedReference<MatrixOTAPKey>("Pritatro.CommonCPS.Server.EntityModel.FK_TemplateMatrix_MatrixKey", "MatrixOTAPKey");
            }
            set
            {
                // A null value is ignored, leaving the current reference in place; a non-null one
                // is attached as this entity's reference through InitializeRelatedReference, as
                // happens when a deserialized reference object is handed back.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager
                        .InitializeRelatedReference<MatrixOTAPKey>("Pritatro.CommonCPS.Server.EntityModel.FK_TemplateMatrix_MatrixKey", "MatrixOTAPKey", value);
                }
            }
        }

        /// <summary>
        /// Collection navigation: the getter returns the live EntityCollection, so adding or
        /// removing items creates or deletes the relationship rather than copying data.
        /// </summary>
        [DataMember]
        [EdmRelationshipNavigationProperty("Pritatro.CommonCPS.Server.EntityModel", "TemplateMatrixPrivacyKey", "MatrixPrivacyKey")]
        [XmlIgnore]
        [SoapIgnore]
        public EntityCollection<MatrixPrivacyKey> MatrixPrivacyKeys
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedCollection<MatrixPrivacyKey>("Pritatro.CommonCPS.Server.EntityModel.TemplateMatrixPrivacyKey", "MatrixPrivacyKey");
            }
            set
            {
                // Null is ignored; a non-null collection is attached to this entity under the
                // association, the path taken when DataMember deserialization supplies the
                // collection.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager
                        .InitializeRelatedCollection<MatrixPrivacyKey>("Pritatro.CommonCPS.Server.EntityModel.TemplateMatrixPrivacyKey", "MatrixPrivacyKey", value);
                }
            }
        }

        /// <summary>
        /// Same collection pattern, under the MatrixTemplatePCRVoiceAnnouncement association.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Pritatro.CommonCPS.Server.EntityModel", "MatrixTemplatePCRVoiceAnnouncement", "PCRVoiceAnnouncement")]
        public EntityCollection<PCRVoiceAnnouncement> PCRVoiceAnnouncements
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedCollection<PCRVoiceAnnouncement>("Pritatro.CommonCPS.Server.EntityModel.MatrixTemplatePCRVoiceAnnouncement", "PCRVoiceAnnouncement");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager
                        .InitializeRelatedCollection<PCRVoiceAnnouncement>("Pritatro.CommonCPS.Server.EntityModel.MatrixTemplatePCRVoiceAnnouncement", "PCRVoiceAnnouncement", value);
                }
            }
        }

        /// <summary>
        /// Same collection pattern, under the MatrixTemplatePCRLanguagePack association.
        /// </summary>
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Pritatro.CommonCPS.Server.EntityModel", "MatrixTemplatePCRLanguagePack", "PCRLanguagePack")]
        [SoapIgnore]
        public EntityCollection<PCRLanguagePack> PCRLanguagePacks
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedCollection<PCRLanguagePack>("Pritatro.CommonCPS.Server.EntityModel.MatrixTemplatePCRLanguagePack", "PCRLanguagePack");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager
                        .InitializeRelatedCollection<PCRLanguagePack>("Pritatro.CommonCPS.Server.EntityModel.MatrixTemplatePCRLanguagePack", "PCRLanguagePack", value);
                }
            }
        }

        /// <summary>
        /// Same collection pattern, under the TemplateMatrixRASKey association.
        /// </summary>
        [SoapIgnore]
        [DataMember]
        [XmlIgnore]
        [EdmRelationshipNavigationProperty("Pritatro.CommonCPS.Server.EntityModel", "TemplateMatrixRASKey", "MatrixRASKey")]
        public EntityCollection<MatrixRASKey> MatrixRASKeys
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedCollection<MatrixRASKey>("Pritatro.CommonCPS.Server.EntityModel.TemplateMatrixRASKey", "MatrixRASKey");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager
                        .InitializeRelatedCollection<MatrixRASKey>("Pritatro.CommonCPS.Server.EntityModel.TemplateMatrixRASKey", "MatrixRASKey", value);
                }
            }
        }

        /// <summary>
        /// Same collection pattern, under the TemplateMatrixSymmetricKey association.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Pritatro.CommonCPS.Server.EntityModel", "TemplateMatrixSymmetricKey", "MatrixSymmetricKey")]
        public EntityCollection<MatrixSymmetricKey> MatrixSymmetricKeys
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedCollection<MatrixSymmetricKey>("Pritatro.CommonCPS.Server.EntityModel.TemplateMatrixSymmetricKey", "MatrixSymmetricKey");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager
                        .InitializeRelatedCollection<MatrixSymmetricKey>("Pritatro.CommonCPS.Server.EntityModel.TemplateMatrixSymmetricKey", "MatrixSymmetricKey", value);
                }
            }
        }
    }
}
