/*
 * Checks two CommonException behaviours: a BinaryFormatter round trip through memory keeps the
 * error code, with EC_TIMEOUT expected back as SSL_PE_PackageTimeout and the inner exception's
 * text as Message, and a null inner exception still gives the mapped code.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Pritatro.Common.CustomException;
using Xunit;

namespace Tests.CommonCustomException
{
    public class CommonExceptionTests
    {
        [Fact]
        public void ErrorCodeSurvivesABinaryRoundTrip()
        {
            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, new CommonException(CommonErrorCode.EC_TIMEOUT, new TimeoutException("late")));
            // Rewinds the stream so Deserialize starts at the first byte written.
            stream.Position = 0;
            var back = (CommonException)formatter.Deserialize(stream);
            Assert.Equal(CommonErrorCode.SSL_PE_PackageTimeout, back.ErrorCode);
            Assert.Equal("late", back.Message);
        }

        [Fact]
        public void ACodeWithoutASystemExceptionIsStillRaised()
        {
            var ex = new CommonException(CommonErrorCode.EPNCErrCertExpired, (Exception)null);
            Assert.Equal(CommonErrorCode.SSL_CE_CertificateExpired, ex.ErrorCode);
            Assert.Null(ex.InnerException);
        }
    }
}
