using System;

namespace BackwardCompatibilityUtility
{
    public static class BackwardCompatibilityErrorCodeResolver
    {
        public static int GetErrorCodeByErrorId(string errorID)
        {
            // Case-sensitive match; numeric text such as "999" also parses, even when undefined.
            // Null or empty text returns 1.
            if (Enum.TryParse(errorID, out BackwardCompatibilityErrorCodeMap result))
                return (int)result;

            // Fallback si no coincide
            return 1;
        }


        /// <summary>
        /// Codes not defined in the enum map to the GenericError name.
        /// </summary>
        public static string GetErrorIdByErrorCode(int errorCode)
        {
            // Consultar la lista estática
            if (Enum.IsDefined(typeof(BackwardCompatibilityErrorCodeMap), errorCode))
                return ((BackwardCompatibilityErrorCodeMap)errorCode).ToString();


            // Devolver un valor predeterminado si no se encuentra el ID
            return BackwardCompatibilityErrorCodeMap.GenericError.ToString();
        }
    }
}
