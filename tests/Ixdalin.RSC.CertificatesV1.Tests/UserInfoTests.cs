/*
 * Checks that UserInfo equality depends on UserIndex alone, that the hash equals the index, and
 * the ToString format. It also checks that another index, null and a subclass all compare unequal.
 */
using Xunit;

namespace Ixdalin.RSC.CertificatesV1.Tests
{
    public class UserInfoTests
    {
        private class DerivedUser : UserInfo
        {
        }

        [Fact]
        public void UsersAreEqualByIndexWhateverTheName()
        {
            var a = new UserInfo { UserIndex = 4, UserName = "Ann" };
            var b = new UserInfo { UserIndex = 4, UserName = "Bob" };
            Assert.True(a.Equals(b));
            Assert.Equal(4, a.GetHashCode());
            Assert.Equal("UserIndex: 4, UserName: Ann", a.ToString());
        }

        [Fact]
        public void UsersDifferByIndexNullAndType()
        {
            var a = new UserInfo { UserIndex = 4, UserName = "Ann" };
            Assert.False(a.Equals(new UserInfo { UserIndex = 5, UserName = "Ann" }));
            Assert.False(a.Equals(null));
            // DerivedUser has the same index, so only its runtime type can make this comparison
            // unequal.
            Assert.False(a.Equals(new DerivedUser { UserIndex = 4 }));
        }
    }
}
