// The SOAP client proxies of the FlexNet Operations v1 web references (document/literal, bare), whose generated code
// was not recovered, and the licence server's version service. Their URL is the setting LicenseServerUrl of
// DraraNo.dll.config followed by the service's path.
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DraraNo
{
    /// <summary>
    /// Holds the XML namespace that every proxy and type below shares, and builds each service's
    /// endpoint URL from configuration.
    /// </summary>
    internal static class ServiceSettings
    {
        /// <summary>
        /// The namespace of every binding, XmlType and XmlElement here, and the prefix of each
        /// SOAPAction string; replies whose elements carry another namespace do not bind to these
        /// types.
        /// </summary>
        internal const string Namespace = "urn:com.macrovision:flexnet/operations";

        /// <summary>
        /// Opens the .config file of this assembly and reads it again on every call, so a proxy
        /// picks up the setting as it stands when the proxy is constructed. For example, a setting
        /// of "srv//" gives "srv/flexnet/services/LicenseFulfillmentService".
        /// </summary>
        internal static string ServiceUrl(string service)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(ServiceSettings).Assembly.Location);
            KeyValueConfigurationElement setting = config.AppSettings.Settings["LicenseServerUrl"];
            // A missing key is handled like an empty value.
            string baseUrl = setting == null ? string.Empty : setting.Value;
            // With no base URL the result is empty rather than a relative path, so construction
            // never fails but no endpoint is set. TrimEnd removes every trailing slash, so the
            // joined path never has "//" before flexnet.
            return string.IsNullOrEmpty(baseUrl) ? string.Empty : baseUrl.TrimEnd('/') + "/flexnet/services/" + service;
        }
    }
}

namespace DraraNo.EntitlementOrderService
{
    [System.ComponentModel.DesignerCategory("code")]
    [WebServiceBinding(Name = "EntitlementOrderServiceBinding", Namespace = DraraNo.ServiceSettings.Namespace)]
    public partial class EntitlementOrderService : SoapHttpClientProtocol
    {
        /// <summary>
        /// The URL is fixed at construction, so a settings change reaches only proxies created
        /// afterwards.
        /// </summary>
        public EntitlementOrderService()
        {
            Url = DraraNo.ServiceSettings.ServiceUrl("EntitlementOrderService");
        }

        /// <summary>
        /// Document/literal bare puts the request object itself as the SOAP body element, and the
        /// return attribute names the reply element, searchEntitlementLineItemPropertiesResponse,
        /// which differs from the method name.
        /// </summary>
        [SoapDocumentMethod("urn:com.macrovision:flexnet/operations/getEntitlementLineItemPropertiesQuery", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("searchEntitlementLineItemPropertiesResponse", Namespace = DraraNo.ServiceSettings.Namespace)]
        public searchEntitlementLineItemPropertiesResponseType getEntitlementLineItemPropertiesQuery(
            [XmlElement(Namespace = DraraNo.ServiceSettings.Namespace)] searchEntitlementLineItemPropertiesRequestType searchEntitlementLineItemPropertiesRequest)
        {
            // Invoke looks the call's metadata up by this method name, so the string must match
            // the method; index 0 of its result is the return value.
            return (searchEntitlementLineItemPropertiesResponseType)Invoke("getEntitlementLineItemPropertiesQuery", new object[] { searchEntitlementLineItemPropertiesRequest })[0];
        }
    }
}

namespace DraraNo.LicenseFulfillmentService
{
    [System.ComponentModel.DesignerCategory("code")]
    [WebServiceBinding(Name = "LicenseFulfillmentServiceBinding", Namespace = DraraNo.ServiceSettings.Namespace)]
    public partial class LicenseFulfillmentService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Like the other proxies, it reads the URL once, here for the fulfillment service path.
        /// </summary>
        public LicenseFulfillmentService()
        {
            Url = DraraNo.ServiceSettings.ServiceUrl("LicenseFulfillmentService");
        }

        /// <summary>
        /// Bare style sends getFulfillmentPropertiesRequest as the whole body and expects
        /// getFulfillmentPropertiesResponse back.
        /// </summary>
        [SoapDocumentMethod("urn:com.macrovision:flexnet/operations/getFulfillmentPropertiesQuery", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("getFulfillmentPropertiesResponse", Namespace = DraraNo.ServiceSettings.Namespace)]
        public getFulfillmentPropertiesResponseType getFulfillmentPropertiesQuery(
            [XmlElement(Namespace = DraraNo.ServiceSettings.Namespace)] getFulfillmentPropertiesRequestType getFulfillmentPropertiesRequest)
        {
            // The name passed to Invoke must equal this method's name for the lookup to succeed.
            return (getFulfillmentPropertiesResponseType)Invoke("getFulfillmentPropertiesQuery", new object[] { getFulfillmentPropertiesRequest })[0];
        }

        /// <summary>
        /// Used by ApproveActivation; the reply element is createLicenseResponse.
        /// </summary>
        [SoapDocumentMethod("urn:com.macrovision:flexnet/operations/createLicense", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("createLicenseResponse", Namespace = DraraNo.ServiceSettings.Namespace)]
        public createLicenseResponseType createLicense(
            [XmlElement(Namespace = DraraNo.ServiceSettings.Namespace)] createLicenseRequestType createLicenseRequest)
        {
            // Element 0 of the out-value array is the deserialised reply.
            return (createLicenseResponseType)Invoke("createLicense", new object[] { createLicenseRequest })[0];
        }
    }
}

namespace DraraNo.LicenseServerVersionService
{
    [System.Serializable]
    [XmlType(Namespace = DraraNo.ServiceSettings.Namespace)]
    public partial class getVersionRequestType
    {
    }

    [System.Serializable]
    [XmlType(Namespace = DraraNo.ServiceSettings.Namespace)]
    public partial class getVersionResponseType
    {
        /// <summary>
        /// Stays null when the reply has no version element; GetServerVersion returns it as is.
        /// </summary>
        public string version { get; set; }
    }

    [System.ComponentModel.DesignerCategory("code")]
    [WebServiceBinding(Name = "LicenseServerVersionServiceBinding", Namespace = DraraNo.ServiceSettings.Namespace)]
    public partial class LicenseServerVersionService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Same URL rule as the other proxies, with the version service path.
        /// </summary>
        public LicenseServerVersionService()
        {
            Url = DraraNo.ServiceSettings.ServiceUrl("LicenseServerVersionService");
        }

        /// <summary>
        /// The request type has no members, so the body carries only an empty getVersionRequest
        /// element.
        /// </summary>
        [SoapDocumentMethod("urn:com.macrovision:flexnet/operations/getVersion", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("getVersionResponse", Namespace = DraraNo.ServiceSettings.Namespace)]
        public getVersionResponseType getVersion([XmlElement(Namespace = DraraNo.ServiceSettings.Namespace)] getVersionRequestType getVersionRequest)
        {
            // The method name given to Invoke must match getVersion for the metadata lookup.
            return (getVersionResponseType)Invoke("getVersion", new object[] { getVersionRequest })[0];
        }
    }
}
