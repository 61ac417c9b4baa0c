using System.Collections.Generic;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Keeps the pre-shared keys (EltazoXmlHandler, or EltazoXmlHandlerLite for CPS Lite)
    /// </summary>
    public interface IEltazoHandler
    {
        void AddKey(string keyId, string key, string guid);

        bool DeleteKey(string keyGuid);

        List<LocalPreSharedKey> GetKeys();

        /// <summary>
        /// Changes one field of the key identified by keyGuid, with fieldToChange naming the field,
        /// and returns the key.
        /// </summary>
        LocalPreSharedKey UpdateKey(string keyGuid, string valueToChange, string fieldToChange);
    }
}
