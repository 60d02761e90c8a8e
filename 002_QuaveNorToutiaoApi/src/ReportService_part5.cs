/*
 * Defines the request and response shapes for the 趣闻表 report query. A request carries the
 * advertiser, a date range, optional paging, grouping, requested fields, filters and sort order.
 * The response pairs page info with a list of items, each holding dimensions and a metrics block,
 * and none of these types contain logic.
 */
#pragma warning disable CS1591
using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api;

public partial class ReportService
{
    #region 趣闻表

    /// <summary>
    /// fields and filtering start as empty instances, while group_by, paging, post_filtering and
    /// ordering start null.
    /// </summary>
    public class ReportMistyGetReq
    {
        /// <summary>
        /// 广告主ID
        /// </summary>
        public long advertiser_id { get; set; }

        /// <summary>
        /// 起始日期，例如"2018-11-30"表示2018-11-30 00:00:00
        /// </summary>
        public DateTime start_date { get; set; }

        /// <summary>
        /// 结束日期，例如"2018-11-30"表示2018-11-30 23:59:59
        /// </summary>
        public DateTime end_date { get; set; }

        /// <summary>
        /// 请求列表的第几个 page，从第 1 页开始，默认为第 1 页
        /// </summary>
        public int? page { get; set; }

        /// <summary>
        /// 每页返回的列表项个数，默认每页 5 个
        /// </summary>
        public int? page_size { get; set; }

        /// <summary>
        /// ["ROI_TARGET_MATERIAL"] 按设定的维度进行聚合; 非必填, 由metric中聚合类型确定groupby字段。
        /// 1. BASE_METRIC -> ["STAT_GROUP_BY_FIELD_ID"]
        /// 2. METRIC_2D -> ["STAT_GROUP_BY_FIELD_ID", "STAT_GROUP_BY_FIELD_STAT_TIME"]
        /// 3. BASE_METRIC_AND_MISC_INFO -> ["STAT_GROUP_BY_FIELD_ID", "ROI_TARGET_MISC_INFO"]
        /// 4. METRIC_2D_AND_MISC_INFO -> ["STAT_GROUP_BY_FIELD_ID", "STAT_GROUP_BY_FIELD_STAT_TIME", "ROI_TARGET_MISC_INFO"]
        /// </summary>
        public List<string>? group_by { get; set; }

        /// <summary>
        ///返回列表请求的字段,列表内容，收敛在其数组内,具体可选的字段列表参见下录 
        /// </summary>
        public List<string> fields { get; set; } = new List<string>();

        /// <summary>
        /// 过滤条件
        /// </summary>
        public ReportFilter filtering { get; set; } = new ReportFilter();

        /// <summary>
        /// Unlike filtering, post_filtering has no initializer, so it stays null unless set.
        /// </summary>
        public ReportPostFilter? post_filtering { get; set; }

        /// <summary>
        /// 列表输出按指标排序，见METRIC枚举
        /// </summary>
        public string? order_field { get; set; }

        /// <summary>
        /// 列表输出结果排序方式:ASC升序，DESC，降序
        /// </summary>
        public string? order_type { get; set; }
    }

    /// <summary>
    /// A new response starts with an empty list and a fresh PageInfo rather than null.
    /// </summary>
    public class ReportMistyGetRsp
    {
        public PageInfo page_info { get; set; } = new PageInfo();
        public List<ReportMistyGetItem> list { get; set; } = new List<ReportMistyGetItem>();
    }

    public class ReportMistyGetItem
    {
        public Dimensions dimensions { get; set; } = new Dimensions();

        public MistyMetrics metrics { get; set; } = new MistyMetrics();
    }

    public partial class MistyMetrics
    {
        /// <summary>
        /// Every metric is typed as string, unlike the double and long figures in the history item,
        /// so numeric use such as summing cost needs parsing first.
        /// </summary>
        public string show { get; set; }

        public string click { get; set; }

        public string cost { get; set; }

        public string convert { get; set; }

        /// <summary>
        /// convert_rate and convert_cost are also text, and nothing here computes them from
        /// convert, click or cost.
        /// </summary>
        public string convert_rate { get; set; }
        public string convert_cost { get; set; }
        public string ctr { get; set; }
        public string avg_click_cost { get; set; }

    }
    #endregion

}
#pragma warning restore CS1591
