/*
 * Turns one group report into the flat list of parameters for a group report record. The report's
 * date is converted once and split into year, month, day and week. Most counts and amounts are
 * then copied unchanged from BasicInfo. Some figures are derived with MyConvert.Division: rates
 * against Display or Click, costs per click, conversion and call, and a long section of costs per
 * action and rates per click near the end. Everything is added to one ParameterArray, which
 * becomes the returned array. The method reads only the report passed in and no fields of the
 * class.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// The attribute stops the JIT from inlining this long method into its caller, so it keeps
        /// its own frame in stack traces and profiles. A null report, or a report whose BasicInfo
        /// is null, throws NullReferenceException on the first line of the body, before any
        /// parameter is added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetGroupTenReportParameters(GroupTenReport report)
        {
            // Year, Month, Day and Week are all read from this one converted value, so the four
            // date parameters describe the same day. How the week is numbered is decided by MDate,
            // not here.
            MDate date = Tools.GetDate(report.BasicInfo.Date);
            // Every parameter of the record goes into this single collection. Nothing leaves the
            // method until the whole list is built and converted at the end.
            ParameterArray pa = new ParameterArray();
            // The group id and the date parts come first. After them, the lines that pass a
            // BasicInfo member straight through copy it as it is, and only the lines wrapped in
            // MyConvert.Division compute a new number.
            pa.Add(Feed.GroupReport.GroupId, report.GroupId);
            pa.Add(Feed.GroupReport.Year, date.Year);
            pa.Add(Feed.GroupReport.Month, date.Month);
            pa.Add(Feed.GroupReport.Day, date.Day);
            pa.Add(Feed.GroupReport.Week, date.Week);
            pa.Add(Feed.GroupReport.Device, report.BasicInfo.Device);
            pa.Add(Feed.GroupReport.Display, report.BasicInfo.Display);
            pa.Add(Feed.GroupReport.DownloadFinish, report.BasicInfo.DownloadFinish);
            // The parameter key and the source member name differ here, as Active takes Activate.
            // The same happens with Install and Form further down, so a search on one name will
            // not find the other.
            pa.Add(Feed.GroupReport.Active, report.BasicInfo.Activate);
            pa.Add(Feed.GroupReport.Click, report.BasicInfo.Click);
            pa.Add(Feed.GroupReport.Cost, report.BasicInfo.Cost);
            // CTR is a percentage because clicks are multiplied by 100 before dividing by views:
            // 25 clicks over 1000 views gives 2500 / 1000 = 2.5. The click-based rates further
            // down have no such factor and come out as fractions.
            pa.Add(Feed.GroupReport.CTR, MyConvert.Division(report.BasicInfo.Click * 100,  report.BasicInfo.Display, 4));
            // Cost per click: a cost of 40 over 16 clicks gives 40 / 16 = 2.5.
            pa.Add(Feed.GroupReport.CPC, MyConvert.Division(report.BasicInfo.Cost,  report.BasicInfo.Click, 4));
            // Cost is scaled by 1000 before dividing by views, which gives cost per thousand
            // views: a cost of 50 over 20000 views gives 50000 / 20000 = 2.5.
            pa.Add(Feed.GroupReport.CPM, MyConvert.Division(report.BasicInfo.Cost * 1000,  report.BasicInfo.Display, 4));
            pa.Add(Feed.GroupReport.Conv, report.BasicInfo.Conv);
            // ConvCost is the cost per conversion. For example, a cost of 100 over 8 conversions
            // gives 12.5000. Any day with no conversions, clicks or views depends on how
            // MyConvert.Division treats a zero divisor. The same applies to every derived figure
            // in this method.
            pa.Add(Feed.GroupReport.ConvCost, MyConvert.Division(report.BasicInfo.Cost,  report.BasicInfo.Conv, 4));
            // Conversions are divided by clicks with no factor of 100, so 8 conversions over 200
            // clicks gives 0.04, not 4. Keep this scale apart from CTR when comparing the two.
            pa.Add(Feed.GroupReport.ConvRatio, MyConvert.Division(report.BasicInfo.Conv,  report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.DeepConv, report.BasicInfo.DeepConv);
            // Deep conversions get the same pair of derived figures as plain conversions: Cost
            // over the deep count here, then the deep count over clicks on the next line.
            pa.Add(Feed.GroupReport.DeepConvCost, MyConvert.Division(report.BasicInfo.Cost,  report.BasicInfo.DeepConv, 4));
            pa.Add(Feed.GroupReport.DeepConvRatio, MyConvert.Division(report.BasicInfo.DeepConv,  report.BasicInfo.Click, 4));

            // The three coupon counts are copied unchanged, and no cost or rate is derived from
            // them in this method.
            pa.Add(Feed.GroupReport.CouponClickCount, report.BasicInfo.CouponClickCount);
            pa.Add(Feed.GroupReport.CouponIssueCount, report.BasicInfo.CouponIssueCount);
            pa.Add(Feed.GroupReport.CouponGetCount, report.BasicInfo.CouponGetCount);

            pa.Add(Feed.GroupReport.PlatformPageViewCount, report.BasicInfo.PlatformPageViewCount);
            // Unlike the other rates, this one divides by Display rather than Click, so 30
            // platform page views over 1000 views gives 0.03.
            pa.Add(Feed.GroupReport.PlatformPageViewRatio, MyConvert.Division(report.BasicInfo.PlatformPageViewCount,  report.BasicInfo.Display, 4));
            pa.Add(Feed.GroupReport.WebCommodityPageViewCount, report.BasicInfo.WebCommodityPageViewCount);
            pa.Add(Feed.GroupReport.WebRegisterCount, report.BasicInfo.WebRegisterCount);
            pa.Add(Feed.GroupReport.PageConsultCount, report.BasicInfo.PageConsultCount);
            pa.Add(Feed.GroupReport.PagePhoneCallDirectCount, report.BasicInfo.PagePhoneCallDirectCount);
            // Cost per direct call: a cost of 90 over 3 calls gives 30. The call-back cost two
            // lines down works the same way with its own count.
            pa.Add(Feed.GroupReport.PagePhoneCallDirectCost, MyConvert.Division(report.BasicInfo.Cost,  report.BasicInfo.PagePhoneCallDirectCount, 4));
            pa.Add(Feed.GroupReport.PagePhoneCallBackCount, report.BasicInfo.PagePhoneCallBackCount);
            pa.Add(Feed.GroupReport.PagePhoneCallBackCost, MyConvert.Division(report.BasicInfo.Cost,  report.BasicInfo.PagePhoneCallBackCount, 4));
            pa.Add(Feed.GroupReport.OwnPageNavigationCount, report.BasicInfo.OwnPageNavigationCount);
            // Cost per own-page navigation: a cost of 200 over 8 navigations gives 25. The
            // platform page and shop navigation counts get their costs only in the cost section
            // near the end.
            pa.Add(Feed.GroupReport.OwnPageNavigationCost, MyConvert.Division(report.BasicInfo.Cost,  report.BasicInfo.OwnPageNavigationCount, 4));
            pa.Add(Feed.GroupReport.PlatformPageNavigationCount, report.BasicInfo.PlatformPageNavigationCount);
            pa.Add(Feed.GroupReport.PlatformShopNavigationCount, report.BasicInfo.PlatformShopNavigationCount);
            pa.Add(Feed.GroupReport.WebApplicationCount, report.BasicInfo.WebApplicationCount);
            // The Form key is filled from PageReservationCount, so a change to where the form
            // figure comes from belongs on this line.
            pa.Add(Feed.GroupReport.Form, report.BasicInfo.PageReservationCount);
            pa.Add(Feed.GroupReport.WebAddToCartCount, report.BasicInfo.WebAddToCartCount);
            // AddToCartPrice and AddToCartAmount are separate source members copied into separate
            // keys. Neither is computed from the other here.
            pa.Add(Feed.GroupReport.AddToCartPrice, report.BasicInfo.AddToCartPrice);
            pa.Add(Feed.GroupReport.OwnPageCouponGetCount, report.BasicInfo.OwnPageCouponGetCount);
            pa.Add(Feed.GroupReport.PlatformCouponGetCount, report.BasicInfo.PlatformCouponGetCount);
            pa.Add(Feed.GroupReport.Shopping, report.BasicInfo.Shopping);
            pa.Add(Feed.GroupReport.WebCheckoutAmount, report.BasicInfo.WebCheckoutAmount);
            pa.Add(Feed.GroupReport.WebCheckoutCount, report.BasicInfo.WebCheckoutCount);
            pa.Add(Feed.GroupReport.OrderAmount, report.BasicInfo.OrderAmount);
            // Unit price and ROI of orders are taken ready-made from BasicInfo, not derived from
            // OrderAmount or Cost in this method.
            pa.Add(Feed.GroupReport.OrderUnitPrice, report.BasicInfo.OrderUnitPrice);
            pa.Add(Feed.GroupReport.OrderRoi, report.BasicInfo.OrderRoi);
        
            // This block copies delivery, sign-in, install, retention and app funnel counts.
            // Several of them are reused as divisors of Cost or as numerators over Click in the
            // sections at the end.
            pa.Add(Feed.GroupReport.DeliverCount, report.BasicInfo.DeliverCount);
            pa.Add(Feed.GroupReport.SignInCount, report.BasicInfo.SignInCount);
            // Install takes InstallCount, and the InstallCost and InstallRatio lines further down
            // divide Cost by this member and this member by Click.
            pa.Add(Feed.GroupReport.Install, report.BasicInfo.InstallCount);
            pa.Add(Feed.GroupReport.RetentionCount, report.BasicInfo.RetentionCount);
            pa.Add(Feed.GroupReport.KeyPageViewCount, report.BasicInfo.KeyPageViewCount);
            pa.Add(Feed.GroupReport.AppCommodityPageViewCount, report.BasicInfo.AppCommodityPageViewCount);
            pa.Add(Feed.GroupReport.Register, report.BasicInfo.Register);
            pa.Add(Feed.GroupReport.AppApplicationCount, report.BasicInfo.AppApplicationCount);
            pa.Add(Feed.GroupReport.AppAddToCartCount, report.BasicInfo.AppAddToCartCount);
            pa.Add(Feed.GroupReport.AddToCartAmount, report.BasicInfo.AddToCartAmount);
            pa.Add(Feed.GroupReport.AppOrderCount, report.BasicInfo.AppOrderCount);
            pa.Add(Feed.GroupReport.AppCheckoutCount, report.BasicInfo.AppCheckoutCount);
            pa.Add(Feed.GroupReport.AppCheckoutAmount, report.BasicInfo.AppCheckoutAmount);
            pa.Add(Feed.GroupReport.PlatformCouponClickCount, report.BasicInfo.PlatformCouponClickCount);

            // These social counts are copied unchanged. Each one gets its own cost later, dividing
            // Cost by that count alone.
            pa.Add(Feed.GroupReport.FollowCount, report.BasicInfo.FollowCount);
            pa.Add(Feed.GroupReport.ForwardCount, report.BasicInfo.ForwardCount);
            pa.Add(Feed.GroupReport.ReadCount, report.BasicInfo.ReadCount);
            pa.Add(Feed.GroupReport.PraiseCount, report.BasicInfo.PraiseCount);
            pa.Add(Feed.GroupReport.CommentCount, report.BasicInfo.CommentCount);

            pa.Add(Feed.GroupReport.IntePhoneCount, report.BasicInfo.IntePhoneCount);
            pa.Add(Feed.GroupReport.PhoneCallCount, report.BasicInfo.PhoneCallCount);
            pa.Add(Feed.GroupReport.ExternalFormReservationCount, report.BasicInfo.ExternalFormReservationCount);

            // These two values are passed through as stored, and no cost or rate uses them.
            pa.Add(Feed.GroupReport.AdPurValWeb, report.BasicInfo.AdPurValWeb);
            pa.Add(Feed.GroupReport.AdPurValApp, report.BasicInfo.AdPurValApp);

            pa.Add(Feed.GroupReport.GameCreateRoleCount, report.BasicInfo.GameCreateRoleCount);
            pa.Add(Feed.GroupReport.GameAuthorizeCount, report.BasicInfo.GameAuthorizeCount);
            pa.Add(Feed.GroupReport.GameTutorialFinishCount, report.BasicInfo.GameTutorialFinishCount);

            pa.Add(Feed.GroupReport.EffectiveLeadsCount, report.BasicInfo.EffectiveLeadsCount);
            pa.Add(Feed.GroupReport.EffectiveReserveCount, report.BasicInfo.EffectiveReserveCount);

            pa.Add(Feed.GroupReport.EffectiveConsultCount, report.BasicInfo.EffectiveConsultCount);
            pa.Add(Feed.GroupReport.EffectivePhoneCount, report.BasicInfo.EffectivePhoneCount);
            pa.Add(Feed.GroupReport.PotentialReserveCount, report.BasicInfo.PotentialReserveCount);
            pa.Add(Feed.GroupReport.PotentialConsultCount, report.BasicInfo.PotentialConsultCount);
            pa.Add(Feed.GroupReport.PotentialPhoneCount, report.BasicInfo.PotentialPhoneCount);

            // These five figures and the six reward figures below are passed through as stored.
            // None of them feeds a derived value in this method.
            pa.Add(Feed.GroupReport.CheoutFd, report.BasicInfo.CheoutFd);
            pa.Add(Feed.GroupReport.CheoutTd, report.BasicInfo.CheoutTd);
            pa.Add(Feed.GroupReport.CheoutOw, report.BasicInfo.CheoutOw);
            pa.Add(Feed.GroupReport.CheoutTw, report.BasicInfo.CheoutTw);
            pa.Add(Feed.GroupReport.CheoutOm, report.BasicInfo.CheoutOm);

            pa.Add(Feed.GroupReport.CheoutFdReward, report.BasicInfo.CheoutFdReward);
            pa.Add(Feed.GroupReport.CheoutTdReward, report.BasicInfo.CheoutTdReward);
            pa.Add(Feed.GroupReport.CheoutOwReward, report.BasicInfo.CheoutOwReward);
            pa.Add(Feed.GroupReport.CheoutTwReward, report.BasicInfo.CheoutTwReward);
            pa.Add(Feed.GroupReport.CheoutOmReward, report.BasicInfo.CheoutOmReward);
            pa.Add(Feed.GroupReport.CheoutTotalReward, report.BasicInfo.CheoutTotalReward);

            pa.Add(Feed.GroupReport.FromFollowUv, report.BasicInfo.FromFollowUv);
            pa.Add(Feed.GroupReport.AddDesktopPv, report.BasicInfo.AddDesktopPv);
            pa.Add(Feed.GroupReport.FirstPayCount, report.BasicInfo.FirstPayCount);

            // The web and app figures in this block come as count and value pairs and are copied
            // unchanged. No derived figure reads them.
            pa.Add(Feed.GroupReport.PreCreWeb, report.BasicInfo.PreCreWeb);
            pa.Add(Feed.GroupReport.PreCreApp, report.BasicInfo.PreCreApp);
            pa.Add(Feed.GroupReport.PreCreWebVal, report.BasicInfo.PreCreWebVal);
            pa.Add(Feed.GroupReport.PreCreAppVal, report.BasicInfo.PreCreAppVal);
            pa.Add(Feed.GroupReport.CreWeb, report.BasicInfo.CreWeb);
            pa.Add(Feed.GroupReport.CreApp, report.BasicInfo.CreApp);
            pa.Add(Feed.GroupReport.CreWebVal, report.BasicInfo.CreWebVal);
            pa.Add(Feed.GroupReport.CreAppVal, report.BasicInfo.CreAppVal);
            pa.Add(Feed.GroupReport.WithdrDepWeb, report.BasicInfo.WithdrDepWeb);
            pa.Add(Feed.GroupReport.WithdrDepApp, report.BasicInfo.WithdrDepApp);
            pa.Add(Feed.GroupReport.WithdrDepWebVal, report.BasicInfo.WithdrDepWebVal);
            pa.Add(Feed.GroupReport.WithdrDepAppVal, report.BasicInfo.WithdrDepAppVal);

            // The web and app order amounts here are keys of their own, separate from OrderAmount
            // above. Nothing in this method adds them together.
            pa.Add(Feed.GroupReport.LandingPageClickCount, report.BasicInfo.LandingPageClickCount);
            pa.Add(Feed.GroupReport.ScanFollowCount, report.BasicInfo.ScanFollowCount);
            pa.Add(Feed.GroupReport.WebCartAmount, report.BasicInfo.WebCartAmount);
            pa.Add(Feed.GroupReport.AppOrderAmount, report.BasicInfo.AppOrderAmount);
            pa.Add(Feed.GroupReport.WebOrderAmount, report.BasicInfo.WebOrderAmount);

            pa.Add(Feed.GroupReport.PhoneConsultCount, report.BasicInfo.PhoneConsultCount);
            pa.Add(Feed.GroupReport.ToolConsultCount, report.BasicInfo.ToolConsultCount);

            pa.Add(Feed.GroupReport.LotteryLeadsCount, report.BasicInfo.LotteryLeadsCount);

            // The first-membership-card counts are later divided into Cost and divided by Click.
            // The plain membership-card counts are only copied.
            pa.Add(Feed.GroupReport.FirstMemcardWebCount, report.BasicInfo.FirstMemcardWebCount);
            pa.Add(Feed.GroupReport.FirstMemcardAppCount, report.BasicInfo.FirstMemcardAppCount);
            pa.Add(Feed.GroupReport.MemcardWebCount, report.BasicInfo.MemcardWebCount);
            pa.Add(Feed.GroupReport.MemcardAppCount, report.BasicInfo.MemcardAppCount);
            pa.Add(Feed.GroupReport.ValuableClickCount, report.BasicInfo.ValuableClickCount);

            pa.Add(Feed.GroupReport.VideoPlayCount, report.BasicInfo.VideoPlayCount);
            pa.Add(Feed.GroupReport.ClickImageCount, report.BasicInfo.ClickImageCount);
            pa.Add(Feed.GroupReport.ClickDetailCount, report.BasicInfo.ClickDetailCount);
            pa.Add(Feed.GroupReport.ClickHeadCount, report.BasicInfo.ClickHeadCount);
            pa.Add(Feed.GroupReport.ClickNickCount, report.BasicInfo.ClickNickCount);
            pa.Add(Feed.GroupReport.ClickPoiCount, report.BasicInfo.ClickPoiCount);
            pa.Add(Feed.GroupReport.VideoInnerPlayCount, report.BasicInfo.VideoInnerPlayCount);
            pa.Add(Feed.GroupReport.LanButtonClickCount, report.BasicInfo.LanButtonClickCount);
            pa.Add(Feed.GroupReport.CpnClickButtonCount, report.BasicInfo.CpnClickButtonCount);
            pa.Add(Feed.GroupReport.CpnClickButtonUv, report.BasicInfo.CpnClickButtonUv);
            pa.Add(Feed.GroupReport.KeyPageUv, report.BasicInfo.KeyPageUv);
            pa.Add(Feed.GroupReport.SpecialPageExpUv, report.BasicInfo.SpecialPageExpUv);
            pa.Add(Feed.GroupReport.ViewCommodityPageUv, report.BasicInfo.ViewCommodityPageUv);
            // EffectLeadsPurchaseCount and LeadsPurchaseCount each get a cost later, and only
            // LeadsPurchaseCount also gets a rate over clicks. OverallLeadsPurchaseCount is only
            // copied.
            pa.Add(Feed.GroupReport.EffectLeadsPurchaseCount, report.BasicInfo.EffectLeadsPurchaseCount);
            pa.Add(Feed.GroupReport.ReservationUv, report.BasicInfo.ReservationUv);
            pa.Add(Feed.GroupReport.OverallLeadsPurchaseCount, report.BasicInfo.OverallLeadsPurchaseCount);
            pa.Add(Feed.GroupReport.LeadsPurchaseCount, report.BasicInfo.LeadsPurchaseCount);
            pa.Add(Feed.GroupReport.LeadsPurchaseUv, report.BasicInfo.LeadsPurchaseUv);
            pa.Add(Feed.GroupReport.ValidLeadsUv, report.BasicInfo.ValidLeadsUv);
            pa.Add(Feed.GroupReport.PhoneCallUv, report.BasicInfo.PhoneCallUv);
            pa.Add(Feed.GroupReport.ValidPhoneUv, report.BasicInfo.ValidPhoneUv);
            pa.Add(Feed.GroupReport.PotentialCustomerPhoneUv, report.BasicInfo.PotentialCustomerPhoneUv);
            pa.Add(Feed.GroupReport.WebRegisterUv, report.BasicInfo.WebRegisterUv);
            pa.Add(Feed.GroupReport.WebApplyUv, report.BasicInfo.WebApplyUv);
            pa.Add(Feed.GroupReport.WebCreditUv, report.BasicInfo.WebCreditUv);
            pa.Add(Feed.GroupReport.AppApplyUv, report.BasicInfo.AppApplyUv);
            pa.Add(Feed.GroupReport.AppPreCreditUv, report.BasicInfo.AppPreCreditUv);
            pa.Add(Feed.GroupReport.AppCreditUv, report.BasicInfo.AppCreditUv);
            pa.Add(Feed.GroupReport.AppWithdrawUv, report.BasicInfo.AppWithdrawUv);
            pa.Add(Feed.GroupReport.WechatAppRegisterUv, report.BasicInfo.WechatAppRegisterUv);
            pa.Add(Feed.GroupReport.NoInterestCount, report.BasicInfo.NoInterestCount);
            pa.Add(Feed.GroupReport.FirstDayOrderCount, report.BasicInfo.FirstDayOrderCount);
            pa.Add(Feed.GroupReport.FirstDayOrderAmount, report.BasicInfo.FirstDayOrderAmount);
            pa.Add(Feed.GroupReport.AddWishlistCount, report.BasicInfo.AddWishlistCount);
            // The play counts for each percentage and seconds threshold are stored as separate
            // keys. Only the total play count in this group feeds a derived figure.
            pa.Add(Feed.GroupReport.VideoOuterPlay10Count, report.BasicInfo.VideoOuterPlay10Count);
            pa.Add(Feed.GroupReport.VideoOuterPlay25Count, report.BasicInfo.VideoOuterPlay25Count);
            pa.Add(Feed.GroupReport.VideoOuterPlay50Count, report.BasicInfo.VideoOuterPlay50Count);
            pa.Add(Feed.GroupReport.VideoOuterPlay75Count, report.BasicInfo.VideoOuterPlay75Count);
            pa.Add(Feed.GroupReport.VideoOuterPlay95Count, report.BasicInfo.VideoOuterPlay95Count);
            pa.Add(Feed.GroupReport.VideoOuterPlay100Count, report.BasicInfo.VideoOuterPlay100Count);
            pa.Add(Feed.GroupReport.VideoOuterPlayTimeCount, report.BasicInfo.VideoOuterPlayTimeCount);
            // Unlike the threshold counts around it, this total is reused below as a divisor of
            // Cost and as a numerator over Click.
            pa.Add(Feed.GroupReport.VideoOuterPlayCount, report.BasicInfo.VideoOuterPlayCount);
            pa.Add(Feed.GroupReport.VideoOuterPlay3sCount, report.BasicInfo.VideoOuterPlay3sCount);
            pa.Add(Feed.GroupReport.VideoOuterPlay5sCount, report.BasicInfo.VideoOuterPlay5sCount);
            pa.Add(Feed.GroupReport.VideoOuterPlay7sCount, report.BasicInfo.VideoOuterPlay7sCount);
            



            // Each line in this cost section divides the whole of Cost by one count, without
            // splitting Cost between kinds of action. A cost of 300 with 60 installs and 30
            // registrations gives an install cost of 5 and a registration cost of 10, although the
            // 300 was spent only once.
            pa.Add(Feed.GroupReport.WebCommodityPageViewCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebCommodityPageViewCount, 4));
            pa.Add(Feed.GroupReport.WebRegisterCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebRegisterCount, 4));
            pa.Add(Feed.GroupReport.PageConsultCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PageConsultCount, 4));
            pa.Add(Feed.GroupReport.PagePhoneCallDirectCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallDirectCount, 4));
            pa.Add(Feed.GroupReport.PagePhoneCallBackCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallBackCount, 4));
            pa.Add(Feed.GroupReport.PlatformPageNavigationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PlatformPageNavigationCount, 4));
            pa.Add(Feed.GroupReport.PlatformShopNavigationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PlatformShopNavigationCount, 4));
            pa.Add(Feed.GroupReport.WebApplicationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebApplicationCount, 4));
            pa.Add(Feed.GroupReport.WebAddToCartCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebAddToCartCount, 4));
            pa.Add(Feed.GroupReport.OwnPageCouponGetCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.OwnPageCouponGetCount, 4));
            pa.Add(Feed.GroupReport.PlatformCouponGetCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PlatformCouponGetCount, 4));
            // The shopping cost uses the Shopping member as its count. WebOrderRatio later divides
            // that same member by clicks.
            pa.Add(Feed.GroupReport.ShoppingCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.Shopping, 4));
            pa.Add(Feed.GroupReport.WebCheckoutCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebCheckoutCount, 4));
            pa.Add(Feed.GroupReport.DeliverCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.DeliverCount, 4));
            pa.Add(Feed.GroupReport.SignInCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.SignInCount, 4));
            pa.Add(Feed.GroupReport.InstallCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.InstallCount, 4));
            pa.Add(Feed.GroupReport.RetentionCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.RetentionCount, 4));
            pa.Add(Feed.GroupReport.AppCommodityPageViewCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppCommodityPageViewCount, 4));
            // The registration cost divides by Register, the member copied into the Register key
            // above. WebRegisterCount has its own cost line earlier in this section.
            pa.Add(Feed.GroupReport.RegisterCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.Register, 4));
            pa.Add(Feed.GroupReport.AppApplicationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppApplicationCount, 4));
            pa.Add(Feed.GroupReport.AppAddToCartCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppAddToCartCount, 4));
            pa.Add(Feed.GroupReport.AppOrderCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppOrderCount, 4));
            pa.Add(Feed.GroupReport.AppCheckoutCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppCheckoutCount, 4));

            pa.Add(Feed.GroupReport.FollowCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FollowCount, 4));
            pa.Add(Feed.GroupReport.ForwardCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.ForwardCount, 4));
            pa.Add(Feed.GroupReport.ReadCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.ReadCount, 4));
            pa.Add(Feed.GroupReport.PraiseCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PraiseCount, 4));
            pa.Add(Feed.GroupReport.CommentCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.CommentCount, 4));

            // The first pay count gets a cost here and a rate over clicks at the end.
            pa.Add(Feed.GroupReport.FirstPayCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FirstPayCount, 4));

            pa.Add(Feed.GroupReport.LotteryLeadsCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.LotteryLeadsCount, 4));

            pa.Add(Feed.GroupReport.FirstMemcardWebCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FirstMemcardWebCount, 4));
            pa.Add(Feed.GroupReport.FirstMemcardAppCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FirstMemcardAppCount, 4));
            // Cost per valuable click: a cost of 120 over 40 valuable clicks gives 3. The matching
            // rate over all clicks is near the end of the method.
            pa.Add(Feed.GroupReport.ValuableClickCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.ValuableClickCount, 4));
        
            pa.Add(Feed.GroupReport.LanButtonClickCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.LanButtonClickCount, 4));
            pa.Add(Feed.GroupReport.EffectLeadsPurchaseCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.EffectLeadsPurchaseCount, 4));

            pa.Add(Feed.GroupReport.LeadsPurchaseCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.LeadsPurchaseCount, 4));

            pa.Add(Feed.GroupReport.VideoOuterPlayCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.VideoOuterPlayCount, 4));


            // Each line in this rate section divides one count by Click with no factor of 100, so
            // 12 commodity page views over 300 clicks gives 0.04.
            pa.Add(Feed.GroupReport.WebCommodityPageViewRatio, MyConvert.Division(report.BasicInfo.WebCommodityPageViewCount, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.PageConsultRatio, MyConvert.Division(report.BasicInfo.PageConsultCount, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.PagePhoneCallDirectRatio, MyConvert.Division(report.BasicInfo.PagePhoneCallDirectCount, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.PagePhoneCallBackRatio, MyConvert.Division(report.BasicInfo.PagePhoneCallBackCount, report.BasicInfo.Click, 4));
            // This rate is a percentage of coupon clicks, not of ad clicks: 15 coupons received
            // over 60 coupon clicks gives 1500 / 60 = 25.
            pa.Add(Feed.PlanReport.PlatformCouponGetRatio, MyConvert.Division(report.BasicInfo.PlatformCouponGetCount * 100, report.BasicInfo.PlatformCouponClickCount, 4));
            // The web order rate takes Shopping as its count, the same member used for
            // ShoppingCost above.
            pa.Add(Feed.GroupReport.WebOrderRatio, MyConvert.Division(report.BasicInfo.Shopping, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.WebCheckoutRatio, MyConvert.Division(report.BasicInfo.WebCheckoutCount, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.DeliverRatio, MyConvert.Division(report.BasicInfo.DeliverCount, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.InstallRatio, MyConvert.Division(report.BasicInfo.InstallCount, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.RetentionRatio, MyConvert.Division(report.BasicInfo.RetentionCount, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.AppCommodityPageViewRatio, MyConvert.Division(report.BasicInfo.AppCommodityPageViewCount, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.RegisterRatio, MyConvert.Division(report.BasicInfo.Register, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.AppOrderRatio, MyConvert.Division(report.BasicInfo.AppOrderCount, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.AppCheckoutRatio, MyConvert.Division(report.BasicInfo.AppCheckoutCount, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.FirstPayRatio, MyConvert.Division(report.BasicInfo.FirstPayCount, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.FirstMemcardWebRatio, MyConvert.Division(report.BasicInfo.FirstMemcardWebCount, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.FirstMemcardAppRatio, MyConvert.Division(report.BasicInfo.FirstMemcardAppCount, report.BasicInfo.Click, 4));
            pa.Add(Feed.GroupReport.ValuableClickRatio, MyConvert.Division(report.BasicInfo.ValuableClickCount, report.BasicInfo.Click, 4));

            pa.Add(Feed.GroupReport.LeadsPurchaseRatio, MyConvert.Division(report.BasicInfo.LeadsPurchaseCount, report.BasicInfo.Click, 4));

            // The last rate divides the total outer play count by clicks, so 50 plays over 200
            // clicks gives 0.25.
            pa.Add(Feed.GroupReport.VideoOuterPlayRatio, MyConvert.Division(report.BasicInfo.VideoOuterPlayCount, report.BasicInfo.Click, 4));
            // The returned array comes from the ParameterArray created at the start of this call,
            // so nothing carries over from one call to the next.
            return pa.ToArray();
        }
    }
}
