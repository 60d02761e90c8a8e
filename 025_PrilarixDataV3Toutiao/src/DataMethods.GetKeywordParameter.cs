/*
 * Turns one keyword report row into two parameter arrays: the out array `key` holds the
 * identifying fields (plan id, group id, word id, word text), and the returned array holds the
 * date parts, the raw counters and the derived cost and ratio metrics. Each derived metric is
 * built by passing a numerator and a denominator from the same row to CalHelper.GetExcept or
 * CalHelper.GetExcepts, so the result depends only on that row. No state is shared between calls;
 * every call builds fresh arrays.
 */
using QuaveNor.Toutiao.Model;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        #region KeywordList

        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so it keeps its own
        /// frame in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ParameterArray GetKeywordParameter(QuaveNor.Toutiao.Model.KeywordReport k, out ParameterArray key)
        {
            // Holds the report values and is the method's return value; the identifying fields go
            // into `key` instead.
            ParameterArray pa = new ParameterArray();
            // `key` is assigned before anything else, so the out parameter is already set if a
            // later step such as date parsing throws. A zero PlanId or GroupId is stored as null
            // rather than 0: PlanId 0 becomes null and PlanId 123 becomes 123. WordId is kept as
            // given, and a null Word becomes an empty string.
            key = new ParameterArray
            {
                {TouTiao.KeywordList.PlanId, k.PlanId == 0 ? null : (long?)k.PlanId},
                {TouTiao.KeywordList.GroupId, k.GroupId == 0 ? null : (long?)k.GroupId},
                {TouTiao.KeywordList.WordId, k.WordId},
                {TouTiao.KeywordList.Word, k.Word ?? ""}
            };
            // Splits the row's date into the Year, Month, Day and Week values stored below; how
            // Week is numbered is decided by Tools.GetDate.
            var d = Tools.GetDate(k.Date);

            // WordId, PlanId and Word are repeated in the value array. Unlike the key, PlanId is
            // stored raw here, so 0 stays 0, and GroupId does not appear in this array at all.
            pa.Add(TouTiao.KeywordReport.WordId, k.WordId);
            pa.Add(TouTiao.KeywordReport.PlanId, k.PlanId);
            pa.Add(TouTiao.KeywordReport.Word, k.Word ?? "");
            pa.Add(TouTiao.KeywordReport.Year, d.Year);
            pa.Add(TouTiao.KeywordReport.Month, d.Month);
            pa.Add(TouTiao.KeywordReport.Day, d.Day);
            pa.Add(TouTiao.KeywordReport.Week, d.Week);
            pa.Add(TouTiao.KeywordReport.Device, k.Device);
            pa.Add(TouTiao.KeywordReport.Display, k.Display);
            pa.Add(TouTiao.KeywordReport.Click, k.Click);
            pa.Add(TouTiao.KeywordReport.Cost, k.Cost);
            // CTR passes clicks as the numerator and displays as the denominator, for example 50
            // and 2000.
            pa.Add(TouTiao.KeywordReport.CTR, CalHelper.GetExcepts(k.Click, k.Display));
            // Per-click cost divides total cost by clicks; what happens when clicks are zero is
            // decided inside CalHelper.GetExcept.
            pa.Add(TouTiao.KeywordReport.CPC, CalHelper.GetExcept(k.Cost, k.Click));
            // Cost is scaled by 1000 before it is passed, so a cost of 20 over 4000 displays is
            // passed as 20000 and 4000, giving cost per thousand displays.
            pa.Add(TouTiao.KeywordReport.CPM, CalHelper.GetExcept(k.Cost * 1000, k.Display));
            pa.Add(TouTiao.KeywordReport.Conv, k.Conv);
            // From here on, each conversion-style event follows one pattern: its cost is Cost over
            // the event count via GetExcept, and its ratio is the event count over Click via
            // GetExcepts.
            pa.Add(TouTiao.KeywordReport.ConvCost, CalHelper.GetExcept(k.Cost, k.Conv));
            pa.Add(TouTiao.KeywordReport.ConvRatio, CalHelper.GetExcepts(k.Conv, k.Click));
            pa.Add(TouTiao.KeywordReport.DeepConv, k.DeepConv);
            pa.Add(TouTiao.KeywordReport.DeepConvCost, CalHelper.GetExcept(k.Cost, k.DeepConv));
            pa.Add(TouTiao.KeywordReport.DeepConvRatio, CalHelper.GetExcepts(k.DeepConv, k.Click));
            pa.Add(TouTiao.KeywordReport.AttributionConvert, k.AttributionConvert);
            pa.Add(TouTiao.KeywordReport.AttributionDeepConvert, k.AttributionDeepConvert);
            pa.Add(TouTiao.KeywordReport.DownloadStart, k.DownloadStart);
            pa.Add(TouTiao.KeywordReport.DownloadStartCost, CalHelper.GetExcept(k.Cost, k.DownloadStart));
            pa.Add(TouTiao.KeywordReport.DownloadStartRatio, CalHelper.GetExcepts(k.DownloadStart, k.Click));
            pa.Add(TouTiao.KeywordReport.DownloadFinish, k.DownloadFinish);
            pa.Add(TouTiao.KeywordReport.DownloadCost, CalHelper.GetExcept(k.Cost, k.DownloadFinish));
            pa.Add(TouTiao.KeywordReport.DownloadRatio, CalHelper.GetExcepts(k.DownloadFinish, k.Click));
            pa.Add(TouTiao.KeywordReport.ClickInstall, k.ClickInstall);
            // The Install key takes k.InstallFinish, and the install cost and ratio below use the
            // same InstallFinish count.
            pa.Add(TouTiao.KeywordReport.Install, k.InstallFinish);
            pa.Add(TouTiao.KeywordReport.InstallCost, CalHelper.GetExcept(k.Cost, k.InstallFinish));
            pa.Add(TouTiao.KeywordReport.InstallRatio, CalHelper.GetExcepts(k.InstallFinish, k.Click));
            pa.Add(TouTiao.KeywordReport.Active, k.Active);
            pa.Add(TouTiao.KeywordReport.ActiveCost, CalHelper.GetExcept(k.Cost, k.Active));
            pa.Add(TouTiao.KeywordReport.ActiveRatio, CalHelper.GetExcepts(k.Active, k.Click));
            pa.Add(TouTiao.KeywordReport.Register, k.Register);
            pa.Add(TouTiao.KeywordReport.RegisterCost, CalHelper.GetExcept(k.Cost, k.Register));
            pa.Add(TouTiao.KeywordReport.RegisterRatio, CalHelper.GetExcepts(k.Register, k.Click));
            // The counters from here to the Luban block are copied straight from the row, with no
            // derived value computed for them.
            pa.Add(TouTiao.KeywordReport.AttributionNextDayOpenCnt, k.AttributionNextDayOpenCnt);
            pa.Add(TouTiao.KeywordReport.GameAddiction, k.GameAddiction);
            pa.Add(TouTiao.KeywordReport.PayCount, k.PayCount);
            pa.Add(TouTiao.KeywordReport.LoanCompletion, k.LoanCompletion);
            pa.Add(TouTiao.KeywordReport.PreLoanCredit, k.PreLoanCredit);
            pa.Add(TouTiao.KeywordReport.LoanCredit, k.LoanCredit);
            pa.Add(TouTiao.KeywordReport.InAppUv, k.InAppUv);
            pa.Add(TouTiao.KeywordReport.InAppDetailUv, k.InAppDetailUv);
            pa.Add(TouTiao.KeywordReport.InAppCart, k.InAppCart);
            pa.Add(TouTiao.KeywordReport.InAppPay, k.InAppPay);
            pa.Add(TouTiao.KeywordReport.InAppOrder, k.InAppOrder);
            pa.Add(TouTiao.KeywordReport.Phone, k.Phone);
            pa.Add(TouTiao.KeywordReport.Form, k.Form);
            pa.Add(TouTiao.KeywordReport.MapSearch, k.MapSearch);
            pa.Add(TouTiao.KeywordReport.Button, k.Button);
            pa.Add(TouTiao.KeywordReport.View, k.View);
            pa.Add(TouTiao.KeywordReport.Download, k.Download);
            pa.Add(TouTiao.KeywordReport.Qq, k.Qq);
            pa.Add(TouTiao.KeywordReport.Lottery, k.Lottery);
            pa.Add(TouTiao.KeywordReport.Vote, k.Vote);
            pa.Add(TouTiao.KeywordReport.Message, k.Message);
            pa.Add(TouTiao.KeywordReport.Redirect, k.Redirect);
            pa.Add(TouTiao.KeywordReport.Consult, k.Consult);
            pa.Add(TouTiao.KeywordReport.Wechat, k.Wechat);
            pa.Add(TouTiao.KeywordReport.PhoneConfirm, k.PhoneConfirm);
            pa.Add(TouTiao.KeywordReport.PhoneConnect, k.PhoneConnect);
            pa.Add(TouTiao.KeywordReport.ConsultEffective, k.ConsultEffective);
            pa.Add(TouTiao.KeywordReport.Coupon, k.Coupon);
            pa.Add(TouTiao.KeywordReport.CouponSinglePage, k.CouponSinglePage);
            pa.Add(TouTiao.KeywordReport.TotalPlay, k.TotalPlay);
            pa.Add(TouTiao.KeywordReport.ValidPlay, k.ValidPlay);
            pa.Add(TouTiao.KeywordReport.Play25FeedBreak, k.Play25FeedBreak);
            pa.Add(TouTiao.KeywordReport.Play50FeedBreak, k.Play50FeedBreak);
            pa.Add(TouTiao.KeywordReport.Play75FeedBreak, k.Play75FeedBreak);
            pa.Add(TouTiao.KeywordReport.Play100FeedBreak, k.Play100FeedBreak);
            pa.Add(TouTiao.KeywordReport.AveragePlayTimePerPlay, k.AveragePlayTimePerPlay);
            pa.Add(TouTiao.KeywordReport.WifiPlay, k.WifiPlay);
            pa.Add(TouTiao.KeywordReport.PlayDurationSum, k.PlayDurationSum);
            pa.Add(TouTiao.KeywordReport.AdvancedCreativePhoneClick, k.AdvancedCreativePhoneClick);
            pa.Add(TouTiao.KeywordReport.AdvancedCreativeCounselClick, k.AdvancedCreativeCounselClick);
            pa.Add(TouTiao.KeywordReport.AdvancedCreativeFormClick, k.AdvancedCreativeFormClick);
            pa.Add(TouTiao.KeywordReport.AdvancedCreativeCouponAddition, k.AdvancedCreativeCouponAddition);
            pa.Add(TouTiao.KeywordReport.Share, k.Share);
            pa.Add(TouTiao.KeywordReport.Comment, k.Comment);
            pa.Add(TouTiao.KeywordReport.Like, k.Like);
            pa.Add(TouTiao.KeywordReport.Follow, k.Follow);
            pa.Add(TouTiao.KeywordReport.HomeVisited, k.HomeVisited);
            pa.Add(TouTiao.KeywordReport.IesChallengeClick, k.IesChallengeClick);
            pa.Add(TouTiao.KeywordReport.IesMusicClick, k.IesMusicClick);
            pa.Add(TouTiao.KeywordReport.LocationClick, k.LocationClick);
            pa.Add(TouTiao.KeywordReport.Shopping, k.Shopping);
            // ShoppingCost keeps the usual Cost-over-count pattern.
            pa.Add(TouTiao.KeywordReport.ShoppingCost, CalHelper.GetExcept(k.Cost, k.Shopping));
            // This ratio uses GetExcept with the numerator multiplied by 100 rather than
            // GetExcepts with the raw count: 3 purchases over 200 clicks are passed as 300 and
            // 200.
            pa.Add(TouTiao.KeywordReport.ShoppingRatio, CalHelper.GetExcept(k.Shopping * 100, k.Click));
            // Attributed conversion costs reuse the attribution counts copied earlier, so each
            // cost pairs with its own count.
            pa.Add(TouTiao.KeywordReport.AttributionConvertCost, CalHelper.GetExcept(k.Cost, k.AttributionConvert));
            pa.Add(TouTiao.KeywordReport.AttributionDeepConvertCost, CalHelper.GetExcept(k.Cost, k.AttributionDeepConvert));
            pa.Add(TouTiao.KeywordReport.AttributionNextDayOpenCost, CalHelper.GetExcept(k.Cost, k.AttributionNextDayOpenCnt));
            // Next-day-open ratio uses Active, not Click, as its denominator, and scales the
            // numerator by 100 the same way ShoppingRatio does: 40 opens over 400 activations are
            // passed as 4000 and 400.
            pa.Add(TouTiao.KeywordReport.AttributionNextDayOpenRatio, CalHelper.GetExcept(k.AttributionNextDayOpenCnt * 100, k.Active));
            pa.Add(TouTiao.KeywordReport.AttributionWechatLogin30dCount, k.AttributionWechatLogin30dCount);
            pa.Add(TouTiao.KeywordReport.WechatLoginCount, k.WechatLoginCount);
            // LubanLivePayOrderStatCost and the Luban ROI and amount fields below are copied as
            // reported; none is recomputed from Cost.
            pa.Add(TouTiao.KeywordReport.LubanLivePayOrderStatCost, k.LubanLivePayOrderStatCost);
            pa.Add(TouTiao.KeywordReport.LubanLivePayOrderCount, k.LubanLivePayOrderCount);
            pa.Add(TouTiao.KeywordReport.LubanLiveClickProductCnt, k.LubanLiveClickProductCnt);
            pa.Add(TouTiao.KeywordReport.LubanLiveSlidecartClickCnt, k.LubanLiveSlidecartClickCnt);
            pa.Add(TouTiao.KeywordReport.LubanLiveGiftAmount, k.LubanLiveGiftAmount);
            pa.Add(TouTiao.KeywordReport.LubanLiveGiftCnt, k.LubanLiveGiftCnt);
            pa.Add(TouTiao.KeywordReport.LubanLiveShareCnt, k.LubanLiveShareCnt);
            pa.Add(TouTiao.KeywordReport.LubanLiveCommentCnt, k.LubanLiveCommentCnt);
            pa.Add(TouTiao.KeywordReport.LiveFansClubJoinCnt, k.LiveFansClubJoinCnt);
            pa.Add(TouTiao.KeywordReport.LubanLiveFollowCnt, k.LubanLiveFollowCnt);
            pa.Add(TouTiao.KeywordReport.LiveWatchOneMinuteCount, k.LiveWatchOneMinuteCount);
            pa.Add(TouTiao.KeywordReport.LubanLiveEnterCnt, k.LubanLiveEnterCnt);
            pa.Add(TouTiao.KeywordReport.LubanOrderRoi, k.LubanOrderRoi);
            pa.Add(TouTiao.KeywordReport.LubanOrderStatAmount, k.LubanOrderStatAmount);
            pa.Add(TouTiao.KeywordReport.LubanOrderCnt, k.LubanOrderCnt);
            pa.Add(TouTiao.KeywordReport.PoiAddressClick, k.PoiAddressClick);
            pa.Add(TouTiao.KeywordReport.PoiCollect, k.PoiCollect);
            pa.Add(TouTiao.KeywordReport.RedirectToShop, k.RedirectToShop);
            // The seven-day attributed game pay cost divides Cost by AttributionGamePay7dCount;
            // AttributionActivePay7dPerCount is copied without a derived value.
            pa.Add(TouTiao.KeywordReport.AttributionGamePay7dCount, k.AttributionGamePay7dCount);
            pa.Add(TouTiao.KeywordReport.AttributionGamePay7dCost, CalHelper.GetExcept(k.Cost, k.AttributionGamePay7dCount));
            pa.Add(TouTiao.KeywordReport.AttributionActivePay7dPerCount, k.AttributionActivePay7dPerCount);
            pa.Add(TouTiao.KeywordReport.GameAddictionCost, CalHelper.GetExcept(k.Cost, k.GameAddiction));
            // Game addiction and pay ratios are measured against activations (Active), not clicks.
            pa.Add(TouTiao.KeywordReport.GameAddictionRation, CalHelper.GetExcepts(k.GameAddiction, k.Active));
            // ActivePayCost and ActivePayRatio are built from PayCount, not from GamePayCount.
            pa.Add(TouTiao.KeywordReport.ActivePayCost, CalHelper.GetExcept(k.Cost, k.PayCount));
            pa.Add(TouTiao.KeywordReport.ActivePayRatio, CalHelper.GetExcepts(k.PayCount, k.Active));
            pa.Add(TouTiao.KeywordReport.LoanCompletionCost, CalHelper.GetExcept(k.Cost, k.LoanCompletion));
            // The loan ratios form a chain: completions over registrations, then credit grants
            // over completions, so each step's ratio is relative to the step before it.
            pa.Add(TouTiao.KeywordReport.LoanCompletionRatio, CalHelper.GetExcepts(k.LoanCompletion, k.Register));
            pa.Add(TouTiao.KeywordReport.PreLoanCreditCost, CalHelper.GetExcept(k.Cost, k.PreLoanCredit));
            pa.Add(TouTiao.KeywordReport.LoanCreditCost, CalHelper.GetExcept(k.Cost, k.LoanCredit));
            pa.Add(TouTiao.KeywordReport.LoanCreditRatio, CalHelper.GetExcepts(k.LoanCredit, k.LoanCompletion));
            // GamePayCost is added before GamePayCount, and both come from the same GamePayCount
            // field.
            pa.Add(TouTiao.KeywordReport.GamePayCost, CalHelper.GetExcept(k.Cost, k.GamePayCount));
            pa.Add(TouTiao.KeywordReport.GamePayCount, k.GamePayCount);
            pa.Add(TouTiao.KeywordReport.WechatLoginCost, CalHelper.GetExcept(k.Cost, k.WechatLoginCount));
            pa.Add(TouTiao.KeywordReport.AttributionWechatLogin30dCost, CalHelper.GetExcept(k.Cost, k.AttributionWechatLogin30dCount));
            pa.Add(TouTiao.KeywordReport.WechatFirstPayCount, k.WechatFirstPayCount);
            pa.Add(TouTiao.KeywordReport.AttributionWechatFirstPay30dCount, k.AttributionWechatFirstPay30dCount);
            pa.Add(TouTiao.KeywordReport.WechatFirstPayCost, CalHelper.GetExcept(k.Cost, k.WechatFirstPayCount));
            pa.Add(TouTiao.KeywordReport.AttributionWechatFirstPay30dCost, CalHelper.GetExcept(k.Cost, k.AttributionWechatFirstPay30dCount));
            // WeChat first-pay ratios use login counts as the denominator: same-period first pays
            // over same-period logins, and 30-day attributed first pays over 30-day attributed
            // logins.
            pa.Add(TouTiao.KeywordReport.WechatFirstPayRatio, CalHelper.GetExcepts(k.WechatFirstPayCount, k.WechatLoginCount));
            pa.Add(TouTiao.KeywordReport.AttributionWechatFirstPay30dRatio, CalHelper.GetExcepts(k.AttributionWechatFirstPay30dCount, k.AttributionWechatLogin30dCount));
            pa.Add(TouTiao.KeywordReport.WechatPayAmount, k.WechatPayAmount);
            pa.Add(TouTiao.KeywordReport.AttributionWechatPay30dAmount, k.AttributionWechatPay30dAmount);
            // The ROI reverses the usual operands, putting the pay amount over Cost: an amount of
            // 300 against a cost of 100 is passed as 300 and 100.
            pa.Add(TouTiao.KeywordReport.AttributionWechatPay30dRoi, CalHelper.GetExcept(k.AttributionWechatPay30dAmount, k.Cost));
            pa.Add(TouTiao.KeywordReport.PhoneEffective, k.PhoneEffective);
            pa.Add(TouTiao.KeywordReport.ValidPlayCost, CalHelper.GetExcept(k.Cost, k.ValidPlay));
            // Valid-play ratio is measured against displays, while the WiFi and play-over ratios
            // below are measured against total plays.
            pa.Add(TouTiao.KeywordReport.ValidPlayRatio, CalHelper.GetExcepts(k.ValidPlay, k.Display));
            pa.Add(TouTiao.KeywordReport.WifiPlayRatio, CalHelper.GetExcepts(k.WifiPlay, k.TotalPlay));
            // PlayOverRatio reuses ValidPlay as its numerator, so it shares that input with
            // ValidPlayRatio but uses a different denominator.
            pa.Add(TouTiao.KeywordReport.PlayOverRatio, CalHelper.GetExcepts(k.ValidPlay, k.TotalPlay));
            pa.Add(TouTiao.KeywordReport.AdvancedCreativeFormSubmit, k.AdvancedCreativeFormSubmit);
            pa.Add(TouTiao.KeywordReport.CardShow, k.CardShow);
            pa.Add(TouTiao.KeywordReport.MessageAction, k.MessageAction);
            pa.Add(TouTiao.KeywordReport.ClickLandingPage, k.ClickLandingPage);
            pa.Add(TouTiao.KeywordReport.ClickShopwindow, k.ClickShopwindow);
            pa.Add(TouTiao.KeywordReport.ClickWebsite, k.ClickWebsite);
            pa.Add(TouTiao.KeywordReport.ClickDownload, k.ClickDownload);
            pa.Add(TouTiao.KeywordReport.ClickCallDy, k.ClickCallDy);
            pa.Add(TouTiao.KeywordReport.LiveComponentClickCount, k.LiveComponentClickCount);
            // The live component click cost and rate follow the conversion pattern: Cost over the
            // count, then the count over Click.
            pa.Add(TouTiao.KeywordReport.LiveComponentClickCost, CalHelper.GetExcept(k.Cost, k.LiveComponentClickCount));
            pa.Add(TouTiao.KeywordReport.LiveComponentClickRate, CalHelper.GetExcepts(k.LiveComponentClickCount, k.Click));
            // The last counters are copied from the row without any derived cost or ratio.
            pa.Add(TouTiao.KeywordReport.ApprovalCount, k.ApprovalCount);
            pa.Add(TouTiao.KeywordReport.FirstRentalOrderCount, k.FirstRentalOrderCount);
            pa.Add(TouTiao.KeywordReport.FirstOrderCount, k.FirstOrderCount);
            pa.Add(TouTiao.KeywordReport.CommuteFirstPayCount, k.CommuteFirstPayCount);
            pa.Add(TouTiao.KeywordReport.SubmitCertificationCount, k.SubmitCertificationCount);
            // Only the value array is returned; the caller gets the identifying fields through
            // `key`, which was filled at the start.
            return pa;
        }

        #endregion
    }
}
