/*
 * Calls a set of advertising tool endpoints. Each public method wraps its request object in a
 * PostData, builds an address with the inherited BuildUrl from string-table entries, and passes
 * both, with the caller's AuthHeader, to KuaishouHttpClient.PostWithRetry. That call returns a
 * Result typed to the matching nested response class. The nested classes are the request bodies
 * and response shapes. The methods share no state and need no call order, since each call stands
 * alone.
 */
using System;
using System.Collections.Generic;
using Kuaishou.Http;

namespace QuaveNor.Kuaishou.API {
    /// <summary>
    /// Declares no fields of its own, so a single instance can serve any mix of calls; every method
    /// reaches the network only through PostWithRetry.
    /// </summary>
    public class ToolService : serviceBasic {
        #region 投放工具 - 获取操作记录

        /// <summary>
        /// Posts the caller's request as is, without checking or changing it. Members inherited
        /// from getRequest travel in the same body as the three codes declared below.
        /// </summary>
        public Result<getOperationRecordResponse> operationRecordList(AuthHeader header, getOperationRecordRequest req) {
            PostData<getOperationRecordRequest> o = new PostData<getOperationRecordRequest>(req);
            // BuildUrl takes four parts, and here the third is an empty string. The same
            // string-table key and the same trailing arguments to PostWithRetry recur in every
            // method of this class, so changing them here alone would make this call differ from
            // the rest.
            return KuaishouHttpClient.PostWithRetry<getOperationRecordResponse, getOperationRecordRequest>(header, BuildUrl(Resources.StringTable.Get(1772), Resources.StringTable.Get(3328), "", Resources.StringTable.Get(1620)), o, Resources.StringTable.Get(1032), 3, false);
        }

        /// <summary>
        /// The three codes are plain ints, so any left unassigned holds 0. That value is none of
        /// the listed codes; for example, a new instance with only role_type = 2 still carries
        /// operation_type 0 and operation_target 0.
        /// </summary>
        [Serializable]
        public class getOperationRecordRequest : getRequest {
            /// <summary>
            /// 操作类型 存储的操作类型包括 1=创建 2=修改 3=删除 4=批量修改
            /// </summary>
            public int operation_type { get; set; }

            /// <summary>
            /// 操作目标类型 1:账户 2:计划 3:单元
            /// </summary>
            public int operation_target { get; set; }

            /// <summary>
            /// 访问用户类型 1:客户 2:代理商
            /// </summary>
            public int role_type { get; set; }
        }

        /// <summary>
        /// total_count is read separately from details, so it may exceed details.Length when the
        /// service returns only part of the records.
        /// </summary>
        public class getOperationRecordResponse {
            public int total_count { get; set; }

            public getOperationRecordInfo[] details { get; set; }
        }

        public class getOperationRecordInfo {
            public string object_id { get; set; }

            public int operation_type { get; set; }

            public int operation_target { get; set; }

            public int role_type { get; set; }

            public string object_name { get; set; }

            public string operation_time { get; set; }

            /// <summary>
            /// Each entry pairs a field name with its value before and after the operation, giving
            /// one change record per field.
            /// </summary>
            public ContentLog[] content_log { get; set; }
        }

        public class ContentLog {
            public string field_name { get; set; }

            public string original_data { get; set; }

            public string update_data { get; set; }
        }
        #endregion


        #region 投放工具 - 获取定向标签

        /// <summary>
        /// Unlike operationRecordList, the result is a bare list of id and name pairs rather than a
        /// wrapper object with a count.
        /// </summary>
        public Result<List<getTargetingTagsResponse>> getTargetingTags(AuthHeader header, getTargetingTagsRequest req) {
            PostData<getTargetingTagsRequest> o = new PostData<getTargetingTagsRequest>(req);
            return KuaishouHttpClient.PostWithRetry<List<getTargetingTagsResponse>, getTargetingTagsRequest>(header, BuildUrl(Resources.StringTable.Get(1772), Resources.StringTable.Get(3364), "", Resources.StringTable.Get(1620)), o, Resources.StringTable.Get(1032), 3, false);
        }

        [Serializable]
        public class getTargetingTagsRequest {
            public long advertiser_id { get; set; }

            public string type { get; set; }
        }

        public class getTargetingTagsResponse {
            public long id { get; set; }

            public string name { get; set; }
        }
        #endregion


        #region 投放工具 - 应用搜索获得应用ID（接口版本：v1）

        /// <summary>
        /// Uses a different first URL part from the targeting-tag and operation-record calls but
        /// the same second-to-fourth pattern. The result maps an app name search to app ids.
        /// </summary>
        public Result<List<appSearchResponse>> appSearch(AuthHeader header, appSearchRequest req) {
            PostData<appSearchRequest> o = new PostData<appSearchRequest>(req);
            return KuaishouHttpClient.PostWithRetry<List<appSearchResponse>, appSearchRequest>(header, BuildUrl(Resources.StringTable.Get(3396), Resources.StringTable.Get(2504), "", Resources.StringTable.Get(1620)), o, Resources.StringTable.Get(1032), 3, false);
        }

