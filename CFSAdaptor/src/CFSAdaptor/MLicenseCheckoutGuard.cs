namespace CFSAdaptor
{
    using System.Runtime.InteropServices;
    using System;
    using System.Security;


    /// <summary>
    /// Wraps a native guard for one feature name and version. The guard is made at construction;
    /// nothing is checked out until Checkout is called.
    /// </summary>
    public class MLicenseCheckoutGuard : System.IDisposable
    {
        public unsafe MLicenseCheckoutGuard(string featureName, string featureVersion)
        {
            // The error callback is created first because the guard is built with it.
            allocationPoint = Module1.NewNativeErrorCallback(this);
            pMLicenseCheckoutGuard = Module1.NewMFrLicGuard(allocationPoint, featureName, featureVersion);
            ErrorHandler = CFSErrorHandler.GetHandler();
        }

        public unsafe void Checkout()
        {
            Module1.b(this.pMLicenseCheckoutGuard);
        }
        /// <summary>
        /// Does nothing here; derived classes may override it to react to errorNum.
        /// </summary>
        public virtual void CheckoutFailureHandler(int errorNum)
        {
        }


        /// <summary>
        /// Set Error Handle function, let the checkout guard know where to call 
        /// if it encounter a error
        /// </summary>
        public void SetErrorHandler(CFSErrorHandler aErrorHandler)
        {
            ErrorHandler = aErrorHandler;           
        }

        /// <summary>
        /// Error Handler function that passes the error information
        /// to the error handler set by SetErrorHandler, eventually to GUI layer
        /// </summary>
        public void ErrorHandle(string str, int maj, int min, int sys)
        {
            // With no handler set, the error is dropped.
            if (ErrorHandler != null)
            {
                ErrorHandler.ErrorHandle(str, maj, min, sys);
            }
        }

        unsafe NativeErrorCallback* allocationPoint;
        unsafe MFrLicGuard* pMLicenseCheckoutGuard;

        CFSErrorHandler ErrorHandler;

        private unsafe void dispose()
        {
            // The guard goes to Module1.a before the callback it was built with goes to Module1.b.
            if (pMLicenseCheckoutGuard != null)
                Module1.a(pMLicenseCheckoutGuard, 1u);

            Module1.b((void*)allocationPoint);
            ErrorHandler = null;
        }

        /// <summary>
        /// A_0 is true only on the call from Dispose(); with false nothing happens.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                this.dispose();
            }
        }

        #region IDisposable Members
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
