namespace DraraNo.EntitlementOrderService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class entitlementLineItemResponseConfigRequestType {
        
        private bool activationIdField;
        
        private bool activationIdFieldSpecified;
        
        private bool descriptionField;
        
        private bool descriptionFieldSpecified;
        
        private bool stateField;
        
        private bool stateFieldSpecified;
        
        private bool activatableItemTypeField;
        
        private bool activatableItemTypeFieldSpecified;
        
        private bool orderIdField;
        
        private bool orderIdFieldSpecified;
        
        private bool orderLineNumberField;
        
        private bool orderLineNumberFieldSpecified;
        
        private bool entitlementIdField;
        
        private bool entitlementIdFieldSpecified;
        
        private bool allowPortalLoginField;
        
        private bool allowPortalLoginFieldSpecified;
        
        private bool soldToField;
        
        private bool soldToFieldSpecified;
        
        private bool soldToDisplayNameField;
        
        private bool soldToDisplayNameFieldSpecified;
        
        private bool entitlementStateField;
        
        private bool entitlementStateFieldSpecified;
        
        private bool entitlementDescriptionField;
        
        private bool entitlementDescriptionFieldSpecified;
        
        private bool shipToEmailField;
        
        private bool shipToEmailFieldSpecified;
        
        private bool shipToAddressField;
        
        private bool shipToAddressFieldSpecified;
        
        private bool parentBulkEntitlementIdField;
        
        private bool parentBulkEntitlementIdFieldSpecified;
        
        private bool bulkEntSoldToField;
        
        private bool bulkEntSoldToFieldSpecified;
        
        private bool bulkEntSoldToDisplayNameField;
        
        private bool bulkEntSoldToDisplayNameFieldSpecified;
        
        private bool productField;
        
        private bool productFieldSpecified;
        
        private bool productDescriptionField;
        
        private bool productDescriptionFieldSpecified;
        
        private bool partNumberField;
        
        private bool partNumberFieldSpecified;
        
        private bool partNumberDescriptionField;
        
        private bool partNumberDescriptionFieldSpecified;
        
        private bool licenseTechnologyField;
        
        private bool licenseTechnologyFieldSpecified;
        
        private bool licenseModelField;
        
        private bool licenseModelFieldSpecified;
        
        private bool lineItemSupportActionField;
        
        private bool lineItemSupportActionFieldSpecified;
        
        private bool parentLineItemField;
        
        private bool parentLineItemFieldSpecified;
        
        private bool startDateField;
        
        private bool startDateFieldSpecified;
        
        private bool startDateOptionField;
        
        private bool startDateOptionFieldSpecified;
        
        private bool isPermanentField;
        
        private bool isPermanentFieldSpecified;
        
        private bool termField;
        
        private bool termFieldSpecified;
        
        private bool expirationDateField;
        
        private bool expirationDateFieldSpecified;
        
        private bool versionDateField;
        
        private bool versionDateFieldSpecified;
        
        private bool versionDateAttributesField;
        
        private bool versionDateAttributesFieldSpecified;
        
        private bool numberOfCopiesField;
        
        private bool numberOfCopiesFieldSpecified;
        
        private bool fulfilledAmountField;
        
        private bool fulfilledAmountFieldSpecified;
        
        private bool numberOfRemainingCopiesField;
        
        private bool numberOfRemainingCopiesFieldSpecified;
        
        private bool isTrustedField;
        
        private bool isTrustedFieldSpecified;
        
        private customAttributeDescriptorType[] customAttributesField;
        
        private bool maintenanceField;
        
        private bool maintenanceFieldSpecified;
        
        private bool maintenancePartNumberField;
        
        private bool maintenancePartNumberFieldSpecified;
        
        private bool fNPTimeZoneValueField;
        
        private bool fNPTimeZoneValueFieldSpecified;
        
        private bool createdOnDateTimeField;
        
        private bool createdOnDateTimeFieldSpecified;
        
        private bool lastModifiedDateTimeField;
        
        private bool lastModifiedDateTimeFieldSpecified;
        
