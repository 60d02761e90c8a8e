/*
 * Builds a serializable request header from an AuthHeader by copying the username, password and
 * target, and replacing the raw token with one produced by TokenEncryptor.CreateToken from the
 * header token and username. The four properties are plain accessors over the private backing
 * fields.
 */
using QuaveNor.Security;
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu {
    [Serializable]
    class PostHeader {
        private string _username;
        private string _password;
        private string _token;
        private string _target;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PostHeader(AuthHeader header) {
            username = header.Username;
            password = header.Password;
            // A null target becomes an empty string, but a null username or password is copied
            // through unchanged.
            target = header.Target ?? string.Empty;
            // This must run after username is assigned, because it reads the copied property
            // rather than header.Username; run earlier, it would pass null.
            token = TokenEncryptor.CreateToken(header.Token, username);
        }

        public string username {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _username; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _username = value; }
        }

        public string password {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _password; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _password = value; }
        }

        public string token {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _token; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _token = value; }
        }

        public string target {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _target; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _target = value; }
        }
    }
}
