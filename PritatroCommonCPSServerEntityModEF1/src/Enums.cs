using System;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    #region Enumerations

    /// <summary>
    /// Enumeration representing the type of a device which might be capable of getting connected to the software
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// Represents that this device is capable to get official service from the Radio Management module
        /// </summary>
        IS_A_RADIO,

        /// <summary>
        /// Represents that this device is capable to receive/transmit templates from/to the Radio Management module
        /// </summary>
        IS_A_TEMPLATE,
    }

    /// <summary>
    /// Implicit numbering differs from JobStatus: here CANCELED is 4 and EXPIRED is 6, while
    /// JobStatus has EXPIRED 4 and CANCELED 5. A numeric cast between the two types therefore
    /// mismatches statuses.
    /// </summary>
    public enum JobContainerStatus
    {
        PENDING,
        RUNNING,
        PERFORMED,
        FAILED,
        CANCELED,
        SCHEDULED,
        EXPIRED,
    }

    /// <summary>
    /// Implicit numbering gives OTA the value 1 and ANY the value 2.
    /// </summary>
    public enum ConnectionMethod
    {
        CONNECTION_METHOD_WIRED = 0,
        CONNECTION_METHOD_OTA,
        CONNECTION_METHOD_ANY
    }

    public enum AstroSystemType
    {
        TRUNCKING = 0,
        CONVENTIONAL
    }

    public enum AstroSystemSubType
    {
        ASTRO = 0,
        MDC,
        TYPEII,
        DVRS,
        ASTRO25
    }

    public enum AstroSystemARSMode
    {
        DISABLED = 0,
        SERVER,
        NONSERVER
    }

    public enum BluetoothDunPeerIpAssignmentType
    {
        DYNAMIC = 0,
        STATIC
    }

    [Serializable]
    public enum JobType
    {
        /// <summary>
        /// Values are explicit, so reordering members keeps their numbers.
        /// </summary>
        Read = 0,
        WriteNoSwitchover = 1,
        WriteWithSwitchover = 2,
        Switchover = 3
    }

    public enum AssociationType
    {
        PCRFirmwareCodeplugAssociation, 
        TemplatePackageAssociation,
        CodeplugPackageAssociation
    }
    #endregion

}
