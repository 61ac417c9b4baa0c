using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract.SystemInventory.Inventory
{

    /// <summary>
    /// Members without an Order are written in alphabetical order of their wire names, not in
    /// declaration order, so reordering these properties does not change the output. On input only
    /// uuid, modelNumber and serialNumber must be present.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CmssDTO
    {
        /// <summary>
        /// This is kept as a string, so it is not parsed or checked as a GUID on either side.
        /// </summary>
        [DataMember(Name = "uuid", IsRequired = true)]
        public string UUID { get; set; }

        /// <summary>
        /// EmitDefaultValue=false omits the element only when the value is null; an empty string is
        /// still written.
        /// </summary>
        [DataMember(Name = "alias", EmitDefaultValue = false)]
        public string Alias { get; set; }

        /// <summary>
        /// This member is required, so a null value is written as a nil element rather than
        /// omitted, and input without the element fails.
        /// </summary>
        [DataMember(Name = "modelNumber", IsRequired = true)]
        public string ModelNumber { get; set; }

        [DataMember(Name = "serialNumber", IsRequired = true)]
        public string SerialNumber { get; set; }

        [DataMember(Name = "redundancy", EmitDefaultValue = false)]
        public string Redundancy { get; set; }

        /// <summary>
        /// The wire name hwId differs from the property name HardwareId.
        /// </summary>
        [DataMember(Name = "hwId", EmitDefaultValue = false)]
        public string HardwareId { get; set; }

        /// <summary>
        /// This is omitted when null. A flags object whose flags are all false is still sent in
        /// full, so "no flags object" and "nothing changed" stay distinct.
        /// </summary>
        [DataMember(Name = "modified", EmitDefaultValue = false)]
        public ChangeFlagsDTO Modified { get; set; }

        [DataMember(Name = "address", EmitDefaultValue = false)]
        public string Address { get; set; }

        /// <summary>
        /// Only a null list is omitted. An empty list is written as an empty element, so null and
        /// empty stay distinguishable across the wire.
        /// </summary>
        [DataMember(Name = "licenses", EmitDefaultValue = false)]
        public List<CFSLicenseDTO> Licenses { get; set; }
    }
}

namespace Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract.SystemInventory.Inventory
{
    using System;
    using System.Security.AccessControl;

    /// <summary>
    /// A removed device is identified only by its uuid; the CMSS, repeater and subscriber deleted
    /// lists share this type. The uuid is required, so an entry without one fails to deserialize.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DeletedDeviceDTO
    {
        /// <summary>
        /// Gets or sets the UUID.
        /// </summary>
        /// <value>
        /// The UUID.
        /// </value>
        [DataMember(Name = "uuid", IsRequired = true)]
        public string UUID { get; set; }
    }
}

namespace Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract.SystemInventory.Inventory
{
    using System.Collections.Generic;
    using System.Security.AccessControl;
    using System.Security.Policy;

    /// <summary>
    /// A subset of the CMSS device data.
    /// </summary>
    [Serializable]
    [DataContract]
    public class InventoryCmssesDTO
    {
        /// <summary>
        /// Gets or sets the modified.
        /// </summary>
        /// <value>
        /// The modified.
        /// </value>
        [DataMember(Name = "modified", IsRequired = true)]
        public List<CmssDTO> Modified { get; set; } = new List<CmssDTO>();

        /// <summary>
        /// Gets or sets the deleted.
        /// </summary>
        /// <value>
        /// The deleted.
        /// </value>
        [DataMember(Name = "deleted", IsRequired = true)]
        public List<DeletedDeviceDTO> Deleted { get; set; } = new List<DeletedDeviceDTO>();
    }
}

namespace Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract.SystemInventory.Inventory
{
    using System.Collections.Generic;

