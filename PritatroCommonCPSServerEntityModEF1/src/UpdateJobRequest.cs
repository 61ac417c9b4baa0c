/*
 * Request data for an update job: a file identifier, firmware version text, session number and an
 * upgrade flag.
 */
using System.Runtime.Serialization;
namespace Pritatro.CommonCPS.Server.EntityModel
{
    public class UpdateJobRequest
    {
        [DataMember]
        public string FileUuid{ get; set;}
        [DataMember]
        public string FirmwareVer { get; set; }
        [DataMember]
        public int SessionID { get; set; }
        [DataMember]
        public bool UpgradeAbility { get; set; }
    }
}
