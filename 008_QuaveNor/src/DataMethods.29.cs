using Prilarix.Data.V3;
using QuaveNor.Model;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// Builds the column values for one AccountTenReport row. Raw counts are copied from
        /// report.BasicInfo as they stand, and each derived figure is computed from those same
        /// counts, so a stored ratio always matches the stored counts of the same row. Every
        /// derived value goes through MathHelper.Divide with the same final argument 4, so all
        /// computed columns share one setting; change it in every call or none.
        /// </summary>
        private Parameter[] GetAccountTenReportParameters(AccountTenReport report)
        {
            // The year, month, day and week columns all come from this single MDate. They cannot
            // disagree with each other as long as no column is filled from report.BasicInfo.Date
            // directly.
            MDate mDate = Tools.GetDate(report.BasicInfo.Date);
            ParameterArray parameterArray = new();
            // Plat and AccountId sit on the report itself, not on BasicInfo; every other value
            // below is read from BasicInfo.
            parameterArray.Add(AccountReport.PlatId, report.Plat);
            parameterArray.Add(AccountReport.AccountId, report.AccountId);
            parameterArray.Add(AccountReport.Year, mDate.Year);
            parameterArray.Add(AccountReport.Month, mDate.Month);
            parameterArray.Add(AccountReport.Day, mDate.Day);
            parameterArray.Add(AccountReport.Week, mDate.Week);
            parameterArray.Add(AccountReport.Device, report.BasicInfo.Device);
            parameterArray.Add(AccountReport.Display, report.BasicInfo.Display);
            parameterArray.Add(AccountReport.DownloadFinish, report.BasicInfo.DownloadFinish);
            // The column is Active but the source property is Activate. A rename on either side
            // has to be made here by hand.
            parameterArray.Add(AccountReport.Active, report.BasicInfo.Activate);
            parameterArray.Add(AccountReport.Click, report.BasicInfo.Click);
            parameterArray.Add(AccountReport.Cost, report.BasicInfo.Cost);
            // CTR is stored as a percentage because clicks are multiplied by 100 before dividing
            // by views. For example, 50 clicks on 2000 views gives 50 * 100 / 2000 = 2.5. The
            // per-click ratios further down are not scaled this way and stay fractions, so the two
            // kinds of column are on different scales.
            parameterArray.Add(AccountReport.CTR, MathHelper.Divide(report.BasicInfo.Click * 100, report.BasicInfo.Display, 4));
            // Cost per click is cost divided by clicks. For example, a cost of 120 over 50 clicks
            // gives 2.4.
            parameterArray.Add(AccountReport.CPC, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.Click, 4));
            // The factor 1000d makes this a double product before the division, and gives cost per
            // thousand views. For example, a cost of 120 over 2000 views gives 120 * 1000 / 2000 =
            // 60.
            parameterArray.Add(AccountReport.CPM, MathHelper.Divide(report.BasicInfo.Cost * 1000d, report.BasicInfo.Display, 4));
            parameterArray.Add(AccountReport.Conv, report.BasicInfo.Conv);
            // Cost per conversion is cost divided by Conv. For example, 120 over 5 conversions
            // gives 24.
            parameterArray.Add(AccountReport.ConvCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.Conv, 4));
            // The conversion ratio is conversions per click as a plain fraction, not a percentage.
            // For example, 5 conversions over 50 clicks gives 0.1, not 10.
            parameterArray.Add(AccountReport.ConvRatio, MathHelper.Divide(report.BasicInfo.Conv, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.DeepConv, report.BasicInfo.DeepConv);
            // These are the same two formulas as for Conv, applied to DeepConv. Cost is divided by
            // deep conversions, and deep conversions are divided by clicks.
            parameterArray.Add(AccountReport.DeepConvCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.DeepConv, 4));
            parameterArray.Add(AccountReport.DeepConvRatio, MathHelper.Divide(report.BasicInfo.DeepConv, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.CouponClickCount, report.BasicInfo.CouponClickCount);
            parameterArray.Add(AccountReport.CouponIssueCount, report.BasicInfo.CouponIssueCount);
            parameterArray.Add(AccountReport.CouponGetCount, report.BasicInfo.CouponGetCount);
            parameterArray.Add(AccountReport.PlatformPageViewCount, report.BasicInfo.PlatformPageViewCount);
            // Unlike the other ratios, this one is divided by views (Display), not by clicks, and
            // it is not scaled by 100. For example, 40 page views on 2000 views gives 0.02.
            parameterArray.Add(AccountReport.PlatformPageViewRatio, MathHelper.Divide(report.BasicInfo.PlatformPageViewCount, report.BasicInfo.Display, 4));
            parameterArray.Add(AccountReport.WebCommodityPageViewCount, report.BasicInfo.WebCommodityPageViewCount);
            parameterArray.Add(AccountReport.WebRegisterCount, report.BasicInfo.WebRegisterCount);
            parameterArray.Add(AccountReport.PageConsultCount, report.BasicInfo.PageConsultCount);
            parameterArray.Add(AccountReport.PagePhoneCallDirectCount, report.BasicInfo.PagePhoneCallDirectCount);
            parameterArray.Add(AccountReport.PagePhoneCallDirectCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallDirectCount, 4));
            parameterArray.Add(AccountReport.PagePhoneCallBackCount, report.BasicInfo.PagePhoneCallBackCount);
            parameterArray.Add(AccountReport.PagePhoneCallBackCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallBackCount, 4));
            parameterArray.Add(AccountReport.OwnPageNavigationCount, report.BasicInfo.OwnPageNavigationCount);
            parameterArray.Add(AccountReport.OwnPageNavigationCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.OwnPageNavigationCount, 4));
            parameterArray.Add(AccountReport.PlatformPageNavigationCount, report.BasicInfo.PlatformPageNavigationCount);
            parameterArray.Add(AccountReport.PlatformShopNavigationCount, report.BasicInfo.PlatformShopNavigationCount);
            parameterArray.Add(AccountReport.WebApplicationCount, report.BasicInfo.WebApplicationCount);
            // The Form column is filled from PageReservationCount, not from a property named Form.
            // Keep this mapping in mind when renaming either side.
            parameterArray.Add(AccountReport.Form, report.BasicInfo.PageReservationCount);
            parameterArray.Add(AccountReport.WebAddToCartCount, report.BasicInfo.WebAddToCartCount);
            parameterArray.Add(AccountReport.AddToCartPrice, report.BasicInfo.AddToCartPrice);
            parameterArray.Add(AccountReport.OwnPageCouponGetCount, report.BasicInfo.OwnPageCouponGetCount);
            parameterArray.Add(AccountReport.PlatformCouponGetCount, report.BasicInfo.PlatformCouponGetCount);
            parameterArray.Add(AccountReport.Shopping, report.BasicInfo.Shopping);
            parameterArray.Add(AccountReport.WebCheckoutAmount, report.BasicInfo.WebCheckoutAmount);
            parameterArray.Add(AccountReport.WebCheckoutCount, report.BasicInfo.WebCheckoutCount);
            parameterArray.Add(AccountReport.OrderAmount, report.BasicInfo.OrderAmount);
            parameterArray.Add(AccountReport.OrderUnitPrice, report.BasicInfo.OrderUnitPrice);
            parameterArray.Add(AccountReport.OrderRoi, report.BasicInfo.OrderRoi);
            parameterArray.Add(AccountReport.DeliverCount, report.BasicInfo.DeliverCount);
            parameterArray.Add(AccountReport.SignInCount, report.BasicInfo.SignInCount);
            // Install is filled from InstallCount; the column and property names differ.
            parameterArray.Add(AccountReport.Install, report.BasicInfo.InstallCount);
            parameterArray.Add(AccountReport.RetentionCount, report.BasicInfo.RetentionCount);
            parameterArray.Add(AccountReport.KeyPageViewCount, report.BasicInfo.KeyPageViewCount);
            parameterArray.Add(AccountReport.AppCommodityPageViewCount, report.BasicInfo.AppCommodityPageViewCount);
            parameterArray.Add(AccountReport.Register, report.BasicInfo.Register);
            parameterArray.Add(AccountReport.AppApplicationCount, report.BasicInfo.AppApplicationCount);
            parameterArray.Add(AccountReport.AppAddToCartCount, report.BasicInfo.AppAddToCartCount);
            parameterArray.Add(AccountReport.AddToCartAmount, report.BasicInfo.AddToCartAmount);
            parameterArray.Add(AccountReport.AppOrderCount, report.BasicInfo.AppOrderCount);
            parameterArray.Add(AccountReport.AppCheckoutCount, report.BasicInfo.AppCheckoutCount);
            parameterArray.Add(AccountReport.AppCheckoutAmount, report.BasicInfo.AppCheckoutAmount);
            parameterArray.Add(AccountReport.PlatformCouponClickCount, report.BasicInfo.PlatformCouponClickCount);
            parameterArray.Add(AccountReport.FollowCount, report.BasicInfo.FollowCount);
            parameterArray.Add(AccountReport.ForwardCount, report.BasicInfo.ForwardCount);
            parameterArray.Add(AccountReport.ReadCount, report.BasicInfo.ReadCount);
            parameterArray.Add(AccountReport.PraiseCount, report.BasicInfo.PraiseCount);
            parameterArray.Add(AccountReport.CommentCount, report.BasicInfo.CommentCount);
            parameterArray.Add(AccountReport.IntePhoneCount, report.BasicInfo.IntePhoneCount);
            parameterArray.Add(AccountReport.PhoneCallCount, report.BasicInfo.PhoneCallCount);
            parameterArray.Add(AccountReport.ExternalFormReservationCount, report.BasicInfo.ExternalFormReservationCount);
            parameterArray.Add(AccountReport.AdPurValWeb, report.BasicInfo.AdPurValWeb);
            parameterArray.Add(AccountReport.AdPurValApp, report.BasicInfo.AdPurValApp);
            parameterArray.Add(AccountReport.GameCreateRoleCount, report.BasicInfo.GameCreateRoleCount);
            parameterArray.Add(AccountReport.GameAuthorizeCount, report.BasicInfo.GameAuthorizeCount);
            parameterArray.Add(AccountReport.GameTutorialFinishCount, report.BasicInfo.GameTutorialFinishCount);
            parameterArray.Add(AccountReport.EffectiveLeadsCount, report.BasicInfo.EffectiveLeadsCount);
            parameterArray.Add(AccountReport.EffectiveReserveCount, report.BasicInfo.EffectiveReserveCount);
            parameterArray.Add(AccountReport.EffectiveConsultCount, report.BasicInfo.EffectiveConsultCount);
            parameterArray.Add(AccountReport.EffectivePhoneCount, report.BasicInfo.EffectivePhoneCount);
            parameterArray.Add(AccountReport.PotentialReserveCount, report.BasicInfo.PotentialReserveCount);
            parameterArray.Add(AccountReport.PotentialConsultCount, report.BasicInfo.PotentialConsultCount);
            parameterArray.Add(AccountReport.PotentialPhoneCount, report.BasicInfo.PotentialPhoneCount);
            // The Cheout counts and rewards are copied unchanged. None of them feeds any computed
            // column in this method.
            parameterArray.Add(AccountReport.CheoutFd, report.BasicInfo.CheoutFd);
            parameterArray.Add(AccountReport.CheoutTd, report.BasicInfo.CheoutTd);
            parameterArray.Add(AccountReport.CheoutOw, report.BasicInfo.CheoutOw);
            parameterArray.Add(AccountReport.CheoutTw, report.BasicInfo.CheoutTw);
            parameterArray.Add(AccountReport.CheoutOm, report.BasicInfo.CheoutOm);
            parameterArray.Add(AccountReport.CheoutFdReward, report.BasicInfo.CheoutFdReward);
            parameterArray.Add(AccountReport.CheoutTdReward, report.BasicInfo.CheoutTdReward);
            parameterArray.Add(AccountReport.CheoutOwReward, report.BasicInfo.CheoutOwReward);
            parameterArray.Add(AccountReport.CheoutTwReward, report.BasicInfo.CheoutTwReward);
            parameterArray.Add(AccountReport.CheoutOmReward, report.BasicInfo.CheoutOmReward);
            parameterArray.Add(AccountReport.CheoutTotalReward, report.BasicInfo.CheoutTotalReward);
            parameterArray.Add(AccountReport.FromFollowUv, report.BasicInfo.FromFollowUv);
            parameterArray.Add(AccountReport.AddDesktopPv, report.BasicInfo.AddDesktopPv);
            parameterArray.Add(AccountReport.FirstPayCount, report.BasicInfo.FirstPayCount);
            parameterArray.Add(AccountReport.PreCreWeb, report.BasicInfo.PreCreWeb);
            parameterArray.Add(AccountReport.PreCreApp, report.BasicInfo.PreCreApp);
            parameterArray.Add(AccountReport.PreCreWebVal, report.BasicInfo.PreCreWebVal);
            parameterArray.Add(AccountReport.PreCreAppVal, report.BasicInfo.PreCreAppVal);
            parameterArray.Add(AccountReport.CreWeb, report.BasicInfo.CreWeb);
            parameterArray.Add(AccountReport.CreApp, report.BasicInfo.CreApp);
            parameterArray.Add(AccountReport.CreWebVal, report.BasicInfo.CreWebVal);
            parameterArray.Add(AccountReport.CreAppVal, report.BasicInfo.CreAppVal);
            parameterArray.Add(AccountReport.WithdrDepWeb, report.BasicInfo.WithdrDepWeb);
            parameterArray.Add(AccountReport.WithdrDepApp, report.BasicInfo.WithdrDepApp);
            parameterArray.Add(AccountReport.WithdrDepWebVal, report.BasicInfo.WithdrDepWebVal);
            parameterArray.Add(AccountReport.WithdrDepAppVal, report.BasicInfo.WithdrDepAppVal);
            parameterArray.Add(AccountReport.LandingPageClickCount, report.BasicInfo.LandingPageClickCount);
            parameterArray.Add(AccountReport.ScanFollowCount, report.BasicInfo.ScanFollowCount);
            parameterArray.Add(AccountReport.WebCartAmount, report.BasicInfo.WebCartAmount);
            parameterArray.Add(AccountReport.AppOrderAmount, report.BasicInfo.AppOrderAmount);
            parameterArray.Add(AccountReport.WebOrderAmount, report.BasicInfo.WebOrderAmount);
            parameterArray.Add(AccountReport.PhoneConsultCount, report.BasicInfo.PhoneConsultCount);
            parameterArray.Add(AccountReport.ToolConsultCount, report.BasicInfo.ToolConsultCount);
            parameterArray.Add(AccountReport.LotteryLeadsCount, report.BasicInfo.LotteryLeadsCount);
            parameterArray.Add(AccountReport.FirstMemcardWebCount, report.BasicInfo.FirstMemcardWebCount);
            parameterArray.Add(AccountReport.FirstMemcardAppCount, report.BasicInfo.FirstMemcardAppCount);
            parameterArray.Add(AccountReport.MemcardWebCount, report.BasicInfo.MemcardWebCount);
            parameterArray.Add(AccountReport.MemcardAppCount, report.BasicInfo.MemcardAppCount);
            parameterArray.Add(AccountReport.ValuableClickCount, report.BasicInfo.ValuableClickCount);
            parameterArray.Add(AccountReport.VideoPlayCount, report.BasicInfo.VideoPlayCount);
            parameterArray.Add(AccountReport.ClickImageCount, report.BasicInfo.ClickImageCount);
            parameterArray.Add(AccountReport.ClickDetailCount, report.BasicInfo.ClickDetailCount);
            parameterArray.Add(AccountReport.ClickHeadCount, report.BasicInfo.ClickHeadCount);
            parameterArray.Add(AccountReport.ClickNickCount, report.BasicInfo.ClickNickCount);
            parameterArray.Add(AccountReport.ClickPoiCount, report.BasicInfo.ClickPoiCount);
            parameterArray.Add(AccountReport.VideoInnerPlayCount, report.BasicInfo.VideoInnerPlayCount);
            parameterArray.Add(AccountReport.LanButtonClickCount, report.BasicInfo.LanButtonClickCount);
            parameterArray.Add(AccountReport.CpnClickButtonCount, report.BasicInfo.CpnClickButtonCount);
            parameterArray.Add(AccountReport.CpnClickButtonUv, report.BasicInfo.CpnClickButtonUv);
            parameterArray.Add(AccountReport.KeyPageUv, report.BasicInfo.KeyPageUv);
            parameterArray.Add(AccountReport.SpecialPageExpUv, report.BasicInfo.SpecialPageExpUv);
            parameterArray.Add(AccountReport.ViewCommodityPageUv, report.BasicInfo.ViewCommodityPageUv);
            parameterArray.Add(AccountReport.EffectLeadsPurchaseCount, report.BasicInfo.EffectLeadsPurchaseCount);
            parameterArray.Add(AccountReport.ReservationUv, report.BasicInfo.ReservationUv);
            parameterArray.Add(AccountReport.OverallLeadsPurchaseCount, report.BasicInfo.OverallLeadsPurchaseCount);
            parameterArray.Add(AccountReport.LeadsPurchaseCount, report.BasicInfo.LeadsPurchaseCount);
            parameterArray.Add(AccountReport.LeadsPurchaseUv, report.BasicInfo.LeadsPurchaseUv);
            parameterArray.Add(AccountReport.ValidLeadsUv, report.BasicInfo.ValidLeadsUv);
            parameterArray.Add(AccountReport.PhoneCallUv, report.BasicInfo.PhoneCallUv);
            parameterArray.Add(AccountReport.ValidPhoneUv, report.BasicInfo.ValidPhoneUv);
            parameterArray.Add(AccountReport.PotentialCustomerPhoneUv, report.BasicInfo.PotentialCustomerPhoneUv);
            parameterArray.Add(AccountReport.WebRegisterUv, report.BasicInfo.WebRegisterUv);
            parameterArray.Add(AccountReport.WebApplyUv, report.BasicInfo.WebApplyUv);
            parameterArray.Add(AccountReport.WebCreditUv, report.BasicInfo.WebCreditUv);
            parameterArray.Add(AccountReport.AppApplyUv, report.BasicInfo.AppApplyUv);
            parameterArray.Add(AccountReport.AppPreCreditUv, report.BasicInfo.AppPreCreditUv);
            parameterArray.Add(AccountReport.AppCreditUv, report.BasicInfo.AppCreditUv);
            parameterArray.Add(AccountReport.AppWithdrawUv, report.BasicInfo.AppWithdrawUv);
            parameterArray.Add(AccountReport.WechatAppRegisterUv, report.BasicInfo.WechatAppRegisterUv);
            parameterArray.Add(AccountReport.NoInterestCount, report.BasicInfo.NoInterestCount);
            parameterArray.Add(AccountReport.FirstDayOrderCount, report.BasicInfo.FirstDayOrderCount);
            parameterArray.Add(AccountReport.FirstDayOrderAmount, report.BasicInfo.FirstDayOrderAmount);
            parameterArray.Add(AccountReport.AddWishlistCount, report.BasicInfo.AddWishlistCount);
            parameterArray.Add(AccountReport.VideoOuterPlay10Count, report.BasicInfo.VideoOuterPlay10Count);
            parameterArray.Add(AccountReport.VideoOuterPlay25Count, report.BasicInfo.VideoOuterPlay25Count);
            parameterArray.Add(AccountReport.VideoOuterPlay50Count, report.BasicInfo.VideoOuterPlay50Count);
            parameterArray.Add(AccountReport.VideoOuterPlay75Count, report.BasicInfo.VideoOuterPlay75Count);
            parameterArray.Add(AccountReport.VideoOuterPlay95Count, report.BasicInfo.VideoOuterPlay95Count);
            parameterArray.Add(AccountReport.VideoOuterPlay100Count, report.BasicInfo.VideoOuterPlay100Count);
            parameterArray.Add(AccountReport.VideoOuterPlayTimeCount, report.BasicInfo.VideoOuterPlayTimeCount);
            parameterArray.Add(AccountReport.VideoOuterPlayCount, report.BasicInfo.VideoOuterPlayCount);
            parameterArray.Add(AccountReport.VideoOuterPlay3sCount, report.BasicInfo.VideoOuterPlay3sCount);
            parameterArray.Add(AccountReport.VideoOuterPlay5sCount, report.BasicInfo.VideoOuterPlay5sCount);
            parameterArray.Add(AccountReport.VideoOuterPlay7sCount, report.BasicInfo.VideoOuterPlay7sCount);
            // From here to the matching ratios, each cost column is the total Cost divided by one
            // count. For example, a cost of 120 with 8 web registrations gives a WebRegisterCost
            // of 15. A cost column stays consistent with its count column only if both read the
            // same BasicInfo property.
            parameterArray.Add(AccountReport.WebCommodityPageViewCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.WebCommodityPageViewCount, 4));
            parameterArray.Add(AccountReport.WebRegisterCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.WebRegisterCount, 4));
            parameterArray.Add(AccountReport.PageConsultCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.PageConsultCount, 4));
            parameterArray.Add(AccountReport.PagePhoneCallDirectCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallDirectCount, 4));
            parameterArray.Add(AccountReport.PagePhoneCallBackCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallBackCount, 4));
            parameterArray.Add(AccountReport.PlatformPageNavigationCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.PlatformPageNavigationCount, 4));
            parameterArray.Add(AccountReport.PlatformShopNavigationCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.PlatformShopNavigationCount, 4));
            parameterArray.Add(AccountReport.WebApplicationCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.WebApplicationCount, 4));
            parameterArray.Add(AccountReport.WebAddToCartCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.WebAddToCartCount, 4));
            parameterArray.Add(AccountReport.OwnPageCouponGetCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.OwnPageCouponGetCount, 4));
            parameterArray.Add(AccountReport.PlatformCouponGetCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.PlatformCouponGetCount, 4));
            // Shopping is the divisor for ShoppingCost here and for WebOrderRatio below, so both
            // columns depend on that one count.
            parameterArray.Add(AccountReport.ShoppingCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.Shopping, 4));
            parameterArray.Add(AccountReport.WebCheckoutCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.WebCheckoutCount, 4));
            parameterArray.Add(AccountReport.DeliverCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.DeliverCount, 4));
            parameterArray.Add(AccountReport.SignInCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.SignInCount, 4));
            parameterArray.Add(AccountReport.RetentionCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.RetentionCount, 4));
            parameterArray.Add(AccountReport.AppCommodityPageViewCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.AppCommodityPageViewCount, 4));
            // Register, not a property with a Count suffix, is the divisor for RegisterCost and
            // RegisterRatio.
            parameterArray.Add(AccountReport.RegisterCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.Register, 4));
            parameterArray.Add(AccountReport.AppApplicationCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.AppApplicationCount, 4));
            parameterArray.Add(AccountReport.AppAddToCartCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.AppAddToCartCount, 4));
            parameterArray.Add(AccountReport.AppOrderCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.AppOrderCount, 4));
            parameterArray.Add(AccountReport.AppCheckoutCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.AppCheckoutCount, 4));
            parameterArray.Add(AccountReport.FollowCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.FollowCount, 4));
            parameterArray.Add(AccountReport.ForwardCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.ForwardCount, 4));
            parameterArray.Add(AccountReport.ReadCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.ReadCount, 4));
            parameterArray.Add(AccountReport.PraiseCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.PraiseCount, 4));
            parameterArray.Add(AccountReport.CommentCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.CommentCount, 4));
            parameterArray.Add(AccountReport.FirstPayCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.FirstPayCount, 4));
            parameterArray.Add(AccountReport.LotteryLeadsCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.LotteryLeadsCount, 4));
            parameterArray.Add(AccountReport.FirstMemcardWebCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.FirstMemcardWebCount, 4));
            parameterArray.Add(AccountReport.FirstMemcardAppCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.FirstMemcardAppCount, 4));
            parameterArray.Add(AccountReport.ValuableClickCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.ValuableClickCount, 4));
            parameterArray.Add(AccountReport.LanButtonClickCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.LanButtonClickCount, 4));
            parameterArray.Add(AccountReport.EffectLeadsPurchaseCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.EffectLeadsPurchaseCount, 4));
            parameterArray.Add(AccountReport.LeadsPurchaseCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.LeadsPurchaseCount, 4));
            parameterArray.Add(AccountReport.VideoOuterPlayCost, MathHelper.Divide(report.BasicInfo.Cost, report.BasicInfo.VideoOuterPlayCount, 4));
            // The ratios from here on divide an event count by Click and give a fraction of
            // clicks. For example, 10 commodity page views on 50 clicks gives 0.2. The one
            // exception is PlatformCouponGetRatio.
            parameterArray.Add(AccountReport.WebCommodityPageViewRatio, MathHelper.Divide(report.BasicInfo.WebCommodityPageViewCount, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.PageConsultRatio, MathHelper.Divide(report.BasicInfo.PageConsultCount, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.PagePhoneCallDirectRatio, MathHelper.Divide(report.BasicInfo.PagePhoneCallDirectCount, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.PagePhoneCallBackRatio, MathHelper.Divide(report.BasicInfo.PagePhoneCallBackCount, report.BasicInfo.Click, 4));
            // This ratio is scaled by 100 and divided by PlatformCouponClickCount instead of by
            // clicks. For example, 30 coupons received over 120 coupon clicks gives 30 * 100 / 120
            // = 25, a percentage. Because it is on a different base and scale, it is not
            // comparable with the ratios around it.
            parameterArray.Add(AccountReport.PlatformCouponGetRatio, MathHelper.Divide(report.BasicInfo.PlatformCouponGetCount * 100, report.BasicInfo.PlatformCouponClickCount, 4));
            // WebOrderRatio is computed from Shopping, the same count used for ShoppingCost, not
            // from a separate web order count.
            parameterArray.Add(AccountReport.WebOrderRatio, MathHelper.Divide(report.BasicInfo.Shopping, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.WebCheckoutRatio, MathHelper.Divide(report.BasicInfo.WebCheckoutCount, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.DeliverRatio, MathHelper.Divide(report.BasicInfo.DeliverCount, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.RetentionRatio, MathHelper.Divide(report.BasicInfo.RetentionCount, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.AppCommodityPageViewRatio, MathHelper.Divide(report.BasicInfo.AppCommodityPageViewCount, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.RegisterRatio, MathHelper.Divide(report.BasicInfo.Register, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.AppOrderRatio, MathHelper.Divide(report.BasicInfo.AppOrderCount, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.AppCheckoutRatio, MathHelper.Divide(report.BasicInfo.AppCheckoutCount, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.FirstPayRatio, MathHelper.Divide(report.BasicInfo.FirstPayCount, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.FirstMemcardWebRatio, MathHelper.Divide(report.BasicInfo.FirstMemcardWebCount, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.FirstMemcardAppRatio, MathHelper.Divide(report.BasicInfo.FirstMemcardAppCount, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.ValuableClickRatio, MathHelper.Divide(report.BasicInfo.ValuableClickCount, report.BasicInfo.Click, 4));
            parameterArray.Add(AccountReport.LeadsPurchaseRatio, MathHelper.Divide(report.BasicInfo.LeadsPurchaseCount, report.BasicInfo.Click, 4));
            // The video ratio is outer plays per click. Since it is not limited to 1, it can
            // exceed 1 when plays outnumber clicks. For example, 150 plays over 50 clicks gives 3.
            parameterArray.Add(AccountReport.VideoOuterPlayRatio, MathHelper.Divide(report.BasicInfo.VideoOuterPlayCount, report.BasicInfo.Click, 4));
            // The array keeps the order in which values were added. Any consumer that depends on
            // position sees exactly the sequence above.
            return parameterArray.ToArray();
        }
    }
}
