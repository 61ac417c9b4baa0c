/*
 * Defines three Entity Framework entity classes built on EntityObject, for a standalone radio
 * system record and a two-level template hierarchy. Each scalar value lives in a private field.
 * Its property setter brackets the assignment with ReportPropertyChanging and
 * ReportPropertyChanged so an attached ObjectContext can track the edit. Navigation properties
 * reach related entities through the RelationshipManager, using a namespace-qualified relationship
 * name and a target role name that must match the conceptual model. Static Create methods build
 * detached instances with the non-nullable members filled in, and DataContract attributes let the
 * same objects cross a WCF-style serialization boundary with object references preserved.
 */
namespace Pritatro.CommonCPS.Server.EntityModel {
    /// <summary>
    /// IsReference=true makes the DataContractSerializer write each entity once and refer back to
    /// it by id. An object graph where navigation properties point at each other therefore
    /// serializes without endless recursion. The EdmEntityType name ties this class to the
    /// "APXRadioSystem" type in the model, so it must stay in step with the model's type name.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="APXRadioSystem")]
    [global::System.Serializable()]
    public class APXRadioSystem : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Backing field for the entity key. It is null on a freshly constructed instance until the
        /// factory or a caller assigns it, and the key setter refuses to store null.
        /// </summary>
        private string _APXRadioSystemUuid;

        /// <summary>
        /// Fills in exactly the three members marked IsNullable=false (the key, Timestamp and
        /// ExpandedMDCIDRange), and leaves every nullable property at null. Each value goes through
        /// its property setter, so CreateAPXRadioSystem(null, ts, false) fails in the key setter's
        /// null check rather than producing a keyless entity. The returned object is detached; it
        /// has to be added to an ObjectContext before SaveChanges will persist it.
        /// </summary>
        public static APXRadioSystem CreateAPXRadioSystem(string aPXRadioSystemUuid, byte[] timestamp, bool expandedMDCIDRange) {
            return new APXRadioSystem() {
                APXRadioSystemUuid = aPXRadioSystemUuid, Timestamp = timestamp, ExpandedMDCIDRange = expandedMDCIDRange
            };
        }

