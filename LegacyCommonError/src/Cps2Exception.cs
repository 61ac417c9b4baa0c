using System;
using Pritatro.Common.CustomException;

namespace Pritatro.Common.LegacyCustomException
{
    // The error codes of the CPS 2 key store (EltazoXmlHandler). Their numbers are not in the repo:
    // they are given one free block from 41000 on.
    public enum Cps2ErrorCodes
    {
        FILE_NO_EXIST_ERROR = 41000,
        DATAREAD_ERROR,
        DECRYPT_DATA_ERROR,
        ENCRYPT_DATA_ERROR,
        FILE_SIGNATURE_VERIFY_ERROR,
        KEY_ID_DUPLICATED_ERROR
    }

    [Serializable]
    public class Cps2Exception : CommonException
    {
        public Cps2Exception(Cps2ErrorCodes errorCode, Exception systemException)
            : base((int)errorCode, errorCode.ToString(), systemException)
        {
        }

        public Cps2Exception(Cps2ErrorCodes errorCode, string message)
            : base((int)errorCode, errorCode.ToString(), message)
        {
        }
    }
}
