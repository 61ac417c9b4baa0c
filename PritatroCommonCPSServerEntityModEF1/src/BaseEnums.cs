namespace Pritatro.CommonCPS.Server.EntityModel
{
    //for Subscriber
    public enum ProductFamily
    {
        Turbo = 0,
        Paradise = 1,
        /// <summary>
        /// Apx is fixed at 100, so a new family must not reuse that number.
        /// </summary>
        Apx = 100
    } ;
    public enum PacIdentifier
    { 
        /// <summary>
        /// Values are implicit 0, 1 and 2, so reordering changes any stored number.
        /// </summary>
        ASTRO,
        PCR,
        TETRA
    } ;
    public enum LicenseFrom
    {
        None = 0,
        FNO = 1,
        FNP = 2,
        Dongle = 3
    } ;
    public enum PackageType
    {
        Firmware = 0,
        Codeplug = 1,
        VoiceAnnoucement = 2,
        LanguagePack = 3,
        FirmwareCodeplugPairGroup = 4,
    };

    public enum ModificationType
    {
        /// <summary>
        /// Values are single bits, but without [Flags] a combination such as CodeplugModified |
        /// FirmwareModified is 3 and prints as "3".
        /// </summary>
        None = 0x00,
        CodeplugModified = 0x01,
        FirmwareModified = 0x02,
        LPModified = 0x04,
        VAModified = 0x08,
    } ;

    public enum hostIDType
    {
        FALSE = 0,     // No support of hostID, Regular TM2000,
        NEW = 1,        // Support decimal value of hostID, AE,    
        LEGACY = 2,     // Support hex value of hostID, TM800,
        DEPRECATED = 3  // Not support hostID at all, TM2000B/U, No need to support hostID.
    } ;

    public enum SecureOperation
    {
        DISABLED = 0,
        HARDWARE = 1,
        ADVANCED_DIGITAL_PRIVACY = 2
    } ;

    public enum TransportPreference
    {
        Wired = 0,
        OTA = 1,
        WiredOrOTA = 2
    };
}
