/*
 * Holds one row of summary metrics as a plain mutable object, nested inside the partial
 * ReportService class that derives from serviceBaisc. Each public property reads and writes
 * exactly one private field, with no conversion, validation or cross-field logic, so setting one
 * property never changes another. Counts are typed long or int, and costs, rates and amounts are
 * typed double. Any value never assigned reads as zero, because numeric fields default to zero.
 * Many private field names do not match the property that exposes them, so the property name is
 * the only reliable label for what a value holds.
 */
using Prilarix.Common;
using QuaveNor.Toutiao;

namespace QuaveNor.Toutiao.Api
{
    public partial class ReportService : serviceBaisc
    {
        #region 千川汇总数据
        public partial class ReportCreativeGetItem
        {
            /// <summary>
            /// Each field below is read and written by one property's get and set pair, and a fresh
            /// instance starts with every field at zero.
            /// </summary>
            private long orderCount;
            private long formValue;
            private long cartCount;
            private long buttonValue;
            private long appDownloadCount;
            private long appOpenCount;
            private long activationCount;
            private long retentionCount;
            private long followCount;
            private long shareCount;
            private long commentCount;
            private long likeCount;
            /// <summary>
            /// This double sits among long counts and backs phone_confirm, so a fractional value
            /// such as 2.5 is kept exactly as assigned.
            /// </summary>
            private double costPerClick;
            private long phoneConnectValue;
            private long consultEffectiveValue;
            private long playFinishCount;
            private long playDurationCount;
            private long formCount;
            private long phoneCallCount;
            private long consultCount;
            private long couponCount;
            private long favoriteCount;
            private long play100FeedBreakValue;
            private long advancedCreativePhoneClickValue;
            private long advancedCreativeCounselClickValue;
            private long advancedCreativeFormClickValue;
            private long shareValue;
            private long commentValue;
            private long likeValue;
            private long followValue;
            private long endorseCount;
            private long iesChallengeClickValue;
            private long iesMusicClickValue;
            private double interactPerCostValue;
            private long dealCount;
            private double dealAmount;
            private double nextDayOpenCostValue;
            private double averageOrderValue;
            /// <summary>
            /// Most fields from here on are int, so their properties stop at 2,147,483,647; putting
            /// a long into one needs an explicit cast, which can wrap silently in an unchecked
            /// context.
            /// </summary>
            private int deepConvertValue;
            private int androidCount;
            private int iosCount;
            private int miniAppCount;
            private int browserCount;
            private int downloadValue;
            private int ageGroupCount;
            private int couponValue;
            private int couponSinglePageValue;
            private int carrierCount;
            private int platformCount;
            private int channelCount;
            private int lubanOrderCntValue;
            private double ctr3;
            private double cpm2;
            private int frequencyCount;
            private double conversionRate;
            private int exposureCount;
            private int liveFansClubJoinCntValue;
            private int lubanLiveCommentCntValue;
            private int imageCount;
            private int lubanLiveGiftCntValue;
            /// <summary>
            /// phone is backed by orderCount: setting phone to 5 stores 5 in orderCount, and the
            /// getter returns that 5 unchanged.
            /// </summary>
            public long phone
            {
                get
                {
                    return this.orderCount;
                }
                // The setter accepts any long, including negatives such as -3, with no check and
                // no side effect beyond the one field.
                set
                {
                    this.orderCount = value;
                }
            }

            public long form
            {
                get
                {
                    return this.formValue;
                }
                set
                {
                    this.formValue = value;
                }
            }

            /// <summary>
            /// map_search is stored in cartCount; a rename of either side only has to keep this
            /// getter and setter pointing at the same field.
            /// </summary>
            public long map_search
            {
                get
                {
                    return this.cartCount;
                }
                set
                {
                    this.cartCount = value;
                }
            }

            public long button
            {
                get
                {
                    return this.buttonValue;
                }
                set
                {
                    this.buttonValue = value;
                }
            }

            /// <summary>
            /// view, qq, lottery, vote, redirect, shopping, consult and wechat are backed in order
            /// by appDownloadCount, appOpenCount, activationCount, retentionCount, followCount,
            /// shareCount, commentCount and likeCount.
            /// </summary>
            public long view
            {
                get
                {
                    return this.appDownloadCount;
                }
                set
                {
                    this.appDownloadCount = value;
                }
            }