        [Serializable]
        public class appSearchRequest {
            public long advertiser_id { get; set; }

            public string app_name { get; set; }
        }

        public class appSearchResponse {
            public long app_id { get; set; }

            public string app_name { get; set; }
        }
        #endregion


        #region 投放工具 - 获取关键帧

        /// <summary>
        /// Builds the address from a single string-table part, with both middle parts empty. The
        /// result is a plain list of strings, with no id or other structure per frame.
        /// </summary>
        public Result<List<string>> keyFrame(AuthHeader header, getKeyFrameRequest req) {
            PostData<getKeyFrameRequest> o = new PostData<getKeyFrameRequest>(req);
            return KuaishouHttpClient.PostWithRetry<List<string>, getKeyFrameRequest>(header, BuildUrl(Resources.StringTable.Get(3412), "", "", Resources.StringTable.Get(1620)), o, Resources.StringTable.Get(1032), 3, false);
        }

        [Serializable]
        public class getKeyFrameRequest {
            public long advertiser_id { get; set; }

            /// <summary>
            /// photo_ids is sent as given; a null array is not replaced with an empty one.
            /// </summary>
            public string[] photo_ids { get; set; }
        }
        #endregion

        #region 投放工具 - 获取当前账户下计划/单元/创意（可拓展）的昵称（接口版本：v1）

        /// <summary>
        /// Takes the shared getInfoRequest type instead of a request class of its own;
        /// creativeWordStyles uses the same type.
        /// </summary>
        public Result<List<getCreativeWordResponse>> creativeWord(AuthHeader header, getInfoRequest req) {
            PostData<getInfoRequest> o = new PostData<getInfoRequest>(req);
            return KuaishouHttpClient.PostWithRetry<List<getCreativeWordResponse>, getInfoRequest>(header, BuildUrl(Resources.StringTable.Get(1772), Resources.StringTable.Get(3434), "", Resources.StringTable.Get(1620)), o, Resources.StringTable.Get(1032), 3, false);
        }

        public class getCreativeWordResponse {
            /// <summary>
            /// 属性名称
            /// </summary>
            public string name { get; set; }

            public string[] replace_words { get; set; }

            public string default_word { get; set; }

            /// <summary>
            /// max_word_length sits alongside default_word and replace_words, so a caller can check
            /// a chosen word's length against it before use.
            /// </summary>
            public int max_word_length { get; set; }
        }
        #endregion


        #region 投放工具 - 获取计划/单元贴片后缀文案贴纸类型 文案动效（接口版本：v1）

        public Result<List<getCreativeWordStylesResponse>> creativeWordStyles(AuthHeader header, long accountId) {
            // Builds the request itself from accountId, setting only advertiser_id, so any other
            // member of getInfoRequest keeps its default.
            PostData<getInfoRequest> o = new PostData<getInfoRequest>(new getInfoRequest() { advertiser_id = accountId });
            // Shares the second URL part with creativeWord but uses a different first part, so the
            // two calls reach different endpoints.
            return KuaishouHttpClient.PostWithRetry<List<getCreativeWordStylesResponse>, getInfoRequest>(header, BuildUrl(Resources.StringTable.Get(3464), Resources.StringTable.Get(3434), "", Resources.StringTable.Get(1620)), o, Resources.StringTable.Get(1032), 3, false);
        }

        public class getCreativeWordStylesResponse {
            public int sticker_style_id { get; set; }

            /// <summary>
            /// Each style id carries several overlay variants, each with a type and a preview
            /// address.
            /// </summary>
            public stickerStyles[] sticker_styles { get; set; }
        }

        public class stickerStyles {
            public string overlay_type { get; set; }

            public string overlay_preview_url { get; set; }
        }
        #endregion


        #region 投放工具 - 获取转化列表

        public Result<convertListResponse> convertList(AuthHeader header, convertListRequest req) {
            PostData<convertListRequest> o = new PostData<convertListRequest>(req);
            return KuaishouHttpClient.PostWithRetry<convertListResponse, convertListRequest>(header, BuildUrl(Resources.StringTable.Get(1772), Resources.StringTable.Get(3480), "", Resources.StringTable.Get(1620)), o, Resources.StringTable.Get(1032), 3, false);
        }

        [Serializable]
        public class convertListRequest {
            public long advertiser_id { get; set; }

            /// <summary>
            /// type and advertiser_id are plain values and always carry a number, which is 0 if
            /// unassigned. page and page_size are nullable, so paging can be left unset.
            /// </summary>
            public int type { get; set; }

            public int? page { get; set; }

            public int? page_size { get; set; }
        }

        public class convertListResponse {
            public int total_count { get; set; }

            public convertDetial[] details { get; set; }
        }

        public class convertDetial {

            public long convert_id { get; set; }

            public string convert_name { get; set; }

            public int type { get; set; }

            public int convert_target { get; set; }

            public long convert_count { get; set; }

            public int deep_conversion_type { get; set; }

            public long deep_conversion_count { get; set; }

            public string update_time { get; set; }

            public string create_time { get; set; }

