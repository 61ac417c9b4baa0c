/*
 * Checks that BackwardCompatibilityErrorCodeResolver maps an error id to its legacy number and
 * back. It also checks the fallbacks: an unknown id gives 1, and an unknown number gives
 * GenericError.
 */
using BackwardCompatibilityUtility;
using Xunit;

namespace Tests.BackwardCompatibility
{
    public class ErrorCodeResolverTests
    {
        [Fact]
        public void ErrorIdAndLegacyCodeMapBothWays()
        {
            int code = BackwardCompatibilityErrorCodeResolver.GetErrorCodeByErrorId("ArgumentNull");
            Assert.Equal(2, code);
            Assert.Equal("ArgumentNull", BackwardCompatibilityErrorCodeResolver.GetErrorIdByErrorCode(code));
        }

        [Fact]
        public void UnknownInputFallsBackToGenericError()
        {
            Assert.Equal(1, BackwardCompatibilityErrorCodeResolver.GetErrorCodeByErrorId("NoSuchErrorId"));
            Assert.Equal("GenericError", BackwardCompatibilityErrorCodeResolver.GetErrorIdByErrorCode(-12345));
        }
    }
}
