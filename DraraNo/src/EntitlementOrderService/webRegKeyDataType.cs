namespace DraraNo.EntitlementOrderService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public class webRegKeyDataType {
        
        private string[] webRegKeyField;
        
        private bool autoGenerateField;
        
        private bool autoGenerateFieldSpecified;
        
        private string numAutoGenerateField;
        
        [System.Xml.Serialization.XmlElementAttribute("webRegKey")]
        public string[] webRegKey {
            get {
                return this.webRegKeyField;
            }
            set {
                this.webRegKeyField = value;
            }
        }
        
        public bool autoGenerate {
            get {
                return this.autoGenerateField;
            }
            set {
                this.autoGenerateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoGenerateSpecified {
            get {
                return this.autoGenerateFieldSpecified;
            }
            set {
                this.autoGenerateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string numAutoGenerate {
            get {
                return this.numAutoGenerateField;
            }
            set {
                this.numAutoGenerateField = value;
            }
        }
    }
}
