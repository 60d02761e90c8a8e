namespace QuaveNor.Toutiao;

using static Api.ReportService;
using RegionReport = QuaveNor.Toutiao.Model.RegionReport;
using MyConvert = Prilarix.Common.MyConvert;

/// <summary>
/// One row of the region report (the integrated report grouped by level, day and city) as the
/// Toutiao region report events store it (025 DataMethods AccountRegionEvent, PlanRegionEvent,
/// GroupRegionEvent): the day, the province and city, the plan and group of the row, and the
/// metrics the sibling AdapterAccountReport copies.
/// </summary>
public class AdapterRegionReport(ReportIntegratedGetRspItem index) : BasicAdapterToutiao<ReportIntegratedGetRspItem>(index)
{
    public long AccountId { get; set; }

    public RegionReport ToModel()
    {
        var d = Value.dimensions ?? new Dimensions();
        var m = Value.metrics ?? new Metrics();
        return new RegionReport
        {
            AccountId = AccountId,
            Date = MyConvert.ToDateTime(d.stat_datetime),
            ProvinceName = d.province_name,
            CityName = d.city_name,
            GroupId = d.campaign_id,
            GroupName = d.campaign_name,
            PlanId = d.ad_id,
            PlanName = d.ad_name,
            Display = MyConvert.ToInt(m.show),
            Click = MyConvert.ToInt(m.click),
            Cost = MyConvert.ToDouble(m.cost),
            Conv = MyConvert.ToInt(m.convert),
            DeepConv = (int)m.deep_convert,
            AttributionConvert = (int)m.attribution_convert,
            AttributionDeepConvert = (int)m.attribution_deep_convert,
            DownloadStart = (int)m.download_start,
            DownloadFinish = (int)m.download_finish,
            ClickInstall = (int)m.click_install,
            InstallFinish = (int)m.install_finish,
            Active = (int)m.active,
            Register = (int)m.register,
            AttributionNextDayOpenCnt = (int)m.attribution_next_day_open_cnt,
            GameAddiction = (int)m.game_addiction,
            PayCount = (int)m.pay_count,
            LoanCompletion = (int)m.loan_completion,
            PreLoanCredit = (int)m.pre_loan_credit,
            LoanCredit = (int)m.loan_credit,
            InAppUv = (int)m.in_app_uv,
            InAppDetailUv = (int)m.in_app_detail_uv,
            InAppCart = (int)m.in_app_cart,
            InAppPay = m.in_app_pay,
            InAppOrder = (int)m.in_app_order,
            Phone = (int)m.phone,
            Form = (int)m.Form,
            MapSearch = (int)m.map_search,
            Button = (int)m.button,
            View = (int)m.View,
            Download = (int)m.download,
            Qq = (int)m.Qq,
            Lottery = (int)m.lottery,
            Vote = (int)m.Vote,
            Message = (int)m.message,
            Redirect = (int)m.redirect,
            Shopping = (int)m.shopping,
            Consult = (int)m.consult,
            Wechat = (int)m.wechat,
            PhoneConfirm = (int)m.phone_confirm,
            PhoneConnect = (int)m.phone_connect,
            ConsultEffective = (int)m.consult_effective,
            Coupon = (int)m.coupon,
            CouponSinglePage = (int)m.coupon_single_page,
            TotalPlay = (int)m.total_play,
            ValidPlay = (int)m.valid_play,
            Play25FeedBreak = (int)m.play_25_feed_break,
            Play50FeedBreak = (int)m.play_50_feed_break,
            Play75FeedBreak = (int)m.play_75_feed_break,
            Play100FeedBreak = (int)m.play_100_feed_break,
            AveragePlayTimePerPlay = m.average_play_time_per_play,
            WifiPlay = (int)m.wifi_play,
            PlayDurationSum = m.play_duration_sum,
            AdvancedCreativePhoneClick = (int)m.advanced_creative_phone_click,
            AdvancedCreativeCounselClick = (int)m.advanced_creative_counsel_click,
            AdvancedCreativeFormClick = (int)m.advanced_creative_form_click,
            AdvancedCreativeCouponAddition = (int)m.advanced_creative_coupon_addition,
            Share = (int)m.share,
            Comment = (int)m.comment,
            Like = (int)m.like,
            Follow = (int)m.follow,
            HomeVisited = (int)m.home_visited,
            IesChallengeClick = (int)m.ies_challenge_click,
            IesMusicClick = (int)m.ies_music_click,
            LocationClick = (int)m.location_click,
        };
    }
}
