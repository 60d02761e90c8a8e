/*
 * Wraps the keyword endpoints of the Velsalix API. Each public method takes an AuthHeader and
 * either an id array or an array of KeywordType, and places it in a small serializable request
 * class. It pairs that object with the header in PostData and passes it to
 * ApiClient.VelsalixRequest.Request, together with a URL that BuildUrl makes from an
 * apiMethod.KEY_WORD entry. The type that Request reads the reply into, wrapped in Result, is the
 * method's return type. The nested classes are these request and reply shapes, and several of
 * their id properties turn a stored null into 0. None of the shown methods touch fields, so each
 * call stands alone and the calls may come in any order.
 */
using System;
using System.Web;
using log4net;

namespace QuaveNor.Velsalix.Api
{
    /// <summary>
    /// 关键词服务，它负责提供可帮助管理帐户中关键词的相关方法
    /// </summary>
    public class KeywordService : serviceBaisc
    {
        /// <summary>
        /// 请求参数
        /// </summary>
        [Serializable]
        public class keywordInfo
        {
            /// <summary>
            /// Stays null until assigned, so a fresh keywordInfo reads as having no keyword list at
            /// all rather than an empty one.
            /// </summary>
            KeywordType[] _keywordTypes;
            /// <summary>
            /// Serves as the request body of addKeyword and updateKeyword, and as the reply shape
            /// of those two calls and of getKeywordByKeywordId and activateKeyword.
            /// </summary>
            public KeywordType[] keywordTypes
            {
                get { return _keywordTypes; }
                set { _keywordTypes = value; }
            }
        }

        /// <summary>
        /// 关键词信息
        /// </summary>
        [Serializable]
        public class KeywordType
        {
            /// <summary>
            /// Starts at 0 rather than null, so an id that was never set reads as 0, matching what
            /// the getter below returns for null.
            /// </summary>
            private long? _keywordId = 0L;
            private long? _adgroupId = 0L;

            /// <summary>
            /// 关键词ID，更新操作必须，添加操作不必填
            /// </summary>
            public long? keywordId
            {
                // A stored null is turned into 0 here, so anything reading keywordId, a serializer
                // included, sees 0 for both a cleared id and a real 0; test for 0, not null, to
                // detect a missing id.
                get {
                    if (_keywordId == null)
                        return 0L;
                    else
                        return _keywordId;
                }
                // Null is stored as given; only the getter changes it to 0.
                set { _keywordId = value; }
            }

            /// <summary>
            /// 推广单元Id，添加操作和更新操作均必填
            /// </summary>
            public long? adgroupId
            {
                // Same null-to-0 rule as keywordId: after adgroupId = null, the property still
                // returns 0.
                get {
                    if (_adgroupId == null)
                        return 0L; 
                    else
                        return _adgroupId;
                }
                set { _adgroupId = value; }
            }

            /// <summary>
            /// 关键词词语, 添加操作和更新操作均必填
            /// </summary>
            public string keyword { get; set; }

            /// <summary>
            /// 如果关键词是否定关键词，该字段用于表示推广单元里否定原词的具体原因，其中0为逆向否定关键词，1为广泛否定关键词，2为类目否定词
            /// </summary>
            public string negativeReason { get; set; }

            /// <summary>
            /// 关键词出价
            /// </summary>
            public double? price { get; set; }

            /// <summary>
            /// 关键词URL
            /// </summary>
            public string destinationUrl { get; set; }

            /// <summary>
            /// 匹配方式
            /// </summary>
            public int? matchType { get; set; }

            /// <summary>
            /// 是否暂停
            /// </summary>
            public bool? pause { get; set; }

            /// <summary>
            /// 状态 4 - 禁止投放 5 - 剩余预算不足,建议追加 6 - 剩余预算不足,提高出价
            /// </summary>
            public int? status { get; set; }
        }

