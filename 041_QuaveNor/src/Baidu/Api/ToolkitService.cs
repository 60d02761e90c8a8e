using System;
using System.Collections.Generic;

namespace QuaveNor.Baidu.Api
{
    using Transport;
    /// <summary>
    /// 运营优化服务
    /// </summary>
    public class ToolkitService : serviceBaisc
    {

        /// <summary>
        /// 获取某个时间范围内的优化记录
        /// </summary>
        public Result<OptlogType> getOperationRecord(AuthHeader header, OperationRecordRequestType operationRecordRequestType)
        {
            // The service prefix is part of the command, as in the other two calls: BuildUrl's
            // second argument is the host.
            PostData<OperationRecordRequestType> postData = new PostData<OperationRecordRequestType>(header, operationRecordRequestType);
            // The last argument 3 is the retry setting handed to PostWithRetry. All three calls in
            // this class pass the same value, so change them together if the retry policy changes.
            return HttpPoster.PostWithRetry<OptlogType>(BuildUrl("CommonService/getOperationRecord", ""), postData.Data(), 3);
        }

        /// <summary>
        /// 计划建议详情页面查询接口
        /// </summary>
        public Result<QueryDetailRsp> QueryDetail(AuthHeader header, QueryDetailReq queryDetailReq)
        {
            PostData<QueryDetailReq> postData = new PostData<QueryDetailReq>(header, queryDetailReq);
            // The route must match the remote one exactly, including the capitalisation.
            return HttpPoster.PostWithRetry<QueryDetailRsp>(BuildUrl("ToolkitService/QueryDetail"), postData.Data(), 3);
        }

        /// <summary>
        /// 采纳建议
        /// </summary>
        public Result<AcceptAdviceRsp> AcceptAdvice(AuthHeader header, AcceptAdviceReq acceptAdviceReq)
        {
            // The header and the request body are packed together by PostData, so a null header or
            // request is passed straight into that wrapper.
            PostData<AcceptAdviceReq> postData = new PostData<AcceptAdviceReq>(header, acceptAdviceReq);
            // This submits the acceptance through the same retrying poster as the read-only
            // queries. The retry value used here is the same 3 as the other two calls.
            return HttpPoster.PostWithRetry<AcceptAdviceRsp>(BuildUrl("ToolkitService/AcceptAdvice"), postData.Data(), 3);
        }
        #region 获取某个时间范围内的优化记录

        /// <summary>
        /// [Serializable] only affects formatters that honour it. The query-detail and accept types
        /// below do not carry it. Keep this in mind before binary-serializing or caching those
        /// objects alongside these ones.
        /// </summary>
        [Serializable]
        public class getOperationRecordRequest
        {
            /// <summary>
            /// This wraps the request type under the property name operationRecordRequestType. If
            /// the property is renamed, the serialized field name changes with it.
            /// </summary>
            public OperationRecordRequestType operationRecordRequestType { get; set; }
        }

        [Serializable]
        public class getOperationRecordResponse
        {
            /// <summary>
            /// Here the records are held as a list. The getOperationRecord method above declares
            /// its result with the single OptlogType as the type argument.
            /// </summary>
            public List<OptlogType> optLogTypes { get; set; }
        }

        /// <summary>
        /// The dates are plain strings and are sent as given, with no parsing or format check in
        /// this class. optLevel is a non-nullable int, so leaving it unset sends 0. optTypes and
        /// optContents stay null unless assigned.
        /// </summary>
        [Serializable]
        public class OperationRecordRequestType
        {
            /// <summary>
            /// 需要查询的起始日期
            /// </summary>
            public string startDate { get; set; }

            /// <summary>
            /// 需要查询的结束日期
            /// </summary>
            public string endDate { get; set; }

            /// <summary>
            /// 优化类型数组
            /// </summary>
            public int[] optTypes { get; set; }

            /// <summary>
            /// 优化等级
            /// </summary>
            public int optLevel { get; set; }

            /// <summary>
            /// 优化内容数组(取消合投后已经没有了，直接返回系统即可)
            /// </summary>
            public string[] optContents { get; set; }
        }

