/*
 * Looks up the status-icon state of a batch of keywords. Each Post overload wraps the ids in
 * Model, sends it to the path resolved from 10776 through the ApiClient method that matches its
 * credential type, and returns the Result holding Data. Model has the same ids and type fields as
 * the 10-day quality request, with type fixed at 7 by its initializer. Each Item in
 * Data.keywordStatus pairs a keyword Id with its status code and negativeReason, and reports a
 * null adgroupId or campaignId as 0.
 */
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
        /// 查询关键词状态图标状态
        /// </summary>
        public class GetKeywordStatus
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
                public long[] ids { get; set; }

                /// <summary>
                ///返回关键词质量分的组成部分 0：不返回 2 关键词相关性；3 落地页体验；7 关键词相关性+落地页体验
                /// </summary>
                public int type { get; set; } = 7;
            }

            /// <summary>
            /// 响应参数模型
            /// </summary>
            [Serializable]
            public class Data
            {

                /// <summary>
                ///keywordStatus
                /// </summary>
                public Item[] keywordStatus { get; set; }
            }

            /// <summary>
            /// 响应参数模型
            /// </summary>
            [Serializable]
            public class Item
            {

                /// <summary>
                ///关键词ID
                /// </summary>
                public long Id { get; set; }

                /// <summary>
                /// Initialised to 0, so an Item built without adgroupId reads 0 instead of null.
                /// </summary>
                private long? _adgroupId = 0;
                /// <summary>
                ///推广组ID
                /// </summary>
                public long? adgroupId
                {
                    get
                    {
                        // Returns 0 whenever null is stored, so this property, though typed long?,
                        // never yields null; setting null and reading it back gives 0, which
                        // cannot be told apart from a stored 0.
                        if (_adgroupId == null)
                        {
                            return 0;
                        }
                        else
                        {
                            return _adgroupId;
                        }
                    }
                    set {_adgroupId = value; }
                }

                /// <summary>
                /// Follows the adgroupId rule: it starts at 0 and the getter turns a stored null
                /// into 0.
                /// </summary>
                private long? _campaignId = 0;
                /// <summary>
                ///推广计划ID
                /// </summary>
                public long? campaignId
                {
                    get
                    {
                        if (_campaignId == null)
                        {
                            return 0;
                        }
                        else
                        {
                            return _campaignId;
                        }
                    }
                    set {_campaignId = value; }
                }

                /// <summary>
                ///关键词状态图标的状态，0：正常，1：通过注解提高相关性，2：提高相关性，3：提高相关性，4：提升点击表现
                /// </summary>
                public int? status { get; set; }

                /// <summary>
                ///否定原因
                /// </summary>
                public string negativeReason { get; set; }
            }


            /// <summary>
            /// 请求业务接口
            /// </summary>
            /// <param name="auth">认证类</param>
            /// <param name="keywordIds">关键词ID</param>
            /// <returns>Data</returns>
            public static Result<Data> Post(Auth auth,long[] keywordIds)
            {
			    // The keywordIds argument goes into Model.ids, the field name the request body
			    // uses; type is not set here and stays 7.
			    var result = ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Resolve(10776), new Model
                {
                    ids = keywordIds
                });
                // The Result is handed back unchanged, so any failure is left for the caller to
                // check before reading keywordStatus.
                return result;
            }

            /// <summary>
            /// 请求业务接口
            /// </summary>
            /// <param name="header">订单头AuthShenma类</param>
            /// <param name="ids">关键词ID</param>
            /// <returns>Data</returns>
            public static Result<Data> Post(AuthVelsalix header,long[] ids)
            {

			    // AuthVelsalix variant; it uses the same path 10776 and also sends type at its
			    // default of 7.
			    var result = ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Resolve(10776), new Model
                {
                    ids = ids
                });
                return result;
            }
        }
    }
}