            public long qq
            {
                get
                {
                    return this.appOpenCount;
                }
                set
                {
                    this.appOpenCount = value;
                }
            }

            public long lottery
            {
                get
                {
                    return this.activationCount;
                }
                set
                {
                    this.activationCount = value;
                }
            }

            public long vote
            {
                get
                {
                    return this.retentionCount;
                }
                set
                {
                    this.retentionCount = value;
                }
            }

            public long redirect
            {
                get
                {
                    return this.followCount;
                }
                set
                {
                    this.followCount = value;
                }
            }

            public long shopping
            {
                get
                {
                    return this.shareCount;
                }
                set
                {
                    this.shareCount = value;
                }
            }

            public long consult
            {
                get
                {
                    return this.commentCount;
                }
                set
                {
                    this.commentCount = value;
                }
            }

            public long wechat
            {
                get
                {
                    return this.likeCount;
                }
                set
                {
                    this.likeCount = value;
                }
            }

            /// <summary>
            /// phone_confirm is a double, unlike phone and phone_connect, so a long assigned here
            /// converts implicitly, while reading it into a long needs a cast that truncates 3.9 to
            /// 3.
            /// </summary>
            public double phone_confirm
            {
                get
                {
                    return this.costPerClick;
                }
                set
                {
                    this.costPerClick = value;
                }
            }

            public long phone_connect
            {
                get
                {
                    return this.phoneConnectValue;
                }
                set
                {
                    this.phoneConnectValue = value;
                }
            }

            public long consult_effective
            {
                get
                {
                    return this.consultEffectiveValue;
                }
                set
                {
                    this.consultEffectiveValue = value;
                }
            }

            /// <summary>
            /// total_play, valid_play, wifi_play, play_duration_sum and the 25, 50 and 75 percent
            /// properties are backed in order by playFinishCount, playDurationCount, formCount,
            /// phoneCallCount, consultCount, couponCount and favoriteCount.
            /// </summary>
            public long total_play
            {
                get
                {
                    return this.playFinishCount;
                }
                set
                {
                    this.playFinishCount = value;
                }
            }

            public long valid_play
            {
                get
                {
                    return this.playDurationCount;
                }
                set
                {
                    this.playDurationCount = value;
                }
            }

            public long wifi_play
            {
                get
                {
                    return this.formCount;
                }
                set
                {
                    this.formCount = value;
                }
            }

            public long play_duration_sum
            {
                get
                {
                    return this.phoneCallCount;
                }
                set
                {
                    this.phoneCallCount = value;
                }
            }

            /// <summary>
            /// No ordering is enforced among the play break properties: play_25_feed_break = 10
            /// with play_50_feed_break = 20 is stored exactly as given.
            /// </summary>
            public long play_25_feed_break
            {
                get
                {
                    return this.consultCount;
                }
                set
                {
                    this.consultCount = value;
                }
            }

            public long play_50_feed_break
            {
                get
                {
                    return this.couponCount;
                }
                set
                {
                    this.couponCount = value;
                }
            }

            public long play_75_feed_break
            {
                get
                {
                    return this.favoriteCount;
                }
                set
                {
                    this.favoriteCount = value;
                }
            }

            /// <summary>
            /// play_100_feed_break has its own field, so it does not share storage with any of the
            /// play properties above it.
            /// </summary>
            public long play_100_feed_break
            {
                get
                {
                    return this.play100FeedBreakValue;
                }
                set
                {
                    this.play100FeedBreakValue = value;
                }
            }

            public long advanced_creative_phone_click
            {
                get
                {
                    return this.advancedCreativePhoneClickValue;
                }
                set
                {
                    this.advancedCreativePhoneClickValue = value;
                }
            }

            public long advanced_creative_counsel_click
            {
                get
                {
                    return this.advancedCreativeCounselClickValue;
                }
                set
                {
                    this.advancedCreativeCounselClickValue = value;
                }
            }

            public long advanced_creative_form_click
            {
                get
                {
                    return this.advancedCreativeFormClickValue;
                }
                set
                {
                    this.advancedCreativeFormClickValue = value;
                }
            }

