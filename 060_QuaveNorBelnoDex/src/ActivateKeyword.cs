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
        /// 批量启用关键词接口
        /// </summary>
        public class ActivateKeyword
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
			    // Posts the ids under the key "keywordIds" with the caller's Auth; the same path
			    // number is used by the AuthVelsalix overload, so both reach one endpoint.
			    var result = ApiClient.PostWithAuthGzip<KeywordInfo>(auth, ApiPaths.Resolve(10052), new Model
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

			    // AuthVelsalix callers go through the Alt gzip poster; keep the path number equal to
			    // the Auth overload so both enable the same keywords.
			    var result = ApiClient.PostGzipResultAlt<KeywordInfo>(header, ApiPaths.Resolve(10052), new Model
                {
                    keywordIds = keywordIds
                });
                return result;
            }
        }
    }
}
