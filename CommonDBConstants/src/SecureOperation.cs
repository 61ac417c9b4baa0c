/*
 * Serializable choice of DISABLED, HARDWARE or SOFTWARE, valued 0 to 2 in that order.
 */
using System.Runtime.Serialization;
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    [DataContract]
    public enum SecureOperation
    {
        [EnumMember]
        DISABLED,
        [EnumMember]
        HARDWARE,
        [EnumMember]
        SOFTWARE
    }
}
