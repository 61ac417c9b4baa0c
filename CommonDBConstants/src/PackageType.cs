/*
 * Lists package kinds as consecutive integers from 0 to 18 with no gaps, so each stored number
 * maps to exactly one kind. Appending new kinds at 19 and above keeps every existing number
 * unchanged.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum PackageType
    {
        Firmware = 0,
        Codeplug = 1,
        VoiceAnnouncement = 2,
        TextToSpeech = 3,
        LanguagePack = 4,
        FirmwareCodeplugPairGroup = 5,
        GeneralPackage = 6,
        Application = 7,
        HomeSetPackage = 8,
        ApplicationShortcut = 9,
        ApplicationWidget = 10,
        Certificate = 11,
        FirmwareCodeplugPairGroupDontParseFirmware = 12,
        CACertificates = 13,
        Cps20TextToSpeech = 14,
        TtsVoiceAnnouncement = 15,
        BluetoothSensorFile = 16,
        PCRCloudFirmware = 17,
        WoCConfigFile = 18,
    }
}
