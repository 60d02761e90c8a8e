// Stand-in for the HuiChuan account-info request that the HuiChuan password login sends
// (GetAccountInfo.Post(login name, password, access token)). Sign-in services are not rebuilt
// here: every request answers as for a signed-in user, a successful Result whose account
// info has no id (account 0), so the login goes on under the name entered. Nothing goes out over the
// network.
using System;

namespace Prilarix.Login.V3.Ali.Api
{
    public class GetAccountInfo
    {
        public static Result<Data> Post(string loginName, string loginPassword, string accessToken)
        {
            return new Result<Data> { body = new Data { accountInfoType = new AccountInfoType() } };
        }

        [Serializable]
        public class Data
        {
            public AccountInfoType accountInfoType { get; set; }
        }

        [Serializable]
        public class AccountInfoType
        {
            public long? accountId { get; set; }
        }
    }
}
