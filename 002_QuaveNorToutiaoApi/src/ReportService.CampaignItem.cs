/*
 * Holds one row of campaign-level report statistics as a plain data object nested inside the
 * partial ReportService class, with no methods and no behaviour of its own. Every member is an
 * auto-implemented public property, so a new instance starts with zero for each number and null
 * for stat_datetime until something assigns them. Counts are long and cost-like figures are
 * double, and nothing here validates, parses or cross-checks values, so each field must be read on
 * its own terms.
 */
namespace QuaveNor.Toutiao.Api
{
    public partial class ReportService : serviceBaisc
    {
		public partial class ReportCampaignGetItem
		{
            /// <summary>
            /// 广告主唯一标识
            /// </summary>
            public long advertiser_id { 
                // Being a long, the identifier holds values beyond the int range; an unset
                // instance reads 0, which cannot be told apart from a real 0.
                get;
                set;
            }


            /// <summary>
            /// 统计日期
            /// </summary>
            public string stat_datetime {
                // Kept as raw text and never parsed here, so any caller that needs a date must
                // parse it and handle null when the property was never assigned.
                get;
                set;
            }

            /// <summary>
            /// 广告展示数
            /// </summary>
            public long show {
                // Ratios are left to callers: with click 5 and show 200, click / show on two longs
                // is integer division and gives 0, while (double)click / show gives 0.025; a show
                // of 0 makes long division throw DivideByZeroException.
                get;
                set;
            }


            /// <summary>
            /// 广告点击数
            /// </summary>
            public long click {
                get;
                set;
            }


            /// <summary>
            /// 广告转化数
            /// </summary>
            public long convert {
                get;
                set;
            }


            /// <summary>
            /// 消耗（不含账户返点）
            /// </summary>
            public double cost {
                // Stored as double, so totals built by adding many rows pick up binary rounding,
                // as 0.1 + 0.2 yields 0.30000000000000004; round or convert to decimal before
                // showing sums of money.
                get;
                set;
            }

            /// <summary>
            /// 激活（应用）
            /// </summary>
            public long active {
                get;
                set;
            }


            /// <summary>
            /// 下载完成（应用）
            /// </summary>
            public long download_finish {
                get;
                set;
            }


            /// <summary>
            /// 下载开始（应用）
            /// </summary>
            public long download_start {
                get;
                set;
            }

            /// <summary>
            /// 点击安装（应用）
            /// </summary>
            public long click_install {
                get;
                set;
            }

            /// <summary>
            /// 安装完成（应用）
            /// </summary>
            public long install_finish {
                get;
                set;
            }

            /// <summary>
            /// 注册（应用）
            /// </summary>
            public long register {
                get;
                set;
            }

            /// <summary>
            /// 付费（应用）
            /// </summary>
            public long pay_count {
                get;
                set;
            }


            /// <summary>
            /// 站内UV（应用）
            /// </summary>
            public long in_app_uv {
                get;
                set;
            }


            /// <summary>
            /// 站内详情UV（应用）
            /// </summary>
            public long in_app_detail_uv {
                get;
                set;
            }


            /// <summary>
            /// 站内加购（应用）
            /// </summary>
            public long in_app_cart {
                get;
                set;
            }

            /// <summary>
            /// 站内下单（应用）
            /// </summary>
            public long in_app_order {
                get;
                set;
            }

            /// <summary>
            /// 站内付费（应用）
            /// </summary>
            public double in_app_pay {
                // Unlike the neighbouring in-app counters, this value is a double, so it can carry
                // fractions while in_app_order cannot.
                get;
                set;
            }

            /// <summary>
            /// 电话拨打（直投）
            /// </summary>
            public long phone {
                get;
                set;
            }

            /// <summary>
            /// 提交表单（直投）
            /// </summary>
            public long form {
                get;
                set;
            }

            /// <summary>
            /// 点击地图（直投）
            /// </summary>
            public long map_search {
                get;
                set;
            }

            /// <summary>
            /// 点击按钮（直投）
            /// </summary>
            public long button {
                get;
                set;
            }

            /// <summary>
            /// 页面访问（直投）
            /// </summary>
            public long view {
                get;
                set;
            }

            /// <summary>
            /// QQ咨询（电商自定义事件）
            /// </summary>
            public long qq {
                get;
                set;
            }

            /// <summary>
            /// 参与抽奖（电商自定义事件）
            /// </summary>
            public long lottery {
                get;
                set;
            }

            /// <summary>
            /// 投票（电商自定义事件）
            /// </summary>
            public long vote {
                get;
                set;
            }

            /// <summary>
            /// 点击落地页（电商自定义事件）
            /// </summary>
            public long redirect {
                get;
                set;
            }

            /// <summary>
            /// 进入店铺（电商自定义事件）
            /// </summary>
            public long shopping {
                get;
                set;
            }

            /// <summary>
            /// 在线咨询（电商自定义事件）
            /// </summary>
            public long consult {
                get;
                set;
            }

            /// <summary>
            /// 添加微信咨询（电商自定义事件）
            /// </summary>
            public long wechat {
                get;
                set;
            }

            /// <summary>
            /// 电话咨询接通量（电商自定义事件）
            /// </summary>
            public double phone_confirm {
                // This value is a double while phone_connect below is a long; any arithmetic
                // mixing them is done in double, so integer-style comparisons should allow for
                // fractional results.
                get;
                set;
            }

            /// <summary>
            /// 总拨打电话咨询量（电商自定义事件）
            /// </summary>
            public long phone_connect {
                get;
                set;
            }

            /// <summary>
            /// 有效咨询（电商自定义事件）
            /// </summary>
            public long consult_effective {
                get;
                set;
            }

            /// <summary>
            /// 视频播放总量（视频）
            /// </summary>
            public long total_play {
                get;
                set;
            }

            /// <summary>
            /// 有效播放（视频）
            /// </summary>
            public long valid_play {
                get;
                set;
            }

            /// <summary>
            /// wifi环境下的播放（视频）
            /// </summary>
            public long wifi_play {
                get;
                set;
            }

            /// <summary>
            /// 播放总时长（视频）
            /// </summary>
            public long play_duration_sum {
                // A single long total rather than an average; the average per play is
                // play_duration_sum divided by total_play, which needs the same double cast and
                // zero guard as the click ratio, and the unit of time is not defined here.
                get;
                set;
            }

            /// <summary>
            /// 播放至25%进度的数量（视频）
            /// </summary>
            public long play_25_feed_break {
                // The four progress counters are independent fields; nothing in this class ties
                // them to total_play or forces the 25, 50, 75 and 100 percent counts to decrease
                // in order.
                get;
                set;
            }

            /// <summary>
            /// 播放至50%进度的数量（视频）
            /// </summary>
            public long play_50_feed_break {
                get;
                set;
            }

            /// <summary>
            /// 播放至75%进度的数量（视频）
            /// </summary>
            public long play_75_feed_break {
                get;
                set;
            }

            /// <summary>
            /// 随视频播放完毕而落地的数量（视频）
            /// </summary>
            public long play_100_feed_break {
                // As with every property here, an unset value reads 0, so a row lacking video data
                // looks the same as one with no plays.
                get;
                set;
            }

        }
	}
}
