using System;
using System.IO;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// QuaveNor.User (008) as the sign-in screens call it: a remembered password is kept encoded in
    /// the local sign-in list and comes back as typed when the list is read. The store file is pointed
    /// at a temporary folder.
    /// </summary>
    public class QuaveNorUserTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "w125-user-" + Guid.NewGuid().ToString("N"));
        private readonly string savedFile = Prilarix.Data.User.LocalFile;

        public QuaveNorUserTests()
        {
            Prilarix.Data.User.LocalFile = Path.Combine(dir, "UserLocal.json");
        }

        public void Dispose()
        {
            Prilarix.Data.User.LocalFile = savedFile;
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        [Fact]
        public void RememberedPasswordIsStoredEncodedAndReadBackAsTyped()
        {
            QuaveNor.User.SetUserLocalItem(new Prilarix.Data.MLocalItem { UserName = "a", Pwd = "secret-1", IsRemeberPwd = true, LoginDate = DateTime.Now });
            QuaveNor.User.SetUserLocalItem(new Prilarix.Data.MLocalItem { UserName = "b", Pwd = "secret-2", IsRemeberPwd = false, LoginDate = DateTime.Now.AddMinutes(-1) });

            var stored = Prilarix.Data.User.GetUserLocalList();
            Assert.NotEqual("secret-1", stored.Find(u => u.UserName == "a").Pwd);

            var read = QuaveNor.User.GetUserLocalList();
            Assert.Equal("secret-1", read.Find(u => u.UserName == "a").Pwd);
        }
    }
}
