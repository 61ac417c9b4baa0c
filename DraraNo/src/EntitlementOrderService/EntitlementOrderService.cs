namespace DraraNo.EntitlementOrderService
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:com.macrovision:flexnet/operations")]
    public class entitlementLineItemPropertiesType
    {

        private entitlementLineItemIdentifierType activationIdField;

        private string descriptionField;

        private StateType stateField;

        private bool stateFieldSpecified;

        private ActivatableItemType activatableItemTypeField;

        private bool activatableItemTypeFieldSpecified;

        private string orderIdField;

        private string orderLineNumberField;

        private entitlementIdentifierType entitlementIdField;

        private organizationIdentifierType soldToField;

        private string soldToDisplayNameField;

        private StateType entitlementStateField;

        private bool entitlementStateFieldSpecified;

        private string entitlementDescriptionField;

        private bool allowPortalLoginField;

        private bool allowPortalLoginFieldSpecified;

        private string shipToEmailField;

        private string shipToAddressField;

        private entitlementIdentifierType parentBulkEntitlementIdField;

        private organizationIdentifierType bulkEntSoldToField;

        private string bulkEntSoldToDisplayNameField;

        private productIdentifierType productField;

        private string productDescriptionField;

        private partNumberIdentifierType partNumberField;

        private string partNumberDescriptionField;

        private licenseTechnologyIdentifierType licenseTechnologyField;

        private licenseModelIdentifierType licenseModelField;

        private licenseModelIdentifierType alternateLicenseModel1Field;

        private licenseModelIdentifierType alternateLicenseModel2Field;

        private LineItemType lineItemSupportActionField;

        private bool lineItemSupportActionFieldSpecified;

        private entitlementLineItemIdentifierType parentLineItemField;

        private System.DateTime startDateField;

        private bool startDateFieldSpecified;

        private StartDateOptionType startDateOptionField;

        private bool startDateOptionFieldSpecified;

        private bool isPermanentField;

        private bool isPermanentFieldSpecified;

        private DurationType termField;

        private System.DateTime expirationDateField;

        private bool expirationDateFieldSpecified;

        private System.DateTime versionDateField;

        private bool versionDateFieldSpecified;

        private versionDateAttributesType versionDateAttributesField;

        private string numberOfCopiesField;

        private string fulfilledAmountField;

        private string numberOfRemainingCopiesField;

        private bool isTrustedField;

        private bool isTrustedFieldSpecified;

        private attributeDescriptorType[] customAttributesField;

        private entitledProductDataType[] entitledProductsField;

        private channelPartnerDataType[] channelPartnersField;

        private maintenanceLineItemPropertiesType[] maintenanceLineItemsField;

        private string fNPTimeZoneValueField;

        private System.DateTime createdOnDateTimeField;

        private bool createdOnDateTimeFieldSpecified;

        private System.DateTime lastModifiedDateTimeField;

        private bool lastModifiedDateTimeFieldSpecified;

        /// <remarks/>
        public entitlementLineItemIdentifierType activationId
        {
            get
            {
                return this.activationIdField;
            }
            set
            {
                this.activationIdField = value;
            }
        }

        /// <remarks/>
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public StateType state
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateSpecified
        {
            get
            {
                return this.stateFieldSpecified;
            }
            set
            {
                this.stateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ActivatableItemType activatableItemType
        {
            get
            {
                return this.activatableItemTypeField;
            }
            set
            {
                this.activatableItemTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activatableItemTypeSpecified
        {
            get
            {
                return this.activatableItemTypeFieldSpecified;
            }
            set
            {
                this.activatableItemTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string orderId
        {
            get
            {
                return this.orderIdField;
            }
            set
            {
                this.orderIdField = value;
            }
        }

        /// <remarks/>
        public string orderLineNumber
        {
            get
            {
                return this.orderLineNumberField;
            }
            set
            {
                this.orderLineNumberField = value;
            }
        }

        /// <remarks/>
        public entitlementIdentifierType entitlementId
        {
            get
            {
                return this.entitlementIdField;
            }
            set
            {
                this.entitlementIdField = value;
            }
        }

        /// <remarks/>
        public organizationIdentifierType soldTo
        {
            get
            {
                return this.soldToField;
            }
            set
            {
                this.soldToField = value;
            }
        }

        /// <remarks/>
        public string soldToDisplayName
        {
            get
            {
                return this.soldToDisplayNameField;
            }
            set
            {
                this.soldToDisplayNameField = value;
            }
        }

        /// <remarks/>
        public StateType entitlementState
        {
            get
            {
                return this.entitlementStateField;
            }
            set
            {
                this.entitlementStateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entitlementStateSpecified
        {
            get
            {
                return this.entitlementStateFieldSpecified;
            }
            set
            {
                this.entitlementStateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string entitlementDescription
        {
            get
            {
                return this.entitlementDescriptionField;
            }
            set
            {
                this.entitlementDescriptionField = value;
            }
        }

        /// <remarks/>
        public bool allowPortalLogin
        {
            get
            {
                return this.allowPortalLoginField;
            }
            set
            {
                this.allowPortalLoginField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowPortalLoginSpecified
        {
            get
            {
                return this.allowPortalLoginFieldSpecified;
            }
            set
            {
                this.allowPortalLoginFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string shipToEmail
        {
            get
            {
                return this.shipToEmailField;
            }
            set
            {
                this.shipToEmailField = value;
            }
        }

        /// <remarks/>
        public string shipToAddress
        {
            get
            {
                return this.shipToAddressField;
            }
            set
            {
                this.shipToAddressField = value;
            }
        }

        /// <remarks/>
        public entitlementIdentifierType parentBulkEntitlementId
        {
            get
            {
                return this.parentBulkEntitlementIdField;
            }
            set
            {
                this.parentBulkEntitlementIdField = value;
            }
        }

        /// <remarks/>
        public organizationIdentifierType bulkEntSoldTo
        {
            get
            {
                return this.bulkEntSoldToField;
            }
            set
            {
                this.bulkEntSoldToField = value;
            }
        }

        /// <remarks/>
        public string bulkEntSoldToDisplayName
        {
            get
            {
                return this.bulkEntSoldToDisplayNameField;
            }
            set
            {
                this.bulkEntSoldToDisplayNameField = value;
            }
        }

        /// <remarks/>
        public productIdentifierType product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }

        /// <remarks/>
        public string productDescription
        {
            get
            {
                return this.productDescriptionField;
            }
            set
            {
                this.productDescriptionField = value;
            }
        }

        /// <remarks/>
        public partNumberIdentifierType partNumber
        {
            get
            {
                return this.partNumberField;
            }
            set
            {
                this.partNumberField = value;
            }
        }

        /// <remarks/>
        public string partNumberDescription
        {
            get
            {
                return this.partNumberDescriptionField;
            }
            set
            {
                this.partNumberDescriptionField = value;
            }
        }

        /// <remarks/>
        public licenseTechnologyIdentifierType licenseTechnology
        {
            get
            {
                return this.licenseTechnologyField;
            }
            set
            {
                this.licenseTechnologyField = value;
            }
        }

        /// <remarks/>
        public licenseModelIdentifierType licenseModel
        {
            get
            {
                return this.licenseModelField;
            }
            set
            {
                this.licenseModelField = value;
            }
        }

        /// <remarks/>
        public licenseModelIdentifierType alternateLicenseModel1
        {
            get
            {
                return this.alternateLicenseModel1Field;
            }
            set
            {
                this.alternateLicenseModel1Field = value;
            }
        }

        /// <remarks/>
        public licenseModelIdentifierType alternateLicenseModel2
        {
            get
            {
                return this.alternateLicenseModel2Field;
            }
            set
            {
                this.alternateLicenseModel2Field = value;
            }
        }

        /// <remarks/>
        public LineItemType lineItemSupportAction
        {
            get
            {
                return this.lineItemSupportActionField;
            }
            set
            {
                this.lineItemSupportActionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lineItemSupportActionSpecified
        {
            get
            {
                return this.lineItemSupportActionFieldSpecified;
            }
            set
            {
                this.lineItemSupportActionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public entitlementLineItemIdentifierType parentLineItem
        {
            get
            {
                return this.parentLineItemField;
            }
            set
            {
                this.parentLineItemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime startDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified
        {
            get
            {
                return this.startDateFieldSpecified;
            }
            set
            {
                this.startDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public StartDateOptionType startDateOption
        {
            get
            {
                return this.startDateOptionField;
            }
            set
            {
                this.startDateOptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateOptionSpecified
        {
            get
            {
                return this.startDateOptionFieldSpecified;
            }
            set
            {
                this.startDateOptionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isPermanent
        {
            get
            {
                return this.isPermanentField;
            }
            set
            {
                this.isPermanentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPermanentSpecified
        {
            get
            {
                return this.isPermanentFieldSpecified;
            }
            set
            {
                this.isPermanentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public DurationType term
        {
            get
            {
                return this.termField;
            }
            set
            {
                this.termField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime expirationDate
        {
            get
            {
                return this.expirationDateField;
            }
            set
            {
                this.expirationDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expirationDateSpecified
        {
            get
            {
                return this.expirationDateFieldSpecified;
            }
            set
            {
                this.expirationDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime versionDate
        {
            get
            {
                return this.versionDateField;
            }
            set
            {
                this.versionDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionDateSpecified
        {
            get
            {
                return this.versionDateFieldSpecified;
            }
            set
            {
                this.versionDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public versionDateAttributesType versionDateAttributes
        {
            get
            {
                return this.versionDateAttributesField;
            }
            set
            {
                this.versionDateAttributesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string numberOfCopies
        {
            get
            {
                return this.numberOfCopiesField;
            }
            set
            {
                this.numberOfCopiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string fulfilledAmount
        {
            get
            {
                return this.fulfilledAmountField;
            }
            set
            {
                this.fulfilledAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string numberOfRemainingCopies
        {
            get
            {
                return this.numberOfRemainingCopiesField;
            }
            set
            {
                this.numberOfRemainingCopiesField = value;
            }
        }

        /// <remarks/>
        public bool isTrusted
        {
            get
            {
                return this.isTrustedField;
            }
            set
            {
                this.isTrustedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTrustedSpecified
        {
            get
            {
                return this.isTrustedFieldSpecified;
            }
            set
            {
                this.isTrustedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable = false)]
        public attributeDescriptorType[] customAttributes
        {
            get
            {
                return this.customAttributesField;
            }
            set
            {
                this.customAttributesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("entitledProduct", IsNullable = false)]
        public entitledProductDataType[] entitledProducts
        {
            get
            {
                return this.entitledProductsField;
            }
            set
            {
                this.entitledProductsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("channelPartner", IsNullable = false)]
        public channelPartnerDataType[] channelPartners
        {
            get
            {
                return this.channelPartnersField;
            }
            set
            {
                this.channelPartnersField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("maintenanceLineItems")]
        public maintenanceLineItemPropertiesType[] maintenanceLineItems
        {
            get
            {
                return this.maintenanceLineItemsField;
            }
            set
            {
                this.maintenanceLineItemsField = value;
            }
        }

        /// <remarks/>
        public string FNPTimeZoneValue
        {
            get
            {
                return this.fNPTimeZoneValueField;
            }
            set
            {
                this.fNPTimeZoneValueField = value;
            }
        }

        /// <remarks/>
        public System.DateTime createdOnDateTime
        {
            get
            {
                return this.createdOnDateTimeField;
            }
            set
            {
                this.createdOnDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createdOnDateTimeSpecified
        {
            get
            {
                return this.createdOnDateTimeFieldSpecified;
            }
            set
            {
                this.createdOnDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime lastModifiedDateTime
        {
            get
            {
                return this.lastModifiedDateTimeField;
            }
            set
            {
                this.lastModifiedDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastModifiedDateTimeSpecified
        {
            get
            {
                return this.lastModifiedDateTimeFieldSpecified;
            }
            set
            {
                this.lastModifiedDateTimeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:com.macrovision:flexnet/operations")]
    public class channelPartnerDataType
    {

        private string tierNameField;

        private organizationIdentifierType organizationUnitField;

        private userIdentifierType contactField;

        private bool currentOwnerField;

        private bool currentOwnerFieldSpecified;

        /// <remarks/>
        public string tierName
        {
            get
            {
                return this.tierNameField;
            }
            set
            {
                this.tierNameField = value;
            }
        }

        /// <remarks/>
        public organizationIdentifierType organizationUnit
        {
            get
            {
                return this.organizationUnitField;
            }
            set
            {
                this.organizationUnitField = value;
            }
        }

        /// <remarks/>
        public userIdentifierType contact
        {
            get
            {
                return this.contactField;
            }
            set
            {
                this.contactField = value;
            }
        }

        /// <remarks/>
        public bool currentOwner
        {
            get
            {
                return this.currentOwnerField;
            }
            set
            {
                this.currentOwnerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentOwnerSpecified
        {
            get
            {
                return this.currentOwnerFieldSpecified;
            }
            set
            {
                this.currentOwnerFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:com.macrovision:flexnet/operations")]
    public class searchEntitlementLineItemPropertiesResponseType
    {

        private StatusInfoType statusInfoField;

        private entitlementLineItemPropertiesType[] entitlementLineItemField;

        /// <remarks/>
        public StatusInfoType statusInfo
        {
            get
            {
                return this.statusInfoField;
            }
            set
            {
                this.statusInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("entitlementLineItem")]
        public entitlementLineItemPropertiesType[] entitlementLineItem
        {
            get
            {
                return this.entitlementLineItemField;
            }
            set
            {
                this.entitlementLineItemField = value;
            }
        }
    }
}
