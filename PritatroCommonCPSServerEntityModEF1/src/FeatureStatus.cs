/*
 * Status bit flags, one per member; None is 1, so a zero value names no member.
 */
using System;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [FlagsAttribute]
    public enum FeatureStatus
    {
        None = 1,
        Disabled = 2,
        Free = 4,
        Active = 8,
        Registered = 16,
        PendingActive = 32,
        PendingDisabled = 64,
        ScheduledActivation = 128
    }
}
