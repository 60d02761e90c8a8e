/*
 * Declares one part of a nested data class whose auto-properties carry per-item report metrics,
 * some as whole-number counters and some as fractional values. The class has no logic, so every
 * property reads zero until something assigns it, and members declared in other parts of the
 * partial class sit alongside these.
 */
using static QuaveNor.Toutiao.Config;
using System;

namespace QuaveNor.Toutiao.Api
{
    public partial class ReportService : serviceBaisc
    {
        public partial class ReportAdvertiserGetItem
        {
            /// <summary>
            /// Counters from here through ies_music_click are Int64, so they can hold values beyond
            /// the 32-bit range. A zero can mean a real zero or an unassigned property, and the
            /// class cannot tell the two apart.
            /// </summary>
            public Int64 map_search { get; set; }
            public Int64 button { get; set; }
            public Int64 view { get; set; }
            public Int64 qq { get; set; }
            public Int64 lottery { get; set; }
            public Int64 vote { get; set; }
            public Int64 redirect { get; set; }
            public Int64 shopping { get; set; }
            public Int64 consult { get; set; }
            public Int64 wechat { get; set; }
            /// <summary>
            /// phone_confirm is a double, unlike the neighbouring counters, so fractional values
            /// are accepted here.
            /// </summary>
            public double phone_confirm { get; set; }
            public Int64 phone_connect { get; set; }
            public Int64 consult_effective { get; set; }
            public Int64 total_play { get; set; }
            public Int64 valid_play { get; set; }
            public Int64 wifi_play { get; set; }
            public Int64 play_duration_sum { get; set; }
            public Int64 play_25_feed_break { get; set; }
            public Int64 play_50_feed_break { get; set; }
            public Int64 play_75_feed_break { get; set; }
            public Int64 play_100_feed_break { get; set; }
            public Int64 advanced_creative_phone_click { get; set; }
            public Int64 advanced_creative_counsel_click { get; set; }
            public Int64 advanced_creative_form_click { get; set; }
            public Int64 share { get; set; }
            public Int64 comment { get; set; }
            public Int64 like { get; set; }
            public Int64 follow { get; set; }
            public Int64 home_visited { get; set; }
            public Int64 ies_challenge_click { get; set; }
            public Int64 ies_music_click { get; set; }
            /// <summary>
            /// From here the type mixes doubles for per-cost, rate and ctr values with counters. A
            /// double defaults to 0.0, not NaN, so an unset rate reads as zero.
            /// </summary>
            public double interact_per_cost { get; set; }
            public Int64 next_day_open { get; set; }
            public double next_day_open_rate { get; set; }
            public double next_day_open_cost { get; set; }
            public double ctr { get; set; }
            /// <summary>
            /// These counters are 32-bit int, so any value above 2,147,483,647 cannot be stored,
            /// and widening one to Int64 changes its type for every caller that reads it.
            /// </summary>
            public int deep_convert { get; set; }
            public int game_addiction { get; set; }
            public int loan_completion { get; set; }
            public int pre_loan_credit { get; set; }
            public int loan_credit { get; set; }
            public int download { get; set; }
            public int message { get; set; }
            public int coupon { get; set; }
            public int coupon_single_page { get; set; }
            public int redirect_to_shop { get; set; }
            public int poi_collect { get; set; }
            public int poi_address_click { get; set; }
            public int luban_order_cnt { get; set; }
            /// <summary>
            /// Amount and roi values are doubles, so money sums carry binary floating-point
            /// rounding; for example, 0.1 + 0.2 yields 0.30000000000000004.
            /// </summary>
            public double luban_order_stat_amount { get; set; }
            public double luban_order_roi { get; set; }
            public int luban_live_enter_cnt { get; set; }
            /// <summary>
            /// This count is a double, so it can hold fractions, while the live counters around it
            /// are int.
            /// </summary>
            public double live_watch_one_minute_count { get; set; }
            public int luban_live_follow_cnt { get; set; }
            public int live_fans_club_join_cnt { get; set; }
            public int luban_live_comment_cnt { get; set; }
            public int luban_live_share_cnt { get; set; }
            public int luban_live_gift_cnt { get; set; }
            public double luban_live_gift_amount { get; set; }
            public int luban_live_slidecart_click_cnt { get; set; }
        }
    }
}
