/*
 * The XML text for these members runs LEVEL1 to LEVEL4 while their numeric values run 0 to 3, one
 * lower than the digit in each name.
 */
using System.Xml.Serialization;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum PreferLevel
    {
        [XmlEnum("LEVEL1")]
        LEVEL1 = 0,
        [XmlEnum("LEVEL2")]
        LEVEL2 = 1,
        [XmlEnum("LEVEL3")]
        LEVEL3 = 2,
        [XmlEnum("LEVEL4")]
        LEVEL4 = 3,
    }
}
