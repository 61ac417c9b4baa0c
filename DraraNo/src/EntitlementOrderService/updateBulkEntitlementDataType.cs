namespace DraraNo.EntitlementOrderService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public class updateBulkEntitlementDataType {
        
        private entitlementIdentifierType entitlementIdentifierField;
        
        private idType entitlementIdField;
        
        private string soldToField;
        
        private productIdentifierType productField;
        
        private partNumberIdentifierType partNumberField;
        
        private licenseModelIdentifierType licenseModelField;
        
        private licenseModelIdentifierType alternateLicenseModel1Field;
        
        private licenseModelIdentifierType alternateLicenseModel2Field;
        
        private attributeDescriptorType[] licenseModelAttributesField;
        
        private string fNPTimeZoneValueField;
        
        private policyAttributesListType policyAttributesField;
        
        private string shipToEmailField;
        
        private string shipToAddressField;
        
        private string orderIdField;
        
        private string orderLineNumberField;
        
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
        
        private string descriptionField;
        
        private bool autoDeployField;
        
        private bool autoDeployFieldSpecified;
        
        private updateEntitledProductDataListType updatedEntitledProductsField;
        
        private entitledProductDataType[] entitledProductsField;
        
        private channelPartnerDataType[] channelPartnersField;
        
        private bool allowPortalLoginField;
        
        private bool allowPortalLoginFieldSpecified;
        
        public entitlementIdentifierType entitlementIdentifier {
            get {
                return this.entitlementIdentifierField;
            }
            set {
                this.entitlementIdentifierField = value;
            }
        }
        
        public idType entitlementId {
            get {
                return this.entitlementIdField;
            }
            set {
                this.entitlementIdField = value;
            }
        }
        
        public string soldTo {
            get {
                return this.soldToField;
            }
            set {
                this.soldToField = value;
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
        
        public partNumberIdentifierType partNumber {
            get {
                return this.partNumberField;
            }
            set {
                this.partNumberField = value;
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
        
        public licenseModelIdentifierType alternateLicenseModel1 {
            get {
                return this.alternateLicenseModel1Field;
            }
            set {
                this.alternateLicenseModel1Field = value;
            }
        }
        
        public licenseModelIdentifierType alternateLicenseModel2 {
            get {
                return this.alternateLicenseModel2Field;
            }
            set {
                this.alternateLicenseModel2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public attributeDescriptorType[] licenseModelAttributes {
            get {
                return this.licenseModelAttributesField;
            }
            set {
                this.licenseModelAttributesField = value;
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
        
        public policyAttributesListType policyAttributes {
            get {
                return this.policyAttributesField;
            }
            set {
                this.policyAttributesField = value;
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
        
        public StartDateOptionType startDateOption {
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
        
        public DurationType term {
            get {
                return this.termField;
            }
            set {
                this.termField = value;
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
        
        public versionDateAttributesType versionDateAttributes {
            get {
                return this.versionDateAttributesField;
            }
            set {
                this.versionDateAttributesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string numberOfCopies {
            get {
                return this.numberOfCopiesField;
            }
            set {
                this.numberOfCopiesField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public bool autoDeploy {
            get {
                return this.autoDeployField;
            }
            set {
                this.autoDeployField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoDeploySpecified {
            get {
                return this.autoDeployFieldSpecified;
            }
            set {
                this.autoDeployFieldSpecified = value;
            }
        }
        
        public updateEntitledProductDataListType updatedEntitledProducts {
            get {
                return this.updatedEntitledProductsField;
            }
            set {
                this.updatedEntitledProductsField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("channelPartner", IsNullable=false)]
        public channelPartnerDataType[] channelPartners {
            get {
                return this.channelPartnersField;
            }
            set {
                this.channelPartnersField = value;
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
    }
}
