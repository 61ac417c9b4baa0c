/*
 * Defines PCRCodeplug, an Entity Framework entity derived from PCRPackage that adds nullable
 * string and int columns and a collection of PCRFirmwareCodeplugPair rows. Each scalar setter
 * reports the change to the tracker around the field write, and the collection is kept in the
 * RelationshipManager under the FK_PCRFirmwareCodeplugPair_PCRCodeplug association rather than in
 * a field.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [Serializable]
    [EdmEntityType(NamespaceName = "Pritatro.CommonCPS.Server.EntityModel", Name = "PCRCodeplug")]
    [DataContract(IsReference = true)]
    public class PCRCodeplug : PCRPackage
    {
        private string _ModelNo;
        private string _TanapaNo;
        private int? _Region;
        private string _PackageVersion;

        /// <summary>
        /// Sets only the inherited SoftwareUuid and Timestamp; all columns declared here start out
        /// null and the pair collection empty.
        /// </summary>
        public static PCRCodeplug CreatePCRCodeplug(string softwareUuid, byte[] timestamp)
        {
            PCRCodeplug pcrcodeplug = new PCRCodeplug();
            pcrcodeplug.SoftwareUuid = softwareUuid;
            pcrcodeplug.Timestamp = timestamp;
            return pcrcodeplug;
        }

        /// <summary>
        /// The true argument to SetValidValue allows null, matching IsNullable = true; the other
        /// string properties here work the same way.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ModelNo
        {
            get { return _ModelNo; }
            set
            {
                ReportPropertyChanging("ModelNo");
                _ModelNo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ModelNo");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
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

        /// <summary>
        /// Nullable int passed through the single-argument SetValidValue overload, so null is
        /// stored as is.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public int? Region
        {
            get { return _Region; }
            set
            {
                ReportPropertyChanging("Region");
                _Region = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Region");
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

        /// <summary>
        /// Pairs are reached from this side through the codeplug association; PCRFirmware reaches
        /// the same entity type through its own association, so the two navigations use different
        /// name strings.
        /// </summary>
        [EdmRelationshipNavigationProperty("Pritatro.CommonCPS.Server.EntityModel", "FK_PCRFirmwareCodeplugPair_PCRCodeplug", "PCRFirmwareCodeplugPair")]
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        public EntityCollection<PCRFirmwareCodeplugPair> PCRFirmwareCodeplugPairs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedCollection<PCRFirmwareCodeplugPair>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRCodeplug", "PCRFirmwareCodeplugPair");
            }
            set
            {
                // Null is ignored; a non-null collection, such as one produced by deserialization,
                // is attached to this entity under the association.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager
                        .InitializeRelatedCollection<PCRFirmwareCodeplugPair>("Pritatro.CommonCPS.Server.EntityModel.FK_PCRFirmwareCodeplugPair_PCRCodeplug", "PCRFirmwareCodeplugPair", value);
                }
            }
        }
    }

}
