using QuaveNor;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// QuaveNor.Auth (008/053): an account's auth record, and the credentials the platform clients take
    /// from it through the application's sign-in hooks (ConfigEvents).
    /// </summary>
    public class SdkAuthTests
    {
        // A platform client asks the record for its credentials: the hook the application set answers,
        // and only a Normal answer counts; with no hook there are no credentials.
        [Fact]
        public void TryAuth_ReadsTheApplicationsHook_OnlyNormalCounts()
        {
            var auth = Auth.GetAuth(EPlatform.KuaiShou, 42L);
            try
            {
                Assert.False(auth.TryAuthKuaishou(out var none));
                Assert.Null(none);

                ConfigEvents.AuthKuaishou = (AuthType type, Auth a, out AuthKuaishou header) =>
                {
                    header = new AuthKuaishou { AccountId = a.AccountId, AccessToken = "t" + a.AccountId };
                    return AuthStatus.Normal;
                };
                Assert.True(auth.TryAuthKuaishou(out var header1));
                Assert.Equal(42L, header1.AccountId);
                Assert.Equal("t42", header1.AccessToken);

                ConfigEvents.AuthKuaishou = (AuthType type, Auth a, out AuthKuaishou header) =>
                {
                    header = new AuthKuaishou();
                    return AuthStatus.Cancel;
                };
                Assert.False(auth.TryAuthKuaishou(out _));
            }
            finally
            {
                ConfigEvents.AuthKuaishou = null;
            }
        }

        // GetAuth takes the organisation and user from the application's hooks at the time of the call;
        // a string account id is read as a number, and Copy rebuilds the record the same way.
        [Fact]
        public void GetAuth_TakesOrgAndUserFromTheHooks_AndReadsTextIds()
        {
            try
            {
                ConfigEvents.GetOrgId = () => 7;
                ConfigEvents.GetUserId = () => 9;
                var auth = Auth.GetAuth(EPlatform.TouTiao, "123", DataOperation.Insert);
                Assert.Equal(123L, auth.AccountId);
                Assert.Equal(7L, auth.GroupId);
                Assert.Equal(9L, auth.UserId);
                Assert.Equal(DataOperation.Insert, auth.Operation);

                ConfigEvents.GetUserId = () => 10;
                var copy = auth.Copy();
                Assert.Equal(123L, copy.AccountId);
                Assert.Equal(10L, copy.UserId);
                Assert.Equal(0L, Auth.GetAuth(EPlatform.TouTiao, "x").AccountId);
            }
            finally
            {
                ConfigEvents.GetOrgId = null;
                ConfigEvents.GetUserId = null;
            }
        }
    }
}
