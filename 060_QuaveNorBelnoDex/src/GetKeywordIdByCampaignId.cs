using System;
using QuaveNor;
using App.Api;
using Endpoints;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
	public partial class Keyword
	{
        /// <summary>
        /// 根据推广计划id获取关键词id列表
        /// </summary>
        public class GetKeywordIdByCampaignId
        {

            /// <summary>
            /// 请求参数模型
            /// </summary>
            [Serializable]
            public class Model
            {

                /// <summary>
                ///推广计划ID
                /// </summary>
                public long[] campaignIds { get; set; }
            }

            /// <summary>
            /// 响应参数模型
            /// </summary>
            [Serializable]
            public class Data
            {

                /// <summary>
                ///获取到的关键词列表
                /// </summary>
                public Item[] campaignKeywordIds { get; set; }
            }

            /// <summary>
            /// 响应参数模型
            /// </summary>
            [Serializable]
            public class Item
            {

                /// <summary>
                ///推广计划ID
                /// </summary>
                public long campaignId { get; set; }

                /// <summary>
                ///关键词id列表
                /// </summary>
                public long[] keywordIds { get; set; }
            }


            /// <summary>
            /// 请求业务接口
            /// </summary>
            /// <param name="auth">认证类</param>
            /// <param name="campaignIds">推广计划ID</param>
            /// <returns>Data</returns>
            public static Result<Data> Post(Auth auth,long[] campaignIds)
            {
			    // Returns only ids grouped per campaign, a lighter reply than
			    // GetKeywordByCampaignId, which returns full KeywordType entries.
			    var result = ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Resolve(10660), new Model
                {
                    campaignIds = campaignIds
                });
                return result;
            }

            /// <summary>
            /// 请求业务接口
            /// </summary>
            /// <param name="header">订单头AuthShenma类</param>
            /// <param name="campaignIds">推广计划ID</param>
            /// <returns>Data</returns>
            public static Result<Data> Post(AuthVelsalix header,long[] campaignIds)
            {

			    // AuthVelsalix variant; it keeps path 10660 so both overloads read the same id
			    // lists.
			    var result = ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Resolve(10660), new Model
                {
                    campaignIds = campaignIds
                });
                return result;
            }
        }
    }
}
