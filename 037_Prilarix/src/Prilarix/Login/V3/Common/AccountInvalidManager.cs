/*
 * Sorts numeric error codes into two groups per platform number: account errors (switch to another
 * account) and token errors (log in again). IsAccountError and IsTokenError each select a
 * per-platform table with a switch on plat, and IsError reports a code that falls in either group.
 * IsSgBreakError, IsSgNotAuth and IsSessionAccountError test codes directly, with no platform, and
 * no dispatcher shown here calls them. All members are static and keep no state, so the same input
 * always gives the same answer.
 */
using log4net;

namespace Prilarix.Login.V3.Common
{
    public class AccountInvalidManager
    {
        /// <summary>
        /// 帐号是否失效（考虑换帐号登录）
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool IsAccountError(int plat, long code)
        {
            switch (plat)
            {
                case 0: return IsPlatform0AccountError(code);
                case 2: return IsPlatform2AccountError(code);
                case 3: return IsPlatform3AccountError(code);
                case 6: return IsPlatform6AccountError(code);
                case 9: return IsPlatform9AccountError(code);
            }
            return false;
        }
        /// <summary>
        /// 判断门户token失效（重新登录返回登录页面）
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool IsTokenError(int plat, long code)
        {
            switch (plat)
            {
                case 0: return IsPlatform0TokenError(code);
                case 1: return IsPlatform1TokenError(code);
                case 2: return IsPlatform2TokenError(code);
                case 3: return IsPlatform3TokenError(code);
                case 4: return IsPlatform4TokenError(code);
                case 6: return IsPlatform6TokenError(code);
                case 7: return IsPlatform7TokenError(code);
                case 8: return IsPlatform8TokenError(code);
                case 9: return IsPlatform9TokenError(code);
                default: return false;
            }
        }

        /// <summary>
        /// 帐号或token是否失效
        /// </summary>
        internal static bool IsError(int plat, long code)
        {
            return IsAccountError(plat, code) || IsTokenError(plat, code);
        }

        /// <summary>
        /// 帐号token过期，需要退出重新登录
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        internal static bool IsPlatform1TokenError(long c)
        {
            switch (c)
            {
                case 80102:
                case 70002:
                case 90201:
                    return true;//重新登录
                default:
                    return false;
            }
        }

        /// <summary>
        /// 向日葵帐号token失效，重新登录
        /// </summary>
        /// <param name="errcode"></param>
        /// <returns></returns>
        internal static bool IsPlatform0AccountError(long c)
        {
            switch (c)
            {
                case 8201://个人帐号token过期,重新登录
                case 8202: // 个人帐号无效,重新登录
                case 8100:
                case 8101:
                case 8102:
                case 8103:
                case 8104:
                case 8301: // 企业帐号踢下线
                case 8303: //企业帐号重复登录
                case 81022://帐号验证失败,刷新token
                    return true; //换帐号登录
                default:
                    return false;
            }
        }

        /// <summary>
        /// 向日葵token失效，重新登录
        /// </summary>
        /// <param name="errcode"></param>
        /// <returns></returns>
        internal static bool IsPlatform0TokenError(long c)
        {
            if (c >= 8401 && c <= 8404 || c == 8408 || c == 8410 || c == 8412
                || c == 8501)
            {
                return true;//重新登录
            }
            return false;
        }

        /// <summary>
        /// 企业帐号是否失效（换帐号登录）
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        internal static bool IsPlatform3AccountError(long c)
        {
            switch (c)
            {
                case 8101:
                case 8104:
                case 8201: //鉴权失效
                case 8202:
                case 8301:
                case 8303: //多端登录
                case 8603:
                    return true; //换帐号登录
                default:
                    return false;
            }
        }

