/*
 * Template summary records: a shared base class and two product-specific subclasses, each adding
 * its own fields. The KnownType attributes on the base let a member declared as TemplateSummary
 * hold either subclass instance when serialized. Nullable members stay null when unset.
 */
using System;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [Serializable]
    [KnownType(typeof(MatrixTemplateSummary))]
    [KnownType(typeof(APXTemplateSummary))]
    public class TemplateSummary
    {
        [DataMember]
        public string SoftwareUuid { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ModelNumber { get; set; }

        [DataMember]
        public string FirmwareVersion { get; set; }

        [DataMember]
        public string CodeplugVersion { get; set; }

        [DataMember]
        public ProductFamily ProductFamily { get; set; }

        [DataMember]
        public int? ProductFamilyEx { get; set; }

        [DataMember]
        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Plain int, so it reads 0 when never assigned, not null.
        /// </summary>
        [DataMember]
        public int RadioReferencedCount { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public string VoiceAnnouncementsDetail { get; set; }

        [DataMember]
        public string LanguagePacksDetail { get; set; }
    }

    [Serializable]
    public class APXTemplateSummary : TemplateSummary
    {
        [DataMember]
        public int? LanguageIndex { get; set; }
    }

    [Serializable]
    public class MatrixTemplateSummary : TemplateSummary
    {
        [DataMember]
        public string MatrixOTAPKeyAlias { get; set; }

        [DataMember]
        public int? MatrixOTAPKeyId { get; set; }

        /// <summary>
        /// Declared as int? rather than the LanguagePackFamily enum, so it accepts null or any
        /// integer, not only the values 0 to 2.
        /// </summary>
        [DataMember]
        public int? LanguagePackFamily { get; set; }

        [DataMember]
        public string TanapaNo { get; set; }

        /// <summary>
        /// A nullable int despite its name, so it holds a number or null, never text.
        /// </summary>
        [DataMember]
        public int? RegionName { get; set; }

        [DataMember]
        public string CFS { get; set; }

    }

}
