namespace CFSAdaptor
{

    using System.Runtime.InteropServices;
    using System;
    using System.Security;

    /// <summary>
    /// Licensing manage class to set and query the license settings
    /// </summary>
    public class MLicenseSpecification : System.IDisposable
    {
        private unsafe void dispose()
        {
            if(licenseSpecification != null)
                Module1.a(licenseSpecification, 1u);
        }

        /// <summary>
        /// Get Number of Records
        /// </summary>
        /// <returns>Number of Records</returns>
        public unsafe int GetNumberOfRecord()
        {
            int numFixed = Module1.b(licenseSpecification);

            return numFixed;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                this.dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected unsafe MFrLicSpecification* licenseSpecification;
    }
}
