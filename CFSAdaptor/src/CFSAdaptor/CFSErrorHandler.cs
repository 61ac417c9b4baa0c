using System.Linq;

using Pritatro.Common.CustomException;


namespace CFSAdaptor
{
    public class CFSErrorHandler
    {
        static CFSErrorHandler handler = null;

        #region Constructor
        public CFSErrorHandler()
        {
        }
        #endregion
     
        #region Public Method
        /// <summary>
        /// This handle the error from SELRINIA CXX layer and parse the error information
        /// to CommonException and let the UI layer or framework layer to handle it.
        /// </summary>
        /// <param name="str">The error description</param> 
        /// <param name="maj">The major error code</param>
        /// <param name="min">The minor error code</param>
        /// <param name="sys">The extern error code(e.g. from windows system)</param>
        public virtual void ErrorHandle(string str, int maj, int min, int sys)
        {
            // Only the major code is kept, cast directly to CommonErrorCode; min and sys are not
            // carried into the exception.
            CommonException ex = new CommonException((CommonErrorCode)maj, str);
            // This method never returns normally; every call ends in a throw.
            throw ex;
        }
        #endregion

        /// <summary>
        /// Creates the shared handler on the first call and returns that same instance afterwards.
        /// </summary>
        public static CFSErrorHandler GetHandler()
        {
            if (handler == null)
            {
                handler = new CFSErrorHandler();
            }
            return handler;
        }       
    }
}
