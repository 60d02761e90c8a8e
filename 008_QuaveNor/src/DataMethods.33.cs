using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Report;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetGroupTenReportParameters(GroupTenReport report)
        {
            // Year, Month, Day and Week all come from this single MDate, so the four date columns
            // always describe the same report day. Parsing happens once and is not repeated per
            // column.
            MDate date = Tools.GetDate(report.BasicInfo.Date);
            ParameterArray pa = new ParameterArray();
            // GroupId and the date parts come first. Together they identify which group and day
            // this row belongs to.
            pa.Add(GroupReport.GroupId, report.GroupId);
            pa.Add(GroupReport.Year, date.Year);
            pa.Add(GroupReport.Month, date.Month);
            pa.Add(GroupReport.Day, date.Day);
            pa.Add(GroupReport.Week, date.Week);
            pa.Add(GroupReport.Device, report.BasicInfo.Device);
            pa.Add(GroupReport.Display, report.BasicInfo.Display);
            pa.Add(GroupReport.DownloadFinish, report.BasicInfo.DownloadFinish);
            pa.Add(GroupReport.Active, report.BasicInfo.Activate);
            pa.Add(GroupReport.Click, report.BasicInfo.Click);
            pa.Add(GroupReport.Cost, report.BasicInfo.Cost);
            // CTR is a percentage because clicks are scaled by 100 before dividing by views. For
            // example, 25 clicks on 1,000 views gives 2.5000, not 0.0250. Other ratios in this
            // method are not scaled, so keep that in mind before comparing them.
            pa.Add(GroupReport.CTR, MyConvert.Division(report.BasicInfo.Click * 100,  report.BasicInfo.Display, 4));
            // CPC is the cost spent per click. For example, a cost of 12.5 over 50 clicks gives
            // 0.2500. Every derived figure here is rounded to four decimals by the last Divide
            // argument. Change that argument everywhere together so the stored columns keep the
            // same precision.
            pa.Add(GroupReport.CPC, MyConvert.Division(report.BasicInfo.Cost,  report.BasicInfo.Click, 4));
            // CPM is the cost per thousand views, so cost is scaled by 1000 before dividing. For
            // example, a cost of 50 over 20,000 views gives 50 * 1000 / 20000 = 2.5000.
            pa.Add(GroupReport.CPM, MyConvert.Division(report.BasicInfo.Cost * 1000,  report.BasicInfo.Display, 4));
            pa.Add(GroupReport.Conv, report.BasicInfo.Conv);
            // ConvCost is the cost per conversion. For example, a cost of 100 over 8 conversions
            // gives 12.5000. Any day with no conversions, clicks or views depends on how
            // MyConvert.Division treats a zero divisor. The same applies to every derived figure
            // in this method.
            pa.Add(GroupReport.ConvCost, MyConvert.Division(report.BasicInfo.Cost,  report.BasicInfo.Conv, 4));
            // ConvRatio is a plain fraction of clicks, not a percentage. For example, 5
            // conversions on 200 clicks gives 0.0250. The other ratios over Click below follow the
            // same unscaled form.
            pa.Add(GroupReport.ConvRatio, MyConvert.Division(report.BasicInfo.Conv,  report.BasicInfo.Click, 4));
            pa.Add(GroupReport.DeepConv, report.BasicInfo.DeepConv);
            pa.Add(GroupReport.DeepConvCost, MyConvert.Division(report.BasicInfo.Cost,  report.BasicInfo.DeepConv, 4));
            pa.Add(GroupReport.DeepConvRatio, MyConvert.Division(report.BasicInfo.DeepConv,  report.BasicInfo.Click, 4));

            pa.Add(GroupReport.CouponClickCount, report.BasicInfo.CouponClickCount);
            pa.Add(GroupReport.CouponIssueCount, report.BasicInfo.CouponIssueCount);
            pa.Add(GroupReport.CouponGetCount, report.BasicInfo.CouponGetCount);

            pa.Add(GroupReport.PlatformPageViewCount, report.BasicInfo.PlatformPageViewCount);
            // PlatformPageViewRatio is divided by views (Display), not by clicks, and is not
            // scaled. For example, 30 page views on 1,000 views gives 0.0300.
            pa.Add(GroupReport.PlatformPageViewRatio, MyConvert.Division(report.BasicInfo.PlatformPageViewCount,  report.BasicInfo.Display, 4));
            pa.Add(GroupReport.WebCommodityPageViewCount, report.BasicInfo.WebCommodityPageViewCount);
            pa.Add(GroupReport.WebRegisterCount, report.BasicInfo.WebRegisterCount);
            pa.Add(GroupReport.PageConsultCount, report.BasicInfo.PageConsultCount);
            pa.Add(GroupReport.PagePhoneCallDirectCount, report.BasicInfo.PagePhoneCallDirectCount);
            pa.Add(GroupReport.PagePhoneCallDirectCost, MyConvert.Division(report.BasicInfo.Cost,  report.BasicInfo.PagePhoneCallDirectCount, 4));
            pa.Add(GroupReport.PagePhoneCallBackCount, report.BasicInfo.PagePhoneCallBackCount);
            pa.Add(GroupReport.PagePhoneCallBackCost, MyConvert.Division(report.BasicInfo.Cost,  report.BasicInfo.PagePhoneCallBackCount, 4));
            pa.Add(GroupReport.OwnPageNavigationCount, report.BasicInfo.OwnPageNavigationCount);
            pa.Add(GroupReport.OwnPageNavigationCost, MyConvert.Division(report.BasicInfo.Cost,  report.BasicInfo.OwnPageNavigationCount, 4));
            pa.Add(GroupReport.PlatformPageNavigationCount, report.BasicInfo.PlatformPageNavigationCount);
            pa.Add(GroupReport.PlatformShopNavigationCount, report.BasicInfo.PlatformShopNavigationCount);
            pa.Add(GroupReport.WebApplicationCount, report.BasicInfo.WebApplicationCount);
            // The Form column is filled from PageReservationCount. The column name and the source
            // field differ, so search by the source field when tracing where Form gets its value.
            pa.Add(GroupReport.Form, report.BasicInfo.PageReservationCount);
            pa.Add(GroupReport.WebAddToCartCount, report.BasicInfo.WebAddToCartCount);
            pa.Add(GroupReport.AddToCartPrice, report.BasicInfo.AddToCartPrice);
            pa.Add(GroupReport.OwnPageCouponGetCount, report.BasicInfo.OwnPageCouponGetCount);
            pa.Add(GroupReport.PlatformCouponGetCount, report.BasicInfo.PlatformCouponGetCount);
            // Shopping holds the order count that ShoppingCost and WebOrderRatio are derived from
            // further down.
            pa.Add(GroupReport.Shopping, report.BasicInfo.Shopping);
            pa.Add(GroupReport.WebCheckoutAmount, report.BasicInfo.WebCheckoutAmount);
            pa.Add(GroupReport.WebCheckoutCount, report.BasicInfo.WebCheckoutCount);
            pa.Add(GroupReport.OrderAmount, report.BasicInfo.OrderAmount);
            pa.Add(GroupReport.OrderUnitPrice, report.BasicInfo.OrderUnitPrice);
            pa.Add(GroupReport.OrderRoi, report.BasicInfo.OrderRoi);
        
            pa.Add(GroupReport.DeliverCount, report.BasicInfo.DeliverCount);
            pa.Add(GroupReport.SignInCount, report.BasicInfo.SignInCount);
            // The Install column is fed by InstallCount. InstallCost and InstallRatio below are
            // derived from the same field, so the three stay consistent.
            pa.Add(GroupReport.Install, report.BasicInfo.InstallCount);
            pa.Add(GroupReport.RetentionCount, report.BasicInfo.RetentionCount);
            pa.Add(GroupReport.KeyPageViewCount, report.BasicInfo.KeyPageViewCount);
            pa.Add(GroupReport.AppCommodityPageViewCount, report.BasicInfo.AppCommodityPageViewCount);
            // Register is stored as a raw count. RegisterCost and RegisterRatio below both divide
            // using this same value.
            pa.Add(GroupReport.Register, report.BasicInfo.Register);
            pa.Add(GroupReport.AppApplicationCount, report.BasicInfo.AppApplicationCount);
            pa.Add(GroupReport.AppAddToCartCount, report.BasicInfo.AppAddToCartCount);
            pa.Add(GroupReport.AddToCartAmount, report.BasicInfo.AddToCartAmount);
            pa.Add(GroupReport.AppOrderCount, report.BasicInfo.AppOrderCount);
            pa.Add(GroupReport.AppCheckoutCount, report.BasicInfo.AppCheckoutCount);
            pa.Add(GroupReport.AppCheckoutAmount, report.BasicInfo.AppCheckoutAmount);
            pa.Add(GroupReport.PlatformCouponClickCount, report.BasicInfo.PlatformCouponClickCount);

            pa.Add(GroupReport.FollowCount, report.BasicInfo.FollowCount);
            pa.Add(GroupReport.ForwardCount, report.BasicInfo.ForwardCount);
            pa.Add(GroupReport.ReadCount, report.BasicInfo.ReadCount);
            pa.Add(GroupReport.PraiseCount, report.BasicInfo.PraiseCount);
            pa.Add(GroupReport.CommentCount, report.BasicInfo.CommentCount);

            pa.Add(GroupReport.IntePhoneCount, report.BasicInfo.IntePhoneCount);
            pa.Add(GroupReport.PhoneCallCount, report.BasicInfo.PhoneCallCount);
            pa.Add(GroupReport.ExternalFormReservationCount, report.BasicInfo.ExternalFormReservationCount);

            pa.Add(GroupReport.AdPurValWeb, report.BasicInfo.AdPurValWeb);
            pa.Add(GroupReport.AdPurValApp, report.BasicInfo.AdPurValApp);

            pa.Add(GroupReport.GameCreateRoleCount, report.BasicInfo.GameCreateRoleCount);
            pa.Add(GroupReport.GameAuthorizeCount, report.BasicInfo.GameAuthorizeCount);
            pa.Add(GroupReport.GameTutorialFinishCount, report.BasicInfo.GameTutorialFinishCount);

            pa.Add(GroupReport.EffectiveLeadsCount, report.BasicInfo.EffectiveLeadsCount);
            pa.Add(GroupReport.EffectiveReserveCount, report.BasicInfo.EffectiveReserveCount);

            pa.Add(GroupReport.EffectiveConsultCount, report.BasicInfo.EffectiveConsultCount);
            pa.Add(GroupReport.EffectivePhoneCount, report.BasicInfo.EffectivePhoneCount);
            pa.Add(GroupReport.PotentialReserveCount, report.BasicInfo.PotentialReserveCount);
            pa.Add(GroupReport.PotentialConsultCount, report.BasicInfo.PotentialConsultCount);
            pa.Add(GroupReport.PotentialPhoneCount, report.BasicInfo.PotentialPhoneCount);

            pa.Add(GroupReport.CheoutFd, report.BasicInfo.CheoutFd);
            pa.Add(GroupReport.CheoutTd, report.BasicInfo.CheoutTd);
            pa.Add(GroupReport.CheoutOw, report.BasicInfo.CheoutOw);
            pa.Add(GroupReport.CheoutTw, report.BasicInfo.CheoutTw);
            pa.Add(GroupReport.CheoutOm, report.BasicInfo.CheoutOm);

            pa.Add(GroupReport.CheoutFdReward, report.BasicInfo.CheoutFdReward);
            pa.Add(GroupReport.CheoutTdReward, report.BasicInfo.CheoutTdReward);
            pa.Add(GroupReport.CheoutOwReward, report.BasicInfo.CheoutOwReward);
            pa.Add(GroupReport.CheoutTwReward, report.BasicInfo.CheoutTwReward);
            pa.Add(GroupReport.CheoutOmReward, report.BasicInfo.CheoutOmReward);
            pa.Add(GroupReport.CheoutTotalReward, report.BasicInfo.CheoutTotalReward);

            pa.Add(GroupReport.FromFollowUv, report.BasicInfo.FromFollowUv);
            pa.Add(GroupReport.AddDesktopPv, report.BasicInfo.AddDesktopPv);
            pa.Add(GroupReport.FirstPayCount, report.BasicInfo.FirstPayCount);

            pa.Add(GroupReport.PreCreWeb, report.BasicInfo.PreCreWeb);
            pa.Add(GroupReport.PreCreApp, report.BasicInfo.PreCreApp);
            pa.Add(GroupReport.PreCreWebVal, report.BasicInfo.PreCreWebVal);
            pa.Add(GroupReport.PreCreAppVal, report.BasicInfo.PreCreAppVal);
            pa.Add(GroupReport.CreWeb, report.BasicInfo.CreWeb);
            pa.Add(GroupReport.CreApp, report.BasicInfo.CreApp);
            pa.Add(GroupReport.CreWebVal, report.BasicInfo.CreWebVal);
            pa.Add(GroupReport.CreAppVal, report.BasicInfo.CreAppVal);
            pa.Add(GroupReport.WithdrDepWeb, report.BasicInfo.WithdrDepWeb);
            pa.Add(GroupReport.WithdrDepApp, report.BasicInfo.WithdrDepApp);
            pa.Add(GroupReport.WithdrDepWebVal, report.BasicInfo.WithdrDepWebVal);
            pa.Add(GroupReport.WithdrDepAppVal, report.BasicInfo.WithdrDepAppVal);

            pa.Add(GroupReport.LandingPageClickCount, report.BasicInfo.LandingPageClickCount);
            pa.Add(GroupReport.ScanFollowCount, report.BasicInfo.ScanFollowCount);
            pa.Add(GroupReport.WebCartAmount, report.BasicInfo.WebCartAmount);
            pa.Add(GroupReport.AppOrderAmount, report.BasicInfo.AppOrderAmount);
            pa.Add(GroupReport.WebOrderAmount, report.BasicInfo.WebOrderAmount);

            pa.Add(GroupReport.PhoneConsultCount, report.BasicInfo.PhoneConsultCount);
            pa.Add(GroupReport.ToolConsultCount, report.BasicInfo.ToolConsultCount);

            pa.Add(GroupReport.LotteryLeadsCount, report.BasicInfo.LotteryLeadsCount);

            pa.Add(GroupReport.FirstMemcardWebCount, report.BasicInfo.FirstMemcardWebCount);
            pa.Add(GroupReport.FirstMemcardAppCount, report.BasicInfo.FirstMemcardAppCount);
            pa.Add(GroupReport.MemcardWebCount, report.BasicInfo.MemcardWebCount);
            pa.Add(GroupReport.MemcardAppCount, report.BasicInfo.MemcardAppCount);
            pa.Add(GroupReport.ValuableClickCount, report.BasicInfo.ValuableClickCount);

            pa.Add(GroupReport.VideoPlayCount, report.BasicInfo.VideoPlayCount);
            pa.Add(GroupReport.ClickImageCount, report.BasicInfo.ClickImageCount);
            pa.Add(GroupReport.ClickDetailCount, report.BasicInfo.ClickDetailCount);
            pa.Add(GroupReport.ClickHeadCount, report.BasicInfo.ClickHeadCount);
            pa.Add(GroupReport.ClickNickCount, report.BasicInfo.ClickNickCount);
            pa.Add(GroupReport.ClickPoiCount, report.BasicInfo.ClickPoiCount);
            pa.Add(GroupReport.VideoInnerPlayCount, report.BasicInfo.VideoInnerPlayCount);
            pa.Add(GroupReport.LanButtonClickCount, report.BasicInfo.LanButtonClickCount);
            pa.Add(GroupReport.CpnClickButtonCount, report.BasicInfo.CpnClickButtonCount);
            pa.Add(GroupReport.CpnClickButtonUv, report.BasicInfo.CpnClickButtonUv);
            pa.Add(GroupReport.KeyPageUv, report.BasicInfo.KeyPageUv);
            pa.Add(GroupReport.SpecialPageExpUv, report.BasicInfo.SpecialPageExpUv);
            pa.Add(GroupReport.ViewCommodityPageUv, report.BasicInfo.ViewCommodityPageUv);
            pa.Add(GroupReport.EffectLeadsPurchaseCount, report.BasicInfo.EffectLeadsPurchaseCount);
            pa.Add(GroupReport.ReservationUv, report.BasicInfo.ReservationUv);
            pa.Add(GroupReport.OverallLeadsPurchaseCount, report.BasicInfo.OverallLeadsPurchaseCount);
            pa.Add(GroupReport.LeadsPurchaseCount, report.BasicInfo.LeadsPurchaseCount);
            pa.Add(GroupReport.LeadsPurchaseUv, report.BasicInfo.LeadsPurchaseUv);
            pa.Add(GroupReport.ValidLeadsUv, report.BasicInfo.ValidLeadsUv);
            pa.Add(GroupReport.PhoneCallUv, report.BasicInfo.PhoneCallUv);
            pa.Add(GroupReport.ValidPhoneUv, report.BasicInfo.ValidPhoneUv);
            pa.Add(GroupReport.PotentialCustomerPhoneUv, report.BasicInfo.PotentialCustomerPhoneUv);
            pa.Add(GroupReport.WebRegisterUv, report.BasicInfo.WebRegisterUv);
            pa.Add(GroupReport.WebApplyUv, report.BasicInfo.WebApplyUv);
            pa.Add(GroupReport.WebCreditUv, report.BasicInfo.WebCreditUv);
            pa.Add(GroupReport.AppApplyUv, report.BasicInfo.AppApplyUv);
            pa.Add(GroupReport.AppPreCreditUv, report.BasicInfo.AppPreCreditUv);
            pa.Add(GroupReport.AppCreditUv, report.BasicInfo.AppCreditUv);
            pa.Add(GroupReport.AppWithdrawUv, report.BasicInfo.AppWithdrawUv);
            pa.Add(GroupReport.WechatAppRegisterUv, report.BasicInfo.WechatAppRegisterUv);
            pa.Add(GroupReport.NoInterestCount, report.BasicInfo.NoInterestCount);
            pa.Add(GroupReport.FirstDayOrderCount, report.BasicInfo.FirstDayOrderCount);
            pa.Add(GroupReport.FirstDayOrderAmount, report.BasicInfo.FirstDayOrderAmount);
            pa.Add(GroupReport.AddWishlistCount, report.BasicInfo.AddWishlistCount);
            pa.Add(GroupReport.VideoOuterPlay10Count, report.BasicInfo.VideoOuterPlay10Count);
            pa.Add(GroupReport.VideoOuterPlay25Count, report.BasicInfo.VideoOuterPlay25Count);
            pa.Add(GroupReport.VideoOuterPlay50Count, report.BasicInfo.VideoOuterPlay50Count);
            pa.Add(GroupReport.VideoOuterPlay75Count, report.BasicInfo.VideoOuterPlay75Count);
            pa.Add(GroupReport.VideoOuterPlay95Count, report.BasicInfo.VideoOuterPlay95Count);
            pa.Add(GroupReport.VideoOuterPlay100Count, report.BasicInfo.VideoOuterPlay100Count);
            pa.Add(GroupReport.VideoOuterPlayTimeCount, report.BasicInfo.VideoOuterPlayTimeCount);
            pa.Add(GroupReport.VideoOuterPlayCount, report.BasicInfo.VideoOuterPlayCount);
            pa.Add(GroupReport.VideoOuterPlay3sCount, report.BasicInfo.VideoOuterPlay3sCount);
            pa.Add(GroupReport.VideoOuterPlay5sCount, report.BasicInfo.VideoOuterPlay5sCount);
            pa.Add(GroupReport.VideoOuterPlay7sCount, report.BasicInfo.VideoOuterPlay7sCount);
            



            // Each cost column divides the total day Cost by its matching count. For example, a
            // cost of 90 over 3 registrations gives 30.0000. A new action count needs its own line
            // here if a cost per action is wanted; storing the count alone does not produce one.
            pa.Add(GroupReport.WebCommodityPageViewCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebCommodityPageViewCount, 4));
            pa.Add(GroupReport.WebRegisterCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebRegisterCount, 4));
            pa.Add(GroupReport.PageConsultCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PageConsultCount, 4));
            pa.Add(GroupReport.PagePhoneCallDirectCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallDirectCount, 4));
            pa.Add(GroupReport.PagePhoneCallBackCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PagePhoneCallBackCount, 4));
            pa.Add(GroupReport.PlatformPageNavigationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PlatformPageNavigationCount, 4));
            pa.Add(GroupReport.PlatformShopNavigationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PlatformShopNavigationCount, 4));
            pa.Add(GroupReport.WebApplicationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebApplicationCount, 4));
            pa.Add(GroupReport.WebAddToCartCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebAddToCartCount, 4));
            pa.Add(GroupReport.OwnPageCouponGetCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.OwnPageCouponGetCount, 4));
            pa.Add(GroupReport.PlatformCouponGetCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PlatformCouponGetCount, 4));
            // The divisor is Shopping, the same value stored in the Shopping column above.
            pa.Add(GroupReport.ShoppingCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.Shopping, 4));
            pa.Add(GroupReport.WebCheckoutCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.WebCheckoutCount, 4));
            pa.Add(GroupReport.DeliverCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.DeliverCount, 4));
            pa.Add(GroupReport.SignInCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.SignInCount, 4));
            pa.Add(GroupReport.InstallCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.InstallCount, 4));
            pa.Add(GroupReport.RetentionCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.RetentionCount, 4));
            pa.Add(GroupReport.AppCommodityPageViewCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppCommodityPageViewCount, 4));
            // The divisor is Register, the same value stored in the Register column above.
            pa.Add(GroupReport.RegisterCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.Register, 4));
            pa.Add(GroupReport.AppApplicationCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppApplicationCount, 4));
            pa.Add(GroupReport.AppAddToCartCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppAddToCartCount, 4));
            pa.Add(GroupReport.AppOrderCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppOrderCount, 4));
            pa.Add(GroupReport.AppCheckoutCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.AppCheckoutCount, 4));

            pa.Add(GroupReport.FollowCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FollowCount, 4));
            pa.Add(GroupReport.ForwardCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.ForwardCount, 4));
            pa.Add(GroupReport.ReadCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.ReadCount, 4));
            pa.Add(GroupReport.PraiseCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.PraiseCount, 4));
            pa.Add(GroupReport.CommentCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.CommentCount, 4));

            pa.Add(GroupReport.FirstPayCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FirstPayCount, 4));

            pa.Add(GroupReport.LotteryLeadsCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.LotteryLeadsCount, 4));

            pa.Add(GroupReport.FirstMemcardWebCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FirstMemcardWebCount, 4));
            pa.Add(GroupReport.FirstMemcardAppCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.FirstMemcardAppCount, 4));
            pa.Add(GroupReport.ValuableClickCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.ValuableClickCount, 4));
        
            pa.Add(GroupReport.LanButtonClickCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.LanButtonClickCount, 4));
            pa.Add(GroupReport.EffectLeadsPurchaseCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.EffectLeadsPurchaseCount, 4));

            pa.Add(GroupReport.LeadsPurchaseCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.LeadsPurchaseCount, 4));

            pa.Add(GroupReport.VideoOuterPlayCost, MyConvert.Division(report.BasicInfo.Cost, report.BasicInfo.VideoOuterPlayCount, 4));


            // Each ratio in this block is an unscaled fraction of clicks. For example, 4 installs
            // on 160 clicks gives 0.0250. Use Click as the divisor for any new per-click ratio to
            // keep the columns comparable.
            pa.Add(GroupReport.WebCommodityPageViewRatio, MyConvert.Division(report.BasicInfo.WebCommodityPageViewCount, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.PageConsultRatio, MyConvert.Division(report.BasicInfo.PageConsultCount, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.PagePhoneCallDirectRatio, MyConvert.Division(report.BasicInfo.PagePhoneCallDirectCount, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.PagePhoneCallBackRatio, MyConvert.Division(report.BasicInfo.PagePhoneCallBackCount, report.BasicInfo.Click, 4));
            pa.Add(PlanReport.PlatformCouponGetRatio, MyConvert.Division(report.BasicInfo.PlatformCouponGetCount * 100, report.BasicInfo.PlatformCouponClickCount, 4));
            // WebOrderRatio takes Shopping as its numerator, not a field named after web orders.
            pa.Add(GroupReport.WebOrderRatio, MyConvert.Division(report.BasicInfo.Shopping, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.WebCheckoutRatio, MyConvert.Division(report.BasicInfo.WebCheckoutCount, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.DeliverRatio, MyConvert.Division(report.BasicInfo.DeliverCount, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.InstallRatio, MyConvert.Division(report.BasicInfo.InstallCount, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.RetentionRatio, MyConvert.Division(report.BasicInfo.RetentionCount, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.AppCommodityPageViewRatio, MyConvert.Division(report.BasicInfo.AppCommodityPageViewCount, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.RegisterRatio, MyConvert.Division(report.BasicInfo.Register, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.AppOrderRatio, MyConvert.Division(report.BasicInfo.AppOrderCount, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.AppCheckoutRatio, MyConvert.Division(report.BasicInfo.AppCheckoutCount, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.FirstPayRatio, MyConvert.Division(report.BasicInfo.FirstPayCount, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.FirstMemcardWebRatio, MyConvert.Division(report.BasicInfo.FirstMemcardWebCount, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.FirstMemcardAppRatio, MyConvert.Division(report.BasicInfo.FirstMemcardAppCount, report.BasicInfo.Click, 4));
            pa.Add(GroupReport.ValuableClickRatio, MyConvert.Division(report.BasicInfo.ValuableClickCount, report.BasicInfo.Click, 4));

            pa.Add(GroupReport.LeadsPurchaseRatio, MyConvert.Division(report.BasicInfo.LeadsPurchaseCount, report.BasicInfo.Click, 4));

            pa.Add(GroupReport.VideoOuterPlayRatio, MyConvert.Division(report.BasicInfo.VideoOuterPlayCount, report.BasicInfo.Click, 4));
            // Parameters are returned in the order they were added.
            return pa.ToArray();
        }
    }
}