            /// <summary>
            /// share, comment, like and follow use their own fields, separate from shareCount,
            /// commentCount, likeCount and followCount; writing share = 4 leaves shopping at its
            /// previous value.
            /// </summary>
            public long share
            {
                get
                {
                    return this.shareValue;
                }
                set
                {
                    this.shareValue = value;
                }
            }

            public long comment
            {
                get
                {
                    return this.commentValue;
                }
                set
                {
                    this.commentValue = value;
                }
            }

            public long like
            {
                get
                {
                    return this.likeValue;
                }
                set
                {
                    this.likeValue = value;
                }
            }

            public long follow
            {
                get
                {
                    return this.followValue;
                }
                set
                {
                    this.followValue = value;
                }
            }

            /// <summary>
            /// home_visited is backed by endorseCount.
            /// </summary>
            public long home_visited
            {
                get
                {
                    return this.endorseCount;
                }
                set
                {
                    this.endorseCount = value;
                }
            }

            public long ies_challenge_click
            {
                get
                {
                    return this.iesChallengeClickValue;
                }
                set
                {
                    this.iesChallengeClickValue = value;
                }
            }

            public long ies_music_click
            {
                get
                {
                    return this.iesMusicClickValue;
                }
                set
                {
                    this.iesMusicClickValue = value;
                }
            }

            /// <summary>
            /// interact_per_cost holds whatever double is assigned and is not derived from like,
            /// comment or any cost here, so no division, and no division by zero, happens in this
            /// class.
            /// </summary>
            public double interact_per_cost
            {
                get
                {
                    return this.interactPerCostValue;
                }
                set
                {
                    this.interactPerCostValue = value;
                }
            }

            /// <summary>
            /// next_day_open is stored in dealCount as a long.
            /// </summary>
            public long next_day_open
            {
                get
                {
                    return this.dealCount;
                }
                set
                {
                    this.dealCount = value;
                }
            }

            /// <summary>
            /// next_day_open_rate lives in dealAmount and is independent of next_day_open: setting
            /// next_day_open to 40 leaves the rate at 0.0 until it is assigned itself.
            /// </summary>
            public double next_day_open_rate
            {
                get
                {
                    return this.dealAmount;
                }
                set
                {
                    this.dealAmount = value;
                }
            }

            /// <summary>
            /// next_day_open_cost is likewise a stored double, not computed from the two properties
            /// above.
            /// </summary>
            public double next_day_open_cost
            {
                get
                {
                    return this.nextDayOpenCostValue;
                }
                set
                {
                    this.nextDayOpenCostValue = value;
                }
            }

            /// <summary>
            /// ctr is kept in averageOrderValue with no range check, so values such as 1.5 or -1
            /// are stored unchanged.
            /// </summary>
            public double ctr
            {
                get
                {
                    return this.averageOrderValue;
                }
                set
                {
                    this.averageOrderValue = value;
                }
            }

            /// <summary>
            /// deep_convert is the first int property; assigning a long value here does not compile
            /// without a cast.
            /// </summary>
            public int deep_convert
            {
                get
                {
                    return this.deepConvertValue;
                }
                set
                {
                    this.deepConvertValue = value;
                }
            }

            /// <summary>
            /// game_addiction, loan_completion, pre_loan_credit and loan_credit are backed in order
            /// by androidCount, iosCount, miniAppCount and browserCount.
            /// </summary>
            public int game_addiction
            {
                get
                {
                    return this.androidCount;
                }
                set
                {
                    this.androidCount = value;
                }
            }

            public int loan_completion
            {
                get
                {
                    return this.iosCount;
                }
                set
                {
                    this.iosCount = value;
                }
            }

            public int pre_loan_credit
            {
                get
                {
                    return this.miniAppCount;
                }
                set
                {
                    this.miniAppCount = value;
                }
            }

            public int loan_credit
            {
                get
                {
                    return this.browserCount;
                }
                set
                {
                    this.browserCount = value;
                }
            }

            public int download
            {
                get
                {
                    return this.downloadValue;
                }
                set
                {
                    this.downloadValue = value;
                }
            }

