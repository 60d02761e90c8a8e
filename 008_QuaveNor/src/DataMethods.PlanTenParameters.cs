/*
 * Turns one PlanTenReport into the Parameter values for a plan report row, plus a separate set of
 * conditions that identify the plan on the plan list. The private method reads only the report and
 * its BasicInfo and keeps no state of its own. The row values come in four groups: key and date
 * columns, counters copied unchanged from BasicInfo, cost columns that divide Cost by a counter,
 * and ratio columns that divide a counter by Click, Display or another counter. Every derived
 * value goes through MyConvert.Division with 4 as its last argument, and every Add passes false as
 * its third argument. The conditions go back through an out argument and the row values through
 * the return value, so the caller gets both from one call.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using TableReport = Prilarix.Data.Feed.TableReport;
using QuaveNor.Model;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// Builds the plan report row for one PlanTenReport and, through planConditions, the
        /// conditions that select its plan. NoInlining stops the JIT from inlining this very long
        /// body into its callers, so it keeps a stack frame of its own. The method only reads
        /// report; it changes nothing on it. Raw counters are copied as they stand, and each cost
        /// or ratio is computed here from those same counters, so a stored ratio always matches the
        /// stored counts it was made from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetPlanTenReportParameters(PlanTenReport report, out Parameter[] planConditions)
        {
            // C# requires an out parameter to be assigned before the method returns, and here it
            // is assigned first. Each element is the result of comparing a SEM.PlanList column
            // with ==, which yields a Parameter here rather than a bool, because the array is
            // typed Parameter[]. Together the three pick out the plan by account id, plan id and
            // plan name.
            planConditions = new Parameter[] { SEM.PlanList.AccountId == report.AccountId, SEM.PlanList.PlanId == report.PlanId, SEM.PlanList.PlanName == report.PlanName, };
            // BasicInfo.Date is converted once, and this single MDate supplies the year, month,
            // day and week columns below. Because all four parts come from the same value, they
            // always describe the same date.
            MDate date = Tools.GetDate(report.BasicInfo.Date);
            // Column and value pairs build up here in the order they are added. They become a
            // plain array only at the return.
            var parameters = new ParameterArray();
            // The plan id goes into the row as well as into planConditions. That ties the report
            // row to the same plan the conditions select.
            parameters.Add(Feed.PlanReport.PlanId, report.PlanId, false);
            // Year, Month, Day, Week and Device are reached through a cast to TableReport, the
            // alias for Prilarix.Data.Feed.TableReport. The other columns are read directly off
            // Feed.PlanReport. The cast only changes which type's members are looked up; the value
            // stored comes from date or BasicInfo.
            parameters.Add(((TableReport)Feed.PlanReport).Year, date.Year, false);
            parameters.Add(((TableReport)Feed.PlanReport).Month, date.Month, false);
            parameters.Add(((TableReport)Feed.PlanReport).Day, date.Day, false);
            parameters.Add(((TableReport)Feed.PlanReport).Week, date.Week, false);
            parameters.Add(((TableReport)Feed.PlanReport).Device, report.BasicInfo.Device, false);
            // From here the counters of BasicInfo are copied into their columns without change.
            // Most column names match their source property, and the few that differ are noted
            // where they occur.
            parameters.Add(Feed.PlanReport.Display, report.BasicInfo.Display, false);
            parameters.Add(Feed.PlanReport.DownloadFinish, report.BasicInfo.DownloadFinish, false);
            // The Active column takes BasicInfo.Activate.
            parameters.Add(Feed.PlanReport.Active, report.BasicInfo.Activate, false);
            parameters.Add(Feed.PlanReport.Click, report.BasicInfo.Click, false);
            parameters.Add(Feed.PlanReport.Cost, report.BasicInfo.Cost, false);
            // CTR multiplies clicks by 100 before dividing by displays, so it is a percentage. For
            // example, 25 clicks on 1,000 displays gives 2,500 / 1,000 = 2.5.
            parameters.Add(Feed.PlanReport.CTR, MyConvert.Division(report.BasicInfo.Click * 100, report.BasicInfo.Display, 4), false);
            // CPC is cost per click. For example, a cost of 50 over 25 clicks gives 2.
            parameters.Add(Feed.PlanReport.CPC, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.Click, 4), false);
            // CPM is cost per thousand displays. For example, a cost of 50 times 1,000 over 1,000
            // displays gives 50.
            parameters.Add(Feed.PlanReport.CPM, MyConvert.Division(report.BasicInfo.Cost * 1000, report.BasicInfo.Display, 4), false);
            parameters.Add(Feed.PlanReport.Conv, report.BasicInfo.Conv, false);
            // ConvCost is cost per conversion. For example, a cost of 50 over 5 conversions gives
            // 10.
            parameters.Add(Feed.PlanReport.ConvCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.Conv, 4), false);
            // ConvRatio divides conversions by clicks with no scaling, so it is a fraction rather
            // than a percentage like CTR. For example, 5 conversions over 25 clicks gives 0.2.
            parameters.Add(Feed.PlanReport.ConvRatio, MyConvert.Division(report.BasicInfo.Conv, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.DeepConv, report.BasicInfo.DeepConv, false);
            // The deep conversion cost and ratio follow the same pattern as ConvCost and
            // ConvRatio, using DeepConv in place of Conv.
            parameters.Add(Feed.PlanReport.DeepConvCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.DeepConv, 4), false);
            parameters.Add(Feed.PlanReport.DeepConvRatio, MyConvert.Division(report.BasicInfo.DeepConv, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.CouponClickCount, report.BasicInfo.CouponClickCount, false);
            parameters.Add(Feed.PlanReport.CouponIssueCount, report.BasicInfo.CouponIssueCount, false);
            parameters.Add(Feed.PlanReport.CouponGetCount, report.BasicInfo.CouponGetCount, false);
            parameters.Add(Feed.PlanReport.PlatformPageViewCount, report.BasicInfo.PlatformPageViewCount, false);
            // PlatformPageViewRatio divides by Display, not Click, so it measures page views per
            // impression rather than per click.
            parameters.Add(Feed.PlanReport.PlatformPageViewRatio, MyConvert.Division(report.BasicInfo.PlatformPageViewCount, report.BasicInfo.Display, 4), false);
            parameters.Add(Feed.PlanReport.WebCommodityPageViewCount, report.BasicInfo.WebCommodityPageViewCount, false);
            parameters.Add(Feed.PlanReport.WebRegisterCount, report.BasicInfo.WebRegisterCount, false);
            parameters.Add(Feed.PlanReport.PageConsultCount, report.BasicInfo.PageConsultCount, false);
            parameters.Add(Feed.PlanReport.PagePhoneCallDirectCount, report.BasicInfo.PagePhoneCallDirectCount, false);
            // The cost per direct page phone call is Cost divided by that call count. For example,
            // a cost of 90 over 3 calls gives 30.
            parameters.Add(Feed.PlanReport.PagePhoneCallDirectCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallDirectCount, 4), false);
            parameters.Add(Feed.PlanReport.PagePhoneCallBackCount, report.BasicInfo.PagePhoneCallBackCount, false);
            // Call-back cost uses the same division, with the call-back count as the divisor.
            parameters.Add(Feed.PlanReport.PagePhoneCallBackCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallBackCount, 4), false);
            parameters.Add(Feed.PlanReport.OwnPageNavigationCount, report.BasicInfo.OwnPageNavigationCount, false);
            parameters.Add(Feed.PlanReport.OwnPageNavigationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.OwnPageNavigationCount, 4), false);
            parameters.Add(Feed.PlanReport.PlatformPageNavigationCount, report.BasicInfo.PlatformPageNavigationCount, false);
            parameters.Add(Feed.PlanReport.PlatformShopNavigationCount, report.BasicInfo.PlatformShopNavigationCount, false);
            parameters.Add(Feed.PlanReport.WebApplicationCount, report.BasicInfo.WebApplicationCount, false);
            // The Form column takes BasicInfo.PageReservationCount, not a property named Form.
            parameters.Add(Feed.PlanReport.Form, report.BasicInfo.PageReservationCount, false);
            parameters.Add(Feed.PlanReport.WebAddToCartCount, report.BasicInfo.WebAddToCartCount, false);
            // AddToCartPrice is copied from the report as it stands and is not computed from cost
            // or counts here.
            parameters.Add(Feed.PlanReport.AddToCartPrice, report.BasicInfo.AddToCartPrice, false);
            parameters.Add(Feed.PlanReport.OwnPageCouponGetCount, report.BasicInfo.OwnPageCouponGetCount, false);
            parameters.Add(Feed.PlanReport.PlatformCouponGetCount, report.BasicInfo.PlatformCouponGetCount, false);
            parameters.Add(Feed.PlanReport.Shopping, report.BasicInfo.Shopping, false);
            parameters.Add(Feed.PlanReport.WebCheckoutAmount, report.BasicInfo.WebCheckoutAmount, false);
            parameters.Add(Feed.PlanReport.WebCheckoutCount, report.BasicInfo.WebCheckoutCount, false);
            parameters.Add(Feed.PlanReport.OrderAmount, report.BasicInfo.OrderAmount, false);
            // OrderUnitPrice and OrderRoi are taken as delivered in BasicInfo. Nothing in this
            // method derives them from OrderAmount or Cost.
            parameters.Add(Feed.PlanReport.OrderUnitPrice, report.BasicInfo.OrderUnitPrice, false);
            parameters.Add(Feed.PlanReport.OrderRoi, report.BasicInfo.OrderRoi, false);
            parameters.Add(Feed.PlanReport.DeliverCount, report.BasicInfo.DeliverCount, false);
            parameters.Add(Feed.PlanReport.SignInCount, report.BasicInfo.SignInCount, false);
            // The Install column takes BasicInfo.InstallCount. The install cost and ratio further
            // down divide by this same property.
            parameters.Add(Feed.PlanReport.Install, report.BasicInfo.InstallCount, false);
            parameters.Add(Feed.PlanReport.RetentionCount, report.BasicInfo.RetentionCount, false);
            parameters.Add(Feed.PlanReport.KeyPageViewCount, report.BasicInfo.KeyPageViewCount, false);
            parameters.Add(Feed.PlanReport.AppCommodityPageViewCount, report.BasicInfo.AppCommodityPageViewCount, false);
            // Register is copied here. It is also the divisor of RegisterCost and the numerator of
            // RegisterRatio below.
            parameters.Add(Feed.PlanReport.Register, report.BasicInfo.Register, false);
            parameters.Add(Feed.PlanReport.AppApplicationCount, report.BasicInfo.AppApplicationCount, false);
            parameters.Add(Feed.PlanReport.AppAddToCartCount, report.BasicInfo.AppAddToCartCount, false);
            parameters.Add(Feed.PlanReport.AddToCartAmount, report.BasicInfo.AddToCartAmount, false);
            parameters.Add(Feed.PlanReport.AppOrderCount, report.BasicInfo.AppOrderCount, false);
            parameters.Add(Feed.PlanReport.AppCheckoutCount, report.BasicInfo.AppCheckoutCount, false);
            parameters.Add(Feed.PlanReport.AppCheckoutAmount, report.BasicInfo.AppCheckoutAmount, false);
            parameters.Add(Feed.PlanReport.PlatformCouponClickCount, report.BasicInfo.PlatformCouponClickCount, false);
            parameters.Add(Feed.PlanReport.FollowCount, report.BasicInfo.FollowCount, false);
            parameters.Add(Feed.PlanReport.ForwardCount, report.BasicInfo.ForwardCount, false);
            parameters.Add(Feed.PlanReport.ReadCount, report.BasicInfo.ReadCount, false);
            parameters.Add(Feed.PlanReport.PraiseCount, report.BasicInfo.PraiseCount, false);
            parameters.Add(Feed.PlanReport.CommentCount, report.BasicInfo.CommentCount, false);
            parameters.Add(Feed.PlanReport.IntePhoneCount, report.BasicInfo.IntePhoneCount, false);
            parameters.Add(Feed.PlanReport.PhoneCallCount, report.BasicInfo.PhoneCallCount, false);
            parameters.Add(Feed.PlanReport.ExternalFormReservationCount, report.BasicInfo.ExternalFormReservationCount, false);
            // The AdPurVal web and app values are copied unchanged, like the counters around them.
            parameters.Add(Feed.PlanReport.AdPurValWeb, report.BasicInfo.AdPurValWeb, false);
            parameters.Add(Feed.PlanReport.AdPurValApp, report.BasicInfo.AdPurValApp, false);
            parameters.Add(Feed.PlanReport.GameCreateRoleCount, report.BasicInfo.GameCreateRoleCount, false);
            parameters.Add(Feed.PlanReport.GameAuthorizeCount, report.BasicInfo.GameAuthorizeCount, false);
            parameters.Add(Feed.PlanReport.GameTutorialFinishCount, report.BasicInfo.GameTutorialFinishCount, false);
            parameters.Add(Feed.PlanReport.EffectiveLeadsCount, report.BasicInfo.EffectiveLeadsCount, false);
            parameters.Add(Feed.PlanReport.EffectiveReserveCount, report.BasicInfo.EffectiveReserveCount, false);
            parameters.Add(Feed.PlanReport.EffectiveConsultCount, report.BasicInfo.EffectiveConsultCount, false);
            parameters.Add(Feed.PlanReport.EffectivePhoneCount, report.BasicInfo.EffectivePhoneCount, false);
            parameters.Add(Feed.PlanReport.PotentialReserveCount, report.BasicInfo.PotentialReserveCount, false);
            parameters.Add(Feed.PlanReport.PotentialConsultCount, report.BasicInfo.PotentialConsultCount, false);
            parameters.Add(Feed.PlanReport.PotentialPhoneCount, report.BasicInfo.PotentialPhoneCount, false);
            // The Cheout columns and their Reward pairs are copied one to one from BasicInfo
            // properties of the same names. CheoutTotalReward is copied as given and is not summed
            // from the other reward values here.
            parameters.Add(Feed.PlanReport.CheoutFd, report.BasicInfo.CheoutFd, false);
            parameters.Add(Feed.PlanReport.CheoutTd, report.BasicInfo.CheoutTd, false);
            parameters.Add(Feed.PlanReport.CheoutOw, report.BasicInfo.CheoutOw, false);
            parameters.Add(Feed.PlanReport.CheoutTw, report.BasicInfo.CheoutTw, false);
            parameters.Add(Feed.PlanReport.CheoutOm, report.BasicInfo.CheoutOm, false);
            parameters.Add(Feed.PlanReport.CheoutFdReward, report.BasicInfo.CheoutFdReward, false);
            parameters.Add(Feed.PlanReport.CheoutTdReward, report.BasicInfo.CheoutTdReward, false);
            parameters.Add(Feed.PlanReport.CheoutOwReward, report.BasicInfo.CheoutOwReward, false);
            parameters.Add(Feed.PlanReport.CheoutTwReward, report.BasicInfo.CheoutTwReward, false);
            parameters.Add(Feed.PlanReport.CheoutOmReward, report.BasicInfo.CheoutOmReward, false);
            parameters.Add(Feed.PlanReport.CheoutTotalReward, report.BasicInfo.CheoutTotalReward, false);
            // The Uv and Pv columns are copied as given, and no ratio in this method uses them as
            // a divisor.
            parameters.Add(Feed.PlanReport.FromFollowUv, report.BasicInfo.FromFollowUv, false);
            parameters.Add(Feed.PlanReport.AddDesktopPv, report.BasicInfo.AddDesktopPv, false);
            parameters.Add(Feed.PlanReport.FirstPayCount, report.BasicInfo.FirstPayCount, false);
            parameters.Add(Feed.PlanReport.PreCreWeb, report.BasicInfo.PreCreWeb, false);
            parameters.Add(Feed.PlanReport.PreCreApp, report.BasicInfo.PreCreApp, false);
            parameters.Add(Feed.PlanReport.PreCreWebVal, report.BasicInfo.PreCreWebVal, false);
            parameters.Add(Feed.PlanReport.PreCreAppVal, report.BasicInfo.PreCreAppVal, false);
            parameters.Add(Feed.PlanReport.CreWeb, report.BasicInfo.CreWeb, false);
            parameters.Add(Feed.PlanReport.CreApp, report.BasicInfo.CreApp, false);
            parameters.Add(Feed.PlanReport.CreWebVal, report.BasicInfo.CreWebVal, false);
            parameters.Add(Feed.PlanReport.CreAppVal, report.BasicInfo.CreAppVal, false);
            parameters.Add(Feed.PlanReport.WithdrDepWeb, report.BasicInfo.WithdrDepWeb, false);
            parameters.Add(Feed.PlanReport.WithdrDepApp, report.BasicInfo.WithdrDepApp, false);
            parameters.Add(Feed.PlanReport.WithdrDepWebVal, report.BasicInfo.WithdrDepWebVal, false);
            parameters.Add(Feed.PlanReport.WithdrDepAppVal, report.BasicInfo.WithdrDepAppVal, false);
            parameters.Add(Feed.PlanReport.LandingPageClickCount, report.BasicInfo.LandingPageClickCount, false);
            parameters.Add(Feed.PlanReport.ScanFollowCount, report.BasicInfo.ScanFollowCount, false);
            parameters.Add(Feed.PlanReport.WebCartAmount, report.BasicInfo.WebCartAmount, false);
            parameters.Add(Feed.PlanReport.AppOrderAmount, report.BasicInfo.AppOrderAmount, false);
            parameters.Add(Feed.PlanReport.WebOrderAmount, report.BasicInfo.WebOrderAmount, false);
            parameters.Add(Feed.PlanReport.PhoneConsultCount, report.BasicInfo.PhoneConsultCount, false);
            parameters.Add(Feed.PlanReport.ToolConsultCount, report.BasicInfo.ToolConsultCount, false);
            parameters.Add(Feed.PlanReport.LotteryLeadsCount, report.BasicInfo.LotteryLeadsCount, false);
            // The membership card counts copied here are reused below. The first-card web and app
            // counts feed both a cost column and a ratio column.
            parameters.Add(Feed.PlanReport.FirstMemcardWebCount, report.BasicInfo.FirstMemcardWebCount, false);
            parameters.Add(Feed.PlanReport.FirstMemcardAppCount, report.BasicInfo.FirstMemcardAppCount, false);
            parameters.Add(Feed.PlanReport.MemcardWebCount, report.BasicInfo.MemcardWebCount, false);
            parameters.Add(Feed.PlanReport.MemcardAppCount, report.BasicInfo.MemcardAppCount, false);
            parameters.Add(Feed.PlanReport.ValuableClickCount, report.BasicInfo.ValuableClickCount, false);
            parameters.Add(Feed.PlanReport.VideoPlayCount, report.BasicInfo.VideoPlayCount, false);
            parameters.Add(Feed.PlanReport.ClickImageCount, report.BasicInfo.ClickImageCount, false);
            parameters.Add(Feed.PlanReport.ClickDetailCount, report.BasicInfo.ClickDetailCount, false);
            parameters.Add(Feed.PlanReport.ClickHeadCount, report.BasicInfo.ClickHeadCount, false);
            parameters.Add(Feed.PlanReport.ClickNickCount, report.BasicInfo.ClickNickCount, false);
            parameters.Add(Feed.PlanReport.ClickPoiCount, report.BasicInfo.ClickPoiCount, false);
            parameters.Add(Feed.PlanReport.VideoInnerPlayCount, report.BasicInfo.VideoInnerPlayCount, false);
            parameters.Add(Feed.PlanReport.LanButtonClickCount, report.BasicInfo.LanButtonClickCount, false);
            parameters.Add(Feed.PlanReport.CpnClickButtonCount, report.BasicInfo.CpnClickButtonCount, false);
            parameters.Add(Feed.PlanReport.CpnClickButtonUv, report.BasicInfo.CpnClickButtonUv, false);
            parameters.Add(Feed.PlanReport.KeyPageUv, report.BasicInfo.KeyPageUv, false);
            parameters.Add(Feed.PlanReport.SpecialPageExpUv, report.BasicInfo.SpecialPageExpUv, false);
            parameters.Add(Feed.PlanReport.ViewCommodityPageUv, report.BasicInfo.ViewCommodityPageUv, false);
            parameters.Add(Feed.PlanReport.EffectLeadsPurchaseCount, report.BasicInfo.EffectLeadsPurchaseCount, false);
            parameters.Add(Feed.PlanReport.ReservationUv, report.BasicInfo.ReservationUv, false);
            parameters.Add(Feed.PlanReport.OverallLeadsPurchaseCount, report.BasicInfo.OverallLeadsPurchaseCount, false);
            parameters.Add(Feed.PlanReport.LeadsPurchaseCount, report.BasicInfo.LeadsPurchaseCount, false);
            parameters.Add(Feed.PlanReport.LeadsPurchaseUv, report.BasicInfo.LeadsPurchaseUv, false);
            parameters.Add(Feed.PlanReport.ValidLeadsUv, report.BasicInfo.ValidLeadsUv, false);
            parameters.Add(Feed.PlanReport.PhoneCallUv, report.BasicInfo.PhoneCallUv, false);
            parameters.Add(Feed.PlanReport.ValidPhoneUv, report.BasicInfo.ValidPhoneUv, false);
            parameters.Add(Feed.PlanReport.PotentialCustomerPhoneUv, report.BasicInfo.PotentialCustomerPhoneUv, false);
            parameters.Add(Feed.PlanReport.WebRegisterUv, report.BasicInfo.WebRegisterUv, false);
            parameters.Add(Feed.PlanReport.WebApplyUv, report.BasicInfo.WebApplyUv, false);
            parameters.Add(Feed.PlanReport.WebCreditUv, report.BasicInfo.WebCreditUv, false);
            parameters.Add(Feed.PlanReport.AppApplyUv, report.BasicInfo.AppApplyUv, false);
            parameters.Add(Feed.PlanReport.AppPreCreditUv, report.BasicInfo.AppPreCreditUv, false);
            parameters.Add(Feed.PlanReport.AppCreditUv, report.BasicInfo.AppCreditUv, false);
            parameters.Add(Feed.PlanReport.AppWithdrawUv, report.BasicInfo.AppWithdrawUv, false);
            parameters.Add(Feed.PlanReport.WechatAppRegisterUv, report.BasicInfo.WechatAppRegisterUv, false);
            parameters.Add(Feed.PlanReport.NoInterestCount, report.BasicInfo.NoInterestCount, false);
            parameters.Add(Feed.PlanReport.FirstDayOrderCount, report.BasicInfo.FirstDayOrderCount, false);
            parameters.Add(Feed.PlanReport.FirstDayOrderAmount, report.BasicInfo.FirstDayOrderAmount, false);
            parameters.Add(Feed.PlanReport.AddWishlistCount, report.BasicInfo.AddWishlistCount, false);
            // The outer video play columns for the 10, 25, 50, 75, 95 and 100 steps, the time
            // count, the total, and the 3s, 5s and 7s counts are all copied unchanged. Only
            // VideoOuterPlayCount is used again below, as the divisor of VideoOuterPlayCost and
            // the numerator of VideoOuterPlayRatio.
            parameters.Add(Feed.PlanReport.VideoOuterPlay10Count, report.BasicInfo.VideoOuterPlay10Count, false);
            parameters.Add(Feed.PlanReport.VideoOuterPlay25Count, report.BasicInfo.VideoOuterPlay25Count, false);
            parameters.Add(Feed.PlanReport.VideoOuterPlay50Count, report.BasicInfo.VideoOuterPlay50Count, false);
            parameters.Add(Feed.PlanReport.VideoOuterPlay75Count, report.BasicInfo.VideoOuterPlay75Count, false);
            parameters.Add(Feed.PlanReport.VideoOuterPlay95Count, report.BasicInfo.VideoOuterPlay95Count, false);
            parameters.Add(Feed.PlanReport.VideoOuterPlay100Count, report.BasicInfo.VideoOuterPlay100Count, false);
            parameters.Add(Feed.PlanReport.VideoOuterPlayTimeCount, report.BasicInfo.VideoOuterPlayTimeCount, false);
            parameters.Add(Feed.PlanReport.VideoOuterPlayCount, report.BasicInfo.VideoOuterPlayCount, false);
            parameters.Add(Feed.PlanReport.VideoOuterPlay3sCount, report.BasicInfo.VideoOuterPlay3sCount, false);
            parameters.Add(Feed.PlanReport.VideoOuterPlay5sCount, report.BasicInfo.VideoOuterPlay5sCount, false);
            parameters.Add(Feed.PlanReport.VideoOuterPlay7sCount, report.BasicInfo.VideoOuterPlay7sCount, false);
            // From here each cost column divides Cost by one counter copied above. For example, a
            // cost of 300 over 4 web commodity page views gives 75. Whatever MyConvert.Division
            // returns for a zero counter is what gets stored.
            parameters.Add(Feed.PlanReport.WebCommodityPageViewCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebCommodityPageViewCount, 4), false);
            parameters.Add(Feed.PlanReport.WebRegisterCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebRegisterCount, 4), false);
            parameters.Add(Feed.PlanReport.PageConsultCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PageConsultCount, 4), false);
            // These two call cost columns are computed with the same expressions as the ones added
            // next to their counters earlier.
            parameters.Add(Feed.PlanReport.PagePhoneCallDirectCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallDirectCount, 4), false);
            parameters.Add(Feed.PlanReport.PagePhoneCallBackCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallBackCount, 4), false);
            parameters.Add(Feed.PlanReport.PlatformPageNavigationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PlatformPageNavigationCount, 4), false);
            parameters.Add(Feed.PlanReport.PlatformShopNavigationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PlatformShopNavigationCount, 4), false);
            parameters.Add(Feed.PlanReport.WebApplicationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebApplicationCount, 4), false);
            parameters.Add(Feed.PlanReport.WebAddToCartCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebAddToCartCount, 4), false);
            parameters.Add(Feed.PlanReport.OwnPageCouponGetCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.OwnPageCouponGetCount, 4), false);
            parameters.Add(Feed.PlanReport.PlatformCouponGetCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PlatformCouponGetCount, 4), false);
            // ShoppingCost divides by BasicInfo.Shopping, the same property copied into the
            // Shopping column.
            parameters.Add(Feed.PlanReport.ShoppingCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.Shopping, 4), false);
            parameters.Add(Feed.PlanReport.WebCheckoutCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebCheckoutCount, 4), false);
            parameters.Add(Feed.PlanReport.DeliverCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.DeliverCount, 4), false);
            parameters.Add(Feed.PlanReport.SignInCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.SignInCount, 4), false);
            parameters.Add(Feed.PlanReport.InstallCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.InstallCount, 4), false);
            parameters.Add(Feed.PlanReport.RetentionCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.RetentionCount, 4), false);
            parameters.Add(Feed.PlanReport.AppCommodityPageViewCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppCommodityPageViewCount, 4), false);
            // RegisterCost divides by BasicInfo.Register, which has no Count suffix, unlike most
            // of the other divisors.
            parameters.Add(Feed.PlanReport.RegisterCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.Register, 4), false);
            parameters.Add(Feed.PlanReport.AppApplicationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppApplicationCount, 4), false);
            parameters.Add(Feed.PlanReport.AppAddToCartCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppAddToCartCount, 4), false);
            parameters.Add(Feed.PlanReport.AppOrderCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppOrderCount, 4), false);
            parameters.Add(Feed.PlanReport.AppCheckoutCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppCheckoutCount, 4), false);
            parameters.Add(Feed.PlanReport.FollowCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FollowCount, 4), false);
            parameters.Add(Feed.PlanReport.ForwardCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.ForwardCount, 4), false);
            parameters.Add(Feed.PlanReport.ReadCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.ReadCount, 4), false);
            parameters.Add(Feed.PlanReport.PraiseCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PraiseCount, 4), false);
            parameters.Add(Feed.PlanReport.CommentCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.CommentCount, 4), false);
            // FirstPayCost divides by FirstPayCount. The matching ratio below uses the same
            // counter over Click.
            parameters.Add(Feed.PlanReport.FirstPayCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FirstPayCount, 4), false);
            parameters.Add(Feed.PlanReport.LotteryLeadsCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.LotteryLeadsCount, 4), false);
            parameters.Add(Feed.PlanReport.FirstMemcardWebCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FirstMemcardWebCount, 4), false);
            parameters.Add(Feed.PlanReport.FirstMemcardAppCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FirstMemcardAppCount, 4), false);
            parameters.Add(Feed.PlanReport.ValuableClickCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.ValuableClickCount, 4), false);
            parameters.Add(Feed.PlanReport.LanButtonClickCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.LanButtonClickCount, 4), false);
            parameters.Add(Feed.PlanReport.EffectLeadsPurchaseCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.EffectLeadsPurchaseCount, 4), false);
            parameters.Add(Feed.PlanReport.LeadsPurchaseCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.LeadsPurchaseCount, 4), false);
            // VideoOuterPlayCost is the last cost column. It is cost per outer video play, using
            // the total play count rather than any of the percent steps.
            parameters.Add(Feed.PlanReport.VideoOuterPlayCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.VideoOuterPlayCount, 4), false);
            // From here most ratio columns divide a counter by Click without scaling, giving a
            // fraction of clicks. For example, 10 web commodity page views over 40 clicks gives
            // 0.25.
            parameters.Add(Feed.PlanReport.WebCommodityPageViewRatio, MyConvert.Division(report.BasicInfo.WebCommodityPageViewCount, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.PageConsultRatio, MyConvert.Division(report.BasicInfo.PageConsultCount, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.PagePhoneCallDirectRatio, MyConvert.Division(report.BasicInfo.PagePhoneCallDirectCount, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.PagePhoneCallBackRatio, MyConvert.Division(report.BasicInfo.PagePhoneCallBackCount, report.BasicInfo.Click, 4), false);
            // PlatformCouponGetRatio is the one ratio here that multiplies by 100 and divides by
            // PlatformCouponClickCount instead of Click. Because of the long literal 100L, the
            // multiplication is done in long arithmetic. For example, 3 coupons got over 12 coupon
            // clicks gives 300 / 12 = 25.
            parameters.Add(Feed.PlanReport.PlatformCouponGetRatio, MyConvert.Division(report.BasicInfo.PlatformCouponGetCount * 100L, report.BasicInfo.PlatformCouponClickCount, 4), false);
            parameters.Add(Feed.PlanReport.WebCheckoutRatio, MyConvert.Division(report.BasicInfo.WebCheckoutCount, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.DeliverRatio, MyConvert.Division(report.BasicInfo.DeliverCount, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.InstallRatio, MyConvert.Division(report.BasicInfo.InstallCount, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.RetentionRatio, MyConvert.Division(report.BasicInfo.RetentionCount, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.AppCommodityPageViewRatio, MyConvert.Division(report.BasicInfo.AppCommodityPageViewCount, report.BasicInfo.Click, 4), false);
            // RegisterRatio uses Register over Click, pairing with RegisterCost above.
            parameters.Add(Feed.PlanReport.RegisterRatio, MyConvert.Division(report.BasicInfo.Register, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.AppOrderRatio, MyConvert.Division(report.BasicInfo.AppOrderCount, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.AppCheckoutRatio, MyConvert.Division(report.BasicInfo.AppCheckoutCount, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.FirstPayRatio, MyConvert.Division(report.BasicInfo.FirstPayCount, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.FirstMemcardWebRatio, MyConvert.Division(report.BasicInfo.FirstMemcardWebCount, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.FirstMemcardAppRatio, MyConvert.Division(report.BasicInfo.FirstMemcardAppCount, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.ValuableClickRatio, MyConvert.Division(report.BasicInfo.ValuableClickCount, report.BasicInfo.Click, 4), false);
            parameters.Add(Feed.PlanReport.LeadsPurchaseRatio, MyConvert.Division(report.BasicInfo.LeadsPurchaseCount, report.BasicInfo.Click, 4), false);
            // VideoOuterPlayRatio is the last column added. It divides the total outer play count
            // by clicks.
            parameters.Add(Feed.PlanReport.VideoOuterPlayRatio, MyConvert.Division(report.BasicInfo.VideoOuterPlayCount, report.BasicInfo.Click, 4), false);
            // planConditions was already assigned at the start, so both outputs are complete when
            // the collected row values are returned here as a Parameter array.
            return parameters.ToArray();
        }
    }
}
