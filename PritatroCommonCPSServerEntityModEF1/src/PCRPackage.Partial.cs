/*
 * Defines PCRPackage, an Entity Framework entity derived from Software that adds one nullable
 * PackageGroup column and serves as the base of PCRFirmware and PCRCodeplug.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [Serializable]
    [KnownType(typeof(PCRFirmwareCodeplugPair))]
    [KnownType(typeof(PCRVoiceAnnouncement))]
    [KnownType(typeof(PCRFirmware))]
    [KnownType(typeof(PCRFirmwareSub))]
    [KnownType(typeof(PCRFirmwareCodeplugPairGroup))]
    [KnownType(typeof(PCRCodeplug))]
    [KnownType(typeof(PCRLanguagePack))]
    [EdmEntityType(NamespaceName = "Pritatro.CommonCPS.Server.EntityModel", Name = "PCRPackage")]
    [DataContract(IsReference = true)]
    public class PCRPackage : Software
    {
        private string _PackageGroup;

        /// <summary>
        /// Sets only the inherited SoftwareUuid and Timestamp, leaving PackageGroup null.
        /// </summary>
        public static PCRPackage CreatePCRPackage( string softwareUuid, byte[] timestamp)
        {
            PCRPackage pcrPackage = new PCRPackage();
            pcrPackage.SoftwareUuid = softwareUuid;
            pcrPackage.Timestamp = timestamp;
            return pcrPackage;
        }

        /// <summary>
        /// The setter reports the change around the write, and SetValidValue with true lets null
        /// through, matching IsNullable = true.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string PackageGroup
        {
            get { return _PackageGroup; }
            set
            {
                ReportPropertyChanging("PackageGroup");
                _PackageGroup = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PackageGroup");
            }
        }
    }
}
