/*
 * Bit flags that combine, so MVO | PBA | CONFIG is 7. There is no zero member.
 */
using System;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    [Flags]
    public enum SubRadioNewStatus
    {
        MVO = (1 << 0),
        PBA = (1 << 1),
        CONFIG = (1 << 2)
    };
}
