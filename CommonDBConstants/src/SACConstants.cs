/*
 * Holds three enums for SAC records: field identifiers, site selection kinds and device kinds.
 * Each is numbered from 0 in declared order.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Field identifiers run from SystemUuid at 0 to VIEA at 38, so inserting a member in the
    /// middle shifts every later value.
    /// </summary>
    public enum SACRecordFieldType
    {
        SystemUuid = 0,
        SerialNumber,
        RadioID,
        PhysicalSerialNumber,
        RadioUuid,
        EnableOnSystem,
        DeviceType,
        SACSiteSelUuid,
        TelephoneGatewayUuid,
        RecordingSiteUuid,
        BroadcastVoiceCall,
        CallAlert,
        GroupDataCall,
        GroupVoiceCall,
        IndividualDataCall,
        IndividualVoiceCall,
        InitiateStunRevive,
        MultiSiteAllCall,
        QueuePriority,
        RadioCheckTX,
        StatusCall,
        SystemAllCallTx,
        KillRX,
        KillTx,
        Preempt,
        ReceiveIndividualVoiceCall,
        ReceiveRemoteMonitor,
        ReceiveStunRevive,
        ReceiveTelephoneCall,
        EmergencyCall,
        RemoteMonitor,
        ShortDataCall,
        SiteAllCall,
        TelephoneCall,
        VoiceInterruptTX,
        UserDomainID,
        RadioAlias,
        DgnaRx,
        VIEA
    }

    /// <summary>
    /// RFGWSITE, at 2, is its own value and not a bit combination of RFSITE and GWSITE.
    /// </summary>
    public enum SACSiteSelectionType
    {
        RFSITE = 0,
        GWSITE,
        RFGWSITE
    }

    public enum SACDeviceType
    {
        PRITATRODEVICE = 0,
        NONPRITATRORADIO,
        CONSOLE,
        VOICEGATEWAY,
        DATAGATEWAY
    }
}
