/*
 * Maps one RegionReport record onto a ParameterArray whose keys are the
 * TouTiao.AccountRegionProvReport column identifiers. Raw fields are copied across, and the report
 * date is split into year, month, day and week through Tools.GetDate. Cost and rate columns are
 * derived from the record's own Cost and counts through CalHelper.GetExcept and
 * CalHelper.GetExcepts. Every value comes from the single report passed in plus those helpers, so
 * the method keeps no state between calls and needs no particular call order.
 */
using QuaveNor.Toutiao.Model;
using Prilarix.Common;
using System;
using System.Runtime.CompilerServices;
 

namespace Prilarix.Data.V3.Toutiao{
public partial class DataMethods {
        
        /// <summary>
        /// Builds one ParameterArray for a single region report row. NoInlining stops the JIT from
        /// folding this method into its callers, so it stays a separate call and shows up under its
        /// own name in stack traces and profilers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray ToRegionReportParameters(RegionReport c)
        {
            // Tools.GetDate is called once, and its result feeds the Year, Month, Day and Week
            // columns below, so the four parts always come from the same conversion of c.Date.
            // This is also the first read of c, so a null report throws here before anything is
            // added.
            var date = Tools.GetDate(c.Date);
            // A new array is created on every call and handed back at the end, so nothing is
            // cached or shared between calls.
            var parameters = new ParameterArray();
            // The Nullable constructor always yields an instance with HasValue set, so none of the
            // wrapped columns is ever passed as null from here. It also takes a non-nullable
            // argument, so if a model property becomes nullable, the matching line stops compiling
            // until the wrap is changed.
            parameters.Add(TouTiao.AccountRegionProvReport.AccountId,new Nullable<Int64>(c.AccountId));
            parameters.Add(TouTiao.AccountRegionProvReport.RegionCode,new Nullable<Int32>(c.RegionCode));
            // ProvinceName is passed to Add exactly as the model holds it, as is Device below,
            // with no wrapping or defaulting in this method.
            parameters.Add(TouTiao.AccountRegionProvReport.ProvinceName,c.ProvinceName);
            parameters.Add(TouTiao.AccountRegionProvReport.Year,new Nullable<Int32>(date.Year));
            parameters.Add(TouTiao.AccountRegionProvReport.Month,new Nullable<Int32>(date.Month));
            parameters.Add(TouTiao.AccountRegionProvReport.Day,new Nullable<Int32>(date.Day));
            parameters.Add(TouTiao.AccountRegionProvReport.Week,new Nullable<Int32>(date.Week));
            parameters.Add(TouTiao.AccountRegionProvReport.Device,c.Device);
            // Display, Click and Cost are the bases reused by most derived columns that follow.
            // Cost pairs with counts for the per-unit cost columns, and Click or Display is the
            // second argument for many of the rate columns.
            parameters.Add(TouTiao.AccountRegionProvReport.Display,new Nullable<Int32>(c.Display));
            parameters.Add(TouTiao.AccountRegionProvReport.Click,new Nullable<Int32>(c.Click));
            parameters.Add(TouTiao.AccountRegionProvReport.Cost,new Nullable<Double>(c.Cost));
            // CTR pairs Click with Display through GetExcepts, the helper used for each rate
            // computed here from two raw counts. The cost columns use GetExcept instead, with Cost
            // first. This method adds no zero check of its own, so a zero second argument gives
            // whatever the helper returns.
            parameters.Add(TouTiao.AccountRegionProvReport.CTR,new Nullable<Double>(CalHelper.GetExcepts(c.Click,c.Display)));
            // Per-unit cost columns put Cost first and the count second; CPC passes Cost and then
            // Click.
            parameters.Add(TouTiao.AccountRegionProvReport.CPC,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.Click)));
            // CPM scales Cost by 1000.0 before pairing it with Display, so a Cost of 2.5 is passed
            // as 2500.0. The literal is a double, so the product is a double even if Cost were
            // integral.
            parameters.Add(TouTiao.AccountRegionProvReport.CPM,new Nullable<Double>(CalHelper.GetExcept(c.Cost*1000.0d,c.Display)));
            parameters.Add(TouTiao.AccountRegionProvReport.Conv,new Nullable<Int32>(c.Conv));
            // ConvCost and ConvRatio use the same Conv count with different partners: Cost for the
            // cost column and Click for the rate. DeepConv, DownloadStart, DownloadFinish,
            // InstallFinish, Active and Register follow the same Cost and Click pattern below.
            parameters.Add(TouTiao.AccountRegionProvReport.ConvCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.Conv)));
            parameters.Add(TouTiao.AccountRegionProvReport.ConvRatio,new Nullable<Double>(CalHelper.GetExcepts(c.Conv,c.Click)));
            parameters.Add(TouTiao.AccountRegionProvReport.DeepConv,new Nullable<Int32>(c.DeepConv));
            parameters.Add(TouTiao.AccountRegionProvReport.DeepConvCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.DeepConv)));
            parameters.Add(TouTiao.AccountRegionProvReport.DeepConvRatio,new Nullable<Double>(CalHelper.GetExcepts(c.DeepConv,c.Click)));
            // AttributionConvert and AttributionDeepConvert are stored raw here. Their cost
            // columns are added further down, after ShoppingRatio, not next to the counts.
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionConvert,new Nullable<Int32>(c.AttributionConvert));
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionDeepConvert,new Nullable<Int32>(c.AttributionDeepConvert));
            parameters.Add(TouTiao.AccountRegionProvReport.DownloadStart,new Nullable<Int32>(c.DownloadStart));
            parameters.Add(TouTiao.AccountRegionProvReport.DownloadStartCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.DownloadStart)));
            parameters.Add(TouTiao.AccountRegionProvReport.DownloadStartRatio,new Nullable<Double>(CalHelper.GetExcepts(c.DownloadStart,c.Click)));
            parameters.Add(TouTiao.AccountRegionProvReport.DownloadFinish,new Nullable<Int32>(c.DownloadFinish));
            parameters.Add(TouTiao.AccountRegionProvReport.DownloadCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.DownloadFinish)));
            parameters.Add(TouTiao.AccountRegionProvReport.DownloadRatio,new Nullable<Double>(CalHelper.GetExcepts(c.DownloadFinish,c.Click)));
            parameters.Add(TouTiao.AccountRegionProvReport.ClickInstall,new Nullable<Int32>(c.ClickInstall));
            // The Install column takes the model's InstallFinish value, and InstallCost and
            // InstallRatio are derived from that same InstallFinish count. ClickInstall above is
            // stored but feeds no derived column.
            parameters.Add(TouTiao.AccountRegionProvReport.Install,new Nullable<Int32>(c.InstallFinish));
            parameters.Add(TouTiao.AccountRegionProvReport.InstallCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.InstallFinish)));
            parameters.Add(TouTiao.AccountRegionProvReport.InstallRatio,new Nullable<Double>(CalHelper.GetExcepts(c.InstallFinish,c.Click)));
            parameters.Add(TouTiao.AccountRegionProvReport.Active,new Nullable<Int32>(c.Active));
            parameters.Add(TouTiao.AccountRegionProvReport.ActiveCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.Active)));
            parameters.Add(TouTiao.AccountRegionProvReport.ActiveRatio,new Nullable<Double>(CalHelper.GetExcepts(c.Active,c.Click)));
            parameters.Add(TouTiao.AccountRegionProvReport.Register,new Nullable<Int32>(c.Register));
            parameters.Add(TouTiao.AccountRegionProvReport.RegisterCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.Register)));
            parameters.Add(TouTiao.AccountRegionProvReport.RegisterRatio,new Nullable<Double>(CalHelper.GetExcepts(c.Register,c.Click)));
            // AttributionNextDayOpenCnt, GameAddiction, PayCount, LoanCompletion, PreLoanCredit
            // and LoanCredit are stored raw here and reused later for their cost and ratio
            // columns.
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionNextDayOpenCnt,new Nullable<Int32>(c.AttributionNextDayOpenCnt));
            parameters.Add(TouTiao.AccountRegionProvReport.GameAddiction,new Nullable<Int32>(c.GameAddiction));
            parameters.Add(TouTiao.AccountRegionProvReport.PayCount,new Nullable<Int32>(c.PayCount));
            parameters.Add(TouTiao.AccountRegionProvReport.LoanCompletion,new Nullable<Int32>(c.LoanCompletion));
            parameters.Add(TouTiao.AccountRegionProvReport.PreLoanCredit,new Nullable<Int32>(c.PreLoanCredit));
            parameters.Add(TouTiao.AccountRegionProvReport.LoanCredit,new Nullable<Int32>(c.LoanCredit));
            parameters.Add(TouTiao.AccountRegionProvReport.InAppUv,new Nullable<Int32>(c.InAppUv));
            parameters.Add(TouTiao.AccountRegionProvReport.InAppDetailUv,new Nullable<Int32>(c.InAppDetailUv));
            parameters.Add(TouTiao.AccountRegionProvReport.InAppCart,new Nullable<Int32>(c.InAppCart));
            // InAppPay is wrapped as a Double, unlike the in-app counts around it, which are
            // Int32.
            parameters.Add(TouTiao.AccountRegionProvReport.InAppPay,new Nullable<Double>(c.InAppPay));
            parameters.Add(TouTiao.AccountRegionProvReport.InAppOrder,new Nullable<Int32>(c.InAppOrder));
            parameters.Add(TouTiao.AccountRegionProvReport.Phone,new Nullable<Int32>(c.Phone));
            parameters.Add(TouTiao.AccountRegionProvReport.Form,new Nullable<Int32>(c.Form));
            parameters.Add(TouTiao.AccountRegionProvReport.MapSearch,new Nullable<Int32>(c.MapSearch));
            parameters.Add(TouTiao.AccountRegionProvReport.Button,new Nullable<Int32>(c.Button));
            parameters.Add(TouTiao.AccountRegionProvReport.View,new Nullable<Int32>(c.View));
            parameters.Add(TouTiao.AccountRegionProvReport.Download,new Nullable<Int32>(c.Download));
            parameters.Add(TouTiao.AccountRegionProvReport.Qq,new Nullable<Int32>(c.Qq));
            parameters.Add(TouTiao.AccountRegionProvReport.Lottery,new Nullable<Int32>(c.Lottery));
            parameters.Add(TouTiao.AccountRegionProvReport.Vote,new Nullable<Int32>(c.Vote));
            parameters.Add(TouTiao.AccountRegionProvReport.Message,new Nullable<Int32>(c.Message));
            parameters.Add(TouTiao.AccountRegionProvReport.Redirect,new Nullable<Int32>(c.Redirect));
            parameters.Add(TouTiao.AccountRegionProvReport.Consult,new Nullable<Int32>(c.Consult));
            parameters.Add(TouTiao.AccountRegionProvReport.Wechat,new Nullable<Int32>(c.Wechat));
            parameters.Add(TouTiao.AccountRegionProvReport.PhoneConfirm,new Nullable<Int32>(c.PhoneConfirm));
            parameters.Add(TouTiao.AccountRegionProvReport.PhoneConnect,new Nullable<Int32>(c.PhoneConnect));
            parameters.Add(TouTiao.AccountRegionProvReport.ConsultEffective,new Nullable<Int32>(c.ConsultEffective));
            parameters.Add(TouTiao.AccountRegionProvReport.Coupon,new Nullable<Int32>(c.Coupon));
            parameters.Add(TouTiao.AccountRegionProvReport.CouponSinglePage,new Nullable<Int32>(c.CouponSinglePage));
            parameters.Add(TouTiao.AccountRegionProvReport.TotalPlay,new Nullable<Int32>(c.TotalPlay));
            parameters.Add(TouTiao.AccountRegionProvReport.ValidPlay,new Nullable<Int32>(c.ValidPlay));
            parameters.Add(TouTiao.AccountRegionProvReport.Play25FeedBreak,new Nullable<Int32>(c.Play25FeedBreak));
            parameters.Add(TouTiao.AccountRegionProvReport.Play50FeedBreak,new Nullable<Int32>(c.Play50FeedBreak));
            parameters.Add(TouTiao.AccountRegionProvReport.Play75FeedBreak,new Nullable<Int32>(c.Play75FeedBreak));
            parameters.Add(TouTiao.AccountRegionProvReport.Play100FeedBreak,new Nullable<Int32>(c.Play100FeedBreak));
            // AveragePlayTimePerPlay is copied from the model as a Double, not derived from
            // PlayDurationSum and TotalPlay.
            parameters.Add(TouTiao.AccountRegionProvReport.AveragePlayTimePerPlay,new Nullable<Double>(c.AveragePlayTimePerPlay));
            parameters.Add(TouTiao.AccountRegionProvReport.WifiPlay,new Nullable<Int32>(c.WifiPlay));
            // PlayDurationSum is the only metric wrapped as Int64; AccountId is the only other
            // Int64 column.
            parameters.Add(TouTiao.AccountRegionProvReport.PlayDurationSum,new Nullable<Int64>(c.PlayDurationSum));
            parameters.Add(TouTiao.AccountRegionProvReport.AdvancedCreativePhoneClick,new Nullable<Int32>(c.AdvancedCreativePhoneClick));
            parameters.Add(TouTiao.AccountRegionProvReport.AdvancedCreativeCounselClick,new Nullable<Int32>(c.AdvancedCreativeCounselClick));
            parameters.Add(TouTiao.AccountRegionProvReport.AdvancedCreativeFormClick,new Nullable<Int32>(c.AdvancedCreativeFormClick));
            parameters.Add(TouTiao.AccountRegionProvReport.AdvancedCreativeCouponAddition,new Nullable<Int32>(c.AdvancedCreativeCouponAddition));
            parameters.Add(TouTiao.AccountRegionProvReport.Share,new Nullable<Int32>(c.Share));
            parameters.Add(TouTiao.AccountRegionProvReport.Comment,new Nullable<Int32>(c.Comment));
            parameters.Add(TouTiao.AccountRegionProvReport.Like,new Nullable<Int32>(c.Like));
            parameters.Add(TouTiao.AccountRegionProvReport.Follow,new Nullable<Int32>(c.Follow));
            parameters.Add(TouTiao.AccountRegionProvReport.HomeVisited,new Nullable<Int32>(c.HomeVisited));
            parameters.Add(TouTiao.AccountRegionProvReport.IesChallengeClick,new Nullable<Int32>(c.IesChallengeClick));
            parameters.Add(TouTiao.AccountRegionProvReport.IesMusicClick,new Nullable<Int32>(c.IesMusicClick));
            parameters.Add(TouTiao.AccountRegionProvReport.LocationClick,new Nullable<Int32>(c.LocationClick));
            parameters.Add(TouTiao.AccountRegionProvReport.Shopping,new Nullable<Int32>(c.Shopping));
            // ShoppingCost follows the usual cost pattern, with Cost first and the Shopping count
            // second.
            parameters.Add(TouTiao.AccountRegionProvReport.ShoppingCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.Shopping)));
            // ShoppingRatio does not use GetExcepts. It multiplies Shopping by 100.0 itself, wraps
            // the product in a Nullable<Double> and passes that to GetExcept with Click, so a
            // Shopping count of 3 becomes 300.0 before the pairing. The cast to Double binds
            // before the multiplication, so the product is computed in floating point and cannot
            // overflow Int32.
            parameters.Add(TouTiao.AccountRegionProvReport.ShoppingRatio,new Nullable<Double>(CalHelper.GetExcept(new Nullable<Double>((Double)c.Shopping*100.0),c.Click)));
            // These three attribution cost columns pair Cost with raw counts that were stored
            // earlier in the array.
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionConvertCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.AttributionConvert)));
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionDeepConvertCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.AttributionDeepConvert)));
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionNextDayOpenCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.AttributionNextDayOpenCnt)));
            // AttributionNextDayOpenRatio scales by 100.0 in the same way as ShoppingRatio but
            // pairs with Active rather than Click, so 12 next-day opens are passed as 1200.0 with
            // Active as the second argument.
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionNextDayOpenRatio,new Nullable<Double>(CalHelper.GetExcept(new Nullable<Double>((Double)c.AttributionNextDayOpenCnt*100.0),c.Active)));
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionWechatLogin30dCount,new Nullable<Int32>(c.AttributionWechatLogin30dCount));
            parameters.Add(TouTiao.AccountRegionProvReport.WechatLoginCount,new Nullable<Int32>(c.WechatLoginCount));
            // The Luban and live values from here on are copied straight from the model. The cost,
            // amount and ROI ones are wrapped as Doubles, and none of them is recomputed here.
            parameters.Add(TouTiao.AccountRegionProvReport.LubanLivePayOrderStatCost,new Nullable<Double>(c.LubanLivePayOrderStatCost));
            parameters.Add(TouTiao.AccountRegionProvReport.LubanLivePayOrderCount,new Nullable<Int32>(c.LubanLivePayOrderCount));
            parameters.Add(TouTiao.AccountRegionProvReport.LubanLiveClickProductCnt,new Nullable<Int32>(c.LubanLiveClickProductCnt));
            parameters.Add(TouTiao.AccountRegionProvReport.LubanLiveSlidecartClickCnt,new Nullable<Int32>(c.LubanLiveSlidecartClickCnt));
            parameters.Add(TouTiao.AccountRegionProvReport.LubanLiveGiftAmount,new Nullable<Double>(c.LubanLiveGiftAmount));
            parameters.Add(TouTiao.AccountRegionProvReport.LubanLiveGiftCnt,new Nullable<Int32>(c.LubanLiveGiftCnt));
            parameters.Add(TouTiao.AccountRegionProvReport.LubanLiveShareCnt,new Nullable<Int32>(c.LubanLiveShareCnt));
            parameters.Add(TouTiao.AccountRegionProvReport.LubanLiveCommentCnt,new Nullable<Int32>(c.LubanLiveCommentCnt));
            parameters.Add(TouTiao.AccountRegionProvReport.LiveFansClubJoinCnt,new Nullable<Int32>(c.LiveFansClubJoinCnt));
            parameters.Add(TouTiao.AccountRegionProvReport.LubanLiveFollowCnt,new Nullable<Int32>(c.LubanLiveFollowCnt));
            parameters.Add(TouTiao.AccountRegionProvReport.LiveWatchOneMinuteCount,new Nullable<Int32>(c.LiveWatchOneMinuteCount));
            parameters.Add(TouTiao.AccountRegionProvReport.LubanLiveEnterCnt,new Nullable<Int32>(c.LubanLiveEnterCnt));
            // LubanOrderRoi is taken from the model as it is, whereas AttributionWechatPay30dRoi
            // further down is derived in this method.
            parameters.Add(TouTiao.AccountRegionProvReport.LubanOrderRoi,new Nullable<Double>(c.LubanOrderRoi));
            parameters.Add(TouTiao.AccountRegionProvReport.LubanOrderStatAmount,new Nullable<Double>(c.LubanOrderStatAmount));
            parameters.Add(TouTiao.AccountRegionProvReport.LubanOrderCnt,new Nullable<Int32>(c.LubanOrderCnt));
            parameters.Add(TouTiao.AccountRegionProvReport.PoiAddressClick,new Nullable<Int32>(c.PoiAddressClick));
            parameters.Add(TouTiao.AccountRegionProvReport.PoiCollect,new Nullable<Int32>(c.PoiCollect));
            parameters.Add(TouTiao.AccountRegionProvReport.RedirectToShop,new Nullable<Int32>(c.RedirectToShop));
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionGamePay7dCount,new Nullable<Int32>(c.AttributionGamePay7dCount));
            // AttributionGamePay7dCost is derived from the count on the line above, while
            // AttributionActivePay7dPerCount gets no derived column.
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionGamePay7dCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.AttributionGamePay7dCount)));
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionActivePay7dPerCount,new Nullable<Int32>(c.AttributionActivePay7dPerCount));
            parameters.Add(TouTiao.AccountRegionProvReport.GameAddictionCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.GameAddiction)));
            // GameAddictionRation and ActivePayRatio use Active as the second argument, not Click.
            // ActivePayCost pairs Cost with PayCount, since there is no separate active pay count.
            parameters.Add(TouTiao.AccountRegionProvReport.GameAddictionRation,new Nullable<Double>(CalHelper.GetExcepts(c.GameAddiction,c.Active)));
            parameters.Add(TouTiao.AccountRegionProvReport.ActivePayCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.PayCount)));
            parameters.Add(TouTiao.AccountRegionProvReport.ActivePayRatio,new Nullable<Double>(CalHelper.GetExcepts(c.PayCount,c.Active)));
            parameters.Add(TouTiao.AccountRegionProvReport.LoanCompletionCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.LoanCompletion)));
            // The loan rates chain their bases: LoanCompletion is paired with Register, then
            // LoanCredit with LoanCompletion. PreLoanCredit gets a cost column but no rate.
            parameters.Add(TouTiao.AccountRegionProvReport.LoanCompletionRatio,new Nullable<Double>(CalHelper.GetExcepts(c.LoanCompletion,c.Register)));
            parameters.Add(TouTiao.AccountRegionProvReport.PreLoanCreditCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.PreLoanCredit)));
            parameters.Add(TouTiao.AccountRegionProvReport.LoanCreditCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.LoanCredit)));
            parameters.Add(TouTiao.AccountRegionProvReport.LoanCreditRatio,new Nullable<Double>(CalHelper.GetExcepts(c.LoanCredit,c.LoanCompletion)));
            // GamePayCost is added before the GamePayCount column. Both read c.GamePayCount
            // directly from the model, so the order of these Add calls does not change the
            // computed value.
            parameters.Add(TouTiao.AccountRegionProvReport.GamePayCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.GamePayCount)));
            parameters.Add(TouTiao.AccountRegionProvReport.GamePayCount,new Nullable<Int32>(c.GamePayCount));
            parameters.Add(TouTiao.AccountRegionProvReport.WechatLoginCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.WechatLoginCount)));
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionWechatLogin30dCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.AttributionWechatLogin30dCount)));
            parameters.Add(TouTiao.AccountRegionProvReport.WechatFirstPayCount,new Nullable<Int32>(c.WechatFirstPayCount));
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionWechatFirstPay30dCount,new Nullable<Int32>(c.AttributionWechatFirstPay30dCount));
            parameters.Add(TouTiao.AccountRegionProvReport.WechatFirstPayCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.WechatFirstPayCount)));
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionWechatFirstPay30dCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.AttributionWechatFirstPay30dCount)));
            // The WeChat first-pay rates use the matching login counts as the second argument.
            // WechatFirstPayCount is paired with WechatLoginCount, and the 30-day attributed
            // first-pay count with the 30-day attributed login count.
            parameters.Add(TouTiao.AccountRegionProvReport.WechatFirstPayRatio,new Nullable<Double>(CalHelper.GetExcepts(c.WechatFirstPayCount,c.WechatLoginCount)));
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionWechatFirstPay30dRatio,new Nullable<Double>(CalHelper.GetExcepts(c.AttributionWechatFirstPay30dCount,c.AttributionWechatLogin30dCount)));
            parameters.Add(TouTiao.AccountRegionProvReport.WechatPayAmount,new Nullable<Double>(c.WechatPayAmount));
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionWechatPay30dAmount,new Nullable<Double>(c.AttributionWechatPay30dAmount));
            // The argument order here is the reverse of the cost columns: the 30-day attributed
            // pay amount goes first and Cost second.
            parameters.Add(TouTiao.AccountRegionProvReport.AttributionWechatPay30dRoi,new Nullable<Double>(CalHelper.GetExcept(c.AttributionWechatPay30dAmount,c.Cost)));
            parameters.Add(TouTiao.AccountRegionProvReport.PhoneEffective,new Nullable<Int32>(c.PhoneEffective));
            // The play columns use different bases. ValidPlayCost uses Cost, and ValidPlayRatio
            // pairs ValidPlay with Display. WifiPlayRatio and PlayOverRatio both use TotalPlay as
            // the second argument, with WifiPlay and ValidPlay first.
            parameters.Add(TouTiao.AccountRegionProvReport.ValidPlayCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.ValidPlay)));
            parameters.Add(TouTiao.AccountRegionProvReport.ValidPlayRatio,new Nullable<Double>(CalHelper.GetExcepts(c.ValidPlay,c.Display)));
            parameters.Add(TouTiao.AccountRegionProvReport.WifiPlayRatio,new Nullable<Double>(CalHelper.GetExcepts(c.WifiPlay,c.TotalPlay)));
            parameters.Add(TouTiao.AccountRegionProvReport.PlayOverRatio,new Nullable<Double>(CalHelper.GetExcepts(c.ValidPlay,c.TotalPlay)));
            // The counts from here to the end are stored raw, apart from the live component click
            // cost and rate.
            parameters.Add(TouTiao.AccountRegionProvReport.AdvancedCreativeFormSubmit,new Nullable<Int32>(c.AdvancedCreativeFormSubmit));
            parameters.Add(TouTiao.AccountRegionProvReport.CardShow,new Nullable<Int32>(c.CardShow));
            parameters.Add(TouTiao.AccountRegionProvReport.MessageAction,new Nullable<Int32>(c.MessageAction));
            parameters.Add(TouTiao.AccountRegionProvReport.ClickLandingPage,new Nullable<Int32>(c.ClickLandingPage));
            parameters.Add(TouTiao.AccountRegionProvReport.ClickShopwindow,new Nullable<Int32>(c.ClickShopwindow));
            parameters.Add(TouTiao.AccountRegionProvReport.ClickWebsite,new Nullable<Int32>(c.ClickWebsite));
            parameters.Add(TouTiao.AccountRegionProvReport.ClickDownload,new Nullable<Int32>(c.ClickDownload));
            parameters.Add(TouTiao.AccountRegionProvReport.ClickCallDy,new Nullable<Int32>(c.ClickCallDy));
            parameters.Add(TouTiao.AccountRegionProvReport.LiveComponentClickCount,new Nullable<Int32>(c.LiveComponentClickCount));
            // The live component click cost and rate follow the common pattern: Cost first for the
            // cost, and Click second for the rate.
            parameters.Add(TouTiao.AccountRegionProvReport.LiveComponentClickCost,new Nullable<Double>(CalHelper.GetExcept(c.Cost,c.LiveComponentClickCount)));
            parameters.Add(TouTiao.AccountRegionProvReport.LiveComponentClickRate,new Nullable<Double>(CalHelper.GetExcepts(c.LiveComponentClickCount,c.Click)));
            parameters.Add(TouTiao.AccountRegionProvReport.ApprovalCount,new Nullable<Int32>(c.ApprovalCount));
            parameters.Add(TouTiao.AccountRegionProvReport.FirstRentalOrderCount,new Nullable<Int32>(c.FirstRentalOrderCount));
            parameters.Add(TouTiao.AccountRegionProvReport.FirstOrderCount,new Nullable<Int32>(c.FirstOrderCount));
            parameters.Add(TouTiao.AccountRegionProvReport.CommuteFirstPayCount,new Nullable<Int32>(c.CommuteFirstPayCount));
            parameters.Add(TouTiao.AccountRegionProvReport.SubmitCertificationCount,new Nullable<Int32>(c.SubmitCertificationCount));
            // The filled array is returned to the caller, which decides what is done with it.
            return parameters;
        }
    }
}
