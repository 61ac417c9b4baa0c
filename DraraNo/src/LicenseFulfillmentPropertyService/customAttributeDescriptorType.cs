namespace DraraNo.LicenseFulfillmentPropertyService {
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.macrovision:flexnet/operations")]
	public class customAttributeDescriptorType {
		
		private string attributeNameField;
		
		/// <remarks/>
		public string attributeName {
			get {
				return this.attributeNameField;
			}
			set {
				this.attributeNameField = value;
			}
		}
	}
}
