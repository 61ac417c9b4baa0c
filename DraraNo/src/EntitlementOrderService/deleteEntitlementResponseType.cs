namespace DraraNo.EntitlementOrderService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public class deleteEntitlementResponseType {
        
        private StatusInfoType statusInfoField;
        
        private failedDeleteEntitlementDataType[] failedDataField;
        
        public StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("failedEntitlement", IsNullable=false)]
        public failedDeleteEntitlementDataType[] failedData {
            get {
                return this.failedDataField;
            }
            set {
                this.failedDataField = value;
            }
        }
    }
}
