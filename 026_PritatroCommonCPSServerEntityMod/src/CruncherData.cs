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
            job = null;
            arvFile = null;
            pbaFile = null;
            ctFile = null;
        }

        /// <summary>
        /// job.
        /// </summary>
        public Job job;

        /// <summary>
        /// arvFile.
        /// </summary>
        public byte[] arvFile;

        /// <summary>
        /// pbaFile.
        /// </summary>
        public byte[] pbaFile;

        /// <summary>
        /// ctFile.
        /// </summary>
        public byte[] ctFile;

        /// <summary>
        /// VAPackages.
        /// </summary>
        public Software[] VAPackages;
    }
}
