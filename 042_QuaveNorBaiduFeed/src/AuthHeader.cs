/*
 * Holds the credentials and tokens of an account; PostHeader copies Username and Password into a
 * request header and builds the outgoing token from Token. ToString joins Username, an underscore,
 * Password, Token and SessionToken, so Target and AccessToken play no part in it. A null part adds
 * nothing: Username "a", Password "b", Token "t" and SessionToken null give "a_bt". GetHashCode
 * hashes that string, so it changes whenever one of those four properties changes, and an instance
 * used as a dictionary key must not have them changed while stored. Equals keeps object reference
 * equality, so two instances with the same values hash alike but are not equal.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu.Feed
{
    public class AuthHeader
    {
        private string username;

        public string Username {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => username;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => username = value;
        }

        private string password;

        public string Password {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => password;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => password = value;
        }

        private string token;
        public string Token {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => token;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => token = value;
        }

        private string target;
        public string Target {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => target;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => target = value;
        }

        private string accessToken;
        public string AccessToken {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => accessToken;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => accessToken = value;
        }

        private string sessionToken;
        public string SessionToken {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => sessionToken;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => sessionToken = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return Username + "_" + Password + Token + SessionToken;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Boolean Equals(Object obj)
        {
            return base.Equals(obj);
        }
    }
}
