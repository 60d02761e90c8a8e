/*
 * Holds the login details and status for one account and turns them into the header object that
 * requests carry. Only AccountId and AccessToken go into that header. AccountName, Password and
 * State are kept here for other code to read or set.
 */
using QuaveNor;
using QuaveNor.Interface;
using System.Runtime.CompilerServices;

namespace QuaveNor.Kuaishou
{
    public class AuthKuaishou : IAuth
    {
        private EAuthStatus _State;

        private long _AccountId;

        private string _AccountName;

        private string _Password;

        private string _AccessToken;

        public EAuthStatus State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return _State; }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set { _State = value; }
        }

        public long AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return _AccountId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set { _AccountId = value; }
        }

        public string AccountName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return _AccountName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set { _AccountName = value; }
        }

        public string Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return _Password; }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set { _Password = value; }
        }

        public string AccessToken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return _AccessToken; }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set { _AccessToken = value; }
        }

        /// <summary>
        /// Builds a new AuthHeader on every call, so a later change to AccessToken affects only
        /// later calls. A token that was never set is sent as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetAuth()
        {
            return new AuthHeader
            {
                accountId = AccountId,
                accessToken = AccessToken,
            };
        }
    }
}
