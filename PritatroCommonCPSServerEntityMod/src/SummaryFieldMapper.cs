/*
 * Attribute that tags a summary DTO property with the source entity type and the property it is
 * filled from.
 */
using System;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// Summary field attribute structure
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class SummaryFieldMapper : Attribute
    {
        public string SourceEntityType { get; set; }
        public string SourceEntityPropertyName { get; set; }

        /// <summary>
        /// Arguments arrive as column then type, which is the reverse of the property order.
        /// </summary>
        public SummaryFieldMapper(string columnName, string type)
        {
            this.SourceEntityPropertyName = columnName;
            this.SourceEntityType = type;
        }
    }
}
