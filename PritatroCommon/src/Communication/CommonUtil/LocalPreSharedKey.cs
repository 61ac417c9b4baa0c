using System;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Represents a key in local file
    /// </summary>
    public class LocalPreSharedKey
    {
        /// <summary>
        /// Leaves Guid, Id and Key null until they are set.
        /// </summary>
        public LocalPreSharedKey()
        {
        }

        /// <summary>
        /// Parameter order is guid, id, key, unlike AddKey, which takes keyId, key, guid.
        /// </summary>
        public LocalPreSharedKey(string guid, string id, string key)
        {
            this.Guid = guid;
            this.Id = id;
            this.Key = key;
        }

        /// <summary>
        /// Guid of the key (used within CPS to select which key is bound to currently selected channel)
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// Id/Name of the key (used as displayed name in CPS)
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Value of the key
        /// </summary>
        public string Key { get; set; }
    }
}
