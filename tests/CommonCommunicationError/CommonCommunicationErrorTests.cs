/*
 * Checks that CheckIfParameterIsZero lets a nonzero value pass and throws
 * CommonCommunicationException for zero, carrying the code's number and name. Also checks how
 * IsUnretriableCommonCommunicationError sorts error numbers.
 */
using CommonCommunicationError;
using Xunit;

namespace Tests.CommunicationErrors
{
    public class CommonCommunicationErrorTests
    {
        [Fact]
        public void GuardThrowsACommunicationExceptionWithTheCode()
        {
            CommonCommunicationErrorHelper.CheckIfParameterIsZero(5, CommonCommunicationErrorCode.InvalidRcmpReplySize);
            var ex = Assert.Throws<CommonCommunicationException>(
                () => CommonCommunicationErrorHelper.CheckIfParameterIsZero(0, CommonCommunicationErrorCode.InvalidRcmpReplySize));
            // InvalidRcmpReplySize carries the number 101, and the message is the enum member's
            // name.
            Assert.Equal(101, ex.ErrorNumber);
            Assert.Equal("InvalidRcmpReplySize", ex.Message);
        }

        [Fact]
        public void RetriableMarksDecideUnretriable()
        {
            Assert.False(CommonCommunicationException.IsUnretriableCommonCommunicationError(203)); // CommunicationXnlReceiveMessageTimeout, retriable
            Assert.True(CommonCommunicationException.IsUnretriableCommonCommunicationError(200));  // CommunicationXnlNotInitialized
            // A number that names no error is reported as not unretriable.
            Assert.False(CommonCommunicationException.IsUnretriableCommonCommunicationError(99999));
        }
    }
}
