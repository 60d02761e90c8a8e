// AccountService (Sogou): the account read and update calls that QuaveNor.Sogou.Account makes, written
// from those calls in the form of the other services of this folder (SuperCrownKeyService): a header
// plus body envelope posted to <service>/<method>. The account record is the shape the login part's
// Sogou API reads (Prilarix.Login.V3.Sogou.Api.Account.AccountInfoType); getAccountInfo sends an empty body.
using System;
using System.Runtime.CompilerServices;
using HttpHelpers;

namespace QuaveNor.Sogou.Api
{
    public class AccountService : serviceBaisc
    {
        [Serializable]
        public class AccountInfoType
        {
            public long? accountid { get; set; }
            public string status { get; set; }
            public double? balance { get; set; }
            public double? totalCost { get; set; }
            public double? totalPay { get; set; }
            public double? budget { get; set; }
            public int? type { get; set; }
            public int[] regions { get; set; }
            public string[] excludeIps { get; set; }
            public string[] domains { get; set; }
            public int? accountLevel { get; set; }
        }

        [Serializable]
        public class infoResponse
        {
            public AccountInfoType accountInfoType { get; set; }
        }

        [Serializable]
        public class updateInfoRequest
        {
            public AccountInfoType accountInfoType { get; set; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<infoResponse> getAccountInfo(AuthHeader header)
        {
            PostData<object> sr = new PostData<object>(header);
            sr.body = new object();
            return SogouRequestClient.PostWithRetry<infoResponse>(BuildUrl("getAccountInfo"), sr.Data(), 3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<infoResponse> updateAccountInfo(AuthHeader header, updateInfoRequest dataReq)
        {
            PostData<updateInfoRequest> sr = new PostData<updateInfoRequest>(header);
            sr.body = dataReq;
            return SogouRequestClient.PostWithRetry<infoResponse>(BuildUrl("updateAccountInfo"), sr.Data(), 3);
        }
    }
}
