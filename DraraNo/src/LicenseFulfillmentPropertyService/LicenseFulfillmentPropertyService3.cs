namespace DraraNo.LicenseFulfillmentPropertyService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class failedSetLicenseOnholdFulfillmentDataType {
        private onHoldFmtLicenseDataType onholdFmtLicenseDataField;
        private string reasonField;
        /// <remarks/>
        public onHoldFmtLicenseDataType onholdFmtLicenseData {
            get {
                return this.onholdFmtLicenseDataField;
            }
            set {
                this.onholdFmtLicenseDataField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class onHoldFmtLicenseDataType {
        private string fulfillmentIdField;
        private string textLicenseField;
        private byte[] binaryLicenseField;
        private licenseFileDataType[] licenseFilesField;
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
        public string textLicense {
            get {
                return this.textLicenseField;
            }
            set {
                this.textLicenseField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class licenseFileDataType {
        private string licenseFileDefinitionNameField;
        private string licenseTextField;
        private byte[] binaryLicenseField;
        /// <remarks/>
        public string licenseFileDefinitionName {
            get {
                return this.licenseFileDefinitionNameField;
            }
            set {
                this.licenseFileDefinitionNameField = value;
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
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class setLicenseResponseType {
        private StatusInfoType statusInfoField;
        private failedSetLicenseOnholdFulfillmentDataType[] failedDataField;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("failedFmtData", IsNullable=false)]
        public failedSetLicenseOnholdFulfillmentDataType[] failedData {
            get {
                return this.failedDataField;
            }
            set {
                this.failedDataField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class setLicenseRequestType {
        private onHoldFmtLicenseDataType[] onholdFulfillmentListField;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("onholdFmtLicenseData", IsNullable=false)]
        public onHoldFmtLicenseDataType[] onholdFulfillmentList {
            get {
                return this.onholdFulfillmentListField;
            }
            set {
                this.onholdFulfillmentListField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class failedAdvancedFmtLCDataType {
        private advancedFulfillmentLCDataType fulfillmentField;
        private string reasonField;
        /// <remarks/>
        public advancedFulfillmentLCDataType fulfillment {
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
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class advancedFulfillmentLCDataType {
        private string fulfillmentIdField;
        private string childActivationIdField;
        private string fulfillCountField;
        private System.DateTime startDateField;
        private bool startDateFieldSpecified;
        private System.DateTime versionDateField;
        private bool versionDateFieldSpecified;
        private System.DateTime versionStartDateField;
        private bool versionStartDateFieldSpecified;
        private string soldToField;
        private string shipToEmailField;
        private string shipToAddressField;
        private ServerIDsType serverHostField;
        private string nodeLockHostField;
        private string[] countedNodeLockHostIdsField;
        private CustomHostIDType customHostField;
        private attributeDescriptorType[] licenseModelAttributesField;
        private bool overridePolicyField;
        private bool overridePolicyFieldSpecified;
        private string fNPTimeZoneValueField;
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
        public string childActivationId {
            get {
                return this.childActivationIdField;
            }
            set {
                this.childActivationIdField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string fulfillCount {
            get {
                return this.fulfillCountField;
            }
            set {
                this.fulfillCountField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime versionStartDate {
            get {
                return this.versionStartDateField;
            }
            set {
                this.versionStartDateField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionStartDateSpecified {
            get {
                return this.versionStartDateFieldSpecified;
            }
            set {
                this.versionStartDateFieldSpecified = value;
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
        public ServerIDsType serverHost {
            get {
                return this.serverHostField;
            }
            set {
                this.serverHostField = value;
            }
        }
        /// <remarks/>
        public string nodeLockHost {
            get {
                return this.nodeLockHostField;
            }
            set {
                this.nodeLockHostField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("nodeId", IsNullable=false)]
        public string[] countedNodeLockHostIds {
            get {
                return this.countedNodeLockHostIdsField;
            }
            set {
                this.countedNodeLockHostIdsField = value;
            }
        }
        /// <remarks/>
        public CustomHostIDType customHost {
            get {
                return this.customHostField;
            }
            set {
                this.customHostField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public attributeDescriptorType[] licenseModelAttributes {
            get {
                return this.licenseModelAttributesField;
            }
            set {
                this.licenseModelAttributesField = value;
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
        public string FNPTimeZoneValue {
            get {
                return this.fNPTimeZoneValueField;
            }
            set {
                this.fNPTimeZoneValueField = value;
            }
        }
    }
}
