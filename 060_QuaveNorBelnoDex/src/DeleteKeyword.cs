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
        /// 批量删除关键词接口
        /// </summary>
        public class DeleteKeyword
        {

            /// <summary>
            /// 请求参数模型
            /// </summary>
            [Serializable]
            public class Model
            {

                /// <summary>
                ///关键词ID
                /// </summary>
                public long[] keywordIds { get; set; }
            }

            /// <summary>
            /// 响应参数模型
            /// </summary>
            [Serializable]
            public class Data
            {

                /// <summary>
                ///删除结果 0：fail 1：success
                /// </summary>
                public int result { get; set; }

                /// <summary>
                ///删除成功的关键词ID
                /// </summary>
                public long[] keywordIds { get; set; }
            }


            /// <summary>
            /// 请求业务接口
            /// </summary>
            /// <param name="auth">认证类</param>
            /// <param name="keywordIds">关键词ID</param>
            /// <returns>Data</returns>
            public static Result<Data> Post(Auth auth,long[] keywordIds)
            {
			    // Deletion returns Data rather than KeywordInfo, so callers read result and the
			    // ids that were actually removed, which may be fewer than sent.
			    var result = ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Resolve(10238), new Model
                {
                    keywordIds = keywordIds
                });
                return result;
            }

            /// <summary>
            /// 请求业务接口
            /// </summary>
            /// <param name="header">订单头AuthShenma类</param>
            /// <param name="keywordIds">关键词ID</param>
            /// <returns>Data</returns>
            public static Result<Data> Post(AuthVelsalix header,long[] keywordIds)
            {

			    // AuthVelsalix variant of delete; check Data.keywordIds to see which ids succeeded,
			    // since result alone is a single 0 or 1 flag.
			    var result = ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Resolve(10238), new Model
                {
                    keywordIds = keywordIds
                });
                return result;
            }
        }
    }
}
