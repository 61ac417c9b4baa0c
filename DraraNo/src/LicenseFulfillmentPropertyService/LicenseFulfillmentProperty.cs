namespace DraraNo.LicenseFulfillmentPropertyService {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class getConsolidatedFulfillmentsQueryRequestType {
        
        private consolidatedFulfillmentsQPType queryParamsField;
        
        private string pageNumberField;
        
        private string batchSizeField;
        
        private bool includeLicenseTextField;
        
        private bool includeLicenseTextFieldSpecified;
        
        /// <remarks/>
        public consolidatedFulfillmentsQPType queryParams {
            get {
                return this.queryParamsField;
            }
            set {
                this.queryParamsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string pageNumber {
            get {
                return this.pageNumberField;
            }
            set {
                this.pageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string batchSize {
            get {
                return this.batchSizeField;
            }
            set {
                this.batchSizeField = value;
            }
        }
        
        /// <remarks/>
        public bool includeLicenseText {
            get {
                return this.includeLicenseTextField;
            }
            set {
                this.includeLicenseTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeLicenseTextSpecified {
            get {
                return this.includeLicenseTextFieldSpecified;
            }
            set {
                this.includeLicenseTextFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class consolidatedFulfillmentsQPType {
        
        private SimpleQueryType consolidatedLicenseIdField;
        
        private SimpleQueryType fulfillmentIdField;
        
        private SimpleQueryType activationIdField;
        
        private SimpleQueryType entitlementIdField;
        
        private SimpleQueryType soldToField;
        
        private SimpleQueryType criteriaField;
        
        private StateQueryType stateField;
        
        /// <remarks/>
        public SimpleQueryType consolidatedLicenseId {
            get {
                return this.consolidatedLicenseIdField;
            }
            set {
                this.consolidatedLicenseIdField = value;
            }
        }
        
        /// <remarks/>
        public SimpleQueryType fulfillmentId {
            get {
                return this.fulfillmentIdField;
            }
            set {
                this.fulfillmentIdField = value;
            }
        }
        
        /// <remarks/>
        public SimpleQueryType activationId {
            get {
                return this.activationIdField;
            }
            set {
                this.activationIdField = value;
            }
        }
        
        /// <remarks/>
        public SimpleQueryType entitlementId {
            get {
                return this.entitlementIdField;
            }
            set {
                this.entitlementIdField = value;
            }
        }
        
        /// <remarks/>
        public SimpleQueryType soldTo {
            get {
                return this.soldToField;
            }
            set {
                this.soldToField = value;
            }
        }
        
        /// <remarks/>
        public SimpleQueryType criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
        
        /// <remarks/>
        public StateQueryType state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class StateQueryType {
        
        private StateType valueField;
        
        private simpleSearchType searchTypeField;
        
        /// <remarks/>
        public StateType value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        public simpleSearchType searchType {
            get {
                return this.searchTypeField;
            }
            set {
                this.searchTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class getConsolidatedFulfillmentCountResponseDataType {
        
        private string countField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class getConsolidatedFulfillmentCountResponseType {
        
        private StatusInfoType statusInfoField;
        
        private getConsolidatedFulfillmentCountResponseDataType responseDataField;
        
        /// <remarks/>
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
        /// <remarks/>
        public getConsolidatedFulfillmentCountResponseDataType responseData {
            get {
                return this.responseDataField;
            }
            set {
                this.responseDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class getConsolidatedFulfillmentCountRequestType {
        
        private consolidatedFulfillmentsQPType queryParamsField;
        
        /// <remarks/>
        public consolidatedFulfillmentsQPType queryParams {
            get {
                return this.queryParamsField;
            }
            set {
                this.queryParamsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class consolidateFulfillmentsResponseType {
        
        private StatusInfoType statusInfoField;
        
        private consolidatedLicenseDataType[] responseDataField;
        
        /// <remarks/>
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("consolidatedLicense", IsNullable=false)]
        public consolidatedLicenseDataType[] responseData {
            get {
                return this.responseDataField;
            }
            set {
                this.responseDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class consolidateFulfillmentsRequestType {
        
        private fulfillmentIdentifierType[] fulfillmentsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("fulfillmentIdentifier", IsNullable=false)]
        public fulfillmentIdentifierType[] fulfillments {
            get {
                return this.fulfillmentsField;
            }
            set {
                this.fulfillmentsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class emailLicenseResponseType {
        
        private StatusInfoType statusInfoField;
        
        /// <remarks/>
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class emailLicenseRequestType {
        
        private fulfillmentIdentifierType fulfillmentIdentifierField;
        
        private bool ignoreExistingEmailListField;
        
        private bool ignoreExistingEmailListFieldSpecified;
        
        private bool validateEmailAddressesField;
        
        private bool validateEmailAddressesFieldSpecified;
        
        private string[] emailIdListField;
        
        private string localeField;
        
        /// <remarks/>
        public fulfillmentIdentifierType fulfillmentIdentifier {
            get {
                return this.fulfillmentIdentifierField;
            }
            set {
                this.fulfillmentIdentifierField = value;
            }
        }
        
        /// <remarks/>
        public bool ignoreExistingEmailList {
            get {
                return this.ignoreExistingEmailListField;
            }
            set {
                this.ignoreExistingEmailListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ignoreExistingEmailListSpecified {
            get {
                return this.ignoreExistingEmailListFieldSpecified;
            }
            set {
                this.ignoreExistingEmailListFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool validateEmailAddresses {
            get {
                return this.validateEmailAddressesField;
            }
            set {
                this.validateEmailAddressesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool validateEmailAddressesSpecified {
            get {
                return this.validateEmailAddressesFieldSpecified;
            }
            set {
                this.validateEmailAddressesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("emailId", IsNullable=false)]
        public string[] emailIdList {
            get {
                return this.emailIdListField;
            }
            set {
                this.emailIdListField = value;
            }
        }
        
        /// <remarks/>
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class returnedShortCodeDataType {
        
        private string shortCodeField;
        
        /// <remarks/>
        public string shortCode {
            get {
                return this.shortCodeField;
            }
            set {
                this.shortCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class failedReturnShortCodeDataType {
        
        private returnShortCodeDataType shortCodeDataField;
        
        private string reasonField;
        
        /// <remarks/>
        public returnShortCodeDataType shortCodeData {
            get {
                return this.shortCodeDataField;
            }
            set {
                this.shortCodeDataField = value;
            }
        }
        
        /// <remarks/>
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class returnShortCodeDataType {
        
        private string shortCodeField;
        
        private string webRegKeyField;
        
        private simpleAttributeDataType[] publisherAttributesField;
        
        private bool overridePolicyField;
        
        private bool overridePolicyFieldSpecified;
        
        /// <remarks/>
        public string shortCode {
            get {
                return this.shortCodeField;
            }
            set {
                this.shortCodeField = value;
            }
        }
        
        /// <remarks/>
        public string webRegKey {
            get {
                return this.webRegKeyField;
            }
            set {
                this.webRegKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public simpleAttributeDataType[] publisherAttributes {
            get {
                return this.publisherAttributesField;
            }
            set {
                this.publisherAttributesField = value;
            }
        }
        
        /// <remarks/>
        public bool overridePolicy {
            get {
                return this.overridePolicyField;
            }
            set {
                this.overridePolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overridePolicySpecified {
            get {
                return this.overridePolicyFieldSpecified;
            }
            set {
                this.overridePolicyFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class simpleAttributeDataType {
        
        private string attributeNameField;
        
        private string attributeValueField;
        
        /// <remarks/>
        public string attributeName {
            get {
                return this.attributeNameField;
            }
            set {
                this.attributeNameField = value;
            }
        }
        
        /// <remarks/>
        public string attributeValue {
            get {
                return this.attributeValueField;
            }
            set {
                this.attributeValueField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class returnShortCodeResponseType {
        
        private StatusInfoType statusInfoField;
        
        private failedReturnShortCodeDataType failedDataField;
        
        private returnedShortCodeDataType responseDataField;
        
        /// <remarks/>
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
        /// <remarks/>
        public failedReturnShortCodeDataType failedData {
            get {
                return this.failedDataField;
            }
            set {
                this.failedDataField = value;
            }
        }
        
        /// <remarks/>
        public returnedShortCodeDataType responseData {
            get {
                return this.responseDataField;
            }
            set {
                this.responseDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class returnShortCodeRequestType {
        
        private returnShortCodeDataType shortCodeDataField;
        
        private ReturnedShortCodeReturnReason returnReasonField;
        
        private bool returnReasonFieldSpecified;
        
        /// <remarks/>
        public returnShortCodeDataType shortCodeData {
            get {
                return this.shortCodeDataField;
            }
            set {
                this.shortCodeDataField = value;
            }
        }
        
        /// <remarks/>
        public ReturnedShortCodeReturnReason returnReason {
            get {
                return this.returnReasonField;
            }
            set {
                this.returnReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool returnReasonSpecified {
            get {
                return this.returnReasonFieldSpecified;
            }
            set {
                this.returnReasonFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class repairedShortCodeDataType {
        
        private string shortCodeField;
        
        /// <remarks/>
        public string shortCode {
            get {
                return this.shortCodeField;
            }
            set {
                this.shortCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class failedRepairShortCodeDataType {
        
        private repairShortCodeDataType shortCodeDataField;
        
        private string reasonField;
        
        /// <remarks/>
        public repairShortCodeDataType shortCodeData {
            get {
                return this.shortCodeDataField;
            }
            set {
                this.shortCodeDataField = value;
            }
        }
        
        /// <remarks/>
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class repairShortCodeDataType {
        
        private string shortCodeField;
        
        private string webRegKeyField;
        
        private simpleAttributeDataType[] publisherAttributesField;
        
        private bool overridePolicyField;
        
        private bool overridePolicyFieldSpecified;
        
        /// <remarks/>
        public string shortCode {
            get {
                return this.shortCodeField;
            }
            set {
                this.shortCodeField = value;
            }
        }
        
        /// <remarks/>
        public string webRegKey {
            get {
                return this.webRegKeyField;
            }
            set {
                this.webRegKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public simpleAttributeDataType[] publisherAttributes {
            get {
                return this.publisherAttributesField;
            }
            set {
                this.publisherAttributesField = value;
            }
        }
        
        /// <remarks/>
        public bool overridePolicy {
            get {
                return this.overridePolicyField;
            }
            set {
                this.overridePolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overridePolicySpecified {
            get {
                return this.overridePolicyFieldSpecified;
            }
            set {
                this.overridePolicyFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class repairShortCodeResponseType {
        
        private StatusInfoType statusInfoField;
        
        private failedRepairShortCodeDataType failedDataField;
        
        private repairedShortCodeDataType responseDataField;
        
        /// <remarks/>
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
        /// <remarks/>
        public failedRepairShortCodeDataType failedData {
            get {
                return this.failedDataField;
            }
            set {
                this.failedDataField = value;
            }
        }
        
        /// <remarks/>
        public repairedShortCodeDataType responseData {
            get {
                return this.responseDataField;
            }
            set {
                this.responseDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class repairShortCodeRequestType {
        
        private repairShortCodeDataType shortCodeDataField;
        
        /// <remarks/>
        public repairShortCodeDataType shortCodeData {
            get {
                return this.shortCodeDataField;
            }
            set {
                this.shortCodeDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class createdShortCodeDataType {
        
        private string shortCodeField;
        
        /// <remarks/>
        public string shortCode {
            get {
                return this.shortCodeField;
            }
            set {
                this.shortCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class failedShortCodeDataType {
        
        private createShortCodeDataType shortCodeDataField;
        
        private string reasonField;
        
        private fulfillmentIdentifierType[] duplicateFulfillmentRecordsField;
        
        /// <remarks/>
        public createShortCodeDataType shortCodeData {
            get {
                return this.shortCodeDataField;
            }
            set {
                this.shortCodeDataField = value;
            }
        }
        
        /// <remarks/>
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("fulfillment", IsNullable=false)]
        public fulfillmentIdentifierType[] duplicateFulfillmentRecords {
            get {
                return this.duplicateFulfillmentRecordsField;
            }
            set {
                this.duplicateFulfillmentRecordsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class createShortCodeDataType {
        
        private string bulkEntitlementIdField;
        
        private string webRegkeyField;
        
        private string shortCodeField;
        
        private simpleAttributeDataType[] publisherAttributesField;
        
        private bool overridePolicyField;
        
        private bool overridePolicyFieldSpecified;
        
        private ShortCodeActivationType shortCodeActivationTypeField;
        
        private bool shortCodeActivationTypeFieldSpecified;
        
        private fulfillmentIdentifierType reinstallFulfillmentField;
        
        /// <remarks/>
        public string bulkEntitlementId {
            get {
                return this.bulkEntitlementIdField;
            }
            set {
                this.bulkEntitlementIdField = value;
            }
        }
        
        /// <remarks/>
        public string webRegkey {
            get {
                return this.webRegkeyField;
            }
            set {
                this.webRegkeyField = value;
            }
        }
        
        /// <remarks/>
        public string shortCode {
            get {
                return this.shortCodeField;
            }
            set {
                this.shortCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public simpleAttributeDataType[] publisherAttributes {
            get {
                return this.publisherAttributesField;
            }
            set {
                this.publisherAttributesField = value;
            }
        }
        
        /// <remarks/>
        public bool overridePolicy {
            get {
                return this.overridePolicyField;
            }
            set {
                this.overridePolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overridePolicySpecified {
            get {
                return this.overridePolicyFieldSpecified;
            }
            set {
                this.overridePolicyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ShortCodeActivationType shortCodeActivationType {
            get {
                return this.shortCodeActivationTypeField;
            }
            set {
                this.shortCodeActivationTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shortCodeActivationTypeSpecified {
            get {
                return this.shortCodeActivationTypeFieldSpecified;
            }
            set {
                this.shortCodeActivationTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public fulfillmentIdentifierType reinstallFulfillment {
            get {
                return this.reinstallFulfillmentField;
            }
            set {
                this.reinstallFulfillmentField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class activateShortCodeResponseType {
        
        private StatusInfoType statusInfoField;
        
        private failedShortCodeDataType failedDataField;
        
        private createdShortCodeDataType responseDataField;
        
        /// <remarks/>
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
        /// <remarks/>
        public failedShortCodeDataType failedData {
            get {
                return this.failedDataField;
            }
            set {
                this.failedDataField = value;
            }
        }
        
        /// <remarks/>
        public createdShortCodeDataType responseData {
            get {
                return this.responseDataField;
            }
            set {
                this.responseDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class activateShortCodeRequestType {
        
        private createShortCodeDataType shortCodeDataField;
        
        /// <remarks/>
        public createShortCodeDataType shortCodeData {
            get {
                return this.shortCodeDataField;
            }
            set {
                this.shortCodeDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class verifiedFulfillmentDataType {
        
        private string recordRefNoField;
        
        /// <remarks/>
        public string recordRefNo {
            get {
                return this.recordRefNoField;
            }
            set {
                this.recordRefNoField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class createdFulfillmentDataType {
        
        private string recordRefNoField;
        
        private string uniqueIdField;
        
        private string fulfillmentIdField;
        
        private string licenseTextField;
        
        private byte[] binaryLicenseField;
        
        private licenseFileDataType[] licenseFilesField;
        
        /// <remarks/>
        public string recordRefNo {
            get {
                return this.recordRefNoField;
            }
            set {
                this.recordRefNoField = value;
            }
        }
        
        /// <remarks/>
        public string uniqueId {
            get {
                return this.uniqueIdField;
            }
            set {
                this.uniqueIdField = value;
            }
        }
        
        /// <remarks/>
        public string fulfillmentId {
            get {
                return this.fulfillmentIdField;
            }
            set {
                this.fulfillmentIdField = value;
            }
        }
        
        /// <remarks/>
        public string licenseText {
            get {
                return this.licenseTextField;
            }
            set {
                this.licenseTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] binaryLicense {
            get {
                return this.binaryLicenseField;
            }
            set {
                this.binaryLicenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("licenseFile", IsNullable=false)]
        public licenseFileDataType[] licenseFiles {
            get {
                return this.licenseFilesField;
            }
            set {
                this.licenseFilesField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class createdFulfillmentDataListType {
        
        private createdFulfillmentDataType[] createdFulfillmentField;
        
        private verifiedFulfillmentDataType[] verifiedFulfillmentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("createdFulfillment")]
        public createdFulfillmentDataType[] createdFulfillment {
            get {
                return this.createdFulfillmentField;
            }
            set {
                this.createdFulfillmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("verifiedFulfillment")]
        public verifiedFulfillmentDataType[] verifiedFulfillment {
            get {
                return this.verifiedFulfillmentField;
            }
            set {
                this.verifiedFulfillmentField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    public partial class failedFulfillmentDataType {
        
        private createFulfillmentDataType fulfillmentField;
        
        private string reasonField;
        
        /// <remarks/>
        public createFulfillmentDataType fulfillment {
            get {
                return this.fulfillmentField;
            }
            set {
                this.fulfillmentField = value;
            }
        }
        
        /// <remarks/>
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
}
