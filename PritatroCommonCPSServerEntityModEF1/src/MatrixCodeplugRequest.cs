/*
 * Extends CodeplugRequest with Matrix-specific inputs: key references as UUID strings, the numeric
 * RadioId and CAI, and subscriber and accessory IP strings. RadioId and CAI are non-nullable ints,
 * so an unset value arrives as 0.
 */
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    public class MatrixCodeplugRequest : CodeplugRequest
    {
        [DataMember]
        public string MatrixPrivacyKeyUuid { get; set; }
        [DataMember]
        public int RadioId { get; set; }
        [DataMember]
        public int CAI { get; set; }
        [DataMember]
        public string MatrixOTAPKeyUuid { get; set; }
        [DataMember]
        public string SubscriberIP { get; set; }
        [DataMember]
        public string AccessoryIP { get; set; }
        [DataMember]
        public string OTAPKeyUuid { get; set; }
        [DataMember]
        public string MatrixSymmetricKeyUuid { get; set; }
    }
}
