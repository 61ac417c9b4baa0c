/*
 * Entity Framework subtype of Codeplug that adds a radio's addresses and identifiers and a single
 * reference to a PCRFirmwareCodeplugPair. Its scalar setters report each change to the tracking
 * context and accept null for every column they add; the pair is reached through the
 * RelationshipManager rather than a stored field.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Codeplug of a Matrix radio (table MatrixCodeplug).
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="MatrixCodeplug")]
    public partial class MatrixCodeplug : Codeplug
    {
        /// <summary>
        /// Sets only SoftwareUuid and Timestamp; SubscriberIP, AccessoryIP, RadioId, CAI and the
        /// pair reference stay null.
        /// </summary>
        public static MatrixCodeplug CreateMatrixCodeplug(global::System.String softwareUuid, global::System.Byte[] timestamp)
        {
            MatrixCodeplug matrixCodeplug = new MatrixCodeplug();
            matrixCodeplug.SoftwareUuid = softwareUuid;
            matrixCodeplug.Timestamp = timestamp;
            return matrixCodeplug;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SubscriberIP
        {
            get { return _SubscriberIP; }
            set
            {
                ReportPropertyChanging("SubscriberIP");
                // Both addresses are kept as strings; no format check is made here, so any text,
                // or null, is stored as given.
                _SubscriberIP = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SubscriberIP");
            }
        }
        private global::System.String _SubscriberIP;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AccessoryIP
        {
            get { return _AccessoryIP; }
            set
            {
                ReportPropertyChanging("AccessoryIP");
                _AccessoryIP = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AccessoryIP");
            }
        }
        private global::System.String _AccessoryIP;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> RadioId
        {
            get { return _RadioId; }
            set
            {
                ReportPropertyChanging("RadioId");
                // RadioId and CAI are nullable ints, so zero is stored as a real value and stays
                // distinct from null.
                _RadioId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RadioId");
            }
        }
        private Nullable<global::System.Int32> _RadioId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CAI
        {
            get { return _CAI; }
            set
            {
                ReportPropertyChanging("CAI");
                _CAI = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CAI");
            }
        }
        private Nullable<global::System.Int32> _CAI;

        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_MatrixCodeplug_PCRFirmwareCodeplugPair", "PCRFirmwareCodeplugPair")]
        public PCRFirmwareCodeplugPair PCRFirmwareCodeplugPair
        {
            get
            {
                // Returns the Value of the EntityReference for this relationship; it is null when
                // no pair is related or none has been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PCRFirmwareCodeplugPair>("Pritatro.CommonCPS.Server.EntityModel.FK_MatrixCodeplug_PCRFirmwareCodeplugPair", "PCRFirmwareCodeplugPair").Value;
            }
            // Writing Value on the same reference sets or replaces the related pair; the
            // relationship and role strings must match the ones the getter uses.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PCRFirmwareCodeplugPair>("Pritatro.CommonCPS.Server.EntityModel.FK_MatrixCodeplug_PCRFirmwareCodeplugPair", "PCRFirmwareCodeplugPair").Value = value;
            }
        }
    }
}
