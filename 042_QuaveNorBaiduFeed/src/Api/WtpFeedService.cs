/*
 * Wraps four calls for landing-page promotion plans: query, add, update and delete. Each one puts
 * the auth header and a typed request body into PostData and posts it to the WtpFeedService
 * endpoint. Every method passes the same GetUrl arguments, so the calls differ only in the body
 * type sent and the response type parsed into Result. WtpFeedType is the shared record: add and
 * update send arrays of it, and every response carries it. Query and delete send plain arrays of
 * long ids instead.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    public class WtpFeedService : serviceBaisc
    {
        /// <summary>
        /// 查询落地页推广计划接口。
        /// </summary>
        /// <param name="header">保存没有操作的重要信息。</param>
        /// <param name="wtpIds">落地页推广计划id列表。</param>
        /// <returns></returns>
        public Result<WtpFeedType> getWtpFeed(AuthHeader header, long[] wtpIds)
        {
            PostData<getWtpFeedRequest> pd = new PostData<getWtpFeedRequest>(header);
            // Unlike getTitle, this writes into the body PostData already holds rather than
            // replacing it, so it relies on the wrapper having created that getWtpFeedRequest. A
            // null array leaves wtpIds null, which the request type's comment treats as asking for
            // all plans in the account.
            pd.body.wtpIds = wtpIds;
            return Http.HttpPost<WtpFeedType>(GetUrl("WtpFeedService", "", ""), pd.Data(), 3);
        }
        /// <summary>
        /// 落地页推广计划接口返回条件类型。
        /// </summary>
        [Serializable]
        public class WtpFeedType
        {
            /// <summary>
            /// Nullable, so a record sent to addWtpFeed can leave the id unset, while update and
            /// delete use it to pick the plan.
            /// </summary>
            private long? _wtpId;
            private string _wtpName;
            /// <summary>
            /// The 256-character name limit and the 20-word limit are only documented; these
            /// setters store any string or array.
            /// </summary>
            private string[] _keywords;
            /// <summary>
            /// A plain double, so an unset estimate reads as 0.0 rather than null.
            /// </summary>
            private double _estimate;
            /// <summary>
            /// 落地页推广计划id，可用作编辑和删除使用。
            /// </summary>
            public long? wtpId { get => _wtpId; set => _wtpId = value; }
            /// <summary>
            /// 落地页推广计划名称，用户自定义，最大256字符限制。
            /// </summary>
            public string wtpName { get => _wtpName; set => _wtpName = value; }
            /// <summary>
            /// 落地页推广计划中的词列表，最多包含20个词。
            /// </summary>
            public string[] keywords { get => _keywords; set => _keywords = value; }
            /// <summary>
            /// 落地页推广计划词列表的预估消耗，保留小数点后两位，单位为元。
            /// </summary>
            public double estimate { get => _estimate; set => _estimate = value; }
        }
        /// <summary>
        /// 落地页推广计划接口请求条件类型。
        /// </summary>
        [Serializable]
        public class getWtpFeedRequest
        {
            /// <summary>
            /// This is the only field in the query body, so a null or empty array is sent as is.
            /// </summary>
            private long[] _wtpIds;
            /// <summary>
            /// （可选）落地页推广计划id列表，如果不指定，则下载本帐户所有。
            /// </summary>
            public long[] wtpIds { get => _wtpIds; set => _wtpIds = value; }
        }
        /// <summary>
        /// 添加落地页推广计划接口。
        /// </summary>
        /// <param name="header">保存没有操作的重要信息。</param>
        /// <param name="wtpFeedTypes">落地页推广计划添加的条件类型集合。</param>
        /// <returns></returns>
        public Result<addWtpFeedResponse> addWtpFeed(AuthHeader header, WtpFeedType[] wtpFeedTypes)
        {
            PostData<addWtpFeedRequest> pd = new PostData<addWtpFeedRequest>(header);
            // The array is assigned as is into the existing body, so null, empty or oversized
            // arrays go out unchanged.
            pd.body.wtpFeedTypes = wtpFeedTypes;
            return Http.HttpPost<addWtpFeedResponse>(GetUrl("WtpFeedService", "", ""), pd.Data(), 3);
        }
        /// <summary>
        /// 添加落地页推广计划接口请求条件类型。
        /// </summary>
        [Serializable]
        public class addWtpFeedRequest
        {
            /// <summary>
            /// Holds the records to create. This is the same shape as updateWtpFeedRequest, and
            /// only the class type tells the two apart in this code.
            /// </summary>
            private WtpFeedType[] _wtpFeedTypes;
            /// <summary>
            /// 落地页推广计划列表
            /// </summary>
            public WtpFeedType[] wtpFeedTypes { get => _wtpFeedTypes; set => _wtpFeedTypes = value; }
        }
        /// <summary>
        /// 添加返回条件类型。
        /// </summary>
        [Serializable]
        public class addWtpFeedResponse
        {
            /// <summary>
            /// The reply has the same shape as the request, a WtpFeedType array, so callers can
            /// read back the records, including their wtpId values.
            /// </summary>
            private WtpFeedType[] _wtpFeedTypes;
            /// <summary>
            /// 落地页推广计划列表
            /// </summary>
            public WtpFeedType[] wtpFeedTypes { get => _wtpFeedTypes; set => _wtpFeedTypes = value; }
        }
        /// <summary>
        /// 修改落地页推广计划接口。
        /// </summary>
        /// <param name="header">保存没有操作的重要信息。</param>
        /// <param name="wtpFeedTypes">落地页推广计划更新的条件类型集合。</param>
        /// <returns></returns>
        public Result<updateWtpFeedResponse> updateWtpFeed(AuthHeader header, WtpFeedType[] wtpFeedTypes)
        {
            PostData<updateWtpFeedRequest> pd = new PostData<updateWtpFeedRequest>(header);
            // This follows the same steps as addWtpFeed. Each record's wtpId names the plan to
            // change, as the WtpFeedType comment says.
            pd.body.wtpFeedTypes = wtpFeedTypes;
            return Http.HttpPost<updateWtpFeedResponse>(GetUrl("WtpFeedService", "", ""), pd.Data(), 3);
        }
        /// <summary>
        /// 更新落地页推广计划接口请求条件类型。
        /// </summary>
        [Serializable]
        public class updateWtpFeedRequest
        {
            /// <summary>
            /// Update records go in the same property shape as in the add request, keyed by each
            /// record's wtpId.
            /// </summary>
            private WtpFeedType[] _wtpFeedTypes;
            /// <summary>
            /// 落地页推广计划列表
            /// </summary>
            public WtpFeedType[] wtpFeedTypes { get => _wtpFeedTypes; set => _wtpFeedTypes = value; }
        }
        /// <summary>
        /// 更新返回条件类型。
        /// </summary>
        [Serializable]
        public class updateWtpFeedResponse
        {
            /// <summary>
            /// Returns WtpFeedType records in the same array form as the add reply.
            /// </summary>
            private WtpFeedType[] _wtpFeedTypes;
            /// <summary>
            /// 落地页推广计划列表
            /// </summary>
            public WtpFeedType[] wtpFeedTypes { get => _wtpFeedTypes; set => _wtpFeedTypes = value; }
        }
        /// <summary>
        /// 删除落地页推广计划接口。
        /// </summary>
        /// <param name="header">保存没有操作的重要信息。</param>
        /// <param name="wtpFeedTypes">落地页推广计划删除id集合。</param>
        /// <returns></returns>
        public Result<deleteWtpFeedResponse> deleteWtpFeed(AuthHeader header, long[] wtpFeedTypes)
        {
            PostData<deleteWtpFeedRequest> pd = new PostData<deleteWtpFeedRequest>(header);
            // The parameter holds plan ids, not records, despite its name; it is copied into a
            // long array property.
            pd.body.wtpFeedTypes = wtpFeedTypes;
            return Http.HttpPost<deleteWtpFeedResponse>(GetUrl("WtpFeedService", "", ""), pd.Data(), 3);
        }
        /// <summary>
        /// 删除落地页推广计划接口请求条件类型。
        /// </summary>
        [Serializable]
        public class deleteWtpFeedRequest
        {
            /// <summary>
            /// This property has the same name as in the add and update requests, but here it is a
            /// long array of ids rather than WtpFeedType records.
            /// </summary>
            private long[] _wtpFeedTypes;
            /// <summary>
            /// 落地页推广计划字段列表
            /// </summary>
            public long[] wtpFeedTypes { get => _wtpFeedTypes; set => _wtpFeedTypes = value; }
        }
        /// <summary>
        /// 删除落地页推广计划返回数据。
        /// </summary>
        [Serializable]
        public class deleteWtpFeedResponse
        {
            /// <summary>
            /// The reply carries full WtpFeedType records, not just the ids that were sent.
            /// </summary>
            private WtpFeedType[] _wtpFeedTypes;
            /// <summary>
            /// 落地页推广计划列表
            /// </summary>
            public WtpFeedType[] wtpFeedTypes { get => _wtpFeedTypes; set => _wtpFeedTypes = value; }
        }
    }
}
