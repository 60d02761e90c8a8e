using System;
using System.Linq;
using System.Reflection;
using QuaveNor;

namespace Prilarix.Tests
{
    /// <summary>
    /// Runs a test behind the V4 start (QuaveNor.Ellanix.V4.SdkManager.Init), which sets the application's
    /// hooks (ConfigEvents) and the platform calls' account headers (QuaveNor.Auth.Auth*); on dispose every
    /// hook is put back as it was and the signed-in tokens are cleared, so other tests see them unset.
    /// </summary>
    internal sealed class V4Start : IDisposable
    {
        private readonly FieldInfo[] fields = typeof(ConfigEvents).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
            .Concat(typeof(QuaveNor.Auth).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
            .Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
        private readonly object[] saved;

        private V4Start()
        {
            saved = fields.Select(f => f.GetValue(null)).ToArray();
            QuaveNor.Ellanix.V4.SdkManager.Init(Prilarix.Common.EProduct.千川, "1.0.0.0");
        }

        internal static V4Start Run() => new V4Start();

        /// <summary>The account's token where the clients' account handlers keep it (V4.Auth's cache), as signed in.</summary>
        internal static void SignIn(QuaveNor.EPlatform plat, long accountId, string token, string name = null, string password = null)
        {
            QuaveNor.Ellanix.V4.Auth.SetTokenData(plat, new QuaveNor.Ellanix.V4.OAuth.Token.TokenData { UnionId = accountId.ToString(), Name = name ?? "acc" + accountId, Password = password, AccessToken = token, UpdateTime = "2026-01-01" });
        }

        /// <summary>
        /// The Baidu feed account's token where 013's account handler keeps it (061's store, platform 9), as signed in.
        /// </summary>
        internal static void SignInFeed(long accountId, string name)
        {
            QuaveNor.Ellanix.User.SetAccountToken(new System.Collections.Generic.List<QuaveNor.Ellanix.Model.MAccountTokenItem> { new QuaveNor.Ellanix.Model.MAccountTokenItem { PlatId = 9, AccId = accountId, AccName = name, LoginPwd = "p", AToken = "t" } });
        }

        public void Dispose()
        {
            for (int i = 0; i < fields.Length; i++) fields[i].SetValue(null, saved[i]);
            QuaveNor.Ellanix.V4.Auth.ClearTokenData();
        }
    }
}
