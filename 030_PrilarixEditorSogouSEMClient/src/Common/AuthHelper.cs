/*
 * Builds the auth object for Sogou SEM requests from a given account id plus the user and org ids
 * held in static members of User.
 */
using QuaveNor;
using QuaveNor.Ellanix.V4;
using Auth = QuaveNor.Auth;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.SogouSEM.Client.Common
{
    public class AuthHelper
    {
        /// <summary>
        /// 获取验证头
        /// </summary>
        /// <returns></returns>
        public static Auth GetAuth(long aAccId)
        {
            // Plat is cast between the two enum types by numeric value.
            return new Auth()
            {
                Plat = (QuaveNor.EPlatform)Prilarix.Common.EPlatform.搜狗SEM,
                AccountId = aAccId,
                UserId = User.UserId,
                GroupId = User.OrgId,
            };
        }
    }
}
