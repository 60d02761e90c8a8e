using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu {
    /// <summary>
    /// 用户名密码
    /// </summary>
    public class AuthHeader {
        /// <summary>
        /// The username
        /// </summary>
        private string _username;
        /// <summary>
        /// The password
        /// </summary>
        private string _password;
        /// <summary>
        /// The token
        /// </summary>
        private string _token;
        /// <summary>
        /// The target
        /// </summary>
        private string _target;
        /// <summary>
        /// The access token
        /// </summary>
        private string _accessToken;
        /// <summary>
        /// The session token
        /// </summary>
        private string _sessionToken;
        /// <summary>
        /// 用户帐号
        /// </summary>
        /// <value>The username.</value>
        public string Username {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _username; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _username = value; }
        }

        /// <summary>
        /// 用户密码
        /// </summary>
        /// <value>The password.</value>
        public string Password {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _password; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _password = value; }
        }

        /// <summary>
        /// 安全密匙
        /// </summary>
        /// <value>The token.</value>
        public string Token {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _token; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _token = value; }
        }

        /// <summary>
        /// 目标用户
        /// </summary>
        /// <value>The target.</value>
        public string Target {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _target; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _target = value; }
        }

        /// <summary>
        /// 会话编号
        /// </summary>
        /// <value>The access token.</value>
        public string AccessToken {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _accessToken; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _accessToken = value; }
        }

        /// <summary>
        /// 会话验证码
        /// </summary>
        /// <value>The session token.</value>
        public string SessionToken {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _sessionToken; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _sessionToken = value; }
        }

        /// <summary>
        /// Returns the fully qualified type name of this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> containing a fully qualified type name.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() {
            return Username + ":" + Password + Token + SessionToken;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode() {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>bool.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj) {
            return base.Equals(obj);
        }
    }
}
