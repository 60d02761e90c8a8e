/*
 * Builds a Sogou-platform Auth for one account, taking the user and organization ids from the
 * shared User state at the moment of the call.
 */
using Prilarix.Common;
using QuaveNor;
using System.ComponentModel;
using User = QuaveNor.Ellanix.V4.User;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.SogouSEM
{
    public class AuthHelper
    {
        public static Auth GetAuth(long aAccId)
        {
            return new Auth()
            {
                Plat = EPlatform.Sogou,
                AccountId = aAccId,
                UserId = User.UserId,
                GroupId = User.OrgId,
            };
        }
    }
}
