using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Specify the relationship type of each host type.
    /// </summary>    
    [DataContract]
    public enum RelationShipType
    {
        /// <summary>
        /// top level single instance relationship
        /// </summary>
        [EnumMember]
        TopLevelSingleInstance=0,
        /// <summary>
        /// top level multiple instance relationship
        /// </summary>
        [EnumMember]
        TopLevelMultipleInstance=1,
        /// <summary>
        /// Embedded list relationship, so the multiple instance is contained in a list
        /// </summary>
        [EnumMember]
        EmbeddedList=2,
        /// <summary>
        /// invalid relationship type
        /// </summary>
        [EnumMember]
        None = 255
    }
}
