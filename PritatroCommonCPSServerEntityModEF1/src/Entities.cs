using System;
using System.Collections.Generic;
using System.Data.EntityClient;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Serialization;


namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// Stores Codeplug Request Object.
    /// </summary>
    [KnownType(typeof(APXCodeplugRequest))]
    [KnownType(typeof(MatrixCodeplugRequest))]
    public abstract class CodeplugRequest
    {
        /// <summary>
        /// RadioUuid
        /// </summary>
        [DataMember]
        public string RadioUuid { get; set; }

        /// <summary>
        /// ModelNumber
        /// </summary>
        [DataMember]
        public string ModelNumber { get; set; }

        /// <summary>
        /// CodeplugVersion
        /// </summary>
        [DataMember]
        public string CodeplugVersion { get; set; }

        /// <summary>
        /// TemplateUuid
        /// </summary>
        [DataMember]
        public string TemplateUuid { get; set; }

        /// <summary>
        /// RadioAlias
        /// </summary>
        [DataMember]
        public string RadioAlias { get; set; }

        /// <summary>
        /// FirmwareVersion
        /// </summary>
        [DataMember]
        public string FirmwareVersion { get; set; }

        /// <summary>
        /// Data
        /// </summary>
        [DataMember]
        public byte[] Data { get; set; }
    }

    /// <summary>
    /// Stores APX Codeplug Request Object.
    /// </summary>
    public class APXCodeplugRequest : CodeplugRequest
    {
    }

    /// <summary>
    /// Stores Radio Request Object.
    /// </summary>
    [KnownType(typeof(APXRadioRequest))]
    [KnownType(typeof(MatrixRadioRequest))]
    public abstract class RadioRequest
    {
        /// <summary>
        /// GroupUuid 
        /// </summary>
        [DataMember]
        public string GroupUuid { get; set; }

        /// <summary>
        /// SerialNumber
        /// </summary>
        [DataMember]
        public string SerialNumber { get; set; }

        /// <summary>
        /// ProductFamily
        /// </summary>
        [DataMember]
        public ProductFamily ProductFamily { get; set; }

        /// <summary>
        /// TemplateUuid
        /// </summary>
        [DataMember]
        public string TemplateUuid { get; set; }

        /// <summary>
        /// Comments
        /// </summary>
        [DataMember]
        public string Comments { get; set; }
    }

    /// <summary>
    /// Stores APX Radio Request Object.
    /// </summary>
    public class APXRadioRequest : RadioRequest
    {
        /// <summary>
        /// ReadPassword
        /// </summary>
        [DataMember]
        public string ReadPassword { get; set; }

        /// <summary>
        /// ForeignIP
        /// </summary>
        [DataMember]
        public string ForeignIP { get; set; }
    }

    /// <summary>
    /// Summary of an APX radio system assigned to a radio.
    /// </summary>
    [Serializable]
    public class APXRadioSystemSummary
    {
        /// <summary>
        /// With [Serializable] and no [DataContract], the serializers write each auto-property's
        /// compiler-generated backing field and do not consult these [DataMember] marks. Renaming a
        /// property therefore changes the stored member name.
        /// </summary>
        [DataMember]
        public string APXRadioSystemUuid { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        /// <summary>
        /// The int? members keep null distinct from 0, so an unset status does not read as 0.
        /// </summary>
        [DataMember]
        public int? RadioStatus { get; set; }

        [DataMember]
        public int? JobStatus { get; set; }

        [DataMember]
        public string TemplateName { get; set; }

        [DataMember]
        public string RadioAlias { get; set; }

        [DataMember]
        public int? SystemType { get; set; }

        [DataMember]
        public int? SubSystemType { get; set; }

        [DataMember]
        public string SystemName { get; set; }

        [DataMember]
        public int? SystemId { get; set; }

        [DataMember]
        public int? RadioId { get; set; }

        [DataMember]
        public int? CnvGroupNumber { get; set; }

        [DataMember]
        public string RadioUuid { get; set; }

        [DataMember]
        public string CodeplugUuid { get; set; }

        [DataMember]
        public bool? BluetoothEnable { get; set; }

        /// <summary>
        /// Unlike BluetoothEnable, this is a plain bool. It can never be null, and an unset value
        /// is false.
        /// </summary>
        [DataMember]
        public bool ExpandedMDCIDRange { get; set; }
    }

    /// <summary>
    /// Summary of an APX packet data profile assigned to a radio.
    /// </summary>
    [Serializable]
    public class APXDataProfileSummary
    {
        /// <summary>
        /// This uses the same [Serializable]-only layout as APXRadioSystemSummary, so property
        /// names are part of the stored form.
        /// </summary>
        [DataMember]
        public string APXDataProfileUuid { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public int? RadioState { get; set; }

        [DataMember]
        public string TemplateName { get; set; }

        [DataMember]
        public string RadioAlias { get; set; }

        [DataMember]
        public int? SystemType { get; set; }

        [DataMember]
        public string ProfileName { get; set; }

        [DataMember]
        public bool? AutoGenerateIPs { get; set; }

        [DataMember]
        public string SubscriberIP { get; set; }

        [DataMember]
        public string PeerIP { get; set; }

        [DataMember]
        public string BluetoothDUNSubscriberIP { get; set; }

        [DataMember]
        public string BluetoothDUNPeerIP { get; set; }

        [DataMember]
        public string AirInterfaceIP { get; set; }

        [DataMember]
        public int? JobStatus { get; set; }

        [DataMember]
        public string RadioUuid { get; set; }

        [DataMember]
        public string CodeplugUuid { get; set; }

        [DataMember]
        public bool? NatEnable { get; set; }

        [DataMember]
        public int? PacketDataMode { get; set; }

        [DataMember]
        public bool? BluetoothEnable { get; set; }

        [DataMember]
        public int? BluetoothDunPeerIpAssignmentType { get; set; }

        [DataMember]
        public string AutomaticRegistrationServerAddress { get; set; }

        [DataMember]
        public int? ArsMode { get; set; }

        [DataMember]
        public string DataWideSubscriberIP { get; set; }

        [DataMember]
        public string DataWidePeerIP { get; set; }
    }

    #region FNP Entities (FeatureList, EntitlementList, etc.)

    /// <summary>
    /// Object to send a license write request to the server.
    /// </summary>
    [Serializable]
    [DataContract]
    public class FeatureResponseObject
    {
        /// <summary>
        /// byte array containing feature codes
        /// </summary>
        [DataMember]
        public byte[] capabilityResponse { get; set; }

        /// <summary>
        /// persists the instance of FeatureResponseObject
        /// </summary>
        [DataMember]
        public string uniqueID { get; set; }

        /// <summary>
        /// Constructor which initializes the capabilityResponse and instance specific uniqueID
        /// </summary>
        /// <param name="capResponse"></param>
        public FeatureResponseObject(byte[] capResponse)
        {
            // The caller's array is kept by reference, not copied, so later changes to it show
            // through here.
            capabilityResponse = capResponse;
            // This is the local-time tick count in lowercase hex without padding: 255 ticks would
            // give "ff". Objects made within one clock step get the same value. Deserializers that
            // skip constructors keep the value that was sent instead of making a new one.
            uniqueID = DateTime.Now.Ticks.ToString("x");
        }
    }

    /// <summary>
    /// Class containing the Receiving data for license request  
    /// </summary>
    [Serializable]
    [DataContract]
    public class FeatureItem
    {
        // expiration date for the feature
        [DataMember]
        public string expirationDate {get; set;}

        // name of the feature
        [DataMember]
        public string featureName {get; set;}

        // version of the feature
        [DataMember]
        public string featureVersion {get; set;}

        // count of the feature
        [DataMember]
        public int featureCount {get; set;}

        // flag to determine permanent licences
        [DataMember]
        public bool isPermanent { get; set; }

        // flag to determine unlimited licences
        [DataMember]
        public bool isUnlimited { get; set; }

        // Vendor string to be copied to the license file
        [DataMember]
        public string vendorString { get; set; }

        // Notice of the feature
        [DataMember]
        public string notice { get; set; }
    }

    /// <summary>
    /// Object to send a license write request to the server.
    /// </summary>
    [Serializable]
    [DataContract]
    public class TSFeature
    {
        [DataMember]
        public string featureName { get; set; }

        [DataMember]
        public string featureVersion { get; set; }

        [DataMember]
        public int featureCount { get; set; }

        [DataMember]
        public string activationID { get; set; }

        /// <summary>
        /// Every member is set here. With no parameterless constructor, a caller must supply all
        /// four values.
        /// </summary>
        public TSFeature(string name, string version, int count, string actID)
        {
            featureName = name;
            featureVersion = version;
            featureCount = count;
            activationID = actID;
        }
    }
    /// <summary>
    /// Class containing the FeatureList of the authorization
    /// </summary>
    [Serializable]
    [DataContract]
    public class FeatureList
    {
        [DataMember]
        public string modelNumber { get; set; }

        [DataMember]
        public string currentFlashCode { get; set; }

        [DataMember]
        public string newFlashCode { get; set; }

        /// <summary>
        /// FeatureList has no constructor, so features is null until set, unlike
        /// EntitlementList.entitlementItems. Check for null before iterating.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<FeatureItem> features { get; set; }
    }

    /// <summary>
    /// Object to send a license write request to the server.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EntitlementResponseItem
    {
        [DataMember]
        public string activationId { get; set; }

        [DataMember]
        public string expirationDate { get; set; }

        [DataMember]
        public bool isPermanent { get; set; }

        [DataMember]
        public string productName { get; set; }

        [DataMember]
        public string productVersion { get; set; }

        [DataMember]
        public int availableCount { get; set; }

        [DataMember]
        public int totalCount { get; set; }

        [DataMember]
        public string modelNumber { get; set; }

        [DataMember]
        public string currentFlashCode { get; set; }

        [DataMember]
        public string newFlashCode { get; set; }

        [DataMember]
        public bool isFNP {get; set;} 

        [DataMember]
        public string notice { get; set; }

        /// <summary>
        /// Constructor to create EntitlementResponseItems by providing all values, with the notice of the line item.
        /// </summary>
        public EntitlementResponseItem(string actId, string expireDate, bool isPerm, string prodName,
            string prodVersion, int availCount, int totCount, string modelNum, string currFlashCd,
            string newFlashCd, bool isFNPType, string noticeText)
            : this(actId, expireDate, isPerm, prodName, prodVersion, availCount, totCount, modelNum, currFlashCd, newFlashCd, isFNPType)
        {
            // The eleven-argument constructor runs first and leaves notice null. Only this
            // overload sets it.
            notice = noticeText;
        }

        /// <summary>
        /// Constructor to create EntitlementResponseItems by providing all values.
        /// </summary>
        public EntitlementResponseItem(string actId, string expireDate, bool isPerm, string prodName, 
            string prodVersion, int availCount, int totCount, string modelNum, string currFlashCd, 
            string newFlashCd, bool isFNPType)
        {
            // notice is not assigned here and stays null.
            activationId = actId;
            expirationDate = expireDate;
            isPermanent = isPerm;
            productName = prodName;
            productVersion = prodVersion;
            availableCount = availCount;
            totalCount = totCount;
            modelNumber = modelNum;
            currentFlashCode = currFlashCd;
            newFlashCode = newFlashCd;
            isFNP = isFNPType;
        }
    }

    /// <summary>
    /// Class containing the overall list of entitlements returned by a server query.  This class
    /// also contains the model num and flash code associated with the query.  This is needed for
    /// license generation in the ARC3 scenario where the package needs to be able to provide
    /// the same flash codes as was stored in the database, since there may be a mismatch between
    /// what the Radio provides and what the AR client expects.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EntitlementList
    {
        public EntitlementList()
        {
            // The empty strings and empty list only hold for objects made with new.
            // DataContractSerializer and BinaryFormatter skip this constructor, so members missing
            // from the data come back null.
            modelNumber = string.Empty;
            currentFlashCode = string.Empty;
            newFlashCode = string.Empty;
            entitlementItems = new System.Collections.Generic.List<EntitlementResponseItem>();
        }

        [DataMember]
        public string modelNumber { get; set; }

        [DataMember]
        public string currentFlashCode { get; set; }

        [DataMember]
        public string newFlashCode { get; set; }

        [DataMember]
        public System.Collections.Generic.List<EntitlementResponseItem> entitlementItems { get; set; }
    }

    /// <summary>
    /// Object to send the registered devices from the server.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RegisteredDevices
    {
        /// <summary>
        /// The name of the radio assigned by AR.
        /// </summary>
        [DataMember]
        public string ComputerName { get; set; }

        /// <summary>
        /// The radio serial number.
        /// </summary>
        [DataMember]
        public string SerialNumber { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RegisteredDevices(string computerName, string serialNumber)
        {
            ComputerName = computerName;
            SerialNumber = serialNumber;
        }
    }

    
    #endregion

    /// <summary>
    /// Request object for the License Manager SOAP interface.
    /// </summary>
    public class LicenseRequest
    {
        // Entitlement itenm id associated with the feature license
        private string actId;

        // product ID
        private string productID;

        // count of the feature
        private int count;

        /// <summary>
        /// getter and setter methods of count
        /// </summary>
        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        // The radio Serial number
        private string radioSN = string.Empty;

        /// <summary>
        /// getter and setter methods of radio serial number
        /// </summary>
        public string RadioSN
        {
            // The empty-string start only lasts until a caller assigns. The setter stores null as
            // given.
            get { return radioSN; }
            set { radioSN = value; }
        }

        // The name of the radio
        private string computerName = string.Empty;

        /// <summary>
        /// getter and setter methods of string radio name
        /// </summary>
        public string ComputerName
        {
            get { return computerName; }
            set { computerName = value; }
        }

        /// <summary>
        /// getter and setter methods of string activationId
        /// </summary>
        public string ActivationId
        {
            // ActivationId and ProductID start as null and Count starts at 0, unlike RadioSN and
            // ComputerName, which start empty.
            get { return actId; }
            set { actId = value; }
        }

        /// <summary>
        /// getter and setter methods of string productId
        /// </summary> 
        public string ProductID
        {
            get { return productID; }
            set { productID = value; }
        }

    }

    /// <summary>
    /// This class is used to hold scalable feature counts.  Only use cases that need to 
    /// modify feature counts will need to use this class.  Generic features
    /// will not use this class.
    /// </summary>
    public class LicenseFeature
    {
        // Entitlement item id associated with the feature license
        private string activationID;

        // corresponding feature definitions
        private int featureCount;

        // name of the feature, for old cases( contrl stations( ID 40289 )) the feature name is '00M28CON0002' and
        // for new cases( MCC 7500( ID 407 )) feature is : '###################################################'
        private string featureName;

        /// <summary>
        /// getter and settor methods of string activationID
        /// </summary>
        public string ActivationID
        {
            get { return activationID; }
            set { activationID = value; }
        }

        /// <summary>
        /// getter and settor methods of int featurecount
        /// </summary>
        public int FeatureCount
        {
            get { return featureCount; }
            set { featureCount = value; }
        }

        /// <summary>
        /// getter and settor methods of string featureName
        /// </summary>
        public string FeatureName
        {
            get { return featureName; }
            set { featureName = value; }
        }

        /// <summary>
        /// Constructor method used to set values to the declared parameters of the Feature class
        /// </summary>
        /// <param name="setActivationID"></param>
        /// <param name="setFeatureCount"></param>
        /// <param name="setFeatureName"></param>
        public LicenseFeature(string setActivationID, int setFeatureCount, string setFeatureName)
        {
            // Nothing is checked: a negative count or a null name is stored as given.
            activationID = setActivationID;
            featureCount = setFeatureCount;
            featureName = setFeatureName;
        }
    }

    /// <summary>
    /// Stores the client information
    /// </summary>
    /// <remarks>
    /// Known subtypes are JPInfo, RMCInfo and DPInfo.
    /// </remarks>
    /// 
    [Serializable]
    [DataContract]
    [KnownType(typeof(JPInfo))]                          // Used to serialize 'JPInfo' object
    [KnownType(typeof(RMCInfo))]                         // Used to serialize 'RMCInfo' object
    [KnownType(typeof(DPInfo))]                          // Used to serialize 'DPInfo' object
    public class ClientInfo
    {
        /// <summary>
        /// A subtype can pass through a member typed as ClientInfo only because it is listed in a
        /// KnownType attribute above. A new subtype needs its own entry.
        /// </summary>
        public ClientInfo() { }                                         // empty parameterless constructor. 'ClientInfo' + 'DPInfo' + 'RMCInfo' will be constructed indirectly
        [DataMember]
        public RMClientType ClientType { get; set; }                    // Type of the client
        [DataMember]
        public ClientVersion ClientVersion { get; set; }                // client version info, including RM and CP versions
        [DataMember]
        public string ClientId { get; set; }                            // client uuid
        [DataMember]
        public PacIdentifier Pac { get; set; }                          // pac information, if any
    }

    /// <summary>
    /// inherits ClientInfo & stores the DPInfo
    /// </summary>
    /// <remarks>
    /// The base class is ClientInfo from the same file.
    /// </remarks>
    /// 
    [Serializable]
    [DataContract]
    public class DPInfo : ClientInfo
    {
        public DPInfo() { }                                             // empty parameterless constructor. 'ClientInfo' + 'DPInfo' + 'RMCInfo' will be constructed indirectly
        [DataMember]
        public TransportPreference Transport { get; set; }              // DB: transport over Internet (CAI)/PN (TNDN), mutually exclusive
        [DataMember]
        public bool WorkWithPn { get; set; }                            // DB: true if using a pac; implies no official pn support.  false if not.  No other states valid.
        [DataMember]
        public string HomeGroupUuid { get; set; }                       // DB: if not null, the home group can only communicate with DBs in the same group or in the null group
        [DataMember]
        public int? SystemID { get; set; }                              // DB: 16 bit mode only - non-null until all APX templates stop referencing it    
        [DataMember]
        public int? SystemType { get; set; }                            // DB: 40 bit mode (overlaps with SystemId) - non-null until all APX templates stop referencing it    
        [DataMember]
        public int? CnvGroupNumber { get; set; }                        // DB: Conv Group Number from APX_RadioSystem
    }

    /// <summary>
    /// inherits only client info , as JPInfo
    /// </summary>
    /// <remarks>
    /// The base class is ClientInfo from the same file.
    /// </remarks>
    /// 
    public class JPInfo : ClientInfo
    {
        /// <summary>
        /// JPInfo and RMCInfo add no members, so their serialized data differs from ClientInfo only
        /// in the type name written.
        /// </summary>
        public JPInfo() {}
    }


    /// <summary>
    /// inherits only client info , as RMCInfo
    /// </summary>
    /// <remarks>
    /// The base class is ClientInfo from the same file.
    /// </remarks>
    /// 
    public class RMCInfo : ClientInfo
    {
        public RMCInfo() { }
    }

    #region Radio Feature
    /// <summary>
    /// This decorator class is used to create a list of radio feature objects.
    /// This is used when making a matrix feature request, since the feature and license
    /// definition need specific mulitiple fields along with their feature status, such as a unique ID
    /// </summary>
    [Serializable]
    [DataContract]
    public class RadioFeatureRequest
    {
        [DataMember]
        public Int32 FeatureName { get; set; }

        [DataMember]
        public FeatureStatus Status { get; set; }

        /// <summary>
        /// Found by searching LicenseRequest -> UniqueId -> LicenseFeature define number.
        /// The radio passes Feature ID that matches LicenseFeature define number.
        /// If it's not found, null or empty, it assumes the feature does not require a license.
        /// </summary>
        [DataMember]
        public string LicenseName { get; set; }

        /// <summary>
        /// There is no parameterless constructor. licenseName defaults to null, which the
        /// LicenseName remarks treat as a feature that needs no license.
        /// </summary>
        public RadioFeatureRequest(Int32 featureName, FeatureStatus status, string licenseName = null)
        {
            FeatureName = featureName;
            Status = status;
            LicenseName = licenseName;
        }
    }

    /// <summary>
    /// This abstract class is used to define the criteria used to query for
    /// features for a given radio.  The class defines the filter criteria
    /// needed to call the service in a generic way
    /// </summary>
    [KnownType(typeof(APXRadioFeatureFilter))]
    [KnownType(typeof(MatrixRadioFeatureFilter))]
    [Serializable]
    [DataContract]
    abstract public class RadioFeatureFilter
    {
    }

    /// <summary>
    /// This subclass of RadioFeatureFilter is used to initialize the data filter
    /// suitable for an APX radio request
    /// </summary>
    [Serializable]
    [DataContract]
    public class APXRadioFeatureFilter : RadioFeatureFilter
    {
        /// <summary>
        /// Flash codes are raw bytes here, while FeatureList and EntitlementList hold them as
        /// strings. Arrays compare by reference, so two arrays with equal contents are not Equal.
        /// </summary>
        [DataMember]
        public byte[] SourceFlashCode { get; set; }

        [DataMember]
        public byte[] TargetFlashCode { get; set; }
        
        [DataMember]
        public string ModelNumber { get; set; }
    }

    /// <summary>
    /// This subclass of RadioFeatureFilter is used to initialize the data filter
    /// suitable for a matrix radio request.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MatrixRadioFeatureFilter : RadioFeatureFilter
    {
        /// <summary>
        /// With no initializer, FeatureRequest is null until set, and null is distinct from an
        /// empty list.
        /// </summary>
        [DataMember]
        public List<RadioFeatureRequest> FeatureRequest { get; set; }

        [DataMember]
        public int CfsModelType { get; set; }
    }

    /// <summary>
    /// This is [Serializable] without [DataContract], so backing fields are written and the
    /// [DataMember] marks are not consulted, as for APXRadioSystemSummary.
    /// </summary>
    [Serializable]
    public class RadioFeatureSummary
    {
        [DataMember]
        public string RadioFeatureUuid { get; set; }

        [DataMember]
        public string DeviceUuid { get; set; }

        [DataMember]
        public string RadioAlias { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public string ModelNumber { get; set; }

        [DataMember]
        public byte[] FlashCode { get; set; }

        [DataMember]
        public Int32 FeatureName { get; set; }

        /// <summary>
        /// This is a plain Int32, unlike the FeatureStatus type of RadioFeatureRequest.Status, so
        /// numbers outside that type's members pass through.
        /// </summary>
        [DataMember]
        public Int32 FeatureStatus { get; set; }

        [DataMember]
        public string Comments { get; set; }
    }
    #endregion Radio Feature

    #region Activation ID Entitlement

    /// <summary>
    /// Entitlement descriptor with productID and count
    /// </summary>
    [Serializable]
    [DataContract]
    public class SendDeviceRequest
    {
        [DataMember]
        public List<ActivationInformation> ActivationInfo { get; set; }

        [DataMember]
        public string DeviceID { get; set; }

        /// <summary>
        /// Constructor to create SendDeviceRequest Object with Activatin ID parameters
        /// </summary>
        /// <param name="activationInfo"> A list of activation info's(Activation ID, Feature Count)</param>
        /// <param name="deviceID"> Serial Number</param>
        public SendDeviceRequest(List<ActivationInformation> activationInfo, string deviceID)
        {
            // The list is stored as given, not copied, and null is accepted.
            ActivationInfo = activationInfo;
            DeviceID = deviceID;
        }
        
        /// <summary>
        /// This is a struct, so list elements are copies and ActivationInfo[i].Count = n does not
        /// compile. Read the element, change it and store it back.
        /// </summary>
        public struct ActivationInformation
        {
            /// <summary>
            /// A default ActivationInformation has ID null and Count 0.
            /// </summary>
            public string ID { get; set; }
            public int Count { get; set; }
        }
    }

    #endregion
}
