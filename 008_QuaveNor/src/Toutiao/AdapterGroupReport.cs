/*
 * Turns one campaign-level report row, a ReportCampaignGetItem handed to the base adapter by the
 * constructor, into a GroupTtReport model. Nearly every property is a read-only getter that
 * re-reads a field of the inherited Value each time it is accessed, sometimes narrowing it to int
 * on the way. AccountId is the only value held by the adapter itself, because no getter takes it
 * from Value. Callers construct the adapter, assign AccountId, and then call ToModel, which reads
 * each getter once and copies the results into a fresh model. Nothing is cached, so every ToModel
 * call reflects Value and AccountId as they stand at that moment.
 */
using System;

using QuaveNor.Toutiao.Api;
using static QuaveNor.Toutiao.Api.ReportService;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Model;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Satisfies IBasicAdapter&lt;GroupTtReport&gt; through ToModel, the one method below that
    /// builds that model type; every other member only exposes a single field of the wrapped row.
    /// </summary>
    public class AdapterGroupReport : BasicAdapterToutiao<ReportCampaignGetItem>, IBasicAdapter<GroupTtReport>
    {
        /// <summary>
        /// Backing store for AccountId. It starts at 0, and only the setter below assigns it, so a
        /// model built before the setter runs carries AccountId 0.
        /// </summary>
        long _accountId;
        /// <summary>
        /// Passes the row straight to the base constructor and does no checking or copying here. A
        /// null index reaches the base unchanged, and whether that fails depends on the base.
        /// AccountId is not among the arguments, which is why it needs its own setter.
        /// </summary>
        public AdapterGroupReport(ReportCampaignGetItem index) : base(index)
        {
        }

        /// <summary>
        /// The group identity comes from the row's campaign_id, and GroupName below comes from
        /// campaign_name, so the group an adapter reports is whatever campaign the row names.
        /// </summary>
        public long GroupId
        {
            get
            {
                return Value.campaign_id;
            }
        }

        public string GroupName
        {
            get
            {
                return Value.campaign_name;
            }
        }

        /// <summary>
        /// The only settable property. Callers must assign it between construction and ToModel,
        /// because ToModel copies whatever _accountId holds when it runs, and the default is 0.
        /// </summary>
        public long AccountId
        {
            get { return _accountId; }
            set { _accountId = value; }
        }

        /// <summary>
        /// Converted on every read instead of once. ToModel therefore runs the conversion once per
        /// call, and whatever MyConvert.ToDateTime does with an empty or malformed stat_datetime
        /// shows up here and, through ToModel, in the built model.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return MyConvert.ToDateTime(Value.stat_datetime);
            }
        }

        /// <summary>
        /// The explicit (int) conversion narrows the show field. In the default unchecked context,
        /// a 64-bit value above int.MaxValue wraps: 2147483648 becomes -2147483648. A floating
        /// value is truncated toward zero: 12.9 becomes 12. Every getter below that casts to int
        /// shares this rule.
        /// </summary>
        public int Display
        {
            get
            {
                return (int)Value.show;
            }
        }

        /// <summary>
        /// Same narrowing as Display. Click, Display and Ctr are read independently, so nothing
        /// ties them together here.
        /// </summary>
        public int Click
        {
            get
            {
                return (int)Value.click;
            }
        }

        /// <summary>
        /// Returned with no explicit conversion, so the cost field must already be implicitly
        /// convertible to double, and any fractional part passes through intact.
        /// </summary>
        public double Cost
        {
            get
            {
                return Value.cost;
            }
        }

        /// <summary>
        /// Passed through exactly as the row holds it. The adapter never derives it from Click and
        /// Display, so after int narrowing of those two it need not equal their ratio.
        /// </summary>
        public double Ctr
        {
            get
            {
                return Value.ctr;
            }
        }

        /// <summary>
        /// Kept as long, unlike most counts in this class, so it carries no narrowing risk, and
        /// ToModel hands the full-width value to the model.
        /// </summary>
        public long Conv
        {
            get
            {
                return Value.convert;
            }
        }

        /// <summary>
        /// No cast here, so deep_convert is already implicitly convertible to int. The getters
        /// written without a cast, such as GameAddiction, the loan fields and Download, therefore
        /// cannot wrap the way the cast ones can.
        /// </summary>
        public int DeepConv
        {
            get
            {
                return Value.deep_convert;
            }
        }

        /// <summary>
        /// DownloadStart, DownloadFinish, ClickInstall and InstallFinish each read their own field.
        /// No ordering between them, such as finish not exceeding start, is checked or enforced
        /// here.
        /// </summary>
        public int DownloadStart
        {
            get
            {
                return (int)Value.download_start;
            }
        }

        public int DownloadFinish
        {
            get
            {
                return (int)Value.download_finish;
            }
        }

        public int ClickInstall
        {
            get
            {
                return (int)Value.click_install;
            }
        }

        public int InstallFinish
        {
            get
            {
                return (int)Value.install_finish;
            }
        }

        /// <summary>
        /// Returned as long like Conv, so it is the second count that skips int narrowing.
        /// </summary>
        public long Active
        {
            get
            {
                return Value.active;
            }
        }

        public int Register
        {
            get
            {
                return (int)Value.register;
            }
        }

        public int NextDayOpen
        {
            get
            {
                return (int)Value.next_day_open;
            }
        }

        /// <summary>
        /// This getter and the three loan getters below are uncast, so their row fields already fit
        /// int exactly.
        /// </summary>
        public int GameAddiction
        {
            get
            {
                return Value.game_addiction;
            }
        }

        public int PayCount
        {
            get
            {
                return (int)Value.pay_count;
            }
        }

        public int LoanCompletion
        {
            get
            {
                return Value.loan_completion;
            }
        }

        public int PreLoanCredit
        {
            get
            {
                return Value.pre_loan_credit;
            }
        }

        public int LoanCredit
        {
            get
            {
                return Value.loan_credit;
            }
        }

        /// <summary>
        /// InAppUv through InAppOrder all narrow with (int), so each one follows the
        /// wrap-or-truncate rule described at Display.
        /// </summary>
        public int InAppUv
        {
            get
            {
                return (int)Value.in_app_uv;
            }
        }

        public int InAppDetailUv
        {
            get
            {
                return (int)Value.in_app_detail_uv;
            }
        }

        public int InAppCart
        {
            get
            {
                return (int)Value.in_app_cart;
            }
        }

        public int InAppPay
        {
            get
            {
                return (int)Value.in_app_pay;
            }
        }

        public int InAppOrder
        {
            get
            {
                return (int)Value.in_app_order;
            }
        }

        /// <summary>
        /// The contact and interaction counts from Phone through ConsultEffective mix cast and
        /// uncast reads. Download and Message are the uncast ones, so their fields already have an
        /// int-compatible type.
        /// </summary>
        public int Phone
        {
            get
            {
                return (int)Value.phone;
            }
        }

        public int Form
        {
            get
            {
                return (int)Value.form;
            }
        }

        public int MapSearch
        {
            get
            {
                return (int)Value.map_search;
            }
        }

        public int Button
        {
            get
            {
                return (int)Value.button;
            }
        }

        public int View
        {
            get
            {
                return (int)Value.view;
            }
        }

        /// <summary>
        /// Unlike its neighbours, Download returns its field with no cast. Changing the field to a
        /// wider type would stop this line compiling rather than silently wrapping.
        /// </summary>
        public int Download
        {
            get
            {
                return Value.download;
            }
        }

        public int Qq
        {
            get
            {
                return (int)Value.qq;
            }
        }

        public int Lottery
        {
            get
            {
                return (int)Value.lottery;
            }
        }

        public int Vote
        {
            get
            {
                return (int)Value.vote;
            }
        }

        public int Message
        {
            get
            {
                return Value.message;
            }
        }

        public int Redirect
        {
            get
            {
                return (int)Value.redirect;
            }
        }

        public int Shopping
        {
            get
            {
                return (int)Value.shopping;
            }
        }

        public int Consult
        {
            get
            {
                return (int)Value.consult;
            }
        }

        public int Wechat
        {
            get
            {
                return (int)Value.wechat;
            }
        }

        public int PhoneConfirm
        {
            get
            {
                return (int)Value.phone_confirm;
            }
        }

        public int PhoneConnect
        {
            get
            {
                return (int)Value.phone_connect;
            }
        }

        public int ConsultEffective
        {
            get
            {
                return (int)Value.consult_effective;
            }
        }

        /// <summary>
        /// Coupon and CouponSinglePage are read without a cast, so both fields already convert to
        /// int implicitly.
        /// </summary>
        public int Coupon
        {
            get
            {
                return Value.coupon;
            }
        }

        public int CouponSinglePage
        {
            get
            {
                return Value.coupon_single_page;
            }
        }

        /// <summary>
        /// The total_play field is narrowed with (int). ValidPlay and the play-break counts below
        /// are separate fields, so none of them is derived from this total.
        /// </summary>
        public int TotalPlay
        {
            get
            {
                return (int)Value.total_play;
            }
        }

        /// <summary>
        /// The name is spelled this way both here and on GroupTtReport. Renaming it means changing
        /// both sides of its assignment in ToModel.
        /// </summary>
        public int RedirecToShop
        {
            get
            {
                return Value.redirect_to_shop;
            }
        }

        public int PoiCollect
        {
            get
            {
                return Value.poi_collect;
            }
        }

        public int PoiAddressClick
        {
            get
            {
                return Value.poi_address_click;
            }
        }

        /// <summary>
        /// The Luban counts from LubanOrderCnt through LubanLiveClickProductCnt are uncast ints.
        /// LiveWatchOneMinuteCount and LubanLivePayOrderCount are the cast exceptions among them.
        /// </summary>
        public int LubanOrderCnt
        {
            get
            {
                return Value.luban_order_cnt;
            }
        }

        public int LubanLiveEnterCnt
        {
            get
            {
                return Value.luban_live_enter_cnt;
            }
        }

        /// <summary>
        /// Passed through as double. It is not recomputed from LubanOrderStatAmount or Cost, so it
        /// reflects the row as delivered.
        /// </summary>
        public double LubanOrderRoi
        {
            get
            {
                return Value.luban_order_roi;
            }
        }


        public double LubanOrderStatAmount
        {
            get
            {
                return Value.luban_order_stat_amount;
            }
        }

        /// <summary>
        /// The one-minute watch count is narrowed with (int), unlike most of its Luban neighbours.
        /// </summary>
        public int LiveWatchOneMinuteCount
        {
            get
            {
                return (int)Value.live_watch_one_minute_count;
            }
        }

        public int LubanLiveFollowCnt
        {
            get
            {
                return Value.luban_live_follow_cnt;
            }
        }

        public int LiveFansClubJoinCnt
        {
            get
            {
                return Value.live_fans_club_join_cnt;
            }
        }

        public int LubanLiveCommentCnt
        {
            get
            {
                return Value.luban_live_comment_cnt;
            }
        }

        public int LubanLiveShareCnt
        {
            get
            {
                return Value.luban_live_share_cnt;
            }
        }

        public int LubanLiveGiftCnt
        {
            get
            {
                return Value.luban_live_gift_cnt;
            }
        }


        /// <summary>
        /// Gift amounts stay double. LubanLiveGiftCnt above is a separate count field, not a value
        /// derived from this amount.
        /// </summary>
        public double LubanLiveGiftAmount
        {
            get
            {
                return Value.luban_live_gift_amount;
            }
        }

        public int LubanLiveSlidecartClickCnt
        {
            get
            {
                return Value.luban_live_slidecart_click_cnt;
            }
        }

        public int LubanLiveClickProductCnt
        {
            get
            {
                return Value.luban_live_click_product_cnt;
            }
        }

        /// <summary>
        /// The pay-order count is cast to int, while LubanLivePayOrderStatCost below is passed
        /// through as double unchanged.
        /// </summary>
        public int LubanLivePayOrderCount
        {
            get
            {
                return (int)Value.luban_live_pay_order_count;
            }
        }

        public double LubanLivePayOrderStatCost
        {
            get
            {
                return Value.luban_live_pay_order_stat_cost;
            }
        }

        public int WechatLoginCount
        {
            get
            {
                return (int)Value.wechat_login_count;
            }
        }

        /// <summary>
        /// The 30-day attribution counts are separate row fields from the plain WeChat counts
        /// around them. The adapter returns both kinds and never adds or compares them.
        /// </summary>
        public int AttributionWechatLogin30dCount
        {
            get
            {
                return (int)Value.attribution_wechat_login_30d_count;
            }
        }

        public int WechatFirstPayCount
        {
            get
            {
                return (int)Value.wechat_first_pay_count;
            }
        }

        public int AttributionWechatFirstPay30dCount
        {
            get
            {
                return (int)Value.attribution_wechat_first_pay_30d_count;
            }
        }

        /// <summary>
        /// Both WeChat pay amounts stay double, so cents are kept, while the WeChat counts beside
        /// them are narrowed to int.
        /// </summary>
        public double WechatPayAmount
        {
            get
            {
                return Value.wechat_pay_amount;
            }
        }

        public double AttributionWechatPay30dAmount
        {
            get
            {
                return Value.attribution_wechat_pay_30d_amount;
            }
        }

        /// <summary>
        /// Read without a cast, so phone_effective already converts to int implicitly.
        /// </summary>
        public int PhoneEffective
        {
            get
            {
                return Value.phone_effective;
            }
        }



        /// <summary>
        /// ValidPlay and the four play-break counts at 25, 50, 75 and 100 each come from their own
        /// field. Nothing here requires the later checkpoints to be smaller than the earlier ones.
        /// </summary>
        public int ValidPlay
        {
            get
            {
                return (int)Value.valid_play;
            }
        }

        public int Play25FeedBreak
        {
            get
            {
                return (int)Value.play_25_feed_break;
            }
        }

        public int Play50FeedBreak
        {
            get
            {
                return (int)Value.play_50_feed_break;
            }
        }

        public int Play75FeedBreak
        {
            get
            {
                return (int)Value.play_75_feed_break;
            }
        }

        public int Play100FeedBreak
        {
            get
            {
                return (int)Value.play_100_feed_break;
            }
        }

        /// <summary>
        /// Cast to int, so if the field is floating, an average such as 3.7 becomes 3. It is never
        /// recomputed from PlayDurationSum and TotalPlay.
        /// </summary>
        public int AveragePlayTimePerPlay
        {
            get
            {
                return (int)Value.average_play_time_per_play;
            }
        }

        public int WifiPlay
        {
            get
            {
                return (int)Value.wifi_play;
            }
        }

        /// <summary>
        /// A duration sum grows faster than a count, so if its field is wider than int, this cast
        /// is the one most likely to wrap past int.MaxValue into a negative number.
        /// </summary>
        public int PlayDurationSum
        {
            get
            {
                return (int)Value.play_duration_sum;
            }
        }

        /// <summary>
        /// The advanced-creative phone, counsel and form click counts are narrowed with (int).
        /// CouponAddition and FormSubmit below read their fields directly.
        /// </summary>
        public int AdvancedCreativePhoneClick
        {
            get
            {
                return (int)Value.advanced_creative_phone_click;
            }
        }

        public int AdvancedCreativeCounselClick
        {
            get
            {
                return (int)Value.advanced_creative_counsel_click;
            }
        }

        public int AdvancedCreativeFormClick
        {
            get
            {
                return (int)Value.advanced_creative_form_click;
            }
        }

        public int AdvancedCreativeCouponAddition
        {
            get
            {
                return Value.advanced_creative_coupon_addition;
            }
        }

        public int AdvancedCreativeFormSubmit
        {
            get
            {
                return Value.advanced_creative_form_submit;
            }
        }

        /// <summary>
        /// Read without a cast. CardShow is assigned in ToModel apart from the block of social
        /// counts that follows.
        /// </summary>
        public int CardShow
        {
            get
            {
                return Value.card_show;
            }
        }

        /// <summary>
        /// Share through IesMusicClick are all narrowed with (int), so each follows the unchecked
        /// wrap-or-truncate rule.
        /// </summary>
        public int Share
        {
            get
            {
                return (int)Value.share;
            }
        }

        public int Comment
        {
            get
            {
                return (int)Value.comment;
            }
        }

        public int Like
        {
            get
            {
                return (int)Value.like;
            }
        }

        public int Follow
        {
            get
            {
                return (int)Value.follow;
            }
        }

        public int HomeVisited
        {
            get
            {
                return (int)Value.home_visited;
            }
        }

        public int IesChallengeClick
        {
            get
            {
                return (int)Value.ies_challenge_click;
            }
        }

        public int IesMusicClick
        {
            get
            {
                return (int)Value.ies_music_click;
            }
        }

        /// <summary>
        /// LocationClick, MessageAction and the click counts that follow it, through ClickCallDy,
        /// are uncast. Their fields therefore already fit int without loss.
        /// </summary>
        public int LocationClick
        {
            get
            {
                return Value.location_click;
            }
        }

        public int MessageAction
        {
            get
            {
                return Value.message_action;
            }
        }

        public int ClickLandingPage
        {
            get
            {
                return Value.click_landing_page;
            }
        }

        public int ClickShopwindow
        {
            get
            {
                return Value.click_shopwindow;
            }
        }

        public int ClickWebsite
        {
            get
            {
                return Value.click_website;
            }
        }

        public int ClickDownload
        {
            get
            {
                return Value.click_download;
            }
        }

        public int ClickCallDy
        {
            get
            {
                return Value.click_call_dy;
            }
        }


        /// <summary>
        /// The five counts from SubmitCertificationCount through CommuteFirstPayCount are each
        /// narrowed with (int) and are the last members ToModel copies.
        /// </summary>
        public int SubmitCertificationCount
        {
            get
            {
                return (int)Value.submit_certification_count;
            }
        }
        public int ApprovalCount
        {
            get
            {
                return (int)Value.approval_count;
            }
        }
        public int FirstOrderCount
        {
            get
            {
                return (int)Value.first_order_count;
            }
        }
        public int FirstRentalOrderCount
        {
            get
            {
                return (int)Value.first_rental_order_count;
            }
        }
        public int CommuteFirstPayCount
        {
            get
            {
                return (int)Value.commute_first_pay_count;
            }
        }


        /// <summary>
        /// Builds a new GroupTtReport on every call and keeps no reference to it, so two calls give
        /// two independent models. If any getter throws during the build, for example the date
        /// conversion, no model is returned.
        /// </summary>
        public GroupTtReport ToModel()
        {
            // The initializer evaluates each right-hand getter in the order written, so AccountId
            // is read first and Date's conversion runs fourth. A new model member needs both a
            // getter above and a line here; otherwise it keeps whatever value GroupTtReport gives
            // it on construction.
            return new GroupTtReport()
            {
                AccountId = this.AccountId,
                GroupId = this.GroupId,
                GroupName = this.GroupName,
                Date = this.Date,
                Display = this.Display,
                Click = this.Click,
                Cost = this.Cost,
                Conv = this.Conv,
                DeepConv = this.DeepConv,
                DownloadStart = this.DownloadStart,
                DownloadFinish = this.DownloadFinish,
                ClickInstall = this.ClickInstall,
                InstallFinish = this.InstallFinish,
                Active = this.Active,
                Register = this.Register,
                NextDayOpen = this.NextDayOpen,
                GameAddiction = this.GameAddiction,
                PayCount = this.PayCount,
                LoanCompletion = this.LoanCompletion,
                PreLoanCredit = this.PreLoanCredit,
                LoanCredit = this.LoanCredit,
                InAppUv = this.InAppUv,
                InAppDetailUv = this.InAppDetailUv,
                InAppCart = this.InAppCart,
                InAppPay = this.InAppPay,
                InAppOrder = this.InAppOrder,
                Phone = this.Phone,
                Form = this.Form,
                MapSearch = this.MapSearch,
                Button = this.Button,
                View = this.View,
                Download = this.Download,
                Qq = this.Qq,
                Lottery = this.Lottery,
                Vote = this.Vote,
                Message = this.Message,
                Redirect = this.Redirect,
                Shopping = this.Shopping,
                Consult = this.Consult,
                Wechat = this.Wechat,
                PhoneConfirm = this.PhoneConfirm,
                PhoneConnect = this.PhoneConnect,
                ConsultEffective = this.ConsultEffective,
                Coupon = this.Coupon,
                CouponSinglePage = this.CouponSinglePage,
                TotalPlay = this.TotalPlay,
                ValidPlay = this.ValidPlay,
                Play25FeedBreak = this.Play25FeedBreak,
                Play50FeedBreak = this.Play50FeedBreak,
                Play75FeedBreak = this.Play75FeedBreak,
                Play100FeedBreak = this.Play100FeedBreak,
                AveragePlayTimePerPlay = this.AveragePlayTimePerPlay,
                WifiPlay = this.WifiPlay,
                PlayDurationSum = this.PlayDurationSum,
                AdvancedCreativePhoneClick = this.AdvancedCreativePhoneClick,
                AdvancedCreativeCounselClick = this.AdvancedCreativeCounselClick,
                AdvancedCreativeFormClick = this.AdvancedCreativeFormClick,
                AdvancedCreativeCouponAddition = this.AdvancedCreativeCouponAddition,

                Share = this.Share,
                Comment = this.Comment,
                Like = this.Like,
                Follow = this.Follow,
                HomeVisited = this.HomeVisited,
                IesChallengeClick = this.IesChallengeClick,
                IesMusicClick = this.IesMusicClick,
                LocationClick = this.LocationClick,
                RedirecToShop = this.RedirecToShop,
                PoiCollect = this.PoiCollect,
                PoiAddressClick = this.PoiAddressClick,
                LubanOrderCnt = this.LubanOrderCnt,
                LubanLiveEnterCnt = this.LubanLiveEnterCnt,
                LubanOrderRoi = this.LubanOrderRoi,
                LubanOrderStatAmount = this.LubanOrderStatAmount,
                LiveWatchOneMinuteCount = this.LiveWatchOneMinuteCount,
                LubanLiveFollowCnt = this.LubanLiveFollowCnt,
                LiveFansClubJoinCnt = this.LiveFansClubJoinCnt,
                LubanLiveCommentCnt = this.LubanLiveCommentCnt,
                LubanLiveShareCnt = this.LubanLiveShareCnt,
                LubanLiveGiftCnt = this.LubanLiveGiftCnt,
                LubanLiveGiftAmount = this.LubanLiveGiftAmount,
                LubanLiveSlidecartClickCnt = this.LubanLiveSlidecartClickCnt,
                LubanLiveClickProductCnt = this.LubanLiveClickProductCnt,
                LubanLivePayOrderCount = this.LubanLivePayOrderCount,
                LubanLivePayOrderStatCost = this.LubanLivePayOrderStatCost,
                WechatLoginCount = this.WechatLoginCount,
                AttributionWechatLogin30dCount = this.AttributionWechatLogin30dCount,
                WechatFirstPayCount = this.WechatFirstPayCount,
                AttributionWechatFirstPay30dCount = this.AttributionWechatFirstPay30dCount,
                WechatPayAmount = this.WechatPayAmount,
                AttributionWechatPay30dAmount = this.AttributionWechatPay30dAmount,
                PhoneEffective = this.PhoneEffective,


                AdvancedCreativeFormSubmit = this.AdvancedCreativeFormSubmit,
                CardShow = this.CardShow,
                MessageAction = this.MessageAction,
                ClickLandingPage = this.ClickLandingPage,
                ClickShopwindow = this.ClickShopwindow,
                ClickWebsite = this.ClickWebsite,
                ClickDownload = this.ClickDownload,
                ClickCallDy = this.ClickCallDy,

                SubmitCertificationCount = this.SubmitCertificationCount,
                ApprovalCount = this.ApprovalCount,
                FirstOrderCount = this.FirstOrderCount,
                FirstRentalOrderCount = this.FirstRentalOrderCount,
                CommuteFirstPayCount = this.CommuteFirstPayCount
            };
        }
    }
}