            /// <summary>
            /// app_id is nullable, so a conversion without an app gives null rather than 0.
            /// </summary>
            public long? app_id { get; set; }

            public string app_name { get; set; }

            public string click_url { get; set; }
        }
        #endregion


        #region 投放工具 - 获取预估人数

        /// <summary>
        /// Returns a single count in audiencePredictionResponse; the request fields below narrow
        /// the audience the count is for.
        /// </summary>
        public Result<audiencePredictionResponse> audiencePrediction(AuthHeader header, audiencePredictionRequest req) {
            PostData<audiencePredictionRequest> o = new PostData<audiencePredictionRequest>(req);
            return KuaishouHttpClient.PostWithRetry<audiencePredictionResponse, audiencePredictionRequest>(header, BuildUrl(Resources.StringTable.Get(3498), Resources.StringTable.Get(3522), "", Resources.StringTable.Get(1620)), o, Resources.StringTable.Get(1032), 3, false);
        }

        [Serializable]
        public class audiencePredictionRequest {
            public long advertiser_id { get; set; }

            /// <summary>
            /// Array fields default to null and nullable ints to null, so a new request has every
            /// filter unset except advertiser_id, which holds 0 until assigned.
            /// </summary>
            public long[] region { get; set; }

            public int[] ages_range { get; set; }

            public int? gender { get; set; }

            public int? platform_os { get; set; }

            public int? android_osv { get; set; }

            public int? ios_osv { get; set; }

            public int? network { get; set; }

            public int[] device_brand { get; set; }

            public int[] device_price { get; set; }

            public int? business_interest_type { get; set; }

            public long[] business_interest { get; set; }

            public long[] fans_star { get; set; }

            public long[] interest_video { get; set; }

            public long[] app_interest { get; set; }

            public long[] app_ids { get; set; }

            public long[] population { get; set; }

            public long[] exclude_population { get; set; }
        }

        public class audiencePredictionResponse {
            public long audience_prediction_num { get; set; }
        }
        #endregion

        #region 投放工具 - 获取行为兴趣词包

        /// <summary>
        /// Posts only an advertiser id. The reply is nested once: behavior_interest holds two
        /// separate trees, behavior and interest.
        /// </summary>
        public Result<getBehaviorInterestResponse> behaviorInterest(AuthHeader header, getBehaviorInterestRequest req) {
            PostData<getBehaviorInterestRequest> o = new PostData<getBehaviorInterestRequest>(req);
            return KuaishouHttpClient.PostWithRetry<getBehaviorInterestResponse, getBehaviorInterestRequest>(header, BuildUrl(Resources.StringTable.Get(3542), Resources.StringTable.Get(3580), "", Resources.StringTable.Get(1620)), o, Resources.StringTable.Get(1032), 3, false);
        }

        [Serializable]
        public class getBehaviorInterestRequest {
            public long advertiser_id { get; set; }
        }

        [Serializable]
        public class getBehaviorInterestResponse {
            public behaviorOrInterest behavior_interest { get; set; }

        }

        public class behaviorOrInterest {
            public behaviorOrInterestItem[] behavior { get; set; }

            public behaviorOrInterestItem[] interest { get; set; }
        }

        public class behaviorOrInterestItem {
            public long id { get; set; }

            public string name { get; set; }

            public int level { get; set; }

            public string des { get; set; }

            /// <summary>
            /// children holds the same item type, so behavior and interest entries form trees of
            /// any depth. The level field goes with each node, and walking the tree means recursing
            /// into children until it is null or empty.
            /// </summary>
            public behaviorOrInterestItem[] children { get; set; }

            public long count { get; set; }
        }
        #endregion


        #region 投放工具 - 获取关键词词包(关键词 v1)

        /// <summary>
        /// Posts query_str, type and ids together in one body. Which of them the service uses is
        /// not decided in this method.
        /// </summary>
        public Result<keywordQueryResponse> keywordQuery(AuthHeader header, keywordQueryRequest req) {
            PostData<keywordQueryRequest> o = new PostData<keywordQueryRequest>(req);
            return KuaishouHttpClient.PostWithRetry<keywordQueryResponse, keywordQueryRequest>(header, BuildUrl(Resources.StringTable.Get(3594), Resources.StringTable.Get(3608), "", Resources.StringTable.Get(1620)), o, Resources.StringTable.Get(1032), 3, false);
        }

        [Serializable]
        public class keywordQueryRequest {
            public long advertiser_id { get; set; }

            public string query_str { get; set; }

            public int type { get; set; }

            /// <summary>
            /// ids is a nullable array, and a null value is sent as the caller left it.
            /// </summary>
            public long[] ids { get; set; }
        }

        [Serializable]
        public class keywordQueryResponse {
            /// <summary>
            /// The response wraps one array of keyword entries, each with an id, a name and a
            /// count.
            /// </summary>
            public keyword[] keyword { get; set; }
        }

        [Serializable]
        public class keyword {
            public long id { get; set; }

            public string name { get; set; }

            public long count { get; set; }
        }
        #endregion
    }
}
