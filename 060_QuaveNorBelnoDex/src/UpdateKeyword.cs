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
        /// 批量修改关键词接口
        /// </summary>
        public class UpdateKeyword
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
			    // Sends the edited KeywordType entries in one batch; per the status field's notes,
			    // they come back with status 2, pending review.
			    var result = ApiClient.PostWithAuthGzip<KeywordInfo>(auth, ApiPaths.Resolve(10876), new Model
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

			    // AuthVelsalix variant of update; it must keep path 10876 to stay in step with the
			    // Auth overload.
			    var result = ApiClient.PostGzipResultAlt<KeywordInfo>(header, ApiPaths.Resolve(10876), new Model
                {
                    keywordTypes = keywordTypes
                });
                return result;
            }
        }
    }
}