        /// <summary>
        /// 虹彩token失效
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        internal static bool IsPlatform3TokenError(long c)
        {
            switch (c)
            {
                case 8102: //需要刷新accesstoken
                case 8401:
                case 8402:
                case 8403: //需要刷新accesstoken
                case 8408:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// 来自sdk的常量，向日葵帐号是否失效，唯心SGError
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        internal static bool IsPlatform2AccountError(long c)
        {
            switch (c)
            {
                case 6: //帐号过期,请重新登录
                case 8: //帐号无效,请重新登录
                case 30: //您的账号在异地登录
                    return true;//换帐号登录
                default:
                    return false;
            }
        }

        /// <summary>
        /// 判断token是否无效
        /// </summary>
        /// <param name="errcode"></param>
        /// <returns></returns>
        internal static bool IsPlatform2TokenError(long c)
        {
            switch (c)
            {
                case 9: ///accessToken无效
                case 10: ///accessToken过期
                case 18: ///token无效
                case 20: ///token过期
                case 25: ///修改密码
                    return true;//重新登录
                default:
                    return false;
            }
        }

        /// <summary>
        /// 判断sg平台是否无效 -4JSON解析失败 -3JSON解析异常 -1网络不可用
        /// </summary>
        /// <param name="errcode"></param>
        /// <returns></returns>
        public static bool IsSgBreakError(long code)
        {
            switch (code)
            {
                case -4:
                case -3:
                case -1:
                case 10:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 平台sg账号是否失效，比较宽松，有Apikey的sg接口
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool IsSgNotAuth(long code)
        {
            if (code == 2)//非法资源,请检查APPId
                return true;//重新授权
            return false;
        }

        /// <summary>
        /// oauh3.0token是否无效
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        internal static bool IsSessionAccountError(long c)
        {
            switch (c)
            {
                case 402000:
                case 402001:
                case 402002:
                case 402003:
                case 402004:
                case 402005:
                case 402006:
                    return true;//换帐号登录
                default:
                    return false;
            }
        }

        /// <summary>
        /// token失效
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        internal static bool IsPlatform7TokenError(long c)
        {
            switch (c)
            {
                case 402004://个人空间配额超限
                case 402007://RefreshToken过期
                case 402008://请求未授权
                case 402009://缺少Refresh Token
                    return true;//换帐号登录
                default:
                    return false;
            }
        }


        /// <summary>
        /// 是否Sgallapi账户失效
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        internal static bool IsPlatform6AccountError(long c)
        {
            switch (c)
            {
                case 40106: //Unauthorized Access
                case 40109: //签名校验失败 Signature verify error!
                    return true;//换帐号登录
                default:
                    return false;
            }
        }

        /// <summary>
        /// 是否切换帐号失效
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        internal static bool IsPlatform6TokenError(long c)
        {
            // Together with the account table this covers 40102–40109, but the two tables are
            // disjoint, so each code lands in exactly one group.
            switch (c)
            {
                case 40102: //token无效 InvalidToken
                case 40103: //token过期 ExpiredToken
                case 40104: //非法用户/账号状态异常 InvalidUser
                case 40105: //用户不存在 UserNotExist
                case 40107:
                case 40108: //请求参数无效 InvalidParameters
                    return true;//换帐号登录
                default:
                    return false;
            }
        }

        /// <summary>
        /// 是否YKERROE实名认证失败
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        internal static bool IsPlatform9AccountError(long c)
        {
            switch (c)
            {
                case 801: //authlevel 实名认证失败
                case 802://未实名认证
                case 8102: //token无效授权码
                case 8103:
                case 8104://App token无效授权码
                case 8201://当前用户未绑定sip账号
                case 8202://远控会话token无效
                case 8303://多次登录账号踢下线
                    return true;//换帐号登录
                default:
                    return false;
            }
        }

        /// <summary>
        /// 是否切换帐号失效
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        internal static bool IsPlatform9TokenError(long c)
        {
            switch (c)
            {
                case 8401: //token无效
                case 8402: //loginHash无效
                case 8403:
                case 8408:
                case 8409:
                case 8410:
                case 8412:
                case 8423://当前帐号登录已失效，请重新登录
                    return true;//切换帐号
                default:
                    return false;
            }
        }

        /// <summary>
        /// 是否oaHToken失效
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        internal static bool IsPlatform4TokenError(long c)
        {
            switch (c)
            {
                case 11000: //发送登录消息失败，好友登录异常退出
                case 11002: //登录失败，该账户已在其它地方登录
                case 11005: //连接已造成
                case 11007: //更改服务器列表
                case 11009: //服务器端正在更新，请稍后重试
                case 11010: //网络连接已断开
                case 11012: //OAG连接超时
                case 11013: //客户端版本号错误
                case 11014: //服务器端正在更新，请稍后重试
                    return true;//换帐号登录
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only 8603 matches, the same code listed in the platform 3 account table.
        /// </summary>
        internal static bool IsPlatform8TokenError(long c)
        {
            switch (c)
            {
                case 8603: //聚合登录多端登录
                    return true;//换帐号登录
                default:
                    return false;
            }
        }

        /// <summary>
        /// Every member is static, so an instance built here carries no state and is not needed to
        /// call them.
        /// </summary>
        public AccountInvalidManager()
        {
        }
    }
}
