/*
 * Turns one account report row into the list of named database parameters for the account report
 * table. The row's date is split into year, month, day and week columns, and every raw count or
 * amount on the row is passed through unchanged. Per-unit costs, rates and one return figure are
 * derived from those counts, each through MyConvert.Division with the numerator first, the
 * denominator second and 4 as the third argument. The result holds only values taken from the row,
 * so it can be built for any row without touching other state.
 */
using System.Linq;
using Prilarix.Data;
using Prilarix.Data.V3;
using System.Data.Common;
using QuaveNor.Model;
using System.Runtime.CompilerServices;
using QuaveNor.Kuaishou.Model;
using Prilarix.Common;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// Builds the parameter array for one AccountTtReport row, pairing each
        /// FeedToutiao.AccountReport key with either a field of the row or a value derived from its
        /// fields. NoInlining keeps this method as its own frame in stack traces instead of being
        /// folded into its caller by the JIT.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetAccountReportParameters(AccountTtReport dit)
        {
            // The row's date is parsed once here, and its Year, Month, Day and Week parts fill
            // four separate columns below.
            var date = Tools.GetDate(dit.Date);
            // Parameters are gathered in order in this ParameterArray and handed back as an array
            // at the end.
            ParameterArray para = new ParameterArray();
            para.Add(FeedToutiao.AccountReport.PlatId, dit.Plat);
            para.Add(FeedToutiao.AccountReport.AccountId, dit.AccountId);
            para.Add(FeedToutiao.AccountReport.Year, date.Year);
            para.Add(FeedToutiao.AccountReport.Month, date.Month);
            para.Add(FeedToutiao.AccountReport.Day, date.Day);
            para.Add(FeedToutiao.AccountReport.Week, date.Week);

            // Below, raw counters go in as read, and each derived value sits next to the counter
            // it comes from.
            para.Add(FeedToutiao.AccountReport.Device, dit.Device);
            para.Add(FeedToutiao.AccountReport.Click, dit.Click);
            para.Add(FeedToutiao.AccountReport.Display, dit.Display);
            para.Add(FeedToutiao.AccountReport.Cost, dit.Cost);
            // CTR is clicks over displays with no scaling by 100, so 30 clicks on 1000 displays
            // gives 0.03, not 3.
            para.Add(FeedToutiao.AccountReport.CTR, MyConvert.Division(dit.Click, dit.Display, 4));
            // Cost per click: a cost of 120 over 600 clicks gives 0.2.
            para.Add(FeedToutiao.AccountReport.CPC, MyConvert.Division(dit.Cost, dit.Click, 4));
            // Cost is multiplied by 1000 before the division, which gives cost per thousand
            // displays: a cost of 50 over 20000 displays gives 50000 / 20000 = 2.5.
            para.Add(FeedToutiao.AccountReport.CPM, MyConvert.Division((dit.Cost*1000), dit.Display, 4));
            para.Add(FeedToutiao.AccountReport.Conv, dit.Conv);
            // Cost per conversion follows the same cost-over-count pattern as CPC, here with Conv
            // as the denominator.
            para.Add(FeedToutiao.AccountReport.ConvCost, MyConvert.Division(dit.Cost, dit.Conv, 4));
            // Click-based ratios multiply the numerator by 100, so they come out as percentages:
            // 30 conversions over 600 clicks gives 3000 / 600 = 5.
            para.Add(FeedToutiao.AccountReport.ConvRatio, MyConvert.Division((dit.Conv*100), dit.Click, 4));

            // Deep conversions get the same trio as conversions: the count, cost over the count,
            // and the count times 100 over clicks.
            para.Add(FeedToutiao.AccountReport.DeepConv, dit.DeepConv);
            para.Add(FeedToutiao.AccountReport.DeepConvCost, MyConvert.Division(dit.Cost, dit.DeepConv, 4));
            para.Add(FeedToutiao.AccountReport.DeepConvRatio, MyConvert.Division((dit.DeepConv*100), dit.Click, 4));

            // The two attribution counts are stored raw here, and their costs are added further
            // down.
            para.Add(FeedToutiao.AccountReport.AttributionConvert, dit.AttributionConvert);
            para.Add(FeedToutiao.AccountReport.AttributionDeepConvert, dit.AttributionDeepConvert);

            // Download starts and finishes each get a cost over the count and a percentage over
            // clicks, like conversions.
            para.Add(FeedToutiao.AccountReport.DownloadStart, dit.DownloadStart);
            para.Add(FeedToutiao.AccountReport.DownloadStartCost, MyConvert.Division(dit.Cost, dit.DownloadStart, 4));
            para.Add(FeedToutiao.AccountReport.DownloadStartRatio, MyConvert.Division((dit.DownloadStart*100), dit.Click, 4));

            para.Add(FeedToutiao.AccountReport.DownloadFinish, dit.DownloadFinish);
            para.Add(FeedToutiao.AccountReport.DownloadCost, MyConvert.Division(dit.Cost, dit.DownloadFinish, 4));
            para.Add(FeedToutiao.AccountReport.DownloadRatio, MyConvert.Division((dit.DownloadFinish*100), dit.Click, 4));

            para.Add(FeedToutiao.AccountReport.ClickInstall, dit.ClickInstall);
            // The Install column takes InstallFinish, and its cost and ratio below also use
            // InstallFinish, not ClickInstall.
            para.Add(FeedToutiao.AccountReport.Install, dit.InstallFinish);
            para.Add(FeedToutiao.AccountReport.InstallCost, MyConvert.Division(dit.Cost, dit.InstallFinish, 4));
            para.Add(FeedToutiao.AccountReport.InstallRatio, MyConvert.Division((dit.InstallFinish*100), dit.Click, 4));

            // Activations are the base for several later ratios, such as next-day opens, game
            // addiction and pay counts.
            para.Add(FeedToutiao.AccountReport.Active, dit.Active);
            para.Add(FeedToutiao.AccountReport.ActiveCost, MyConvert.Division(dit.Cost, dit.Active, 4));
            para.Add(FeedToutiao.AccountReport.ActiveRatio, MyConvert.Division((dit.Active*100), dit.Click, 4));

            // Registrations are later the denominator for the loan completion ratio.
            para.Add(FeedToutiao.AccountReport.Register, dit.Register);
            para.Add(FeedToutiao.AccountReport.RegisterCost, MyConvert.Division(dit.Cost, dit.Register, 4));
            para.Add(FeedToutiao.AccountReport.RegisterRatio, MyConvert.Division((dit.Register*100), dit.Click, 4));

            // Next-day opens are stored raw here, and their cost and ratio are added after the
            // shopping figures.
            para.Add(FeedToutiao.AccountReport.AttributionNextDayOpenCnt, dit.AttributionNextDayOpenCnt);

            // From here through LocationClick, every value is a counter copied from the row with
            // no derivation.
            para.Add(FeedToutiao.AccountReport.GameAddiction, dit.GameAddiction);
            para.Add(FeedToutiao.AccountReport.PayCount, dit.PayCount);
            para.Add(FeedToutiao.AccountReport.LoanCompletion, dit.LoanCompletion);
            para.Add(FeedToutiao.AccountReport.PreLoanCredit, dit.PreLoanCredit);
            para.Add(FeedToutiao.AccountReport.LoanCredit, dit.LoanCredit);
            para.Add(FeedToutiao.AccountReport.InAppUv, dit.InAppUv);
            para.Add(FeedToutiao.AccountReport.InAppDetailUv, dit.InAppDetailUv);
            para.Add(FeedToutiao.AccountReport.InAppCart, dit.InAppCart);
            para.Add(FeedToutiao.AccountReport.InAppPay, dit.InAppPay);
            para.Add(FeedToutiao.AccountReport.InAppOrder, dit.InAppOrder);
            para.Add(FeedToutiao.AccountReport.Phone, dit.Phone);
            para.Add(FeedToutiao.AccountReport.Form, dit.Form);
            para.Add(FeedToutiao.AccountReport.MapSearch, dit.MapSearch);
            para.Add(FeedToutiao.AccountReport.Button, dit.Button);
            para.Add(FeedToutiao.AccountReport.View, dit.View);
            para.Add(FeedToutiao.AccountReport.Download, dit.Download);
            para.Add(FeedToutiao.AccountReport.Qq, dit.Qq);
            para.Add(FeedToutiao.AccountReport.Lottery, dit.Lottery);
            para.Add(FeedToutiao.AccountReport.Vote, dit.Vote);
            para.Add(FeedToutiao.AccountReport.Message, dit.Message);
            para.Add(FeedToutiao.AccountReport.Redirect, dit.Redirect);
            para.Add(FeedToutiao.AccountReport.Shopping, dit.Shopping);
            para.Add(FeedToutiao.AccountReport.Consult, dit.Consult);
            para.Add(FeedToutiao.AccountReport.Wechat, dit.Wechat);
            para.Add(FeedToutiao.AccountReport.PhoneConfirm, dit.PhoneConfirm);
            para.Add(FeedToutiao.AccountReport.PhoneConnect, dit.PhoneConnect);
            para.Add(FeedToutiao.AccountReport.ConsultEffective, dit.ConsultEffective);
            para.Add(FeedToutiao.AccountReport.Coupon, dit.Coupon);
            para.Add(FeedToutiao.AccountReport.CouponSinglePage, dit.CouponSinglePage);
            // Play counts stored here feed the play cost and ratio values added near the end.
            para.Add(FeedToutiao.AccountReport.TotalPlay, dit.TotalPlay);
            para.Add(FeedToutiao.AccountReport.ValidPlay, dit.ValidPlay);
            para.Add(FeedToutiao.AccountReport.Play25FeedBreak, dit.Play25FeedBreak);
            para.Add(FeedToutiao.AccountReport.Play50FeedBreak, dit.Play50FeedBreak);
            para.Add(FeedToutiao.AccountReport.Play75FeedBreak, dit.Play75FeedBreak);
            para.Add(FeedToutiao.AccountReport.Play100FeedBreak, dit.Play100FeedBreak);
            para.Add(FeedToutiao.AccountReport.AveragePlayTimePerPlay, dit.AveragePlayTimePerPlay);
            para.Add(FeedToutiao.AccountReport.WifiPlay, dit.WifiPlay);
            para.Add(FeedToutiao.AccountReport.PlayDurationSum, dit.PlayDurationSum);
            para.Add(FeedToutiao.AccountReport.AdvancedCreativePhoneClick, dit.AdvancedCreativePhoneClick);
            para.Add(FeedToutiao.AccountReport.AdvancedCreativeCounselClick, dit.AdvancedCreativeCounselClick);
            para.Add(FeedToutiao.AccountReport.AdvancedCreativeFormClick, dit.AdvancedCreativeFormClick);
            para.Add(FeedToutiao.AccountReport.AdvancedCreativeCouponAddition, dit.AdvancedCreativeCouponAddition);
            para.Add(FeedToutiao.AccountReport.Share, dit.Share);
            para.Add(FeedToutiao.AccountReport.Comment, dit.Comment);
            para.Add(FeedToutiao.AccountReport.Like, dit.Like);
            para.Add(FeedToutiao.AccountReport.Follow, dit.Follow);
            para.Add(FeedToutiao.AccountReport.HomeVisited, dit.HomeVisited);
            para.Add(FeedToutiao.AccountReport.IesChallengeClick, dit.IesChallengeClick);
            para.Add(FeedToutiao.AccountReport.IesMusicClick, dit.IesMusicClick);
            para.Add(FeedToutiao.AccountReport.LocationClick, dit.LocationClick);
            // Shopping cost and ratio are derived from Shopping, which was stored raw above, using
            // the same cost-over-count and times-100-over-clicks patterns.
            para.Add(FeedToutiao.AccountReport.ShoppingCost, MyConvert.Division(dit.Cost, dit.Shopping, 4));
            para.Add(FeedToutiao.AccountReport.ShoppingRatio, MyConvert.Division((dit.Shopping * 100), dit.Click, 4));
            // Attribution costs divide total cost by each attribution counter stored earlier.
            para.Add(FeedToutiao.AccountReport.AttributionConvertCost, MyConvert.Division(dit.Cost, dit.AttributionConvert, 4));
            para.Add(FeedToutiao.AccountReport.AttributionDeepConvertCost, MyConvert.Division(dit.Cost, dit.AttributionDeepConvert, 4));
            para.Add(FeedToutiao.AccountReport.AttributionNextDayOpenCost, MyConvert.Division(dit.Cost, dit.AttributionNextDayOpenCnt, 4));
            // Unlike the other percentages, this ratio is over Active rather than Click: 40
            // next-day opens over 200 activations gives 4000 / 200 = 20.
            para.Add(FeedToutiao.AccountReport.AttributionNextDayOpenRatio, MyConvert.Division((dit.AttributionNextDayOpenCnt*100), dit.Active, 4));
            para.Add(FeedToutiao.AccountReport.AttributionWechatLogin30dCount, dit.AttributionWechatLogin30dCount);
            para.Add(FeedToutiao.AccountReport.WechatLoginCount, dit.WechatLoginCount);

            // The Luban live and order values, including LubanOrderRoi, are taken as the row
            // supplies them, none is computed here.
            para.Add(FeedToutiao.AccountReport.LubanLivePayOrderStatCost, dit.LubanLivePayOrderStatCost);
            para.Add(FeedToutiao.AccountReport.LubanLivePayOrderCount, dit.LubanLivePayOrderCount);
            para.Add(FeedToutiao.AccountReport.LubanLiveClickProductCnt, dit.LubanLiveClickProductCnt);
            para.Add(FeedToutiao.AccountReport.LubanLiveSlidecartClickCnt, dit.LubanLiveSlidecartClickCnt);
            para.Add(FeedToutiao.AccountReport.LubanLiveGiftAmount, dit.LubanLiveGiftAmount);
            para.Add(FeedToutiao.AccountReport.LubanLiveGiftCnt, dit.LubanLiveGiftCnt);
            para.Add(FeedToutiao.AccountReport.LubanLiveShareCnt, dit.LubanLiveShareCnt);
            para.Add(FeedToutiao.AccountReport.LubanLiveCommentCnt, dit.LubanLiveCommentCnt);
            para.Add(FeedToutiao.AccountReport.LiveFansClubJoinCnt, dit.LiveFansClubJoinCnt);
            para.Add(FeedToutiao.AccountReport.LubanLiveFollowCnt, dit.LubanLiveFollowCnt);
            para.Add(FeedToutiao.AccountReport.LiveWatchOneMinuteCount, dit.LiveWatchOneMinuteCount);
            para.Add(FeedToutiao.AccountReport.LubanLiveEnterCnt, dit.LubanLiveEnterCnt);
            para.Add(FeedToutiao.AccountReport.LubanOrderRoi, dit.LubanOrderRoi);
            para.Add(FeedToutiao.AccountReport.LubanOrderStatAmount, dit.LubanOrderStatAmount);
            para.Add(FeedToutiao.AccountReport.LubanOrderCnt, dit.LubanOrderCnt);
            para.Add(FeedToutiao.AccountReport.PoiAddressClick, dit.PoiAddressClick);
            para.Add(FeedToutiao.AccountReport.PoiCollect, dit.PoiCollect);
            para.Add(FeedToutiao.AccountReport.RedirectToShop, dit.RedirectToShop);

            // Seven-day game pay gets a cost over its count, while the per-count activation pay
            // value next to it is copied as read.
            para.Add(FeedToutiao.AccountReport.AttributionGamePay7dCount, dit.AttributionGamePay7dCount);
            para.Add(FeedToutiao.AccountReport.AttributionGamePay7dCost, MyConvert.Division(dit.Cost ,dit.AttributionGamePay7dCount, 4));
            para.Add(FeedToutiao.AccountReport.AttributionActivePay7dPerCount, dit.AttributionActivePay7dPerCount);

            // This block and the ones after it pair a cost over each funnel count with a ratio to
            // the step before it.
            para.Add(FeedToutiao.AccountReport.GameAddictionCost, MyConvert.Division(dit.Cost, dit.GameAddiction, 4));
            // These step-to-step ratios do not multiply by 100, so they are fractions: 20 over 200
            // activations gives 0.1, where the click-based percentages above would give 10.
            para.Add(FeedToutiao.AccountReport.GameAddictionRation, MyConvert.Division(dit.GameAddiction, dit.Active, 4));
            para.Add(FeedToutiao.AccountReport.ActivePayCost, MyConvert.Division(dit.Cost, dit.PayCount, 4));
            para.Add(FeedToutiao.AccountReport.ActivePayRatio, MyConvert.Division(dit.PayCount, dit.Active, 4));
            para.Add(FeedToutiao.AccountReport.LoanCompletionCost, MyConvert.Division(dit.Cost, dit.LoanCompletion, 4));
            // Each loan ratio uses the previous loan step as the denominator: completions over
            // registrations, then credits over completions.
            para.Add(FeedToutiao.AccountReport.LoanCompletionRatio, MyConvert.Division(dit.LoanCompletion, dit.Register, 4));
            para.Add(FeedToutiao.AccountReport.PreLoanCreditCost, MyConvert.Division(dit.Cost, dit.PreLoanCredit, 4));
            para.Add(FeedToutiao.AccountReport.LoanCreditCost, MyConvert.Division(dit.Cost, dit.LoanCredit, 4));
            para.Add(FeedToutiao.AccountReport.LoanCreditRatio, MyConvert.Division(dit.LoanCredit, dit.LoanCompletion, 4));
            // The game pay cost is added before its count. Both read GamePayCount from the row, so
            // the order of these two lines does not change either value.
            para.Add(FeedToutiao.AccountReport.GamePayCost, MyConvert.Division(dit.Cost, dit.GamePayCount, 4));
            para.Add(FeedToutiao.AccountReport.GamePayCount, dit.GamePayCount);
            para.Add(FeedToutiao.AccountReport.WechatLoginCost, MyConvert.Division(dit.Cost, dit.WechatLoginCount, 4));
            para.Add(FeedToutiao.AccountReport.AttributionWechatLogin30dCost, MyConvert.Division(dit.Cost, dit.AttributionWechatLogin30dCount, 4));

            // First-pay values come in two parallel sets, current and 30-day attributed, each with
            // a count, a cost and a ratio.
            para.Add(FeedToutiao.AccountReport.WechatFirstPayCount, dit.WechatFirstPayCount);
            para.Add(FeedToutiao.AccountReport.AttributionWechatFirstPay30dCount, dit.AttributionWechatFirstPay30dCount);
            para.Add(FeedToutiao.AccountReport.WechatFirstPayCost, MyConvert.Division(dit.Cost, dit.WechatFirstPayCount, 4));
            para.Add(FeedToutiao.AccountReport.AttributionWechatFirstPay30dCost, MyConvert.Division(dit.Cost, dit.AttributionWechatFirstPay30dCount, 4));
            // First-pay ratios are over the matching login count, current over current and 30-day
            // over 30-day, without the times-100 scaling.
            para.Add(FeedToutiao.AccountReport.WechatFirstPayRatio, MyConvert.Division(dit.WechatFirstPayCount, dit.WechatLoginCount, 4));
            para.Add(FeedToutiao.AccountReport.AttributionWechatFirstPay30dRatio, MyConvert.Division(dit.AttributionWechatFirstPay30dCount, dit.AttributionWechatLogin30dCount, 4));

            para.Add(FeedToutiao.AccountReport.WechatPayAmount, dit.WechatPayAmount);
            para.Add(FeedToutiao.AccountReport.AttributionWechatPay30dAmount, dit.AttributionWechatPay30dAmount);
            // Return on spend puts cost in the denominator, the reverse of the cost-per values: an
            // amount of 300 over a cost of 120 gives 2.5.
            para.Add(FeedToutiao.AccountReport.AttributionWechatPay30dRoi, MyConvert.Division(dit.AttributionWechatPay30dAmount,dit.Cost, 4));
            para.Add(FeedToutiao.AccountReport.PhoneEffective, dit.PhoneEffective);

            // Valid-play cost is total cost over valid plays.
            para.Add(FeedToutiao.AccountReport.ValidPlayCost, MyConvert.Division(dit.Cost, dit.ValidPlay, 4));
            // The valid-play ratio is over displays, while the two ratios after it are over total
            // plays. None is scaled by 100.
            para.Add(FeedToutiao.AccountReport.ValidPlayRatio, MyConvert.Division(dit.ValidPlay, dit.Display, 4));
            para.Add(FeedToutiao.AccountReport.WifiPlayRatio, MyConvert.Division(dit.WifiPlay, dit.TotalPlay, 4));
            para.Add(FeedToutiao.AccountReport.PlayOverRatio, MyConvert.Division(dit.ValidPlay, dit.TotalPlay, 4));
            // The remaining form, card, message and click counters are copied as read with nothing
            // derived from them.
            para.Add(FeedToutiao.AccountReport.AdvancedCreativeFormSubmit, dit.AdvancedCreativeFormSubmit);
            para.Add(FeedToutiao.AccountReport.CardShow, dit.CardShow);
            para.Add(FeedToutiao.AccountReport.MessageAction, dit.MessageAction);
            para.Add(FeedToutiao.AccountReport.ClickLandingPage, dit.ClickLandingPage);
            para.Add(FeedToutiao.AccountReport.ClickShopwindow, dit.ClickShopwindow);
            para.Add(FeedToutiao.AccountReport.ClickWebsite, dit.ClickWebsite);
            para.Add(FeedToutiao.AccountReport.ClickDownload, dit.ClickDownload);
            para.Add(FeedToutiao.AccountReport.ClickCallDy, dit.ClickCallDy);
            // Turns the gathered parameters into the array the caller receives.
            return para.ToArray();
        }
    }
}
