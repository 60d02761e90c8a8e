/*
 * Wraps the feed creative endpoints of the Ali gateway: add, update, delete, query by campaign or
 * by ID, query templates, and pause or resume. Each operation is a nested class with two static
 * Post overloads, a request Model and a response Data. The Auth overload calls
 * ApiClient.PostJsonSourceless and the AuthVelsalix overload calls ApiClient.PostJsonCore. Both
 * post the Model to GlobalVariable.AliApi plus the operation's path and return Data wrapped in
 * Result. No state is shared, so calls need no order. CreativeType is the common creative record,
 * sent by add and update and returned by both query operations.
 */
using System;
using AliGateway;
namespace QuaveNor.Ali.Feed
{
    /// <summary>
    /// 模板创意
    /// </summary>
    public class TemplateCreative
    {
        #region 创建模板创意

        /// <summary>
        /// 创建模板创意
        /// </summary>
        public class AddCreative
        {
            /// <summary>
            /// All creatives in the array go to the service in one request. Data.creativeIds holds
            /// the IDs the service reports back for the creatives it created.
            /// </summary>
            public static Result<Data> Post(Auth auth, CreativeType[] creativeTypes)
            {
                // Creative operations go to the same endpoint path for both credential types; only
                // the ApiClient method differs. The Auth overload uses PostJsonSourceless and the
                // AuthVelsalix overload uses PostJsonCore, so a change to one path string must be
                // made in both overloads.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, GlobalVariable.AliApi + "/feed/creative/add", new Model
                {
                    creativeTypes = creativeTypes
                });
            }