    /// <summary>
    /// A subset of the Repeater device data.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RepeaterDTO
    {
        /// <summary>
        /// Gets or sets the UUID.
        /// </summary>
        /// <value>
        /// The UUID.
        /// </value>
        [DataMember(Name = "uuid", IsRequired = true)]
        public string UUID { get; set; }

        /// <summary>
        /// Gets or sets the radio id.
        /// </summary>
        /// <value>
        /// The radio id.
        /// </value>
        [DataMember(Name = "radioId", EmitDefaultValue = false)]
        public int? RadioId { get; set; }

        /// <summary>
        /// Gets or sets the alias.
        /// </summary>
        /// <value>
        /// The alias.
        /// </value>
        [DataMember(Name = "alias", EmitDefaultValue = false)]
        public string Alias { get; set; }

        /// <summary>
        /// Gets or sets the model number.
        /// </summary>
        /// <value>
        /// The model number.
        /// </value>
        [DataMember(Name = "modelNumber", IsRequired = true)]
        public string ModelNumber { get; set; }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>
        /// The serial number.
        /// </value>
        [DataMember(Name = "serialNumber", IsRequired = true)]
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the fw version.
        /// </summary>
        /// <value>
        /// The fw version.
        /// </value>
        [DataMember(Name = "fwVersion", EmitDefaultValue = false)]
        public string FwVersion { get; set; }

        /// <summary>
        /// Gets or sets the modified.
        /// </summary>
        /// <value>
        /// The modified.
        /// </value>
        [DataMember(Name = "modified", EmitDefaultValue = false)]
        public ChangeFlagsDTO Modified { get; set; }

        /// <summary>
        /// Gets or sets the sma.
        /// </summary>
        /// <value>
        /// The sma.
        /// </value>
        [DataMember(Name = "sma", EmitDefaultValue = false)]
        public int? SMA { get; set; }

        /// <summary>
        /// Gets or sets the licenses.
        /// </summary>
        /// <value>
        /// The licenses.
        /// </value>
        [DataMember(Name = "licenses", EmitDefaultValue = false)]
        public List<CFSLicenseDTO> Licenses { get; set; }

        /// <summary>
        /// Gets or sets the warranty date.
        /// </summary>
        /// <value>
        /// The warranty date.
        /// </value>
        [DataMember(Name = "warrantyDate", EmitDefaultValue = false)]
        public int? WarrantyDate { get; set; }
    }
}

namespace Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract.SystemInventory.Inventory
{
    using System.Collections.Generic;

    /// <summary>
    /// A subset of the Subscriber device data.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SubscriberDTO
    {
        /// <summary>
        /// Gets or sets the radio id.
        /// </summary>
        /// <value>
        /// The radio id.
        /// </value>
        [DataMember(Name = "radioId", EmitDefaultValue = false)]
        public int? RadioId { get; set; }

        /// <summary>
        /// Gets or sets the alias.
        /// </summary>
        /// <value>
        /// The alias.
        /// </value>
        [DataMember(Name = "alias", EmitDefaultValue = false)]
        public string Alias { get; set; }

        /// <summary>
        /// Gets or sets the model number.
        /// </summary>
        /// <value>
        /// The model number.
        /// </value>
        [DataMember(Name = "modelNumber", IsRequired = true)]
        public string ModelNumber { get; set; }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>
        /// The serial number.
        /// </value>
        [DataMember(Name = "serialNumber", IsRequired = true)]
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the fw version.
        /// </summary>
        /// <value>
        /// The fw version.
        /// </value>
        [DataMember(Name = "fwVersion", EmitDefaultValue = false)]
        public string FwVersion { get; set; }

        /// <summary>
        /// Gets or sets the modified.
        /// </summary>
        /// <value>
        /// The modified.
        /// </value>
        [DataMember(Name = "modified", EmitDefaultValue = false)]
        public ChangeFlagsDTO Modified { get; set; }

        /// <summary>
        /// Gets or sets the sma.
        /// </summary>
        /// <value>
        /// The sma.
        /// </value>
        [DataMember(Name = "sma", EmitDefaultValue = false)]
        public int? SMA { get; set; }

        /// <summary>
        /// Gets or sets the licenses.
        /// </summary>
        /// <value>
        /// The licenses.
        /// </value>
        [DataMember(Name = "licenses", EmitDefaultValue = false)]
        public List<CFSLicenseDTO> Licenses { get; set; }

        /// <summary>
        /// Gets or sets the warranty date.
        /// </summary>
        /// <value>
        /// The warranty date.
        /// </value>
        [DataMember(Name = "warrantyDate", EmitDefaultValue = false)]
        public int? WarrantyDate { get; set; }

        /// <summary>
        /// Gets or sets the UUID.
        /// </summary>
        /// <value>
        /// The UUID.
        /// </value>
        [DataMember(Name = "uuid", IsRequired = true)]
        public string UUID { get; set; }
    }
}

namespace Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract.SystemInventory.Inventory
{
    using System.Collections.Generic;

    [Serializable]
    [DataContract]
    public class CFSLicenseDTO
    {
        [DataMember(Name = "id", IsRequired = true)]
        public int Id { get; set; }

        [DataMember(Name = "status", IsRequired = true)]
        public int Status { get; set; }

        [DataMember(Name = "count", EmitDefaultValue = false)]
        public int? Count { get; set; }
    }
}
