using System;
using System.Collections.Generic;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Handler that stores nothing: keys passed to AddKey never appear in GetKeys, and every call
    /// returns immediately.
    /// </summary>
    public sealed class EltazoXmlHandlerLite : IEltazoHandler
    {
        public static EltazoXmlHandlerLite Instance { get; }

        static EltazoXmlHandlerLite()
        {
            Instance = new EltazoXmlHandlerLite();
        }

        private EltazoXmlHandlerLite()
        { }

        /// <summary>
        /// Adds new key to file
        /// </summary>
        /// <param name="keyId">Name of the key (this field is displayed in CPS)</param>
        /// <param name="key">Value of the key</param>
        /// <param name="guid">Guid of the key</param>
        public void AddKey(string keyId, string key, string guid)
        {
        }

        /// <summary>
        /// Delete key from a file with given key guid
        /// </summary>
        /// <param name="keyGuid">Guid of key to delete</param>
        /// <returns>True if the key was successfuly removed, false otherwise</returns>
        public bool DeleteKey(string keyGuid)
        {
            // Reports success for any keyGuid, even one that was never added.
            return true;
        }

        /// <summary>
        /// Get all preshared keys
        /// </summary>
        /// <returns>An empty list</returns>
        public List<LocalPreSharedKey> GetKeys()
        {
            // A new empty list on every call, so callers may modify it.
            return new List<LocalPreSharedKey>();
        }

        public LocalPreSharedKey UpdateKey(string keyGuid, string valueToChange, string fieldToChange)
        {
            // Always null, so callers must handle a null result for every guid.
            return null;
        }
    }
}
