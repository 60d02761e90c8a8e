using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu.Feed
{
    [Serializable]
    internal class PostHeader
    {
        /// <summary>
        /// 用户名
        /// </summary>
        private string _username;

        public string username {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _username;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _username = value;
        }

        /// <summary>
        /// 密码
        /// </summary>
        private string _password;

        public string password {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _password;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _password = value;
        }

        /// <summary>
        /// token
        /// </summary>
        private string _token;

        public string token {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _token;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _token = value;
        }

        /// <summary>
        /// 目标账户
        /// </summary>
        private string _target;

        public string target {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _target;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _target = value;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="header">身份验证类</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PostHeader(AuthHeader header)
        {
            this.username = header.Username;
            this.password = header.Password;
            this.target = header.Target ?? string.Empty;
            // The outgoing token is built from the stored token together with the username, so
            // username must be set first. When the token cannot be encrypted the stored token is
            // sent as it is.
            this.token = TokenCrypto.RsaTokenEncryptor.EncryptOrFallback(header.Token, this.username);
        }
    }
}