            /// <summary>
            /// This overload takes AuthVelsalix credentials and routes through PostJsonCore. The
            /// request body is the same as in the Auth overload.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, CreativeType[] creativeTypes)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, GlobalVariable.AliApi + "/feed/creative/add", new Model
                {
                    creativeTypes = creativeTypes
                });
            }

            /// <summary>
            /// 创建模板创意
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 创意描述
                /// </summary>
                public CreativeType[] creativeTypes { get; set; }
            }

            /// <summary>
            /// Response body of the add call. The update, delete and pause calls each declare their
            /// own Data with the same single creativeIds array.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 创建的创意ID
                /// </summary>
                public long[] creativeIds { get; set; }
            }
        }

        #endregion

        #region 通用结构体

        /// <summary>
        /// 创意定义
        /// </summary>
        [Serializable]
        public class ideaContent
        {
            /// <summary>
            /// 默认标题
            /// </summary>
            public string title { get; set; }

            /// <summary>
            /// 备用标题
            /// </summary>
            public string half_title { get; set; }

            /// <summary>
            /// 图片1
            /// </summary>
            public string pic1_img { get; set; }

            /// <summary>
            /// 图片2，多图样式必填
            /// </summary>
            public string pic2_img { get; set; }

            /// <summary>
            /// 图片3，三图样式必填
            /// </summary>
            public string pic3_img { get; set; }

            /// <summary>
            /// 来源
            /// </summary>
            public string source { get; set; }

            /// <summary>
            /// 描述，仅模板5可用
            /// </summary>
            public string description { get; set; }
        }

        #endregion

        #region 通过CampaignId查询创意

        /// <summary>
        /// Holds the same campaignIds field as GetCreativeByCampaignId.Model. The Post helpers in
        /// this file build that nested Model and not this class.
        /// </summary>
        [Serializable]
        public class getCreativeByCampaignIdsRequest
        {
            /// <summary>
            /// value例如[10001]
            /// </summary>
            public long[] campaignIds { set; get; }
        }

        #endregion

        #region 查询创意模板

        /// <summary>
        /// adGroupId is nullable here, so it can be left unset. GetCreativeTemplates.Model uses a
        /// plain long, which always holds a value and is 0 when it is not assigned.
        /// </summary>
        [Serializable]
        public class getCreativeTemplatesRequest
        {
            /// <summary>
            /// 查询创意模板的条件,单元id或者推广计划ID二选一
            /// </summary>
            public long? adGroupId { get; set; }
        }

        #endregion

        #region 暂停或启用创意


        /// <summary>
        /// Has the same two fields as UpdatePaused.Model. The pause helpers build that nested Model
        /// and not this class.
        /// </summary>
        [Serializable]
        public class updateCreativePauseRequest
        {
            /// <summary>
            /// value例如[11002,120013]
            /// </summary>
            public long[] creativeIds { set; get; }

            /// <summary>
            /// true表示暂停;false表示启用
            /// </summary>
            public bool paused { set; get; }
        }

        #endregion

        /// <summary>
        /// One template entry in GetCreativeTemplates.Data.adGroupCreativeTemplates, filled from
        /// the service response.
        /// </summary>
        [Serializable]
        public class CreativeTemplate
        {
            /// <summary>
            /// Nullable, so it stays null if the response omits it and never quietly becomes 0.
            /// </summary>
            public int? creativeTemplateId { get; set; }

            public string creativeTemplateName { get; set; }

            /// <summary>
            /// Describes the fields of this template, one TemplateField per field.
            /// </summary>
            public TemplateField[] creativeTemplateFields { get; set; }
        }

        /// <summary>
        /// Three plain strings are copied from the response as they are. The code in this file does
        /// not read or check them.
        /// </summary>
        [Serializable]
        public class TemplateField
        {
            public string key { get; set; }

            public string alias { get; set; }

            public string tips { get; set; }
        }


        /// <summary>
        /// 创意类型
        /// </summary>
        [Serializable]
        public class CreativeType
        {
            /// <summary>
            /// Id
            /// </summary>
            public long? id { get; set; }

            /// <summary>
            /// 推广单元ID
            /// </summary>
            public long adGroupId { get; set; }

            /// <summary>
            /// 推广计划ID
            /// </summary>
            public long campaignId { get; set; }

            /// <summary>
            /// 创意类型
            /// </summary>
            public int? style { get; set; }

            /// <summary>
            /// 	展示方式
            /// </summary>
            public int? showMode { get; set; }

            /// <summary>
            /// 点击监测链接
            /// </summary>
            public string clickMonitorUrl { get; set; }

            /// <summary>
            /// 不通过原因
            /// </summary>
            public string refuseReason { get; set; }

            /// <summary>
            /// 创意内容
            /// </summary>
            public string content { get; set; }

            /// <summary>
            /// 是否暂停
            /// </summary>
            public bool? paused { get; set; }

            /// <summary>
            /// 视频Id
            /// </summary>
            public long? videoId { get; set; }

            /// <summary>
            /// 通配符
            /// </summary>
            public string wildcards { get; set; }

            /// <summary>
            /// Declared as object, so the deserializer keeps whatever structure arrives. Callers
            /// must inspect or convert it themselves before they use it.
            /// </summary>
            public object attachCreative { get; set; }

            /// <summary>
            /// 状态 1：新建，2：排队，3：审核中，4：投放中，5：审核不通过， 6：计划暂停，7：推广暂停
            /// </summary>
            public int? state { get; set; }

            /// <summary>
            /// 不通过原因列表
            /// </summary>
            public string[] invalidReasonList { get; set; }

            /// <summary>
            /// Nullable like most numeric members here. An absent value stays null and is not read
            /// as 0.
            /// </summary>
            public int? index { get; set; }

            /// <summary>
            /// An array of strings taken from the service as it is. It may be null when the
            /// response leaves it out.
            /// </summary>
            public string[] label { get; set; }

            /// <summary>
            /// An array of integers. The code in this file gives the values no meaning and does not
            /// check them.
            /// </summary>
            public int[] industry { get; set; }

            /// <summary>
            /// LogoId
            /// </summary>
            public long? logoId { get; set; }
        }



        /// <summary>
        /// 通过campaignId获得的创意结构体
        /// </summary>
        [Serializable]
        public class CampaignCreativeId
        {
            /// <summary>
            /// Pairs one campaign ID with a list of creative IDs. It has the same shape as
            /// GetCreativeByCampaignId.Item, except that it holds IDs and not full CreativeType
            /// records.
            /// </summary>
            public long? campaignId { set; get; }

            public long[] creativeIds { set; get; }
        }

        #region 更新创意

        /// <summary>
        /// Same request and response shape as AddCreative, but it posts to /feed/creative/update.
        /// It sends whole CreativeType objects, so every field set on them goes into the request.
        /// </summary>
        public class UpdateCreative
        {
            public static Result<Data>

             Post(Auth auth, CreativeType[] creativeTypes)
            {
                // The path literal is repeated in the AuthVelsalix overload below. A change to one
                // must be made in both, or the two credential types will reach different
                // endpoints.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, GlobalVariable.AliApi + "/feed/creative/update", new Model
                {
                    creativeTypes = creativeTypes
                });
            }
            public static Result<Data>

             Post(AuthVelsalix header, CreativeType[] creativeTypes)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, GlobalVariable.AliApi + "/feed/creative/update", new Model
                {
                    creativeTypes = creativeTypes
                });
            }


            /// <summary>
            /// Wraps the array under the name creativeTypes, the same field name the add request
            /// uses.
            /// </summary>
            [Serializable]
            public class Model
            {
                public CreativeType[] creativeTypes { set; get; }
            }

            /// <summary>
            /// Response carrying the creative IDs the service reports for this update.
            /// </summary>
            [Serializable]
            public class Data
            {
                public long[] creativeIds { get; set; }
            }
        }

        #endregion

        #region 删除创意


        /// <summary>
        /// Unlike add and update, delete sends only the creative IDs and no creative content. The
        /// response Data again returns a creativeIds array.
        /// </summary>
        public class DeleteCreative
        {
            public static Result<Data>

             Post(Auth auth, long[] creativeIds)
            {
                // Posts to /feed/creative/delete. The AuthVelsalix overload below repeats this
                // path and must be kept in step with it.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, GlobalVariable.AliApi + "/feed/creative/delete", new Model
                {
                    creativeIds = creativeIds
                });
            }

            public static Result<Data>

             Post(AuthVelsalix header, long[] creativeIds)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, GlobalVariable.AliApi + "/feed/creative/delete", new Model
                {
                    creativeIds = creativeIds
                });
            }


            /// <summary>
            /// The request body is just the ID array, under the name creativeIds.
            /// </summary>
            [Serializable]
            public class Model
            {
                public long[] creativeIds { set; get; }
            }

            [Serializable]
            public class Data
            {
                public long[] creativeIds { get; set; }
            }

        }

        #endregion

        #region 通过CampaignId获得创意


        /// <summary>
        /// Queries creatives for a set of campaigns. The response is grouped:
        /// Data.campaignCreatives holds Items, and each Item pairs a campaignId with the full
        /// CreativeType records for that campaign.
        /// </summary>
        public class GetCreativeByCampaignId
        {

            public static Result<Data>

            Post(Auth auth, long[] campaignIds)
            {
                // The path is getByCampaignIds (plural), and both overloads below and above must
                // use the same literal.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, GlobalVariable.AliApi + "/feed/creative/getByCampaignIds", new Model
                {
                    campaignIds = campaignIds
                });
            }


            public static Result<Data>

            Post(AuthVelsalix header, long[] campaignIds)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, GlobalVariable.AliApi + "/feed/creative/getByCampaignIds", new Model
                {
                    campaignIds = campaignIds
                });
            }


            [Serializable]
            public class Model
            {
                public long[] campaignIds { set; get; }
            }


            /// <summary>
            /// Callers must loop over campaignCreatives and then over each Item's creativeTypes to
            /// reach single creatives.
            /// </summary>
            [Serializable]
            public class Data
            {
                public Item[] campaignCreatives { set; get; }
            }

            /// <summary>
            /// campaignId is nullable, so an Item whose campaign ID is missing from the response
            /// keeps null there.
            /// </summary>
            [Serializable]
            public class Item
            {
                public long? campaignId { set; get; }

                public CreativeType[] creativeTypes { set; get; }
            }

        }

        #endregion

        #region 通过creativeIds查询创意


        /// <summary>
        /// Queries creatives directly by ID. Unlike GetCreativeByCampaignId, the result is one flat
        /// CreativeType array with no grouping by campaign.
        /// </summary>
        public class GetCreativeById
        {

            public static Result<Data>

             Post(Auth auth, long[] creativeIds)
            {
                // Posts to /feed/creative/getById. The AuthVelsalix overload repeats the same
                // path.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, GlobalVariable.AliApi + "/feed/creative/getById", new Model
                {
                    creativeIds = creativeIds
                });
            }

            public static Result<Data>

             Post(AuthVelsalix header, long[] creativeIds)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, GlobalVariable.AliApi + "/feed/creative/getById", new Model
                {
                    creativeIds = creativeIds
                });
            }


            /// <summary>
            /// The request shape is the same as DeleteCreative.Model, but the endpoint path
            /// differs.
            /// </summary>
            [Serializable]
            public class Model
            {
                public long[] creativeIds { set; get; }
            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// A flat list of full creative records for the requested IDs.
                /// </summary>
                public CreativeType[] creativeTypes { set; get; }
            }

        }


        #endregion

        #region 查询创意模板

        /// <summary>
        /// Fetches the templates available for an ad group from /feed/creativeTemplate/get, a
        /// different path root from the other operations here. The param doc mentions campaignId as
        /// an alternative, but Model carries only adGroupId, so these helpers can send only an ad
        /// group.
        /// </summary>
        public class GetCreativeTemplates
        {
            /// <summary>
            /// 查询创意模板集合
            /// </summary>
            /// <param name="adGroupId">旧版单元Id,与campaignId二选一</param>
            public static Result<Data>

             Post(Auth auth, long adGroupId)
            {
                // adGroupId is a plain long and goes straight into the Model. A caller that passes
                // 0 sends 0, not an empty field.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, GlobalVariable.AliApi + "/feed/creativeTemplate/get", new Model
                {
                    adGroupId = adGroupId
                });
            }
            public static Result<Data>

             Post(AuthVelsalix header, long adGroupId)
            {
                // Same request as the Auth overload, sent through PostJsonCore.
                return AliGateway.ApiClient.PostJsonCore<Data>(header, GlobalVariable.AliApi + "/feed/creativeTemplate/get", new Model
                {
                    adGroupId = adGroupId
                });
            }


            /// <summary>
            /// 查询创意模板集合
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 查询创意模板的条件,单元id或者推广计划ID二选一
                /// </summary>
                public long adGroupId { get; set; }
            }

            /// <summary>
            /// 查询创意模板集合
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Each entry is a CreativeTemplate with its list of TemplateField descriptions.
                /// </summary>
                public CreativeTemplate[] adGroupCreativeTemplates { get; set; }
            }
        }

        #endregion

        #region 暂停或启用创意

        /// <summary>
        /// A single paused flag applies to every ID in the call, where true pauses and false
        /// resumes. To pause some creatives and resume others, a caller needs two calls.
        /// </summary>
        public class UpdatePaused
        {
            public static Result<Data>

             Post(Auth auth, long[] creativeIds, bool paused)
            {
                // Both the ID array and the flag go in the same Model, posted to
                // /feed/creative/updatePause. The AuthVelsalix overload repeats this path.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, GlobalVariable.AliApi + "/feed/creative/updatePause", new Model
                {
                    creativeIds = creativeIds,
                    paused = paused
                });
            }

            public static Result<Data>

             Post(AuthVelsalix header, long[] creativeIds, bool paused)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, GlobalVariable.AliApi + "/feed/creative/updatePause", new Model
                {
                    creativeIds = creativeIds,
                    paused = paused
                });
            }


            [Serializable]
            public class Model
            {
                public long[] creativeIds { set; get; }

                /// <summary>
                /// A non-nullable bool, so the request always carries an explicit true or false.
                /// </summary>
                public bool paused { set; get; }
            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// Holds the creative IDs the service reports after the pause state changes.
                /// </summary>
                public long[] creativeIds { get; set; }
            }
        }

        #endregion
    }
}
