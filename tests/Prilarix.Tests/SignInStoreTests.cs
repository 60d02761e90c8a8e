using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The local sign-in list that QuaveNor.User keeps through Prilarix.Data.User (008): a sign-in is
    /// stored once per user name, listed most recent first, and removed by name; the "show sign-in"
    /// flag is kept with it. The store file is pointed at a temporary folder.
    /// </summary>
    public class SignInStoreTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "w21-signin-" + Guid.NewGuid().ToString("N"));
        private readonly string savedFile = Prilarix.Data.User.LocalFile;

        public SignInStoreTests()
        {
            Prilarix.Data.User.LocalFile = Path.Combine(dir, "UserLocal.json");
        }

        public void Dispose()
        {
            Prilarix.Data.User.LocalFile = savedFile;
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        [Fact]
        public void SignInsAreStoredOncePerNameNewestFirstAndRemovedByName()
        {
            Assert.Empty(Prilarix.Data.User.GetUserLocalList());
            Prilarix.Data.User.SetUserLocalItem(new Prilarix.Data.MLocalItem { UserName = "a", LoginDate = new DateTime(2024, 1, 1) });
            Prilarix.Data.User.SetUserLocalItem(new Prilarix.Data.MLocalItem { UserName = "b", LoginDate = new DateTime(2024, 1, 2) });
            Prilarix.Data.User.SetUserLocalItem(new Prilarix.Data.MLocalItem { UserName = "a", LoginDate = new DateTime(2024, 1, 3), UserType = 1 });

            var list = Prilarix.Data.User.GetUserLocalList();
            Assert.Equal(new[] { "a", "b" }, list.Select(u => u.UserName).ToArray());
            Assert.Equal(1, list[0].UserType);

            Prilarix.Data.User.DeleteUserLocalItem("a");
            Assert.Equal(new[] { "b" }, Prilarix.Data.User.GetUserLocalList().Select(u => u.UserName).ToArray());
        }

        [Fact]
        public void ShowSignInFlagIsKeptWithTheList()
        {
            Assert.True(Prilarix.Data.User.GetShowUserLogin());
            Assert.True(Prilarix.Data.User.SetShowUserLogin(false));
            Assert.False(Prilarix.Data.User.GetShowUserLogin());
        }
    }
}
