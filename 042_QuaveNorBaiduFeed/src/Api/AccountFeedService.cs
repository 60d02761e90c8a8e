/*
 * Wraps account-level calls of the management service. Each method wraps the caller's AuthHeader
 * in a PostData, fills its body, and posts the result of Data() through Http.HttpPost to the URL
 * that GetUrl builds from the method name and "management", always passing 3 as the last argument.
 * The nested types are the request bodies and the returned account and RTA setting shapes.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    /// <summary>
    /// 账户服务
    /// </summary>
    public class AccountFeedService:serviceBaisc
    {
        /// <summary>
        /// 如果传入Fields 为空就是拉取全部
        /// 获取账户信息
        /// </summary>
        public Result<AccountFeedType> getAccountFeed(AuthHeader header,params Field[] fields)
        {
            var data = new PostData<getAccountFeedRequest>(header);

            // With null or no fields, every Field name is requested, so calling with no field
            // arguments asks for all seven, from userId to validFlows.
            if (fields == null || fields.Length == 0)
            {
                data.body.accountFeedFields = System.Enum.GetNames(typeof(Field));
            }
            else
            {
                // Otherwise each value is sent by its name, not its number, in the caller's order,
                // and repeated values are kept as repeats.
                string[] accountFeedFields = new string[fields.Length];
                for (int i = 0; i < fields.Length; i++)
                {
                    accountFeedFields[i] = fields[i].ToString();
                }
                data.body.accountFeedFields = accountFeedFields;
            }
            return Http.HttpPost<AccountFeedType>(GetUrl("getAccountFeed", "management"), data.Data(),3);
        }
        /// <summary>
        /// 更新代理信息
        /// </summary>
        public Result<AccountFeedType> updateAccountFeed(AuthHeader header, AccountFeedType accountFeed)
        {
            var data = new PostData<updateAccountFeedRequest>(header);
            // The whole object is placed in the body; as the request type's comment says, it
            // should carry only the fields to update.
            data.body.accountFeedType = accountFeed;

            return Http.HttpPost<AccountFeedType>(GetUrl("updateAccountFeed", "management"), data.Data(), 3);
        }
        /// <summary>
        /// 更新账户Rta设置
        /// </summary>
        public Result<RtaSettingFeedType> updateRtaSettingFeed(AuthHeader header, RtaSettingFeedType rtaSettingFeedType)
        {
            // Unlike the other calls, the body here is the setting object itself rather than a
            // request wrapper, so its properties sit directly in the body.
            var data = new PostData<RtaSettingFeedType>(header);
            data.body = rtaSettingFeedType;

            return Http.HttpPost<RtaSettingFeedType>(GetUrl("updateRtaSettingFeed", "management"), data.Data(), 3);
        }
        /// <summary>
        /// 获取代理账户的Rta设置
        /// </summary>
        public Result<RtaSettingFeedType> getRtaSettingFeed(AuthHeader header)
        {
            // The non-generic PostData is used because this call needs only the header and sets no
            // body.
            var data = new PostData( header);
            return Http.HttpPost<RtaSettingFeedType>(GetUrl("getRtaSettingFeed", "management"), data.Data(), 3);
        }

        /// <summary>
        /// Member names must match the server's field names, because getAccountFeed sends the names
        /// and never the numeric values.
        /// </summary>
        [Serializable]
        public enum Field:int
        {
            userId=0,
            balance=1,
            budget =2,
            balancePackage=3,
            userStat=4,
            uaStatus=5,
            validFlows=6,
        }
        [Serializable]
        public class getAccountFeedRequest{
            /// <summary>
            /// 返回内容枚举 用String而是为了避免服务器端修改
            /// </summary>
            public String[] accountFeedFields { get; set; }

        }
        [Serializable]
        public class updateAccountFeedRequest
        {
            /// <summary>
            /// 账户内容，仅包含待更新字段，不包含userId
            /// </summary>
            public AccountFeedType accountFeedType { get; set; }

        }
        [Serializable]
        public class AccountFeedType { 

            /// <summary>
            /// userId is a plain long, so it is 0 when unset, unlike the nullable fields below,
            /// which can stay null.
            /// </summary>
            public long userId { get; set; }


            public Nullable<double> balance { get; set; }

            public Nullable<double> budget { get; set; }

            public Nullable<int> balancePackage { get; set; }

            public Nullable<int> userStat { get; set; }

            public Nullable<int> uaStatus { get; set; }

            public int[] validFlows { get; set; }
        }
        [Serializable]
        public class RtaSettingFeedType
        {
            /// <summary>
            /// As in AccountFeedType, userId is never null, while qps and cacheTime may be.
            /// </summary>
            public long userId { get; set; }
            /// <summary>
            /// 配置的Rta域名；
            /// </summary>
            public string url { get; set; }
            /// <summary>
            /// 推广单元接口配置的 QPS 值（单位为次/秒）
            /// </summary>
            public Nullable<int> qps { get; set; }
            /// <summary>
            /// 推广单元接口开启缓存后设置的 cache 值（单位为秒）；未开启 RTA 时该值为空
            /// </summary>
            public Nullable<int> cacheTime { get; set; }
            /// <summary>
            /// RTA 设置成功以及完成校验后的 StrategyId 的 id列表
            /// </summary>
            public int[] strategyIds { get; set; }
            /// <summary>
            /// RTA 开关对应自定义 token（16 位长），可以用来做 RTA 开关的验证，16 位长
            /// </summary>
            public string customToken { get; set; }
            /// <summary>
            /// 16位Token
            /// </summary>
            public string token { get; set; }

        }

    }
}
