/*
 * Builds two parameter sets from one regional report row: a small group record keyed by AccountId,
 * GroupId and GroupName, returned through the out argument, and a much larger per-province daily
 * metrics record, returned as the result. The metrics record copies raw counters straight from the
 * report and adds derived figures computed with CalHelper. Cost-per-unit figures pass Cost first
 * and a counter second to GetExcept. Rate figures pass two counters to GetExcepts, mostly with
 * Click as the second argument. Both records carry the same GroupId, which is the only field they
 * share.
 */
using QuaveNor.Toutiao.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it always runs as its own frame
        /// and shows up by name in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray BuildGroupRegionProvParams(RegionReport report, out ParameterArray groupParams)
        {
            // The group record uses key names from TouTiao.GroupList, while every metric below
            // uses TouTiao.GroupRegionProvReport keys, so the two sets stay separate even where a
            // field such as GroupId appears in both.
            var param2 = new ParameterArray();
            param2.Add(TouTiao.GroupList.AccountId, report.AccountId);
            param2.Add(TouTiao.GroupList.GroupId, report.GroupId);
            param2.Add(TouTiao.GroupList.GroupName, report.GroupName);
            // The out argument is assigned before any other work, so a caller gets groupParams
            // filled even though the larger set is still being built.
            groupParams = param2;
            // The date is split once through Tools.GetDate, and only its Year, Month, Day and Week
            // parts are stored; report.Date itself is never added to either set.
            var mDate = Tools.GetDate(report.Date);
            var paramSD = new ParameterArray();
            // RegionCode, GroupId and ProvinceName, together with the date parts, are the fields
            // that tell one province-day row of a group apart from another; the rest are measures.
            paramSD.Add(TouTiao.GroupRegionProvReport.RegionCode, report.RegionCode);
            paramSD.Add(TouTiao.GroupRegionProvReport.GroupId, report.GroupId);
            paramSD.Add(TouTiao.GroupRegionProvReport.ProvinceName, report.ProvinceName);
            paramSD.Add(TouTiao.GroupRegionProvReport.Year, mDate.Year);
            paramSD.Add(TouTiao.GroupRegionProvReport.Month, mDate.Month);
            paramSD.Add(TouTiao.GroupRegionProvReport.Day, mDate.Day);
            paramSD.Add(TouTiao.GroupRegionProvReport.Week, mDate.Week);
            // Display is both stored raw and used as the divisor for CTR, CPM and ValidPlayRatio
            // further down.
            paramSD.Add(TouTiao.GroupRegionProvReport.Device, report.Device);
            paramSD.Add(TouTiao.GroupRegionProvReport.Display, report.Display);
            paramSD.Add(TouTiao.GroupRegionProvReport.Click, report.Click);
            paramSD.Add(TouTiao.GroupRegionProvReport.Cost, report.Cost);
            // CTR goes through GetExcepts with Click first and Display second; as with every
            // derived value here, no check for a zero divisor is made in this method, so any zero
            // goes straight to CalHelper.
            paramSD.Add(TouTiao.GroupRegionProvReport.CTR, CalHelper.GetExcepts(report.Click, report.Display, 4));
            // CPC passes Cost first and Click second. Every cost figure in this method follows
            // this GetExcept(Cost, counter, 4) shape, and every derived call uses the same third
            // argument, 4, so new metrics should match it.
            paramSD.Add(TouTiao.GroupRegionProvReport.CPC, CalHelper.GetExcept(report.Cost, report.Click, 4));
            // Cost is multiplied by 1000 before the call: with Cost 50 and Display 20000 the call
            // receives 50000 and 20000.
            paramSD.Add(TouTiao.GroupRegionProvReport.CPM, CalHelper.GetExcept(report.Cost * 1000, report.Display, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.Conv, report.Conv);
            // ConvCost divides by conversions, not clicks, so the same Cost produces a different
            // figure for each funnel stage.
            paramSD.Add(TouTiao.GroupRegionProvReport.ConvCost, CalHelper.GetExcept(report.Cost, report.Conv, 4));
            // ConvRatio and the other stage rates up to RegisterRatio all use Click as the
            // divisor, not the previous stage.
            paramSD.Add(TouTiao.GroupRegionProvReport.ConvRatio, CalHelper.GetExcepts(report.Conv, report.Click, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.DeepConv, report.DeepConv);
            paramSD.Add(TouTiao.GroupRegionProvReport.DeepConvCost, CalHelper.GetExcept(report.Cost, report.DeepConv, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.DeepConvRatio, CalHelper.GetExcepts(report.DeepConv, report.Click, 4));
            // The attribution counters are stored raw here; their cost figures are added near the
            // end of the method, by the other attribution costs.
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionConvert, report.AttributionConvert);
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionDeepConvert, report.AttributionDeepConvert);
            paramSD.Add(TouTiao.GroupRegionProvReport.DownloadStart, report.DownloadStart);
            // Download start and finish each get a cost over their own count and a rate over
            // Click, following the same pattern as conversions.
            paramSD.Add(TouTiao.GroupRegionProvReport.DownloadStartCost, CalHelper.GetExcept(report.Cost, report.DownloadStart, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.DownloadStartRatio, CalHelper.GetExcepts(report.DownloadStart, report.Click, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.DownloadFinish, report.DownloadFinish);
            paramSD.Add(TouTiao.GroupRegionProvReport.DownloadCost, CalHelper.GetExcept(report.Cost, report.DownloadFinish, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.DownloadRatio, CalHelper.GetExcepts(report.DownloadFinish, report.Click, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.ClickInstall, report.ClickInstall);
            // The Install key takes report.InstallFinish, and InstallCost and InstallRatio use
            // InstallFinish as well, so ClickInstall is stored but never used in a derived value.
            paramSD.Add(TouTiao.GroupRegionProvReport.Install, report.InstallFinish);
            paramSD.Add(TouTiao.GroupRegionProvReport.InstallCost, CalHelper.GetExcept(report.Cost, report.InstallFinish, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.InstallRatio, CalHelper.GetExcepts(report.InstallFinish, report.Click, 4));
            // Active is the divisor for GameAddictionRation, ActivePayRatio and
            // AttributionNextDayOpenRatio further down, as well as having its own rate over Click.
            paramSD.Add(TouTiao.GroupRegionProvReport.Active, report.Active);
            paramSD.Add(TouTiao.GroupRegionProvReport.ActiveCost, CalHelper.GetExcept(report.Cost, report.Active, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.ActiveRatio, CalHelper.GetExcepts(report.Active, report.Click, 4));
            // Register is the divisor for LoanCompletionRatio further down, so the loan ratios are
            // measured against registrations rather than clicks.
            paramSD.Add(TouTiao.GroupRegionProvReport.Register, report.Register);
            paramSD.Add(TouTiao.GroupRegionProvReport.RegisterCost, CalHelper.GetExcept(report.Cost, report.Register, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.RegisterRatio, CalHelper.GetExcepts(report.Register, report.Click, 4));
            // The next-day-open counter is copied raw here; its cost and its scaled ratio over
            // Active are added later.
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionNextDayOpenCnt, report.AttributionNextDayOpenCnt);
            // These game, pay and loan counters are copied raw first; their costs and ratios come
            // later in the method.
            paramSD.Add(TouTiao.GroupRegionProvReport.GameAddiction, report.GameAddiction);
            paramSD.Add(TouTiao.GroupRegionProvReport.PayCount, report.PayCount);
            paramSD.Add(TouTiao.GroupRegionProvReport.LoanCompletion, report.LoanCompletion);
            paramSD.Add(TouTiao.GroupRegionProvReport.PreLoanCredit, report.PreLoanCredit);
            paramSD.Add(TouTiao.GroupRegionProvReport.LoanCredit, report.LoanCredit);
            // The in-app counters are copied unchanged, and none of them takes part in any derived
            // value.
            paramSD.Add(TouTiao.GroupRegionProvReport.InAppUv, report.InAppUv);
            paramSD.Add(TouTiao.GroupRegionProvReport.InAppDetailUv, report.InAppDetailUv);
            paramSD.Add(TouTiao.GroupRegionProvReport.InAppCart, report.InAppCart);
            paramSD.Add(TouTiao.GroupRegionProvReport.InAppPay, report.InAppPay);
            paramSD.Add(TouTiao.GroupRegionProvReport.InAppOrder, report.InAppOrder);
            // The lead and contact actions from Phone through CouponSinglePage are copied one to
            // one with no derived figures.
            paramSD.Add(TouTiao.GroupRegionProvReport.Phone, report.Phone);
            paramSD.Add(TouTiao.GroupRegionProvReport.Form, report.Form);
            paramSD.Add(TouTiao.GroupRegionProvReport.MapSearch, report.MapSearch);
            paramSD.Add(TouTiao.GroupRegionProvReport.Button, report.Button);
            paramSD.Add(TouTiao.GroupRegionProvReport.View, report.View);
            paramSD.Add(TouTiao.GroupRegionProvReport.Download, report.Download);
            paramSD.Add(TouTiao.GroupRegionProvReport.Qq, report.Qq);
            paramSD.Add(TouTiao.GroupRegionProvReport.Lottery, report.Lottery);
            paramSD.Add(TouTiao.GroupRegionProvReport.Vote, report.Vote);
            paramSD.Add(TouTiao.GroupRegionProvReport.Message, report.Message);
            paramSD.Add(TouTiao.GroupRegionProvReport.Redirect, report.Redirect);
            paramSD.Add(TouTiao.GroupRegionProvReport.Consult, report.Consult);
            paramSD.Add(TouTiao.GroupRegionProvReport.Wechat, report.Wechat);
            paramSD.Add(TouTiao.GroupRegionProvReport.PhoneConfirm, report.PhoneConfirm);
            paramSD.Add(TouTiao.GroupRegionProvReport.PhoneConnect, report.PhoneConnect);
            paramSD.Add(TouTiao.GroupRegionProvReport.ConsultEffective, report.ConsultEffective);
            paramSD.Add(TouTiao.GroupRegionProvReport.Coupon, report.Coupon);
            paramSD.Add(TouTiao.GroupRegionProvReport.CouponSinglePage, report.CouponSinglePage);
            // TotalPlay and ValidPlay are copied here and used later as divisors and numerators
            // for ValidPlayCost, ValidPlayRatio, WifiPlayRatio and PlayOverRatio.
            paramSD.Add(TouTiao.GroupRegionProvReport.TotalPlay, report.TotalPlay);
            paramSD.Add(TouTiao.GroupRegionProvReport.ValidPlay, report.ValidPlay);
            paramSD.Add(TouTiao.GroupRegionProvReport.Play25FeedBreak, report.Play25FeedBreak);
            paramSD.Add(TouTiao.GroupRegionProvReport.Play50FeedBreak, report.Play50FeedBreak);
            paramSD.Add(TouTiao.GroupRegionProvReport.Play75FeedBreak, report.Play75FeedBreak);
            paramSD.Add(TouTiao.GroupRegionProvReport.Play100FeedBreak, report.Play100FeedBreak);
            // AveragePlayTimePerPlay is taken from the report as given, not computed from
            // PlayDurationSum and TotalPlay, which are both also stored as given.
            paramSD.Add(TouTiao.GroupRegionProvReport.AveragePlayTimePerPlay, report.AveragePlayTimePerPlay);
            paramSD.Add(TouTiao.GroupRegionProvReport.WifiPlay, report.WifiPlay);
            paramSD.Add(TouTiao.GroupRegionProvReport.PlayDurationSum, report.PlayDurationSum);
            paramSD.Add(TouTiao.GroupRegionProvReport.AdvancedCreativePhoneClick, report.AdvancedCreativePhoneClick);
            paramSD.Add(TouTiao.GroupRegionProvReport.AdvancedCreativeCounselClick, report.AdvancedCreativeCounselClick);
            paramSD.Add(TouTiao.GroupRegionProvReport.AdvancedCreativeFormClick, report.AdvancedCreativeFormClick);
            paramSD.Add(TouTiao.GroupRegionProvReport.AdvancedCreativeCouponAddition, report.AdvancedCreativeCouponAddition);
            // The social and page interaction counters from Share to LocationClick are copied raw.
            paramSD.Add(TouTiao.GroupRegionProvReport.Share, report.Share);
            paramSD.Add(TouTiao.GroupRegionProvReport.Comment, report.Comment);
            paramSD.Add(TouTiao.GroupRegionProvReport.Like, report.Like);
            paramSD.Add(TouTiao.GroupRegionProvReport.Follow, report.Follow);
            paramSD.Add(TouTiao.GroupRegionProvReport.HomeVisited, report.HomeVisited);
            paramSD.Add(TouTiao.GroupRegionProvReport.IesChallengeClick, report.IesChallengeClick);
            paramSD.Add(TouTiao.GroupRegionProvReport.IesMusicClick, report.IesMusicClick);
            paramSD.Add(TouTiao.GroupRegionProvReport.LocationClick, report.LocationClick);
            // Shopping gets a cost over Shopping and a ratio over Click.
            paramSD.Add(TouTiao.GroupRegionProvReport.Shopping, report.Shopping);
            paramSD.Add(TouTiao.GroupRegionProvReport.ShoppingCost, CalHelper.GetExcept(report.Cost, report.Shopping, 4));
            // ShoppingRatio scales the numerator by 100 and calls GetExcept instead of GetExcepts:
            // with Shopping 3 and Click 150 the call receives 300 and 150.
            paramSD.Add(TouTiao.GroupRegionProvReport.ShoppingRatio, CalHelper.GetExcept((report.Shopping * 100), report.Click, 4));
            // These three costs divide Cost by the attribution counters copied earlier.
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionConvertCost, CalHelper.GetExcept(report.Cost, report.AttributionConvert, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionDeepConvertCost, CalHelper.GetExcept(report.Cost, report.AttributionDeepConvert, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionNextDayOpenCost, CalHelper.GetExcept(report.Cost, report.AttributionNextDayOpenCnt, 4));
            // AttributionNextDayOpenRatio uses the same form as ShoppingRatio, a numerator times
            // 100 passed to GetExcept, but its divisor is Active, not Click.
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionNextDayOpenRatio, CalHelper.GetExcept((report.AttributionNextDayOpenCnt * 100), report.Active, 4));
            // The WeChat login counters are copied here; their costs and the first-pay ratios that
            // use them as divisors come later.
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionWechatLogin30dCount, report.AttributionWechatLogin30dCount);
            paramSD.Add(TouTiao.GroupRegionProvReport.WechatLoginCount, report.WechatLoginCount);
            // LubanLivePayOrderStatCost is copied from the report as given, not computed from Cost
            // like the other cost fields.
            paramSD.Add(TouTiao.GroupRegionProvReport.LubanLivePayOrderStatCost, report.LubanLivePayOrderStatCost);
            paramSD.Add(TouTiao.GroupRegionProvReport.LubanLivePayOrderCount, report.LubanLivePayOrderCount);
            paramSD.Add(TouTiao.GroupRegionProvReport.LubanLiveClickProductCnt, report.LubanLiveClickProductCnt);
            paramSD.Add(TouTiao.GroupRegionProvReport.LubanLiveSlidecartClickCnt, report.LubanLiveSlidecartClickCnt);
            paramSD.Add(TouTiao.GroupRegionProvReport.LubanLiveGiftAmount, report.LubanLiveGiftAmount);
            paramSD.Add(TouTiao.GroupRegionProvReport.LubanLiveGiftCnt, report.LubanLiveGiftCnt);
            paramSD.Add(TouTiao.GroupRegionProvReport.LubanLiveShareCnt, report.LubanLiveShareCnt);
            paramSD.Add(TouTiao.GroupRegionProvReport.LubanLiveCommentCnt, report.LubanLiveCommentCnt);
            paramSD.Add(TouTiao.GroupRegionProvReport.LiveFansClubJoinCnt, report.LiveFansClubJoinCnt);
            paramSD.Add(TouTiao.GroupRegionProvReport.LubanLiveFollowCnt, report.LubanLiveFollowCnt);
            paramSD.Add(TouTiao.GroupRegionProvReport.LiveWatchOneMinuteCount, report.LiveWatchOneMinuteCount);
            paramSD.Add(TouTiao.GroupRegionProvReport.LubanLiveEnterCnt, report.LubanLiveEnterCnt);
            // LubanOrderRoi is also copied as given, unlike AttributionWechatPay30dRoi, which is
            // computed in this method.
            paramSD.Add(TouTiao.GroupRegionProvReport.LubanOrderRoi, report.LubanOrderRoi);
            paramSD.Add(TouTiao.GroupRegionProvReport.LubanOrderStatAmount, report.LubanOrderStatAmount);
            paramSD.Add(TouTiao.GroupRegionProvReport.LubanOrderCnt, report.LubanOrderCnt);
            paramSD.Add(TouTiao.GroupRegionProvReport.PoiAddressClick, report.PoiAddressClick);
            paramSD.Add(TouTiao.GroupRegionProvReport.PoiCollect, report.PoiCollect);
            paramSD.Add(TouTiao.GroupRegionProvReport.RedirectToShop, report.RedirectToShop);
            // AttributionGamePay7dCost divides Cost by the seven-day count;
            // AttributionActivePay7dPerCount is stored raw.
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionGamePay7dCount, report.AttributionGamePay7dCount);
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionGamePay7dCost, CalHelper.GetExcept(report.Cost, report.AttributionGamePay7dCount, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionActivePay7dPerCount, report.AttributionActivePay7dPerCount);
            // The game-addiction rate is measured against Active, not Click, with the cost over
            // the addiction count itself.
            paramSD.Add(TouTiao.GroupRegionProvReport.GameAddictionCost, CalHelper.GetExcept(report.Cost, report.GameAddiction, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.GameAddictionRation, CalHelper.GetExcepts(report.GameAddiction, report.Active, 4));
            // ActivePayCost and ActivePayRatio are both built from PayCount, with Active as the
            // ratio divisor.
            paramSD.Add(TouTiao.GroupRegionProvReport.ActivePayCost, CalHelper.GetExcept(report.Cost, report.PayCount, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.ActivePayRatio, CalHelper.GetExcepts(report.PayCount, report.Active, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.LoanCompletionCost, CalHelper.GetExcept(report.Cost, report.LoanCompletion, 4));
            // The loan ratios chain stage to stage: LoanCompletion over Register, then LoanCredit
            // over LoanCompletion; PreLoanCredit gets a cost but no ratio.
            paramSD.Add(TouTiao.GroupRegionProvReport.LoanCompletionRatio, CalHelper.GetExcepts(report.LoanCompletion, report.Register, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.PreLoanCreditCost, CalHelper.GetExcept(report.Cost, report.PreLoanCredit, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.LoanCreditCost, CalHelper.GetExcept(report.Cost, report.LoanCredit, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.LoanCreditRatio, CalHelper.GetExcepts(report.LoanCredit, report.LoanCompletion, 4));
            // GamePayCost is added before the GamePayCount it is derived from; both read from the
            // report, so the order of the two Add calls does not affect the values.
            paramSD.Add(TouTiao.GroupRegionProvReport.GamePayCost, CalHelper.GetExcept(report.Cost, report.GamePayCount, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.GamePayCount, report.GamePayCount);
            paramSD.Add(TouTiao.GroupRegionProvReport.WechatLoginCost, CalHelper.GetExcept(report.Cost, report.WechatLoginCount, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionWechatLogin30dCost, CalHelper.GetExcept(report.Cost, report.AttributionWechatLogin30dCount, 4));
            // Each WeChat first-pay ratio uses the login counter of the same window as divisor:
            // daily first pays over WechatLoginCount, and 30-day first pays over the 30-day login
            // count.
            paramSD.Add(TouTiao.GroupRegionProvReport.WechatFirstPayCount, report.WechatFirstPayCount);
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionWechatFirstPay30dCount, report.AttributionWechatFirstPay30dCount);
            paramSD.Add(TouTiao.GroupRegionProvReport.WechatFirstPayCost, CalHelper.GetExcept(report.Cost, report.WechatFirstPayCount, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionWechatFirstPay30dCost, CalHelper.GetExcept(report.Cost, report.AttributionWechatFirstPay30dCount, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.WechatFirstPayRatio, CalHelper.GetExcepts(report.WechatFirstPayCount, report.WechatLoginCount, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionWechatFirstPay30dRatio, CalHelper.GetExcepts(report.AttributionWechatFirstPay30dCount, report.AttributionWechatLogin30dCount, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.WechatPayAmount, report.WechatPayAmount);
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionWechatPay30dAmount, report.AttributionWechatPay30dAmount);
            // The ROI reverses the usual argument order, passing the 30-day pay amount first and
            // Cost second: with amount 300 and Cost 100 the call receives 300 and 100.
            paramSD.Add(TouTiao.GroupRegionProvReport.AttributionWechatPay30dRoi, CalHelper.GetExcept(report.AttributionWechatPay30dAmount, report.Cost, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.PhoneEffective, report.PhoneEffective);
            // ValidPlayRatio divides ValidPlay by Display, while PlayOverRatio divides the same
            // ValidPlay by TotalPlay, so the two differ only in their divisor.
            paramSD.Add(TouTiao.GroupRegionProvReport.ValidPlayCost, CalHelper.GetExcept(report.Cost, report.ValidPlay, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.ValidPlayRatio, CalHelper.GetExcepts(report.ValidPlay, report.Display, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.WifiPlayRatio, CalHelper.GetExcepts(report.WifiPlay, report.TotalPlay, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.PlayOverRatio, CalHelper.GetExcepts(report.ValidPlay, report.TotalPlay, 4));
            // The card, message and click-through counters are copied raw with no derived values.
            paramSD.Add(TouTiao.GroupRegionProvReport.AdvancedCreativeFormSubmit, report.AdvancedCreativeFormSubmit);
            paramSD.Add(TouTiao.GroupRegionProvReport.CardShow, report.CardShow);
            paramSD.Add(TouTiao.GroupRegionProvReport.MessageAction, report.MessageAction);
            paramSD.Add(TouTiao.GroupRegionProvReport.ClickLandingPage, report.ClickLandingPage);
            paramSD.Add(TouTiao.GroupRegionProvReport.ClickShopwindow, report.ClickShopwindow);
            paramSD.Add(TouTiao.GroupRegionProvReport.ClickWebsite, report.ClickWebsite);
            paramSD.Add(TouTiao.GroupRegionProvReport.ClickDownload, report.ClickDownload);
            paramSD.Add(TouTiao.GroupRegionProvReport.ClickCallDy, report.ClickCallDy);
            // The live component click counter gets a cost and a rate over Click, the last derived
            // figures in the method.
            paramSD.Add(TouTiao.GroupRegionProvReport.LiveComponentClickCount, report.LiveComponentClickCount);
            paramSD.Add(TouTiao.GroupRegionProvReport.LiveComponentClickCost, CalHelper.GetExcept(report.Cost, report.LiveComponentClickCount, 4));
            paramSD.Add(TouTiao.GroupRegionProvReport.LiveComponentClickRate, CalHelper.GetExcepts(report.LiveComponentClickCount, report.Click, 4));
            // The approval, order and certification counters close the set and are copied
            // unchanged.
            paramSD.Add(TouTiao.GroupRegionProvReport.ApprovalCount, report.ApprovalCount);
            paramSD.Add(TouTiao.GroupRegionProvReport.FirstRentalOrderCount, report.FirstRentalOrderCount);
            paramSD.Add(TouTiao.GroupRegionProvReport.FirstOrderCount, report.FirstOrderCount);
            paramSD.Add(TouTiao.GroupRegionProvReport.CommuteFirstPayCount, report.CommuteFirstPayCount);
            paramSD.Add(TouTiao.GroupRegionProvReport.SubmitCertificationCount, report.SubmitCertificationCount);
            // Only the metrics set is returned; the group set reaches the caller solely through
            // the out argument.
            return paramSD;
        }
    }
}
