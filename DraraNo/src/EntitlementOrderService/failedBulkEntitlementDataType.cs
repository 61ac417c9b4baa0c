namespace DraraNo.EntitlementOrderService {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public class failedBulkEntitlementDataType {
        
        private createBulkEntitlementDataType bulkEntitlementField;
        
        private string reasonField;
        
        public createBulkEntitlementDataType bulkEntitlement {
            get {
                return this.bulkEntitlementField;
            }
            set {
                this.bulkEntitlementField = value;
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
