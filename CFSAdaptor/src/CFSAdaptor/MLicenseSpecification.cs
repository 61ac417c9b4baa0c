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
        /// <summary>
        /// Opens trusted storage; validOnly keeps to the records that are in force
        /// </summary>
        public unsafe MLicenseSpecification(bool validOnly)
        {
            // validOnly is passed unchanged to the native specification.
            licenseSpecification = Module1.NewMFrLicSpecification(validOnly);
        }

        /// <summary>
        /// Get the fields of fulfillment record i
        /// </summary>
        public unsafe void GetFulfillmentRecord(int i, ref string prodKeyList, ref string fulfillmentId, ref string entitlementId, ref string soNum,
            ref string publicKeyIndex, ref string featureLine, ref string sign, ref string status, ref string timestamp)
        {
            // Nine slots whose order matches the ref parameters below. A slot the native side
            // leaves unset stays null.
            string[] fields = new string[9];
            // A false result becomes an invalid-index exception, and the ref arguments keep their
            // previous values.
            if (!Module1.d(licenseSpecification, i, fields))
                throw new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.SELRINIA_INTERNERROR_INVALID_INDEX);
            prodKeyList = fields[0];
            fulfillmentId = fields[1];
            entitlementId = fields[2];
            soNum = fields[3];
            publicKeyIndex = fields[4];
            featureLine = fields[5];
            sign = fields[6];
            status = fields[7];
            timestamp = fields[8];
        }

        private unsafe void dispose()
        {
            // Module1.a is called only when the native object exists.
            if(licenseSpecification != null)
                Module1.a(licenseSpecification, 1u);
        }

        /// <summary>
        /// Get Number of Records
        /// </summary>
        /// <returns>Number of Records</returns>
        public unsafe int GetNumberOfRecord()
        {
            // Returns the count exactly as the native side gives it.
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

        /// <summary>
        /// Protected so derived classes can reach the native object.
        /// </summary>
        protected unsafe MFrLicSpecification* licenseSpecification;
    }
}
