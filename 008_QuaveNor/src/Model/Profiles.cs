using System;
using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 巨量DMP-人群包创建(广告主)
    /// </summary>
    public class Profiles
    {
        /// <summary>
        /// 平台行为模型ID
        /// </summary>
        /// <remarks>
        /// 获取可用的平台行为模型ID地址： https://ad.oceanengine.com/open_api/doc/index.html?id=839
        /// </remarks>
        public string BehaviorCode { get; set; }
        /// <summary>
        /// 人群过去N天行为洞察
        /// </summary>
        /// <remarks>
        /// 可多选：90（90天前至 1天前）,30(30天前至 1天前)，7(7天前至 1天前)，14(14天前至 1天前)，3（3天前至 1天前）
        /// </remarks>
        public string Days { get; set; }
        /// <summary>
        /// 母品牌种子人群
        /// </summary>
        public string DpaId { get; set; }
        /// <summary>
        /// 品牌种子人群
        /// </summary>
        public string BrandId { get; set; }
        /// <summary>
        /// 行业种子人群
        /// </summary>
        public string TravelId { get; set; }
        /// <summary>
        /// 投放对象
        /// </summary>
        public ESubject Subject { get; set; }
        /// <summary>
        /// 广告计划ID列表，仅当对象为广告计划时必填， 最大100
        /// </summary>
        public List<long> AdIds { get; set; }
        /// <summary>
        /// 	广告主ID列表，【使用说明广告主ID列表，仅当对象为账户时必填， 最大1000
        /// </summary>
        public List<long> AccountId { get; set; }
        /// <summary>
        /// 	抖音自定义转化
        /// </summary>
        /// <remarks>
        /// 枚举值：根据实际需求填写对应选项
        /// </remarks>
        public EAction Action { get; set; }
        /// <summary>
        /// 非抖音自定义转化ID
        /// </summary>
        public int? Custom { get; set; }
        /// <summary>
        /// 投放开始时间，格式为：2021-01-01
        /// </summary>
        /// <remarks>
        /// StartTime和EndTime的时间范围最长不能超过180天； StartTime和EndTime应同时传入或同时不传。
        /// 都不传时默认取上一天(数据覆盖时间前两者不做校验)
        /// </remarks>
        public string StartTime { get; set; }
        /// <summary>
        /// 投放结束时间，格式为：2021-02-01
        /// </summary>
        /// <remarks>
        /// 投放截至时间与当前日期间隔最大限制不同对象的使用情况：
        /// 1.账号投放端，当投放截至时间为计算当日时，允许传入此值，否则不允许传入，即当日为2021-02-01，投放截至时间传入2021-02-02会报错
        /// 2.计划投放端，当投放截至时间为计算当天时是实时数据，当投放截至时间是计算当天的前一天时是T+1数据，即当日为2021-02-01，投放截至时间传入2021-02-02时数据为截止到2021-02-01 23:59:59的数据，投放截至时间传入2021-02-01时数据为2021-02-01 0点至当前的实时数据
        /// </remarks>
        public string EndTime { get; set; }
        /// <summary>
        /// DMP提供重复出现频次的频次方式
        /// </summary>
        /// <remarks>
        /// 枚举值：如果不传该参数，不限制重复出现频次，支持的方式：
        /// DAY:N天内重复出现
        /// EVER:出现过至少N天。
        /// </remarks>
        public string FrequencyType { get; set; }
        /// <summary>
        /// 在FrequencyType 频次时间段内重复出现的频次
        /// </summary>
        /// <remarks>
        /// 0&lt; FrequencyCount &lt;= (FrequencyType==EVER? 180 : （catch&gt;90?90: catch）)
        /// catch为数据覆盖时间,行为数据为投放在巨量引擎平台产生,固在投放结束时间得到数据覆盖时间
        /// </remarks>
        public long? FrequencyCount { get; set; }
    }
}
