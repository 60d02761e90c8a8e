/*
 * Wraps three account endpoints of a remote API. Each method builds the endpoint URL with BuildUrl
 * and wraps the caller's AuthHeader, plus a body where there is one, in PostData. It then passes
 * the header, URL and PostData to ApiClient.VelsalixRequest.Request, typed by the expected
 * response and the body. The nested classes are the request and response shapes those calls
 * exchange.
 */
using System;

namespace QuaveNor.Velsalix.Api
{
    //账户管理服务
    public class AccountService: serviceBaisc
    {
        [Serializable]
        public class getAccountInfoRequest
        {
            public string[] requestData { get; set; }
        }

        [Serializable]
        public class accountInfo
        {
            public AccountInfoType accountInfoType { get; set; }
        }

        public class AccountInfoType
        {
            /// <summary>
            /// Every field is nullable, so an unset value can be told apart from zero or false.
            /// </summary>
            public long? userId { get; set; }
            public string userName { get; set; }
            public double? balance { get; set; }
            public double? cost { get; set; }
            public double? payment { get; set; }
            public int? budgetType { get; set; }
            public double? budget { get; set; }
            public string[] regionTarget { get; set; }
            public string[] excludeIp { get; set; }
            public string[] openDomains { get; set; }
            public string regDomain { get; set; }
            public double[] weeklyBudget { get; set; }
            public int? userStat { get; set; }
        }

        public class OfflineTimeType
        {
            public int flag { get; set; }
            public DateTime time { get; set; }
        }
        //获取账户信息
        public Result<accountInfo> getAccountInfo(AuthHeader header)
        { 
            // session and header1 both refer to the caller's header, so the same object is passed
            // to Request and to PostData.
            AuthHeader session = header;
            String apiname = BuildUrl("account/getAccountInfo", "");
            AuthHeader header1 = header;
            getAccountInfoRequest getAccrountInfoRequest1 = new getAccountInfoRequest();
            // The body names a single info type, and the reply is read as accountInfo.
            getAccrountInfoRequest1.requestData = new String[] { "ACCOUNT_INFO_TYPE" };
            PostData<getAccountInfoRequest> postData = new PostData<getAccountInfoRequest>(header1,getAccrountInfoRequest1);
            return ApiClient.VelsalixRequest.Request<AccountService.accountInfo, AccountService.getAccountInfoRequest>(session, apiname, postData, 3, false);
        }
        //更新账户信息
        public Result<accountInfo> updateAccount(AuthHeader header,AccountInfoType accountInfo)
        {
            // The caller's AccountInfoType is wrapped in a new accountInfo, the same shape
            // getAccountInfo returns, and that type is also the expected result.
            return ApiClient.VelsalixRequest.Request<accountInfo,accountInfo>(header,BuildUrl("account/updateAccount", ""),new PostData<accountInfo>(header,new accountInfo() { accountInfoType = accountInfo}), 3, false);
        }

        //根据账户ID获取开户子账户
        public Result<ChildrenAccountInfo> getChildrenAccountbyAccountId(AuthHeader header)
        {
            // This call sends no body: PostData gets only the header, with object as the body
            // type.
            return ApiClient.VelsalixRequest.Request<ChildrenAccountInfo,object>(header,BuildUrl("account/getChildrenAccountbyAccountId", ""), new PostData<object>(header), 3, false);
        }

        public class ChildrenAccountInfo
        {
            public ChildrenAccount[] childrenAccounts { get; set; }
        }

        public class ChildrenAccount
        {
            public long id { get; set; }
            public string name { get; set; }
            public long Parid { get; set; }
            public string ParName { get; set; }
        }
    }
}
