/*
 * Combinable bit flags, one distinct bit per member, marking which kinds of change apply.
 */
using System;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [Flags]
    public enum ChangeIndicator
    {
        CP = 0x00000001,
        FW = 0x00000002,
        VA = 0x00000004,
        LP = 0x00000008,
        Apx_FlashCode = 0x00000010,
        Matrix_CFS = 0x00000020
    }
}
