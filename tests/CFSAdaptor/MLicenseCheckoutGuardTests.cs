/*
 * Subclasses MLicenseCheckoutGuard, built with "RM_APP" and "1.0", to record the number passed to
 * CheckoutFailureHandler. It then checks that Checkout throws CommonException with
 * SELRINIA_FAILED_GET_LICENSE and passes the same code, as an int, to the handler.
 */
using CFSAdaptor;
using Pritatro.Common.CustomException;
using Xunit;

namespace Tests.CFSAdaptorGuard
{
    public class MLicenseCheckoutGuardTests
    {
        private class Guard : MLicenseCheckoutGuard
        {
            public int failure;

            public Guard() : base("RM_APP", "1.0") { }

            public override void CheckoutFailureHandler(int errorNum) { failure = errorNum; }
        }

        [Fact]
        public void CheckoutOfAFeatureNotInTrustedStorageIsRefused()
        {
            using (var guard = new Guard())
            {
                var ex = Assert.Throws<CommonException>(() => guard.Checkout());

                Assert.Equal(CommonErrorCode.SELRINIA_FAILED_GET_LICENSE, ex.ErrorCode);
                Assert.Equal((int)CommonErrorCode.SELRINIA_FAILED_GET_LICENSE, guard.failure);
            }
        }
    }
}