        /// <summary>
        /// The ids are non-nullable longs, so a field missing from the response reads as 0. optTime
        /// likewise falls back to DateTime.MinValue. optType and optLevel fall back to 0, which the
        /// list below gives as the default value.
        /// </summary>
        [Serializable]
        public class OptlogType
        {
            /// <summary>
            /// 用户id
            /// </summary>
            public long userId { get; set; }

            /// <summary>
            /// 推广计划id
            /// </summary>
            public long planId { get; set; }

            /// <summary>
            /// 推广单元id
            /// </summary>
            public long unitId { get; set; }

            /// <summary>
            /// 优化时间
            /// </summary>
            public DateTime optTime { get; set; }

            /// <summary>
            /// 优化内容文字描述。
            /// </summary>
            public string optContent { get; set; }

            /// <summary>
            /// 优化类型。
            /// 0.默认值
            /// 1.账户优化
            /// 2.计划优化
            /// 3.单元优化
            /// 4.关键词优化
            /// 5.创意优化
            /// 6.创造计划建议
            /// 7.创造账户建议
            /// 8.创造单元建议
            /// 9.创造关键词建议
            /// 10.创造创意建议
            /// </summary>
            public int optType { get; set; }

            /// <summary>
            /// 优化等级
            /// </summary>
            public int optLevel { get; set; }

            /// <summary>
            /// 优化前的值
            /// </summary>
            public string oldValue { get; set; }

            /// <summary>
            /// 优化后的值
            /// </summary>
            public string newValue { get; set; }

            /// <summary>
            /// 优化对象
            /// </summary>
            public string optObj { get; set; }
        }
        #endregion 获取某个时间范围内的优化记录

        #region 详情页查询

        /// <summary>
        /// condition is optional and may be left null. source is an int with no default other than
        /// 0, so it has to be set explicitly to one of the listed page sources. adviceKey
        /// identifies the advice to fetch; it is the same key the response echoes back.
        /// </summary>
        public class QueryDetailReq
        {
            /// <summary>
            /// optional 查询条件
            /// </summary>
            public DetailQueryCondition condition { get; set; }

            /// <summary>
            /// 页面来源 1-wa_tysj
            /// </summary>
            public int source { get; set; }

            /// <summary>
            /// 建议key
            /// </summary>
            public string adviceKey { get; set; }
        }

        /// <summary>
        /// adviceId and adviceKey here are the values to copy into AcceptAdviceReq when accepting
        /// this advice. The operation codes are not in numeric order of importance; for example, 1
        /// is add, 10 is reject and 1000 is the WeChat action. Match on the exact values rather
        /// than on ranges. The attributes dictionary holds object values, so their runtime types
        /// depend on the deserializer used.
        /// </summary>
        public class QueryDetailRsp
        {
            /// <summary>
            /// 建议类型
            /// </summary>
            public int adviceType { get; set; }

            /// <summary>
            /// 推荐名称（摘要）
            /// </summary>
            public string adviceName { get; set; }

            /// <summary>
            /// 建议描述（描述文案）
            /// </summary>
            public string adviceOutline { get; set; }
            /// <summary>
            /// 推荐逻辑
            /// </summary>
            public string logicDesc { get; set; }

            /// <summary>
            /// 详情页推荐逻辑
            /// </summary>
            public string detailLogicDesc { get; set; }

            /// <summary>
            /// 预期效果
            /// </summary>
            public PredictEffect effect { get; set; }

            /// <summary>
            /// 计划是否有详情页（计划才有详情页，账户没有）
            /// </summary>
            public bool haveDetailPage { get; set; }

            /// <summary>
            /// 建议内容（如创意建议中的创意列表）
            /// </summary>
            public AdviceContent content { get; set; }

            /// <summary>
            /// 可执行的操作，如“一键添加”、“一键传代码”、“一键排除”、“去预览”，前端会根据不同值做展示。 已定义的值：
            /// ADD_ADVICES = 1 【一键添加】添加建议
            /// OPT_WEIXIN = 1000 【一键传代码】优化微信
            /// DEL_ADVICES = 10 【一键拒绝】/【一键排除】拒绝/排除建议
            /// PREVIEW = 9999 【去预览】
            /// </summary>
            public List<int> operations { get; set; }

