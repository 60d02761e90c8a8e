/*
 * Flattens one group report into two parameter sets: a short one holding account id, group id and
 * group name under GroupList keys, handed back through the out parameter, and a long one under
 * GroupReport keys that repeats those identifiers and adds the report date split into parts. The
 * long set also copies the raw counters and adds cost, rate and ROI figures built by CalHelper
 * calls. The date is converted once by Tools.GetDate and its parts are reused. Nothing is kept
 * between calls, so the method depends only on the report it is given and the helpers it calls.
 */
using QuaveNor.Toutiao.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        /// <summary>
        /// The JIT is told never to inline this method, so it always runs as its own call frame and
        /// shows up as a separate frame in stack traces and profilers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray BuildGroupReportParameters(QuaveNor.Model.GroupTtReport report, out ParameterArray groupParameters)
        {
            // The identifier set uses GroupList constants as keys, not GroupReport constants, so
            // the same three values appear under two different key families.
            var parameterA = new ParameterArray();
            parameterA.Add(TouTiao.GroupList.AccountId, report.AccountId);
            parameterA.Add(TouTiao.GroupList.GroupId, report.GroupId);
            parameterA.Add(TouTiao.GroupList.GroupName, report.GroupName);
            // C# requires an out parameter to be assigned on every normal return; here it is done
            // before any date or metric work, and the caller gets this instance as built.
            groupParameters = parameterA;
            // The date is converted once and its Year, Month, Day and Week parts fill four
            // separate keys below, so whatever Tools.GetDate returns must expose all four members.
            var AdDate = Tools.GetDate(report.Date);
            var p = new ParameterArray();
            // The identifiers are repeated in the report set in the order group id, account id,
            // name, which differs from the order used for the identifier set above.
            p.Add(TouTiao.GroupReport.GroupId, report.GroupId);
            p.Add(TouTiao.GroupReport.AccountId, report.AccountId);
            p.Add(TouTiao.GroupReport.GroupName, report.GroupName);
            p.Add(TouTiao.GroupReport.Year, AdDate.Year);
            p.Add(TouTiao.GroupReport.Month, AdDate.Month);
            p.Add(TouTiao.GroupReport.Day, AdDate.Day);
            p.Add(TouTiao.GroupReport.Week, AdDate.Week);
            // From here on, each counter is copied from the report unchanged, and each derived
            // figure is a CalHelper call that takes two report values and 4 as its last argument.
            p.Add(TouTiao.GroupReport.Device, report.Device);
            p.Add(TouTiao.GroupReport.Display, report.Display);
            p.Add(TouTiao.GroupReport.Click, report.Click);
            p.Add(TouTiao.GroupReport.Cost, report.Cost);
            // CTR sets the pattern for most rate fields: GetExcepts with the event count first and
            // its base second, here Click over Display. Cost fields computed in this method
            // instead call GetExcept with report.Cost as the first argument.
            p.Add(TouTiao.GroupReport.CTR, CalHelper.GetExcepts(report.Click, report.Display, 4));
            p.Add(TouTiao.GroupReport.CPC, CalHelper.GetExcept(report.Cost, report.Click, 4));
            // CPM scales cost by 1000 in double arithmetic before the call, so a Cost of 12.5
            // reaches GetExcept as 12500 together with Display; no other cost field is scaled this
            // way.
            p.Add(TouTiao.GroupReport.CPM, CalHelper.GetExcept(report.Cost * 1000d, report.Display, 4));
            p.Add(TouTiao.GroupReport.Conv, report.Conv);
            p.Add(TouTiao.GroupReport.ConvCost, CalHelper.GetExcept(report.Cost, report.Conv, 4));
            p.Add(TouTiao.GroupReport.ConvRatio, CalHelper.GetExcepts(report.Conv, report.Click, 4));
            p.Add(TouTiao.GroupReport.DeepConv, report.DeepConv);
            p.Add(TouTiao.GroupReport.DeepConvCost, CalHelper.GetExcept(report.Cost, report.DeepConv, 4));
            p.Add(TouTiao.GroupReport.DeepConvRatio, CalHelper.GetExcepts(report.DeepConv, report.Click, 4));
            p.Add(TouTiao.GroupReport.AttributionConvert, report.AttributionConvert);
            p.Add(TouTiao.GroupReport.AttributionDeepConvert, report.AttributionDeepConvert);
            p.Add(TouTiao.GroupReport.DownloadStart, report.DownloadStart);
            p.Add(TouTiao.GroupReport.DownloadStartCost, CalHelper.GetExcept(report.Cost, report.DownloadStart, 4));
            p.Add(TouTiao.GroupReport.DownloadStartRatio, CalHelper.GetExcepts(report.DownloadStart, report.Click, 4));
            p.Add(TouTiao.GroupReport.DownloadFinish, report.DownloadFinish);
            p.Add(TouTiao.GroupReport.DownloadCost, CalHelper.GetExcept(report.Cost, report.DownloadFinish, 4));
            p.Add(TouTiao.GroupReport.DownloadRatio, CalHelper.GetExcepts(report.DownloadFinish, report.Click, 4));
            p.Add(TouTiao.GroupReport.ClickInstall, report.ClickInstall);
            // The Install key is filled from report.InstallFinish, and InstallCost and
            // InstallRatio also read InstallFinish; ClickInstall is only copied and gets no
            // derived figures.
            p.Add(TouTiao.GroupReport.Install, report.InstallFinish);
            p.Add(TouTiao.GroupReport.InstallCost, CalHelper.GetExcept(report.Cost, report.InstallFinish, 4));
            p.Add(TouTiao.GroupReport.InstallRatio, CalHelper.GetExcepts(report.InstallFinish, report.Click, 4));
            p.Add(TouTiao.GroupReport.Active, report.Active);
            p.Add(TouTiao.GroupReport.ActiveCost, CalHelper.GetExcept(report.Cost, report.Active, 4));
            // Active is also the base for the next-day open, game addiction and active-pay rates
            // further down, so a change to it affects those fields as well.
            p.Add(TouTiao.GroupReport.ActiveRatio, CalHelper.GetExcepts(report.Active, report.Click, 4));
            p.Add(TouTiao.GroupReport.Register, report.Register);
            p.Add(TouTiao.GroupReport.RegisterCost, CalHelper.GetExcept(report.Cost, report.Register, 4));
            p.Add(TouTiao.GroupReport.RegisterRatio, CalHelper.GetExcepts(report.Register, report.Click, 4));
            p.Add(TouTiao.GroupReport.AttributionNextDayOpenCnt, report.AttributionNextDayOpenCnt);
            p.Add(TouTiao.GroupReport.GameAddiction, report.GameAddiction);
            p.Add(TouTiao.GroupReport.PayCount, report.PayCount);
            p.Add(TouTiao.GroupReport.LoanCompletion, report.LoanCompletion);
            p.Add(TouTiao.GroupReport.PreLoanCredit, report.PreLoanCredit);
            p.Add(TouTiao.GroupReport.LoanCredit, report.LoanCredit);
            p.Add(TouTiao.GroupReport.InAppUv, report.InAppUv);
            p.Add(TouTiao.GroupReport.InAppDetailUv, report.InAppDetailUv);
            p.Add(TouTiao.GroupReport.InAppCart, report.InAppCart);
            p.Add(TouTiao.GroupReport.InAppPay, report.InAppPay);
            p.Add(TouTiao.GroupReport.InAppOrder, report.InAppOrder);
            p.Add(TouTiao.GroupReport.Phone, report.Phone);
            p.Add(TouTiao.GroupReport.Form, report.Form);
            p.Add(TouTiao.GroupReport.MapSearch, report.MapSearch);
            p.Add(TouTiao.GroupReport.Button, report.Button);
            p.Add(TouTiao.GroupReport.View, report.View);
            p.Add(TouTiao.GroupReport.Download, report.Download);
            p.Add(TouTiao.GroupReport.Qq, report.Qq);
            p.Add(TouTiao.GroupReport.Lottery, report.Lottery);
            p.Add(TouTiao.GroupReport.Vote, report.Vote);
            p.Add(TouTiao.GroupReport.Message, report.Message);
            p.Add(TouTiao.GroupReport.Redirect, report.Redirect);
            p.Add(TouTiao.GroupReport.Consult, report.Consult);
            p.Add(TouTiao.GroupReport.Wechat, report.Wechat);
            p.Add(TouTiao.GroupReport.PhoneConfirm, report.PhoneConfirm);
            p.Add(TouTiao.GroupReport.PhoneConnect, report.PhoneConnect);
            p.Add(TouTiao.GroupReport.ConsultEffective, report.ConsultEffective);
            p.Add(TouTiao.GroupReport.Coupon, report.Coupon);
            p.Add(TouTiao.GroupReport.CouponSinglePage, report.CouponSinglePage);
            p.Add(TouTiao.GroupReport.TotalPlay, report.TotalPlay);
            p.Add(TouTiao.GroupReport.ValidPlay, report.ValidPlay);
            p.Add(TouTiao.GroupReport.Play25FeedBreak, report.Play25FeedBreak);
            p.Add(TouTiao.GroupReport.Play50FeedBreak, report.Play50FeedBreak);
            p.Add(TouTiao.GroupReport.Play75FeedBreak, report.Play75FeedBreak);
            p.Add(TouTiao.GroupReport.Play100FeedBreak, report.Play100FeedBreak);
            p.Add(TouTiao.GroupReport.AveragePlayTimePerPlay, report.AveragePlayTimePerPlay);
            p.Add(TouTiao.GroupReport.WifiPlay, report.WifiPlay);
            p.Add(TouTiao.GroupReport.PlayDurationSum, report.PlayDurationSum);
            p.Add(TouTiao.GroupReport.AdvancedCreativePhoneClick, report.AdvancedCreativePhoneClick);
            p.Add(TouTiao.GroupReport.AdvancedCreativeCounselClick, report.AdvancedCreativeCounselClick);
            p.Add(TouTiao.GroupReport.AdvancedCreativeFormClick, report.AdvancedCreativeFormClick);
            p.Add(TouTiao.GroupReport.AdvancedCreativeCouponAddition, report.AdvancedCreativeCouponAddition);
            p.Add(TouTiao.GroupReport.Share, report.Share);
            p.Add(TouTiao.GroupReport.Comment, report.Comment);
            p.Add(TouTiao.GroupReport.Like, report.Like);
            p.Add(TouTiao.GroupReport.Follow, report.Follow);
            p.Add(TouTiao.GroupReport.HomeVisited, report.HomeVisited);
            p.Add(TouTiao.GroupReport.IesChallengeClick, report.IesChallengeClick);
            p.Add(TouTiao.GroupReport.IesMusicClick, report.IesMusicClick);
            p.Add(TouTiao.GroupReport.LocationClick, report.LocationClick);
            p.Add(TouTiao.GroupReport.Shopping, report.Shopping);
            p.Add(TouTiao.GroupReport.ShoppingCost, CalHelper.GetExcept(report.Cost, report.Shopping, 4));
            // ShoppingRatio uses GetExcept with an explicit factor of 100 on the numerator, not
            // GetExcepts as the other rate fields do; a Shopping count of 3 reaches the call as
            // 300 together with Click.
            p.Add(TouTiao.GroupReport.ShoppingRatio, CalHelper.GetExcept(report.Shopping * 100, report.Click, 4));
            p.Add(TouTiao.GroupReport.AttributionConvertCost, CalHelper.GetExcept(report.Cost, report.AttributionConvert, 4));
            p.Add(TouTiao.GroupReport.AttributionDeepConvertCost, CalHelper.GetExcept(report.Cost, report.AttributionDeepConvert, 4));
            p.Add(TouTiao.GroupReport.AttributionNextDayOpenCost, CalHelper.GetExcept(report.Cost, report.AttributionNextDayOpenCnt, 4));
            // This ratio follows the same ×100 GetExcept form as ShoppingRatio, but its base is
            // Active instead of Click, so with 20 next-day opens the call receives 2000 and
            // report.Active.
            p.Add(TouTiao.GroupReport.AttributionNextDayOpenRatio, CalHelper.GetExcept(report.AttributionNextDayOpenCnt * 100, report.Active, 4));
            p.Add(TouTiao.GroupReport.AttributionWechatLogin30dCount, report.AttributionWechatLogin30dCount);
            p.Add(TouTiao.GroupReport.WechatLoginCount, report.WechatLoginCount);
            // The live-stream and order values in this block are copied as given, including
            // LubanLivePayOrderStatCost and LubanOrderRoi. Nothing is derived for them here,
            // unlike the cost and ROI fields that this method computes.
            p.Add(TouTiao.GroupReport.LubanLivePayOrderStatCost, report.LubanLivePayOrderStatCost);
            p.Add(TouTiao.GroupReport.LubanLivePayOrderCount, report.LubanLivePayOrderCount);
            p.Add(TouTiao.GroupReport.LubanLiveClickProductCnt, report.LubanLiveClickProductCnt);
            p.Add(TouTiao.GroupReport.LubanLiveSlidecartClickCnt, report.LubanLiveSlidecartClickCnt);
            p.Add(TouTiao.GroupReport.LubanLiveGiftAmount, report.LubanLiveGiftAmount);
            p.Add(TouTiao.GroupReport.LubanLiveGiftCnt, report.LubanLiveGiftCnt);
            p.Add(TouTiao.GroupReport.LubanLiveShareCnt, report.LubanLiveShareCnt);
            p.Add(TouTiao.GroupReport.LubanLiveCommentCnt, report.LubanLiveCommentCnt);
            p.Add(TouTiao.GroupReport.LiveFansClubJoinCnt, report.LiveFansClubJoinCnt);
            p.Add(TouTiao.GroupReport.LubanLiveFollowCnt, report.LubanLiveFollowCnt);
            p.Add(TouTiao.GroupReport.LiveWatchOneMinuteCount, report.LiveWatchOneMinuteCount);
            p.Add(TouTiao.GroupReport.LubanLiveEnterCnt, report.LubanLiveEnterCnt);
            p.Add(TouTiao.GroupReport.LubanOrderRoi, report.LubanOrderRoi);
            p.Add(TouTiao.GroupReport.LubanOrderStatAmount, report.LubanOrderStatAmount);
            p.Add(TouTiao.GroupReport.LubanOrderCnt, report.LubanOrderCnt);
            p.Add(TouTiao.GroupReport.PoiAddressClick, report.PoiAddressClick);
            p.Add(TouTiao.GroupReport.PoiCollect, report.PoiCollect);
            p.Add(TouTiao.GroupReport.RedirectToShop, report.RedirectToShop);
            p.Add(TouTiao.GroupReport.AttributionGamePay7dCount, report.AttributionGamePay7dCount);
            p.Add(TouTiao.GroupReport.AttributionGamePay7dCost, CalHelper.GetExcept(report.Cost, report.AttributionGamePay7dCount, 4));
            p.Add(TouTiao.GroupReport.AttributionActivePay7dPerCount, report.AttributionActivePay7dPerCount);
            p.Add(TouTiao.GroupReport.GameAddictionCost, CalHelper.GetExcept(report.Cost, report.GameAddiction, 4));
            // The game addiction and active-pay rates use Active as their base, not Click, so they
            // measure a share of activated users rather than of clicks.
            p.Add(TouTiao.GroupReport.GameAddictionRation, CalHelper.GetExcepts(report.GameAddiction, report.Active, 4));
            p.Add(TouTiao.GroupReport.ActivePayCost, CalHelper.GetExcept(report.Cost, report.PayCount, 4));
            p.Add(TouTiao.GroupReport.ActivePayRatio, CalHelper.GetExcepts(report.PayCount, report.Active, 4));
            p.Add(TouTiao.GroupReport.LoanCompletionCost, CalHelper.GetExcept(report.Cost, report.LoanCompletion, 4));
            // The loan rates form a chain: LoanCompletion is divided against Register, and
            // LoanCredit against LoanCompletion. PreLoanCredit gets only a cost figure and no
            // rate.
            p.Add(TouTiao.GroupReport.LoanCompletionRatio, CalHelper.GetExcepts(report.LoanCompletion, report.Register, 4));
            p.Add(TouTiao.GroupReport.PreLoanCreditCost, CalHelper.GetExcept(report.Cost, report.PreLoanCredit, 4));
            p.Add(TouTiao.GroupReport.LoanCreditCost, CalHelper.GetExcept(report.Cost, report.LoanCredit, 4));
            p.Add(TouTiao.GroupReport.LoanCreditRatio, CalHelper.GetExcepts(report.LoanCredit, report.LoanCompletion, 4));
            // GamePayCost is added before the GamePayCount key it depends on; both read
            // report.GamePayCount directly, so the order of the two Add calls does not change
            // either value.
            p.Add(TouTiao.GroupReport.GamePayCost, CalHelper.GetExcept(report.Cost, report.GamePayCount, 4));
            p.Add(TouTiao.GroupReport.GamePayCount, report.GamePayCount);
            p.Add(TouTiao.GroupReport.WechatLoginCost, CalHelper.GetExcept(report.Cost, report.WechatLoginCount, 4));
            p.Add(TouTiao.GroupReport.AttributionWechatLogin30dCost, CalHelper.GetExcept(report.Cost, report.AttributionWechatLogin30dCount, 4));
            p.Add(TouTiao.GroupReport.WechatFirstPayCount, report.WechatFirstPayCount);
            p.Add(TouTiao.GroupReport.AttributionWechatFirstPay30dCount, report.AttributionWechatFirstPay30dCount);
            p.Add(TouTiao.GroupReport.WechatFirstPayCost, CalHelper.GetExcept(report.Cost, report.WechatFirstPayCount, 4));
            p.Add(TouTiao.GroupReport.AttributionWechatFirstPay30dCost, CalHelper.GetExcept(report.Cost, report.AttributionWechatFirstPay30dCount, 4));
            // The two first-pay rates take the matching login counts as their base: the plain
            // count uses WechatLoginCount, and the 30-day attributed count uses
            // AttributionWechatLogin30dCount.
            p.Add(TouTiao.GroupReport.WechatFirstPayRatio, CalHelper.GetExcepts(report.WechatFirstPayCount, report.WechatLoginCount, 4));
            p.Add(TouTiao.GroupReport.AttributionWechatFirstPay30dRatio, CalHelper.GetExcepts(report.AttributionWechatFirstPay30dCount, report.AttributionWechatLogin30dCount, 4));
            p.Add(TouTiao.GroupReport.WechatPayAmount, report.WechatPayAmount);
            p.Add(TouTiao.GroupReport.AttributionWechatPay30dAmount, report.AttributionWechatPay30dAmount);
            // The ROI call puts the arguments the other way round from the cost fields: the 30-day
            // pay amount comes first and Cost second. An amount of 300 against a cost of 100 is
            // passed as (300, 100, 4).
            p.Add(TouTiao.GroupReport.AttributionWechatPay30dRoi, CalHelper.GetExcept(report.AttributionWechatPay30dAmount, report.Cost, 4));
            p.Add(TouTiao.GroupReport.PhoneEffective, report.PhoneEffective);
            p.Add(TouTiao.GroupReport.ValidPlayCost, CalHelper.GetExcept(report.Cost, report.ValidPlay, 4));
            // Play figures use two different bases: ValidPlayRatio divides ValidPlay against
            // Display, while WifiPlayRatio and PlayOverRatio both use TotalPlay as their second
            // argument.
            p.Add(TouTiao.GroupReport.ValidPlayRatio, CalHelper.GetExcepts(report.ValidPlay, report.Display, 4));
            p.Add(TouTiao.GroupReport.WifiPlayRatio, CalHelper.GetExcepts(report.WifiPlay, report.TotalPlay, 4));
            p.Add(TouTiao.GroupReport.PlayOverRatio, CalHelper.GetExcepts(report.ValidPlay, report.TotalPlay, 4));
            // The remaining creative, card, click and conversion counters are copied one for one.
            p.Add(TouTiao.GroupReport.AdvancedCreativeFormSubmit, report.AdvancedCreativeFormSubmit);
            p.Add(TouTiao.GroupReport.CardShow, report.CardShow);
            p.Add(TouTiao.GroupReport.MessageAction, report.MessageAction);
            p.Add(TouTiao.GroupReport.ClickLandingPage, report.ClickLandingPage);
            p.Add(TouTiao.GroupReport.ClickShopwindow, report.ClickShopwindow);
            p.Add(TouTiao.GroupReport.ClickWebsite, report.ClickWebsite);
            p.Add(TouTiao.GroupReport.ClickDownload, report.ClickDownload);
            p.Add(TouTiao.GroupReport.ClickCallDy, report.ClickCallDy);
            p.Add(TouTiao.GroupReport.LiveComponentClickCount, report.LiveComponentClickCount);
            p.Add(TouTiao.GroupReport.LiveComponentClickCost, CalHelper.GetExcept(report.Cost, report.LiveComponentClickCount, 4));
            // LiveComponentClickRate follows the common rate pattern with Click as the base, while
            // its cost sibling on the line above uses Cost over the same count.
            p.Add(TouTiao.GroupReport.LiveComponentClickRate, CalHelper.GetExcepts(report.LiveComponentClickCount, report.Click, 4));
            p.Add(TouTiao.GroupReport.ApprovalCount, report.ApprovalCount);
            p.Add(TouTiao.GroupReport.FirstRentalOrderCount, report.FirstRentalOrderCount);
            p.Add(TouTiao.GroupReport.FirstOrderCount, report.FirstOrderCount);
            p.Add(TouTiao.GroupReport.CommuteFirstPayCount, report.CommuteFirstPayCount);
            p.Add(TouTiao.GroupReport.SubmitCertificationCount, report.SubmitCertificationCount);
            // Only the report set is returned. The identifier set reaches the caller only through
            // groupParameters, so callers must keep both values if they need both key families.
            return p;

        }
    }
}
