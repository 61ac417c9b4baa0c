using System;
using System.IO;
using Pritatro.Common.CustomException;
using Pritatro.Common.LegacyCustomException;
using Xunit;

namespace Tests.LegacyErrors
{
    public class LegacyCommonErrorTests
    {
        [Fact]
        public void LegacyErrorsAreCaughtAsCommonExceptionsWithTheirCode()
        {
            try
            {
                throw new LegacyCommonException(Pritatro.Common.LegacyCustomException.CommonErrorCode.CLICInterfaceInitializeResultError, "noLicense");
            }
            catch (CommonException ex)
            {
                Assert.IsType<LegacyCommonException>(ex);
                Assert.Equal("CLICInterfaceInitializeResultError", ex.ErrorId);
                Assert.Equal((int)Pritatro.Common.LegacyCustomException.CommonErrorCode.CLICInterfaceInitializeResultError, ex.ErrorNumber);
                Assert.Equal("noLicense", ex.Message);
            }

            var io = new FileNotFoundException("gone");
            var cps2 = new Cps2Exception(Cps2ErrorCodes.FILE_NO_EXIST_ERROR, io);
            Assert.Same(io, cps2.InnerException);
            Assert.Equal("FILE_NO_EXIST_ERROR", cps2.ErrorId);
        }
    }
}
