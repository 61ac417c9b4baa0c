/*
 * Filter flags are separate bits from 0x1 to 0x8, so zeroFilter | allFilter is 0x9.
 */
using System;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    [Flags]
    public enum TemplateFiterFlag
    {
        zeroFilter = 0x1,
        singleFilter = 0x2,
        multipleFilter = 0x4,
        allFilter = 0x8
    };
}