        /// <summary>
        /// EntityKeyProperty=true makes this string the identity the ObjectContext uses to tell
        /// APXRadioSystem rows apart. Two instances with the same value collide when both are
        /// attached.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public string APXRadioSystemUuid {
            get {
                return this._APXRadioSystemUuid;
            }
            set {
                // The key is the only setter in this file that compares before reporting.
                // Assigning the value the property already holds, for example re-running the
                // factory's initializer logic, raises no change notification at all. Only a
                // genuinely different value reaches ReportPropertyChanging, which the Entity
                // Framework rejects for key members of an entity already attached to a context.
                if (this._APXRadioSystemUuid != value) {
                    this.ReportPropertyChanging("APXRadioSystemUuid");
                    // Passing false as isNullable makes StructuralObject.SetValidValue throw a
                    // ConstraintException on null. After a successful set, the key therefore holds
                    // a non-null string. The Changing call must stay before this assignment and
                    // the Changed call after it, because the tracker expects the pair in that
                    // order around the real write.
                    this._APXRadioSystemUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("APXRadioSystemUuid");
                }
            }
        }

        private string _SoftwareUuid;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SoftwareUuid {
            get {
                return this._SoftwareUuid;
            }
            // Unlike the key, this and the other non-key setters report a change on every
            // assignment, even when the new value equals the old one. Code that copies values in
            // bulk therefore notifies the tracker for each property it touches.
            set {
                this.ReportPropertyChanging("SoftwareUuid");
                // The true flag lets SetValidValue accept null. Clearing SoftwareUuid stores null,
                // which corresponds to a database null for this IsNullable=true column.
                this._SoftwareUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SoftwareUuid");
            }
        }

        private string _Name;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Name {
            get {
                return this._Name;
            }
            // Same nullable-string pattern as SoftwareUuid. Assigning null or an empty string are
            // distinct states, and SetValidValue keeps whichever was given.
            set {
                this.ReportPropertyChanging("Name");
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }

        /// <summary>
        /// A nullable int, so null stands for "no value" and is kept apart from 0. The
        /// single-argument SetValidValue overload used for Nullable&lt;int&gt; has no null check to
        /// make.
        /// </summary>
        private global::System.Nullable<int> _SystemType;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> SystemType {
            get {
                return this._SystemType;
            }
            // Follows the same report/assign/report sequence. A handler on PropertyChanging sees
            // the old SystemType and a handler on PropertyChanged sees the new one.
            set {
                this.ReportPropertyChanging("SystemType");
                this._SystemType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SystemType");
            }
        }

        private global::System.Nullable<int> _SystemSubType;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> SystemSubType {
            get {
                return this._SystemSubType;
            }
            // SystemSubType is stored independently of SystemType. Nothing in these setters checks
            // that the two values agree with each other.
            set {
                this.ReportPropertyChanging("SystemSubType");
                this._SystemSubType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SystemSubType");
            }
        }

        private global::System.Nullable<int> _RadioId;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> RadioId {
            get {
                return this._RadioId;
            }
            // RadioId is a plain nullable column. No navigation property in this class uses it, so
            // changing it does not move any relationship managed by the RelationshipManager.
            set {
                this.ReportPropertyChanging("RadioId");
                this._RadioId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RadioId");
            }
        }

        private global::System.Nullable<int> _SystemId;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> SystemId {
            get {
                return this._SystemId;
            }
            // SystemId follows the same nullable-int pattern, and each assignment reports a change
            // whether or not the value differs.
            set {
                this.ReportPropertyChanging("SystemId");
                this._SystemId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SystemId");
            }
        }

        private string _SystemName;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SystemName {
            get {
                return this._SystemName;
            }
            // SystemName is a nullable string separate from Name. Setting one leaves the other
            // untouched.
            set {
                this.ReportPropertyChanging("SystemName");
                this._SystemName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SystemName");
            }
        }

        private global::System.Nullable<bool> _ShuffeledBandPlan;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<bool> ShuffeledBandPlan {
            get {
                return this._ShuffeledBandPlan;
            }
            // The property name is used as it stands, and the strings passed to
            // ReportPropertyChanging and ReportPropertyChanged must spell it identically. The
            // tracker looks properties up by these strings, so a rename has to update all three
            // places together with the model.
            set {
                this.ReportPropertyChanging("ShuffeledBandPlan");
                this._ShuffeledBandPlan = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ShuffeledBandPlan");
            }
        }

        private global::System.Nullable<int> _CoverageType;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> CoverageType {
            get {
                return this._CoverageType;
            }
            // CoverageType keeps null apart from every integer value, including 0.
            set {
                this.ReportPropertyChanging("CoverageType");
                this._CoverageType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CoverageType");
            }
        }

        private global::System.Nullable<int> _WacnId;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> WacnId {
            get {
                return this._WacnId;
            }
            // WacnId is a nullable int. It is unrelated to APXTemplate.OwnerWacnId as far as these
            // setters go, since neither setter reads or writes the other.
            set {
                this.ReportPropertyChanging("WacnId");
                this._WacnId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WacnId");
            }
        }

        private global::System.Nullable<int> _CnvGroupNumber;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> CnvGroupNumber {
            get {
                return this._CnvGroupNumber;
            }
            // CnvGroupNumber uses the same tracked nullable-int pattern.
            set {
                this.ReportPropertyChanging("CnvGroupNumber");
                this._CnvGroupNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CnvGroupNumber");
            }
        }

        /// <summary>
        /// Timestamp is one of the three members the factory requires.
        /// </summary>
        private byte[] _Timestamp;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte[] Timestamp {
            // Byte-array properties are the only ones in this file read through
            // StructuralObject.GetValidValue instead of returning the field directly.
            // AstroEnableFlashCode and AstroPurchasedFlashCode use the same getter pattern.
            get {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._Timestamp);
            }
            set {
                this.ReportPropertyChanging("Timestamp");
                // Timestamp is marked IsNullable=false in its attribute, while the setter passes
                // true to SetValidValue. A null therefore passes this setter unchecked.
                this._Timestamp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Timestamp");
            }
        }

        private global::System.Nullable<int> _OrderId;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> OrderId {
            get {
                return this._OrderId;
            }
            // OrderId is an ordinary nullable int. Nothing here keeps it unique or in sequence
            // across radio systems.
            set {
                this.ReportPropertyChanging("OrderId");
                this._OrderId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OrderId");
            }
        }

        /// <summary>
        /// A non-nullable bool, so an instance built with "new" rather than the factory starts with
        /// false here.
        /// </summary>
        private bool _ExpandedMDCIDRange;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool ExpandedMDCIDRange {
            get {
                return this._ExpandedMDCIDRange;
            }
            // The factory's third argument lands in this setter. CreateAPXRadioSystem(uuid, ts,
            // true) leaves ExpandedMDCIDRange true and every nullable property null.
            set {
                this.ReportPropertyChanging("ExpandedMDCIDRange");
                this._ExpandedMDCIDRange = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExpandedMDCIDRange");
            }
        }
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this navigation out of XmlSerializer and SOAP output.
        /// DataMember still includes it in DataContract serialization, where IsReference=true
        /// handles shared and cyclic references.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_APXRadioSystem_APXCodeplug", "APXCodeplug")]
        public APXCodeplug APXCodeplug {
            get {
                // Reads the Value of the EntityReference found by relationship name
                // "…FK_APXRadioSystem_APXCodeplug" and target role "APXCodeplug". The result is
                // null when no codeplug is related or the related one has not been loaded. A typo
                // in either string is not caught at compile time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<APXCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_APXRadioSystem_APXCodeplug", "APXCodeplug").Value;
            }
            // Assigning Value re-points this radio system at another APXCodeplug. Assigning null
            // removes the relationship on the tracked entity.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<APXCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_APXRadioSystem_APXCodeplug", "APXCodeplug").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides this member from property grids. It exposes the EntityReference
        /// object itself, so callers can check IsLoaded or call Load before reading APXCodeplug.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<APXCodeplug> APXCodeplugReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<APXCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_APXRadioSystem_APXCodeplug", "APXCodeplug");
            }
            set {
                // A null assignment is ignored and the existing reference object stays in place. A
                // non-null value is handed to InitializeRelatedReference, which lets a serializer
                // attach the EntityReference it rebuilt from the DataMember data.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<APXCodeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_APXRadioSystem_APXCodeplug", "APXCodeplug", value);
                }
            }
        }    
    }

    /// <summary>
    /// The KnownType attributes tell the DataContractSerializer that a member declared as Template
    /// may carry an APXTemplate or MatrixTemplate instance. Without them those derived types would
    /// be rejected during serialization. Template extends Software, so it inherits the SoftwareUuid
    /// and Timestamp members that CreateTemplate assigns.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(APXTemplate))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(MatrixTemplate))]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="Template")]
    public class Template : Software {
        /// <summary>
        /// Template's descriptive fields are all nullable strings stored through
        /// SetValidValue(value, true), so each can be cleared to null independently.
        /// </summary>
        private string _Name;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }

        private string _ModelNumber;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ModelNumber {
            get {
                return this._ModelNumber;
            }
            set {
                // ModelNumber is a free-form string. No format or length is checked here, so any
                // limit can only come from the model or the database column.
                this.ReportPropertyChanging("ModelNumber");
                this._ModelNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ModelNumber");
            }
        }

        private string _FirmwareVersion;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string FirmwareVersion {
            get {
                return this._FirmwareVersion;
            }
            set {
                // FirmwareVersion and CodeplugVersion are kept as strings, so comparing them is
                // text comparison unless a caller parses them first.
                this.ReportPropertyChanging("FirmwareVersion");
                this._FirmwareVersion = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FirmwareVersion");
            }
        }

        private string _CodeplugVersion;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string CodeplugVersion {
            get {
                return this._CodeplugVersion;
            }
            set {
                this.ReportPropertyChanging("CodeplugVersion");
                this._CodeplugVersion = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CodeplugVersion");
            }
        }

        /// <summary>
        /// ProductFamily is the only numeric column Template itself declares. Null is kept distinct
        /// from 0.
        /// </summary>
        private global::System.Nullable<int> _ProductFamily;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> ProductFamily {
            get {
                return this._ProductFamily;
            }
            set {
                this.ReportPropertyChanging("ProductFamily");
                this._ProductFamily = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProductFamily");
            }
        }

        /// <summary>
        /// HardwareUuid is stored as a plain string. No navigation property in Template resolves it
        /// to another entity.
        /// </summary>
        private string _HardwareUuid;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string HardwareUuid {
            get {
                return this._HardwareUuid;
            }
            set {
                this.ReportPropertyChanging("HardwareUuid");
                this._HardwareUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HardwareUuid");
            }
        }

        /// <summary>
        /// TemplateBaseName is independent of Name, and setting one does not change the other.
        /// </summary>
        private string _TemplateBaseName;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string TemplateBaseName {
            get {
                return this._TemplateBaseName;
            }
            set {
                this.ReportPropertyChanging("TemplateBaseName");
                this._TemplateBaseName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TemplateBaseName");
            }
        }

        /// <summary>
        /// Only SoftwareUuid and Timestamp are set, both inherited from Software. Every property
        /// Template itself declares is nullable, so none of them needs a factory argument. The
        /// result is detached until added to a context.
        /// </summary>
        public static Template CreateTemplate(string softwareUuid, byte[] timestamp) {
            return new Template() {
                SoftwareUuid = softwareUuid, Timestamp = timestamp
            };
        }

        /// <summary>
        /// Collection side of FK_Codeplug_Template: one Template relates to many Codeplug entities.
        /// Callers add or remove members through the returned EntityCollection rather than through
        /// this property's setter.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Codeplug_Template", "Codeplug")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Codeplug> Codeplugs {
            get {
                // GetRelatedCollection looks the collection up by the qualified relationship name
                // and the "Codeplug" role. Items appear in it only once they are related in memory
                // or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Codeplug_Template", "Codeplug");
            }
            set {
                // Null is ignored, leaving the current collection in place. A non-null collection
                // goes to InitializeRelatedCollection, which is how a deserialized collection gets
                // attached to this entity.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Codeplug_Template", "Codeplug", value);
                }
            }
        }    
    }

    /// <summary>
    /// APXTemplate extends Template, so it inherits Template's nullable descriptors, the Codeplugs
    /// collection and Software's members. It adds its own scalars and two relationships. Unlike
    /// Template, it declares no KnownType list.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="APXTemplate")]
    [global::System.Serializable()]
    public class APXTemplate : Template {
        /// <summary>
        /// RadioSystems is a single nullable string, not a navigation. It is not connected to
        /// APXRadioSystem entities through the RelationshipManager.
        /// </summary>
        private string _RadioSystems;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string RadioSystems {
            get {
                return this._RadioSystems;
            }
            set {
                this.ReportPropertyChanging("RadioSystems");
                this._RadioSystems = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RadioSystems");
            }
        }

        /// <summary>
        /// DataProfiles likewise holds its content as one nullable string column.
        /// </summary>
        private string _DataProfiles;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string DataProfiles {
            get {
                return this._DataProfiles;
            }
            set {
                this.ReportPropertyChanging("DataProfiles");
                this._DataProfiles = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DataProfiles");
            }
        }

        /// <summary>
        /// The nullable bools here and below have three states. Null, meaning unset, is kept apart
        /// from an explicit false.
        /// </summary>
        private global::System.Nullable<bool> _RadioAliasEnable;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<bool> RadioAliasEnable {
            get {
                return this._RadioAliasEnable;
            }
            set {
                this.ReportPropertyChanging("RadioAliasEnable");
                this._RadioAliasEnable = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RadioAliasEnable");
            }
        }

        private global::System.Nullable<bool> _OtarEnable;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<bool> OtarEnable {
            get {
                return this._OtarEnable;
            }
            // OtarEnable and AstroOtarEnable are stored separately, and neither setter reads or
            // adjusts the other.
            set {
                this.ReportPropertyChanging("OtarEnable");
                this._OtarEnable = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OtarEnable");
            }
        }

        private global::System.Nullable<bool> _AstroOtarEnable;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<bool> AstroOtarEnable {
            get {
                return this._AstroOtarEnable;
            }
            set {
                this.ReportPropertyChanging("AstroOtarEnable");
                this._AstroOtarEnable = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AstroOtarEnable");
            }
        }

        /// <summary>
        /// SecureOperation is a nullable int. These setters do not check it against any fixed set
        /// of values.
        /// </summary>
        private global::System.Nullable<int> _SecureOperation;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> SecureOperation {
            get {
                return this._SecureOperation;
            }
            set {
                this.ReportPropertyChanging("SecureOperation");
                this._SecureOperation = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SecureOperation");
            }
        }

        /// <summary>
        /// The value is stored as given, with no range check in the setter.
        /// </summary>
        private global::System.Nullable<int> _BluetoothDunPeerIpAssignmentType;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> BluetoothDunPeerIpAssignmentType {
            get {
                return this._BluetoothDunPeerIpAssignmentType;
            }
            set {
                this.ReportPropertyChanging("BluetoothDunPeerIpAssignmentType");
                this._BluetoothDunPeerIpAssignmentType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BluetoothDunPeerIpAssignmentType");
            }
        }

        /// <summary>
        /// BluetoothEnable is independent of BluetoothDunPeerIpAssignmentType. A type can be stored
        /// while this flag is null or false.
        /// </summary>
        private global::System.Nullable<bool> _BluetoothEnable;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<bool> BluetoothEnable {
            get {
                return this._BluetoothEnable;
            }
            set {
                this.ReportPropertyChanging("BluetoothEnable");
                this._BluetoothEnable = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BluetoothEnable");
            }
        }

        /// <summary>
        /// One of three non-nullable members the APXTemplate factory requires. An instance built
        /// with "new" starts at 0 here.
        /// </summary>
        private int _UserNameDisplayTextSize;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int UserNameDisplayTextSize {
            get {
                return this._UserNameDisplayTextSize;
            }
            set {
                this.ReportPropertyChanging("UserNameDisplayTextSize");
                this._UserNameDisplayTextSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserNameDisplayTextSize");
            }
        }

        /// <summary>
        /// Another required non-nullable int, so its default is 0 when no value is assigned.
        /// </summary>
        private int _UserLoginUnitIDTextSize;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int UserLoginUnitIDTextSize {
            get {
                return this._UserLoginUnitIDTextSize;
            }
            set {
                this.ReportPropertyChanging("UserLoginUnitIDTextSize");
                this._UserLoginUnitIDTextSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserLoginUnitIDTextSize");
            }
        }

        /// <summary>
        /// A non-nullable bool taken from the factory's last argument. It starts as false when the
        /// instance is built with "new".
        /// </summary>
        private bool _UserLoginUnitIDEnable;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool UserLoginUnitIDEnable {
            get {
                return this._UserLoginUnitIDEnable;
            }
            set {
                this.ReportPropertyChanging("UserLoginUnitIDEnable");
                this._UserLoginUnitIDEnable = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserLoginUnitIDEnable");
            }
        }

        /// <summary>
        /// LanguagePackUuid is a plain string. Setting it does not change the ASTROLanguagePack
        /// navigation below, and changing that navigation does not update this string.
        /// </summary>
        private string _LanguagePackUuid;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string LanguagePackUuid {
            get {
                return this._LanguagePackUuid;
            }
            set {
                this.ReportPropertyChanging("LanguagePackUuid");
                this._LanguagePackUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("LanguagePackUuid");
            }
        }

        /// <summary>
        /// A nullable byte array read through GetValidValue, like Timestamp. Null is allowed on
        /// set.
        /// </summary>
        private byte[] _AstroEnableFlashCode;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public byte[] AstroEnableFlashCode {
            get {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._AstroEnableFlashCode);
            }
            set {
                this.ReportPropertyChanging("AstroEnableFlashCode");
                this._AstroEnableFlashCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AstroEnableFlashCode");
            }
        }

        /// <summary>
        /// Same byte-array pattern as AstroEnableFlashCode, and stored independently of it.
        /// </summary>
        private byte[] _AstroPurchasedFlashCode;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public byte[] AstroPurchasedFlashCode {
            get {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._AstroPurchasedFlashCode);
            }
            set {
                this.ReportPropertyChanging("AstroPurchasedFlashCode");
                this._AstroPurchasedFlashCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AstroPurchasedFlashCode");
            }
        }

        /// <summary>
        /// LanguageIndex is a nullable int. Nothing here checks it against the ASTROLanguagePack
        /// relationship.
        /// </summary>
        private global::System.Nullable<int> _LanguageIndex;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> LanguageIndex {
            get {
                return this._LanguageIndex;
            }
            set {
                this.ReportPropertyChanging("LanguageIndex");
                this._LanguageIndex = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LanguageIndex");
            }
        }

        /// <summary>
        /// A nullable flag, so null, false and true are three distinct stored states.
        /// </summary>
        private global::System.Nullable<bool> _AllowInvalidFrequency;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<bool> AllowInvalidFrequency {
            get {
                return this._AllowInvalidFrequency;
            }
            set {
                this.ReportPropertyChanging("AllowInvalidFrequency");
                this._AllowInvalidFrequency = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AllowInvalidFrequency");
            }
        }

        /// <summary>
        /// RecSetCounts is kept as a single string. Any counts it holds are not parsed or validated
        /// by this setter.
        /// </summary>
        private string _RecSetCounts;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string RecSetCounts {
            get {
                return this._RecSetCounts;
            }
            set {
                this.ReportPropertyChanging("RecSetCounts");
                this._RecSetCounts = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RecSetCounts");
            }
        }

        /// <summary>
        /// OwnerAdvKeyType, HomeSystemId and OwnerWacnId are plain nullable ints with the same
        /// tracked setter pattern.
        /// </summary>
        private global::System.Nullable<int> _OwnerAdvKeyType;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> OwnerAdvKeyType {
            get {
                return this._OwnerAdvKeyType;
            }
            set {
                this.ReportPropertyChanging("OwnerAdvKeyType");
                this._OwnerAdvKeyType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OwnerAdvKeyType");
            }
        }

        private global::System.Nullable<int> _HomeSystemId;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> HomeSystemId {
            get {
                return this._HomeSystemId;
            }
            set {
                this.ReportPropertyChanging("HomeSystemId");
                this._HomeSystemId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HomeSystemId");
            }
        }

        /// <summary>
        /// OwnerWacnId is stored on the template and is separate from APXRadioSystem.WacnId.
        /// </summary>
        private global::System.Nullable<int> _OwnerWacnId;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> OwnerWacnId {
            get {
                return this._OwnerWacnId;
            }
            set {
                this.ReportPropertyChanging("OwnerWacnId");
                this._OwnerWacnId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OwnerWacnId");
            }
        }
    
        /// <summary>
        /// The attribute order differs from the other navigations but has no effect. The
        /// relationship name here lacks the FK_ prefix, and the getter and setter must still pass
        /// it namespace-qualified exactly as the model defines it.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "APXTemplateASTROVoiceAnnouncement", "ASTROVoiceAnnouncement")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ASTROVoiceAnnouncement> ASTROVoiceAnnouncements {
            get {
                // Returns the tracked collection of ASTROVoiceAnnouncement entities for this
                // template. Announcements are related by adding to this collection, not by
                // assigning the property.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ASTROVoiceAnnouncement>("Pritatro.CommonCPS.Server.EntityModel.APXTemplateASTROVoiceAnnouncement", "ASTROVoiceAnnouncement");
            }
            set {
                // A null assignment leaves the current collection untouched. A non-null value is
                // attached via InitializeRelatedCollection for deserialization.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ASTROVoiceAnnouncement>("Pritatro.CommonCPS.Server.EntityModel.APXTemplateASTROVoiceAnnouncement", "ASTROVoiceAnnouncement", value);
                }
            }
        }    
        /// <summary>
        /// Single-valued navigation over FK_APXTemplate_ASTROLanguagePack. It reads and writes the
        /// Value of the underlying EntityReference, and it is excluded from XML and SOAP output but
        /// kept for DataContract serialization.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_APXTemplate_ASTROLanguagePack", "ASTROLanguagePack")]
        public ASTROLanguagePack ASTROLanguagePack {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ASTROLanguagePack>("Pritatro.CommonCPS.Server.EntityModel.FK_APXTemplate_ASTROLanguagePack", "ASTROLanguagePack").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ASTROLanguagePack>("Pritatro.CommonCPS.Server.EntityModel.FK_APXTemplate_ASTROLanguagePack", "ASTROLanguagePack").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself so callers can Load it or test IsLoaded. A null set
        /// is ignored, matching the other reference setters.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ASTROLanguagePack> ASTROLanguagePackReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ASTROLanguagePack>("Pritatro.CommonCPS.Server.EntityModel.FK_APXTemplate_ASTROLanguagePack", "ASTROLanguagePack");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<ASTROLanguagePack>("Pritatro.CommonCPS.Server.EntityModel.FK_APXTemplate_ASTROLanguagePack", "ASTROLanguagePack", value);
                }
            }
        }    

        /// <summary>
        /// Requires the two inherited Software members plus the three non-nullable APXTemplate
        /// scalars. All other members stay null, and Codeplugs, ASTROVoiceAnnouncements and
        /// ASTROLanguagePack stay empty. For example, CreateAPXTemplate(id, ts, 16, 8, true) sets
        /// UserNameDisplayTextSize to 16, UserLoginUnitIDTextSize to 8 and UserLoginUnitIDEnable to
        /// true.
        /// </summary>
        public static APXTemplate CreateAPXTemplate(string softwareUuid, byte[] timestamp, int userNameDisplayTextSize, int userLoginUnitIDTextSize, bool userLoginUnitIDEnable) {
            return new APXTemplate() {
                SoftwareUuid = softwareUuid, Timestamp = timestamp, UserNameDisplayTextSize = userNameDisplayTextSize, UserLoginUnitIDTextSize = userLoginUnitIDTextSize, UserLoginUnitIDEnable = userLoginUnitIDEnable
            };
        }
    }
}
