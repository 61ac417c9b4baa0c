/*
 * Defines the wire shapes for a system's identity and its device inventory, exchanged as data
 * contracts under explicit camel-case names. SystemInventoryDTO nests a version range and an
 * InventoryDTO, which in turn holds per-device-class groups of modified and deleted entries.
 */
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract;
using Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract.SystemInventory;
using Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract.SystemInventory.Inventory;
using System;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract
{
    /// <summary>
    /// Identity fields only; none are marked required, so a missing member deserializes to null or
    /// zero.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SystemInfoDTO
    {
        [DataMember(Name = "systemUuid")]
        public System.Guid? SystemUuid { get; set; }

        [DataMember(Name = "systemName")]
        public string SystemName { get; set; }

        [DataMember(Name = "systemId")]
        public int SystemId { get; set; }

        [DataMember(Name = "dbVersion")]
        public long DbVersion { get; set; }

        [DataMember(Name = "setName")]
        public string SetName { get; set; }
    }

    /// <summary>
    /// Every member is IsRequired, so deserializing a payload that lacks any of these names throws.
    /// The property initializers give a newly constructed object non-null Version and Inventory
    /// values, but the DataContractSerializer does not run them when deserializing.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SystemInventoryDTO
    {
        [DataMember(Name = "systemUUID", IsRequired = true)]
        public string SystemUUID { get; set; }

        [DataMember(Name = "systemId", IsRequired = true)]
        public int SystemId { get; set; }

        [DataMember(Name = "systemName", IsRequired = true)]
        public string SystemName { get; set; }

        [DataMember(Name = "systemSetName", IsRequired = true)]
        public string SystemSetName { get; set; }

        [DataMember(Name = "systemType", IsRequired = true)]
        public string SystemType { get; set; }

        [DataMember(Name = "version", IsRequired = true)]
        public SystemVersionDTO Version { get; set; } = new SystemVersionDTO();

        [DataMember(Name = "inventory", IsRequired = true)]
        public InventoryDTO Inventory { get; set; } = new InventoryDTO();
    }
}

namespace Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract.SystemInventory
{
    /// <summary>
    /// Each group is present on a freshly built object, so callers can add to Modified or Deleted
    /// without null checks.
    /// </summary>
    [Serializable]
    [DataContract]
    public class InventoryDTO
    {
        [DataMember(Name = "cmsses", IsRequired = true)]
        public InventoryCmssesDTO Cmsses { get; set; } = new InventoryCmssesDTO();

        [DataMember(Name = "repeaters", IsRequired = true)]
        public InventoryRepeatersDTO Repeaters { get; set; } = new InventoryRepeatersDTO();

        [DataMember(Name = "subscribers", IsRequired = true)]
        public InventorySubscribersDTO Subscribers { get; set; } = new InventorySubscribersDTO();
    }
}

namespace Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract.SystemInventory
{
    /// <summary>
    /// Holds a pair of version numbers; nothing here enforces an order between FromVersion and
    /// CurrentVersion.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SystemVersionDTO
    {
        [DataMember(Name = "fromVersion", IsRequired = true)]
        public long FromVersion { get; set; }

        [DataMember(Name = "currentVersion", IsRequired = true)]
        public long CurrentVersion { get; set; }
    }
}