        public bool activationId {
            get {
                return this.activationIdField;
            }
            set {
                this.activationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activationIdSpecified {
            get {
                return this.activationIdFieldSpecified;
            }
            set {
                this.activationIdFieldSpecified = value;
            }
        }
        
        public bool description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool descriptionSpecified {
            get {
                return this.descriptionFieldSpecified;
            }
            set {
                this.descriptionFieldSpecified = value;
            }
        }
        
        public bool state {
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
        
        public bool activatableItemType {
            get {
                return this.activatableItemTypeField;
            }
            set {
                this.activatableItemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activatableItemTypeSpecified {
            get {
                return this.activatableItemTypeFieldSpecified;
            }
            set {
                this.activatableItemTypeFieldSpecified = value;
            }
        }
        
        public bool orderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderIdSpecified {
            get {
                return this.orderIdFieldSpecified;
            }
            set {
                this.orderIdFieldSpecified = value;
            }
        }
        
        public bool orderLineNumber {
            get {
                return this.orderLineNumberField;
            }
            set {
                this.orderLineNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderLineNumberSpecified {
            get {
                return this.orderLineNumberFieldSpecified;
            }
            set {
                this.orderLineNumberFieldSpecified = value;
            }
        }
        
        public bool entitlementId {
            get {
                return this.entitlementIdField;
            }
            set {
                this.entitlementIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entitlementIdSpecified {
            get {
                return this.entitlementIdFieldSpecified;
            }
            set {
                this.entitlementIdFieldSpecified = value;
            }
        }
        
        public bool allowPortalLogin {
            get {
                return this.allowPortalLoginField;
            }
            set {
                this.allowPortalLoginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowPortalLoginSpecified {
            get {
                return this.allowPortalLoginFieldSpecified;
            }
            set {
                this.allowPortalLoginFieldSpecified = value;
            }
        }
        
        public bool soldTo {
            get {
                return this.soldToField;
            }
            set {
                this.soldToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool soldToSpecified {
            get {
                return this.soldToFieldSpecified;
            }
            set {
                this.soldToFieldSpecified = value;
            }
        }
        
        public bool soldToDisplayName {
            get {
                return this.soldToDisplayNameField;
            }
            set {
                this.soldToDisplayNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool soldToDisplayNameSpecified {
            get {
                return this.soldToDisplayNameFieldSpecified;
            }
            set {
                this.soldToDisplayNameFieldSpecified = value;
            }
        }
        
        public bool entitlementState {
            get {
                return this.entitlementStateField;
            }
            set {
                this.entitlementStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entitlementStateSpecified {
            get {
                return this.entitlementStateFieldSpecified;
            }
            set {
                this.entitlementStateFieldSpecified = value;
            }
        }
        
        public bool entitlementDescription {
            get {
                return this.entitlementDescriptionField;
            }
            set {
                this.entitlementDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entitlementDescriptionSpecified {
            get {
                return this.entitlementDescriptionFieldSpecified;
            }
            set {
                this.entitlementDescriptionFieldSpecified = value;
            }
        }
        
        public bool shipToEmail {
            get {
                return this.shipToEmailField;
            }
            set {
                this.shipToEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shipToEmailSpecified {
            get {
                return this.shipToEmailFieldSpecified;
            }
            set {
                this.shipToEmailFieldSpecified = value;
            }
        }
        
        public bool shipToAddress {
            get {
                return this.shipToAddressField;
            }
            set {
                this.shipToAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shipToAddressSpecified {
            get {
                return this.shipToAddressFieldSpecified;
            }
            set {
                this.shipToAddressFieldSpecified = value;
            }
        }
        
        public bool parentBulkEntitlementId {
            get {
                return this.parentBulkEntitlementIdField;
            }
            set {
                this.parentBulkEntitlementIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parentBulkEntitlementIdSpecified {
            get {
                return this.parentBulkEntitlementIdFieldSpecified;
            }
            set {
                this.parentBulkEntitlementIdFieldSpecified = value;
            }
        }
        
        public bool bulkEntSoldTo {
            get {
                return this.bulkEntSoldToField;
            }
            set {
                this.bulkEntSoldToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bulkEntSoldToSpecified {
            get {
                return this.bulkEntSoldToFieldSpecified;
            }
            set {
                this.bulkEntSoldToFieldSpecified = value;
            }
        }
        
        public bool bulkEntSoldToDisplayName {
            get {
                return this.bulkEntSoldToDisplayNameField;
            }
            set {
                this.bulkEntSoldToDisplayNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bulkEntSoldToDisplayNameSpecified {
            get {
                return this.bulkEntSoldToDisplayNameFieldSpecified;
            }
            set {
                this.bulkEntSoldToDisplayNameFieldSpecified = value;
            }
        }
        
        public bool product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productSpecified {
            get {
                return this.productFieldSpecified;
            }
            set {
                this.productFieldSpecified = value;
            }
        }
        
        public bool productDescription {
            get {
                return this.productDescriptionField;
            }
            set {
                this.productDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productDescriptionSpecified {
            get {
                return this.productDescriptionFieldSpecified;
            }
            set {
                this.productDescriptionFieldSpecified = value;
            }
        }
        
        public bool partNumber {
            get {
                return this.partNumberField;
            }
            set {
                this.partNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partNumberSpecified {
            get {
                return this.partNumberFieldSpecified;
            }
            set {
                this.partNumberFieldSpecified = value;
            }
        }
        
        public bool partNumberDescription {
            get {
                return this.partNumberDescriptionField;
            }
            set {
                this.partNumberDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partNumberDescriptionSpecified {
            get {
                return this.partNumberDescriptionFieldSpecified;
            }
            set {
                this.partNumberDescriptionFieldSpecified = value;
            }
        }
        
        public bool licenseTechnology {
            get {
                return this.licenseTechnologyField;
            }
            set {
                this.licenseTechnologyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool licenseTechnologySpecified {
            get {
                return this.licenseTechnologyFieldSpecified;
            }
            set {
                this.licenseTechnologyFieldSpecified = value;
            }
        }
        
        public bool licenseModel {
            get {
                return this.licenseModelField;
            }
            set {
                this.licenseModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool licenseModelSpecified {
            get {
                return this.licenseModelFieldSpecified;
            }
            set {
                this.licenseModelFieldSpecified = value;
            }
        }
        
        public bool lineItemSupportAction {
            get {
                return this.lineItemSupportActionField;
            }
            set {
                this.lineItemSupportActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lineItemSupportActionSpecified {
            get {
                return this.lineItemSupportActionFieldSpecified;
            }
            set {
                this.lineItemSupportActionFieldSpecified = value;
            }
        }
        
        public bool parentLineItem {
            get {
                return this.parentLineItemField;
            }
            set {
                this.parentLineItemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parentLineItemSpecified {
            get {
                return this.parentLineItemFieldSpecified;
            }
            set {
                this.parentLineItemFieldSpecified = value;
            }
        }
        
        public bool startDate {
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
        
        public bool startDateOption {
            get {
                return this.startDateOptionField;
            }
            set {
                this.startDateOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateOptionSpecified {
            get {
                return this.startDateOptionFieldSpecified;
            }
            set {
                this.startDateOptionFieldSpecified = value;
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
        
        public bool term {
            get {
                return this.termField;
            }
            set {
                this.termField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool termSpecified {
            get {
                return this.termFieldSpecified;
            }
            set {
                this.termFieldSpecified = value;
            }
        }
        
        public bool expirationDate {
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
        
        public bool versionDate {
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
        
        public bool versionDateAttributes {
            get {
                return this.versionDateAttributesField;
            }
            set {
                this.versionDateAttributesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionDateAttributesSpecified {
            get {
                return this.versionDateAttributesFieldSpecified;
            }
            set {
                this.versionDateAttributesFieldSpecified = value;
            }
        }
        
        public bool numberOfCopies {
            get {
                return this.numberOfCopiesField;
            }
            set {
                this.numberOfCopiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfCopiesSpecified {
            get {
                return this.numberOfCopiesFieldSpecified;
            }
            set {
                this.numberOfCopiesFieldSpecified = value;
            }
        }
        
        public bool fulfilledAmount {
            get {
                return this.fulfilledAmountField;
            }
            set {
                this.fulfilledAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fulfilledAmountSpecified {
            get {
                return this.fulfilledAmountFieldSpecified;
            }
            set {
                this.fulfilledAmountFieldSpecified = value;
            }
        }
        
        public bool numberOfRemainingCopies {
            get {
                return this.numberOfRemainingCopiesField;
            }
            set {
                this.numberOfRemainingCopiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfRemainingCopiesSpecified {
            get {
                return this.numberOfRemainingCopiesFieldSpecified;
            }
            set {
                this.numberOfRemainingCopiesFieldSpecified = value;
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
        public customAttributeDescriptorType[] customAttributes {
            get {
                return this.customAttributesField;
            }
            set {
                this.customAttributesField = value;
            }
        }
        
        public bool maintenance {
            get {
                return this.maintenanceField;
            }
            set {
                this.maintenanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maintenanceSpecified {
            get {
                return this.maintenanceFieldSpecified;
            }
            set {
                this.maintenanceFieldSpecified = value;
            }
        }
        
        public bool maintenancePartNumber {
            get {
                return this.maintenancePartNumberField;
            }
            set {
                this.maintenancePartNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maintenancePartNumberSpecified {
            get {
                return this.maintenancePartNumberFieldSpecified;
            }
            set {
                this.maintenancePartNumberFieldSpecified = value;
            }
        }
        
        public bool FNPTimeZoneValue {
            get {
                return this.fNPTimeZoneValueField;
            }
            set {
                this.fNPTimeZoneValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FNPTimeZoneValueSpecified {
            get {
                return this.fNPTimeZoneValueFieldSpecified;
            }
            set {
                this.fNPTimeZoneValueFieldSpecified = value;
            }
        }
        
        public bool createdOnDateTime {
            get {
                return this.createdOnDateTimeField;
            }
            set {
                this.createdOnDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createdOnDateTimeSpecified {
            get {
                return this.createdOnDateTimeFieldSpecified;
            }
            set {
                this.createdOnDateTimeFieldSpecified = value;
            }
        }
        
        public bool lastModifiedDateTime {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class searchEntitlementLineItemPropertiesRequestType {
        
        private searchActivatableItemDataType queryParamsField;
        
        private entitlementLineItemResponseConfigRequestType entitlementLineItemResponseConfigField;
        
        private string batchSizeField;
        
        private string pageNumberField;
        
        public searchActivatableItemDataType queryParams {
            get {
                return this.queryParamsField;
            }
            set {
                this.queryParamsField = value;
            }
        }
        
        public entitlementLineItemResponseConfigRequestType entitlementLineItemResponseConfig {
            get {
                return this.entitlementLineItemResponseConfigField;
            }
            set {
                this.entitlementLineItemResponseConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string batchSize {
            get {
                return this.batchSizeField;
            }
            set {
                this.batchSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string pageNumber {
            get {
                return this.pageNumberField;
            }
            set {
                this.pageNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class searchActivatableItemResponseType {
        
        private StatusInfoType statusInfoField;
        
        private activatableItemDetailType[] activatableItemField;
        
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("activatableItem")]
        public activatableItemDetailType[] activatableItem {
            get {
                return this.activatableItemField;
            }
            set {
                this.activatableItemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class searchActivatableItemRequestType {
        
        private searchActivatableItemDataType activatableItemSearchCriteriaField;
        
        private string batchSizeField;
        
        private string pageNumberField;
        
        public searchActivatableItemDataType activatableItemSearchCriteria {
            get {
                return this.activatableItemSearchCriteriaField;
            }
            set {
                this.activatableItemSearchCriteriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string batchSize {
            get {
                return this.batchSizeField;
            }
            set {
                this.batchSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string pageNumber {
            get {
                return this.pageNumberField;
            }
            set {
                this.pageNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class getBulkEntitlementCountResponseType {
        
        private StatusInfoType statusInfoField;
        
        private string countField;
        
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class getBulkEntitlementCountRequestType {
        
        private searchBulkEntitlementDataType bulkEntitlementSearchCriteriaField;
        
        public searchBulkEntitlementDataType bulkEntitlementSearchCriteria {
            get {
                return this.bulkEntitlementSearchCriteriaField;
            }
            set {
                this.bulkEntitlementSearchCriteriaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class searchBulkEntitlementDataType {
        
        private SimpleQueryType entitlementIdField;
        
        private SimpleQueryType descriptionField;
        
        private SimpleQueryType productNameField;
        
        private SimpleQueryType productVersionField;
        
        private ProductType productTypeField;
        
        private bool productTypeFieldSpecified;
        
        private SimpleQueryType partNumberField;
        
        private SimpleQueryType soldToField;
        
        private SimpleQueryType shipToEmailField;
        
        private SimpleQueryType shipToAddressField;
        
        private bool isPermanentField;
        
        private bool isPermanentFieldSpecified;
        
        private DateQueryType expirationDateField;
        
        private DateQueryType createdOnField;
        
        private DateQueryType versionDateField;
        
        private DateQueryType lastModifiedDateField;
        
        private StateQueryType stateField;
        
        private SimpleQueryType licenseTechnologyField;
        
        private SimpleQueryType createdUserIdField;
        
        private customAttributeQueryType[] customAttributesField;
        
        private bool allowPortalLoginField;
        
        private bool allowPortalLoginFieldSpecified;
        
        private PartnerTierQueryType organizationUnitNameField;
        
        private SimpleQueryType currentOwnerNameField;
        
        public SimpleQueryType entitlementId {
            get {
                return this.entitlementIdField;
            }
            set {
                this.entitlementIdField = value;
            }
        }
        
        public SimpleQueryType description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public SimpleQueryType productName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        public SimpleQueryType productVersion {
            get {
                return this.productVersionField;
            }
            set {
                this.productVersionField = value;
            }
        }
        
        public ProductType productType {
            get {
                return this.productTypeField;
            }
            set {
                this.productTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productTypeSpecified {
            get {
                return this.productTypeFieldSpecified;
            }
            set {
                this.productTypeFieldSpecified = value;
            }
        }
        
        public SimpleQueryType partNumber {
            get {
                return this.partNumberField;
            }
            set {
                this.partNumberField = value;
            }
        }
        
        public SimpleQueryType soldTo {
            get {
                return this.soldToField;
            }
            set {
                this.soldToField = value;
            }
        }
        
        public SimpleQueryType shipToEmail {
            get {
                return this.shipToEmailField;
            }
            set {
                this.shipToEmailField = value;
            }
        }
        
        public SimpleQueryType shipToAddress {
            get {
                return this.shipToAddressField;
            }
            set {
                this.shipToAddressField = value;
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
        
        public DateQueryType expirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        public DateQueryType createdOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }
        
        public DateQueryType versionDate {
            get {
                return this.versionDateField;
            }
            set {
                this.versionDateField = value;
            }
        }
        
        public DateQueryType lastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
            }
        }
        
        public StateQueryType state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public SimpleQueryType licenseTechnology {
            get {
                return this.licenseTechnologyField;
            }
            set {
                this.licenseTechnologyField = value;
            }
        }
        
        public SimpleQueryType createdUserId {
            get {
                return this.createdUserIdField;
            }
            set {
                this.createdUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public customAttributeQueryType[] customAttributes {
            get {
                return this.customAttributesField;
            }
            set {
                this.customAttributesField = value;
            }
        }
        
        public bool allowPortalLogin {
            get {
                return this.allowPortalLoginField;
            }
            set {
                this.allowPortalLoginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowPortalLoginSpecified {
            get {
                return this.allowPortalLoginFieldSpecified;
            }
            set {
                this.allowPortalLoginFieldSpecified = value;
            }
        }
        
        public PartnerTierQueryType organizationUnitName {
            get {
                return this.organizationUnitNameField;
            }
            set {
                this.organizationUnitNameField = value;
            }
        }
        
        public SimpleQueryType currentOwnerName {
            get {
                return this.currentOwnerNameField;
            }
            set {
                this.currentOwnerNameField = value;
            }
        }
    }
}
