/*
 * Turns one AccountTenReport into an array of named data-layer parameters, one entry per metric
 * key under Feed.AccountReport. The platform and account id come from the report itself. The date
 * is split by Tools.GetDate into year, month, day and week, and most metrics are copied unchanged
 * from report.BasicInfo. The remaining entries are derived during the call as cost-per-event or
 * event-per-click values through MyConvert.Division, so the result carries both raw counts and
 * computed rates. Nothing is kept between calls: the output depends only on the report passed in.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// Fills a single ParameterArray in four passes: identity and date, then pass-through
        /// metrics, then derived costs, then derived ratios. It returns that array's contents.
        /// report and report.BasicInfo are dereferenced with no checks, so a null for either throws
        /// before anything is returned.
        /// </summary>
        private Parameter[] GetAccountTenReportParameters(AccountTenReport report)
        {
            // The date is resolved once and reused for all four date parameters. Year, month, day
            // and week therefore come from the same MDate value and cannot disagree with each
            // other. How the week is numbered is left to Tools.GetDate.
            MDate mDate = Tools.GetDate(report.BasicInfo.Date);
            ParameterArray parameterArray = new();
            // Plat and AccountId are the only two values read from report directly. Every other
            // value in this method is read from report.BasicInfo.
            parameterArray.Add(Feed.AccountReport.PlatId, report.Plat);
            parameterArray.Add(Feed.AccountReport.AccountId, report.AccountId);
            parameterArray.Add(Feed.AccountReport.Year, mDate.Year);
            parameterArray.Add(Feed.AccountReport.Month, mDate.Month);
            parameterArray.Add(Feed.AccountReport.Day, mDate.Day);
            parameterArray.Add(Feed.AccountReport.Week, mDate.Week);
            // From here until the first MyConvert.Division call, each figure is passed through as
            // stored in BasicInfo. Any change to a property's type or unit in BasicInfo flows
            // straight into the parameter value.
            parameterArray.Add(Feed.AccountReport.Device, report.BasicInfo.Device);
            parameterArray.Add(Feed.AccountReport.Display, report.BasicInfo.Display);
            parameterArray.Add(Feed.AccountReport.DownloadFinish, report.BasicInfo.DownloadFinish);
            // The key here is Active, but the property it reads is Activate. A search for either
            // name alone will not find the other.
            parameterArray.Add(Feed.AccountReport.Active, report.BasicInfo.Activate);
            parameterArray.Add(Feed.AccountReport.Click, report.BasicInfo.Click);
            parameterArray.Add(Feed.AccountReport.Cost, report.BasicInfo.Cost);
            // CTR multiplies clicks by 100 before dividing by displays, so it comes out as a
            // percentage. For example, 25 clicks over 1000 displays gives 2500 / 1000 = 2.5. Any
            // zero-display case is decided inside MyConvert.Division.
            parameterArray.Add(Feed.AccountReport.CTR, MyConvert.Division(report.BasicInfo.Click * 100, report.BasicInfo.Display, 4));
            // CPC is cost over clicks with no scaling. A cost of 30 over 60 clicks gives 0.5.
            parameterArray.Add(Feed.AccountReport.CPC, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.Click, 4));
            // CPM scales cost by 1000d. The double literal makes the numerator a double whatever
            // numeric type Cost has. A cost of 50 over 20000 displays gives 50000 / 20000 = 2.5.
            parameterArray.Add(Feed.AccountReport.CPM, MyConvert.Division(report.BasicInfo.Cost * 1000d, report.BasicInfo.Display, 4));
            parameterArray.Add(Feed.AccountReport.Conv, report.BasicInfo.Conv);
            // ConvCost follows the cost-over-count pattern that every derived cost in this method
            // uses: BasicInfo.Cost divided by one event count.
            parameterArray.Add(Feed.AccountReport.ConvCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.Conv, 4));
            // ConvRatio is conversions over clicks and is not multiplied by 100, unlike CTR. So 5
            // conversions over 200 clicks gives 0.025, not 2.5. Keep this in mind when the two
            // values are compared or shown side by side.
            parameterArray.Add(Feed.AccountReport.ConvRatio, MyConvert.Division(report.BasicInfo.Conv, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.DeepConv, report.BasicInfo.DeepConv);
            // The deep-conversion cost and ratio mirror the ConvCost and ConvRatio pair just
            // above. Cost divides by DeepConv, and the ratio divides DeepConv by clicks, again
            // without scaling.
            parameterArray.Add(Feed.AccountReport.DeepConvCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.DeepConv, 4));
            parameterArray.Add(Feed.AccountReport.DeepConvRatio, MyConvert.Division(report.BasicInfo.DeepConv, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.CouponClickCount, report.BasicInfo.CouponClickCount);
            parameterArray.Add(Feed.AccountReport.CouponIssueCount, report.BasicInfo.CouponIssueCount);
            parameterArray.Add(Feed.AccountReport.CouponGetCount, report.BasicInfo.CouponGetCount);
            parameterArray.Add(Feed.AccountReport.PlatformPageViewCount, report.BasicInfo.PlatformPageViewCount);
            // This ratio uses Display as its denominator rather than Click, and it is not scaled
            // by 100. So 40 platform page views over 8000 displays gives 0.005.
            parameterArray.Add(Feed.AccountReport.PlatformPageViewRatio, MyConvert.Division(report.BasicInfo.PlatformPageViewCount, report.BasicInfo.Display, 4));
            parameterArray.Add(Feed.AccountReport.WebCommodityPageViewCount, report.BasicInfo.WebCommodityPageViewCount);
            parameterArray.Add(Feed.AccountReport.WebRegisterCount, report.BasicInfo.WebRegisterCount);
            parameterArray.Add(Feed.AccountReport.PageConsultCount, report.BasicInfo.PageConsultCount);
            parameterArray.Add(Feed.AccountReport.PagePhoneCallDirectCount, report.BasicInfo.PagePhoneCallDirectCount);
            parameterArray.Add(Feed.AccountReport.PagePhoneCallDirectCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallDirectCount, 4));
            parameterArray.Add(Feed.AccountReport.PagePhoneCallBackCount, report.BasicInfo.PagePhoneCallBackCount);
            parameterArray.Add(Feed.AccountReport.PagePhoneCallBackCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallBackCount, 4));
            parameterArray.Add(Feed.AccountReport.OwnPageNavigationCount, report.BasicInfo.OwnPageNavigationCount);
            parameterArray.Add(Feed.AccountReport.OwnPageNavigationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.OwnPageNavigationCount, 4));
            parameterArray.Add(Feed.AccountReport.PlatformPageNavigationCount, report.BasicInfo.PlatformPageNavigationCount);
            parameterArray.Add(Feed.AccountReport.PlatformShopNavigationCount, report.BasicInfo.PlatformShopNavigationCount);
            parameterArray.Add(Feed.AccountReport.WebApplicationCount, report.BasicInfo.WebApplicationCount);
            // The key is Form, but the value comes from PageReservationCount. The two names do not
            // match, so this pairing has to be kept by hand if either side is renamed.
            parameterArray.Add(Feed.AccountReport.Form, report.BasicInfo.PageReservationCount);
            parameterArray.Add(Feed.AccountReport.WebAddToCartCount, report.BasicInfo.WebAddToCartCount);
            // AddToCartPrice is copied as supplied. It is not derived here from the cart amount
            // and the cart count.
            parameterArray.Add(Feed.AccountReport.AddToCartPrice, report.BasicInfo.AddToCartPrice);
            parameterArray.Add(Feed.AccountReport.OwnPageCouponGetCount, report.BasicInfo.OwnPageCouponGetCount);
            parameterArray.Add(Feed.AccountReport.PlatformCouponGetCount, report.BasicInfo.PlatformCouponGetCount);
            parameterArray.Add(Feed.AccountReport.Shopping, report.BasicInfo.Shopping);
            parameterArray.Add(Feed.AccountReport.WebCheckoutAmount, report.BasicInfo.WebCheckoutAmount);
            parameterArray.Add(Feed.AccountReport.WebCheckoutCount, report.BasicInfo.WebCheckoutCount);
            // OrderAmount, OrderUnitPrice and OrderRoi are all taken as supplied. OrderRoi is not
            // recomputed from OrderAmount and Cost, so any inconsistency between them comes from
            // the source data.
            parameterArray.Add(Feed.AccountReport.OrderAmount, report.BasicInfo.OrderAmount);
            parameterArray.Add(Feed.AccountReport.OrderUnitPrice, report.BasicInfo.OrderUnitPrice);
            parameterArray.Add(Feed.AccountReport.OrderRoi, report.BasicInfo.OrderRoi);
            parameterArray.Add(Feed.AccountReport.DeliverCount, report.BasicInfo.DeliverCount);
            parameterArray.Add(Feed.AccountReport.SignInCount, report.BasicInfo.SignInCount);
            // The key is Install, but the property read is InstallCount. This is another case
            // where key and property names differ.
            parameterArray.Add(Feed.AccountReport.Install, report.BasicInfo.InstallCount);
            parameterArray.Add(Feed.AccountReport.RetentionCount, report.BasicInfo.RetentionCount);
            parameterArray.Add(Feed.AccountReport.KeyPageViewCount, report.BasicInfo.KeyPageViewCount);
            parameterArray.Add(Feed.AccountReport.AppCommodityPageViewCount, report.BasicInfo.AppCommodityPageViewCount);
            parameterArray.Add(Feed.AccountReport.Register, report.BasicInfo.Register);
            parameterArray.Add(Feed.AccountReport.AppApplicationCount, report.BasicInfo.AppApplicationCount);
            parameterArray.Add(Feed.AccountReport.AppAddToCartCount, report.BasicInfo.AppAddToCartCount);
            parameterArray.Add(Feed.AccountReport.AddToCartAmount, report.BasicInfo.AddToCartAmount);
            parameterArray.Add(Feed.AccountReport.AppOrderCount, report.BasicInfo.AppOrderCount);
            parameterArray.Add(Feed.AccountReport.AppCheckoutCount, report.BasicInfo.AppCheckoutCount);
            parameterArray.Add(Feed.AccountReport.AppCheckoutAmount, report.BasicInfo.AppCheckoutAmount);
            parameterArray.Add(Feed.AccountReport.PlatformCouponClickCount, report.BasicInfo.PlatformCouponClickCount);
            parameterArray.Add(Feed.AccountReport.FollowCount, report.BasicInfo.FollowCount);
            parameterArray.Add(Feed.AccountReport.ForwardCount, report.BasicInfo.ForwardCount);
            parameterArray.Add(Feed.AccountReport.ReadCount, report.BasicInfo.ReadCount);
            parameterArray.Add(Feed.AccountReport.PraiseCount, report.BasicInfo.PraiseCount);
            parameterArray.Add(Feed.AccountReport.CommentCount, report.BasicInfo.CommentCount);
            parameterArray.Add(Feed.AccountReport.IntePhoneCount, report.BasicInfo.IntePhoneCount);
            parameterArray.Add(Feed.AccountReport.PhoneCallCount, report.BasicInfo.PhoneCallCount);
            parameterArray.Add(Feed.AccountReport.ExternalFormReservationCount, report.BasicInfo.ExternalFormReservationCount);
            // The web and app purchase values are copied one to one. No cost or ratio is derived
            // from them anywhere in this method.
            parameterArray.Add(Feed.AccountReport.AdPurValWeb, report.BasicInfo.AdPurValWeb);
            parameterArray.Add(Feed.AccountReport.AdPurValApp, report.BasicInfo.AdPurValApp);
            parameterArray.Add(Feed.AccountReport.GameCreateRoleCount, report.BasicInfo.GameCreateRoleCount);
            parameterArray.Add(Feed.AccountReport.GameAuthorizeCount, report.BasicInfo.GameAuthorizeCount);
            parameterArray.Add(Feed.AccountReport.GameTutorialFinishCount, report.BasicInfo.GameTutorialFinishCount);
            parameterArray.Add(Feed.AccountReport.EffectiveLeadsCount, report.BasicInfo.EffectiveLeadsCount);
            parameterArray.Add(Feed.AccountReport.EffectiveReserveCount, report.BasicInfo.EffectiveReserveCount);
            parameterArray.Add(Feed.AccountReport.EffectiveConsultCount, report.BasicInfo.EffectiveConsultCount);
            parameterArray.Add(Feed.AccountReport.EffectivePhoneCount, report.BasicInfo.EffectivePhoneCount);
            parameterArray.Add(Feed.AccountReport.PotentialReserveCount, report.BasicInfo.PotentialReserveCount);
            parameterArray.Add(Feed.AccountReport.PotentialConsultCount, report.BasicInfo.PotentialConsultCount);
            parameterArray.Add(Feed.AccountReport.PotentialPhoneCount, report.BasicInfo.PotentialPhoneCount);
            // The Cheout counts and rewards are copied as supplied. CheoutTotalReward is read
            // directly rather than summed from the five reward fields, so nothing here keeps the
            // total consistent with its parts.
            parameterArray.Add(Feed.AccountReport.CheoutFd, report.BasicInfo.CheoutFd);
            parameterArray.Add(Feed.AccountReport.CheoutTd, report.BasicInfo.CheoutTd);
            parameterArray.Add(Feed.AccountReport.CheoutOw, report.BasicInfo.CheoutOw);
            parameterArray.Add(Feed.AccountReport.CheoutTw, report.BasicInfo.CheoutTw);
            parameterArray.Add(Feed.AccountReport.CheoutOm, report.BasicInfo.CheoutOm);
            parameterArray.Add(Feed.AccountReport.CheoutFdReward, report.BasicInfo.CheoutFdReward);
            parameterArray.Add(Feed.AccountReport.CheoutTdReward, report.BasicInfo.CheoutTdReward);
            parameterArray.Add(Feed.AccountReport.CheoutOwReward, report.BasicInfo.CheoutOwReward);
            parameterArray.Add(Feed.AccountReport.CheoutTwReward, report.BasicInfo.CheoutTwReward);
            parameterArray.Add(Feed.AccountReport.CheoutOmReward, report.BasicInfo.CheoutOmReward);
            parameterArray.Add(Feed.AccountReport.CheoutTotalReward, report.BasicInfo.CheoutTotalReward);
            parameterArray.Add(Feed.AccountReport.FromFollowUv, report.BasicInfo.FromFollowUv);
            parameterArray.Add(Feed.AccountReport.AddDesktopPv, report.BasicInfo.AddDesktopPv);
            parameterArray.Add(Feed.AccountReport.FirstPayCount, report.BasicInfo.FirstPayCount);
            // The PreCre, Cre and WithdrDep groups each hold a count and a Val figure for web and
            // for app. They are passed through pairwise, with no derived value built from any of
            // them.
            parameterArray.Add(Feed.AccountReport.PreCreWeb, report.BasicInfo.PreCreWeb);
            parameterArray.Add(Feed.AccountReport.PreCreApp, report.BasicInfo.PreCreApp);
            parameterArray.Add(Feed.AccountReport.PreCreWebVal, report.BasicInfo.PreCreWebVal);
            parameterArray.Add(Feed.AccountReport.PreCreAppVal, report.BasicInfo.PreCreAppVal);
            parameterArray.Add(Feed.AccountReport.CreWeb, report.BasicInfo.CreWeb);
            parameterArray.Add(Feed.AccountReport.CreApp, report.BasicInfo.CreApp);
            parameterArray.Add(Feed.AccountReport.CreWebVal, report.BasicInfo.CreWebVal);
            parameterArray.Add(Feed.AccountReport.CreAppVal, report.BasicInfo.CreAppVal);
            parameterArray.Add(Feed.AccountReport.WithdrDepWeb, report.BasicInfo.WithdrDepWeb);
            parameterArray.Add(Feed.AccountReport.WithdrDepApp, report.BasicInfo.WithdrDepApp);
            parameterArray.Add(Feed.AccountReport.WithdrDepWebVal, report.BasicInfo.WithdrDepWebVal);
            parameterArray.Add(Feed.AccountReport.WithdrDepAppVal, report.BasicInfo.WithdrDepAppVal);
            // From here to the first cost entry, every remaining BasicInfo metric is passed
            // through unchanged. Several of these counts are reused below as denominators for
            // costs or numerators for ratios.
            parameterArray.Add(Feed.AccountReport.LandingPageClickCount, report.BasicInfo.LandingPageClickCount);
            parameterArray.Add(Feed.AccountReport.ScanFollowCount, report.BasicInfo.ScanFollowCount);
            parameterArray.Add(Feed.AccountReport.WebCartAmount, report.BasicInfo.WebCartAmount);
            parameterArray.Add(Feed.AccountReport.AppOrderAmount, report.BasicInfo.AppOrderAmount);
            parameterArray.Add(Feed.AccountReport.WebOrderAmount, report.BasicInfo.WebOrderAmount);
            parameterArray.Add(Feed.AccountReport.PhoneConsultCount, report.BasicInfo.PhoneConsultCount);
            parameterArray.Add(Feed.AccountReport.ToolConsultCount, report.BasicInfo.ToolConsultCount);
            parameterArray.Add(Feed.AccountReport.LotteryLeadsCount, report.BasicInfo.LotteryLeadsCount);
            parameterArray.Add(Feed.AccountReport.FirstMemcardWebCount, report.BasicInfo.FirstMemcardWebCount);
            parameterArray.Add(Feed.AccountReport.FirstMemcardAppCount, report.BasicInfo.FirstMemcardAppCount);
            parameterArray.Add(Feed.AccountReport.MemcardWebCount, report.BasicInfo.MemcardWebCount);
            parameterArray.Add(Feed.AccountReport.MemcardAppCount, report.BasicInfo.MemcardAppCount);
            parameterArray.Add(Feed.AccountReport.ValuableClickCount, report.BasicInfo.ValuableClickCount);
            parameterArray.Add(Feed.AccountReport.VideoPlayCount, report.BasicInfo.VideoPlayCount);
            parameterArray.Add(Feed.AccountReport.ClickImageCount, report.BasicInfo.ClickImageCount);
            parameterArray.Add(Feed.AccountReport.ClickDetailCount, report.BasicInfo.ClickDetailCount);
            parameterArray.Add(Feed.AccountReport.ClickHeadCount, report.BasicInfo.ClickHeadCount);
            parameterArray.Add(Feed.AccountReport.ClickNickCount, report.BasicInfo.ClickNickCount);
            parameterArray.Add(Feed.AccountReport.ClickPoiCount, report.BasicInfo.ClickPoiCount);
            parameterArray.Add(Feed.AccountReport.VideoInnerPlayCount, report.BasicInfo.VideoInnerPlayCount);
            parameterArray.Add(Feed.AccountReport.LanButtonClickCount, report.BasicInfo.LanButtonClickCount);
            parameterArray.Add(Feed.AccountReport.CpnClickButtonCount, report.BasicInfo.CpnClickButtonCount);
            // The Uv figures are copied as supplied. None of them is used as a numerator or
            // denominator in the derived values further down.
            parameterArray.Add(Feed.AccountReport.CpnClickButtonUv, report.BasicInfo.CpnClickButtonUv);
            parameterArray.Add(Feed.AccountReport.KeyPageUv, report.BasicInfo.KeyPageUv);
            parameterArray.Add(Feed.AccountReport.SpecialPageExpUv, report.BasicInfo.SpecialPageExpUv);
            parameterArray.Add(Feed.AccountReport.ViewCommodityPageUv, report.BasicInfo.ViewCommodityPageUv);
            parameterArray.Add(Feed.AccountReport.EffectLeadsPurchaseCount, report.BasicInfo.EffectLeadsPurchaseCount);
            parameterArray.Add(Feed.AccountReport.ReservationUv, report.BasicInfo.ReservationUv);
            parameterArray.Add(Feed.AccountReport.OverallLeadsPurchaseCount, report.BasicInfo.OverallLeadsPurchaseCount);
            parameterArray.Add(Feed.AccountReport.LeadsPurchaseCount, report.BasicInfo.LeadsPurchaseCount);
            parameterArray.Add(Feed.AccountReport.LeadsPurchaseUv, report.BasicInfo.LeadsPurchaseUv);
            parameterArray.Add(Feed.AccountReport.ValidLeadsUv, report.BasicInfo.ValidLeadsUv);
            parameterArray.Add(Feed.AccountReport.PhoneCallUv, report.BasicInfo.PhoneCallUv);
            parameterArray.Add(Feed.AccountReport.ValidPhoneUv, report.BasicInfo.ValidPhoneUv);
            parameterArray.Add(Feed.AccountReport.PotentialCustomerPhoneUv, report.BasicInfo.PotentialCustomerPhoneUv);
            parameterArray.Add(Feed.AccountReport.WebRegisterUv, report.BasicInfo.WebRegisterUv);
            parameterArray.Add(Feed.AccountReport.WebApplyUv, report.BasicInfo.WebApplyUv);
            parameterArray.Add(Feed.AccountReport.WebCreditUv, report.BasicInfo.WebCreditUv);
            parameterArray.Add(Feed.AccountReport.AppApplyUv, report.BasicInfo.AppApplyUv);
            parameterArray.Add(Feed.AccountReport.AppPreCreditUv, report.BasicInfo.AppPreCreditUv);
            parameterArray.Add(Feed.AccountReport.AppCreditUv, report.BasicInfo.AppCreditUv);
            parameterArray.Add(Feed.AccountReport.AppWithdrawUv, report.BasicInfo.AppWithdrawUv);
            parameterArray.Add(Feed.AccountReport.WechatAppRegisterUv, report.BasicInfo.WechatAppRegisterUv);
            // NoInterestCount, the first-day order figures and AddWishlistCount are stored as they
            // arrive. None of them feeds a derived value.
            parameterArray.Add(Feed.AccountReport.NoInterestCount, report.BasicInfo.NoInterestCount);
            parameterArray.Add(Feed.AccountReport.FirstDayOrderCount, report.BasicInfo.FirstDayOrderCount);
            parameterArray.Add(Feed.AccountReport.FirstDayOrderAmount, report.BasicInfo.FirstDayOrderAmount);
            parameterArray.Add(Feed.AccountReport.AddWishlistCount, report.BasicInfo.AddWishlistCount);
            // The VideoOuterPlay series is copied unchanged. Of these, only VideoOuterPlayCount is
            // reused, as the denominator of VideoOuterPlayCost and the numerator of
            // VideoOuterPlayRatio.
            parameterArray.Add(Feed.AccountReport.VideoOuterPlay10Count, report.BasicInfo.VideoOuterPlay10Count);
            parameterArray.Add(Feed.AccountReport.VideoOuterPlay25Count, report.BasicInfo.VideoOuterPlay25Count);
            parameterArray.Add(Feed.AccountReport.VideoOuterPlay50Count, report.BasicInfo.VideoOuterPlay50Count);
            parameterArray.Add(Feed.AccountReport.VideoOuterPlay75Count, report.BasicInfo.VideoOuterPlay75Count);
            parameterArray.Add(Feed.AccountReport.VideoOuterPlay95Count, report.BasicInfo.VideoOuterPlay95Count);
            parameterArray.Add(Feed.AccountReport.VideoOuterPlay100Count, report.BasicInfo.VideoOuterPlay100Count);
            parameterArray.Add(Feed.AccountReport.VideoOuterPlayTimeCount, report.BasicInfo.VideoOuterPlayTimeCount);
            parameterArray.Add(Feed.AccountReport.VideoOuterPlayCount, report.BasicInfo.VideoOuterPlayCount);
            parameterArray.Add(Feed.AccountReport.VideoOuterPlay3sCount, report.BasicInfo.VideoOuterPlay3sCount);
            parameterArray.Add(Feed.AccountReport.VideoOuterPlay5sCount, report.BasicInfo.VideoOuterPlay5sCount);
            parameterArray.Add(Feed.AccountReport.VideoOuterPlay7sCount, report.BasicInfo.VideoOuterPlay7sCount);
            // The cost block starts here. Each entry divides BasicInfo.Cost by one count that was
            // already copied above, for example a cost of 120 over 8 web commodity page views
            // gives 15. Every call passes the same third argument, 4, which should be kept the
            // same when adding an entry so that all cost values are produced the same way.
            parameterArray.Add(Feed.AccountReport.WebCommodityPageViewCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebCommodityPageViewCount, 4));
            parameterArray.Add(Feed.AccountReport.WebRegisterCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebRegisterCount, 4));
            parameterArray.Add(Feed.AccountReport.PageConsultCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PageConsultCount, 4));
            parameterArray.Add(Feed.AccountReport.PagePhoneCallDirectCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallDirectCount, 4));
            parameterArray.Add(Feed.AccountReport.PagePhoneCallBackCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallBackCount, 4));
            parameterArray.Add(Feed.AccountReport.PlatformPageNavigationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PlatformPageNavigationCount, 4));
            parameterArray.Add(Feed.AccountReport.PlatformShopNavigationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PlatformShopNavigationCount, 4));
            parameterArray.Add(Feed.AccountReport.WebApplicationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebApplicationCount, 4));
            parameterArray.Add(Feed.AccountReport.WebAddToCartCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebAddToCartCount, 4));
            parameterArray.Add(Feed.AccountReport.OwnPageCouponGetCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.OwnPageCouponGetCount, 4));
            parameterArray.Add(Feed.AccountReport.PlatformCouponGetCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PlatformCouponGetCount, 4));
            // ShoppingCost divides by the Shopping count. WebOrderRatio later reads the same count
            // as its numerator.
            parameterArray.Add(Feed.AccountReport.ShoppingCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.Shopping, 4));
            parameterArray.Add(Feed.AccountReport.WebCheckoutCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebCheckoutCount, 4));
            parameterArray.Add(Feed.AccountReport.DeliverCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.DeliverCount, 4));
            parameterArray.Add(Feed.AccountReport.SignInCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.SignInCount, 4));
            parameterArray.Add(Feed.AccountReport.RetentionCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.RetentionCount, 4));
            parameterArray.Add(Feed.AccountReport.AppCommodityPageViewCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppCommodityPageViewCount, 4));
            // RegisterCost divides by Register, which has no Count suffix. RegisterRatio below
            // reads the same property.
            parameterArray.Add(Feed.AccountReport.RegisterCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.Register, 4));
            parameterArray.Add(Feed.AccountReport.AppApplicationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppApplicationCount, 4));
            parameterArray.Add(Feed.AccountReport.AppAddToCartCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppAddToCartCount, 4));
            parameterArray.Add(Feed.AccountReport.AppOrderCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppOrderCount, 4));
            parameterArray.Add(Feed.AccountReport.AppCheckoutCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppCheckoutCount, 4));
            parameterArray.Add(Feed.AccountReport.FollowCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FollowCount, 4));
            parameterArray.Add(Feed.AccountReport.ForwardCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.ForwardCount, 4));
            parameterArray.Add(Feed.AccountReport.ReadCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.ReadCount, 4));
            parameterArray.Add(Feed.AccountReport.PraiseCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PraiseCount, 4));
            parameterArray.Add(Feed.AccountReport.CommentCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.CommentCount, 4));
            // FirstPayCost and the lottery-lead and member-card costs that follow use the same
            // cost-over-count form as the rest of this block.
            parameterArray.Add(Feed.AccountReport.FirstPayCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FirstPayCount, 4));
            parameterArray.Add(Feed.AccountReport.LotteryLeadsCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.LotteryLeadsCount, 4));
            parameterArray.Add(Feed.AccountReport.FirstMemcardWebCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FirstMemcardWebCount, 4));
            parameterArray.Add(Feed.AccountReport.FirstMemcardAppCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FirstMemcardAppCount, 4));
            parameterArray.Add(Feed.AccountReport.ValuableClickCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.ValuableClickCount, 4));
            parameterArray.Add(Feed.AccountReport.LanButtonClickCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.LanButtonClickCount, 4));
            parameterArray.Add(Feed.AccountReport.EffectLeadsPurchaseCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.EffectLeadsPurchaseCount, 4));
            parameterArray.Add(Feed.AccountReport.LeadsPurchaseCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.LeadsPurchaseCount, 4));
            // VideoOuterPlayCost is the last cost entry. It divides cost by the outer play count
            // copied earlier in the video series.
            parameterArray.Add(Feed.AccountReport.VideoOuterPlayCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.VideoOuterPlayCount, 4));
            // The ratio block starts here. Each entry divides one count by Click and is not
            // scaled, for example 12 commodity page views over 400 clicks gives 0.03. CTR and
            // PlatformCouponGetRatio are the only values in this method multiplied by 100.
            parameterArray.Add(Feed.AccountReport.WebCommodityPageViewRatio, MyConvert.Division(report.BasicInfo.WebCommodityPageViewCount, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.PageConsultRatio, MyConvert.Division(report.BasicInfo.PageConsultCount, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.PagePhoneCallDirectRatio, MyConvert.Division(report.BasicInfo.PagePhoneCallDirectCount, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.PagePhoneCallBackRatio, MyConvert.Division(report.BasicInfo.PagePhoneCallBackCount, report.BasicInfo.Click, 4));
            // This ratio is scaled by 100 and its denominator is PlatformCouponClickCount, not
            // Click. So 30 coupons got from 120 coupon clicks gives 3000 / 120 = 25.
            parameterArray.Add(Feed.AccountReport.PlatformCouponGetRatio, MyConvert.Division(report.BasicInfo.PlatformCouponGetCount * 100, report.BasicInfo.PlatformCouponClickCount, 4));
            // WebOrderRatio takes the Shopping count over clicks. This pairs it with ShoppingCost
            // above, not with any property named for web orders.
            parameterArray.Add(Feed.AccountReport.WebOrderRatio, MyConvert.Division(report.BasicInfo.Shopping, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.WebCheckoutRatio, MyConvert.Division(report.BasicInfo.WebCheckoutCount, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.DeliverRatio, MyConvert.Division(report.BasicInfo.DeliverCount, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.RetentionRatio, MyConvert.Division(report.BasicInfo.RetentionCount, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.AppCommodityPageViewRatio, MyConvert.Division(report.BasicInfo.AppCommodityPageViewCount, report.BasicInfo.Click, 4));
            // RegisterRatio reads Register over clicks, matching the property RegisterCost divides
            // by.
            parameterArray.Add(Feed.AccountReport.RegisterRatio, MyConvert.Division(report.BasicInfo.Register, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.AppOrderRatio, MyConvert.Division(report.BasicInfo.AppOrderCount, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.AppCheckoutRatio, MyConvert.Division(report.BasicInfo.AppCheckoutCount, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.FirstPayRatio, MyConvert.Division(report.BasicInfo.FirstPayCount, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.FirstMemcardWebRatio, MyConvert.Division(report.BasicInfo.FirstMemcardWebCount, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.FirstMemcardAppRatio, MyConvert.Division(report.BasicInfo.FirstMemcardAppCount, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.ValuableClickRatio, MyConvert.Division(report.BasicInfo.ValuableClickCount, report.BasicInfo.Click, 4));
            parameterArray.Add(Feed.AccountReport.LeadsPurchaseRatio, MyConvert.Division(report.BasicInfo.LeadsPurchaseCount, report.BasicInfo.Click, 4));
            // VideoOuterPlayRatio is outer plays over ad clicks, unscaled. A value above 1 is
            // possible whenever plays outnumber clicks.
            parameterArray.Add(Feed.AccountReport.VideoOuterPlayRatio, MyConvert.Division(report.BasicInfo.VideoOuterPlayCount, report.BasicInfo.Click, 4));
            // Returns the array built from every Add above as the method's Parameter[] result.
            return parameterArray.ToArray();
        }
    }
}
