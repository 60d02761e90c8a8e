/*
 * Wraps the ad-group operations of a remote search-promotion API as static calls, with one nested
 * class per endpoint. Each operation class builds a small request model from its arguments and
 * passes it, with a fixed path, to ApiClient. The Auth overload goes through PostWithAuthGzip, and
 * the AuthVelsalix overload goes through PostGzipResultAlt with the same path and body. Replies
 * come back as Result<T>, where T is the operation's own Data class or the shared AdGroupData.
 * AdGroupType is the one ad-group record used for create/update input and for query output. No
 * state is held between calls, so the operations can be called in any order.
 */
using App.Api;
using Prilarix.Common;
using QuaveNor;
using System;
using System.Globalization;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    /// <summary>
    /// [Sem2020]搜推广-单元接口
    /// </summary>
    public class AdGroup
    {
        /// <summary>
        /// Creates ad groups by wrapping the given AdGroupType array in Model.adGroupTypes and
        /// posting it to the addAdGroup path. The array is passed through as is, so null or empty
        /// input reaches the server unchanged. The reply's Data holds the new ids and their
        /// id/index pairs.
        /// </summary>
        public class AddAdGroup
        {
            /// <summary>
            /// 新建单元，按顺序返回 用户可用POST方式访问
            /// </summary>
            /// <param name="auth">百度推广账户鉴权信息</param>
            public static Result<AddAdGroup.Data> Post(Auth auth,AdGroup.AdGroupType[] datas)
            {

                //认证请求
                return ApiClient.PostWithAuthGzip<Data>(auth, "json/sem/api/AdGroup/addAdGroup", new Model { adGroupTypes = datas });
            }

            /// <summary>
            /// Same path and same Model as the Auth overload, but sent through
            /// ApiClient.PostGzipResultAlt. Keep both overloads in step whenever the body changes.
            /// </summary>
            public static Result<AddAdGroup.Data> Post(AuthVelsalix header, AdGroup.AdGroupType[] datas)
            {

                //认证请求
                return ApiClient.PostGzipResultAlt<Data>(header, "json/sem/api/AdGroup/addAdGroup", new Model { adGroupTypes = datas });
            }


            [Serializable]
            public class Model
            {
                /// <summary>
                /// The request body is built from this object, so its property names determine the
                /// fields the endpoint receives. Rename them with care.
                /// </summary>
                public AdGroup.AdGroupType[] adGroupTypes { get; set; }
            }
            [Serializable]
            public class Data
            {
                public long[] adGroupIds { get; set; }
                /// <summary>
                /// Alongside adGroupIds, the reply carries IdIndex pairs, each tying a returned id
                /// to an int index.
                /// </summary>
                public AdGroup.IdIndex[] idIndices { get; set; }
            }
        }
        /// <summary>
        /// Shared reply shape for both query operations, by id and all. It holds the same
        /// AdGroupType records that create and update take as input.
        /// </summary>
        public class AdGroupData
        {
            public AdGroup.AdGroupType[] adGroupTypes { get; set; }
        }
        /// <summary>
        /// Every scalar field is nullable and every array can be null, so one type serves full
        /// records read back from queries and partial records where only some fields are set.
        /// </summary>
        [Serializable]
        public class AdGroupType
        {
            public long? id { get; set; }
            public string name { get; set; }
            /// <summary>
            /// 转化目标类型 1：全部 2：网页咨询 3：表单提交 4：拨打电话 5：网页浏览 6：点击下载，adgroup级别objective_type属性取值受creative下面的origin影响（如果creative的origin为theme或者”无“，取值范围为1到6，否则只能为3）。注：如果该account不是新客账户，则adgroup下的objective_type属性为null。
            /// </summary>
            public int? objectiveType { get; set; }
            public bool? paused { get; set; }
            /// <summary>
            /// The budget is a string here, matching the string form that UpdateBudget builds, not
            /// a number.
            /// </summary>
            public string budget { get; set; }
            public int? financeState { get; set; }
            /// <summary>
            /// Same int type as IdIndex.index in the create/update replies.
            /// </summary>
            public int? index { get; set; }
            /// <summary>
            /// ModifyNegWord's Model sends fields with these same two names, negativeWords and
            /// negativeQuerys.
            /// </summary>
            public string[] negativeWords { get; set; }
            public string[] negativeQuerys { get; set; }
            public int? deliveryMode { get; set; }
            /// <summary>
            /// Reuses Campaign.ScheduleType, the same type UpdateDateAndPeriod sends for many ad
            /// groups at once.
            /// </summary>
            public Campaign.ScheduleType schedule { get; set; }
            /// <summary>
            /// Nullable here, whereas UpdateRegion's Model holds allRegion as a plain int.
            /// </summary>
            public int? allRegion { get; set; }
            public int[] regions { get; set; }
        }
        /// <summary>
        /// Plain pair with non-nullable fields, so a value absent from a reply reads as 0 rather
        /// than null.
        /// </summary>
        [Serializable]
        public class IdIndex
        {
            public long id { get; set; }
            public int index { get; set; }
        }

        /// <summary>
        /// Deletes ad groups by id: the long array becomes Model.adGroupIds, and the reply's Data
        /// carries an adGroupIds array.
        /// </summary>
        public class DeleteAdGroup
        {
            /// <summary>
            /// 删除单元，按顺序返回 用户可用POST方式访问
            /// </summary>
            /// <param name="auth">百度推广账户鉴权信息</param>
            public static Result<Data> Post(Auth auth, long[] datas)
            {

                //认证请求
                return ApiClient.PostWithAuthGzip<Data>(auth, "json/sem/api/adGroup/deleteAdGroup", new Model { adGroupIds = datas });
            }

            /// <summary>
            /// Mirrors the Auth overload with the same path and body, routed through
            /// PostGzipResultAlt.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] datas)
            {

                //认证请求
                return ApiClient.PostGzipResultAlt<Data>(header, "json/sem/api/adGroup/deleteAdGroup", new Model { adGroupIds = datas });
            }

            [Serializable]
            public class Model
            {
                public long[] adGroupIds { get; set; }
            }
            [Serializable]
            public class Data
            {
                public long[] adGroupIds { get; set; }
            }
        }

        /// <summary>
        /// Looks up ad groups by id and returns them as AdGroupData. Unlike the write operations,
        /// it has no Data class of its own.
        /// </summary>
        public class GetAdGroupByAdGroupId
        {
            /// <summary>
            /// 按指定搜索单元id返回单元，用户可用POST方式访问
            /// </summary>
            /// <param name="auth">百度推广账户鉴权信息</param>
            public static Result<AdGroupData> Post(Auth auth, long[] datas)
            {
                //认证请求
                return ApiClient.PostWithAuthGzip<AdGroupData>(auth, "json/sem/api/adGroup/getAdGroupByAdGroupId", new Model { adGroupIds = datas });
            }

            public static Result<AdGroupData> Post(AuthVelsalix header, long[] datas)
            {
                //认证请求
                return ApiClient.PostGzipResultAlt<AdGroupData>(header, "json/sem/api/adGroup/getAdGroupByAdGroupId", new Model { adGroupIds = datas });
            }

            [Serializable]
            public class Model
            {
                public long[] adGroupIds { get; set; }
            }
        }

        /// <summary>
        /// Fetches every ad group of the account. The body is a bare new object(), which has no
        /// properties, since these methods take nothing beyond the credential.
        /// </summary>
        public class GetAllAdGroup
        {
            /// <summary>
            /// 拉取账户下所有单元，用户可用POST方式访问
            /// </summary>
            /// <param name="auth">百度推广账户鉴权信息</param>
            public static Result<AdGroupData> Post(Auth auth)
            {

                //认证请求
                return ApiClient.PostWithAuthGzip<AdGroupData>(auth, "json/sem/api/adGroup/getAllAdGroup", new object());
            }

            public static Result<AdGroupData> Post(AuthVelsalix header)
            {

                //认证请求
                return ApiClient.PostGzipResultAlt<AdGroupData>(header, "json/sem/api/adGroup/getAllAdGroup", new object());
            }
        }

        /// <summary>
        /// Uses the same empty body as GetAllAdGroup, but the reply is only an id array, not full
        /// AdGroupType records.
        /// </summary>
        public class GetAllAdGroupID
        {
            /// <summary>
            /// 只拉取账户下的所有单元ID，用户可用POST方式访问
            /// </summary>
            /// <param name="auth">百度推广账户鉴权信息</param>
            public static Result<Data> Post(Auth auth)
            {

                //认证请求
                return ApiClient.PostWithAuthGzip<Data>(auth, "json/sem/api/adGroup/getAllAdGroupID", new object());
            }

            public static Result<Data> Post(AuthVelsalix header)
            {

                //认证请求
                return ApiClient.PostGzipResultAlt<Data>(header, "json/sem/api/adGroup/getAllAdGroupID", new object());
            }

            [Serializable]
            public class Data
            {
                public long[] adGroupIds { get; set; }
            }
        }

        /// <summary>
        /// Edits negative words and negative queries on many ad groups in one call. The argument
        /// names differ from the body fields: adGroupIds becomes ids, negWords becomes
        /// negativeWords, negWordsOper becomes negWordOperate, exNegWords becomes negativeQuerys,
        /// and exNegWordsOper becomes negQueryOperate.
        /// </summary>
        public class ModifyNegWord
        {
            /// <summary>
            /// 修改单元否定关键词和句子，用户可用POST方式访问
            /// </summary>
            /// <param name="auth">百度推广账户鉴权信息</param>
            public static Result<Data> Post(Auth auth, long[] adGroupIds, string[] negWords, int? negWordsOper, string[] exNegWords, int? exNegWordsOper)
            {

                //认证请求
                return ApiClient.PostWithAuthGzip<Data>(auth, "json/sem/api/adGroup/modifyNegWord", new Model {
                    ids = adGroupIds,
                    negativeWords = negWords,
                    negWordOperate = negWordsOper,
                    negativeQuerys = exNegWords,
                    negQueryOperate = exNegWordsOper });
            }

            /// <summary>
            /// Keep this field mapping identical to the Auth overload above, since both post to the
            /// same path.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] adGroupIds, string[] negWords, int? negWordsOper, string[] exNegWords, int? exNegWordsOper)
            {

                //认证请求
                return ApiClient.PostGzipResultAlt<Data>(header, "json/sem/api/adGroup/modifyNegWord", new Model
                {
                    ids = adGroupIds,
                    negativeWords = negWords,
                    negWordOperate = negWordsOper,
                    negativeQuerys = exNegWords,
                    negQueryOperate = exNegWordsOper
                });
            }

            [Serializable]
            public class Model
            {
                public long[] ids { get; set; }
                public string[] negativeWords { get; set; }
                /// <summary>
                /// Operation codes are nullable ints passed straight through with no check in this
                /// class.
                /// </summary>
                public int? negWordOperate { get; set; }
                public string[] negativeQuerys { get; set; }
                public int? negQueryOperate { get; set; }
            }
            [Serializable]
            public class Data
            {
                public long[] adGroupIds { get; set; }
            }
        }

        /// <summary>
        /// Takes the same AdGroupType array and the same Model shape as AddAdGroup; only the path
        /// differs. The reply also pairs ids with indexes.
        /// </summary>
        public class UpdateAdGroup
        {
            /// <summary>
            /// 更新单元，按顺序返回 用户可用POST方式访问
            /// </summary>
            /// <param name="auth">百度推广账户鉴权信息</param>
            public static Result<Data> Post(Auth auth, AdGroup.AdGroupType[] datas)
            {

                //认证请求
                return ApiClient.PostWithAuthGzip<Data>(auth, "json/sem/api/adGroup/updateAdGroup", new Model { adGroupTypes = datas });
            }

            public static Result<Data> Post(AuthVelsalix header, AdGroup.AdGroupType[] datas)
            {

                //认证请求
                return ApiClient.PostGzipResultAlt<Data>(header, "json/sem/api/adGroup/updateAdGroup", new Model { adGroupTypes = datas });
            }

            [Serializable]
            public class Model
            {
                public AdGroup.AdGroupType[] adGroupTypes { get; set; }
            }
            [Serializable]
            public class Data
            {
                public long[] adGroupIds { get; set; }
                public AdGroup.IdIndex[] idIndices { get; set; }
            }
        }

        /// <summary>
        /// Applies one Campaign.ScheduleType to every listed ad group, with the scheduleType
        /// argument landing in Model.schedule.
        /// </summary>
        public class UpdateDateAndPeriod
        {
            /// <summary>
            /// 修改单元的投放设置，用户可用POST方式访问
            /// </summary>
            /// <param name="auth">百度推广账户鉴权信息</param>
            public static Result<Data> Post(Auth auth,long[] adGroupIds, Campaign.ScheduleType scheduleType)
            {

                //认证请求
                return ApiClient.PostWithAuthGzip<Data>(auth, "json/sem/api/adGroup/updateDateAndPeriod", new Model { adGroupIds = adGroupIds, schedule = scheduleType });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] adGroupIds, Campaign.ScheduleType scheduleType)
            {

                //认证请求
                return ApiClient.PostGzipResultAlt<Data>(header, "json/sem/api/adGroup/updateDateAndPeriod", new Model { adGroupIds = adGroupIds, schedule = scheduleType });
            }
            [Serializable]
            public class Model
            {
                public long[] adGroupIds { get; set; }
                public Campaign.ScheduleType schedule { get; set; }
            }
            [Serializable]
            public class Data
            {
                public long[] adGroupIds { get; set; }
            }
        }

        /// <summary>
        /// One paused flag covers the whole id array, so pausing some groups and resuming others
        /// takes two calls.
        /// </summary>
        public class UpdatePaused
        {
            /// <summary>
            /// 修改单元暂停状态，按顺序返回 用户可用POST方式访问
            /// </summary>
            /// <param name="auth">百度推广账户鉴权信息</param>
            public static Result<Data> Post(Auth auth, long[] datas, bool paused)
            {

                //认证请求
                return ApiClient.PostWithAuthGzip<Data>(auth, "json/sem/api/adGroup/updatePaused", new Model { adGroupIds = datas, paused = paused });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] datas, bool paused)
            {

                //认证请求
                return ApiClient.PostGzipResultAlt<Data>(header, "json/sem/api/adGroup/updatePaused", new Model { adGroupIds = datas, paused = paused });
            }

            [Serializable]
            public class Model
            {
                public long[] adGroupIds { get; set; }
                /// <summary>
                /// A plain bool, not nullable, so the flag can never be left unset in this body.
                /// </summary>
                public bool paused { get; set; }
            }
            [Serializable]
            public class Data
            {
                public long[] adGroupIds { get; set; }
            }
        }

        /// <summary>
        /// Sets one budget for all listed ad groups. The double is turned into the string that
        /// Model.budget holds before sending, and force, which defaults to true, becomes
        /// forceBudget.
        /// </summary>
        public class UpdateBudget
        {
            /// <summary>
            /// 修改单元预算，按顺序返回 用户可用POST方式访问
            /// </summary>
            /// <param name="auth">百度推广账户鉴权信息</param>
            public static Result<Data> Post(Auth auth, long[] adGroupIds, double budget, bool force = true)
            {
                //认证请求
                return ApiClient.PostWithAuthGzip<Data>(auth, "json/sem/api/adGroup/updateBudget", new Model {
                    adGroupIds = adGroupIds,
                    budget = budget == -1 ? Str.Constant.UNLIMITED : budget.ToString(CultureInfo.InvariantCulture),
                    forceBudget = force
                });
            }

            /// <summary>
            /// Same mapping as the Auth overload: only -1 becomes UNLIMITED, every other value goes
            /// through invariant-culture ToString(), and force defaults to true.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] adGroupIds, double budget, bool force = true)
            {
                //认证请求
                return ApiClient.PostGzipResultAlt<Data>(header, "json/sem/api/adGroup/updateBudget", new Model
                {
                    adGroupIds = adGroupIds,
                    budget = budget == -1 ? Str.Constant.UNLIMITED : budget.ToString(CultureInfo.InvariantCulture),
                    forceBudget = force
                });
            }

            [Serializable]
            public class Model
            {
                public long[] adGroupIds { get; set; }
                /// <summary>
                /// For example, 150.5 gives "150.5" even under a culture that writes "150,5", and
                /// exactly -1 gives Str.Constant.UNLIMITED. The test is exact double equality, so
                /// -1.0001 is sent as "-1.0001", and 0 is sent as "0".
                /// </summary>
                public string budget { get; set; }
                public bool forceBudget { get; set; }
            }
            [Serializable]
            public class Data
            {
                public long[] adGroupIds { get; set; }
            }
        }

        /// <summary>
        /// Changes the regions of many ad groups at once. allRegion, regions and regionOperateType
        /// go into the body as given, with no checking here.
        /// </summary>
        public class UpdateRegion
        {
            /// <summary>
            /// 修改单元地域，按顺序返回 用户可用POST方式访问
            /// </summary>
            /// <param name="auth">百度推广账户鉴权信息</param>
            public static Result<Data> Post(Auth auth, long[] adGroupIds, int allRegion, int[] regions, int regionOperateType)
            {

                //认证请求
                return ApiClient.PostWithAuthGzip<Data>(auth, "json/sem/api/adGroup/updateRegion", new Model
                {
                    adGroupIds = adGroupIds,
                    allRegion = allRegion,
                    regions = regions,
                    regionOperateType = regionOperateType
                });
            }

            /// <summary>
            /// Builds the same Model field for field as the Auth overload, routed through
            /// PostGzipResultAlt.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] adGroupIds, int allRegion, int[] regions, int regionOperateType)
            {

                //认证请求
                return ApiClient.PostGzipResultAlt<Data>(header, "json/sem/api/adGroup/updateRegion", new Model
                {
                    adGroupIds = adGroupIds,
                    allRegion = allRegion,
                    regions = regions,
                    regionOperateType = regionOperateType
                });
            }

            [Serializable]
            public class Model
            {
                public long[] adGroupIds { get; set; }
                /// <summary>
                /// Non-nullable ints, so every call carries an allRegion and a regionOperateType
                /// value. The regions array may still be null.
                /// </summary>
                public int allRegion { get; set; }
                public int[] regions { get; set; }
                public int regionOperateType { get; set; }
            }
            [Serializable]
            public class Data
            {
                public long[] adGroupIds { get; set; }
            }
        }

    }
}