            /// <summary>
            /// 其它附加属性
            /// </summary>
            public Dictionary<string, object> attributes { get; set; }

            /// <summary>
            /// 详情页需要的一些key-value设
            /// </summary>
            public Dictionary<string, string> settings { get; set; }

            /// <summary>
            /// 计划优化类的numberId
            /// </summary>
            public long adviceId { get; set; }

            /// <summary>
            /// 建议key，用户标识建议的唯一的id
            /// </summary>
            public string adviceKey { get; set; }

        }
        /// <summary>
        /// 详情页请求条件
        /// </summary>
        public class DetailQueryCondition
        {
            /// <summary>
            /// 顺序为 startIndex, pageSize 都从0开始,   比如[20,10] 查手下标20到30的数据
            /// </summary>
            public List<int> limit { get; set; }

            /// <summary>
            /// 排序字段
            /// </summary>
            public string sortField { get; set; }

            /// <summary>
            /// 是否降序
            /// </summary>
            public bool desc { get; set; }

            /// <summary>
            /// 过滤条件，可以为空
            /// </summary>
            public List<FieldFilter> filters { get; set; }
        }

        /// <summary>
        /// 每个字段的过滤条件
        /// </summary>
        public class FieldFilter
        {
            /// <summary>
            /// 要过滤的字段
            /// </summary>
            public string field { get; set; }

            /// <summary>
            /// 操作符，只支持 in/ =/ between
            /// </summary>
            public string op { get; set; }

            /// <summary>
            /// 过滤的条件，如果是in，只需要依次放值进去，如果是between，那就是start和end
            /// </summary>
            public List<string> values { get; set; }
        }

        /// <summary>
        /// PredictEffectKey does not override Equals or GetHashCode, so this dictionary compares
        /// keys by reference. A newly created PredictEffectKey with the same key string will not
        /// find an existing entry. Iterate over the entries, or match on the key string, instead of
        /// indexing with a fresh key object.
        /// </summary>
        public class PredictEffect
        {
            /// <summary>
            /// 一个展示项的效果
            /// </summary>
            public Dictionary<PredictEffectKey, PredictEffectItem> effectMap { get; set; }
        }

        /// <summary>
        /// 指标key，标示影响何种指标
        /// </summary>
        public class PredictEffectKey
        {
            /// <summary>
            /// 指标key，比如 ChangeOfCost 花费环比      CashBack转化率 转化率环比
            /// </summary>
            public string key { get; set; }
        }

        /// <summary>
        /// 预期效果描述
        /// </summary>
        public class PredictEffectItem
        {
            /// <summary>
            /// 效果key
            /// </summary>
            public PredictEffectKey key { get; set; }

            /// <summary>
            /// 预期值
            /// </summary>
            public object value { get; set; }

            /// <summary>
            /// 单位，比如%  元
            /// </summary>
            public PredictEffectUnit unit { get; set; }

            /// <summary>
            /// 描述，比如花费环比
            /// </summary>
            public string desc { get; set; }

            /// <summary>
            /// 参考逻辑
            /// </summary>
            public string logic { get; set; }
        }

        /// <summary>
        /// 单位
        /// </summary>
        public class PredictEffectUnit
        {

            /// <summary>
            /// 单位的字符
            /// </summary>
            public string unit { get; set; }
        }

        /// <summary>
        /// 建议的详情内容
        /// </summary>
        public class AdviceContent
        {
            /// <summary>
            /// 总数
            /// </summary>
            public long totalCount { get; set; }

            /// <summary>
            /// 单条内容（如果是批量的，比如批量创建创意的时候用这个）
            /// </summary>
            public List<CreativeRecommendType> materialList { get; set; }
        }
        #endregion

        #region 采纳建议

        /// <summary>
        /// 采纳请求
        /// </summary>
        public class AcceptAdviceReq
        {
            /// <summary>
            /// 操作类型：1- 一键添加
            /// </summary>
            public int operationType { get; set; }

            /// <summary>
            /// 具体参数，根据不同操纵类型，传递不一样的参数
            /// </summary>
            public AdviceAcceptParam operationParam { get; set; }

            /// <summary>
            /// 页面来源 1-wa_tysj
            /// </summary>
            public int source { get; set; }

