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
        /// 获取推广计划下的关键词接口
        /// </summary>
        public class GetKeywordByCampaignId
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
                public Item[] campaignKeywords { get; set; }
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
                ///关键词类型
                /// </summary>
                public KeywordType[] keywordTypes { get; set; }
            }


            /// <summary>
            /// 请求业务接口
            /// </summary>
            /// <param name="auth">认证类</param>
            /// <param name="campaignIds">推广计划ID</param>
            /// <returns>Data</returns>
            public static Result<Data> Post(Auth auth,long[] campaignIds)
            {
			    // One request may carry several campaign ids; each Item in the reply pairs one
			    // campaignId with its keywords.
			    var result = ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Resolve(10438), new Model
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

			    // AuthVelsalix variant; it must keep path 10438 so both overloads list keywords from
			    // the same endpoint.
			    var result = ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Resolve(10438), new Model
                {
                    campaignIds = campaignIds
                });
                return result;
            }
        }
    }
}
