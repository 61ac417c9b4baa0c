namespace DraraNo.EntitlementOrderService
{
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class bulkEntitlementPropertiesType {
        
        private entitlementIdentifierType entitlementIdField;
        
        private bool allowPortalLoginField;
        
        private bool allowPortalLoginFieldSpecified;
        
        private string descriptionField;
        
        private StateType stateField;
        
        private bool stateFieldSpecified;
        
        private organizationIdentifierType soldToField;
        
        private string soldToDisplayNameField;
        
        private string shipToEmailField;
        
        private string shipToAddressField;
        
        private string orderIdField;
        
        private string orderLineNumberField;
        
        private productIdentifierType productField;
        
        private string productDescriptionField;
        
        private partNumberIdentifierType partNumberField;
        
        private string partNumberDescriptionField;
        
        private licenseModelIdentifierType licenseModelField;
        
        private licenseModelIdentifierType alternateLicenseModel1Field;
        
        private licenseModelIdentifierType alternateLicenseModel2Field;
        
        private licenseTechnologyIdentifierType licenseTechnologyField;
        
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
        
        private BulkEntitlementType bulkEntitlementTypeField;
        
        private bool bulkEntitlementTypeFieldSpecified;
        
        private string createdUserIdField;
        
        private attributeDescriptorType[] customAttributesField;
        
        private entitledProductDataType[] entitledProductsField;
        
        private channelPartnerDataType[] channelPartnersField;
        
        private string fNPTimeZoneValueField;
        
        /// <remarks/>
        public entitlementIdentifierType entitlementId {
            get {
                return this.entitlementIdField;
            }
            set {
                this.entitlementIdField = value;
            }
        }
        
        /// <remarks/>
        public bool allowPortalLogin {
            get {
                return this.allowPortalLoginField;
            }
            set {
                this.allowPortalLoginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowPortalLoginSpecified {
            get {
                return this.allowPortalLoginFieldSpecified;
            }
            set {
                this.allowPortalLoginFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public StateType state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public organizationIdentifierType soldTo {
            get {
                return this.soldToField;
            }
            set {
                this.soldToField = value;
            }
        }
        
        /// <remarks/>
        public string soldToDisplayName {
            get {
                return this.soldToDisplayNameField;
            }
            set {
                this.soldToDisplayNameField = value;
            }
        }
        
        /// <remarks/>
        public string shipToEmail {
            get {
                return this.shipToEmailField;
            }
            set {
                this.shipToEmailField = value;
            }
        }
        
        /// <remarks/>
        public string shipToAddress {
            get {
                return this.shipToAddressField;
            }
            set {
                this.shipToAddressField = value;
            }
        }
        
        /// <remarks/>
        public string orderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        /// <remarks/>
        public string orderLineNumber {
            get {
                return this.orderLineNumberField;
            }
            set {
                this.orderLineNumberField = value;
            }
        }
        
        /// <remarks/>
        public productIdentifierType product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        public string productDescription {
            get {
                return this.productDescriptionField;
            }
            set {
                this.productDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public partNumberIdentifierType partNumber {
            get {
                return this.partNumberField;
            }
            set {
                this.partNumberField = value;
            }
        }
        
        /// <remarks/>
        public string partNumberDescription {
            get {
                return this.partNumberDescriptionField;
            }
            set {
                this.partNumberDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public licenseModelIdentifierType licenseModel {
            get {
                return this.licenseModelField;
            }
            set {
                this.licenseModelField = value;
            }
        }
        
        /// <remarks/>
        public licenseModelIdentifierType alternateLicenseModel1 {
            get {
                return this.alternateLicenseModel1Field;
            }
            set {
                this.alternateLicenseModel1Field = value;
            }
        }
        
        /// <remarks/>
        public licenseModelIdentifierType alternateLicenseModel2 {
            get {
                return this.alternateLicenseModel2Field;
            }
            set {
                this.alternateLicenseModel2Field = value;
            }
        }
        
        /// <remarks/>
        public licenseTechnologyIdentifierType licenseTechnology {
            get {
                return this.licenseTechnologyField;
            }
            set {
                this.licenseTechnologyField = value;
            }
        }
        
        /// <remarks/>
        public StartDateOptionType startDateOption {
            get {
                return this.startDateOptionField;
            }
            set {
                this.startDateOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateOptionSpecified {
            get {
                return this.startDateOptionFieldSpecified;
            }
            set {
                this.startDateOptionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isPermanent {
            get {
                return this.isPermanentField;
            }
            set {
                this.isPermanentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPermanentSpecified {
            get {
                return this.isPermanentFieldSpecified;
            }
            set {
                this.isPermanentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DurationType term {
            get {
                return this.termField;
            }
            set {
                this.termField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime expirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expirationDateSpecified {
            get {
                return this.expirationDateFieldSpecified;
            }
            set {
                this.expirationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime versionDate {
            get {
                return this.versionDateField;
            }
            set {
                this.versionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionDateSpecified {
            get {
                return this.versionDateFieldSpecified;
            }
            set {
                this.versionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public versionDateAttributesType versionDateAttributes {
            get {
                return this.versionDateAttributesField;
            }
            set {
                this.versionDateAttributesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string numberOfCopies {
            get {
                return this.numberOfCopiesField;
            }
            set {
                this.numberOfCopiesField = value;
            }
        }
        
        /// <remarks/>
        public BulkEntitlementType bulkEntitlementType {
            get {
                return this.bulkEntitlementTypeField;
            }
            set {
                this.bulkEntitlementTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bulkEntitlementTypeSpecified {
            get {
                return this.bulkEntitlementTypeFieldSpecified;
            }
            set {
                this.bulkEntitlementTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string createdUserId {
            get {
                return this.createdUserIdField;
            }
            set {
                this.createdUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public attributeDescriptorType[] customAttributes {
            get {
                return this.customAttributesField;
            }
            set {
                this.customAttributesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("entitledProduct", IsNullable=false)]
        public entitledProductDataType[] entitledProducts {
            get {
                return this.entitledProductsField;
            }
            set {
                this.entitledProductsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("channelPartner", IsNullable=false)]
        public channelPartnerDataType[] channelPartners {
            get {
                return this.channelPartnersField;
            }
            set {
                this.channelPartnersField = value;
            }
        }
        
        /// <remarks/>
        public string FNPTimeZoneValue {
            get {
                return this.fNPTimeZoneValueField;
            }
            set {
                this.fNPTimeZoneValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class getBulkEntitlementPropertiesResponseType {
        
        private StatusInfoType statusInfoField;
        
        private bulkEntitlementPropertiesType[] bulkEntitlementField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("bulkEntitlement")]
        public bulkEntitlementPropertiesType[] bulkEntitlement {
            get {
                return this.bulkEntitlementField;
            }
            set {
                this.bulkEntitlementField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class bulkEntitlementResponseConfigRequestType {
        
        private bool entitlementIdField;
        
        private bool entitlementIdFieldSpecified;
        
        private bool allowPortalLoginField;
        
        private bool allowPortalLoginFieldSpecified;
        
        private bool descriptionField;
        
        private bool descriptionFieldSpecified;
        
        private bool stateField;
        
        private bool stateFieldSpecified;
        
        private bool soldToField;
        
        private bool soldToFieldSpecified;
        
        private bool soldToDisplayNameField;
        
        private bool soldToDisplayNameFieldSpecified;
        
        private bool shipToEmailField;
        
        private bool shipToEmailFieldSpecified;
        
        private bool shipToAddressField;
        
        private bool shipToAddressFieldSpecified;
        
        private bool orderIdField;
        
        private bool orderIdFieldSpecified;
        
        private bool orderLineNumberField;
        
        private bool orderLineNumberFieldSpecified;
        
        private bool productField;
        
        private bool productFieldSpecified;
        
        private bool productDescriptionField;
        
        private bool productDescriptionFieldSpecified;
        
        private bool partNumberField;
        
        private bool partNumberFieldSpecified;
        
        private bool partNumberDescriptionField;
        
        private bool partNumberDescriptionFieldSpecified;
        
        private bool licenseModelField;
        
        private bool licenseModelFieldSpecified;
        
        private bool licenseTechnologyField;
        
        private bool licenseTechnologyFieldSpecified;
        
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
        
        private bool bulkEntitlementTypeField;
        
        private bool bulkEntitlementTypeFieldSpecified;
        
        private bool createdUserIdField;
        
        private bool createdUserIdFieldSpecified;
        
        private bool fNPTimeZoneValueField;
        
        private bool fNPTimeZoneValueFieldSpecified;
        
        private customAttributeDescriptorType[] customAttributesField;
        
        /// <remarks/>
        public bool entitlementId {
            get {
                return this.entitlementIdField;
            }
            set {
                this.entitlementIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entitlementIdSpecified {
            get {
                return this.entitlementIdFieldSpecified;
            }
            set {
                this.entitlementIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowPortalLogin {
            get {
                return this.allowPortalLoginField;
            }
            set {
                this.allowPortalLoginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowPortalLoginSpecified {
            get {
                return this.allowPortalLoginFieldSpecified;
            }
            set {
                this.allowPortalLoginFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool descriptionSpecified {
            get {
                return this.descriptionFieldSpecified;
            }
            set {
                this.descriptionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool soldTo {
            get {
                return this.soldToField;
            }
            set {
                this.soldToField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool soldToSpecified {
            get {
                return this.soldToFieldSpecified;
            }
            set {
                this.soldToFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool soldToDisplayName {
            get {
                return this.soldToDisplayNameField;
            }
            set {
                this.soldToDisplayNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool soldToDisplayNameSpecified {
            get {
                return this.soldToDisplayNameFieldSpecified;
            }
            set {
                this.soldToDisplayNameFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool shipToEmail {
            get {
                return this.shipToEmailField;
            }
            set {
                this.shipToEmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shipToEmailSpecified {
            get {
                return this.shipToEmailFieldSpecified;
            }
            set {
                this.shipToEmailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool shipToAddress {
            get {
                return this.shipToAddressField;
            }
            set {
                this.shipToAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shipToAddressSpecified {
            get {
                return this.shipToAddressFieldSpecified;
            }
            set {
                this.shipToAddressFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool orderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderIdSpecified {
            get {
                return this.orderIdFieldSpecified;
            }
            set {
                this.orderIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool orderLineNumber {
            get {
                return this.orderLineNumberField;
            }
            set {
                this.orderLineNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderLineNumberSpecified {
            get {
                return this.orderLineNumberFieldSpecified;
            }
            set {
                this.orderLineNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productSpecified {
            get {
                return this.productFieldSpecified;
            }
            set {
                this.productFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool productDescription {
            get {
                return this.productDescriptionField;
            }
            set {
                this.productDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productDescriptionSpecified {
            get {
                return this.productDescriptionFieldSpecified;
            }
            set {
                this.productDescriptionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool partNumber {
            get {
                return this.partNumberField;
            }
            set {
                this.partNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partNumberSpecified {
            get {
                return this.partNumberFieldSpecified;
            }
            set {
                this.partNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool partNumberDescription {
            get {
                return this.partNumberDescriptionField;
            }
            set {
                this.partNumberDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partNumberDescriptionSpecified {
            get {
                return this.partNumberDescriptionFieldSpecified;
            }
            set {
                this.partNumberDescriptionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool licenseModel {
            get {
                return this.licenseModelField;
            }
            set {
                this.licenseModelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool licenseModelSpecified {
            get {
                return this.licenseModelFieldSpecified;
            }
            set {
                this.licenseModelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool licenseTechnology {
            get {
                return this.licenseTechnologyField;
            }
            set {
                this.licenseTechnologyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool licenseTechnologySpecified {
            get {
                return this.licenseTechnologyFieldSpecified;
            }
            set {
                this.licenseTechnologyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool startDateOption {
            get {
                return this.startDateOptionField;
            }
            set {
                this.startDateOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateOptionSpecified {
            get {
                return this.startDateOptionFieldSpecified;
            }
            set {
                this.startDateOptionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isPermanent {
            get {
                return this.isPermanentField;
            }
            set {
                this.isPermanentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPermanentSpecified {
            get {
                return this.isPermanentFieldSpecified;
            }
            set {
                this.isPermanentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool term {
            get {
                return this.termField;
            }
            set {
                this.termField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool termSpecified {
            get {
                return this.termFieldSpecified;
            }
            set {
                this.termFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool expirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expirationDateSpecified {
            get {
                return this.expirationDateFieldSpecified;
            }
            set {
                this.expirationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool versionDate {
            get {
                return this.versionDateField;
            }
            set {
                this.versionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionDateSpecified {
            get {
                return this.versionDateFieldSpecified;
            }
            set {
                this.versionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool versionDateAttributes {
            get {
                return this.versionDateAttributesField;
            }
            set {
                this.versionDateAttributesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionDateAttributesSpecified {
            get {
                return this.versionDateAttributesFieldSpecified;
            }
            set {
                this.versionDateAttributesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool numberOfCopies {
            get {
                return this.numberOfCopiesField;
            }
            set {
                this.numberOfCopiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfCopiesSpecified {
            get {
                return this.numberOfCopiesFieldSpecified;
            }
            set {
                this.numberOfCopiesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool bulkEntitlementType {
            get {
                return this.bulkEntitlementTypeField;
            }
            set {
                this.bulkEntitlementTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bulkEntitlementTypeSpecified {
            get {
                return this.bulkEntitlementTypeFieldSpecified;
            }
            set {
                this.bulkEntitlementTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool createdUserId {
            get {
                return this.createdUserIdField;
            }
            set {
                this.createdUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createdUserIdSpecified {
            get {
                return this.createdUserIdFieldSpecified;
            }
            set {
                this.createdUserIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool FNPTimeZoneValue {
            get {
                return this.fNPTimeZoneValueField;
            }
            set {
                this.fNPTimeZoneValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FNPTimeZoneValueSpecified {
            get {
                return this.fNPTimeZoneValueFieldSpecified;
            }
            set {
                this.fNPTimeZoneValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public customAttributeDescriptorType[] customAttributes {
            get {
                return this.customAttributesField;
            }
            set {
                this.customAttributesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class getBulkEntitlementPropertiesRequestType {
        
        private searchBulkEntitlementDataType bulkEntitlementSearchCriteriaField;
        
        private bulkEntitlementResponseConfigRequestType bulkEntitlementResponseConfigField;
        
        private string batchSizeField;
        
        private string pageNumberField;
        
        /// <remarks/>
        public searchBulkEntitlementDataType bulkEntitlementSearchCriteria {
            get {
                return this.bulkEntitlementSearchCriteriaField;
            }
            set {
                this.bulkEntitlementSearchCriteriaField = value;
            }
        }
        
        /// <remarks/>
        public bulkEntitlementResponseConfigRequestType bulkEntitlementResponseConfig {
            get {
                return this.bulkEntitlementResponseConfigField;
            }
            set {
                this.bulkEntitlementResponseConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string batchSize {
            get {
                return this.batchSizeField;
            }
            set {
                this.batchSizeField = value;
            }
        }
        
        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class simpleEntitlementDataType {
        
        private idType entitlementIdField;
        
        private string descriptionField;
        
        private string soldToField;
        
        private string shipToEmailField;
        
        private string shipToAddressField;
        
        private StateType stateField;
        
        private bool stateFieldSpecified;
        
        private string createdUserIdField;
        
        private entitlementLineItemDataType[] lineItemsField;
        
        private maintenanceLineItemDataType[] maintenanceLineItemsField;
        
        private channelPartnerDataType[] channelPartnersField;
        
        private bool allowPortalLoginField;
        
        private bool allowPortalLoginFieldSpecified;
        
        /// <remarks/>
        public idType entitlementId {
            get {
                return this.entitlementIdField;
            }
            set {
                this.entitlementIdField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string soldTo {
            get {
                return this.soldToField;
            }
            set {
                this.soldToField = value;
            }
        }
        
        /// <remarks/>
        public string shipToEmail {
            get {
                return this.shipToEmailField;
            }
            set {
                this.shipToEmailField = value;
            }
        }
        
        /// <remarks/>
        public string shipToAddress {
            get {
                return this.shipToAddressField;
            }
            set {
                this.shipToAddressField = value;
            }
        }
        
        /// <remarks/>
        public StateType state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string createdUserId {
            get {
                return this.createdUserIdField;
            }
            set {
                this.createdUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lineItems")]
        public entitlementLineItemDataType[] lineItems {
            get {
                return this.lineItemsField;
            }
            set {
                this.lineItemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("maintenanceLineItems")]
        public maintenanceLineItemDataType[] maintenanceLineItems {
            get {
                return this.maintenanceLineItemsField;
            }
            set {
                this.maintenanceLineItemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("channelPartner", IsNullable=false)]
        public channelPartnerDataType[] channelPartners {
            get {
                return this.channelPartnersField;
            }
            set {
                this.channelPartnersField = value;
            }
        }
        
        /// <remarks/>
        public bool allowPortalLogin {
            get {
                return this.allowPortalLoginField;
            }
            set {
                this.allowPortalLoginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowPortalLoginSpecified {
            get {
                return this.allowPortalLoginFieldSpecified;
            }
            set {
                this.allowPortalLoginFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public partial class maintenanceLineItemDataType : createMaintenanceLineItemDataType {
        
        private StateType stateField;
        
        private bool stateFieldSpecified;
        
        /// <remarks/>
        public StateType state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
    }
}
