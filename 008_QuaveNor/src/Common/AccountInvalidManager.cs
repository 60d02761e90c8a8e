/*
 * Sorts platform error codes into account errors, token errors, bans and denied access, and tries
 * to recover a stored account token when an account or token error is reported. CheckTokenError is
 * the entry point: it returns early for a banned Sogou account, otherwise runs on the UI
 * dispatcher, loads the stored token and picks a recovery path by platform. Qh360 and Velsalix
 * first request a new token from the shared AccService and save it with SetAccountToken. Every
 * path can end in the static LoginCallback, which the host sets beforehand; without it recovery
 * reports false. The code lists are static fields shared by every call.
 */
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace QuaveNor.Common
{
    /// <summary>
    /// 账号失效管理
    /// </summary>
    public class AccountInvalidManager
    {
        /// <summary>
        /// Credentials handed to LoginCallback. The three builders in this class fill platform,
        /// account, login name, password and accRole, which is always none. Only tryFreshToken
        /// fills token, and none of them sets code, so it stays 0.
        /// </summary>
        public class LoginInfo
        {
            /// <summary>
            /// 平台id
            /// </summary>
            public int platId { get; set; }
            /// <summary>
            /// 账户id
            /// </summary>
            public long accountId { get; set; }
            /// <summary>
            /// 用户名
            /// </summary>
            public string userName { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string password { get; set; }
            /// <summary>
            /// 账户token
            /// </summary>
            public string token { get; set; }
            /// <summary>
            /// 账户角色
            /// </summary>
            public int accRole { get; set; }
            /// <summary>
            /// 失败原因
            /// </summary>
            public long code { get; set; }
        }

        /// <summary>
        /// Shared by tryFreshQihuToken and tryFreshVelsalixToken for their refresh requests.
        /// </summary>
        private static readonly QuaveNor.Ellanix.AccService ellanix = new QuaveNor.Ellanix.AccService();
        /// <summary>
        /// 重新登录回调函数
        /// </summary>
        public static Func<LoginInfo, bool> LoginCallback;

        /// <summary>
        /// 360账户token失效错误码
        /// </summary>
        static List<long> codes_360_token_inst = new List<long>()
        {
            80102,
            90201,
            70002
        };

        /// <summary>
        /// Returns 1 when recovery succeeded or a Sogou ban is treated as success, and 2 when a
        /// recovery path ran and returned false. It returns 3 when nothing was tried: the code is
        /// not an account or token error, no token is stored, or the platform has no case below.
        /// Example: Baidu with code 8401 is a token error, so tryFreshToken runs, and a true from
        /// the callback gives 1.
        /// </summary>
        public static int CheckTokenError(int platId, long accountId, long code)
        {
            int rData = 3;
            //搜狗账户封停，直接返回成功
            if (platId == (int)EPlatform.Sogou && IsBreak(code))
            {
                // The ban check runs first, so a Sogou code of 10, which is also in the Sogou
                // token list, returns 1 without any re-login.
                return 1;
            }

            // rData is written inside the lambda and read after Invoke returns, so the returned
            // value reflects the recovery only when the delegate has finished by then.
            InvokeHelper.Invoke(new Action(() =>
            {
                if (IsAccountOrTokenError((EPlatform)platId, code))
                {
                    QuaveNor.Ellanix.Model.MAccountTokenItem mToken =
                                    Prilarix.Data.User.GetAccountToken(platId, accountId);

                    if (mToken == null)
                    {
                        rData = 3;//没有权限关闭进度条，直接退出
                        return;
                    }

                    // Baidu, Sogou and KuaiShou can only recover through re-login. Qh360 and
                    // Velsalix first try a refresh through the Ellanix API.
                    switch ((EPlatform)platId)
                    {
                        case EPlatform.Baidu:
                        case EPlatform.Sogou:
                        case EPlatform.KuaiShou:
                            // For these three platforms the result is whatever LoginCallback
                            // returns, or 2 when it is unset.
                            rData = tryFreshToken(mToken) ? 1 : 2;
                            break;
                        case EPlatform.Qh360:
                            // Dianjing refresh first, then re-login.
                            rData = tryFreshQihuToken(mToken) ? 1 : 2;
                            break;
                        case EPlatform.Velsalix:
                            // The result comes from LoginCallback even when the refresh succeeded.
                            rData = tryFreshVelsalixToken(mToken) ? 1 : 2;
                            break;
                    }
                }
            }), null, true, DispatcherPriority.Normal);
            return rData;
        }
        /// <summary>
        /// 账户或token 是否失效
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool IsAccountOrTokenError(EPlatform plat, long code)
        {
            // Account lists are checked first; a match in either gives true.
            return IsAccountError(plat, code) || IsTokenError(plat, code);
        }

        /// <summary>
        /// 判断是否是账户密码失效
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool IsAccountError(EPlatform plat, long code)
        {
            // Qh360 has no account list, so for it only IsTokenError can match; platforms without
            // a case return false.
            switch (plat)
            {
                case EPlatform.Baidu:
                    return bd_inst_code.Contains(code);
                case EPlatform.Sogou:
                    return so_inst_code.Contains(code);
                case EPlatform.Velsalix:
                    return sm_inst_code.Contains(code);
                case EPlatform.KuaiShou:
                    return km_inst_code.Contains(code);
            }
            return false;
        }

        public static bool IsTokenError(EPlatform plat, long code)
        {
            switch (plat)
            {
                // The same code can mean different things on different platforms. For example,
                // 8102 is an account error on Baidu but a token error on Velsalix.
                case EPlatform.Baidu:
                    return bd_inst_token.Contains(code);
                case EPlatform.Qh360:
                    return codes_360_token_inst.Contains(code);
                case EPlatform.Sogou:
                    return so_inst_token.Contains(code);
                case EPlatform.Velsalix:
                    return sm_inst_token.Contains(code);
                case EPlatform.KuaiShou:
                    return km_inst_token.Contains(code);
            }
            return false;
        }

        /// <summary>
        /// 账户封停
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool IsBreak(long code)
        {
            // Platform independent: the same list applies whatever the platform is, and
            // CheckTokenError consults it only for Sogou.
            return others_inst.Contains(code);
        }

        /// <summary>
        /// 触发用户被拒绝访问
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool IsNoAuth(long code)
        {
            // Only code 2 matches; nothing in this class calls it.
            return deny_access.Contains(code);
        }

        /// <summary>
        /// 搜狗账户失效列表
        /// </summary>
        static List<long> so_inst_code = new List<long>()
        {
            6,
            8,
            30
        };
        /// <summary>
        /// 搜狗token失效列表
        /// </summary>
        static List<long> so_inst_token = new List<long>()
        {
            9,
            10,
            18,
            20,
            25
        };

        /// <summary>
        /// 百度账户失效列表
        /// </summary>
        static List<long> bd_inst_code = new List<long>()
        {
            8100,
            8101,
            8102,
            81022,
            8103,
            8104,
            8201,
            8202,
            8301,
            8303
        };
        /// <summary>
        /// 百度token失效列表
        /// </summary>
        static List<long> bd_inst_token = new List<long>()
        {
            8401,
            8402,
            8403,
            8404,
            8408,
            8410,
            8412,
            8501
        };

        /// <summary>
        /// 神马账户失效列表
        /// </summary>
        static List<long> sm_inst_code = new List<long>()
        {
            8101,
            8104,
            8201,
            8202,
            8301,
            8303,
            8603
        };
        /// <summary>
        /// 神马token失效列表
        /// </summary>
        static List<long> sm_inst_token = new List<long>()
        {
            8102,
            8401,
            8402,
            8403,
            8408
        };
        /// <summary>
        /// 快手账户失效列表
        /// </summary>
        static List<long> km_inst_code = new List<long>()
        {
            402000,402001,402002,402003,402004,402005,402006
        };
        /// <summary>
        /// 快手token失效列表
        /// </summary>
        static List<long> km_inst_token = new List<long>()
        {
            402007,402008,402009
        };
        /// <summary>
        /// 其他
        /// </summary>
        static List<long> others_inst = new List<long>()
        {
            -1,
            -3,
            -4,
            10
        };

        /// <summary>
        /// 触发用户被拒绝访问
        /// </summary>
        static List<long> deny_access = new List<long>()
        {
            2
        };

        /// <summary>
        /// Returns true as soon as the Ellanix refresh succeeds, after writing the new AccessToken
        /// into the passed item and persisting it. Otherwise the result is LoginCallback's, called
        /// with name and password but no token, or false when no callback is set.
        /// </summary>
        internal static bool tryFreshQihuToken(QuaveNor.Ellanix.Model.MAccountTokenItem a)
        {
            // Asks the Ellanix API for a new token first. Only if that fails is the user asked to
            // log in again.
            QuaveNor.Ellanix.Result<QuaveNor.Ellanix.AccService.AccTokenDJResponse> v = ellanix.GetTokenDianjing(a.AccId);
            // A success status with a null body still falls through to re-login.
            if (v.status == QuaveNor.Ellanix.ResutStatus.Success && v.body != null)
            {
                a.AToken = v.body.AccessToken;
                // SetAccountToken takes a list, so the single updated item is wrapped.
                Prilarix.Data.User.SetAccountToken(new List<QuaveNor.Ellanix.Model.MAccountTokenItem> { a });
                return true;
            }

            if (LoginCallback != null)
                return LoginCallback(new LoginInfo()
                {
                    platId = a.PlatId,
                    accountId = a.AccId,
                    accRole = (int)EAccountRoleType.none,
                    password = a.LoginPwd,
                    userName = a.LoginName,
                });
            return false;
        }
        /// <summary>
        /// 修復神馬token
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static bool tryFreshVelsalixToken(QuaveNor.Ellanix.Model.MAccountTokenItem token)
        {
            // An empty AppKey is replaced with the Velsalix default before the refresh request is
            // made.
            if (string.IsNullOrEmpty(token.AppKey))
            {
                // This changes the caller's item. Within this method the default is never saved,
                // because a successful refresh overwrites AppKey with the response's AccessKey
                // before SetAccountToken.
                token.AppKey = QuaveNor.Velsalix.Config.DefaultClientTag;
            }
            QuaveNor.Ellanix.Result<QuaveNor.Ellanix.AccService.AccTokenSMResponse> v = ellanix.GetTokenVelsalix(token.AccId, token.AppKey);
            if (v.status == QuaveNor.Ellanix.ResutStatus.Success && v.body != null)
            {
                token.AToken = v.body.AccessToken;
                // The saved item takes both the new access token and the returned AccessKey as its
                // AppKey.
                token.AppKey = v.body.AccessKey;
                Prilarix.Data.User.SetAccountToken(new List<QuaveNor.Ellanix.Model.MAccountTokenItem> { token });
            }
            // Reached whether or not the refresh succeeded, so a successful refresh is still
            // followed by the re-login callback, and the callback's answer is the method's result.
            if (LoginCallback != null)
                return LoginCallback(new LoginInfo()
                {
                    platId = token.PlatId,
                    accountId = token.AccId,
                    accRole = (int)EAccountRoleType.none,
                    password = token.LoginPwd,
                    userName = token.LoginName,
                });
            return false;
        }

        /// <summary>
        /// 更新账户token
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static bool tryFreshToken(QuaveNor.Ellanix.Model.MAccountTokenItem token)
        {
            // No API refresh is tried here. The current AToken is passed to the callback along
            // with the login name and password.
            if (LoginCallback != null)
                return LoginCallback(new LoginInfo()
                {
                    platId = token.PlatId,
                    accountId = token.AccId,
                    accRole = (int)EAccountRoleType.none,
                    password = token.LoginPwd,
                    userName = token.LoginName,
                    token = token.AToken,
                });
            return false;
        }
    }
}
