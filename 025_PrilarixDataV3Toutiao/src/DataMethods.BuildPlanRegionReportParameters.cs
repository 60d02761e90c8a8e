/*
 * Turns one RegionReport row into two parameter sets keyed by TouTiao constants: a small plan set
 * returned through the out argument and a large region-report set returned as the result. The plan
 * set carries only the group id, plan id and plan name, and the plan id is written into both sets.
 * The report set holds the region and device fields, the report date split into year, month, day
 * and week, the raw counters copied from the item, and cost and ratio values computed from pairs
 * of counters through CalHelper. Nothing is stored in the instance; the method reads only its
 * argument and the static helpers.
 */
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        /// <summary>
        /// NoInlining makes the runtime keep this method as its own call frame instead of folding
        /// its very long body into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray BuildPlanRegionReportParameters(RegionReport item, out ParameterArray planParameters)
        {
            // The out set is filled before any report value is built, so by the time the second
            // set is started the plan set is complete; a null item throws on the first property
            // read here, before either set is returned.
            planParameters = new ParameterArray();
            planParameters.Add(TouTiao.PlanList.GroupId, item.GroupId);
            planParameters.Add(TouTiao.PlanList.PlanId, item.PlanId);
            planParameters.Add(TouTiao.PlanList.PlanName, item.PlanName);
            // The date is converted once by Tools.GetDate and the same MDate value feeds the Year,
            // Month, Day and Week entries, so all four always come from one conversion of
            // item.Date.
            MDate dateTime = Tools.GetDate(item.Date);
            ParameterArray parameters = new ParameterArray();
            parameters.Add(TouTiao.PlanRegionReport.RegionCode, item.RegionCode);
            // PlanId is added here as well as to the plan set, which is the only value the two
            // sets have in common.
            parameters.Add(TouTiao.PlanRegionReport.PlanId, item.PlanId);
            parameters.Add(TouTiao.PlanRegionReport.ProvinceName, item.ProvinceName);
            parameters.Add(TouTiao.PlanRegionReport.CityName, item.CityName);
            parameters.Add(TouTiao.PlanRegionReport.Year, dateTime.Year);
            parameters.Add(TouTiao.PlanRegionReport.Month, dateTime.Month);
            parameters.Add(TouTiao.PlanRegionReport.Day, dateTime.Day);
            parameters.Add(TouTiao.PlanRegionReport.Week, dateTime.Week);
            // From here the counters are copied from the item unchanged; only entries that pass
            // through CalHelper are computed in this method.
            parameters.Add(TouTiao.PlanRegionReport.Device, item.Device);
            parameters.Add(TouTiao.PlanRegionReport.Display, item.Display);
            parameters.Add(TouTiao.PlanRegionReport.Click, item.Click);
            parameters.Add(TouTiao.PlanRegionReport.Cost, item.Cost);
            // CTR passes Click first and Display second to GetExcepts; the other ratio entries
            // follow the same pattern with the event count first and a base count second, and all
            // CalHelper calls pass 4 as the last argument.
            parameters.Add(TouTiao.PlanRegionReport.CTR, CalHelper.GetExcepts(item.Click, item.Display, 4));
            // CPC uses GetExcept with Cost first and Click second; every cost entry below is built
            // the same way, with Cost as the first argument and the matching event count as the
            // second.
            parameters.Add(TouTiao.PlanRegionReport.CPC, CalHelper.GetExcept(item.Cost, item.Click, 4));
            // Cost is multiplied by 1000 before the call, so with Cost 25 and Display 5000 the
            // arguments become 25000 and 5000 rather than 25 and 5000.
            parameters.Add(TouTiao.PlanRegionReport.CPM, CalHelper.GetExcept(item.Cost * 1000, item.Display, 4));
            parameters.Add(TouTiao.PlanRegionReport.Conv, item.Conv);
            // ConvCost pairs Cost with Conv, and the next line pairs Conv with Click, so both
            // conversion entries depend on the same Conv value read from the item.
            parameters.Add(TouTiao.PlanRegionReport.ConvCost, CalHelper.GetExcept(item.Cost, item.Conv, 4));
            parameters.Add(TouTiao.PlanRegionReport.ConvRatio, CalHelper.GetExcepts(item.Conv, item.Click, 4));
            // DeepConv gets the same cost and ratio pair as Conv, again using Click as the base
            // for the ratio.
            parameters.Add(TouTiao.PlanRegionReport.DeepConv, item.DeepConv);
            parameters.Add(TouTiao.PlanRegionReport.DeepConvCost, CalHelper.GetExcept(item.Cost, item.DeepConv, 4));
            parameters.Add(TouTiao.PlanRegionReport.DeepConvRatio, CalHelper.GetExcepts(item.DeepConv, item.Click, 4));
            // The two attribution counts are stored raw here; their cost entries are computed much
            // further down, from the same item fields.
            parameters.Add(TouTiao.PlanRegionReport.AttributionConvert, item.AttributionConvert);
            parameters.Add(TouTiao.PlanRegionReport.AttributionDeepConvert, item.AttributionDeepConvert);
            parameters.Add(TouTiao.PlanRegionReport.DownloadStart, item.DownloadStart);
            parameters.Add(TouTiao.PlanRegionReport.DownloadStartCost, CalHelper.GetExcept(item.Cost, item.DownloadStart, 4));
            parameters.Add(TouTiao.PlanRegionReport.DownloadStartRatio, CalHelper.GetExcepts(item.DownloadStart, item.Click, 4));
            parameters.Add(TouTiao.PlanRegionReport.DownloadFinish, item.DownloadFinish);
            parameters.Add(TouTiao.PlanRegionReport.DownloadCost, CalHelper.GetExcept(item.Cost, item.DownloadFinish, 4));
            parameters.Add(TouTiao.PlanRegionReport.DownloadRatio, CalHelper.GetExcepts(item.DownloadFinish, item.Click, 4));
            parameters.Add(TouTiao.PlanRegionReport.ClickInstall, item.ClickInstall);
            // The Install entry takes its value from InstallFinish, and the cost and ratio on the
            // next lines use InstallFinish as well, so ClickInstall is never used as a base.
            parameters.Add(TouTiao.PlanRegionReport.Install, item.InstallFinish);
            parameters.Add(TouTiao.PlanRegionReport.InstallCost, CalHelper.GetExcept(item.Cost, item.InstallFinish, 4));
            parameters.Add(TouTiao.PlanRegionReport.InstallRatio, CalHelper.GetExcepts(item.InstallFinish, item.Click, 4));
            parameters.Add(TouTiao.PlanRegionReport.Active, item.Active);
            parameters.Add(TouTiao.PlanRegionReport.ActiveCost, CalHelper.GetExcept(item.Cost, item.Active, 4));
            parameters.Add(TouTiao.PlanRegionReport.ActiveRatio, CalHelper.GetExcepts(item.Active, item.Click, 4));
            parameters.Add(TouTiao.PlanRegionReport.Register, item.Register);
            parameters.Add(TouTiao.PlanRegionReport.RegisterCost, CalHelper.GetExcept(item.Cost, item.Register, 4));
            parameters.Add(TouTiao.PlanRegionReport.RegisterRatio, CalHelper.GetExcepts(item.Register, item.Click, 4));
            // This count is stored raw here and reused later both for a cost entry against Cost
            // and for a ratio entry against Active.
            parameters.Add(TouTiao.PlanRegionReport.AttributionNextDayOpenCnt, item.AttributionNextDayOpenCnt);
            // GameAddiction and PayCount are stored raw here; their derived entries appear later
            // and use Active, not Click, as the base for the ratio.
            parameters.Add(TouTiao.PlanRegionReport.GameAddiction, item.GameAddiction);
            parameters.Add(TouTiao.PlanRegionReport.PayCount, item.PayCount);
            // The three loan counters are stored raw; later their ratios form a chain, completion
            // over Register and credit over completion.
            parameters.Add(TouTiao.PlanRegionReport.LoanCompletion, item.LoanCompletion);
            parameters.Add(TouTiao.PlanRegionReport.PreLoanCredit, item.PreLoanCredit);
            parameters.Add(TouTiao.PlanRegionReport.LoanCredit, item.LoanCredit);
            parameters.Add(TouTiao.PlanRegionReport.InAppUv, item.InAppUv);
            parameters.Add(TouTiao.PlanRegionReport.InAppDetailUv, item.InAppDetailUv);
            parameters.Add(TouTiao.PlanRegionReport.InAppCart, item.InAppCart);
            parameters.Add(TouTiao.PlanRegionReport.InAppPay, item.InAppPay);
            parameters.Add(TouTiao.PlanRegionReport.InAppOrder, item.InAppOrder);
            parameters.Add(TouTiao.PlanRegionReport.Phone, item.Phone);
            parameters.Add(TouTiao.PlanRegionReport.Form, item.Form);
            parameters.Add(TouTiao.PlanRegionReport.MapSearch, item.MapSearch);
            parameters.Add(TouTiao.PlanRegionReport.Button, item.Button);
            parameters.Add(TouTiao.PlanRegionReport.View, item.View);
            parameters.Add(TouTiao.PlanRegionReport.Download, item.Download);
            parameters.Add(TouTiao.PlanRegionReport.Qq, item.Qq);
            parameters.Add(TouTiao.PlanRegionReport.Lottery, item.Lottery);
            parameters.Add(TouTiao.PlanRegionReport.Vote, item.Vote);
            parameters.Add(TouTiao.PlanRegionReport.Message, item.Message);
            parameters.Add(TouTiao.PlanRegionReport.Redirect, item.Redirect);
            parameters.Add(TouTiao.PlanRegionReport.Consult, item.Consult);
            parameters.Add(TouTiao.PlanRegionReport.Wechat, item.Wechat);
            parameters.Add(TouTiao.PlanRegionReport.PhoneConfirm, item.PhoneConfirm);
            parameters.Add(TouTiao.PlanRegionReport.PhoneConnect, item.PhoneConnect);
            parameters.Add(TouTiao.PlanRegionReport.ConsultEffective, item.ConsultEffective);
            parameters.Add(TouTiao.PlanRegionReport.Coupon, item.Coupon);
            parameters.Add(TouTiao.PlanRegionReport.CouponSinglePage, item.CouponSinglePage);
            // The play counters stored from here are the inputs for the valid-play cost and the
            // play ratio entries near the end.
            parameters.Add(TouTiao.PlanRegionReport.TotalPlay, item.TotalPlay);
            parameters.Add(TouTiao.PlanRegionReport.ValidPlay, item.ValidPlay);
            parameters.Add(TouTiao.PlanRegionReport.Play25FeedBreak, item.Play25FeedBreak);
            parameters.Add(TouTiao.PlanRegionReport.Play50FeedBreak, item.Play50FeedBreak);
            parameters.Add(TouTiao.PlanRegionReport.Play75FeedBreak, item.Play75FeedBreak);
            parameters.Add(TouTiao.PlanRegionReport.Play100FeedBreak, item.Play100FeedBreak);
            parameters.Add(TouTiao.PlanRegionReport.AveragePlayTimePerPlay, item.AveragePlayTimePerPlay);
            parameters.Add(TouTiao.PlanRegionReport.WifiPlay, item.WifiPlay);
            parameters.Add(TouTiao.PlanRegionReport.PlayDurationSum, item.PlayDurationSum);
            parameters.Add(TouTiao.PlanRegionReport.AdvancedCreativePhoneClick, item.AdvancedCreativePhoneClick);
            parameters.Add(TouTiao.PlanRegionReport.AdvancedCreativeCounselClick, item.AdvancedCreativeCounselClick);
            parameters.Add(TouTiao.PlanRegionReport.AdvancedCreativeFormClick, item.AdvancedCreativeFormClick);
            parameters.Add(TouTiao.PlanRegionReport.AdvancedCreativeCouponAddition, item.AdvancedCreativeCouponAddition);
            parameters.Add(TouTiao.PlanRegionReport.Share, item.Share);
            parameters.Add(TouTiao.PlanRegionReport.Comment, item.Comment);
            parameters.Add(TouTiao.PlanRegionReport.Like, item.Like);
            parameters.Add(TouTiao.PlanRegionReport.Follow, item.Follow);
            parameters.Add(TouTiao.PlanRegionReport.HomeVisited, item.HomeVisited);
            parameters.Add(TouTiao.PlanRegionReport.IesChallengeClick, item.IesChallengeClick);
            parameters.Add(TouTiao.PlanRegionReport.IesMusicClick, item.IesMusicClick);
            parameters.Add(TouTiao.PlanRegionReport.LocationClick, item.LocationClick);
            parameters.Add(TouTiao.PlanRegionReport.Shopping, item.Shopping);
            parameters.Add(TouTiao.PlanRegionReport.ShoppingCost, CalHelper.GetExcept(item.Cost, item.Shopping, 4));
            // Unlike the other ratios, ShoppingRatio goes through GetExcept with Shopping
            // multiplied by 100, so Shopping 3 and Click 200 become the arguments 300 and 200.
            parameters.Add(TouTiao.PlanRegionReport.ShoppingRatio, CalHelper.GetExcept(item.Shopping * 100, item.Click, 4));
            parameters.Add(TouTiao.PlanRegionReport.AttributionConvertCost, CalHelper.GetExcept(item.Cost, item.AttributionConvert, 4));
            parameters.Add(TouTiao.PlanRegionReport.AttributionDeepConvertCost, CalHelper.GetExcept(item.Cost, item.AttributionDeepConvert, 4));
            parameters.Add(TouTiao.PlanRegionReport.AttributionNextDayOpenCost, CalHelper.GetExcept(item.Cost, item.AttributionNextDayOpenCnt, 4));
            // This ratio also uses GetExcept with a count multiplied by 100, and its base is
            // Active rather than Click, so 12 next-day opens over 80 activations become the
            // arguments 1200 and 80.
            parameters.Add(TouTiao.PlanRegionReport.AttributionNextDayOpenRatio, CalHelper.GetExcept(item.AttributionNextDayOpenCnt * 100, item.Active, 4));
            parameters.Add(TouTiao.PlanRegionReport.AttributionWechatLogin30dCount, item.AttributionWechatLogin30dCount);
            parameters.Add(TouTiao.PlanRegionReport.WechatLoginCount, item.WechatLoginCount);
            // LubanLivePayOrderStatCost is copied as it comes from the item, not computed from
            // Cost like the other cost entries.
            parameters.Add(TouTiao.PlanRegionReport.LubanLivePayOrderStatCost, item.LubanLivePayOrderStatCost);
            parameters.Add(TouTiao.PlanRegionReport.LubanLivePayOrderCount, item.LubanLivePayOrderCount);
            parameters.Add(TouTiao.PlanRegionReport.LubanLiveClickProductCnt, item.LubanLiveClickProductCnt);
            parameters.Add(TouTiao.PlanRegionReport.LubanLiveSlidecartClickCnt, item.LubanLiveSlidecartClickCnt);
            parameters.Add(TouTiao.PlanRegionReport.LubanLiveGiftAmount, item.LubanLiveGiftAmount);
            parameters.Add(TouTiao.PlanRegionReport.LubanLiveGiftCnt, item.LubanLiveGiftCnt);
            parameters.Add(TouTiao.PlanRegionReport.LubanLiveShareCnt, item.LubanLiveShareCnt);
            parameters.Add(TouTiao.PlanRegionReport.LubanLiveCommentCnt, item.LubanLiveCommentCnt);
            parameters.Add(TouTiao.PlanRegionReport.LiveFansClubJoinCnt, item.LiveFansClubJoinCnt);
            parameters.Add(TouTiao.PlanRegionReport.LubanLiveFollowCnt, item.LubanLiveFollowCnt);
            parameters.Add(TouTiao.PlanRegionReport.LiveWatchOneMinuteCount, item.LiveWatchOneMinuteCount);
            parameters.Add(TouTiao.PlanRegionReport.LubanLiveEnterCnt, item.LubanLiveEnterCnt);
            // LubanOrderRoi is likewise copied unchanged from the item, while the WeChat ROI
            // further down is computed in this method.
            parameters.Add(TouTiao.PlanRegionReport.LubanOrderRoi, item.LubanOrderRoi);
            parameters.Add(TouTiao.PlanRegionReport.LubanOrderStatAmount, item.LubanOrderStatAmount);
            parameters.Add(TouTiao.PlanRegionReport.LubanOrderCnt, item.LubanOrderCnt);
            parameters.Add(TouTiao.PlanRegionReport.PoiAddressClick, item.PoiAddressClick);
            parameters.Add(TouTiao.PlanRegionReport.PoiCollect, item.PoiCollect);
            parameters.Add(TouTiao.PlanRegionReport.RedirectToShop, item.RedirectToShop);
            parameters.Add(TouTiao.PlanRegionReport.AttributionGamePay7dCount, item.AttributionGamePay7dCount);
            // The seven-day game pay cost uses the attribution count added on the previous line,
            // with Cost as the first argument.
            parameters.Add(TouTiao.PlanRegionReport.AttributionGamePay7dCost, CalHelper.GetExcept(item.Cost, item.AttributionGamePay7dCount, 4));
            parameters.Add(TouTiao.PlanRegionReport.AttributionActivePay7dPerCount, item.AttributionActivePay7dPerCount);
            parameters.Add(TouTiao.PlanRegionReport.GameAddictionCost, CalHelper.GetExcept(item.Cost, item.GameAddiction, 4));
            // GameAddictionRation pairs GameAddiction with Active, and the key keeps its own
            // spelling, so it must be referenced exactly as
            // TouTiao.PlanRegionReport.GameAddictionRation.
            parameters.Add(TouTiao.PlanRegionReport.GameAddictionRation, CalHelper.GetExcepts(item.GameAddiction, item.Active, 4));
            // ActivePayCost and ActivePayRatio are both built from PayCount, with Active as the
            // base of the ratio.
            parameters.Add(TouTiao.PlanRegionReport.ActivePayCost, CalHelper.GetExcept(item.Cost, item.PayCount, 4));
            parameters.Add(TouTiao.PlanRegionReport.ActivePayRatio, CalHelper.GetExcepts(item.PayCount, item.Active, 4));
            parameters.Add(TouTiao.PlanRegionReport.LoanCompletionCost, CalHelper.GetExcept(item.Cost, item.LoanCompletion, 4));
            // LoanCompletionRatio takes Register as its base, and LoanCreditRatio below takes
            // LoanCompletion, so a zero Register or zero LoanCompletion is passed straight to
            // CalHelper as the second argument.
            parameters.Add(TouTiao.PlanRegionReport.LoanCompletionRatio, CalHelper.GetExcepts(item.LoanCompletion, item.Register, 4));
            parameters.Add(TouTiao.PlanRegionReport.PreLoanCreditCost, CalHelper.GetExcept(item.Cost, item.PreLoanCredit, 4));
            parameters.Add(TouTiao.PlanRegionReport.LoanCreditCost, CalHelper.GetExcept(item.Cost, item.LoanCredit, 4));
            parameters.Add(TouTiao.PlanRegionReport.LoanCreditRatio, CalHelper.GetExcepts(item.LoanCredit, item.LoanCompletion, 4));
            // GamePayCost is added before the raw GamePayCount entry; both read item.GamePayCount
            // directly, so the order of these two lines does not change either value.
            parameters.Add(TouTiao.PlanRegionReport.GamePayCost, CalHelper.GetExcept(item.Cost, item.GamePayCount, 4));
            parameters.Add(TouTiao.PlanRegionReport.GamePayCount, item.GamePayCount);
            parameters.Add(TouTiao.PlanRegionReport.WechatLoginCost, CalHelper.GetExcept(item.Cost, item.WechatLoginCount, 4));
            parameters.Add(TouTiao.PlanRegionReport.AttributionWechatLogin30dCost, CalHelper.GetExcept(item.Cost, item.AttributionWechatLogin30dCount, 4));
            parameters.Add(TouTiao.PlanRegionReport.WechatFirstPayCount, item.WechatFirstPayCount);
            parameters.Add(TouTiao.PlanRegionReport.AttributionWechatFirstPay30dCount, item.AttributionWechatFirstPay30dCount);
            parameters.Add(TouTiao.PlanRegionReport.WechatFirstPayCost, CalHelper.GetExcept(item.Cost, item.WechatFirstPayCount, 4));
            parameters.Add(TouTiao.PlanRegionReport.AttributionWechatFirstPay30dCost, CalHelper.GetExcept(item.Cost, item.AttributionWechatFirstPay30dCount, 4));
            // Both WeChat first-pay ratios use a login count as the base, the plain login count
            // here and the thirty-day attributed login count on the next line.
            parameters.Add(TouTiao.PlanRegionReport.WechatFirstPayRatio, CalHelper.GetExcepts(item.WechatFirstPayCount, item.WechatLoginCount, 4));
            parameters.Add(TouTiao.PlanRegionReport.AttributionWechatFirstPay30dRatio, CalHelper.GetExcepts(item.AttributionWechatFirstPay30dCount, item.AttributionWechatLogin30dCount, 4));
            parameters.Add(TouTiao.PlanRegionReport.WechatPayAmount, item.WechatPayAmount);
            parameters.Add(TouTiao.PlanRegionReport.AttributionWechatPay30dAmount, item.AttributionWechatPay30dAmount);
            // The ROI reverses the usual argument order, with the thirty-day WeChat pay amount
            // first and Cost second, so Amount 50 and Cost 20 become the arguments 50 and 20.
            parameters.Add(TouTiao.PlanRegionReport.AttributionWechatPay30dRoi, CalHelper.GetExcept(item.AttributionWechatPay30dAmount, item.Cost, 4));
            parameters.Add(TouTiao.PlanRegionReport.PhoneEffective, item.PhoneEffective);
            parameters.Add(TouTiao.PlanRegionReport.ValidPlayCost, CalHelper.GetExcept(item.Cost, item.ValidPlay, 4));
            // ValidPlayRatio takes Display as its base, while the two play ratios after it take
            // TotalPlay, so a zero TotalPlay affects both of those but not this one.
            parameters.Add(TouTiao.PlanRegionReport.ValidPlayRatio, CalHelper.GetExcepts(item.ValidPlay, item.Display, 4));
            parameters.Add(TouTiao.PlanRegionReport.WifiPlayRatio, CalHelper.GetExcepts(item.WifiPlay, item.TotalPlay, 4));
            parameters.Add(TouTiao.PlanRegionReport.PlayOverRatio, CalHelper.GetExcepts(item.ValidPlay, item.TotalPlay, 4));
            parameters.Add(TouTiao.PlanRegionReport.AdvancedCreativeFormSubmit, item.AdvancedCreativeFormSubmit);
            parameters.Add(TouTiao.PlanRegionReport.CardShow, item.CardShow);
            parameters.Add(TouTiao.PlanRegionReport.MessageAction, item.MessageAction);
            parameters.Add(TouTiao.PlanRegionReport.ClickLandingPage, item.ClickLandingPage);
            parameters.Add(TouTiao.PlanRegionReport.ClickShopwindow, item.ClickShopwindow);
            parameters.Add(TouTiao.PlanRegionReport.ClickWebsite, item.ClickWebsite);
            parameters.Add(TouTiao.PlanRegionReport.ClickDownload, item.ClickDownload);
            parameters.Add(TouTiao.PlanRegionReport.ClickCallDy, item.ClickCallDy);
            parameters.Add(TouTiao.PlanRegionReport.LiveComponentClickCount, item.LiveComponentClickCount);
            // The live component cost and rate follow the usual pattern, Cost against the click
            // count and the click count against Click.
            parameters.Add(TouTiao.PlanRegionReport.LiveComponentClickCost, CalHelper.GetExcept(item.Cost, item.LiveComponentClickCount, 4));
            parameters.Add(TouTiao.PlanRegionReport.LiveComponentClickRate, CalHelper.GetExcepts(item.LiveComponentClickCount, item.Click, 4));
            // The last five counters are copied raw, with no derived cost or ratio entries built
            // from them.
            parameters.Add(TouTiao.PlanRegionReport.ApprovalCount, item.ApprovalCount);
            parameters.Add(TouTiao.PlanRegionReport.FirstRentalOrderCount, item.FirstRentalOrderCount);
            parameters.Add(TouTiao.PlanRegionReport.FirstOrderCount, item.FirstOrderCount);
            parameters.Add(TouTiao.PlanRegionReport.CommuteFirstPayCount, item.CommuteFirstPayCount);
            parameters.Add(TouTiao.PlanRegionReport.SubmitCertificationCount, item.SubmitCertificationCount);
            // Only the report set is returned; the caller reaches the plan set through the out
            // argument assigned at the start.
            return parameters;
        }
    }
}