            /// <summary>
            /// message is stored in ageGroupCount.
            /// </summary>
            public int message
            {
                get
                {
                    return this.ageGroupCount;
                }
                set
                {
                    this.ageGroupCount = value;
                }
            }

            /// <summary>
            /// coupon and coupon_single_page each keep their own int, so one never updates the
            /// other.
            /// </summary>
            public int coupon
            {
                get
                {
                    return this.couponValue;
                }
                set
                {
                    this.couponValue = value;
                }
            }

            public int coupon_single_page
            {
                get
                {
                    return this.couponSinglePageValue;
                }
                set
                {
                    this.couponSinglePageValue = value;
                }
            }

            /// <summary>
            /// redirect_to_shop, poi_collect and poi_address_click are backed in order by
            /// carrierCount, platformCount and channelCount.
            /// </summary>
            public int redirect_to_shop
            {
                get
                {
                    return this.carrierCount;
                }
                set
                {
                    this.carrierCount = value;
                }
            }

            public int poi_collect
            {
                get
                {
                    return this.platformCount;
                }
                set
                {
                    this.platformCount = value;
                }
            }

            public int poi_address_click
            {
                get
                {
                    return this.channelCount;
                }
                set
                {
                    this.channelCount = value;
                }
            }

            /// <summary>
            /// luban_order_cnt is an int, while the order amount and ROI that follow are doubles,
            /// so mixing them in arithmetic promotes the count to double.
            /// </summary>
            public int luban_order_cnt
            {
                get
                {
                    return this.lubanOrderCntValue;
                }
                set
                {
                    this.lubanOrderCntValue = value;
                }
            }

            /// <summary>
            /// luban_order_stat_amount is stored in ctr3.
            /// </summary>
            public double luban_order_stat_amount
            {
                get
                {
                    return this.ctr3;
                }
                set
                {
                    this.ctr3 = value;
                }
            }

            /// <summary>
            /// luban_order_roi is stored in cpm2 and is not calculated from the order amount; with
            /// an amount of 300.0 and no assignment here it still reads 0.0.
            /// </summary>
            public double luban_order_roi
            {
                get
                {
                    return this.cpm2;
                }
                set
                {
                    this.cpm2 = value;
                }
            }

            /// <summary>
            /// luban_live_enter_cnt is stored in frequencyCount.
            /// </summary>
            public int luban_live_enter_cnt
            {
                get
                {
                    return this.frequencyCount;
                }
                set
                {
                    this.frequencyCount = value;
                }
            }

            /// <summary>
            /// live_watch_one_minute_count is typed double and backed by conversionRate, so an
            /// integer 7 assigned here is kept as 7.0.
            /// </summary>
            public double live_watch_one_minute_count
            {
                get
                {
                    return this.conversionRate;
                }
                set
                {
                    this.conversionRate = value;
                }
            }

            /// <summary>
            /// luban_live_follow_cnt is stored in exposureCount.
            /// </summary>
            public int luban_live_follow_cnt
            {
                get
                {
                    return this.exposureCount;
                }
                set
                {
                    this.exposureCount = value;
                }
            }

            /// <summary>
            /// live_fans_club_join_cnt and luban_live_comment_cnt each use a field of their own.
            /// </summary>
            public int live_fans_club_join_cnt
            {
                get
                {
                    return this.liveFansClubJoinCntValue;
                }
                set
                {
                    this.liveFansClubJoinCntValue = value;
                }
            }

            public int luban_live_comment_cnt
            {
                get
                {
                    return this.lubanLiveCommentCntValue;
                }
                set
                {
                    this.lubanLiveCommentCntValue = value;
                }
            }

            /// <summary>
            /// luban_live_share_cnt is stored in imageCount.
            /// </summary>
            public int luban_live_share_cnt
            {
                get
                {
                    return this.imageCount;
                }
                set
                {
                    this.imageCount = value;
                }
            }

            /// <summary>
            /// luban_live_gift_cnt is the last property. The class declares no constructor, so an
            /// instance created with new reads zero on every metric until each property is set.
            /// </summary>
            public int luban_live_gift_cnt
            {
                get
                {
                    return this.lubanLiveGiftCntValue;
                }
                set
                {
                    this.lubanLiveGiftCntValue = value;
                }
            }
        }
        #endregion
    }
}
