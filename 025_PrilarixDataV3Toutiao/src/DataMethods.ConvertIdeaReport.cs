/*
 * Converts one idea report record from the Toutiao API into two parameter sets for the database.
 * ConvertIdeaReport first builds a small identity set (plan, group and idea ids plus the title)
 * and hands it back through the out parameter. It then builds the main report set: the record's
 * date split into year, month, day and week, the raw metrics copied across, and derived metrics
 * computed from pairs of raw counts through CalHelper. IdeaId goes into both sets, which ties the
 * report values to their identity values; the caller gets both sets and decides how to store them.
 */
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using Prilarix.Common;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 数据类型转换（头条数据接口转到数据库）
    /// </summary>
    public partial class DataMethods
    {
        
        

        //计划/创意报表转换
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray ConvertIdeaReport(QuaveNor.Model.IdeaTtReport c, out ParameterArray o)
        {
            // Identity set keyed by the TouTiao.IdeaList constants. It holds only what names the
            // creative and where it sits (plan, then group), none of the daily figures.
            ParameterArray parametersO = new ParameterArray();
            parametersO.Add(TouTiao.IdeaList.PlanId, c.PlanId);
            parametersO.Add(TouTiao.IdeaList.GroupId, c.GroupId);
            parametersO.Add(TouTiao.IdeaList.IdeaId, c.IdeaId);
            parametersO.Add(TouTiao.IdeaList.Title, c.IdeaTitle);
            // o is assigned before any report field is touched, so the out parameter is set by the
            // time the date conversion and CalHelper calls run. One call thus yields both the
            // identity set and the metrics set.
            o = parametersO;

            // The report date is broken into MDate parts, so each day's record is stored under
            // separate Year, Month, Day and Week values rather than one date value. How c.Date is
            // parsed is left to Tools.GetDate.
            MDate date = Tools.GetDate(c.Date);
            ParameterArray parameters = new ParameterArray();
            // IdeaId is repeated here because it is the only field this set shares with the
            // identity set built above.
            parameters.Add(TouTiao.IdeaReport.IdeaId, c.IdeaId);
            parameters.Add(TouTiao.IdeaReport.Year, date.Year);
            parameters.Add(TouTiao.IdeaReport.Month, date.Month);
            parameters.Add(TouTiao.IdeaReport.Day, date.Day);
            parameters.Add(TouTiao.IdeaReport.Week, date.Week);
            // Device is stored alongside the date parts, so one idea can have several report rows
            // for the same day, one per device value.
            parameters.Add(TouTiao.IdeaReport.Device, c.Device);
            parameters.Add(TouTiao.IdeaReport.Display, c.Display);
            parameters.Add(TouTiao.IdeaReport.Click, c.Click);
            parameters.Add(TouTiao.IdeaReport.Cost, c.Cost); 

            // Derived metrics start here. GetExcepts is used for rates of one count over a base
            // count, such as Click over Display for CTR. GetExcept is used for cost per unit, with
            // Cost as the first argument. Nothing here guards a zero second argument; a zero
            // Click, Display or conversion count goes straight to CalHelper.
            parameters.Add(TouTiao.IdeaReport.CTR, CalHelper.GetExcepts(c.Click, c.Display));
            parameters.Add(TouTiao.IdeaReport.CPC, CalHelper.GetExcept(c.Cost, c.Click));
            // For CPM the cost is scaled by 1000 before the call. With Cost 50 and Display 20000,
            // GetExcept receives 50000 and 20000.
            parameters.Add(TouTiao.IdeaReport.CPM, CalHelper.GetExcept(c.Cost * 1000, c.Display));
            parameters.Add(TouTiao.IdeaReport.Conv, c.Conv);
            // Each conversion type from here follows the same three-part pattern: the raw count,
            // Cost over that count, and that count over Click through GetExcepts.
            parameters.Add(TouTiao.IdeaReport.ConvCost, CalHelper.GetExcept(c.Cost, c.Conv));
            parameters.Add(TouTiao.IdeaReport.ConvRatio, CalHelper.GetExcepts(c.Conv, c.Click));
            parameters.Add(TouTiao.IdeaReport.DeepConv, c.DeepConv);
            parameters.Add(TouTiao.IdeaReport.DeepConvCost, CalHelper.GetExcept(c.Cost, c.DeepConv));
            parameters.Add(TouTiao.IdeaReport.DeepConvRatio, CalHelper.GetExcepts(c.DeepConv, c.Click));
            parameters.Add(TouTiao.IdeaReport.AttributionConvert,c.AttributionConvert);
            parameters.Add(TouTiao.IdeaReport.AttributionDeepConvert, c.AttributionDeepConvert);
            parameters.Add(TouTiao.IdeaReport.DownloadStart, c.DownloadStart);
            parameters.Add(TouTiao.IdeaReport.DownloadStartCost, CalHelper.GetExcept(c.Cost, c.DownloadStart));
            parameters.Add(TouTiao.IdeaReport.DownloadStartRatio, CalHelper.GetExcepts(c.DownloadStart, c.Click));
            parameters.Add(TouTiao.IdeaReport.DownloadFinish, c.DownloadFinish);
            parameters.Add(TouTiao.IdeaReport.DownloadCost, CalHelper.GetExcept(c.Cost, c.DownloadFinish));
            parameters.Add(TouTiao.IdeaReport.DownloadRatio, CalHelper.GetExcepts(c.DownloadFinish, c.Click));
            parameters.Add(TouTiao.IdeaReport.ClickInstall, c.ClickInstall);
            // The Install key takes c.InstallFinish, not a field named Install. InstallCost and
            // InstallRatio below also use InstallFinish, while ClickInstall is stored raw with no
            // derived values.
            parameters.Add(TouTiao.IdeaReport.Install, c.InstallFinish);
            parameters.Add(TouTiao.IdeaReport.InstallCost, CalHelper.GetExcept(c.Cost, c.InstallFinish));
            parameters.Add(TouTiao.IdeaReport.InstallRatio, CalHelper.GetExcepts(c.InstallFinish, c.Click));
            parameters.Add(TouTiao.IdeaReport.Active, c.Active);
            parameters.Add(TouTiao.IdeaReport.ActiveCost, CalHelper.GetExcept(c.Cost, c.Active));
            parameters.Add(TouTiao.IdeaReport.ActiveRatio, CalHelper.GetExcepts(c.Active, c.Click));
            parameters.Add(TouTiao.IdeaReport.Register, c.Register);
            parameters.Add(TouTiao.IdeaReport.RegisterCost, CalHelper.GetExcept(c.Cost, c.Register));
            parameters.Add(TouTiao.IdeaReport.RegisterRatio, CalHelper.GetExcepts(c.Register, c.Click));
            // The next-day-open count is stored raw here; its cost and ratio are computed further
            // down, next to the other attribution figures.
            parameters.Add(TouTiao.IdeaReport.AttributionNextDayOpenCnt, c.AttributionNextDayOpenCnt);
            parameters.Add(TouTiao.IdeaReport.GameAddiction, c.GameAddiction);
            parameters.Add(TouTiao.IdeaReport.PayCount, c.PayCount);
            parameters.Add(TouTiao.IdeaReport.LoanCompletion, c.LoanCompletion);
            parameters.Add(TouTiao.IdeaReport.PreLoanCredit, c.PreLoanCredit);
            parameters.Add(TouTiao.IdeaReport.LoanCredit, c.LoanCredit);
            parameters.Add(TouTiao.IdeaReport.InAppUv, c.InAppUv);
            parameters.Add(TouTiao.IdeaReport.InAppDetailUv, c.InAppDetailUv);
            parameters.Add(TouTiao.IdeaReport.InAppCart, c.InAppCart);
            parameters.Add(TouTiao.IdeaReport.InAppPay, c.InAppPay);
            parameters.Add(TouTiao.IdeaReport.InAppOrder, c.InAppOrder);
            parameters.Add(TouTiao.IdeaReport.Phone, c.Phone);
            parameters.Add(TouTiao.IdeaReport.Form, c.Form);
            parameters.Add(TouTiao.IdeaReport.MapSearch, c.MapSearch);
            parameters.Add(TouTiao.IdeaReport.Button, c.Button);
            parameters.Add(TouTiao.IdeaReport.View, c.View);
            parameters.Add(TouTiao.IdeaReport.Download, c.Download);
            parameters.Add(TouTiao.IdeaReport.Qq, c.Qq);
            parameters.Add(TouTiao.IdeaReport.Lottery, c.Lottery);
            parameters.Add(TouTiao.IdeaReport.Vote, c.Vote);
            parameters.Add(TouTiao.IdeaReport.Message, c.Message);
            parameters.Add(TouTiao.IdeaReport.Redirect, c.Redirect);
            parameters.Add(TouTiao.IdeaReport.Consult, c.Consult);
            parameters.Add(TouTiao.IdeaReport.Wechat, c.Wechat);
            parameters.Add(TouTiao.IdeaReport.PhoneConfirm, c.PhoneConfirm);
            parameters.Add(TouTiao.IdeaReport.PhoneConnect,c.PhoneConnect);
            parameters.Add(TouTiao.IdeaReport.ConsultEffective, c.ConsultEffective);
            parameters.Add(TouTiao.IdeaReport.Coupon, c.Coupon);
            parameters.Add(TouTiao.IdeaReport.CouponSinglePage, c.CouponSinglePage);
            // Video play counts and durations are copied raw in this block. The play ratios built
            // from them (ValidPlay, WifiPlay, PlayOver) come later.
            parameters.Add(TouTiao.IdeaReport.TotalPlay, c.TotalPlay);
            parameters.Add(TouTiao.IdeaReport.ValidPlay, c.ValidPlay);
            parameters.Add(TouTiao.IdeaReport.Play25FeedBreak, c.Play25FeedBreak);
            parameters.Add(TouTiao.IdeaReport.Play50FeedBreak, c.Play50FeedBreak);
            parameters.Add(TouTiao.IdeaReport.Play75FeedBreak, c.Play75FeedBreak);
            parameters.Add(TouTiao.IdeaReport.Play100FeedBreak, c.Play100FeedBreak);
            parameters.Add(TouTiao.IdeaReport.AveragePlayTimePerPlay, c.AveragePlayTimePerPlay);
            parameters.Add(TouTiao.IdeaReport.WifiPlay, c.WifiPlay);
            parameters.Add(TouTiao.IdeaReport.PlayDurationSum,c.PlayDurationSum);
            parameters.Add(TouTiao.IdeaReport.AdvancedCreativePhoneClick, c.AdvancedCreativePhoneClick);
            parameters.Add(TouTiao.IdeaReport.AdvancedCreativeCounselClick,c.AdvancedCreativeCounselClick);
            parameters.Add(TouTiao.IdeaReport.AdvancedCreativeFormClick, c.AdvancedCreativeFormClick);
            parameters.Add(TouTiao.IdeaReport.AdvancedCreativeCouponAddition,c.AdvancedCreativeCouponAddition);
            parameters.Add(TouTiao.IdeaReport.Share, c.Share);
            parameters.Add(TouTiao.IdeaReport.Comment, c.Comment);
            parameters.Add(TouTiao.IdeaReport.Like, c.Like);
            parameters.Add(TouTiao.IdeaReport.Follow, c.Follow);
            parameters.Add(TouTiao.IdeaReport.HomeVisited,c.HomeVisited);
            parameters.Add(TouTiao.IdeaReport.IesChallengeClick, c.IesChallengeClick);
            parameters.Add(TouTiao.IdeaReport.IesMusicClick, c.IesMusicClick);
            parameters.Add(TouTiao.IdeaReport.LocationClick, c.LocationClick);
            parameters.Add(TouTiao.IdeaReport.Shopping, c.Shopping);
            parameters.Add(TouTiao.IdeaReport.ShoppingCost, CalHelper.GetExcept(c.Cost, c.Shopping));
            // Unlike CTR and the other ratios above, ShoppingRatio scales the numerator by 100 and
            // calls GetExcept rather than GetExcepts. With Shopping 3 and Click 60, the call
            // receives 300 and 60.
            parameters.Add(TouTiao.IdeaReport.ShoppingRatio, CalHelper.GetExcept(c.Shopping * 100, c.Click));
            // Attribution costs divide the same Cost by the attributed counts stored earlier, so
            // they sit beside the plain conversion costs for the same events.
            parameters.Add(TouTiao.IdeaReport.AttributionConvertCost,CalHelper.GetExcept(c.Cost, c.AttributionConvert));
            parameters.Add(TouTiao.IdeaReport.AttributionDeepConvertCost, CalHelper.GetExcept(c.Cost, c.AttributionDeepConvert));
            parameters.Add(TouTiao.IdeaReport.AttributionNextDayOpenCost, CalHelper.GetExcept(c.Cost, c.AttributionNextDayOpenCnt));
            // The next-day-open ratio is based on Active, not Click, and like ShoppingRatio it
            // scales by 100 and calls GetExcept.
            parameters.Add(TouTiao.IdeaReport.AttributionNextDayOpenRatio, CalHelper.GetExcept(c.AttributionNextDayOpenCnt * 100, c.Active));
            parameters.Add(TouTiao.IdeaReport.AttributionWechatLogin30dCount, c.AttributionWechatLogin30dCount);
            parameters.Add(TouTiao.IdeaReport.WechatLoginCount, c.WechatLoginCount);
            // The Luban live and order fields in this block, including LubanLivePayOrderStatCost
            // and LubanOrderRoi, are copied as delivered and not recomputed from Cost.
            parameters.Add(TouTiao.IdeaReport.LubanLivePayOrderStatCost, c.LubanLivePayOrderStatCost);
            parameters.Add(TouTiao.IdeaReport.LubanLivePayOrderCount, c.LubanLivePayOrderCount);
            parameters.Add(TouTiao.IdeaReport.LubanLiveClickProductCnt,c.LubanLiveClickProductCnt);
            parameters.Add(TouTiao.IdeaReport.LubanLiveSlidecartClickCnt, c.LubanLiveSlidecartClickCnt);
            parameters.Add(TouTiao.IdeaReport.LubanLiveGiftAmount, c.LubanLiveGiftAmount);
            parameters.Add(TouTiao.IdeaReport.LubanLiveGiftCnt, c.LubanLiveGiftCnt);
            parameters.Add(TouTiao.IdeaReport.LubanLiveShareCnt,c.LubanLiveShareCnt);
            parameters.Add(TouTiao.IdeaReport.LubanLiveCommentCnt, c.LubanLiveCommentCnt);
            parameters.Add(TouTiao.IdeaReport.LiveFansClubJoinCnt, c.LiveFansClubJoinCnt);
            parameters.Add(TouTiao.IdeaReport.LubanLiveFollowCnt, c.LubanLiveFollowCnt);
            parameters.Add(TouTiao.IdeaReport.LiveWatchOneMinuteCount, c.LiveWatchOneMinuteCount);
            parameters.Add(TouTiao.IdeaReport.LubanLiveEnterCnt, c.LubanLiveEnterCnt);
            parameters.Add(TouTiao.IdeaReport.LubanOrderRoi, c.LubanOrderRoi);
            parameters.Add(TouTiao.IdeaReport.LubanOrderStatAmount, c.LubanOrderStatAmount);
            parameters.Add(TouTiao.IdeaReport.LubanOrderCnt, c.LubanOrderCnt);
            parameters.Add(TouTiao.IdeaReport.PoiAddressClick,c.PoiAddressClick);
            parameters.Add(TouTiao.IdeaReport.PoiCollect, c.PoiCollect);
            parameters.Add(TouTiao.IdeaReport.RedirectToShop, c.RedirectToShop);
            // Seven-day game pay gets a cost from Cost over its count;
            // AttributionActivePay7dPerCount is passed through with no derived value.
            parameters.Add(TouTiao.IdeaReport.AttributionGamePay7dCount, c.AttributionGamePay7dCount);
            parameters.Add(TouTiao.IdeaReport.AttributionGamePay7dCost, CalHelper.GetExcept(c.Cost, c.AttributionGamePay7dCount));
            parameters.Add(TouTiao.IdeaReport.AttributionActivePay7dPerCount, c.AttributionActivePay7dPerCount);
            parameters.Add(TouTiao.IdeaReport.GameAddictionCost, CalHelper.GetExcept(c.Cost, c.GameAddiction));
            // Game-addiction and pay ratios are based on Active rather than Click, measuring the
            // share of activated users who go further.
            parameters.Add(TouTiao.IdeaReport.GameAddictionRation, CalHelper.GetExcepts(c.GameAddiction, c.Active));
            parameters.Add(TouTiao.IdeaReport.ActivePayCost, CalHelper.GetExcept(c.Cost, c.PayCount));
            parameters.Add(TouTiao.IdeaReport.ActivePayRatio, CalHelper.GetExcepts(c.PayCount, c.Active));
            parameters.Add(TouTiao.IdeaReport.LoanCompletionCost, CalHelper.GetExcept(c.Cost, c.LoanCompletion));
            // The loan ratios form a chain: completions are measured against registrations, and
            // credit against completions, each step over the step before it.
            parameters.Add(TouTiao.IdeaReport.LoanCompletionRatio, CalHelper.GetExcepts(c.LoanCompletion, c.Register));
            parameters.Add(TouTiao.IdeaReport.PreLoanCreditCost, CalHelper.GetExcept(c.Cost, c.PreLoanCredit));
            parameters.Add(TouTiao.IdeaReport.LoanCreditCost, CalHelper.GetExcept(c.Cost, c.LoanCredit));
            parameters.Add(TouTiao.IdeaReport.LoanCreditRatio, CalHelper.GetExcepts(c.LoanCredit, c.LoanCompletion));
            // GamePayCost is added before GamePayCount, the reverse of the count-then-cost order
            // used elsewhere in this method.
            parameters.Add(TouTiao.IdeaReport.GamePayCost, CalHelper.GetExcept(c.Cost, c.GamePayCount));
            parameters.Add(TouTiao.IdeaReport.GamePayCount, c.GamePayCount);
            parameters.Add(TouTiao.IdeaReport.WechatLoginCost, CalHelper.GetExcept(c.Cost, c.WechatLoginCount));
            parameters.Add(TouTiao.IdeaReport.AttributionWechatLogin30dCost, CalHelper.GetExcept(c.Cost, c.AttributionWechatLogin30dCount));
            parameters.Add(TouTiao.IdeaReport.WechatFirstPayCount, c.WechatFirstPayCount);
            parameters.Add(TouTiao.IdeaReport.AttributionWechatFirstPay30dCount, c.AttributionWechatFirstPay30dCount);
            parameters.Add(TouTiao.IdeaReport.WechatFirstPayCost, CalHelper.GetExcept(c.Cost, c.WechatFirstPayCount));
            parameters.Add(TouTiao.IdeaReport.AttributionWechatFirstPay30dCost, CalHelper.GetExcept(c.Cost, c.AttributionWechatFirstPay30dCount));
            // WeChat first-pay ratios use login counts as their base: same-day first pays over
            // same-day logins, and 30-day attributed first pays over 30-day attributed logins.
            parameters.Add(TouTiao.IdeaReport.WechatFirstPayRatio, CalHelper.GetExcepts(c.WechatFirstPayCount, c.WechatLoginCount));
            parameters.Add(TouTiao.IdeaReport.AttributionWechatFirstPay30dRatio, CalHelper.GetExcepts(c.AttributionWechatFirstPay30dCount, c.AttributionWechatLogin30dCount));
            parameters.Add(TouTiao.IdeaReport.WechatPayAmount, c.WechatPayAmount);
            parameters.Add(TouTiao.IdeaReport.AttributionWechatPay30dAmount, c.AttributionWechatPay30dAmount);
            // ROI reverses the usual argument order, putting the paid amount first and Cost
            // second. With an amount of 300 and a Cost of 100, GetExcept receives 300 and 100.
            parameters.Add(TouTiao.IdeaReport.AttributionWechatPay30dRoi, CalHelper.GetExcept(c.AttributionWechatPay30dAmount, c.Cost));
            parameters.Add(TouTiao.IdeaReport.PhoneEffective, c.PhoneEffective);
            parameters.Add(TouTiao.IdeaReport.ValidPlayCost, CalHelper.GetExcept(c.Cost, c.ValidPlay));
            // ValidPlayRatio is based on Display (impressions), while the two play ratios after it
            // are based on TotalPlay.
            parameters.Add(TouTiao.IdeaReport.ValidPlayRatio,CalHelper.GetExcepts(c.ValidPlay,c.Display));
            parameters.Add(TouTiao.IdeaReport.WifiPlayRatio,CalHelper.GetExcepts(c.WifiPlay,c.TotalPlay));
            parameters.Add(TouTiao.IdeaReport.PlayOverRatio, CalHelper.GetExcepts(c.ValidPlay,c.TotalPlay));
            parameters.Add(TouTiao.IdeaReport.AdvancedCreativeFormSubmit, c.AdvancedCreativeFormSubmit);
            parameters.Add(TouTiao.IdeaReport.CardShow, c.CardShow);
            parameters.Add(TouTiao.IdeaReport.MessageAction, c.MessageAction);
            parameters.Add(TouTiao.IdeaReport.ClickLandingPage, c.ClickLandingPage);
            parameters.Add(TouTiao.IdeaReport.ClickShopwindow, c.ClickShopwindow);
            parameters.Add(TouTiao.IdeaReport.ClickWebsite, c.ClickWebsite);
            parameters.Add(TouTiao.IdeaReport.ClickDownload, c.ClickDownload);
            parameters.Add(TouTiao.IdeaReport.ClickCallDy, c.ClickCallDy);
            parameters.Add(TouTiao.IdeaReport.LiveComponentClickCount, c.LiveComponentClickCount);
            // The live component click follows the standard pattern: the count, Cost over the
            // count, and the count over Click.
            parameters.Add(TouTiao.IdeaReport.LiveComponentClickCost, CalHelper.GetExcept(c.Cost,c.LiveComponentClickCount));
            parameters.Add(TouTiao.IdeaReport.LiveComponentClickRate, CalHelper.GetExcepts(c.LiveComponentClickCount,c.Click));
            // This final block of counts is stored raw with no derived cost or ratio.
            parameters.Add(TouTiao.IdeaReport.ApprovalCount, c.ApprovalCount);
            parameters.Add(TouTiao.IdeaReport.FirstRentalOrderCount, c.FirstRentalOrderCount);
            parameters.Add(TouTiao.IdeaReport.FirstOrderCount, c.FirstOrderCount);
            parameters.Add(TouTiao.IdeaReport.CommuteFirstPayCount, c.CommuteFirstPayCount);
            parameters.Add(TouTiao.IdeaReport.SubmitCertificationCount, c.SubmitCertificationCount);

            // Only the report set is returned; the identity set reaches the caller through o.
            return parameters;
        }
    }
}
