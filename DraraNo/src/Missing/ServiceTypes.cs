// Types of the FlexNet Operations v1 web references that the generated code names, were not recovered, and whose
// fields the callers read or write (namespace urn:com.macrovision:flexnet/operations).
namespace DraraNo.EntitlementOrderService
{
    using System.Xml.Serialization;

    /// <summary>
    /// Members serialise by name, so SUCCESS, FAILURE and PARTIAL_FAILURE must match the server's
    /// strings; callers treat PARTIAL_FAILURE as failure.
    /// </summary>
    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum StatusType
    {
        SUCCESS,
        FAILURE,
        PARTIAL_FAILURE
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class StatusInfoType
    {
        /// <summary>
        /// Not nullable: when a reply has statusInfo but no status element, this keeps its default,
        /// the first member SUCCESS, and the callers' check passes.
        /// </summary>
        public StatusType status { get; set; }

        /// <summary>
        /// Passed as the message of the CommonException that callers throw on a non-SUCCESS status;
        /// may be null.
        /// </summary>
        public string reason { get; set; }
    }

    /// <summary>
    /// Callers set only EQUALS, so queries match the identifier exactly.
    /// </summary>
    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum simpleSearchType
    {
        EQUALS,
        STARTS_WITH,
        CONTAINS
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class SimpleQueryType
    {
        /// <summary>
        /// The text compared against the field; a null value is sent as given.
        /// </summary>
        public string value { get; set; }

        /// <summary>
        /// Serialised by member name like StatusType.
        /// </summary>
        public simpleSearchType searchType { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class searchActivatableItemDataType
    {
        /// <summary>
        /// The only filter the entitlement query sets: line items of one entitlement id.
        /// </summary>
        public SimpleQueryType entitlementId { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class entitlementPKType
    {
        /// <summary>
        /// The entitlement's own id, as text.
        /// </summary>
        public string entitlementId { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class entitlementIdentifierType
    {
        /// <summary>
        /// An identifier gives either a server-side uniqueId or the readable primaryKeys; callers
        /// read only primaryKeys.
        /// </summary>
        public string uniqueId { get; set; }

        public entitlementPKType primaryKeys { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class entitlementLineItemPKType
    {
        /// <summary>
        /// Read into AIDInfoEntry.ActivationId through activationId.primaryKeys.activationId.
        /// </summary>
        public string activationId { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class entitlementLineItemIdentifierType
    {
        public string uniqueId { get; set; }

        /// <summary>
        /// May be absent in a reply, in which case Query's null-conditional chain yields a null id.
        /// </summary>
        public entitlementLineItemPKType primaryKeys { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class productPKType
    {
        /// <summary>
        /// Read as AIDInfoEntry.ProductName; version is not read by callers.
        /// </summary>
        public string name { get; set; }

        public string version { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class productIdentifierType
    {
        public string uniqueId { get; set; }

        /// <summary>
        /// Query reads product.primaryKeys.name and tolerates null at each step.
        /// </summary>
        public productPKType primaryKeys { get; set; }
    }
}

namespace DraraNo.LicenseFulfillmentService
{
    using System.Xml.Serialization;

    /// <summary>
    /// A second copy under the fulfillment namespace: each proxy serialises only the types of its
    /// own C# namespace, while the XML names stay identical.
    /// </summary>
    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum StatusType
    {
        SUCCESS,
        FAILURE,
        PARTIAL_FAILURE
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class StatusInfoType
    {
        /// <summary>
        /// Missing status elements fall back to SUCCESS here too, as the enum default.
        /// </summary>
        public StatusType status { get; set; }

        public string reason { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum simpleSearchType
    {
        EQUALS,
        STARTS_WITH,
        CONTAINS
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class SimpleQueryType
    {
        public string value { get; set; }

        /// <summary>
        /// MototrboLicenseFulfillmentService.Query always sends EQUALS.
        /// </summary>
        public simpleSearchType searchType { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class fulfillmentsQueryParametersType
    {
        /// <summary>
        /// Filters fulfillments by exactly one activation id.
        /// </summary>
        public SimpleQueryType activationId { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class getFulfillmentPropertiesRequestType
    {
        public fulfillmentsQueryParametersType queryParams { get; set; }

        /// <summary>
        /// A string because XmlSerializer maps xs:integer to string; it must hold only digits and
        /// an optional sign, as in the caller's "100".
        /// </summary>
        [XmlElement(DataType = "integer")]
        public string batchSize { get; set; }

        /// <summary>
        /// Query always asks for page "1", so its list holds at most what the first batch of 100
        /// returns.
        /// </summary>
        [XmlElement(DataType = "integer")]
        public string pageNumber { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class attributeDescriptorType
    {
        public string attributeName { get; set; }

        /// <summary>
        /// Query keeps the stringValue of the first attribute whose name is exactly "Computer
        /// Name".
        /// </summary>
        public string stringValue { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class identifierPKType
    {
        /// <summary>
        /// One key type shared by the fulfillment, entitlement, line item and product identifiers;
        /// each reply fills only the fields that fit its kind.
        /// </summary>
        public string fulfillmentId { get; set; }

        public string entitlementId { get; set; }

        /// <summary>
        /// Read from a fulfillment's lineitemId as FulfillInfoEntry.ActivationId.
        /// </summary>
        public string activationId { get; set; }

        /// <summary>
        /// Read from a fulfillment's product as FulfillInfoEntry.ProductID.
        /// </summary>
        public string name { get; set; }

        public string version { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class fulfillmentIdentifierType
    {
        public string uniqueId { get; set; }

        /// <summary>
        /// Query reads fulfillmentId.primaryKeys.fulfillmentId.
        /// </summary>
        public identifierPKType primaryKeys { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class entitlementIdentifierType
    {
        public string uniqueId { get; set; }

        public identifierPKType primaryKeys { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class entitlementLineItemIdentifierType
    {
        public string uniqueId { get; set; }

        public identifierPKType primaryKeys { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class productIdentifierType
    {
        public string uniqueId { get; set; }

        public identifierPKType primaryKeys { get; set; }
    }

    // A licence made on the server for one activation id and one host (the radio serial number).
    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class createFulfillmentDataType
    {
        public string activationId { get; set; }

        /// <summary>
        /// ApproveActivation puts the radio serial number here.
        /// </summary>
        public string hostId { get; set; }

        /// <summary>
        /// Filled by int.ToString(), so 3 becomes "3"; a negative count still forms a valid
        /// xs:integer.
        /// </summary>
        [XmlElement(DataType = "integer")]
        public string count { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class createLicenseRequestType
    {
        /// <summary>
        /// Repeated createFulfillment elements with no wrapper; ApproveActivation always sends
        /// exactly one.
        /// </summary>
        [XmlElement("createFulfillment")]
        public createFulfillmentDataType[] createFulfillment { get; set; }
    }

    [System.Serializable]
    [XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class createLicenseResponseType
    {
        /// <summary>
        /// Null statusInfo is treated by ApproveActivation as failure.
        /// </summary>
        public StatusInfoType statusInfo { get; set; }
    }
}
