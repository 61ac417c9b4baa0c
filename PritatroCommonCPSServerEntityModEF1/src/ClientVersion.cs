using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// Client version data structure.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ClientVersion
    {
        /// <summary>
        /// Property to get/set ClientRMVersion
        /// </summary>
        [DataMember]
        public string ClientRMVersion { get; set; }     //radio management version  

        /// <summary>
        /// Property to get/set ClientCpVersion
        /// </summary>
        [DataMember]
        public List<KeyValuePair<string, string>> ClientCpVersion { get; set; }    //control portal versions   

        /// <summary>
        /// Property to get/set CompatibleServerRMVersions
        /// </summary>        
        [DataMember]
        public List<string> CompatibleServerRMVersions { get; set; }
    }
}
