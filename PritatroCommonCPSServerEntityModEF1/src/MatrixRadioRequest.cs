/*
 * Adds an optional planning radio ID, CAI and key UUID to RadioRequest; the nullable ints stay
 * null when not supplied.
 */
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    public class MatrixRadioRequest : RadioRequest
    {
        [DataMember]
        public int? PlanningRadioId { get; set; }
        [DataMember]
        public int? PlanningCAI { get; set; }
        [DataMember]
        public string PlaningOTAPKeyUuid { get; set; }
    }
}
