namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// IEntityDTO
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    public class IEntityDTO : ICloneable
    {
        /// <summary>
        /// Gets or sets the id of the database entity.
        /// </summary>
        [DataMember]
        public Guid Uuid { get; set; }

        /// <summary>
        /// Gets or sets the Timestamp of the database entity.
        /// </summary>
        [DataMember]
        public byte[] Timestamp { get; set; }

        /// <summary>
        /// Creates a shallow copy of the object.
        /// </summary>
        /// <returns>A new cloned object.</returns>
        public virtual object Clone()
        {
            // The shallow copy of the object
            return MemberwiseClone();
        }
    }
}
