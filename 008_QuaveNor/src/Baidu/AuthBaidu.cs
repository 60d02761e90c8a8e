/*
 * Holds one Baidu account's login status and credential strings, and packs the credentials into a
 * fresh AuthHeader each time GetAuth is called. The properties are plain auto-properties read at
 * call time, so reassigning one later leaves any header built earlier unchanged.
 */
using System.Runtime.CompilerServices;
using QuaveNor.Interface;

namespace QuaveNor.Baidu
{
    public class AuthBaidu : IAuth
    {
        #region  实现IAuth接口

        /// <summary>
        /// State is not copied by GetAuth, so a status check such as the Cancel test in
        /// BasicApiBaidu.Convert has to read it from this object, not from the header.
        /// </summary>
        public EAuthStatus State { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Username { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Password { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Token { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Target { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string AccessToken { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string SessionToken { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetAuth()
        {
            // Convert in BasicApiBaidu casts this result to AuthHeader, so the concrete type
            // returned here must stay AuthHeader.
            return new AuthHeader()
            {
                Username = Username,
                Password = Password,
                Token = Token,
                Target = Target,
                AccessToken = AccessToken,
                SessionToken = SessionToken
            };
        }

        #endregion
    }
}
