/*
 * Turns one regional report record into two parameter sets. The first is a small plan-identity set
 * with group id, plan id and plan name, handed back through the out parameter. The second, the
 * method's result, holds the report values under keys from TouTiao.PlanRegionProvReport. That set
 * copies the record's counters and amounts, splits its date into year, month, day and week
 * entries, and adds derived cost and ratio entries computed by CalHelper from pairs of record
 * fields. Both sets carry the record's PlanId, which links the plan entry to the report entry.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods 
    {
        /// <summary>
        /// NoInlining keeps the JIT from inlining this method into its callers. The method reads no
        /// instance fields: everything it stores comes from the record c or from the static helpers
        /// Tools and CalHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray BuildRegionProvReportParameters(QuaveNor.Toutiao.Model.RegionReport c, out ParameterArray o)
        {
            // The plan-identity array is built and assigned to o before the report array is
            // started. Its three entries are taken straight from the record, with the two ids
            // wrapped as nullable longs.
            ParameterArray p3 = new ParameterArray();
            p3.Add(TouTiao.PlanList.GroupId, new long?(c.GroupId), false);
            p3.Add(TouTiao.PlanList.PlanId, new long?(c.PlanId), false);
            p3.Add(TouTiao.PlanList.PlanName, c.PlanName, false);
            o = p3;
            // Tools.GetDate converts the record's Date into an MDate. Its Year, Month, Day and
            // Week are stored as four separate entries below, and the raw Date itself is never
            // added.
            MDate date = Tools.GetDate(c.Date);
            ParameterArray p = new ParameterArray();
            // Region code, the PlanId also placed in o, and province name come first. Every value
            // below is wrapped with new int?, long? or double?, which always yields a non-null
            // value, and every Add passes false as its third argument.
            p.Add(TouTiao.PlanRegionProvReport.RegionCode, new int?(c.RegionCode), false);
            p.Add(TouTiao.PlanRegionProvReport.PlanId, new long?(c.PlanId), false);
            p.Add(TouTiao.PlanRegionProvReport.ProvinceName, c.ProvinceName, false);
            // Four date parts from the MDate above, each stored as its own nullable int.
            p.Add(TouTiao.PlanRegionProvReport.Year, new int?(date.Year), false);
            p.Add(TouTiao.PlanRegionProvReport.Month, new int?(date.Month), false);
            p.Add(TouTiao.PlanRegionProvReport.Day, new int?(date.Day), false);
            p.Add(TouTiao.PlanRegionProvReport.Week, new int?(date.Week), false);
            p.Add(TouTiao.PlanRegionProvReport.Device, c.Device, false);
            // Display, Click and Cost are the bases that most derived entries below are computed
            // against, so changing how they are read changes many columns at once.
            p.Add(TouTiao.PlanRegionProvReport.Display, new int?(c.Display), false);
            p.Add(TouTiao.PlanRegionProvReport.Click, new int?(c.Click), false);
            p.Add(TouTiao.PlanRegionProvReport.Cost, new double?(c.Cost), false);
            // CTR passes the two counts Click and Display straight to CalHelper.GetExcepts. The
            // cost entries instead use CalHelper.GetExcept, which takes nullable doubles. Every
            // derived entry goes through one of these two helpers, always with 4 as the last
            // argument.
            p.Add(TouTiao.PlanRegionProvReport.CTR, new double?(CalHelper.GetExcepts(c.Click, c.Display, 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.CPC, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.Click), 4)), false);
            // Cost is multiplied by 1000.0 before the call. A Cost of 50 with a Display of 20000
            // therefore reaches GetExcept as 50000 and 20000.
            p.Add(TouTiao.PlanRegionProvReport.CPM, new double?(CalHelper.GetExcept(new double?(c.Cost * 1000.0), new double?(c.Display), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.Conv, new int?(c.Conv), false);
            // Cost-per-event entries pass Cost first and the event count second, as ConvCost does
            // with Conv. All the later *Cost entries computed through CalHelper follow this order.
            p.Add(TouTiao.PlanRegionProvReport.ConvCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.Conv), 4)), false);
            // Ratios pass the event count first and the base count second. Most use Click as the
            // base, and the exceptions further down are noted where they occur.
            p.Add(TouTiao.PlanRegionProvReport.ConvRatio, new double?(CalHelper.GetExcepts(c.Conv, c.Click, 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.DeepConv, new int?(c.DeepConv), false);
            p.Add(TouTiao.PlanRegionProvReport.DeepConvCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.DeepConv), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.DeepConvRatio, new double?(CalHelper.GetExcepts(c.DeepConv, c.Click, 4)), false);
            // Only the two attributed counts are stored here. Their cost entries are computed
            // later, next to the shopping entries, and they have no ratio entry.
            p.Add(TouTiao.PlanRegionProvReport.AttributionConvert, new int?(c.AttributionConvert), false);
            p.Add(TouTiao.PlanRegionProvReport.AttributionDeepConvert, new int?(c.AttributionDeepConvert), false);
            p.Add(TouTiao.PlanRegionProvReport.DownloadStart, new int?(c.DownloadStart), false);
            p.Add(TouTiao.PlanRegionProvReport.DownloadStartCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.DownloadStart), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.DownloadStartRatio, new double?(CalHelper.GetExcepts(c.DownloadStart, c.Click, 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.DownloadFinish, new int?(c.DownloadFinish), false);
            p.Add(TouTiao.PlanRegionProvReport.DownloadCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.DownloadFinish), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.DownloadRatio, new double?(CalHelper.GetExcepts(c.DownloadFinish, c.Click, 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.ClickInstall, new int?(c.ClickInstall), false);
            // The Install entry is filled from the record's InstallFinish, not from a field named
            // Install. InstallCost and InstallRatio read the same InstallFinish value.
            p.Add(TouTiao.PlanRegionProvReport.Install, new int?(c.InstallFinish), false);
            p.Add(TouTiao.PlanRegionProvReport.InstallCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.InstallFinish), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.InstallRatio, new double?(CalHelper.GetExcepts(c.InstallFinish, c.Click, 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.Active, new int?(c.Active), false);
            p.Add(TouTiao.PlanRegionProvReport.ActiveCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.Active), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.ActiveRatio, new double?(CalHelper.GetExcepts(c.Active, c.Click, 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.Register, new int?(c.Register), false);
            p.Add(TouTiao.PlanRegionProvReport.RegisterCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.Register), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.RegisterRatio, new double?(CalHelper.GetExcepts(c.Register, c.Click, 4)), false);
            // The next-day open count is copied here, and its cost and ratio are computed further
            // down. Its ratio is based on Active, not Click.
            p.Add(TouTiao.PlanRegionProvReport.AttributionNextDayOpenCnt, new int?(c.AttributionNextDayOpenCnt), false);
            // GameAddiction, PayCount and the three loan counters are copied here. Their cost and
            // ratio entries come later, where the ratio base differs for each one.
            p.Add(TouTiao.PlanRegionProvReport.GameAddiction, new int?(c.GameAddiction), false);
            p.Add(TouTiao.PlanRegionProvReport.PayCount, new int?(c.PayCount), false);
            p.Add(TouTiao.PlanRegionProvReport.LoanCompletion, new int?(c.LoanCompletion), false);
            p.Add(TouTiao.PlanRegionProvReport.PreLoanCredit, new int?(c.PreLoanCredit), false);
            p.Add(TouTiao.PlanRegionProvReport.LoanCredit, new int?(c.LoanCredit), false);
            p.Add(TouTiao.PlanRegionProvReport.InAppUv, new int?(c.InAppUv), false);
            p.Add(TouTiao.PlanRegionProvReport.InAppDetailUv, new int?(c.InAppDetailUv), false);
            p.Add(TouTiao.PlanRegionProvReport.InAppCart, new int?(c.InAppCart), false);
            // InAppPay is an amount wrapped as a double, unlike the surrounding in-app counts.
            p.Add(TouTiao.PlanRegionProvReport.InAppPay, new double?(c.InAppPay), false);
            p.Add(TouTiao.PlanRegionProvReport.InAppOrder, new int?(c.InAppOrder), false);
            p.Add(TouTiao.PlanRegionProvReport.Phone, new int?(c.Phone), false);
            p.Add(TouTiao.PlanRegionProvReport.Form, new int?(c.Form), false);
            p.Add(TouTiao.PlanRegionProvReport.MapSearch, new int?(c.MapSearch), false);
            p.Add(TouTiao.PlanRegionProvReport.Button, new int?(c.Button), false);
            p.Add(TouTiao.PlanRegionProvReport.View, new int?(c.View), false);
            p.Add(TouTiao.PlanRegionProvReport.Download, new int?(c.Download), false);
            p.Add(TouTiao.PlanRegionProvReport.Qq, new int?(c.Qq), false);
            p.Add(TouTiao.PlanRegionProvReport.Lottery, new int?(c.Lottery), false);
            p.Add(TouTiao.PlanRegionProvReport.Vote, new int?(c.Vote), false);
            p.Add(TouTiao.PlanRegionProvReport.Message, new int?(c.Message), false);
            p.Add(TouTiao.PlanRegionProvReport.Redirect, new int?(c.Redirect), false);
            p.Add(TouTiao.PlanRegionProvReport.Consult, new int?(c.Consult), false);
            p.Add(TouTiao.PlanRegionProvReport.Wechat, new int?(c.Wechat), false);
            p.Add(TouTiao.PlanRegionProvReport.PhoneConfirm, new int?(c.PhoneConfirm), false);
            p.Add(TouTiao.PlanRegionProvReport.PhoneConnect, new int?(c.PhoneConnect), false);
            p.Add(TouTiao.PlanRegionProvReport.ConsultEffective, new int?(c.ConsultEffective), false);
            p.Add(TouTiao.PlanRegionProvReport.Coupon, new int?(c.Coupon), false);
            p.Add(TouTiao.PlanRegionProvReport.CouponSinglePage, new int?(c.CouponSinglePage), false);
            // Play counters are copied as they are. ValidPlay, WifiPlay and TotalPlay feed the
            // play ratios computed near the end.
            p.Add(TouTiao.PlanRegionProvReport.TotalPlay, new int?(c.TotalPlay), false);
            p.Add(TouTiao.PlanRegionProvReport.ValidPlay, new int?(c.ValidPlay), false);
            p.Add(TouTiao.PlanRegionProvReport.Play25FeedBreak, new int?(c.Play25FeedBreak), false);
            p.Add(TouTiao.PlanRegionProvReport.Play50FeedBreak, new int?(c.Play50FeedBreak), false);
            p.Add(TouTiao.PlanRegionProvReport.Play75FeedBreak, new int?(c.Play75FeedBreak), false);
            p.Add(TouTiao.PlanRegionProvReport.Play100FeedBreak, new int?(c.Play100FeedBreak), false);
            // AveragePlayTimePerPlay is copied from the record, not derived from PlayDurationSum
            // and TotalPlay.
            p.Add(TouTiao.PlanRegionProvReport.AveragePlayTimePerPlay, new double?(c.AveragePlayTimePerPlay), false);
            p.Add(TouTiao.PlanRegionProvReport.WifiPlay, new int?(c.WifiPlay), false);
            // PlayDurationSum is the only report counter wrapped as a long rather than an int.
            p.Add(TouTiao.PlanRegionProvReport.PlayDurationSum, new long?(c.PlayDurationSum), false);
            p.Add(TouTiao.PlanRegionProvReport.AdvancedCreativePhoneClick, new int?(c.AdvancedCreativePhoneClick), false);
            p.Add(TouTiao.PlanRegionProvReport.AdvancedCreativeCounselClick, new int?(c.AdvancedCreativeCounselClick), false);
            p.Add(TouTiao.PlanRegionProvReport.AdvancedCreativeFormClick, new int?(c.AdvancedCreativeFormClick), false);
            p.Add(TouTiao.PlanRegionProvReport.AdvancedCreativeCouponAddition, new int?(c.AdvancedCreativeCouponAddition), false);
            p.Add(TouTiao.PlanRegionProvReport.Share, new int?(c.Share), false);
            p.Add(TouTiao.PlanRegionProvReport.Comment, new int?(c.Comment), false);
            p.Add(TouTiao.PlanRegionProvReport.Like, new int?(c.Like), false);
            p.Add(TouTiao.PlanRegionProvReport.Follow, new int?(c.Follow), false);
            p.Add(TouTiao.PlanRegionProvReport.HomeVisited, new int?(c.HomeVisited), false);
            p.Add(TouTiao.PlanRegionProvReport.IesChallengeClick, new int?(c.IesChallengeClick), false);
            p.Add(TouTiao.PlanRegionProvReport.IesMusicClick, new int?(c.IesMusicClick), false);
            p.Add(TouTiao.PlanRegionProvReport.LocationClick, new int?(c.LocationClick), false);
            p.Add(TouTiao.PlanRegionProvReport.Shopping, new int?(c.Shopping), false);
            // Shopping gets the usual cost-per-event entry, with Cost first and Shopping second.
            p.Add(TouTiao.PlanRegionProvReport.ShoppingCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.Shopping), 4)), false);
            // Shopping * 100 is computed in integer arithmetic and then wrapped as a double. With
            // Shopping 3 and Click 200, GetExcept receives 300 and 200. The GetExcepts ratios pass
            // raw counts with no scaling, so keep the two forms apart when editing.
            p.Add(TouTiao.PlanRegionProvReport.ShoppingRatio, new double?(CalHelper.GetExcept(new double?(c.Shopping * 100), new double?(c.Click), 4)), false);
            // Cost-per-event entries for the attributed counts stored earlier.
            p.Add(TouTiao.PlanRegionProvReport.AttributionConvertCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.AttributionConvert), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.AttributionDeepConvertCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.AttributionDeepConvert), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.AttributionNextDayOpenCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.AttributionNextDayOpenCnt), 4)), false);
            // Like ShoppingRatio, this ratio scales its count by 100 before calling GetExcept. Its
            // base is Active, so with 12 next-day opens and 400 activations GetExcept receives
            // 1200 and 400.
            p.Add(TouTiao.PlanRegionProvReport.AttributionNextDayOpenRatio, new double?(CalHelper.GetExcept(new double?(c.AttributionNextDayOpenCnt * 100), new double?(c.Active), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.AttributionWechatLogin30dCount, new int?(c.AttributionWechatLogin30dCount), false);
            p.Add(TouTiao.PlanRegionProvReport.WechatLoginCount, new int?(c.WechatLoginCount), false);
            // LubanLivePayOrderStatCost is copied from the record. It is the one Cost-named entry
            // here that is not computed from Cost through CalHelper.
            p.Add(TouTiao.PlanRegionProvReport.LubanLivePayOrderStatCost, new double?(c.LubanLivePayOrderStatCost), false);
            p.Add(TouTiao.PlanRegionProvReport.LubanLivePayOrderCount, new int?(c.LubanLivePayOrderCount), false);
            p.Add(TouTiao.PlanRegionProvReport.LubanLiveClickProductCnt, new int?(c.LubanLiveClickProductCnt), false);
            p.Add(TouTiao.PlanRegionProvReport.LubanLiveSlidecartClickCnt, new int?(c.LubanLiveSlidecartClickCnt), false);
            p.Add(TouTiao.PlanRegionProvReport.LubanLiveGiftAmount, new double?(c.LubanLiveGiftAmount), false);
            p.Add(TouTiao.PlanRegionProvReport.LubanLiveGiftCnt, new int?(c.LubanLiveGiftCnt), false);
            p.Add(TouTiao.PlanRegionProvReport.LubanLiveShareCnt, new int?(c.LubanLiveShareCnt), false);
            p.Add(TouTiao.PlanRegionProvReport.LubanLiveCommentCnt, new int?(c.LubanLiveCommentCnt), false);
            p.Add(TouTiao.PlanRegionProvReport.LiveFansClubJoinCnt, new int?(c.LiveFansClubJoinCnt), false);
            p.Add(TouTiao.PlanRegionProvReport.LubanLiveFollowCnt, new int?(c.LubanLiveFollowCnt), false);
            p.Add(TouTiao.PlanRegionProvReport.LiveWatchOneMinuteCount, new int?(c.LiveWatchOneMinuteCount), false);
            p.Add(TouTiao.PlanRegionProvReport.LubanLiveEnterCnt, new int?(c.LubanLiveEnterCnt), false);
            // LubanOrderRoi is copied as given, while AttributionWechatPay30dRoi further down is
            // computed from an amount and Cost.
            p.Add(TouTiao.PlanRegionProvReport.LubanOrderRoi, new double?(c.LubanOrderRoi), false);
            p.Add(TouTiao.PlanRegionProvReport.LubanOrderStatAmount, new double?(c.LubanOrderStatAmount), false);
            p.Add(TouTiao.PlanRegionProvReport.LubanOrderCnt, new int?(c.LubanOrderCnt), false);
            p.Add(TouTiao.PlanRegionProvReport.PoiAddressClick, new int?(c.PoiAddressClick), false);
            p.Add(TouTiao.PlanRegionProvReport.PoiCollect, new int?(c.PoiCollect), false);
            p.Add(TouTiao.PlanRegionProvReport.RedirectToShop, new int?(c.RedirectToShop), false);
            p.Add(TouTiao.PlanRegionProvReport.AttributionGamePay7dCount, new int?(c.AttributionGamePay7dCount), false);
            // The 7-day game pay count gets a computed cost entry. AttributionActivePay7dPerCount
            // is copied with no derived entry.
            p.Add(TouTiao.PlanRegionProvReport.AttributionGamePay7dCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.AttributionGamePay7dCount), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.AttributionActivePay7dPerCount, new int?(c.AttributionActivePay7dPerCount), false);
            p.Add(TouTiao.PlanRegionProvReport.GameAddictionCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.GameAddiction), 4)), false);
            // GameAddictionRation and ActivePayRatio both use Active as their base rather than
            // Click.
            p.Add(TouTiao.PlanRegionProvReport.GameAddictionRation, new double?(CalHelper.GetExcepts(c.GameAddiction, c.Active, 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.ActivePayCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.PayCount), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.ActivePayRatio, new double?(CalHelper.GetExcepts(c.PayCount, c.Active, 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.LoanCompletionCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.LoanCompletion), 4)), false);
            // The loan ratios form a chain. LoanCompletion is measured against Register, and
            // LoanCredit against LoanCompletion. PreLoanCredit gets a cost entry but no ratio.
            p.Add(TouTiao.PlanRegionProvReport.LoanCompletionRatio, new double?(CalHelper.GetExcepts(c.LoanCompletion, c.Register, 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.PreLoanCreditCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.PreLoanCredit), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.LoanCreditCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.LoanCredit), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.LoanCreditRatio, new double?(CalHelper.GetExcepts(c.LoanCredit, c.LoanCompletion, 4)), false);
            // GamePayCost is added before the GamePayCount entry. Because it reads c.GamePayCount
            // from the record and not from the array, this order does not change its value.
            p.Add(TouTiao.PlanRegionProvReport.GamePayCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.GamePayCount), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.GamePayCount, new int?(c.GamePayCount), false);
            // The WeChat login and first-pay counts each get a Cost-first cost entry.
            p.Add(TouTiao.PlanRegionProvReport.WechatLoginCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.WechatLoginCount), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.AttributionWechatLogin30dCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.AttributionWechatLogin30dCount), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.WechatFirstPayCount, new int?(c.WechatFirstPayCount), false);
            p.Add(TouTiao.PlanRegionProvReport.AttributionWechatFirstPay30dCount, new int?(c.AttributionWechatFirstPay30dCount), false);
            p.Add(TouTiao.PlanRegionProvReport.WechatFirstPayCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.WechatFirstPayCount), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.AttributionWechatFirstPay30dCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.AttributionWechatFirstPay30dCount), 4)), false);
            // The first-pay ratios use the matching login counts as their base. Direct first pays
            // are measured against WechatLoginCount, and attributed 30-day first pays against the
            // attributed 30-day login count.
            p.Add(TouTiao.PlanRegionProvReport.WechatFirstPayRatio, new double?(CalHelper.GetExcepts(c.WechatFirstPayCount, c.WechatLoginCount, 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.AttributionWechatFirstPay30dRatio, new double?(CalHelper.GetExcepts(c.AttributionWechatFirstPay30dCount, c.AttributionWechatLogin30dCount, 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.WechatPayAmount, new double?(c.WechatPayAmount), false);
            p.Add(TouTiao.PlanRegionProvReport.AttributionWechatPay30dAmount, new double?(c.AttributionWechatPay30dAmount), false);
            // This call reverses the usual argument order: the 30-day pay amount comes first and
            // Cost second. An amount of 120 with a Cost of 40 reaches GetExcept as 120 and 40.
            p.Add(TouTiao.PlanRegionProvReport.AttributionWechatPay30dRoi, new double?(CalHelper.GetExcept(new double?(c.AttributionWechatPay30dAmount), new double?(c.Cost), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.PhoneEffective, new int?(c.PhoneEffective), false);
            // ValidPlay gets a cost entry, and its ratio is based on Display. WifiPlayRatio and
            // PlayOverRatio below both use TotalPlay as their base, and PlayOverRatio reuses
            // ValidPlay as its count.
            p.Add(TouTiao.PlanRegionProvReport.ValidPlayCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.ValidPlay), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.ValidPlayRatio, new double?(CalHelper.GetExcepts(c.ValidPlay, c.Display, 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.WifiPlayRatio, new double?(CalHelper.GetExcepts(c.WifiPlay, c.TotalPlay, 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.PlayOverRatio, new double?(CalHelper.GetExcepts(c.ValidPlay, c.TotalPlay, 4)), false);
            // The counters from here on are copied with no derivation, except the live component
            // click cost and rate.
            p.Add(TouTiao.PlanRegionProvReport.AdvancedCreativeFormSubmit, new int?(c.AdvancedCreativeFormSubmit), false);
            p.Add(TouTiao.PlanRegionProvReport.CardShow, new int?(c.CardShow), false);
            p.Add(TouTiao.PlanRegionProvReport.MessageAction, new int?(c.MessageAction), false);
            p.Add(TouTiao.PlanRegionProvReport.ClickLandingPage, new int?(c.ClickLandingPage), false);
            p.Add(TouTiao.PlanRegionProvReport.ClickShopwindow, new int?(c.ClickShopwindow), false);
            p.Add(TouTiao.PlanRegionProvReport.ClickWebsite, new int?(c.ClickWebsite), false);
            p.Add(TouTiao.PlanRegionProvReport.ClickDownload, new int?(c.ClickDownload), false);
            p.Add(TouTiao.PlanRegionProvReport.ClickCallDy, new int?(c.ClickCallDy), false);
            p.Add(TouTiao.PlanRegionProvReport.LiveComponentClickCount, new int?(c.LiveComponentClickCount), false);
            // The live component click count gets a cost entry with Cost first and a rate based on
            // Click, like most ratios above.
            p.Add(TouTiao.PlanRegionProvReport.LiveComponentClickCost, new double?(CalHelper.GetExcept(new double?(c.Cost), new double?(c.LiveComponentClickCount), 4)), false);
            p.Add(TouTiao.PlanRegionProvReport.LiveComponentClickRate, new double?(CalHelper.GetExcepts(c.LiveComponentClickCount, c.Click, 4)), false);
            // The final counters are copied with no derived entries.
            p.Add(TouTiao.PlanRegionProvReport.ApprovalCount, new int?(c.ApprovalCount), false);
            p.Add(TouTiao.PlanRegionProvReport.FirstRentalOrderCount, new int?(c.FirstRentalOrderCount), false);
            p.Add(TouTiao.PlanRegionProvReport.FirstOrderCount, new int?(c.FirstOrderCount), false);
            p.Add(TouTiao.PlanRegionProvReport.CommuteFirstPayCount, new int?(c.CommuteFirstPayCount), false);
            p.Add(TouTiao.PlanRegionProvReport.SubmitCertificationCount, new int?(c.SubmitCertificationCount), false);
            // Only the report array is returned. The plan-identity array was already handed back
            // through o when the method began.
            return p;
        }
    }
}
