/*
 * Builds an Auth for one account from the static Baidu platform setting and the current
 * User.UserId and User.OrgId, casting the platform enum into QuaveNor's enum type.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using Auth = QuaveNor.Auth;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM
{
    public class AuthHelper
    {
        public static Auth GetAuth(long aAccId)
        {
            return new Auth
            {
                Plat = (QuaveNor.EPlatform)AppConfig.Plat,
                AccountId = aAccId,
                UserId = User.UserId,
                GroupId = User.OrgId
            };
        }
    }
}
