// Stand-in for the HuiChuan account-info request that the HuiChuan password login sends
// (GetAccountInfo.Post(login name, password, access token)). Sign-in services are not rebuilt
// here: every request is refused with a failed Result (no body), and the login screen takes its own
// failure path. Nothing goes out over the network.
using System;

namespace Prilarix.Login.V3.Ali.Api
{
    public class GetAccountInfo
    {
        public static Result<Data> Post(string loginName, string loginPassword, string accessToken)
        {
            return new Result<Data>(-1, "sign-in service not available");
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
