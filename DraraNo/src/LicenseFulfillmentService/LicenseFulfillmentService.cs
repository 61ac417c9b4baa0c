namespace DraraNo.LicenseFulfillmentService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class fulfillmentPropertiesType {
        
        private fulfillmentIdentifierType fulfillmentIdField;
        
        private string fulfillmentTypeField;
        
        private StateType stateField;
        
        private bool stateFieldSpecified;
        
        private entitlementIdentifierType entitlementIdField;
        
        private entitlementLineItemIdentifierType lineitemIdField;
        
        private productIdentifierType productField;
        
        private string productDescriptionField;
        
        private partNumberIdentifierType partNumberField;
        
        private string partNumberDescriptionField;
        
        private licenseTechnologyIdentifierType licenseTechnologyField;
        
        private licenseModelIdentifierType licenseModelField;
        
        private organizationIdentifierType soldToField;
        
        private string soldToDisplayNameField;
        
        private string shipToEmailField;
        
        private string shipToAddressField;
        
        private string licenseHostField;
        
        private string fulfilledCountField;
        
        private string overDraftCountField;
        
        private System.DateTime fulfillDateField;
        
        private bool fulfillDateFieldSpecified;
        
        private System.DateTime fulfillDateTimeField;
        
        private bool fulfillDateTimeFieldSpecified;
        
        private bool isPermanentField;
        
        private bool isPermanentFieldSpecified;
        
        private System.DateTime startDateField;
        
        private bool startDateFieldSpecified;
        
        private System.DateTime expirationDateField;
        
        private bool expirationDateFieldSpecified;
        
        private System.DateTime versionDateField;
        
        private bool versionDateFieldSpecified;
        
        private string licenseFileTypeField;
        
        private string licenseTextField;
        
        private byte[] binaryLicenseField;
        
        private SupportLicenseType supportActionField;
        
        private bool supportActionFieldSpecified;
        
        private System.DateTime lastModifiedDateTimeField;
        
        private bool lastModifiedDateTimeFieldSpecified;
        
        private fulfillmentIdentifierType parentFulfillmentIdField;
        
        private FulfillmentSourceType fulfillmentSourceField;
        
        private bool fulfillmentSourceFieldSpecified;
        
        private string orderIdField;
        
        private string orderLineNumberField;
        
        private string lineitemDescriptionField;
        
        private string totalCopiesField;
        
        private string numberOfRemainingCopiesField;
        
        private bool isTrustedField;
        
        private bool isTrustedFieldSpecified;
        
        private attributeDescriptorType[] customAttributesField;
        
        private attributeDescriptorType[] customHostAttributesField;
        
        private string migrationIdField;
        
        private string vendorDaemonNameField;
        
        private licenseFileDataType[] licenseFilesField;
        
        private entitledProductDataType[] entitledProductsField;
        
        private string fNPTimeZoneValueField;
        
        private ActivationType activationTypeField;
        
        private bool activationTypeFieldSpecified;
        
        public fulfillmentIdentifierType fulfillmentId {
            get {
                return this.fulfillmentIdField;
            }
            set {
                this.fulfillmentIdField = value;
            }
        }
        
        public string fulfillmentType {
            get {
                return this.fulfillmentTypeField;
            }
            set {
                this.fulfillmentTypeField = value;
            }
        }
        
        public StateType state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
        
        public entitlementIdentifierType entitlementId {
            get {
                return this.entitlementIdField;
            }
            set {
                this.entitlementIdField = value;
            }
        }
        
        public entitlementLineItemIdentifierType lineitemId {
            get {
                return this.lineitemIdField;
            }
            set {
                this.lineitemIdField = value;
            }
        }
        
        public productIdentifierType product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        public string productDescription {
            get {
                return this.productDescriptionField;
            }
            set {
                this.productDescriptionField = value;
            }
        }
        
        public partNumberIdentifierType partNumber {
            get {
                return this.partNumberField;
            }
            set {
                this.partNumberField = value;
            }
        }
        
        public string partNumberDescription {
            get {
                return this.partNumberDescriptionField;
            }
            set {
                this.partNumberDescriptionField = value;
            }
        }
        
        public licenseTechnologyIdentifierType licenseTechnology {
            get {
                return this.licenseTechnologyField;
            }
            set {
                this.licenseTechnologyField = value;
            }
        }
        
        public licenseModelIdentifierType licenseModel {
            get {
                return this.licenseModelField;
            }
            set {
                this.licenseModelField = value;
            }
        }
        
        public organizationIdentifierType soldTo {
            get {
                return this.soldToField;
            }
            set {
                this.soldToField = value;
            }
        }
        
        public string soldToDisplayName {
            get {
                return this.soldToDisplayNameField;
            }
            set {
                this.soldToDisplayNameField = value;
            }
        }
        
        public string shipToEmail {
            get {
                return this.shipToEmailField;
            }
            set {
                this.shipToEmailField = value;
            }
        }
        
        public string shipToAddress {
            get {
                return this.shipToAddressField;
            }
            set {
                this.shipToAddressField = value;
            }
        }
        
        public string licenseHost {
            get {
                return this.licenseHostField;
            }
            set {
                this.licenseHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string fulfilledCount {
            get {
                return this.fulfilledCountField;
            }
            set {
                this.fulfilledCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string overDraftCount {
            get {
                return this.overDraftCountField;
            }
            set {
                this.overDraftCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime fulfillDate {
            get {
                return this.fulfillDateField;
            }
            set {
                this.fulfillDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fulfillDateSpecified {
            get {
                return this.fulfillDateFieldSpecified;
            }
            set {
                this.fulfillDateFieldSpecified = value;
            }
        }
        
        public System.DateTime fulfillDateTime {
            get {
                return this.fulfillDateTimeField;
            }
            set {
                this.fulfillDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fulfillDateTimeSpecified {
            get {
                return this.fulfillDateTimeFieldSpecified;
            }
            set {
                this.fulfillDateTimeFieldSpecified = value;
            }
        }
        
        public bool isPermanent {
            get {
                return this.isPermanentField;
            }
            set {
                this.isPermanentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPermanentSpecified {
            get {
                return this.isPermanentFieldSpecified;
            }
            set {
                this.isPermanentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime expirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expirationDateSpecified {
            get {
                return this.expirationDateFieldSpecified;
            }
            set {
                this.expirationDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime versionDate {
            get {
                return this.versionDateField;
            }
            set {
                this.versionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionDateSpecified {
            get {
                return this.versionDateFieldSpecified;
            }
            set {
                this.versionDateFieldSpecified = value;
            }
        }
        
        public string licenseFileType {
            get {
                return this.licenseFileTypeField;
            }
            set {
                this.licenseFileTypeField = value;
            }
        }
        
        public string licenseText {
            get {
                return this.licenseTextField;
            }
            set {
                this.licenseTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] binaryLicense {
            get {
                return this.binaryLicenseField;
            }
            set {
                this.binaryLicenseField = value;
            }
        }
        
        public SupportLicenseType supportAction {
            get {
                return this.supportActionField;
            }
            set {
                this.supportActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportActionSpecified {
            get {
                return this.supportActionFieldSpecified;
            }
            set {
                this.supportActionFieldSpecified = value;
            }
        }
        
        public System.DateTime lastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastModifiedDateTimeSpecified {
            get {
                return this.lastModifiedDateTimeFieldSpecified;
            }
            set {
                this.lastModifiedDateTimeFieldSpecified = value;
            }
        }
        
        public fulfillmentIdentifierType parentFulfillmentId {
            get {
                return this.parentFulfillmentIdField;
            }
            set {
                this.parentFulfillmentIdField = value;
            }
        }
        
        public FulfillmentSourceType fulfillmentSource {
            get {
                return this.fulfillmentSourceField;
            }
            set {
                this.fulfillmentSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fulfillmentSourceSpecified {
            get {
                return this.fulfillmentSourceFieldSpecified;
            }
            set {
                this.fulfillmentSourceFieldSpecified = value;
            }
        }
        
        public string orderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        public string orderLineNumber {
            get {
                return this.orderLineNumberField;
            }
            set {
                this.orderLineNumberField = value;
            }
        }
        
        public string lineitemDescription {
            get {
                return this.lineitemDescriptionField;
            }
            set {
                this.lineitemDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string totalCopies {
            get {
                return this.totalCopiesField;
            }
            set {
                this.totalCopiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string numberOfRemainingCopies {
            get {
                return this.numberOfRemainingCopiesField;
            }
            set {
                this.numberOfRemainingCopiesField = value;
            }
        }
        
        public bool isTrusted {
            get {
                return this.isTrustedField;
            }
            set {
                this.isTrustedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTrustedSpecified {
            get {
                return this.isTrustedFieldSpecified;
            }
            set {
                this.isTrustedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public attributeDescriptorType[] customAttributes {
            get {
                return this.customAttributesField;
            }
            set {
                this.customAttributesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public attributeDescriptorType[] customHostAttributes {
            get {
                return this.customHostAttributesField;
            }
            set {
                this.customHostAttributesField = value;
            }
        }
        
        public string migrationId {
            get {
                return this.migrationIdField;
            }
            set {
                this.migrationIdField = value;
            }
        }
        
        public string vendorDaemonName {
            get {
                return this.vendorDaemonNameField;
            }
            set {
                this.vendorDaemonNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("licenseFile", IsNullable=false)]
        public licenseFileDataType[] licenseFiles {
            get {
                return this.licenseFilesField;
            }
            set {
                this.licenseFilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("entitledProduct", IsNullable=false)]
        public entitledProductDataType[] entitledProducts {
            get {
                return this.entitledProductsField;
            }
            set {
                this.entitledProductsField = value;
            }
        }
        
        public string FNPTimeZoneValue {
            get {
                return this.fNPTimeZoneValueField;
            }
            set {
                this.fNPTimeZoneValueField = value;
            }
        }
        
        public ActivationType activationType {
            get {
                return this.activationTypeField;
            }
            set {
                this.activationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activationTypeSpecified {
            get {
                return this.activationTypeFieldSpecified;
            }
            set {
                this.activationTypeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class getFulfillmentPropertiesResponseType {
        
        private StatusInfoType statusInfoField;
        
        private fulfillmentPropertiesType[] fulfillmentField;
        
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fulfillment")]
        public fulfillmentPropertiesType[] fulfillment {
            get {
                return this.fulfillmentField;
            }
            set {
                this.fulfillmentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class customAttributeDescriptorType {
        
        private string attributeNameField;
        
        public string attributeName {
            get {
                return this.attributeNameField;
            }
            set {
                this.attributeNameField = value;
            }
        }
    }
}
