namespace DraraNo.EntitlementOrderService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class transferLineItemInfoType {
        
        private entitlementLineItemIdentifierType lineItemIdentifierField;
        
        private string numberOfCopiesField;
        
        private bool useSameActivationIdField;
        
        private bool useSameActivationIdFieldSpecified;
        
        private string customActivationIdField;
        
        private bool generateActivationIdField;
        
        private bool generateActivationIdFieldSpecified;
        
        private entitlementIdentifierType entitlementBelongsToField;
        
        public entitlementLineItemIdentifierType lineItemIdentifier {
            get {
                return this.lineItemIdentifierField;
            }
            set {
                this.lineItemIdentifierField = value;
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
        
        public bool useSameActivationId {
            get {
                return this.useSameActivationIdField;
            }
            set {
                this.useSameActivationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSameActivationIdSpecified {
            get {
                return this.useSameActivationIdFieldSpecified;
            }
            set {
                this.useSameActivationIdFieldSpecified = value;
            }
        }
        
        public string customActivationId {
            get {
                return this.customActivationIdField;
            }
            set {
                this.customActivationIdField = value;
            }
        }
        
        public bool generateActivationId {
            get {
                return this.generateActivationIdField;
            }
            set {
                this.generateActivationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool generateActivationIdSpecified {
            get {
                return this.generateActivationIdFieldSpecified;
            }
            set {
                this.generateActivationIdFieldSpecified = value;
            }
        }
        
        public entitlementIdentifierType entitlementBelongsTo {
            get {
                return this.entitlementBelongsToField;
            }
            set {
                this.entitlementBelongsToField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class transferredLineItemDataType {
        
        private entitlementLineItemIdentifierType lineItemIdentifierField;
        
        private entitlementLineItemIdentifierType transferredFromIdField;
        
        public entitlementLineItemIdentifierType lineItemIdentifier {
            get {
                return this.lineItemIdentifierField;
            }
            set {
                this.lineItemIdentifierField = value;
            }
        }
        
        public entitlementLineItemIdentifierType transferredFromId {
            get {
                return this.transferredFromIdField;
            }
            set {
                this.transferredFromIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class transferLineItemsResponseType {
        
        private StatusInfoType statusInfoField;
        
        private transferredLineItemDataType[] responseDataField;
        
        private failedTransferLineItemDataType[] failedDataField;
        
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("transferredLineItem", IsNullable=false)]
        public transferredLineItemDataType[] responseData {
            get {
                return this.responseDataField;
            }
            set {
                this.responseDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("failedLineItem", IsNullable=false)]
        public failedTransferLineItemDataType[] failedData {
            get {
                return this.failedDataField;
            }
            set {
                this.failedDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class transferLineItemsRequestType {
        
        private transferLineItemInfoType[] lineItemListField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("lineItemInfo", IsNullable=false)]
        public transferLineItemInfoType[] lineItemList {
            get {
                return this.lineItemListField;
            }
            set {
                this.lineItemListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class failedTransferEntitlementDataType {
        
        private transferEntitlementInfoType entitlementInfoField;
        
        private string reasonField;
        
        public transferEntitlementInfoType entitlementInfo {
            get {
                return this.entitlementInfoField;
            }
            set {
                this.entitlementInfoField = value;
            }
        }
        
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class transferEntitlementInfoType {
        
        private entitlementIdentifierType entitlementIdentifierField;
        
        private string organizationToField;
        
        private bool retainExistingIdsField;
        
        private bool retainExistingIdsFieldSpecified;
        
        private bool returnActiveFulfillmentsField;
        
        private bool returnActiveFulfillmentsFieldSpecified;
        
        private bool forceTransferEvenIfNoTargetUsersField;
        
        private bool forceTransferEvenIfNoTargetUsersFieldSpecified;
        
        private bool forceTransferEvenIfParentAndChildSeparatedField;
        
        private bool forceTransferEvenIfParentAndChildSeparatedFieldSpecified;
        
        public entitlementIdentifierType entitlementIdentifier {
            get {
                return this.entitlementIdentifierField;
            }
            set {
                this.entitlementIdentifierField = value;
            }
        }
        
        public string organizationTo {
            get {
                return this.organizationToField;
            }
            set {
                this.organizationToField = value;
            }
        }
        
        public bool retainExistingIds {
            get {
                return this.retainExistingIdsField;
            }
            set {
                this.retainExistingIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retainExistingIdsSpecified {
            get {
                return this.retainExistingIdsFieldSpecified;
            }
            set {
                this.retainExistingIdsFieldSpecified = value;
            }
        }
        
        public bool returnActiveFulfillments {
            get {
                return this.returnActiveFulfillmentsField;
            }
            set {
                this.returnActiveFulfillmentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool returnActiveFulfillmentsSpecified {
            get {
                return this.returnActiveFulfillmentsFieldSpecified;
            }
            set {
                this.returnActiveFulfillmentsFieldSpecified = value;
            }
        }
        
        public bool forceTransferEvenIfNoTargetUsers {
            get {
                return this.forceTransferEvenIfNoTargetUsersField;
            }
            set {
                this.forceTransferEvenIfNoTargetUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceTransferEvenIfNoTargetUsersSpecified {
            get {
                return this.forceTransferEvenIfNoTargetUsersFieldSpecified;
            }
            set {
                this.forceTransferEvenIfNoTargetUsersFieldSpecified = value;
            }
        }
        
        public bool forceTransferEvenIfParentAndChildSeparated {
            get {
                return this.forceTransferEvenIfParentAndChildSeparatedField;
            }
            set {
                this.forceTransferEvenIfParentAndChildSeparatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceTransferEvenIfParentAndChildSeparatedSpecified {
            get {
                return this.forceTransferEvenIfParentAndChildSeparatedFieldSpecified;
            }
            set {
                this.forceTransferEvenIfParentAndChildSeparatedFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class transferredLineItemMapType {
        
        private string activationIdField;
        
        private string transferredFromIdField;
        
        public string activationId {
            get {
                return this.activationIdField;
            }
            set {
                this.activationIdField = value;
            }
        }
        
        public string transferredFromId {
            get {
                return this.transferredFromIdField;
            }
            set {
                this.transferredFromIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class transferredEntitlementDataType {
        
        private entitlementIdentifierType entitlementIdentifierField;
        
        private transferredLineItemMapType[] lineItemIdentifierMapField;
        
        public entitlementIdentifierType entitlementIdentifier {
            get {
                return this.entitlementIdentifierField;
            }
            set {
                this.entitlementIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lineItemIdentifierMap")]
        public transferredLineItemMapType[] lineItemIdentifierMap {
            get {
                return this.lineItemIdentifierMapField;
            }
            set {
                this.lineItemIdentifierMapField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class transferEntitlementsResponseType {
        
        private StatusInfoType statusInfoField;
        
        private transferredEntitlementDataType[] responseDataField;
        
        private failedTransferEntitlementDataType[] failedDataField;
        
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("transferredEntitlement", IsNullable=false)]
        public transferredEntitlementDataType[] responseData {
            get {
                return this.responseDataField;
            }
            set {
                this.responseDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("failedEntitlement", IsNullable=false)]
        public failedTransferEntitlementDataType[] failedData {
            get {
                return this.failedDataField;
            }
            set {
                this.failedDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class transferEntitlementsRequestType {
        
        private transferEntitlementInfoType[] entitlementListField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("entitlementInfo", IsNullable=false)]
        public transferEntitlementInfoType[] entitlementList {
            get {
                return this.entitlementListField;
            }
            set {
                this.entitlementListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mergeEntitlementsResponseType {
        
        private StatusInfoType statusInfoField;
        
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mergeEntitlementsRequestType {
        
        private string organizationFromField;
        
        private string organizationToField;
        
        private bool mergeUsersField;
        
        private bool mergeUsersFieldSpecified;
        
        private bool mergeEntitlementsField;
        
        private bool mergeEntitlementsFieldSpecified;
        
        public string organizationFrom {
            get {
                return this.organizationFromField;
            }
            set {
                this.organizationFromField = value;
            }
        }
        
        public string organizationTo {
            get {
                return this.organizationToField;
            }
            set {
                this.organizationToField = value;
            }
        }
        
        public bool mergeUsers {
            get {
                return this.mergeUsersField;
            }
            set {
                this.mergeUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mergeUsersSpecified {
            get {
                return this.mergeUsersFieldSpecified;
            }
            set {
                this.mergeUsersFieldSpecified = value;
            }
        }
        
        public bool mergeEntitlements {
            get {
                return this.mergeEntitlementsField;
            }
            set {
                this.mergeEntitlementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mergeEntitlementsSpecified {
            get {
                return this.mergeEntitlementsFieldSpecified;
            }
            set {
                this.mergeEntitlementsFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class failedDeleteWebRegKeyDataType {
        
        private string webRegKeyField;
        
        private string reasonField;
        
        public string webRegKey {
            get {
                return this.webRegKeyField;
            }
            set {
                this.webRegKeyField = value;
            }
        }
        
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class deleteWebRegKeyResponseType {
        
        private StatusInfoType statusInfoField;
        
        private failedDeleteWebRegKeyDataType[] failedDataField;
        
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("failedWebRegKey", IsNullable=false)]
        public failedDeleteWebRegKeyDataType[] failedData {
            get {
                return this.failedDataField;
            }
            set {
                this.failedDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class deleteWebRegKeyRequestType {
        
        private string[] webRegKeyListField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("webRegKey", IsNullable=false)]
        public string[] webRegKeyList {
            get {
                return this.webRegKeyListField;
            }
            set {
                this.webRegKeyListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class failedLineItemStateDataType {
        
        private lineItemStateDataType lineItemField;
        
        private string reasonField;
        
        public lineItemStateDataType lineItem {
            get {
                return this.lineItemField;
            }
            set {
                this.lineItemField = value;
            }
        }
        
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class lineItemStateDataType {
        
        private entitlementLineItemIdentifierType lineItemIdentifierField;
        
        private StateType stateToSetField;
        
        private bool includeChildItemsField;
        
        private bool includeChildItemsFieldSpecified;
        
        public entitlementLineItemIdentifierType lineItemIdentifier {
            get {
                return this.lineItemIdentifierField;
            }
            set {
                this.lineItemIdentifierField = value;
            }
        }
        
        public StateType stateToSet {
            get {
                return this.stateToSetField;
            }
            set {
                this.stateToSetField = value;
            }
        }
        
        public bool includeChildItems {
            get {
                return this.includeChildItemsField;
            }
            set {
                this.includeChildItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeChildItemsSpecified {
            get {
                return this.includeChildItemsFieldSpecified;
            }
            set {
                this.includeChildItemsFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class setLineItemStateResponseType {
        
        private StatusInfoType statusInfoField;
        
        private failedLineItemStateDataType[] failedDataField;
        
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("failedLineItem", IsNullable=false)]
        public failedLineItemStateDataType[] failedData {
            get {
                return this.failedDataField;
            }
            set {
                this.failedDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class emailActivatableItemResponseType {
        
        private StatusInfoType statusInfoField;
        
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class emailActivatableItemRequestType {
        
        private string activationIdField;
        
        private bool ignoreExistingEmailListField;
        
        private bool ignoreExistingEmailListFieldSpecified;
        
        private bool validateEmailAddressesField;
        
        private bool validateEmailAddressesFieldSpecified;
        
        private string[] emailIdListField;
        
        private string localeField;
        
        public string activationId {
            get {
                return this.activationIdField;
            }
            set {
                this.activationIdField = value;
            }
        }
        
        public bool ignoreExistingEmailList {
            get {
                return this.ignoreExistingEmailListField;
            }
            set {
                this.ignoreExistingEmailListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ignoreExistingEmailListSpecified {
            get {
                return this.ignoreExistingEmailListFieldSpecified;
            }
            set {
                this.ignoreExistingEmailListFieldSpecified = value;
            }
        }
        
        public bool validateEmailAddresses {
            get {
                return this.validateEmailAddressesField;
            }
            set {
                this.validateEmailAddressesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool validateEmailAddressesSpecified {
            get {
                return this.validateEmailAddressesFieldSpecified;
            }
            set {
                this.validateEmailAddressesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("emailId", IsNullable=false)]
        public string[] emailIdList {
            get {
                return this.emailIdListField;
            }
            set {
                this.emailIdListField = value;
            }
        }
        
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class emailEntitlementResponseType {
        
        private StatusInfoType statusInfoField;
        
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class emailEntitlementRequestType {
        
        private entitlementIdentifierType entitlementIdentifierField;
        
        private bool ignoreExistingEmailListField;
        
        private bool ignoreExistingEmailListFieldSpecified;
        
        private bool validateEmailAddressesField;
        
        private bool validateEmailAddressesFieldSpecified;
        
        private string[] emailIdListField;
        
        private string localeField;
        
        public entitlementIdentifierType entitlementIdentifier {
            get {
                return this.entitlementIdentifierField;
            }
            set {
                this.entitlementIdentifierField = value;
            }
        }
        
        public bool ignoreExistingEmailList {
            get {
                return this.ignoreExistingEmailListField;
            }
            set {
                this.ignoreExistingEmailListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ignoreExistingEmailListSpecified {
            get {
                return this.ignoreExistingEmailListFieldSpecified;
            }
            set {
                this.ignoreExistingEmailListFieldSpecified = value;
            }
        }
        
        public bool validateEmailAddresses {
            get {
                return this.validateEmailAddressesField;
            }
            set {
                this.validateEmailAddressesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool validateEmailAddressesSpecified {
            get {
                return this.validateEmailAddressesFieldSpecified;
            }
            set {
                this.validateEmailAddressesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("emailId", IsNullable=false)]
        public string[] emailIdList {
            get {
                return this.emailIdListField;
            }
            set {
                this.emailIdListField = value;
            }
        }
        
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class failedIdDataType {
        
        private string idField;
        
        private string reasonField;
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mapEntitlementsToUserResponseType {
        
        private StatusInfoType statusInfoField;
        
        private failedIdDataType[] failedDataField;
        
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("failedId", IsNullable=false)]
        public failedIdDataType[] failedData {
            get {
                return this.failedDataField;
            }
            set {
                this.failedDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mapEntitlementsToUserRequestType {
        
        private string userIdField;
        
        private string[] idListField;
        
        private string userOrgField;
        
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("id", IsNullable=false)]
        public string[] idList {
            get {
                return this.idListField;
            }
            set {
                this.idListField = value;
            }
        }
        
        public string userOrg {
            get {
                return this.userOrgField;
            }
            set {
                this.userOrgField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class lifeCycleLineItemDataType {
        
        private string lineItemRecordRefNoField;
        
        private entitlementLineItemIdentifierType parentLineItemIdentifierField;
        
        private newEntitlementLineItemDataType newLineItemField;
        
        public string lineItemRecordRefNo {
            get {
                return this.lineItemRecordRefNoField;
            }
            set {
                this.lineItemRecordRefNoField = value;
            }
        }
        
        public entitlementLineItemIdentifierType parentLineItemIdentifier {
            get {
                return this.parentLineItemIdentifierField;
            }
            set {
                this.parentLineItemIdentifierField = value;
            }
        }
        
        public newEntitlementLineItemDataType newLineItem {
            get {
                return this.newLineItemField;
            }
            set {
                this.newLineItemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class newEntitlementLineItemDataType {
        
        private string uniqueIdField;
        
        private string activationIdField;
        
        public string uniqueId {
            get {
                return this.uniqueIdField;
            }
            set {
                this.uniqueIdField = value;
            }
        }
        
        public string activationId {
            get {
                return this.activationIdField;
            }
            set {
                this.activationIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class failedEntitlementLifeCycleDataType {
        
        private entitlementLifeCycleDataType entitlementDataField;
        
        private string reasonField;
        
        public entitlementLifeCycleDataType entitlementData {
            get {
                return this.entitlementDataField;
            }
            set {
                this.entitlementDataField = value;
            }
        }
        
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
