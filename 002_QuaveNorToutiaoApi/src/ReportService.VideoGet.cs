/*
 * Plain data holders for a material-level report query: a request carries an advertiser id, a date
 * range, ordering, field selection, paging, grouping and a nested filter. The response is a list
 * of items, and each item pairs a dimensions object with a metrics object. None of these types
 * contain logic. Every member is an auto-property except one field-backed property, so values are
 * only stored and read back, never checked or computed.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ReportService: serviceBaisc
    {
        public partial class MistyMetrics
        {
            /// <summary>
            /// This is the only storage for avg_show_cost. The getter and setter pass it through
            /// unchanged.
            /// </summary>
            private string metricsReserve;
            public string avg_show_cost
            {
                get { return metricsReserve; }
                set { metricsReserve = value; }
            }
        }
        //http://ad.toutiao.com/openapi/doc/index.html#/API接口/质量报表/素材明细数据查询 
        public class ReportVideoGetReq
        {
            /// <summary>
            /// These are non-nullable value types. If never assigned, advertiser_id stays 0 and the
            /// dates stay DateTime.MinValue, so unset cannot be told apart from those values.
            /// </summary>
            public long advertiser_id { get; set; }
            public DateTime start_date { get; set; }
            public DateTime end_date { get; set; }

            /// <summary>
            /// Both are free strings and nothing here limits them to known values.
            /// </summary>
            public string order_field { get; set; }
            public string order_type { get; set; }

            /// <summary>
            /// A null array and an empty array are different values to whatever reads this request.
            /// </summary>
            public string[] fields { get; set; }


            /// <summary>
            /// These are nullable, unlike advertiser_id, so leaving page or page_size unassigned
            /// gives null rather than 0.
            /// </summary>
            public int? page { get; set; }
            public int? page_size { get; set; }
            public string[] group_by { get; set; }

            /// <summary>
            /// This stays null until assigned.
            /// </summary>
            public ReportVideoGetFilter filtering { get; set; }


        }
        public class ReportVideoGetFilter
        {
            /// <summary>
            /// Each id or type list is null until assigned, and no deduplication or range check is
            /// applied.
            /// </summary>
            public long[] campaign_id { get; set; }
            public long[] ad_id { get; set; }
            public long[] creative_id { get; set; }
            public long[] material_id { get; set; }

            public string[] inventory_type { get; set; }
            public string[] image_mode { get; set; }
        }


        public class ReportVideoGetRsp
        {
            /// <summary>
            /// The list is null until assigned, so readers should treat both null and an empty list
            /// as no rows.
            /// </summary>
            public List<ReportVideoGetItem> list { get; set; }
        }

        public class ReportVideoGetItem
        {
            /// <summary>
            /// The dimensions identify the row and the metrics hold its figures.
            /// </summary>
            public ReportVideoGetDimensions dimensions { get; set; }

            /// <summary>
            /// Counts are long and money and rates are double. Derived values such as
            /// valid_play_cost are stored as supplied, not computed: cost 50 with valid_play 200
            /// reads 0.25 only if that value was set. A metric never assigned stays 0, the same as
            /// a real zero.
            /// </summary>
            public ReportVideoGetMetrics metrics { get; set; }


        }

        /// <summary>
        /// Only material_id has a property here, so any other grouping key has no member to hold
        /// it.
        /// </summary>
        public class ReportVideoGetDimensions
        {
            /// <summary>
            /// 素材名称视频过滤条件
            /// </summary>
            public long material_id { get; set; }
        }
        public partial class ReportVideoGetMetrics
        {
            private long messageAction;
            private long report2;

            /// <summary>
            /// 消耗
            /// </summary>
            public double cost { get; set; }


            /// <summary>
            /// 展示数
            /// </summary>
            public long show { get; set; }
            /// <summary>
            /// 平均展示花费
            /// </summary>
            public double avg_show_cost { get; set; }

            /// <summary>
            /// 点击数
            /// </summary>
            public long click { get; set; }

            /// <summary>
            /// 平均点击花费
            /// </summary>
            public double avg_click_cost { get; set; }

            /// <summary>
            /// 点击率
            /// </summary>
            public double ctr { get; set; }

            /// <summary>
            /// 转化数
            /// </summary>
            public long convert { get; set; }

            /// <summary>
            /// 转化成本
            /// </summary>
            public double convert_cost { get; set; }

            /// <summary>
            /// 转化率
            /// </summary>
            public double convert_rate { get; set; }

            /// <summary>
            /// 深度转化数
            /// </summary>
            public long deep_convert { get; set; }

            /// <summary>
            /// 深度转化成本
            /// </summary>
            public double deep_convert_cost { get; set; }

            /// <summary>
            /// 深度转化率
            /// </summary>
            public double deep_convert_rate { get; set; }

            /// <summary>
            /// 总播放次数
            /// </summary>
            public long total_play { get; set; }
            /// <summary>
            /// 有效播放数
            /// </summary>
            public long valid_play { get; set; }

            /// <summary>
            /// 有效播放成本 = 消耗 / 有效播放数
            /// </summary>
            public double valid_play_cost { get; set; }

            /// <summary>
            /// 有效播放率
            /// 有效播放次数/总播放次数
            /// </summary>
            public double valid_play_rate { get; set; }

            /// <summary>
            /// 25%进度播放次数
            /// </summary>
            public long play_25_feed_break { get; set; }

            /// <summary>
            /// 50%进度播放次数
            /// </summary>
            public long play_50_feed_break { get; set; }

            /// <summary>
            /// 75%进度播放次数
            /// </summary>
            public long play_75_feed_break { get; set; }

            /// <summary>
            /// 100%进度播放次数
            /// </summary>
            public long play_100_feed_break { get; set; }

            /// <summary>
            /// 平均播放时长/播放次数，指视频平均播放时长，包含跳出播放。
            /// （播放时长 / 播放次数）单位：秒
            /// </summary>
            public double average_play_time_per_play { get; set; }


            /// <summary>
            /// 分享
            /// </summary>
            public long share { get; set; }

            /// <summary>
            /// 评论
            /// </summary>
            public long comment { get; set; }

            /// <summary>
            /// 赞
            /// </summary>
            public long like { get; set; }

            /// <summary>
            /// 踩
            /// </summary>
            public long dislike { get; set; }

            /// <summary>
            /// 关注
            /// </summary>
            public long follow { get; set; }




        }






    }
}
