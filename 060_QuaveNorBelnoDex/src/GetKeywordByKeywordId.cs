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
        /// 根据关键词id获取关键词，客户可使用此接口获取关键词有效性
        /// </summary>
        public class GetKeywordByKeywordId
        {

            /// <summary>
            /// 请求参数模型
            /// </summary>
            [Serializable]
            public class Model
            {

                /// <summary>
                ///关键词id
                /// </summary>
                public long[] keywordIds { get; set; }
            }


            /// <summary>
            /// 请求业务接口
            /// </summary>
            /// <param name="auth">认证类</param>
            /// <param name="keywordIds">关键词id</param>
            /// <returns>KeywordInfo</returns>
            public static Result<KeywordInfo> Post(Auth auth,long[] keywordIds)
            {
			    // Looks keywords up by id and returns KeywordInfo, whose status and negativeReason
			    // let callers check whether each keyword is valid.
			    var result = ApiClient.PostWithAuthGzip<KeywordInfo>(auth, ApiPaths.Resolve(10550), new Model
                {
                    keywordIds = keywordIds
                });
                return result;
            }

            /// <summary>
            /// 请求业务接口
            /// </summary>
            /// <param name="header">订单头AuthShenma类</param>
            /// <param name="keywordIds">关键词id</param>
            /// <returns>KeywordInfo</returns>
            public static Result<KeywordInfo> Post(AuthVelsalix header,long[] keywordIds)
            {

			    // AuthVelsalix variant of the lookup; it shares path 10550 with the Auth overload.
			    var result = ApiClient.PostGzipResultAlt<KeywordInfo>(header, ApiPaths.Resolve(10550), new Model
                {
                    keywordIds = keywordIds
                });
                return result;
            }
        }
    }
}
