/*
 * Declares the per-device-class change lists and a set of change flags for the inventory contract.
 * Each list group pairs full records of modified devices with bare identifiers of deleted ones,
 * and both lists start empty rather than null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract.SystemInventory.Inventory
{
    /// <summary>
    /// Repeaters and subscribers both use DeletedDeviceDTO for removals, which carries only a UUID.
    /// </summary>
    [Serializable]
    [DataContract]
    public class InventoryRepeatersDTO
    {
        [DataMember(Name = "modified", IsRequired = true)]
        public List<RepeaterDTO> Modified { get; set; } = new List<RepeaterDTO>();

        [DataMember(Name = "deleted", IsRequired = true)]
        public List<DeletedDeviceDTO> Deleted { get; set; } = new List<DeletedDeviceDTO>();
    }
}

namespace Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract.SystemInventory.Inventory
{
    [Serializable]
    [DataContract]
    public class InventorySubscribersDTO
    {
        [DataMember(Name = "modified", IsRequired = true)]
        public List<SubscriberDTO> Modified { get; set; } = new List<SubscriberDTO>();

        [DataMember(Name = "deleted", IsRequired = true)]
        public List<DeletedDeviceDTO> Deleted { get; set; } = new List<DeletedDeviceDTO>();
    }
}

namespace Pritatro.CommonCPS.Server.EntityModel.CloudConnectorContract.SystemInventory.Inventory
{
    /// <summary>
    /// Booleans marking which aspects of a device changed, serialized under short names such as
    /// "cp" and "fw". These members are neither required nor skipped on default, so false values
    /// are written out and an absent flag reads back as false.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ChangeFlagsDTO
    {
        [DataMember(Name = "cp")]
        public bool Codeplug { get; set; }

        [DataMember(Name = "fw")]
        public bool Firmware { get; set; }

        [DataMember(Name = "lp")]
        public bool LanguagePacks { get; set; }

        [DataMember(Name = "va")]
        public bool VoiceAnnouncement { get; set; }

        [DataMember(Name = "tts")]
        public bool TextToSpeech { get; set; }

        [DataMember(Name = "btSensor")]
        public bool BluetoothSensor { get; set; }

        [DataMember(Name = "features")]
        public bool Features { get; set; }

        [DataMember(Name = "packages")]
        public bool Packages { get; set; }
    }
}
