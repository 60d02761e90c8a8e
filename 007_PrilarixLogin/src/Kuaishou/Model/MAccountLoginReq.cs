/*
 * Carries one login request: role, OAuth host, an account name and auto-login flag reached only
 * through internal get/set methods, and a callback that receives the token response and returns a
 * bool. Clone builds a new request with each of these values copied.
 */
using Prilarix.Login.Interface;
using QuaveNor.Model;
using System;

namespace Prilarix.Login.Kuaishou.Model
{
    public class MAccountLoginReq
    {
        /// <summary>
        /// 登录角色
        /// </summary>
        public EAccRole AccRole { get; set; }

        /// <summary>
        /// 登录的Broker
        /// </summary>
        public String OauthHost { get; set; }

        String _account;
        internal String GetAccount()
        {
            return _account;
        }
        internal void SetAccount(String value)
        {
            _account = value;
        }

        bool _autoLogin;
        internal bool GetAutoLogin()
        {
            return _autoLogin;
        }
        internal void SetAutoLogin(bool value)
        {
            _autoLogin = value;
        }

        /// <summary>
        /// 成功登录后的回调
        /// </summary>
        public Func<MOauthTokenRsp, bool> LoginedCallback;

        internal MAccountLoginReq Clone()
        {
            MAccountLoginReq req = new MAccountLoginReq();
            req.SetAccount(GetAccount());
            req.SetAutoLogin(GetAutoLogin());
            // Assigns the same delegate, so the clone and the original invoke one shared callback.
            req.LoginedCallback = LoginedCallback;
            req.AccRole = AccRole;
            req.OauthHost = OauthHost;
            return req;
        }
    }
}
