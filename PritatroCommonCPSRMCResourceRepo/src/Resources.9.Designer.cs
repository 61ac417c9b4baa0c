namespace Pritatro.CommonCPS.RMC.ResourceRepository {
    using System;
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to When User Login UnitID checked, The UnitID cannot All includes White Space.
        /// </summary>
        public static string Wizard_Warning_UserLoginUnitID_CannotAllWhiteSpace {
            get {
                return ResourceManager.GetString("Wizard_Warning_UserLoginUnitID_CannotAllWhiteSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write Memory 64K Failure.
        /// </summary>
        public static string WriteMemory64KFailure {
            get {
                return ResourceManager.GetString("WriteMemory64KFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write Memory Failure.
        /// </summary>
        public static string WriteMemoryBlocksFailure {
            get {
                return ResourceManager.GetString("WriteMemoryBlocksFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write RamDownloader Failure.
        /// </summary>
        public static string WriteRamDownloaderFailure {
            get {
                return ResourceManager.GetString("WriteRamDownloaderFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot find the X509Certificate[{0}] named {1} in certificate store {2}\{3}.
        /// </summary>
        public static string X509ClientCertificateNameNotMatch {
            get {
                return ResourceManager.GetString("X509ClientCertificateNameNotMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot find client X509Certificate[{0}] named {1} in store {2}\{3}. You should make sure certificate is installed.
        /// </summary>
        public static string X509ClientCertificateNotInstalled {
            get {
                return ResourceManager.GetString("X509ClientCertificateNotInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot find client certificate path: {0}.
        /// </summary>
        public static string X509ClientCertificatePathNotFound {
            get {
                return ResourceManager.GetString("X509ClientCertificatePathNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot find service X509Certificate[{0}] named {1} in store {2}\{3}. You should make sure certificate is installed.
        /// </summary>
        public static string X509ServiceCertificateNotInstalled {
            get {
                return ResourceManager.GetString("X509ServiceCertificateNotInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML DeSerialize Error.
        /// </summary>
        public static string XMLDeSerialize_Error {
            get {
                return ResourceManager.GetString("XMLDeSerialize_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML Serialize Error.
        /// </summary>
        public static string XMLSerialize_Error {
            get {
                return ResourceManager.GetString("XMLSerialize_Error", resourceCulture);
            }
        }
    }
}
