/*
 * Defines model-type bit flags that can be combined, and a separate enum of key types.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    [System.Flags]
    public enum MatrixCfsModelType : long
    {
        None = 0,
        MatrixSubscriber = 1,
        ParadiseSubscriberNormal = 2,
        ParadisePA = 4,
        ParadisePL = 8,
        MatrixRepeater = 16,
        BanditRepeater = 32,
        /// <summary>
        /// Sets all low 32 bits, so it includes every flag above.
        /// </summary>
        AllModels = 0xFFFFFFFF
    }

    public enum MatrixKeyType
    {
        PrivacyKey = 0,
        OTAPKey = 1,
        RASKey = 2,
        SymmetricKey = 3
    }
}
