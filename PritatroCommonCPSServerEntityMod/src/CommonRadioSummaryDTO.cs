namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// DTO for CommonRadioSummary
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    public class CommonRadioSummaryDTO : RadioSummaryDTO
    {
        /// <summary>
        /// Gets or sets IMEI
        /// </summary>
        [DataMember]
        public string IMEI { get; set; }

        /// <summary>
        /// Gets or sets ProductIdentifier
        /// </summary>
        [DataMember]
        public string ProductIdentifier { get; set; }

        /// <summary>
        /// Gets or sets ManufacturerName
        /// </summary>
        [DataMember]
        public string ManufacturerName { get; set; }

        /// <summary>
        /// Gets or sets HomeSetPackageName
        /// </summary>
        [DataMember]
        public string HomeSetPackageName { get; set; }

        /// <summary>
        /// Gets or sets IsStaged
        /// </summary>
        [DataMember]
        public Nullable<bool> IsStaged { get; set; }

        /// <summary>
        /// Gets or sets AppCFS
        /// </summary>
        [DataMember]
        public string AppCFS { get; set; }

        /// <summary>
        /// Gets or sets AppSetting
        /// </summary>
        [DataMember]
        public string AppSetting { get; set; }
    }
}
