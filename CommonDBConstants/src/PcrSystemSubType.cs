/*
 * XmlEnum sets each member's XML text equal to its name, so renaming a member leaves its
 * serialized text unchanged.
 */
using System.Xml.Serialization;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum PcrSystemSubType
    {
        [XmlEnum("NONMSIDMR3")]
        NONMSIDMR3 = 0,

        [XmlEnum("DMREMERALD")]
        DMREMERALD = 1,

        [XmlEnum("PCCEMERALD")]
        PCCEMERALD = 2,
    }
}
