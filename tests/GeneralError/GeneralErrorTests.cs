/*
 * Checks the guard helpers of the general error codes and the unretriable check. A guard throws a
 * GeneralException carrying its code only when its check fails, and the exception gives the code's
 * name as both ErrorId and Message.
 */
using System.Threading;
using GeneralError;
using Pritatro.Common.CustomException;
using Xunit;

namespace Tests.GeneralErrors
{
    public class GeneralErrorTests
    {
        [Fact]
        public void GuardsThrowTheirCodeOnlyWhenTheConditionFails()
        {
            // A non-null object and a false condition pass without throwing.
            GeneralErrorHelper.CheckIfParameterIsNull(new object(), GeneralErrorCode.ArgumentNull);
            GeneralErrorHelper.CheckIfParameterIsTrue(false, GeneralErrorCode.ValueConflict);
            CommonException ex = Assert.Throws<GeneralException>(() => GeneralErrorHelper.CheckIfParameterIsNull(null, GeneralErrorCode.ArgumentNull));
            Assert.Equal((int)GeneralErrorCode.ArgumentNull, ex.ErrorNumber);
            Assert.Equal("ArgumentNull", ex.ErrorId);
            Assert.Equal("ArgumentNull", ex.Message);

            // A thread that has been started and joined is no longer alive, so the guard throws.
            var done = new Thread(() => { });
            done.Start();
            done.Join();
            Assert.Equal("FailedToExecute", Assert.Throws<GeneralException>(() => GeneralErrorHelper.CheckIfThreadIsAlive(done, GeneralErrorCode.FailedToExecute)).ErrorId);
        }

        [Fact]
        public void DefinedCodesAreUnretriableAndUndefinedOnesAreNot()
        {
            Assert.True(GeneralException.IsUnretriableGeneralError((int)GeneralErrorCode.InvalidCRC));
            // 9999 is not one of the defined codes, so it does not count as unretriable.
            Assert.False(GeneralException.IsUnretriableGeneralError(9999));
        }
    }
}
