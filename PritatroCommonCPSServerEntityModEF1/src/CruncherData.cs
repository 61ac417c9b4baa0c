using System;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// Stores Cruncher Data object.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CruncherData
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CruncherData()
        {
            // DataContractSerializer and BinaryFormatter do not run this constructor, so these
            // nulls only apply to objects made with new. VAPackages is not set here and starts as
            // null.
            job = null;
            arvFile = null;
            pbaFile = null;
            ctFile = null;
        }

        /// <summary>
        /// job.
        /// </summary>
        [DataMember]
        public Job job;

        /// <summary>
        /// arvFile.
        /// </summary>
        [DataMember]
        public byte[] arvFile;

        /// <summary>
        /// pbaFile.
        /// </summary>
        [DataMember]
        public byte[] pbaFile;

        /// <summary>
        /// ctFile.
        /// </summary>
        [DataMember]
        public byte[] ctFile;

        /// <summary>
        /// VAPackages.
        /// </summary>
        [DataMember]
        public Software[] VAPackages;
    }
}