        /// <summary>
        /// 取指定推广单元下关键词Id列表
        /// 说明： 返回调用方账户中的指定拥有的关键词ID列表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adgroupIds">推广单元Id集合</param>
        /// <returns></returns>
        public Result<groupKeywordIdsInfo> getKeywordIdByAdgroupId(AuthHeader header,long[] adgroupIds)
        {
            // The body is AdgroupService's getByIdRequest with only its adgroupIds set, because
            // this lookup is keyed by adgroup rather than by keyword.
            PostData<AdgroupService.getByIdRequest> data = new PostData<AdgroupService.getByIdRequest>(header, new AdgroupService.getByIdRequest()
            {
                adgroupIds = adgroupIds
            });

            // The reply is read into groupKeywordIdsInfo; every method in this class passes the
            // same empty second argument to BuildUrl and the same trailing 3 and false to Request.
            return ApiClient.VelsalixRequest.Request<groupKeywordIdsInfo, AdgroupService.getByIdRequest>(header, BuildUrl(apiMethod.KEY_WORD.get_keyword_id_by_adgroup_id, ""), data, 3, false);
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        [Serializable]
        public class groupKeywordIdsInfo
        {
            GroupKeywordId[] _groupKeywordIds;

            /// <summary>
            /// Each GroupKeywordId inherits keywordIds from keywordIdsInfo, so one entry pairs an
            /// adgroupId with the ids of its keywords.
            /// </summary>
            public GroupKeywordId[] groupKeywordIds
            {
                get { return _groupKeywordIds; }
                set { _groupKeywordIds = value; }
            }
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        [Serializable]
        public class groupKeywordsInfo
        {
            GroupKeyword[] _groupKeywords;

            /// <summary>
            /// Reply shape of getKeywordByAdgroupId; unlike groupKeywordIdsInfo, each entry holds
            /// full KeywordType records instead of bare ids.
            /// </summary>
            public GroupKeyword[] groupKeywords
            {
                get { return _groupKeywords; }
                set { _groupKeywords = value; }
            }
        }

        /// <summary>
        /// 推广单元的关键词信息
        /// </summary>
        [Serializable]
        public class GroupKeyword
        {
            /// <summary>
            /// 推广单元Id
            /// </summary>
            public long adgroupId { get; set; }

            /// <summary>
            /// 关键词信息
            /// </summary>
            public KeywordType[] keywordTypes { get; set; }
        }
        /// <summary>
        /// 推广单元的关键词信息
        /// </summary>
        [Serializable]
        public class GroupKeywordId:keywordIdsInfo
        {
            /// <summary>
            /// 推广单元Id
            /// </summary>
            public long adgroupId { get; set; }
        }

        /// <summary>
        /// 根据推广单元ID取关键词信息
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adgroupIds">推广单元Id集合</param>
        /// <returns></returns>
        public Result<groupKeywordsInfo> getKeywordByAdgroupId(AuthHeader header, long[] adgroupIds)
        {
            // Builds the same body as getKeywordIdByAdgroupId; the two methods differ only in
            // endpoint constant and reply type.
            PostData<AdgroupService.getByIdRequest> data = new PostData<AdgroupService.getByIdRequest>(header, new AdgroupService.getByIdRequest()
            {
                adgroupIds = adgroupIds
            });

            return ApiClient.VelsalixRequest.Request<groupKeywordsInfo, AdgroupService.getByIdRequest>(header, BuildUrl(apiMethod.KEY_WORD.get_keyword_by_adgroup_id, ""), data, 3, false);
        }

        /// <summary>
        /// 根据关键词ID取关键词信息
        /// </summary>
        /// <param name="header"></param>
        /// <param name="keywordIds">关键词Id集合</param>
        /// <returns></returns>
        public Result<keywordInfo> getKeywordByKeywordId(AuthHeader header, long[] keywordIds)
        {
            // The body holds just the keyword id array; deleteKeyword and activateKeyword build
            // this same body.
            PostData<keywordIdsInfo> data = new PostData<keywordIdsInfo>(header, new keywordIdsInfo()
            {
                keywordIds = keywordIds
            });

            // The reply reuses keywordInfo, the wrapper that addKeyword sends, so the lookup
            // returns KeywordType records.
            return ApiClient.VelsalixRequest.Request<keywordInfo, keywordIdsInfo>(header, BuildUrl(apiMethod.KEY_WORD.get_keyword, ""), data, 3, false);
        }
        /// <summary>
        /// 请求参数
        /// </summary>
        [Serializable]
        public class keywordIdsInfo
        {
            long[] _keywordIds;
            /// <summary>
            /// This class is both a request body and the base of GroupKeywordId and
            /// keywordDeleteResponse, so the keywordIds name appears in requests and in replies.
            /// </summary>
            public long[] keywordIds
            {
                get { return _keywordIds; }
                set { _keywordIds = value; }
            }
        }


        /// <summary>
        /// 添加关键词
        /// </summary>
        /// <param name="header"></param>
        /// <param name="keywordTypes">待添加的关键词</param>
        /// <returns></returns>
        public Result<keywordInfo> addKeyword(AuthHeader header, KeywordType[] keywordTypes)
        {
            // Per the KeywordType comments, an add needs adgroupId and keyword but not keywordId;
            // the array is passed through unchecked, so the caller must fill those fields.
            PostData<keywordInfo> data = new PostData<keywordInfo>(header, new keywordInfo()
            {
                keywordTypes = keywordTypes
            });

            // The reply comes back in the same keywordInfo shape as the request.
            return ApiClient.VelsalixRequest.Request<keywordInfo, keywordInfo>(header, BuildUrl(apiMethod.KEY_WORD.add_keyword, ""), data, 3, false);
        }

        /// <summary>
        /// 更新关键词
        /// </summary>
        /// <param name="header"></param>
        /// <param name="keywordTypes">待更新的关键词</param>
        /// <returns></returns>
        public Result<keywordInfo> updateKeyword(AuthHeader header, KeywordType[] keywordTypes)
        {
            // Per the KeywordType comments, an update also needs keywordId; because an unset
            // keywordId reads as 0, a missing id is sent as 0, not omitted.
            PostData<keywordInfo> data = new PostData<keywordInfo>(header, new keywordInfo()
            {
                keywordTypes = keywordTypes
            });

            // The reply is read into keywordInfo, the same shape as the body.
            return ApiClient.VelsalixRequest.Request<keywordInfo, keywordInfo>(header, BuildUrl(apiMethod.KEY_WORD.update_keyword, ""), data, 3, false);
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        [Serializable]
        public class keywordDeleteResponse:keywordIdsInfo
        {
            /// <summary>
            /// The delete reply adds this one int to the inherited keywordIds; on a new instance it
            /// is 0 until filled in.
            /// </summary>
            int _result;

            public int result
            {
                get { return _result; }
                set { _result = value; }
            }

        }
        /// <summary>
        /// 删除关键词
        /// </summary>
        /// <param name="header"></param>
        /// <param name="keywordIds">待删除的关键词Id</param>
        /// <returns></returns>
        public Result<keywordDeleteResponse> deleteKeyword(AuthHeader header, long[] keywordIds)
        {
            // The body is the same keywordIdsInfo that getKeywordByKeywordId sends.
            PostData<keywordIdsInfo> data = new PostData<keywordIdsInfo>(header, new keywordIdsInfo()
            {
                keywordIds = keywordIds
            });
            // deleteKeyword is the only call read into keywordDeleteResponse; the other id-based
            // calls use keywordInfo or the status and quality wrappers.
            return ApiClient.VelsalixRequest.Request<keywordDeleteResponse, keywordIdsInfo>(header, BuildUrl(apiMethod.KEY_WORD.delete_keyword, ""), data, 3, false);
        }

        /// <summary>
        /// 激活关键词
        /// </summary>
        /// <param name="header"></param>
        /// <param name="keywordIds">待激活的关键词Id</param>
        /// <returns></returns>
        public Result<keywordInfo> activateKeyword(AuthHeader header, long[] keywordIds)
        {
            PostData<keywordIdsInfo> data = new PostData<keywordIdsInfo>(header, new keywordIdsInfo()
            {
                keywordIds = keywordIds
            });
            // The activation reply is read into keywordInfo, as with add and update.
            return ApiClient.VelsalixRequest.Request<keywordInfo, keywordIdsInfo>(header, BuildUrl(apiMethod.KEY_WORD.active_keyword, ""), data, 3, false);
        }

        /// <summary>
        /// 取指定的关键词的状态信息
        /// </summary>
        /// <param name="header"></param>
        /// <param name="keywordIds">待获取的关键词Id</param>
        /// <returns></returns>
        public Result<KeywordStatusInfo> getKeywordStatus(AuthHeader header, long[] keywordIds)
        {
            // The keyword ids go into the generic ids field with type 7; getKeyword10Quality sends
            // the same pair to another endpoint.
            PostData<keywordGetStatusRequest> data = new PostData<keywordGetStatusRequest>(header, new keywordGetStatusRequest()
            {
                ids = keywordIds,
                type = 7
            });
            // The reply is read into KeywordStatusInfo, one StatusType per keyword.
            return ApiClient.VelsalixRequest.Request<KeywordStatusInfo, keywordGetStatusRequest>(header, BuildUrl(apiMethod.KEY_WORD.getStatus, ""), data, 3, false);
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        [Serializable]
        public class keywordGetStatusRequest
        {
            /// <summary>
            /// An int field defaults to 0, so both callers set type explicitly rather than relying
            /// on the default.
            /// </summary>
            int _type;

            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            long[] _ids;

            /// <summary>
            /// The ids here are keyword ids, passed straight through from the keywordIds argument
            /// of both callers.
            /// </summary>
            public long[] ids
            {
                get { return _ids; }
                set { _ids = value; }
            }
        }
        /// <summary>
        /// 请求参数
        /// </summary>
        [Serializable]
        public class KeywordStatusInfo
        {
            StatusType[] _keywordStatus;

            /// <summary>
            /// Null until the reply fills it, so check it before walking the StatusType entries.
            /// </summary>
            public StatusType[] keywordStatus
            {
                get { return _keywordStatus; }
                set { _keywordStatus = value; }
            }
        }

        /// <summary>
        /// 取指定关键词的十分位质量度
        /// </summary>
        /// <param name="header"></param>
        /// <param name="keywordIds"></param>
        /// <returns></returns>
        public Result<KeywordQuality10TypeInfo> getKeyword10Quality(AuthHeader header, long[] keywordIds)
        {
            // Identical body to getKeywordStatus, type 7 included; only the endpoint constant and
            // the reply type change.
            PostData<keywordGetStatusRequest> data = new PostData<keywordGetStatusRequest>(header, new keywordGetStatusRequest()
            {
                ids = keywordIds,
                type = 7
            });

            // The reply is read into KeywordQuality10TypeInfo, one Quality10Type per keyword.
            return ApiClient.VelsalixRequest.Request<KeywordQuality10TypeInfo, keywordGetStatusRequest>(header, BuildUrl(apiMethod.KEY_WORD.getQuality10, ""), data, 3, false);
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        [Serializable]
        public class KeywordQuality10TypeInfo
        {
            Quality10Type[] _keyword10Quality;

            /// <summary>
            /// Null until the reply fills it, so check it before walking the Quality10Type entries.
            /// </summary>
            public Quality10Type[] keyword10Quality
            {
                get { return _keyword10Quality; }
                set { _keyword10Quality = value; }
            }
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        [Serializable]
        public class Quality10Type
        {

            /// <summary>
            /// 关键词ID
            /// </summary>
            public long Id { get; set; }
            /// <summary>
            /// Same 0 start and null-to-0 getter as in KeywordType, repeated here for adgroupId and
            /// campaignId.
            /// </summary>
            private long? _adgroupId = 0L;

            /// <summary>
            /// 推广单元ID
            /// </summary>
            public long? adgroupId
            {
                get {
                    // For example, after adgroupId = null this returns 0, never null.
                    if (_adgroupId == null)
                        return 0L;
                    else
                        return _adgroupId;
                }
                set { _adgroupId = value; }
            }
            /// <summary>
            /// Starts at 0, so a reply without a campaign id still reads as 0.
            /// </summary>
            private long? _campaignId = 0L;

            /// <summary>
            /// 推广计划ID
            /// </summary>
            public long? campaignId
            {
                get {
                    // Unlike quality, which stays null when absent, campaignId never reads as
                    // null, so a missing score and a missing campaign look different to the
                    // caller.
                    if (_campaignId == null)
                        return 0L;
                    else
                        return _campaignId;
                }
                set { _campaignId = value; }
            }

            /// <summary>
            /// 质量度 0 - 感叹号 1 - 1分 2 - 2分 3 - 3分 4 - 4分 5 - 5分 6 - 6分 7 - 7分 8 - 8分 9 - 9分 10 - 10分
            /// </summary>
            public int? quality { get; set; }
        }
        /// <summary>
        /// 请求参数
        /// </summary>
        [Serializable]
        public class StatusType
        {
            /// <summary>
            /// 关键词ID
            /// </summary>
            public long Id { get; set; }
            /// <summary>
            /// Same 0 start and null-to-0 getter as in Quality10Type.
            /// </summary>
            private long? _adgroupId = 0L;

            /// <summary>
            /// 推广单元ID
            /// </summary>
            public long? adgroupId
            {
                get {
                    if (_adgroupId == null)
                        return 0L;
                    else
                        return _adgroupId;
                }
                set { _adgroupId = value; }
            }
            /// <summary>
            /// Starts at 0, so a status entry without a campaign id reads as 0.
            /// </summary>
            private long? _campaignId = 0L;

            /// <summary>
            /// 推广计划ID
            /// </summary>
            public long? campaignId
            {
                get {
                    // Unlike status, which is left null when absent, campaignId is folded to 0
                    // here.
                    if (_campaignId == null)
                        return 0L;
                    else
                        return _campaignId;
                }
                set { _campaignId = value; }
            }

            /// <summary>
            /// 关键词状态 4 - 禁止投放 5 - 剩余预算不足,建议追加 6 - 剩余预算不足,提高出价
            /// </summary>
            public int? status { get; set; }
        }
    }
}
