namespace DraraNo.EntitlementOrderService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public class createdSimpleEntitlementDataType {
        
        private string recordRefNoField;
        
        private string uniqueIdField;
        
        private string entitlementIdField;
        
        private string[] lineItemUniqueIdsField;
        
        private string[] maintenanceLineItemUniqueIdsField;
        
        private entitlementLineItemIdentifierType[] lineItemIdentifiersField;
        
        private entitlementLineItemIdentifierType[] maintenanceLineItemIdentifiersField;
        
        public string recordRefNo {
            get {
                return this.recordRefNoField;
            }
            set {
                this.recordRefNoField = value;
            }
        }
        
        public string uniqueId {
            get {
                return this.uniqueIdField;
            }
            set {
                this.uniqueIdField = value;
            }
        }
        
        public string entitlementId {
            get {
                return this.entitlementIdField;
            }
            set {
                this.entitlementIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lineItemUniqueIds")]
        public string[] lineItemUniqueIds {
            get {
                return this.lineItemUniqueIdsField;
            }
            set {
                this.lineItemUniqueIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("maintenanceLineItemUniqueIds")]
        public string[] maintenanceLineItemUniqueIds {
            get {
                return this.maintenanceLineItemUniqueIdsField;
            }
            set {
                this.maintenanceLineItemUniqueIdsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("lineItemIdentifiers")]
        public entitlementLineItemIdentifierType[] lineItemIdentifiers {
            get {
                return this.lineItemIdentifiersField;
            }
            set {
                this.lineItemIdentifiersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("maintenanceLineItemIdentifiers")]
        public entitlementLineItemIdentifierType[] maintenanceLineItemIdentifiers {
            get {
                return this.maintenanceLineItemIdentifiersField;
            }
            set {
                this.maintenanceLineItemIdentifiersField = value;
            }
        }
    }
}
