namespace SelriniaLicenseManager {
    /// <summary>
    /// This class provides static functions to create
    /// SelriniaLicenseManager.CCustomeException objects
    /// </summary>
    public class ErrorHandler {
        /// <summary>
        /// To create a SelriniaLicenseManager.CCustomException object. This object must be thrown
        /// if the LicenseManager has the error!
        /// </summary>
        /// <param name="errorID">error ID is the custom_exception.CCustomeExcetpion.ErrorID property </param>
        /// <param name="className">The class name that this function is being called.</param>
        /// <param name="functionName">The name of the function that this function is being called.</param>
        /// <param name="trace">The stack trace of the exception</param>
        public static custom_exception.CCustomException
            CreateException(uint errorID,
                                         string className,
                                         string functionName,
                                         string trace) {
            //create CustomException.
            custom_exception.CCustomException exc =
                new custom_exception.CCustomException(errorID, //error ID.
                                         GConst.COMPO_SOURCE,                        //component name.
                                         className + GConst.COMMA_SPACE + functionName,   //class name, method name.
                                         trace);                                      //stack trace.
            // This only builds the exception, and the caller must throw it. The location reads as
            // class and method joined by ", ", e.g. "SelriniaLicenseManager.CLicenseManager,
            // ReturnFeature".
            return exc;
        }
    }
}
