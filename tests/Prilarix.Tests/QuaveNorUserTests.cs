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

        // A sign-in (User.Logon through the maker's service stand-in) keeps the session under the name
        // entered; 028's base report and search-word report ask IsLogin / IsTimeOut before they build
        // the report, and now go on.
        [Fact]
        public void SignIn_KeepsTheNameEntered_AndTheReportsSignInChecksLetThemGoOn()
        {
            var session = Prilarix.Data.User.GetUserCache();
            try
            {
                Assert.True(QuaveNor.User.Logon(new QuaveNor.User.MLogon { UserName = "ann", Pwd = "pw" }, out _));
                Assert.Equal("ann", Prilarix.Data.User.GetUserCache().LoginName);
                Assert.Equal("signed-in", Prilarix.Data.User.GetUserCache().Accesstoken);
                Assert.Equal("ann", Prilarix.Data.User.GetUserLocalList()[0].UserName);

                Assert.True(Prilarix.BllSEM.DataManager.Methods.IsLogin());
                Assert.True(QuaveNor.Auth.IsTimeOut());
            }
            finally
            {
                // The session setter refuses null, so the session before the test is put back in its field.
                typeof(Prilarix.Data.V3.Ellanix.DataCache).GetField("_UserSession", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, session);
            }
        }
    }
}
