// Types of the FlexNet Operations v1 web references that the generated code names but that were not recovered.
// Their fields are not read by any caller, so they stand empty; ServiceTypes.cs holds the ones that are read. The enums
// that the SOAP replies reach carry the FlexNet Operations values (inferred: the WSDL is not in the repo).

namespace DraraNo.EntitlementOrderService
{
    /// <summary>
    /// XmlSerializer writes and reads a member of this enum as its exact name, so LINEITEM and
    /// MAINTENANCE must keep their spelling and case for reply text to map onto them. The numbers 0
    /// and 1 never leave the program. Like every type in this file, XmlType ties it to one XML
    /// namespace, which a reply must use for the serializer to match.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum ActivatableItemType
    {
        /// <summary>
        /// Value 0, which is also default(ActivatableItemType), the value a field holds before
        /// anything is assigned.
        /// </summary>
        LINEITEM,
        /// <summary>
        /// Value 1. Moving it above LINEITEM would swap the two numbers but not the XML text.
        /// </summary>
        MAINTENANCE
    }

    /// <summary>
    /// With no members, no XML text maps to this type. The only value code can hold is the default
    /// 0, which has no name here.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum BulkEntitlementType
    {
    }

    /// <summary>
    /// RENEW, UPGRADE and UPSELL take the values 0, 1 and 2. The same names open
    /// LicenseFulfillmentService.SupportLicenseType with the same numbers, but the two are distinct
    /// types, so moving a value between them takes a cast or a match by name.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum LineItemType
    {
        /// <summary>
        /// RENEW is 0, so it is the value of a LineItemType field that was never set.
        /// </summary>
        RENEW,
        UPGRADE,
        UPSELL
    }

    /// <summary>
    /// MAINTENANCE is value 2 here but value 1 in ActivatableItemType, so casting
    /// ActivatableItemType.MAINTENANCE to ProductType by number gives SUITE; converting between
    /// these two types has to go by name.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum ProductType
    {
        /// <summary>
        /// LICENSED_PRODUCT is 0 and therefore the default of a ProductType field.
        /// </summary>
        LICENSED_PRODUCT,
        SUITE,
        MAINTENANCE
    }

    /// <summary>
    /// DEFINE_NOW is 0 and DEFINE_ON_FIRST_ACTIVATION is 1, so a field of this type that is never
    /// set holds DEFINE_NOW.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum StartDateOptionType
    {
        DEFINE_NOW,
        DEFINE_ON_FIRST_ACTIVATION
    }

    /// <summary>
    /// The five states are numbered in declaration order: DRAFT 0, TEST 1, DEPLOYED 2, INACTIVE 3,
    /// OBSOLETE 4. LicenseFulfillmentService declares a StateType with the same members in the same
    /// order, so a cast by number between the two gives the same name, yet they remain separate
    /// types.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum StateType
    {
        /// <summary>
        /// DRAFT is 0, so an unset StateType field reads as DRAFT.
        /// </summary>
        DRAFT,
        TEST,
        DEPLOYED,
        INACTIVE,
        /// <summary>
        /// OBSOLETE is last, at 4. A member added after it leaves the earlier numbers unchanged,
        /// while one added before it shifts every later number by one.
        /// </summary>
        OBSOLETE
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class DateQueryType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class DurationType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class PartnerTierQueryType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class StateQueryType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class activatableItemDetailType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class addWebRegKeyDataType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class attributeDescriptorType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class createBulkEntitlementDataType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class createMaintenanceLineItemDataType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class createSimpleEntitlementDataType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class customAttributeQueryType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class entitledProductDataType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class entitlementLifeCycleDataType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class entitlementLineItemDataType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class failedTransferLineItemDataType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class failedUpdateBulkEntitlementDataType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class idType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class licenseModelIdentifierType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class licenseTechnologyIdentifierType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class maintenanceLineItemPropertiesType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class organizationIdentifierType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class partNumberIdentifierType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class policyAttributesListType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class updateEntitledProductDataListType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class userIdentifierType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class versionDateAttributesType
    {
    }
}

namespace DraraNo.LicenseFulfillmentPropertyService
{
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class SimpleQueryType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class StatusInfoType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class entitlementIdentifierType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class entitlementLineItemIdentifierType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class productIdentifierType
    {
    }

