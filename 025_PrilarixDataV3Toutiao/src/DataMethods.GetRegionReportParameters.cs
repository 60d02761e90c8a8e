/*
 * Builds the parameter set for one regional account report row by pairing each field of a
 * RegionReport with its key from TouTiao.AccountRegionReport and adding it to a new
 * ParameterArray. The record's Date is converted once into an MDate, so its year, month, day and
 * week can be stored as separate keys. Raw counters are copied unchanged. Cost, rate and ROI keys
 * are derived by passing two of the record's values to CalHelper.GetExcept or
 * CalHelper.GetExcepts, with 4 as the last argument in every such call. The filled array is
 * returned to the caller, and the method itself writes no fields of DataMethods.
 */
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        /// <summary>
        /// NoInlining stops the JIT from merging this method into its callers, so it always runs as
        /// its own stack frame and shows up as such in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray GetRegionReportParameters(RegionReport c)
        {
            // The conversion is done once, and the four date keys below reuse its result, so year,
            // month, day and week always come from the same reading of c.Date.
            MDate date = Tools.GetDate(c.Date);
            // A new array is created on every call, so each report row gets its own parameter set
            // that the caller receives and owns.
            ParameterArray parameters = new ParameterArray();
            // The account id, region code, province name and city name are copied as they stand;
            // together with the date parts and Device they identify the row, while the later keys
            // carry measurements.
            parameters.Add(TouTiao.AccountRegionReport.AccountId, c.AccountId);
            parameters.Add(TouTiao.AccountRegionReport.RegionCode, c.RegionCode);
            parameters.Add(TouTiao.AccountRegionReport.ProvinceName, c.ProvinceName);
            parameters.Add(TouTiao.AccountRegionReport.CityName, c.CityName);
            // Year, Month, Day and Week are separate keys taken from the MDate built above, not
            // from c directly.
            parameters.Add(TouTiao.AccountRegionReport.Year, date.Year);
            parameters.Add(TouTiao.AccountRegionReport.Month, date.Month);
            parameters.Add(TouTiao.AccountRegionReport.Day, date.Day);
            parameters.Add(TouTiao.AccountRegionReport.Week, date.Week);
            parameters.Add(TouTiao.AccountRegionReport.Device, c.Device);
            parameters.Add(TouTiao.AccountRegionReport.Display, c.Display);
            // Display, Click and Cost are the bases for most derived keys below, so how they are
            // filled on the record affects every cost and ratio that follows.
            parameters.Add(TouTiao.AccountRegionReport.Click, c.Click);
            parameters.Add(TouTiao.AccountRegionReport.Cost, c.Cost);
            // Ratio keys follow one pattern: the event count goes first and its base count second,
            // through GetExcepts. For example, Click 30 and Display 1200 reach the helper as (30,
            // 1200, 4).
            parameters.Add(TouTiao.AccountRegionReport.CTR, CalHelper.GetExcepts(c.Click, c.Display, 4));
            // Cost-per keys follow the opposite pattern: Cost goes first and the event count
            // second, through GetExcept. For example, Cost 90 and Click 30 reach the helper as
            // (90, 30, 4).
            parameters.Add(TouTiao.AccountRegionReport.CPC, CalHelper.GetExcept(c.Cost, c.Click, 4));
            // Cost is multiplied by 1000 before the call, so with Cost 50 and Display 20000 the
            // helper receives (50000, 20000, 4). Whatever the helper returns for a zero Display is
            // what gets stored under CPM.
            parameters.Add(TouTiao.AccountRegionReport.CPM, CalHelper.GetExcept(c.Cost * 1000, c.Display, 4));
            parameters.Add(TouTiao.AccountRegionReport.Conv, c.Conv);
            // The conversion pair repeats the cost and ratio pattern with Conv: Cost over Conv for
            // the cost, and Conv against Click for the ratio.
            parameters.Add(TouTiao.AccountRegionReport.ConvCost, CalHelper.GetExcept(c.Cost, c.Conv, 4));
            parameters.Add(TouTiao.AccountRegionReport.ConvRatio, CalHelper.GetExcepts(c.Conv, c.Click, 4));
            parameters.Add(TouTiao.AccountRegionReport.DeepConv, c.DeepConv);
            parameters.Add(TouTiao.AccountRegionReport.DeepConvCost, CalHelper.GetExcept(c.Cost, c.DeepConv, 4));
            parameters.Add(TouTiao.AccountRegionReport.DeepConvRatio, CalHelper.GetExcepts(c.DeepConv, c.Click, 4));
            // The attribution counts are stored raw here, and their cost keys are derived further
            // down from these same fields.
            parameters.Add(TouTiao.AccountRegionReport.AttributionConvert, c.AttributionConvert);
            parameters.Add(TouTiao.AccountRegionReport.AttributionDeepConvert, c.AttributionDeepConvert);
            parameters.Add(TouTiao.AccountRegionReport.DownloadStart, c.DownloadStart);
            parameters.Add(TouTiao.AccountRegionReport.DownloadStartCost, CalHelper.GetExcept(c.Cost, c.DownloadStart, 4));
            parameters.Add(TouTiao.AccountRegionReport.DownloadStartRatio, CalHelper.GetExcepts(c.DownloadStart, c.Click, 4));
            parameters.Add(TouTiao.AccountRegionReport.DownloadFinish, c.DownloadFinish);
            parameters.Add(TouTiao.AccountRegionReport.DownloadCost, CalHelper.GetExcept(c.Cost, c.DownloadFinish, 4));
            parameters.Add(TouTiao.AccountRegionReport.DownloadRatio, CalHelper.GetExcepts(c.DownloadFinish, c.Click, 4));
            parameters.Add(TouTiao.AccountRegionReport.ClickInstall, c.ClickInstall);
            // The Install key is filled from InstallFinish, and the install cost and ratio below
            // read that same field, so all three stay consistent.
            parameters.Add(TouTiao.AccountRegionReport.Install, c.InstallFinish);
            parameters.Add(TouTiao.AccountRegionReport.InstallCost, CalHelper.GetExcept(c.Cost, c.InstallFinish, 4));
            parameters.Add(TouTiao.AccountRegionReport.InstallRatio, CalHelper.GetExcepts(c.InstallFinish, c.Click, 4));
            parameters.Add(TouTiao.AccountRegionReport.Active, c.Active);
            parameters.Add(TouTiao.AccountRegionReport.ActiveCost, CalHelper.GetExcept(c.Cost, c.Active, 4));
            parameters.Add(TouTiao.AccountRegionReport.ActiveRatio, CalHelper.GetExcepts(c.Active, c.Click, 4));
            parameters.Add(TouTiao.AccountRegionReport.Register, c.Register);
            parameters.Add(TouTiao.AccountRegionReport.RegisterCost, CalHelper.GetExcept(c.Cost, c.Register, 4));
            parameters.Add(TouTiao.AccountRegionReport.RegisterRatio, CalHelper.GetExcepts(c.Register, c.Click, 4));
            // The next-day open count is stored raw here and is reused later as the source for
            // both its cost and its ratio.
            parameters.Add(TouTiao.AccountRegionReport.AttributionNextDayOpenCnt, c.AttributionNextDayOpenCnt);
            parameters.Add(TouTiao.AccountRegionReport.GameAddiction, c.GameAddiction);
            parameters.Add(TouTiao.AccountRegionReport.PayCount, c.PayCount);
            parameters.Add(TouTiao.AccountRegionReport.LoanCompletion, c.LoanCompletion);
            parameters.Add(TouTiao.AccountRegionReport.PreLoanCredit, c.PreLoanCredit);
            parameters.Add(TouTiao.AccountRegionReport.LoanCredit, c.LoanCredit);
            parameters.Add(TouTiao.AccountRegionReport.InAppUv, c.InAppUv);
            parameters.Add(TouTiao.AccountRegionReport.InAppDetailUv, c.InAppDetailUv);
            parameters.Add(TouTiao.AccountRegionReport.InAppCart, c.InAppCart);
            parameters.Add(TouTiao.AccountRegionReport.InAppPay, c.InAppPay);
            parameters.Add(TouTiao.AccountRegionReport.InAppOrder, c.InAppOrder);
            parameters.Add(TouTiao.AccountRegionReport.Phone, c.Phone);
            parameters.Add(TouTiao.AccountRegionReport.Form, c.Form);
            parameters.Add(TouTiao.AccountRegionReport.MapSearch, c.MapSearch);
            parameters.Add(TouTiao.AccountRegionReport.Button, c.Button);
            parameters.Add(TouTiao.AccountRegionReport.View, c.View);
            parameters.Add(TouTiao.AccountRegionReport.Download, c.Download);
            parameters.Add(TouTiao.AccountRegionReport.Qq, c.Qq);
            parameters.Add(TouTiao.AccountRegionReport.Lottery, c.Lottery);
            parameters.Add(TouTiao.AccountRegionReport.Vote, c.Vote);
            parameters.Add(TouTiao.AccountRegionReport.Message, c.Message);
            parameters.Add(TouTiao.AccountRegionReport.Redirect, c.Redirect);
            parameters.Add(TouTiao.AccountRegionReport.Consult, c.Consult);
            parameters.Add(TouTiao.AccountRegionReport.Wechat, c.Wechat);
            parameters.Add(TouTiao.AccountRegionReport.PhoneConfirm, c.PhoneConfirm);
            parameters.Add(TouTiao.AccountRegionReport.PhoneConnect, c.PhoneConnect);
            parameters.Add(TouTiao.AccountRegionReport.ConsultEffective, c.ConsultEffective);
            parameters.Add(TouTiao.AccountRegionReport.Coupon, c.Coupon);
            parameters.Add(TouTiao.AccountRegionReport.CouponSinglePage, c.CouponSinglePage);
            parameters.Add(TouTiao.AccountRegionReport.TotalPlay, c.TotalPlay);
            parameters.Add(TouTiao.AccountRegionReport.ValidPlay, c.ValidPlay);
            parameters.Add(TouTiao.AccountRegionReport.Play25FeedBreak, c.Play25FeedBreak);
            parameters.Add(TouTiao.AccountRegionReport.Play50FeedBreak, c.Play50FeedBreak);
            parameters.Add(TouTiao.AccountRegionReport.Play75FeedBreak, c.Play75FeedBreak);
            parameters.Add(TouTiao.AccountRegionReport.Play100FeedBreak, c.Play100FeedBreak);
            parameters.Add(TouTiao.AccountRegionReport.AveragePlayTimePerPlay, c.AveragePlayTimePerPlay);
            parameters.Add(TouTiao.AccountRegionReport.WifiPlay, c.WifiPlay);
            parameters.Add(TouTiao.AccountRegionReport.PlayDurationSum, c.PlayDurationSum);
            parameters.Add(TouTiao.AccountRegionReport.AdvancedCreativePhoneClick, c.AdvancedCreativePhoneClick);
            parameters.Add(TouTiao.AccountRegionReport.AdvancedCreativeCounselClick, c.AdvancedCreativeCounselClick);
            parameters.Add(TouTiao.AccountRegionReport.AdvancedCreativeFormClick, c.AdvancedCreativeFormClick);
            parameters.Add(TouTiao.AccountRegionReport.AdvancedCreativeCouponAddition, c.AdvancedCreativeCouponAddition);
            parameters.Add(TouTiao.AccountRegionReport.Share, c.Share);
            parameters.Add(TouTiao.AccountRegionReport.Comment, c.Comment);
            parameters.Add(TouTiao.AccountRegionReport.Like, c.Like);
            parameters.Add(TouTiao.AccountRegionReport.Follow, c.Follow);
            parameters.Add(TouTiao.AccountRegionReport.HomeVisited, c.HomeVisited);
            parameters.Add(TouTiao.AccountRegionReport.IesChallengeClick, c.IesChallengeClick);
            parameters.Add(TouTiao.AccountRegionReport.IesMusicClick, c.IesMusicClick);
            parameters.Add(TouTiao.AccountRegionReport.LocationClick, c.LocationClick);
            parameters.Add(TouTiao.AccountRegionReport.Shopping, c.Shopping);
            // The shopping cost uses the same Cost-first pattern as the other cost-per keys.
            parameters.Add(TouTiao.AccountRegionReport.ShoppingCost, CalHelper.GetExcept(c.Cost, c.Shopping, 4));
            // This ratio passes Shopping multiplied by 100 to GetExcept, with Click second. For
            // example, Shopping 3 and Click 60 reach the helper as (300, 60, 4).
            parameters.Add(TouTiao.AccountRegionReport.ShoppingRatio, CalHelper.GetExcept(c.Shopping * 100, c.Click, 4));
            parameters.Add(TouTiao.AccountRegionReport.AttributionConvertCost, CalHelper.GetExcept(c.Cost, c.AttributionConvert, 4));
            parameters.Add(TouTiao.AccountRegionReport.AttributionDeepConvertCost, CalHelper.GetExcept(c.Cost, c.AttributionDeepConvert, 4));
            parameters.Add(TouTiao.AccountRegionReport.AttributionNextDayOpenCost, CalHelper.GetExcept(c.Cost, c.AttributionNextDayOpenCnt, 4));
            // This ratio uses Active as its base instead of Click, and scales the count by 100
            // first. For example, a count of 12 with Active 48 reaches the helper as (1200, 48,
            // 4).
            parameters.Add(TouTiao.AccountRegionReport.AttributionNextDayOpenRatio, CalHelper.GetExcept(c.AttributionNextDayOpenCnt * 100, c.Active, 4));
            parameters.Add(TouTiao.AccountRegionReport.AttributionWechatLogin30dCount, c.AttributionWechatLogin30dCount);
            parameters.Add(TouTiao.AccountRegionReport.WechatLoginCount, c.WechatLoginCount);
            // The Luban live and order values from here on are copied unchanged; none of them is
            // recomputed in this method.
            parameters.Add(TouTiao.AccountRegionReport.LubanLivePayOrderStatCost, c.LubanLivePayOrderStatCost);
            parameters.Add(TouTiao.AccountRegionReport.LubanLivePayOrderCount, c.LubanLivePayOrderCount);
            parameters.Add(TouTiao.AccountRegionReport.LubanLiveClickProductCnt, c.LubanLiveClickProductCnt);
            parameters.Add(TouTiao.AccountRegionReport.LubanLiveSlidecartClickCnt, c.LubanLiveSlidecartClickCnt);
            parameters.Add(TouTiao.AccountRegionReport.LubanLiveGiftAmount, c.LubanLiveGiftAmount);
            parameters.Add(TouTiao.AccountRegionReport.LubanLiveGiftCnt, c.LubanLiveGiftCnt);
            parameters.Add(TouTiao.AccountRegionReport.LubanLiveShareCnt, c.LubanLiveShareCnt);
            parameters.Add(TouTiao.AccountRegionReport.LubanLiveCommentCnt, c.LubanLiveCommentCnt);
            parameters.Add(TouTiao.AccountRegionReport.LiveFansClubJoinCnt, c.LiveFansClubJoinCnt);
            parameters.Add(TouTiao.AccountRegionReport.LubanLiveFollowCnt, c.LubanLiveFollowCnt);
            parameters.Add(TouTiao.AccountRegionReport.LiveWatchOneMinuteCount, c.LiveWatchOneMinuteCount);
            parameters.Add(TouTiao.AccountRegionReport.LubanLiveEnterCnt, c.LubanLiveEnterCnt);
            // LubanOrderRoi is stored exactly as the record holds it. It is not derived from Cost
            // here, unlike the WeChat 30-day ROI further down.
            parameters.Add(TouTiao.AccountRegionReport.LubanOrderRoi, c.LubanOrderRoi);
            parameters.Add(TouTiao.AccountRegionReport.LubanOrderStatAmount, c.LubanOrderStatAmount);
            parameters.Add(TouTiao.AccountRegionReport.LubanOrderCnt, c.LubanOrderCnt);
            parameters.Add(TouTiao.AccountRegionReport.PoiAddressClick, c.PoiAddressClick);
            parameters.Add(TouTiao.AccountRegionReport.PoiCollect, c.PoiCollect);
            parameters.Add(TouTiao.AccountRegionReport.RedirectToShop, c.RedirectToShop);
            parameters.Add(TouTiao.AccountRegionReport.AttributionGamePay7dCount, c.AttributionGamePay7dCount);
            // The 7-day game pay cost divides Cost by the 7-day count with the usual Cost-first
            // argument order.
            parameters.Add(TouTiao.AccountRegionReport.AttributionGamePay7dCost, CalHelper.GetExcept(c.Cost, c.AttributionGamePay7dCount, 4));
            parameters.Add(TouTiao.AccountRegionReport.AttributionActivePay7dPerCount, c.AttributionActivePay7dPerCount);
            parameters.Add(TouTiao.AccountRegionReport.GameAddictionCost, CalHelper.GetExcept(c.Cost, c.GameAddiction, 4));
            // The key keeps the spelling GameAddictionRation. Like the active-pay ratio below it,
            // it uses Active as the base rather than Click.
            parameters.Add(TouTiao.AccountRegionReport.GameAddictionRation, CalHelper.GetExcepts(c.GameAddiction, c.Active, 4));
            parameters.Add(TouTiao.AccountRegionReport.ActivePayCost, CalHelper.GetExcept(c.Cost, c.PayCount, 4));
            parameters.Add(TouTiao.AccountRegionReport.ActivePayRatio, CalHelper.GetExcepts(c.PayCount, c.Active, 4));
            parameters.Add(TouTiao.AccountRegionReport.LoanCompletionCost, CalHelper.GetExcept(c.Cost, c.LoanCompletion, 4));
            // The loan ratios form a chain in which each stage is measured against the stage
            // before it: LoanCompletion against Register, then LoanCredit against LoanCompletion.
            parameters.Add(TouTiao.AccountRegionReport.LoanCompletionRatio, CalHelper.GetExcepts(c.LoanCompletion, c.Register, 4));
            parameters.Add(TouTiao.AccountRegionReport.PreLoanCreditCost, CalHelper.GetExcept(c.Cost, c.PreLoanCredit, 4));
            parameters.Add(TouTiao.AccountRegionReport.LoanCreditCost, CalHelper.GetExcept(c.Cost, c.LoanCredit, 4));
            parameters.Add(TouTiao.AccountRegionReport.LoanCreditRatio, CalHelper.GetExcepts(c.LoanCredit, c.LoanCompletion, 4));
            // GamePayCost is added before GamePayCount, but both read c.GamePayCount, so their
            // order here has no effect on the values.
            parameters.Add(TouTiao.AccountRegionReport.GamePayCost, CalHelper.GetExcept(c.Cost, c.GamePayCount, 4));
            parameters.Add(TouTiao.AccountRegionReport.GamePayCount, c.GamePayCount);
            parameters.Add(TouTiao.AccountRegionReport.WechatLoginCost, CalHelper.GetExcept(c.Cost, c.WechatLoginCount, 4));
            parameters.Add(TouTiao.AccountRegionReport.AttributionWechatLogin30dCost, CalHelper.GetExcept(c.Cost, c.AttributionWechatLogin30dCount, 4));
            parameters.Add(TouTiao.AccountRegionReport.WechatFirstPayCount, c.WechatFirstPayCount);
            parameters.Add(TouTiao.AccountRegionReport.AttributionWechatFirstPay30dCount, c.AttributionWechatFirstPay30dCount);
            parameters.Add(TouTiao.AccountRegionReport.WechatFirstPayCost, CalHelper.GetExcept(c.Cost, c.WechatFirstPayCount, 4));
            parameters.Add(TouTiao.AccountRegionReport.AttributionWechatFirstPay30dCost, CalHelper.GetExcept(c.Cost, c.AttributionWechatFirstPay30dCount, 4));
            // The WeChat first-pay ratios use login counts as their base. The daily ratio uses
            // WechatLoginCount, and the 30-day ratio uses the 30-day attributed login count.
            parameters.Add(TouTiao.AccountRegionReport.WechatFirstPayRatio, CalHelper.GetExcepts(c.WechatFirstPayCount, c.WechatLoginCount, 4));
            parameters.Add(TouTiao.AccountRegionReport.AttributionWechatFirstPay30dRatio, CalHelper.GetExcepts(c.AttributionWechatFirstPay30dCount, c.AttributionWechatLogin30dCount, 4));
            parameters.Add(TouTiao.AccountRegionReport.WechatPayAmount, c.WechatPayAmount);
            parameters.Add(TouTiao.AccountRegionReport.AttributionWechatPay30dAmount, c.AttributionWechatPay30dAmount);
            // The ROI reverses the cost-per order, putting the amount first and Cost second. For
            // example, amount 500 and Cost 200 reach the helper as (500, 200, 4).
            parameters.Add(TouTiao.AccountRegionReport.AttributionWechatPay30dRoi, CalHelper.GetExcept(c.AttributionWechatPay30dAmount, c.Cost, 4));
            parameters.Add(TouTiao.AccountRegionReport.PhoneEffective, c.PhoneEffective);
            parameters.Add(TouTiao.AccountRegionReport.ValidPlayCost, CalHelper.GetExcept(c.Cost, c.ValidPlay, 4));
            // ValidPlayRatio is based on Display, while the two play ratios after it are based on
            // TotalPlay.
            parameters.Add(TouTiao.AccountRegionReport.ValidPlayRatio, CalHelper.GetExcepts(c.ValidPlay, c.Display, 4));
            parameters.Add(TouTiao.AccountRegionReport.WifiPlayRatio, CalHelper.GetExcepts(c.WifiPlay, c.TotalPlay, 4));
            parameters.Add(TouTiao.AccountRegionReport.PlayOverRatio, CalHelper.GetExcepts(c.ValidPlay, c.TotalPlay, 4));
            // The form-submit, card and click-through counters are copied unchanged, with no
            // derived keys.
            parameters.Add(TouTiao.AccountRegionReport.AdvancedCreativeFormSubmit, c.AdvancedCreativeFormSubmit);
            parameters.Add(TouTiao.AccountRegionReport.CardShow, c.CardShow);
            parameters.Add(TouTiao.AccountRegionReport.MessageAction, c.MessageAction);
            parameters.Add(TouTiao.AccountRegionReport.ClickLandingPage, c.ClickLandingPage);
            parameters.Add(TouTiao.AccountRegionReport.ClickShopwindow, c.ClickShopwindow);
            parameters.Add(TouTiao.AccountRegionReport.ClickWebsite, c.ClickWebsite);
            parameters.Add(TouTiao.AccountRegionReport.ClickDownload, c.ClickDownload);
            parameters.Add(TouTiao.AccountRegionReport.ClickCallDy, c.ClickCallDy);
            parameters.Add(TouTiao.AccountRegionReport.LiveComponentClickCount, c.LiveComponentClickCount);
            // The live component cost and rate follow the standard patterns: Cost against the
            // click count, then the click count against Click.
            parameters.Add(TouTiao.AccountRegionReport.LiveComponentClickCost, CalHelper.GetExcept(c.Cost, c.LiveComponentClickCount, 4));
            parameters.Add(TouTiao.AccountRegionReport.LiveComponentClickRate, CalHelper.GetExcepts(c.LiveComponentClickCount, c.Click, 4));
            // The closing approval, order, payment and certification counts are stored raw, with
            // no cost or ratio computed for them.
            parameters.Add(TouTiao.AccountRegionReport.ApprovalCount, c.ApprovalCount);
            parameters.Add(TouTiao.AccountRegionReport.FirstRentalOrderCount, c.FirstRentalOrderCount);
            parameters.Add(TouTiao.AccountRegionReport.FirstOrderCount, c.FirstOrderCount);
            parameters.Add(TouTiao.AccountRegionReport.CommuteFirstPayCount, c.CommuteFirstPayCount);
            parameters.Add(TouTiao.AccountRegionReport.SubmitCertificationCount, c.SubmitCertificationCount);
            // The caller receives the filled array, holding one entry for each Add call above, in
            // the order they were made.
            return parameters;
        }
    }
}