            /// <summary>
            /// 建议id
            /// </summary>
            public long adviceId { get; set; }

            /// <summary>
            /// 建议key
            /// </summary>
            public string adviceKey { get; set; }

        }

        /// <summary>
        /// 采纳响应
        /// </summary>
        public class AcceptAdviceRsp
        {
            /// <summary>
            /// 对应的结果内容
            /// </summary>
            public AcceptInfo acceptInfo { get; set; }

            /// <summary>
            /// 建议id
            /// </summary>
            public long adviceId { get; set; }

            /// <summary>
            /// 建议key
            /// </summary>
            public string adviceKey { get; set; }
        }

        /// <summary>
        /// items reuses CreativeRecommendType, the same shape sent in the accept request and
        /// returned in the detail content. Any change to that type affects all three.
        /// </summary>
        public class AcceptInfo
        {
            /// <summary>
            /// 创意推荐结果列表，有多个创意
            /// </summary>
            public List<CreativeRecommendType> items { get; set; }

            /// <summary>
            /// 如果是插件，则提供一个插件下载地址
            /// </summary>
            public string downloadUrl { get; set; }
        }

        /// <summary>
        /// 采纳的参数，现在只支持创意，没有放到联合类型的类型里主要为了序列化方便~ 否则需要自定义序列化
        /// </summary>
        public class AdviceAcceptParam
        {
            /// <summary>
            /// 创意采纳需要的参数
            /// </summary>
            public CreativeRecommendAcceptInfo creativeRecommend { get; set; }
        }

        /// <summary>
        /// 创意采纳需要的参数
        /// </summary>
        public class CreativeRecommendAcceptInfo
        {
            /// <summary>
            /// 数量
            /// </summary>
            public int totalCount { get; set; }

            /// <summary>
            /// 创意
            /// </summary>
            public List<CreativeRecommendType> items { get; set; }

            /// <summary>
            /// 过滤条件
            /// </summary>
            public List<FieldFilter> filters { get; set; }
        }

        /// <summary>
        /// 推荐创意
        /// </summary>
        public class CreativeRecommendType
        {
            /// <summary>
            /// 创意id
            /// </summary>
            public long creativeId { get; set; }

            /// <summary>
            /// 标题
            /// </summary>
            public string title { get; set; }

            /// <summary>
            /// 原标题
            /// </summary>
            public string oldTitle { get; set; }

            /// <summary>
            /// 描述1
            /// </summary>
            public string description1 { get; set; }

            /// <summary>
            /// 描述2
            /// </summary>
            public string description2 { get; set; }

            /// <summary>
            /// 计划id
            /// </summary>
            public long campaignId { get; set; }

            /// <summary>
            /// 计划名称
            /// </summary>
            public string campaignName { get; set; }

            /// <summary>
            /// 单元id
            /// </summary>
            public long adgroupId { get; set; }

            /// <summary>
            /// 单元名称
            /// </summary>
            public string adgroupName { get; set; }

            /// <summary>
            /// 状态
            /// </summary>
            public int status { get; set; }

            /// <summary>
            /// 创意类型
            /// </summary>
            public int adType { get; set; }

            /// <summary>
            /// 计算机显示url
            /// </summary>
            public string pcDisplayUrl { get; set; }

            /// <summary>
            /// 计算机访问url
            /// </summary>
            public string pcDestinationUrl { get; set; }

            /// <summary>
            /// 移动显示url
            /// </summary>
            public string mobileDisplayUrl { get; set; }

            /// <summary>
            /// 移动访问url
            /// </summary>
            public string mobileDestinationUrl { get; set; }

            /// <summary>
            /// 创意展现偏好
            /// </summary>
            public int creativePreference { get; set; }

            /// <summary>
            /// 人群关注卖点
            /// </summary>
            public string crowdAttentionSellPoint { get; set; }

            /// <summary>
            /// 创意md5
            /// </summary>
            public string creativeMd5 { get; set; }

            /// <summary>
            /// 点击量
            /// </summary>
            public long click { get; set; }

            /// <summary>
            /// 点击率
            /// </summary>
            public double ctr { get; set; }

            public long mcId { get; set; }
        }
        #endregion
    }
}