    /// <summary>
    /// Like the other enums without members, no reply text maps to this type, and 0 is the only
    /// value it can hold.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum simpleSearchType
    {
    }

    /// <summary>
    /// A distinct type from LicenseFulfillmentService.ActivationType, which has PROGRAMMATIC and
    /// SHORT_CODE. A value cast from that type keeps its number, so PROGRAMMATIC arrives here as 0
    /// and SHORT_CODE as 1, neither with a name.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum ActivationType
    {
    }

    /// <summary>
    /// Has no members, unlike the FulfillmentSourceType of LicenseFulfillmentService with
    /// APPLICATION and ONLINE; the two types cannot be assigned to each other without a cast.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum FulfillmentSourceType
    {
    }

    /// <summary>
    /// Without members, the serializer has no name to match in reply text, and code can hold only
    /// numbers such as the default 0.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum ReturnedShortCodeReturnReason
    {
    }

    /// <summary>
    /// Also empty, so any value of it in code is a bare number with no name.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum ShortCodeActivationType
    {
    }

    /// <summary>
    /// Has no members, unlike the five-member StateType of the other two namespaces. A cast from
    /// either of those keeps the number, so DEPLOYED arrives here as a nameless 2.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum StateType
    {
    }

    /// <summary>
    /// Has no members, while LicenseFulfillmentService.SupportLicenseType has eight; a cast from
    /// that type gives a bare number from 0 to 7 here.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum SupportLicenseType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class CustomHostIDType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class ServerIDsType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class attributeDescriptorType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class consolidatedLicenseDataType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class createFulfillmentDataType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class entitledProductDataType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class fulfillmentIdentifierType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class licenseModelIdentifierType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class licenseTechnologyIdentifierType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class organizationIdentifierType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class partNumberIdentifierType
    {
    }
}

namespace DraraNo.LicenseFulfillmentService
{
    /// <summary>
    /// PROGRAMMATIC is 0 and SHORT_CODE is 1. The XML text must equal these names exactly,
    /// including the underscore.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum ActivationType
    {
        PROGRAMMATIC,
        SHORT_CODE
    }

    /// <summary>
    /// APPLICATION is 0 and ONLINE is 1, so an unset field of this type holds APPLICATION.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum FulfillmentSourceType
    {
        APPLICATION,
        ONLINE
    }

    /// <summary>
    /// Same members and numbers as EntitlementOrderService.StateType, from DRAFT 0 to OBSOLETE 4,
    /// but a separate type that needs a cast or a match by name to convert.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum StateType
    {
        DRAFT,
        TEST,
        DEPLOYED,
        INACTIVE,
        OBSOLETE
    }

    /// <summary>
    /// The eight members are numbered in order: RENEW 0, UPGRADE 1, UPSELL 2, REHOST 3, RETURN 4,
    /// REPAIR 5, STOP_GAP 6, EMERGENCY 7. Their numbers stay inside the program, and only the names
    /// appear in XML.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public enum SupportLicenseType
    {
        RENEW,
        UPGRADE,
        UPSELL,
        /// <summary>
        /// REHOST is 3, the first value past the three names shared with LineItemType. Casting a
        /// SupportLicenseType of 3 or more to LineItemType gives a number with no name there.
        /// </summary>
        REHOST,
        RETURN,
        REPAIR,
        STOP_GAP,
        /// <summary>
        /// EMERGENCY is last, at 7. Reordering the members changes these numbers but not the XML
        /// text.
        /// </summary>
        EMERGENCY
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class entitledProductDataType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class licenseFileDataType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class licenseModelIdentifierType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class licenseTechnologyIdentifierType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class organizationIdentifierType
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class partNumberIdentifierType
    {
    }
}

namespace DraraNo.CommonError
{
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:com.macrovision:flexnet/operations")]
    public partial class StatusInfoType
    {
    }
}
