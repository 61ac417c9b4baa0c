namespace DraraNo.EntitlementOrderService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public class failedAddWebRegKeyDataType {
        
        private addWebRegKeyDataType webRegKeyDataField;
        
        private string reasonField;
        
        public addWebRegKeyDataType webRegKeyData {
            get {
                return this.webRegKeyDataField;
            }
            set {
                this.webRegKeyDataField = value;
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
