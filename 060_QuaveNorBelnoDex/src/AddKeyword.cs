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
        /// 批量添加关键词接口
        /// </summary>
        public class AddKeyword
        {

            /// <summary>
            /// 请求参数模型
            /// </summary>
            [Serializable]
            public class Model
            {

                /// <summary>
                ///关键词类型
                /// </summary>
                public KeywordType[] keywordTypes { get; set; }
            }


            /// <summary>
            /// 请求业务接口
            /// </summary>
            /// <param name="auth">认证类</param>
            /// <param name="keywordTypes">关键词类型</param>
            /// <returns>KeywordInfo</returns>
            public static Result<KeywordInfo> Post(Auth auth,KeywordType[] keywordTypes)
            {
			    // Sends the whole KeywordType array in one request, so a batch is added or
			    // rejected as one call; the response reuses KeywordInfo.
			    var result = ApiClient.PostWithAuthGzip<KeywordInfo>(auth, ApiPaths.Resolve(10150), new Model
                {
                    keywordTypes = keywordTypes
                });
                return result;
            }

            /// <summary>
            /// 请求业务接口
            /// </summary>
            /// <param name="header">订单头AuthShenma类</param>
            /// <param name="keywordTypes">关键词类型</param>
            /// <returns>KeywordInfo</returns>
            public static Result<KeywordInfo> Post(AuthVelsalix header,KeywordType[] keywordTypes)
            {

			    // AuthVelsalix variant of the add call; it must share path 10150 with the Auth
			    // overload to reach the same endpoint.
			    var result = ApiClient.PostGzipResultAlt<KeywordInfo>(header, ApiPaths.Resolve(10150), new Model
                {
                    keywordTypes = keywordTypes
                });
                return result;
            }
        }
    }
}
