/*
 * Wraps a native license-activation object. The constructor creates a native error callback bound
 * to this instance, then the native object built around it, and the setters write strings directly
 * into that object's fields. Errors go through ErrorHandle to a CFSErrorHandler, by default the
 * shared one, which throws CommonException. Status changes reach subscribers through
 * raise_OnCommunicationStatusChange, and Dispose releases both native allocations and drops the
 * managed references.
 */
namespace CFSAdaptor
{
    using System.Runtime.InteropServices;
    using System;
    using System.Security;
    
    public delegate ManagedFlxCommsStatusCodes CommunicationStatusChangeHandler(ManagedFlxCommsStatusCodes statusOld, ManagedFlxCommsStatusCodes statusNew);

    /// <summary>
    /// Activation class to provide activate function for license server
    /// </summary>
    public class MActivation : System.IDisposable
    {
        unsafe MFrLic* pMActivation;
        unsafe NativeErrorCallback* allocationPoint;

        public event CommunicationStatusChangeHandler OnCommunicationStatusChange;
        CFSErrorHandler ErrorHandler;

        public unsafe MActivation()
        {
            allocationPoint = Module1.NewNativeErrorCallback(this);
            // The error callback is created first because the native object is constructed with
            // it.
            pMActivation = Module1.NewMFrLic(allocationPoint);
            ErrorHandler = CFSErrorHandler.GetHandler();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the native object exists before the setters
        /// write into it.
        /// </summary>
        public MActivation(string aid, string rsn)
            : this()
        {
            SetEntitlementID(aid);
            SetRadioSerialNum(rsn);
        }

        public unsafe void SetEntitlementID(string aid)
        {
            // Passes the address of the native field, so the string is set on the native object
            // itself.
            Module1.SetString(&pMActivation->entitlementId, aid);
        }

        public unsafe void SetRadioSerialNum(string rsn)
        {
            Module1.SetString(&pMActivation->radioSerialNum, rsn);
        }

        public unsafe void SetLocalMachineName(string name)
        {
            Module1.SetString(&pMActivation->localMachineName, name);
        }

        private unsafe void dispose()
        {
            if (pMActivation != null)
                Module1.a(pMActivation, 1u);

            Module1.b((void*)allocationPoint);
            OnCommunicationStatusChange = null;
            ErrorHandler = null;
        }

        public unsafe void ProcessLicenseActivation()
        {
            Module1.b(pMActivation);
        }


        /// <summary>
        /// Error Handler function that passes the error information
        /// to the error handler set by SetErrorHandler, eventually to GUI layer
        /// </summary>
        public void ErrorHandle(string str, int maj, int min, int sys)
        {
            // With the default handler from CFSErrorHandler.GetHandler, this call throws a
            // CommonException whose code is maj, so control does not come back here.
            if (ErrorHandler != null)
            {
                ErrorHandler.ErrorHandle(str, maj, min, sys);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public ManagedFlxCommsStatusCodes raise_OnCommunicationStatusChange(ManagedFlxCommsStatusCodes statusOld, ManagedFlxCommsStatusCodes statusNew)
        {
            // The result stays flxCommsStatusNotSet when nobody has subscribed; with several
            // subscribers, the multicast delegate returns the value from the last one.
            ManagedFlxCommsStatusCodes result = ManagedFlxCommsStatusCodes.flxCommsStatusNotSet;

            if (OnCommunicationStatusChange != null)
            {
                result = OnCommunicationStatusChange(statusOld, statusNew);
            }

            return result;
        }
        /// <summary>
        /// Set Error Handle function, let Activation to know where to call 
        /// if it encounter a error
        /// </summary>
        public void SetErrorHandler(CFSErrorHandler aErrorHandler)
        {
            ErrorHandler = aErrorHandler;           
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // Only the true path does any work, and the public Dispose() is the caller that passes
            // true.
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
