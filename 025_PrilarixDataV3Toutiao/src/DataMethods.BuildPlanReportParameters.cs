/*
 * Turns one plan report record into two parameter arrays: a small one identifying the plan (group,
 * plan id and name) and a large one holding the day's metrics for that plan. The identity array
 * goes out through an out parameter and the metric array is the return value, so a caller gets
 * both from one call. The metric array copies raw counts from the record and also stores derived
 * cost and ratio figures, each computed through CalHelper with 4 as the last argument. The
 * report's date is broken into year, month, day and week fields rather than stored as one value.
 */
using Prilarix;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        /// <summary>
        /// NoInlining keeps the JIT from folding this long method into its callers, so it stays a
        /// separate frame in stack traces and profiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray BuildPlanReportParameters(QuaveNor.Model.PlanTtReport planReport, out ParameterArray planParameters)
        {
            // The identity array holds only the three plan fields, separate from the metric array
            // built below.
            ParameterArray pms = new ParameterArray();
			// GroupId is the one field placed only in the identity array; the metric array carries
			// PlanId but no group.
			pms.Add(Prilarix.Data.V3.TouTiao.PlanList.GroupId, planReport.GroupId);
			pms.Add(Prilarix.Data.V3.TouTiao.PlanList.PlanId, planReport.PlanId);
			pms.Add(Prilarix.Data.V3.TouTiao.PlanList.PlanName, planReport.PlanName);
			// The out parameter is assigned here, before any metric work, so it is already set if
			// a later step such as the date lookup throws.
			planParameters = pms;
			// The record's Date is converted once through Tools.GetDate, and its Year, Month, Day
			// and Week parts are each written as their own field below.
			MDate date = Tools.GetDate(planReport.Date);
            // Each entry below pairs a key from the PlanReport key set with a value, in a fixed
            // order.
            ParameterArray parms = new ParameterArray();
			// PlanId goes into both arrays; it is the only value the identity and metric arrays
			// share.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.PlanId, planReport.PlanId);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Year, date.Year);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Month, date.Month);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Day, date.Day);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Week, date.Week);
			// Device and Display are copied straight from the record; Display is also the base
			// that CTR, CPM and the valid-play ratio are computed against.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Device, planReport.Device);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Display, planReport.Display);
			// Click and Cost feed most of the derived figures below: Click is the usual base for
			// ratios and Cost is the usual first argument for per-unit costs.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Click, planReport.Click);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Cost, planReport.Cost);
			// Count-over-count ratios go through GetExcepts, while cost-based figures further down
			// go through GetExcept; CTR pairs Click with Display.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.CTR, CalHelper.GetExcepts(planReport.Click, planReport.Display, 4));
			// CPC pairs Cost with Click. The same Cost-then-count pattern recurs for every field
			// ending in Cost.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.CPC, CalHelper.GetExcept(planReport.Cost, planReport.Click, 4));
			// Cost is multiplied by 1000 and cast to double before the call. For example, a Cost
			// of 2.5 is passed as 2500.0, with Display as the second argument.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.CPM, CalHelper.GetExcept((double)(planReport.Cost * 1000), planReport.Display, 4));
			// Conv feeds both ConvCost (Cost with Conv) and ConvRatio (Conv with Click) on the
			// next two lines.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Conv, planReport.Conv);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ConvCost, CalHelper.GetExcept(planReport.Cost, planReport.Conv, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ConvRatio, CalHelper.GetExcepts(planReport.Conv, planReport.Click, 4));
			// DeepConv repeats the Conv pattern: a raw count, then a cost from Cost and a ratio
			// against Click.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.DeepConv, planReport.DeepConv);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.DeepConvCost, CalHelper.GetExcept(planReport.Cost, planReport.DeepConv, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.DeepConvRatio, CalHelper.GetExcepts(planReport.DeepConv, planReport.Click, 4));
			// The two attribution counts are stored raw here; their costs are added much later, at
			// AttributionConvertCost and AttributionDeepConvertCost.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionConvert, planReport.AttributionConvert);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionDeepConvert, planReport.AttributionDeepConvert);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.DownloadStart, planReport.DownloadStart);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.DownloadStartCost, CalHelper.GetExcept(planReport.Cost, planReport.DownloadStart, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.DownloadStartRatio, CalHelper.GetExcepts(planReport.DownloadStart, planReport.Click, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.DownloadFinish, planReport.DownloadFinish);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.DownloadCost, CalHelper.GetExcept(planReport.Cost, planReport.DownloadFinish, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.DownloadRatio, CalHelper.GetExcepts(planReport.DownloadFinish, planReport.Click, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ClickInstall, planReport.ClickInstall);
			// The Install key takes the record's InstallFinish value. InstallCost and InstallRatio
			// below also use InstallFinish, not ClickInstall.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Install, planReport.InstallFinish);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.InstallCost, CalHelper.GetExcept(planReport.Cost, planReport.InstallFinish, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.InstallRatio, CalHelper.GetExcepts(planReport.InstallFinish, planReport.Click, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Active, planReport.Active);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ActiveCost, CalHelper.GetExcept(planReport.Cost, planReport.Active, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ActiveRatio, CalHelper.GetExcepts(planReport.Active, planReport.Click, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Register, planReport.Register);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.RegisterCost, CalHelper.GetExcept(planReport.Cost, planReport.Register, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.RegisterRatio, CalHelper.GetExcepts(planReport.Register, planReport.Click, 4));
			// The next-day-open count is stored here; its cost and ratio are added later, with the
			// ratio based on Active rather than Click.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionNextDayOpenCnt, planReport.AttributionNextDayOpenCnt);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.GameAddiction, planReport.GameAddiction);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.PayCount, planReport.PayCount);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LoanCompletion, planReport.LoanCompletion);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.PreLoanCredit, planReport.PreLoanCredit);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LoanCredit, planReport.LoanCredit);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.InAppUv, planReport.InAppUv);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.InAppDetailUv, planReport.InAppDetailUv);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.InAppCart, planReport.InAppCart);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.InAppPay, planReport.InAppPay);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.InAppOrder, planReport.InAppOrder);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Phone, planReport.Phone);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Form, planReport.Form);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.MapSearch, planReport.MapSearch);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Button, planReport.Button);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.View, planReport.View);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Download, planReport.Download);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Qq, planReport.Qq);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Lottery, planReport.Lottery);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Vote, planReport.Vote);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Message, planReport.Message);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Redirect, planReport.Redirect);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Consult, planReport.Consult);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Wechat, planReport.Wechat);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.PhoneConfirm, planReport.PhoneConfirm);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.PhoneConnect, planReport.PhoneConnect);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ConsultEffective, planReport.ConsultEffective);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Coupon, planReport.Coupon);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.CouponSinglePage, planReport.CouponSinglePage);
			// TotalPlay and ValidPlay are copied raw here. Later, ValidPlay is paired with
			// Display, and both WifiPlay and ValidPlay are paired with TotalPlay.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.TotalPlay, planReport.TotalPlay);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ValidPlay, planReport.ValidPlay);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Play25FeedBreak, planReport.Play25FeedBreak);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Play50FeedBreak, planReport.Play50FeedBreak);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Play75FeedBreak, planReport.Play75FeedBreak);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Play100FeedBreak, planReport.Play100FeedBreak);
			// The average play time is copied from the record as is, not computed from
			// PlayDurationSum and TotalPlay.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AveragePlayTimePerPlay, planReport.AveragePlayTimePerPlay);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.WifiPlay, planReport.WifiPlay);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.PlayDurationSum, planReport.PlayDurationSum);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AdvancedCreativePhoneClick, planReport.AdvancedCreativePhoneClick);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AdvancedCreativeCounselClick, planReport.AdvancedCreativeCounselClick);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AdvancedCreativeFormClick, planReport.AdvancedCreativeFormClick);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AdvancedCreativeCouponAddition, planReport.AdvancedCreativeCouponAddition);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Share, planReport.Share);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Comment, planReport.Comment);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Like, planReport.Like);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Follow, planReport.Follow);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.HomeVisited, planReport.HomeVisited);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.IesChallengeClick, planReport.IesChallengeClick);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.IesMusicClick, planReport.IesMusicClick);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LocationClick, planReport.LocationClick);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.Shopping, planReport.Shopping);
			// ShoppingCost follows the usual Cost-then-count pattern.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ShoppingCost, CalHelper.GetExcept(planReport.Cost, planReport.Shopping, 4));
			// ShoppingRatio scales Shopping by 100 first and goes through GetExcept, unlike the
			// other ratios, which pass raw counts to GetExcepts. For example, 3 shopping actions
			// are passed as 300, with Click as the second argument.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ShoppingRatio, CalHelper.GetExcept(planReport.Shopping * 100, planReport.Click, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionConvertCost, CalHelper.GetExcept(planReport.Cost, planReport.AttributionConvert, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionDeepConvertCost, CalHelper.GetExcept(planReport.Cost, planReport.AttributionDeepConvert, 4));
			// The next-day-open cost pairs Cost with AttributionNextDayOpenCnt, the count stored
			// earlier.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionNextDayOpenCost, CalHelper.GetExcept(planReport.Cost, planReport.AttributionNextDayOpenCnt, 4));
			// Like ShoppingRatio, this ratio scales the count by 100 and uses GetExcept; its base
			// is Active, not Click.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionNextDayOpenRatio, CalHelper.GetExcept(planReport.AttributionNextDayOpenCnt * 100, planReport.Active, 4));
			// The WeChat login counts stored here are used later, as the bases of the WeChat
			// first-pay ratios and in the login cost figures.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionWechatLogin30dCount, planReport.AttributionWechatLogin30dCount);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.WechatLoginCount, planReport.WechatLoginCount);
			// LubanLivePayOrderStatCost is copied from the record, not computed from Cost like the
			// other cost fields.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LubanLivePayOrderStatCost, planReport.LubanLivePayOrderStatCost);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LubanLivePayOrderCount, planReport.LubanLivePayOrderCount);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LubanLiveClickProductCnt, planReport.LubanLiveClickProductCnt);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LubanLiveSlidecartClickCnt, planReport.LubanLiveSlidecartClickCnt);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LubanLiveGiftAmount, planReport.LubanLiveGiftAmount);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LubanLiveGiftCnt, planReport.LubanLiveGiftCnt);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LubanLiveShareCnt, planReport.LubanLiveShareCnt);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LubanLiveCommentCnt, planReport.LubanLiveCommentCnt);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LiveFansClubJoinCnt, planReport.LiveFansClubJoinCnt);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LubanLiveFollowCnt, planReport.LubanLiveFollowCnt);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LiveWatchOneMinuteCount, planReport.LiveWatchOneMinuteCount);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LubanLiveEnterCnt, planReport.LubanLiveEnterCnt);
			// LubanOrderRoi is copied as supplied, unlike AttributionWechatPay30dRoi, which is
			// computed further down.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LubanOrderRoi, planReport.LubanOrderRoi);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LubanOrderStatAmount, planReport.LubanOrderStatAmount);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LubanOrderCnt, planReport.LubanOrderCnt);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.PoiAddressClick, planReport.PoiAddressClick);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.PoiCollect, planReport.PoiCollect);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.RedirectToShop, planReport.RedirectToShop);
			// The 7-day game pay count is stored first, then its cost is computed from Cost on the
			// next line.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionGamePay7dCount, planReport.AttributionGamePay7dCount);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionGamePay7dCost, CalHelper.GetExcept(planReport.Cost, planReport.AttributionGamePay7dCount, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionActivePay7dPerCount, planReport.AttributionActivePay7dPerCount);
			// GameAddiction was stored raw earlier; its cost uses Cost, and its ratio (key
			// GameAddictionRation) uses Active as the base.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.GameAddictionCost, CalHelper.GetExcept(planReport.Cost, planReport.GameAddiction, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.GameAddictionRation, CalHelper.GetExcepts(planReport.GameAddiction, planReport.Active, 4));
			// ActivePayCost and ActivePayRatio are built from PayCount, with Active as the ratio
			// base.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ActivePayCost, CalHelper.GetExcept(planReport.Cost, planReport.PayCount, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ActivePayRatio, CalHelper.GetExcepts(planReport.PayCount, planReport.Active, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LoanCompletionCost, CalHelper.GetExcept(planReport.Cost, planReport.LoanCompletion, 4));
			// The loan figures form a chain of bases: LoanCompletion is paired with Register, and
			// LoanCredit is paired with LoanCompletion.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LoanCompletionRatio, CalHelper.GetExcepts(planReport.LoanCompletion, planReport.Register, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.PreLoanCreditCost, CalHelper.GetExcept(planReport.Cost, planReport.PreLoanCredit, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LoanCreditCost, CalHelper.GetExcept(planReport.Cost, planReport.LoanCredit, 4));
			// LoanCreditRatio uses LoanCompletion, not Click, as its second argument.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LoanCreditRatio, CalHelper.GetExcepts(planReport.LoanCredit, planReport.LoanCompletion, 4));
			// GamePayCost is added before the GamePayCount entry it is derived from; the value
			// comes straight from the record either way.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.GamePayCost, CalHelper.GetExcept(planReport.Cost, planReport.GamePayCount, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.GamePayCount, planReport.GamePayCount);
			// Both WeChat login costs pair Cost with the matching login count.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.WechatLoginCost, CalHelper.GetExcept(planReport.Cost, planReport.WechatLoginCount, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionWechatLogin30dCost, CalHelper.GetExcept(planReport.Cost, planReport.AttributionWechatLogin30dCount, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.WechatFirstPayCount, planReport.WechatFirstPayCount);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionWechatFirstPay30dCount, planReport.AttributionWechatFirstPay30dCount);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.WechatFirstPayCost, CalHelper.GetExcept(planReport.Cost, planReport.WechatFirstPayCount, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionWechatFirstPay30dCost, CalHelper.GetExcept(planReport.Cost, planReport.AttributionWechatFirstPay30dCount, 4));
			// The first-pay ratios use the matching login counts as bases: the plain count with
			// WechatLoginCount, and the 30-day attribution count with
			// AttributionWechatLogin30dCount.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.WechatFirstPayRatio, CalHelper.GetExcepts(planReport.WechatFirstPayCount, planReport.WechatLoginCount, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionWechatFirstPay30dRatio, CalHelper.GetExcepts(planReport.AttributionWechatFirstPay30dCount, planReport.AttributionWechatLogin30dCount, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.WechatPayAmount, planReport.WechatPayAmount);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionWechatPay30dAmount, planReport.AttributionWechatPay30dAmount);
			// This ROI reverses the usual order, passing the 30-day pay amount first and Cost
			// second.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AttributionWechatPay30dRoi, CalHelper.GetExcept(planReport.AttributionWechatPay30dAmount, planReport.Cost, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.PhoneEffective, planReport.PhoneEffective);
			// ValidPlayCost pairs Cost with ValidPlay.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ValidPlayCost, CalHelper.GetExcept(planReport.Cost, planReport.ValidPlay, 4));
			// ValidPlayRatio is based on Display, so it relates valid plays to impressions rather
			// than to total plays.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ValidPlayRatio, CalHelper.GetExcepts(planReport.ValidPlay, planReport.Display, 4));
			// WifiPlayRatio and PlayOverRatio both use TotalPlay as the base, with WifiPlay and
			// ValidPlay as the first arguments.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.WifiPlayRatio, CalHelper.GetExcepts(planReport.WifiPlay, planReport.TotalPlay, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.PlayOverRatio, CalHelper.GetExcepts(planReport.ValidPlay, planReport.TotalPlay, 4));
			// From here the fields are mostly raw copies of interaction counts; the only derived
			// figures are the live component click cost and rate.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.AdvancedCreativeFormSubmit, planReport.AdvancedCreativeFormSubmit);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.CardShow, planReport.CardShow);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.MessageAction, planReport.MessageAction);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ClickLandingPage, planReport.ClickLandingPage);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ClickShopwindow, planReport.ClickShopwindow);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ClickWebsite, planReport.ClickWebsite);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ClickDownload, planReport.ClickDownload);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ClickCallDy, planReport.ClickCallDy);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LiveComponentClickCount, planReport.LiveComponentClickCount);
			// The live component click figures follow the Cost-with-count and count-with-Click
			// patterns used above.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LiveComponentClickCost, CalHelper.GetExcept(planReport.Cost, planReport.LiveComponentClickCount, 4));
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.LiveComponentClickRate, CalHelper.GetExcepts(planReport.LiveComponentClickCount, planReport.Click, 4));
			// The remaining order and approval counts are copied with no derived figures.
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.ApprovalCount, planReport.ApprovalCount);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.FirstRentalOrderCount, planReport.FirstRentalOrderCount);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.FirstOrderCount, planReport.FirstOrderCount);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.CommuteFirstPayCount, planReport.CommuteFirstPayCount);
			parms.Add(Prilarix.Data.V3.TouTiao.PlanReport.SubmitCertificationCount, planReport.SubmitCertificationCount);
			// Only the metric array is returned; the identity array reaches the caller through
			// planParameters.
			return parms;
        }
    }

}
