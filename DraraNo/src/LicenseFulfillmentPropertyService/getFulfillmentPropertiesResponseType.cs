namespace DraraNo.LicenseFulfillmentPropertyService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
    public class getFulfillmentPropertiesResponseType {
        
        private CommonError.StatusInfoType statusInfoField;
        
        private fulfillmentPropertiesType[] fulfillmentField;
        
        /// <remarks/>
        public CommonError.StatusInfoType statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fulfillment")]
        public fulfillmentPropertiesType[] fulfillment {
            get {
                return this.fulfillmentField;
            }
            set {
                this.fulfillmentField = value;
            }
        }
    }
}
