/*
 * Field identifiers for a TGSA record, numbered 0 to 5 from SystemUuid.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum TGSARecordFieldType
    {
        SystemUuid = 0,
        TalkGroupID,
        QueuePriority,
        TGSASiteSelUuid,
        PriorityMonitor,
        TG_Preempt
    }
}
