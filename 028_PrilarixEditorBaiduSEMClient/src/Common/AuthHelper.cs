/*
 * Builds the Auth for a Baidu account: the platform is Prilarix.Common.EPlatform.Baidu cast to
 * QuaveNor.EPlatform, the account id comes from the caller, and the user and group ids come from
 * QuaveNor.Ellanix.V4.User.
 */
using Prilarix.Common;

using QuaveNor;
using QuaveNor.Ellanix.V4;
using Auth = QuaveNor.Auth;
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    public class AuthHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Auth GetAuth(long aAccId)
        {
            return new Auth()
            {
                Plat = (QuaveNor.EPlatform)Prilarix.Common.EPlatform.Baidu,
                AccountId = aAccId,
                UserId = QuaveNor.Ellanix.V4.User.UserId,
                GroupId = QuaveNor.Ellanix.V4.User.OrgId,
            };
        }
    }
}
