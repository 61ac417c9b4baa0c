/*
 * Defines PCRFirmware, an Entity Framework entity derived from PCRPackage with nullable package
 * name, version, description and update-flag columns. Scalar setters report changes to the tracker
 * before and after writing, using SetValidValue to admit nulls. Two collections,
 * PCRFirmwareCodeplugPair and PCRFirmwareSub, live in the RelationshipManager under their own
 * associations and are exposed to WCF through DataMember but hidden from XML and SOAP
 * serialization.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [Serializable]
    [EdmEntityType(NamespaceName = "Pritatro.CommonCPS.Server.EntityModel", Name = "PCRFirmware")]
    [DataContract(IsReference = true)]
    public class PCRFirmware : PCRPackage
    {
        private string _PackageName;
        private string _PackageVersion;
        private string _PackageDescription;
        /// <summary>
        /// Nullable bool, so three states are stored: true, false and unset.
        /// </summary>
        private bool? _IsUpdating;

        /// <summary>
        /// Sets only the inherited SoftwareUuid and Timestamp; every column declared here starts
        /// null and both collections empty.
        /// </summary>
        public static PCRFirmware CreatePCRFirmware(string softwareUuid, byte[] timestamp)
        {
            PCRFirmware pcrFirmware = new PCRFirmware();
            pcrFirmware.SoftwareUuid = softwareUuid;
            pcrFirmware.Timestamp = timestamp;
            return pcrFirmware;
        }

        /// <summary>
        /// The true passed to SetValidValue lets a null string through, matching IsNullable = true
        /// in the mapping; PackageVersion and PackageDescription follow the same pattern.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string PackageName
        {
            get { return _PackageName; }
            set
            {
                ReportPropertyChanging("PackageName");
                _PackageName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PackageName");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string PackageVersion
        {
            get { return _PackageVersion; }
            set
            {
                ReportPropertyChanging("PackageVersion");
                _PackageVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PackageVersion");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string PackageDescription
        {
            get { return _PackageDescription; }
            set
            {
                ReportPropertyChanging("PackageDescription");
                _PackageDescription = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PackageDescription");
            }
        }

        /// <summary>
        /// The single-argument SetValidValue overload returns the bool? unchanged, null included.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public bool? IsUpdating
        {
            get { return _IsUpdating; }
            set
            {
                ReportPropertyChanging("IsUpdating");
                _IsUpdating = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsUpdating");
            }
        }

        /// <summary>
        /// Uses the firmware-side association FK_PCRFirmwareCodeplugPair_PCRFirmware; PCRCodeplug
        /// reaches the same pair type through a different association, so the name strings are not
        /// interchangeable.
        /// </summary>
        [DataMember]
        [EdmRelationshipNavigationProperty("Pritatro.CommonCPS.Server.EntityModel", "FK_PCRFirmwareCodeplugPair_PCRFirmware", "PCRFirmwareCodeplugPair")]
        [XmlIgnore]
        [SoapIgnore]
        public EntityCollection<PCRFirmwareCodeplugPair> PCRFirmwareCodeplugPairs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedCollection<PCRFirmwareCodeplugPair>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRFirmware", "PCRFirmwareCodeplugPair");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager
                        .InitializeRelatedCollection<PCRFirmwareCodeplugPair>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRFirmware", "PCRFirmwareCodeplugPair", value);
                }
            }
        }

        /// <summary>
        /// Live EntityCollection: adding or removing items changes the relationship tracked by the
        /// context instead of copying data.
        /// </summary>
        [EdmRelationshipNavigationProperty("Pritatro.CommonCPS.Server.EntityModel", "FK_PCRFirmwareSub_PCRFirmware", "PCRFirmwareSub")]
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        public EntityCollection<PCRFirmwareSub> PCRFirmwareSubs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedCollection<PCRFirmwareSub>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareSub_PCRFirmware", "PCRFirmwareSub");
            }
            set
            {
                // A null value is ignored; a non-null collection is attached to this entity
                // through InitializeRelatedCollection.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager
                        .InitializeRelatedCollection<PCRFirmwareSub>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareSub_PCRFirmware", "PCRFirmwareSub", value);
                }
            }
        }
    }
}
