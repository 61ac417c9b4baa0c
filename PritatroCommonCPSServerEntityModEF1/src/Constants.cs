using System;
namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// Stores the common information.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public Constants() {}

        /// <summary>
        /// .pba file extension.
        /// </summary>
        public const String pbaFileExtension = ".pba";

        /// <summary>
        /// RM file block size.
        /// </summary>
        public const Int32 RMFILE_BLOCK_SIZE = 300 * 1024;

        /// <summary>
        /// .cpd file extension.
        /// </summary>
        public const String cpdFileExtension = ".cpd";

        /// <summary>
        /// .pak file extension.
        /// </summary>
        public const String defFileExtension = ".pak";
    }
}
