/*
 * Requests 10-day quality scores for a batch of keyword ids. Each Post overload wraps the ids in
 * Model, posts it to the path resolved from 10332, and returns the Result holding Data. The Auth
 * overload posts through PostWithAuthGzip and the AuthVelsalix overload through PostGzipResultAlt;
 * otherwise they are the same. Neither sets Model.type, so every request sends 7. Each returned
 * Quality10Type reports a null adgroupId or campaignId as 0.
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
        /// 获取10日质量分接口
        /// </summary>
        public class GetKeyword10Quality
        {

            /// <summary>
            /// 请求参数模型
            /// </summary>
            [Serializable]
            public class Model
            {

                /// <summary>
                ///关键词ID列表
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
                ///关键词质量分列表
                /// </summary>
                public Quality10Type[] keyword10Quality { get; set; }
            }

            /// <summary>
            /// 响应参数模型
            /// </summary>
            [Serializable]
            public class Quality10Type
            {

                /// <summary>
                ///关键词ID
                /// </summary>
                public long Id { get; set; }

                /// <summary>
                /// Starts at 0, so an item whose reply omits adgroupId still reads 0; the setter
                /// can store null, which the getter below hides.
                /// </summary>
                private long? _adgroupId = 0;
                /// <summary>
                ///推广组ID
                /// </summary>
                public long? adgroupId
                {
                    get
                    {
                        // Maps a stored null to 0, so this long? property never yields null: after
                        // adgroupId = null, reading it returns 0, and a real 0 looks the same as
                        // an absent id.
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
                /// Same rule as adgroupId: initial 0, and the getter below returns 0 whenever null
                /// was stored.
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
                ///质量分
                /// </summary>
                public int? quality { get; set; }
            }


            /// <summary>
            /// 请求业务接口
            /// </summary>
            /// <param name="auth">认证类</param>
            /// <param name="ids">关键词ID列表</param>
            /// <returns>Data</returns>
            public static Result<Data> Post(Auth auth,long[] ids)
            {
			    // The ids argument becomes Model.ids while type keeps its initializer value of 7,
			    // so this overload offers no way to ask for another score breakdown.
			    var result = ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Resolve(10332), new Model
                {
                    ids = ids
                });
                return result;
            }

            /// <summary>
            /// 请求业务接口
            /// </summary>
            /// <param name="header">订单头AuthShenma类</param>
            /// <param name="keywordIds">关键词ID列表</param>
            /// <returns>Data</returns>
            public static Result<Data> Post(AuthVelsalix header,long[] keywordIds)
            {

			    // The parameter is named keywordIds but fills Model.ids, the same field the Auth
			    // overload sends, so both overloads build an identical request body for the same
			    // ids.
			    var result = ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Resolve(10332), new Model
                {
                    ids = keywordIds
                });
                // The Result is returned without any check, so any failure is left in it for the
                // caller.
                return result;
            }
        }
    }
}
