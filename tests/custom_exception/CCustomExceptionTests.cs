/*
 * Checks that CCustomException.Rethrow throws a CCustomException again as the same object, and
 * wraps any other exception in a new one that takes its ErrorID from the number its Source starts
 * with, or GENERIC_ERROR_ID when there is none.
 */
using System;
using custom_exception;
using Xunit;

namespace Tests.CustomException
{
    public class CCustomExceptionTests
    {
        [Fact]
        public void RethrowKeepsACustomExceptionAndWrapsAnyOtherWithTheIdItsSourceCarries()
        {
            var custom = new CCustomException(1754u, "Menu", "CreateTopLevelMenu", "");
            Assert.Same(custom, Assert.Throws<CCustomException>(() => CCustomException.Rethrow(custom)));
            // Message is the id, a tab, then the two names joined by a comma.
            Assert.Equal("1754\tMenu, CreateTopLevelMenu", custom.Message);

            var plain = new InvalidOperationException("x") { Source = "1625| " };
            Assert.True(CCustomException.CheckErrorIDExsists(plain));
            var wrapped = Assert.Throws<CCustomException>(() => CCustomException.Rethrow(plain));
            Assert.Equal(1625u, wrapped.ErrorID);
            Assert.Same(plain, wrapped.InnerException);

            var bare = new Exception("y");
            Assert.False(CCustomException.CheckErrorIDExsists(bare));
            Assert.Equal(CCustomException.GENERIC_ERROR_ID, Assert.Throws<CCustomException>(() => CCustomException.Rethrow(bare)).ErrorID);
        }
    }
}
