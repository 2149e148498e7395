using System;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using Xunit;

namespace TrainingManager.Tests
{
    public class UserAccountTests
    {
        public UserAccountTests()
        {
            TestDatabase.Open();
        }

        [Fact]
        public void CheckLoginAcceptsOnlyTheRightPassword()
        {
            Assert.True(UserAccount.CheckLogin("admin", "admin"));
            Assert.False(UserAccount.CheckLogin("admin", "wrong"));
        }
    }
}
