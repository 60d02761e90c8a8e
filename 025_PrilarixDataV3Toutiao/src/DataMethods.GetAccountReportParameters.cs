/*
 * Turns one account-level daily report record into the list of named SQL parameters that stores
 * it, with one parameter for each report column. The record's date is split once through
 * Tools.GetDate into year, month, day and week parts. Raw counters are copied straight across.
 * Derived cost and ratio columns are computed from pairs of counters through CalHelper.GetExcept
 * or CalHelper.GetExcepts. Everything goes into one ParameterArray that is local to the call, so
 * no state is shared between calls. The only order the method needs is that every Add call comes
 * before the final ToArray.
 */
using QuaveNor.Toutiao.Model;
using QuaveNor.V3;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 头条数据组装数据类
    /// </summary>
    public partial class DataMethods
    {
        /// <summary>
        /// 账户报表 组装sql 需要的参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetAccountReportParameters(QuaveNor.Model.AccountTtReport banner)
        {
            // The date is split once so that all four date-part columns below come from the same
            // value. Tools.GetDate decides what happens when the date is missing or malformed;
            // this method does not check it.
            var date = Tools.GetDate(banner.Date);
            // A new builder is created on each call and filled with column key and value pairs.
            // Nothing carries over from one report to the next, and the builder becomes the
            // returned array only at the end.
            ParameterArray arrays = new ParameterArray();
            // The identifying fields come first: platform, account, then the date parts. The
            // metric columns follow.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.PlatId, banner.Plat);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AccountId, banner.AccountId);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Year, date.Year);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Month, date.Month);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Day, date.Day);
            // The week value is taken as GetDate returns it, so the week-numbering rule lives in
            // Tools, not here.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Week, date.Week);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Device, banner.Device);
            // Click, Display and Cost are reused as inputs by most of the derived columns below.
            // Changing how any of these three is read changes dozens of computed values.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Click, banner.Click);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Display, banner.Display);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Cost, banner.Cost);
            // CTR is built with GetExcepts from Click and Display, with no scaling at the call
            // site. The *Ratio columns built with GetExcept instead multiply their numerator by
            // 100 before the call, so a new ratio column has to follow whichever helper's
            // convention it uses.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.CTR, CalHelper.GetExcepts(banner.Click, banner.Display));
            // CPC passes Cost first and Click second. Every *Cost column below follows this shape:
            // Cost as the first argument, one counter as the second.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.CPC, CalHelper.GetExcept(banner.Cost, banner.Click));
            // Cost is scaled by 1000 before it is paired with Display, which is the
            // cost-per-thousand-impressions arrangement. For example, Cost 50 and Display 10000
            // give the arguments 50000 and 10000.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.CPM, CalHelper.GetExcept(banner.Cost * 1000, banner.Display));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Conv, banner.Conv);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ConvCost, CalHelper.GetExcept(banner.Cost, banner.Conv));
            // The conversion ratio is measured against clicks, with Conv multiplied by 100. For
            // example, Conv 3 and Click 200 give the arguments 300 and 200.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ConvRatio, CalHelper.GetExcept(banner.Conv * 100, banner.Click));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.DeepConv, banner.DeepConv);
            // Deep conversions use the same cost and ratio pattern as Conv, again against Click.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.DeepConvCost, CalHelper.GetExcept(banner.Cost, banner.DeepConv));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.DeepConvRatio, CalHelper.GetExcept(banner.DeepConv * 100, banner.Click));
            // The attributed conversion counts are copied raw here. Their cost columns are added
            // later, after the shopping columns, and they have no ratio columns.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionConvert, banner.AttributionConvert);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionDeepConvert, banner.AttributionDeepConvert);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.DownloadStart, banner.DownloadStart);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.DownloadStartCost, CalHelper.GetExcept(banner.Cost, banner.DownloadStart));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.DownloadStartRatio, CalHelper.GetExcept(banner.DownloadStart * 100, banner.Click));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.DownloadFinish, banner.DownloadFinish);
            // DownloadCost and DownloadRatio are derived from DownloadFinish. DownloadStart has
            // its own pair of columns above.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.DownloadCost, CalHelper.GetExcept(banner.Cost, banner.DownloadFinish));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.DownloadRatio, CalHelper.GetExcept(banner.DownloadFinish * 100, banner.Click));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ClickInstall, banner.ClickInstall);
            // The Install column is filled from InstallFinish, which also feeds InstallCost and
            // InstallRatio. ClickInstall, just above, gets no derived column.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Install, banner.InstallFinish);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.InstallCost, CalHelper.GetExcept(banner.Cost, banner.InstallFinish));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.InstallRatio, CalHelper.GetExcept(banner.InstallFinish * 100, banner.Click));
            // Active is also the denominator for several later ratios (next-day open, game
            // addiction, active pay), which are measured against activations rather than clicks.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Active, banner.Active);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ActiveCost, CalHelper.GetExcept(banner.Cost, banner.Active));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ActiveRatio, CalHelper.GetExcept(banner.Active * 100, banner.Click));
            // Register is also the denominator for LoanCompletionRatio further down.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Register, banner.Register);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.RegisterCost, CalHelper.GetExcept(banner.Cost, banner.Register));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.RegisterRatio, CalHelper.GetExcept(banner.Register * 100, banner.Click));
            // Next-day open, game addiction, pay and loan counts are copied raw here. Their cost
            // and ratio columns are appended near the end of the list.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionNextDayOpenCnt, banner.AttributionNextDayOpenCnt);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.GameAddiction, banner.GameAddiction);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.PayCount, banner.PayCount);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LoanCompletion, banner.LoanCompletion);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.PreLoanCredit, banner.PreLoanCredit);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LoanCredit, banner.LoanCredit);
            // The in-app, landing-page and lead-action counters from here on are copied unchanged
            // and have no derived values. The one exception is Shopping, whose cost and ratio are
            // added later.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.InAppUv, banner.InAppUv);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.InAppDetailUv, banner.InAppDetailUv);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.InAppCart, banner.InAppCart);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.InAppPay, banner.InAppPay);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.InAppOrder, banner.InAppOrder);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Phone, banner.Phone);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Form, banner.Form);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.MapSearch, banner.MapSearch);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Button, banner.Button);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.View, banner.View);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Download, banner.Download);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Qq, banner.Qq);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Lottery, banner.Lottery);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Vote, banner.Vote);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Message, banner.Message);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Redirect, banner.Redirect);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Shopping, banner.Shopping);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Consult, banner.Consult);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Wechat, banner.Wechat);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.PhoneConfirm, banner.PhoneConfirm);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.PhoneConnect, banner.PhoneConnect);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ConsultEffective, banner.ConsultEffective);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Coupon, banner.Coupon);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.CouponSinglePage, banner.CouponSinglePage);
            // For the video play counters, TotalPlay is the denominator for WifiPlayRatio and
            // PlayOverRatio, and ValidPlay gets its cost and ratio near the end.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.TotalPlay, banner.TotalPlay);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ValidPlay, banner.ValidPlay);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Play25FeedBreak, banner.Play25FeedBreak);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Play50FeedBreak, banner.Play50FeedBreak);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Play75FeedBreak, banner.Play75FeedBreak);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Play100FeedBreak, banner.Play100FeedBreak);
            // The average play time is passed as supplied. It is not recomputed here from
            // PlayDurationSum and TotalPlay.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AveragePlayTimePerPlay, banner.AveragePlayTimePerPlay);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.WifiPlay, banner.WifiPlay);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.PlayDurationSum, banner.PlayDurationSum);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AdvancedCreativePhoneClick, banner.AdvancedCreativePhoneClick);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AdvancedCreativeCounselClick, banner.AdvancedCreativeCounselClick);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AdvancedCreativeFormClick, banner.AdvancedCreativeFormClick);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AdvancedCreativeCouponAddition, banner.AdvancedCreativeCouponAddition);
            // The social interaction counters are copied raw, with no derived columns.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Share, banner.Share);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Comment, banner.Comment);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Like, banner.Like);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.Follow, banner.Follow);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.HomeVisited, banner.HomeVisited);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.IesChallengeClick, banner.IesChallengeClick);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.IesMusicClick, banner.IesMusicClick);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LocationClick, banner.LocationClick);
            // The shopping cost and ratio come from the Shopping counter added earlier among the
            // lead actions, and the ratio is against Click with the ×100 numerator.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ShoppingCost, CalHelper.GetExcept(banner.Cost, banner.Shopping));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ShoppingRatio, CalHelper.GetExcept(banner.Shopping * 100, banner.Click));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionConvertCost, CalHelper.GetExcept(banner.Cost, banner.AttributionConvert));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionDeepConvertCost, CalHelper.GetExcept(banner.Cost, banner.AttributionDeepConvert));
            // The next-day open cost divides Cost by AttributionNextDayOpenCnt in the usual
            // Cost-first order.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionNextDayOpenCost, CalHelper.GetExcept(banner.Cost, banner.AttributionNextDayOpenCnt));
            // This ratio uses Active as the denominator, not Click, with the count multiplied by
            // 100. For example, 30 opens and 120 activations give the arguments 3000 and 120.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionNextDayOpenRatio, CalHelper.GetExcept(banner.AttributionNextDayOpenCnt * 100, banner.Active));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionWechatLogin30dCount, banner.AttributionWechatLogin30dCount);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.WechatLoginCount, banner.WechatLoginCount);
            // LubanLivePayOrderStatCost is taken as supplied rather than derived from Cost like
            // the other cost columns. LubanOrderRoi below is likewise copied raw.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LubanLivePayOrderStatCost, banner.LubanLivePayOrderStatCost);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LubanLivePayOrderCount, banner.LubanLivePayOrderCount);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveClickProductCnt, banner.LubanLiveClickProductCnt);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveSlidecartClickCnt, banner.LubanLiveSlidecartClickCnt);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveGiftAmount, banner.LubanLiveGiftAmount);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveGiftCnt, banner.LubanLiveGiftCnt);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveShareCnt, banner.LubanLiveShareCnt);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveCommentCnt, banner.LubanLiveCommentCnt);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LiveFansClubJoinCnt, banner.LiveFansClubJoinCnt);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveFollowCnt, banner.LubanLiveFollowCnt);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LiveWatchOneMinuteCount, banner.LiveWatchOneMinuteCount);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LubanLiveEnterCnt, banner.LubanLiveEnterCnt);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LubanOrderRoi, banner.LubanOrderRoi);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LubanOrderStatAmount, banner.LubanOrderStatAmount);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LubanOrderCnt, banner.LubanOrderCnt);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.PoiAddressClick, banner.PoiAddressClick);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.PoiCollect, banner.PoiCollect);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.RedirectToShop, banner.RedirectToShop);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionGamePay7dCount, banner.AttributionGamePay7dCount);
            // The 7-day game pay cost pairs Cost with AttributionGamePay7dCount.
            // AttributionActivePay7dPerCount, next, is copied raw.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionGamePay7dCost, CalHelper.GetExcept(banner.Cost, banner.AttributionGamePay7dCount));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionActivePay7dPerCount, banner.AttributionActivePay7dPerCount);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.GameAddictionCost, CalHelper.GetExcept(banner.Cost, banner.GameAddiction));
            // The key name GameAddictionRation is used as it stands. This ratio goes through
            // GetExcepts against Active, with no ×100 at the call site.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.GameAddictionRation, CalHelper.GetExcepts(banner.GameAddiction, banner.Active));
            // ActivePayCost and ActivePayRatio are both derived from PayCount, not from
            // GamePayCount, and the ratio is measured against Active.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ActivePayCost, CalHelper.GetExcept(banner.Cost, banner.PayCount));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ActivePayRatio, CalHelper.GetExcepts(banner.PayCount, banner.Active));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LoanCompletionCost, CalHelper.GetExcept(banner.Cost, banner.LoanCompletion));
            // The loan ratios form a chain: LoanCompletion over Register, then LoanCredit over
            // LoanCompletion. PreLoanCredit gets a cost column but no ratio.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LoanCompletionRatio, CalHelper.GetExcepts(banner.LoanCompletion, banner.Register));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.PreLoanCreditCost, CalHelper.GetExcept(banner.Cost, banner.PreLoanCredit));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LoanCreditCost, CalHelper.GetExcept(banner.Cost, banner.LoanCredit));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LoanCreditRatio, CalHelper.GetExcepts(banner.LoanCredit, banner.LoanCompletion));
            // GamePayCost reads banner.GamePayCount directly rather than the parameter added on
            // the next line. Its value therefore does not depend on GamePayCount being added
            // first.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.GamePayCost, CalHelper.GetExcept(banner.Cost, banner.GamePayCount));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.GamePayCount, banner.GamePayCount);
            // The direct and 30-day attributed WeChat login counts each get a cost column built
            // from Cost. Their counts also serve as the denominators of the first-pay ratios
            // below.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.WechatLoginCost, CalHelper.GetExcept(banner.Cost, banner.WechatLoginCount));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionWechatLogin30dCost, CalHelper.GetExcept(banner.Cost, banner.AttributionWechatLogin30dCount));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.WechatFirstPayCount, banner.WechatFirstPayCount);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionWechatFirstPay30dCount, banner.AttributionWechatFirstPay30dCount);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.WechatFirstPayCost, CalHelper.GetExcept(banner.Cost, banner.WechatFirstPayCount));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionWechatFirstPay30dCost, CalHelper.GetExcept(banner.Cost, banner.AttributionWechatFirstPay30dCount));
            // Each first-pay ratio pairs like with like: direct first pays over direct logins, and
            // 30-day attributed first pays over 30-day attributed logins.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.WechatFirstPayRatio, CalHelper.GetExcepts(banner.WechatFirstPayCount, banner.WechatLoginCount));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionWechatFirstPay30dRatio, CalHelper.GetExcepts(banner.AttributionWechatFirstPay30dCount, banner.AttributionWechatLogin30dCount));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.WechatPayAmount, banner.WechatPayAmount);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionWechatPay30dAmount, banner.AttributionWechatPay30dAmount);
            // The ROI column reverses the usual argument order, putting the 30-day pay amount
            // first and Cost second. For example, amount 500 and Cost 100 give the arguments 500
            // and 100.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AttributionWechatPay30dRoi, CalHelper.GetExcept(banner.AttributionWechatPay30dAmount, banner.Cost));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.PhoneEffective, banner.PhoneEffective);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ValidPlayCost, CalHelper.GetExcept(banner.Cost, banner.ValidPlay));
            // ValidPlayRatio is measured against Display. PlayOverRatio two lines down uses the
            // same ValidPlay numerator, but against TotalPlay.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ValidPlayRatio, CalHelper.GetExcepts(banner.ValidPlay, banner.Display));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.WifiPlayRatio, CalHelper.GetExcepts(banner.WifiPlay, banner.TotalPlay));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.PlayOverRatio, CalHelper.GetExcepts(banner.ValidPlay, banner.TotalPlay));
            // The remaining creative, card and click counters are copied raw, with no derived
            // columns.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.AdvancedCreativeFormSubmit, banner.AdvancedCreativeFormSubmit);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.CardShow, banner.CardShow);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.MessageAction, banner.MessageAction);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ClickLandingPage, banner.ClickLandingPage);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ClickShopwindow, banner.ClickShopwindow);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ClickWebsite, banner.ClickWebsite);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ClickDownload, banner.ClickDownload);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ClickCallDy, banner.ClickCallDy);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LiveComponentClickCount, banner.LiveComponentClickCount);
            // The live component click cost follows the Cost-first pattern. The rate that follows
            // uses GetExcepts against Click.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LiveComponentClickCost, CalHelper.GetExcept(banner.Cost, banner.LiveComponentClickCount));
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.LiveComponentClickRate, CalHelper.GetExcepts(banner.LiveComponentClickCount, banner.Click));
            // The closing group of approval, order, first-pay and certification counters is copied
            // raw.
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.ApprovalCount, banner.ApprovalCount);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.FirstRentalOrderCount, banner.FirstRentalOrderCount);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.FirstOrderCount, banner.FirstOrderCount);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.CommuteFirstPayCount, banner.CommuteFirstPayCount);
            arrays.Add(Prilarix.Data.V3.TouTiao.AccountReport.SubmitCertificationCount, banner.SubmitCertificationCount);
            // The accumulated pairs are converted into the Parameter[] that the SQL assembly
            // consumes. The builder is not used again after this.
            return arrays.ToArray();
        }
    }
}
