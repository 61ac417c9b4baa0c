/*
 * Holds one codeplug record as an Entity Framework entity object that extends Codeplug with scalar
 * settings and with links to related data profiles, radio systems and one firmware record. Each
 * scalar setter wraps its field write in ReportPropertyChanging and ReportPropertyChanged so the
 * object context's change tracker sees both the old and the new value. Each setter also passes the
 * value through StructuralObject.SetValidValue, which applies the nullability given in the
 * EdmScalarProperty attribute. Navigation properties keep no fields of their own; they read and
 * write through the RelationshipManager the base entity exposes, keyed by association name and
 * target role. The static factory fills the four non-nullable scalars declared here plus two
 * inherited members, and every other property starts null or empty until set.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The EdmEntityType name and namespace must match the entity type in the conceptual model, or
    /// the object can't be materialized or attached. DataContract with IsReference=true makes
    /// DataContractSerializer write each object once and refer to it by id afterwards, which keeps
    /// object graphs with cycles from recursing without end. Serializable allows binary
    /// serialization of the fields.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="APXCodeplug")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class APXCodeplug : Codeplug
    {
        #region Factory Method
        /// <summary>
        /// Create a new APXCodeplug object.
        /// </summary>
        /// <param name="softwareUuid">Initial value of SoftwareUuid.</param>
        /// <param name="timestamp">Initial value of Timestamp.</param>
        /// <param name="userNameDisplayTextSize">Initial value of UserNameDisplayTextSize.</param>
        /// <param name="userLoginUnitIDTextSize">Initial value of UserLoginUnitIDTextSize.</param>
        /// <param name="userLoginUnitIDEnable">Initial value of UserLoginUnitIDEnable.</param>
        /// <param name="extendedFlags">Initial value of ExtendedFlags.</param>
        public static APXCodeplug CreateAPXCodeplug(string softwareUuid, global::System.Byte[] timestamp, global::System.Int32 userNameDisplayTextSize, global::System.Int32 userLoginUnitIDTextSize, global::System.Boolean userLoginUnitIDEnable, global::System.Int32 extendedFlags)
        {
            // The new object isn't attached to any context, so nothing tracks it until it is added
            // to one. Only the six arguments are set, so every nullable property here, such as
            // AskRequired or OtarID, stays null and both collections start empty. For example,
            // CreateAPXCodeplug(uuid, ts, 12, 8, true, 0) yields UserNameDisplayTextSize 12,
            // UserLoginUnitIDTextSize 8, UserLoginUnitIDEnable true and ExtendedFlags 0.
            APXCodeplug aPXCodeplug = new APXCodeplug();
            // SoftwareUuid and Timestamp aren't declared in this class; they are inherited from
            // Codeplug, so their null handling follows the base setters.
            aPXCodeplug.SoftwareUuid = softwareUuid;
            aPXCodeplug.Timestamp = timestamp;
            aPXCodeplug.UserNameDisplayTextSize = userNameDisplayTextSize;
            aPXCodeplug.UserLoginUnitIDTextSize = userLoginUnitIDTextSize;
            aPXCodeplug.UserLoginUnitIDEnable = userLoginUnitIDEnable;
            aPXCodeplug.ExtendedFlags = extendedFlags;
            return aPXCodeplug;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// Every scalar property has the same shape: DataMember puts it in data-contract output,
        /// EdmScalarProperty maps it to the model, and IsNullable=true lets the stored column hold
        /// null.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> AskRequired
        {
            get
            {
                return _AskRequired;
            }
            set
            {
                // The Changing call must come before the field write and the Changed call after
                // it, because the tracker records the original value on the first call and marks
                // the property modified on the second. The name string must equal the property
                // name exactly, or the tracker can't match it.
                ReportPropertyChanging("AskRequired");
                // For a Nullable<bool>, SetValidValue returns the value unchanged, so null, true
                // and false are all stored as given.
                _AskRequired = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AskRequired");
            }
        }
        /// <summary>
        /// Null here means no value was given, which stays distinct from false when the row is
        /// saved.
        /// </summary>
        private Nullable<global::System.Boolean> _AskRequired;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String BluetoothDUNSubscriberIP
        {
            get
            {
                return _BluetoothDUNSubscriberIP;
            }
            set
            {
                ReportPropertyChanging("BluetoothDUNSubscriberIP");
                // The second argument true declares the property nullable, so null is stored; with
                // false, SetValidValue would throw on null. No format check is made, so any text
                // is accepted.
                _BluetoothDUNSubscriberIP = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BluetoothDUNSubscriberIP");
            }
        }
        private string _BluetoothDUNSubscriberIP;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String BluetoothDUNPeerIP
        {
            get
            {
                return _BluetoothDUNPeerIP;
            }
            set
            {
                ReportPropertyChanging("BluetoothDUNPeerIP");
                _BluetoothDUNPeerIP = StructuralObject.SetValidValue(value, true);
                // The setter doesn't compare the old and new values, so assigning the same string
                // again still raises the Changing/Changed pair.
                ReportPropertyChanged("BluetoothDUNPeerIP");
            }
        }
        private string _BluetoothDUNPeerIP;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String BluetoothFriendlyName
        {
            get
            {
                return _BluetoothFriendlyName;
            }
            set
            {
                // As with the other string setters, an empty string is kept as an empty string and
                // isn't turned into null.
                ReportPropertyChanging("BluetoothFriendlyName");
                _BluetoothFriendlyName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BluetoothFriendlyName");
            }
        }
        private string _BluetoothFriendlyName;
    
        /// <summary>
        /// Null means no value; a non-null int is passed through SetValidValue with no range check,
        /// so negatives and zero are stored as given.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> OtarID
        {
            get
            {
                return _OtarID;
            }
            set
            {
                ReportPropertyChanging("OtarID");
                _OtarID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OtarID");
            }
        }
        private Nullable<global::System.Int32> _OtarID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String PeerIP
        {
            get
            {
                return _PeerIP;
            }
            set
            {
                ReportPropertyChanging("PeerIP");
                _PeerIP = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PeerIP");
            }
        }
        private string _PeerIP;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SubscriberIP
        {
            get
            {
                return _SubscriberIP;
            }
            set
            {
                ReportPropertyChanging("SubscriberIP");
                _SubscriberIP = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SubscriberIP");
            }
        }
        private string _SubscriberIP;
    
        /// <summary>
        /// This ID text is nullable, while UserLoginUnitIDEnable and UserLoginUnitIDTextSize below
        /// are required, so a record can carry the flag and the size with no ID text at all.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UserLoginUnitID
        {
            get
            {
                return _UserLoginUnitID;
            }
            set
            {
                ReportPropertyChanging("UserLoginUnitID");
                _UserLoginUnitID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserLoginUnitID");
            }
        }
        private string _UserLoginUnitID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                ReportPropertyChanging("UserName");
                _UserName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserName");
            }
        }
        private string _UserName;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UserPIN
        {
            get
            {
                return _UserPIN;
            }
            set
            {
                ReportPropertyChanging("UserPIN");
                _UserPIN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserPIN");
            }
        }
        private string _UserPIN;
    
        /// <summary>
        /// Reading .Value on this property throws InvalidOperationException when it is null, so
        /// callers should test HasValue or use GetValueOrDefault, which yields false.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> BluetoothEnable
        {
            get
            {
                return _BluetoothEnable;
            }
            set
            {
                ReportPropertyChanging("BluetoothEnable");
                _BluetoothEnable = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BluetoothEnable");
            }
        }
        private Nullable<global::System.Boolean> _BluetoothEnable;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> RadioAliasEnable
        {
            get
            {
                return _RadioAliasEnable;
            }
            set
            {
                ReportPropertyChanging("RadioAliasEnable");
                _RadioAliasEnable = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RadioAliasEnable");
            }
        }
        private Nullable<global::System.Boolean> _RadioAliasEnable;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> OtarEnable
        {
            get
            {
                return _OtarEnable;
            }
            set
            {
                ReportPropertyChanging("OtarEnable");
                _OtarEnable = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OtarEnable");
            }
        }
        private Nullable<global::System.Boolean> _OtarEnable;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> AstroOtarEnable
        {
            get
            {
                return _AstroOtarEnable;
            }
            set
            {
                ReportPropertyChanging("AstroOtarEnable");
                _AstroOtarEnable = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AstroOtarEnable");
            }
        }
        private Nullable<global::System.Boolean> _AstroOtarEnable;
    
        /// <summary>
        /// Any int, including negatives, is stored as given; this class reads no meaning from it.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> SecureOperation
        {
            get
            {
                return _SecureOperation;
            }
            set
            {
                ReportPropertyChanging("SecureOperation");
                _SecureOperation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SecureOperation");
            }
        }
        private Nullable<global::System.Int32> _SecureOperation;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> BluetoothDunPeerIpAssignmentType
        {
            get
            {
                return _BluetoothDunPeerIpAssignmentType;
            }
            set
            {
                ReportPropertyChanging("BluetoothDunPeerIpAssignmentType");
                _BluetoothDunPeerIpAssignmentType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BluetoothDunPeerIpAssignmentType");
            }
        }
        private Nullable<global::System.Int32> _BluetoothDunPeerIpAssignmentType;
    
        /// <summary>
        /// IsNullable=false with a plain int makes this one of the four scalars the factory
        /// requires; an object built with the default constructor keeps 0 here and saves 0.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 UserNameDisplayTextSize
        {
            get
            {
                return _UserNameDisplayTextSize;
            }
            set
            {
                ReportPropertyChanging("UserNameDisplayTextSize");
                // For a plain int, SetValidValue returns the value as is, so no bound is enforced
                // on the size.
                _UserNameDisplayTextSize = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserNameDisplayTextSize");
            }
        }
        private global::System.Int32 _UserNameDisplayTextSize;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 UserLoginUnitIDTextSize
        {
            get
            {
                return _UserLoginUnitIDTextSize;
            }
            set
            {
                ReportPropertyChanging("UserLoginUnitIDTextSize");
                _UserLoginUnitIDTextSize = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserLoginUnitIDTextSize");
            }
        }
        private global::System.Int32 _UserLoginUnitIDTextSize;
    
        /// <summary>
        /// Required bool: an object made with the default constructor holds false until set.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean UserLoginUnitIDEnable
        {
            get
            {
                return _UserLoginUnitIDEnable;
            }
            set
            {
                ReportPropertyChanging("UserLoginUnitIDEnable");
                _UserLoginUnitIDEnable = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserLoginUnitIDEnable");
            }
        }
        private global::System.Boolean _UserLoginUnitIDEnable;
    
        /// <summary>
        /// Stored as plain text; nothing here parses or checks the address.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String AutomaticRegistrationServerAddress
        {
            get
            {
                return _AutomaticRegistrationServerAddress;
            }
            set
            {
                ReportPropertyChanging("AutomaticRegistrationServerAddress");
                _AutomaticRegistrationServerAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AutomaticRegistrationServerAddress");
            }
        }
        private string _AutomaticRegistrationServerAddress;
    
        /// <summary>
        /// Byte-array property: the only scalars here whose getter doesn't return the field
        /// directly.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Byte[] AstroEnableFlashCode
        {
            get
            {
                // Unlike the other getters, this one reads through StructuralObject.GetValidValue.
                // Because an array is mutable, editing its elements in place never reaches the
                // setter, so the change tracker sees a change only when a whole array is assigned.
                return StructuralObject.GetValidValue(_AstroEnableFlashCode);
            }
            set
            {
                ReportPropertyChanging("AstroEnableFlashCode");
                // True permits a null array, so clearing the value is allowed.
                _AstroEnableFlashCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AstroEnableFlashCode");
            }
        }
        private byte[] _AstroEnableFlashCode;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Byte[] AstroPurchasedFlashCode
        {
            get
            {
                return StructuralObject.GetValidValue(_AstroPurchasedFlashCode);
            }
            set
            {
                ReportPropertyChanging("AstroPurchasedFlashCode");
                _AstroPurchasedFlashCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AstroPurchasedFlashCode");
            }
        }
        private byte[] _AstroPurchasedFlashCode;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String AstroSysKeyLog
        {
            get
            {
                return _AstroSysKeyLog;
            }
            set
            {
                ReportPropertyChanging("AstroSysKeyLog");
                _AstroSysKeyLog = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AstroSysKeyLog");
            }
        }
        private string _AstroSysKeyLog;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
        private string _FirmwareUuid;
    
        /// <summary>
        /// Null and 0 are different stored values here; callers shouldn't treat a missing ID as 0.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> HomeSystemId
        {
            get
            {
                return _HomeSystemId;
            }
            set
            {
                ReportPropertyChanging("HomeSystemId");
                _HomeSystemId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HomeSystemId");
            }
        }
        private Nullable<global::System.Int32> _HomeSystemId;
    
        /// <summary>
        /// Three states are possible: null, true and false, and only the last two are written as
        /// values.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> DisableWriteProtect
        {
            get
            {
                return _DisableWriteProtect;
            }
            set
            {
                ReportPropertyChanging("DisableWriteProtect");
                _DisableWriteProtect = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DisableWriteProtect");
            }
        }
        private Nullable<global::System.Boolean> _DisableWriteProtect;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> RadioInhibitedTrunking
        {
            get
            {
                return _RadioInhibitedTrunking;
            }
            set
            {
                ReportPropertyChanging("RadioInhibitedTrunking");
                _RadioInhibitedTrunking = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RadioInhibitedTrunking");
            }
        }
        private Nullable<global::System.Boolean> _RadioInhibitedTrunking;
    
        /// <summary>
        /// Nullable int passed through unchanged; null means no key type was stored.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> OwnerAdvKeyType
        {
            get
            {
                return _OwnerAdvKeyType;
            }
            set
            {
                ReportPropertyChanging("OwnerAdvKeyType");
                _OwnerAdvKeyType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OwnerAdvKeyType");
            }
        }
        private Nullable<global::System.Int32> _OwnerAdvKeyType;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> OwnerWacnId
        {
            get
            {
                return _OwnerWacnId;
            }
            set
            {
                ReportPropertyChanging("OwnerWacnId");
                _OwnerWacnId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OwnerWacnId");
            }
        }
        private Nullable<global::System.Int32> _OwnerWacnId;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> AllowInvalidFrequency
        {
            get
            {
                return _AllowInvalidFrequency;
            }
            set
            {
                ReportPropertyChanging("AllowInvalidFrequency");
                _AllowInvalidFrequency = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AllowInvalidFrequency");
            }
        }
        private Nullable<global::System.Boolean> _AllowInvalidFrequency;
    
        /// <summary>
        /// Kept as one string; nothing here splits or parses it, so any structure inside it is left
        /// to callers.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String RecSetCounts
        {
            get
            {
                return _RecSetCounts;
            }
            set
            {
                ReportPropertyChanging("RecSetCounts");
                _RecSetCounts = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RecSetCounts");
            }
        }
        private string _RecSetCounts;
    
        /// <summary>
        /// Separate from the required UserNameDisplayTextSize above; this one may be null, and
        /// setting one leaves the other untouched.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> DisplayTextSize
        {
            get
            {
                return _DisplayTextSize;
            }
            set
            {
                ReportPropertyChanging("DisplayTextSize");
                _DisplayTextSize = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DisplayTextSize");
            }
        }
        private Nullable<global::System.Int32> _DisplayTextSize;
    
        /// <summary>
        /// The property name starts with a lower-case letter, and the strings in
        /// ReportPropertyChanging/Changed must match it with that exact case.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String iButtonSerialNumber
        {
            get
            {
                return _iButtonSerialNumber;
            }
            set
            {
                ReportPropertyChanging("iButtonSerialNumber");
                _iButtonSerialNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("iButtonSerialNumber");
            }
        }
        private string _iButtonSerialNumber;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> UpgradeAbility
        {
            get
            {
                return _UpgradeAbility;
            }
            set
            {
                ReportPropertyChanging("UpgradeAbility");
                _UpgradeAbility = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpgradeAbility");
            }
        }
        private Nullable<global::System.Boolean> _UpgradeAbility;
    
        /// <summary>
        /// Required int set by the factory; it is stored as a single int, and this class reads or
        /// tests no part of it.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 ExtendedFlags
        {
            get
            {
                return _ExtendedFlags;
            }
            set
            {
                ReportPropertyChanging("ExtendedFlags");
                _ExtendedFlags = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtendedFlags");
            }
        }
        private global::System.Int32 _ExtendedFlags;
    
        #endregion
        #region Navigation Properties
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the XML and SOAP serializers from walking into the related
        /// entities, while DataMember still lets DataContractSerializer include them.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_APXDataProfile_APXCodeplug", "APXDataProfile")]
        public EntityCollection<APXDataProfile> APXDataProfiles
        {
            get
            {
                // Casting this to IEntityWithRelationships reaches the RelationshipManager the
                // base exposes. The first string is the model namespace joined with the
                // association name from the attribute, and the second is the role at the far end.
                // Both must match the model exactly, or the lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<APXDataProfile>("Pritatro.CommonCPS.Server.EntityModel.FK_APXDataProfile_APXCodeplug", "APXDataProfile");
            }
            set
            {
                // A null assignment is ignored, so it never clears the collection; to drop related
                // items, remove them from the collection the getter returns.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<APXDataProfile>("Pritatro.CommonCPS.Server.EntityModel.FK_APXDataProfile_APXCodeplug", "APXDataProfile", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_APXRadioSystem_APXCodeplug", "APXRadioSystem")]
        public EntityCollection<APXRadioSystem> APXRadioSystems
        {
            get
            {
                // The getter returns the live collection for this relationship, so adds and
                // removes on it are tracked as relationship changes when the entity is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<APXRadioSystem>("Pritatro.CommonCPS.Server.EntityModel.FK_APXRadioSystem_APXCodeplug", "APXRadioSystem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<APXRadioSystem>("Pritatro.CommonCPS.Server.EntityModel.FK_APXRadioSystem_APXCodeplug", "APXRadioSystem", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_APXCodeplug_ASTROFirmware", "ASTROFirmware")]
        public ASTROFirmware ASTROFirmware
        {
            get
            {
                // Value is the single related firmware entity; it is null when nothing is related
                // or when the related entity hasn't been loaded into the context, so callers may
                // need to load it through ASTROFirmwareReference first.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ASTROFirmware>("Pritatro.CommonCPS.Server.EntityModel.FK_APXCodeplug_ASTROFirmware", "ASTROFirmware").Value;
            }
            // Unlike the collection setters, null isn't filtered here: assigning null sets Value
            // to null, which removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ASTROFirmware>("Pritatro.CommonCPS.Server.EntityModel.FK_APXCodeplug_ASTROFirmware", "ASTROFirmware").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, which gives access to Load, IsLoaded and EntityKey;
        /// Browsable(false) hides it from property grids. It carries no XmlIgnore, unlike
        /// ASTROFirmware above.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<ASTROFirmware> ASTROFirmwareReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ASTROFirmware>("Pritatro.CommonCPS.Server.EntityModel.FK_APXCodeplug_ASTROFirmware", "ASTROFirmware");
            }
            set
            {
                // As with the collections, a null assignment is ignored and leaves the existing
                // reference object in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ASTROFirmware>("Pritatro.CommonCPS.Server.EntityModel.FK_APXCodeplug_ASTROFirmware", "ASTROFirmware", value);
                }
            }
        }
        #endregion
    }
}
