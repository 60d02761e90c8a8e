/*
 * Turns one Model.IdeaTtReport into two parameter arrays for the FeedToutiao tables. The out array
 * holds the idea-list fields: plan, group and idea ids and the title. The returned array holds one
 * report row keyed by idea id, date parts and device, followed by the raw counters from the
 * report. Each ratio, cost-per-unit and ROI column is computed here from those counters through
 * MyConvert.Division, and every such call passes the same third argument, 4. The IgnoreNull flag
 * is forwarded only to the idea-list additions; every report-row addition uses the two-argument
 * Add.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this large builder into its callers, so it keeps
        /// its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildIdeaTtReportParameters(Model.IdeaTtReport report, out Parameter[] outParameters, bool IgnoreNull = false)
        {
            // Ps collects the idea-list parameters that leave through outParameters, separate from
            // the report-row parameters built below.
            var Ps = new ParameterArray();
            // FeedToutiao.IdeaList
            Ps.Add(FeedToutiao.IdeaList.PlanId, (long?)report.PlanId, IgnoreNull);
            Ps.Add(FeedToutiao.IdeaList.GroupId, (long?)report.GroupId, IgnoreNull);
            Ps.Add(FeedToutiao.IdeaList.IdeaId, (long?)report.IdeaId, IgnoreNull);
            Ps.Add(FeedToutiao.IdeaList.Title, report.IdeaTitle, IgnoreNull);

            // C# requires the out parameter to be assigned on every path before the method
            // returns. It is filled here from the four idea-list fields only, before any
            // report-row work starts.
            outParameters = Ps.ToArray();

            // tm is read once, and its Year, Month, Day and Week values become four separate key
            // columns of the report row.
            var tm = report.Date.GetDate();
            var PsReport = new ParameterArray();
            // The report row repeats IdeaId, which links it to the idea-list row. It does not take
            // IgnoreNull, unlike the idea-list additions above.
            PsReport.Add(FeedToutiao.IdeaReport.IdeaId, report.IdeaId);
            PsReport.Add(FeedToutiao.IdeaReport.Year, tm.Year);
            PsReport.Add(FeedToutiao.IdeaReport.Month, tm.Month);
            PsReport.Add(FeedToutiao.IdeaReport.Day, tm.Day);
            PsReport.Add(FeedToutiao.IdeaReport.Week, tm.Week);
            // Device is passed as it stands on the report and sits with the date parts ahead of
            // the metric columns.
            PsReport.Add(FeedToutiao.IdeaReport.Device, report.Device);

            PsReport.Add(FeedToutiao.IdeaReport.Display, report.Display);
            PsReport.Add(FeedToutiao.IdeaReport.Click, report.Click);
            PsReport.Add(FeedToutiao.IdeaReport.Cost, report.Cost);
            // CTR is Click divided by Display; for example, 30 clicks on 1000 displays gives 30 /
            // 1000 = 0.03.
            PsReport.Add(FeedToutiao.IdeaReport.CTR, MyConvert.Division(report.Click, report.Display, 4));
            // CPC divides Cost by Click, so a cost of 12 over 30 clicks gives 0.4.
            PsReport.Add(FeedToutiao.IdeaReport.CPC, MyConvert.Division(report.Cost, report.Click, 4));
            // For CPM, Cost is multiplied by 1000 before the division. A cost of 50 over 20000
            // displays becomes 50000 / 20000 = 2.5.
            PsReport.Add(FeedToutiao.IdeaReport.CPM, MyConvert.Division(report.Cost * 1000, report.Display, 4));
            PsReport.Add(FeedToutiao.IdeaReport.Conv, report.Conv);
            // Each "...Cost" column computed in this method follows this pattern: Cost divided by
            // the matching counter. A cost of 100 over 8 conversions gives 12.5.
            PsReport.Add(FeedToutiao.IdeaReport.ConvCost, MyConvert.Division(report.Cost, report.Conv, 4));
            // Each "...Ratio" column of this kind divides the counter by Click, with no scaling by
            // 100. For example, 8 conversions from 200 clicks gives 0.04.
            PsReport.Add(FeedToutiao.IdeaReport.ConvRatio, MyConvert.Division(report.Conv, report.Click, 4));
            PsReport.Add(FeedToutiao.IdeaReport.DeepConv, report.DeepConv);
            PsReport.Add(FeedToutiao.IdeaReport.DeepConvCost, MyConvert.Division(report.Cost, report.DeepConv, 4));
            PsReport.Add(FeedToutiao.IdeaReport.DeepConvRatio, MyConvert.Division(report.DeepConv, report.Click, 4));
            // The two attribution counters are stored raw here. Their per-unit cost columns are
            // added further down from these same fields.
            PsReport.Add(FeedToutiao.IdeaReport.AttributionConvert, report.AttributionConvert);
            PsReport.Add(FeedToutiao.IdeaReport.AttributionDeepConvert, report.AttributionDeepConvert);
            PsReport.Add(FeedToutiao.IdeaReport.DownloadStart, report.DownloadStart);
            PsReport.Add(FeedToutiao.IdeaReport.DownloadStartCost, MyConvert.Division(report.Cost, report.DownloadStart, 4));
            PsReport.Add(FeedToutiao.IdeaReport.DownloadStartRatio, MyConvert.Division(report.DownloadStart, report.Click, 4));
            PsReport.Add(FeedToutiao.IdeaReport.DownloadFinish, report.DownloadFinish);
            PsReport.Add(FeedToutiao.IdeaReport.DownloadCost, MyConvert.Division(report.Cost, report.DownloadFinish, 4));
            PsReport.Add(FeedToutiao.IdeaReport.DownloadRatio, MyConvert.Division(report.DownloadFinish, report.Click, 4));
            PsReport.Add(FeedToutiao.IdeaReport.ClickInstall, report.ClickInstall);
            // The Install column takes its value from InstallFinish, and InstallCost and
            // InstallRatio below also use InstallFinish. ClickInstall is stored raw with no
            // derived column.
            PsReport.Add(FeedToutiao.IdeaReport.Install, report.InstallFinish);
            PsReport.Add(FeedToutiao.IdeaReport.InstallCost, MyConvert.Division(report.Cost, report.InstallFinish, 4));
            PsReport.Add(FeedToutiao.IdeaReport.InstallRatio, MyConvert.Division(report.InstallFinish, report.Click, 4));
            PsReport.Add(FeedToutiao.IdeaReport.Active, report.Active);
            PsReport.Add(FeedToutiao.IdeaReport.ActiveCost, MyConvert.Division(report.Cost, report.Active, 4));
            PsReport.Add(FeedToutiao.IdeaReport.ActiveRatio, MyConvert.Division(report.Active, report.Click, 4));
            PsReport.Add(FeedToutiao.IdeaReport.Register, report.Register);
            PsReport.Add(FeedToutiao.IdeaReport.RegisterCost, MyConvert.Division(report.Cost, report.Register, 4));
            PsReport.Add(FeedToutiao.IdeaReport.RegisterRatio, MyConvert.Division(report.Register, report.Click, 4));
            // AttributionNextDayOpenCnt is stored raw here and is also used later as the numerator
            // of AttributionNextDayOpenRatio.
            PsReport.Add(FeedToutiao.IdeaReport.AttributionNextDayOpenCnt, report.AttributionNextDayOpenCnt);
            PsReport.Add(FeedToutiao.IdeaReport.GameAddiction, report.GameAddiction);
            PsReport.Add(FeedToutiao.IdeaReport.PayCount, report.PayCount);
            PsReport.Add(FeedToutiao.IdeaReport.LoanCompletion, report.LoanCompletion);
            PsReport.Add(FeedToutiao.IdeaReport.PreLoanCredit, report.PreLoanCredit);
            PsReport.Add(FeedToutiao.IdeaReport.LoanCredit, report.LoanCredit);
            PsReport.Add(FeedToutiao.IdeaReport.InAppUv, report.InAppUv);
            PsReport.Add(FeedToutiao.IdeaReport.InAppDetailUv, report.InAppDetailUv);
            PsReport.Add(FeedToutiao.IdeaReport.InAppCart, report.InAppCart);
            PsReport.Add(FeedToutiao.IdeaReport.InAppPay, report.InAppPay);
            PsReport.Add(FeedToutiao.IdeaReport.InAppOrder, report.InAppOrder);
            PsReport.Add(FeedToutiao.IdeaReport.Phone, report.Phone);
            PsReport.Add(FeedToutiao.IdeaReport.Form, report.Form);
            PsReport.Add(FeedToutiao.IdeaReport.MapSearch, report.MapSearch);
            PsReport.Add(FeedToutiao.IdeaReport.Button, report.Button);
            PsReport.Add(FeedToutiao.IdeaReport.View, report.View);
            PsReport.Add(FeedToutiao.IdeaReport.Download, report.Download);
            PsReport.Add(FeedToutiao.IdeaReport.Qq, report.Qq);
            PsReport.Add(FeedToutiao.IdeaReport.Lottery, report.Lottery);
            PsReport.Add(FeedToutiao.IdeaReport.Vote, report.Vote);
            PsReport.Add(FeedToutiao.IdeaReport.Message, report.Message);
            PsReport.Add(FeedToutiao.IdeaReport.Redirect, report.Redirect);
            PsReport.Add(FeedToutiao.IdeaReport.Consult, report.Consult);
            PsReport.Add(FeedToutiao.IdeaReport.Wechat, report.Wechat);
            PsReport.Add(FeedToutiao.IdeaReport.PhoneConfirm, report.PhoneConfirm);
            PsReport.Add(FeedToutiao.IdeaReport.PhoneConnect, report.PhoneConnect);
            PsReport.Add(FeedToutiao.IdeaReport.ConsultEffective, report.ConsultEffective);
            PsReport.Add(FeedToutiao.IdeaReport.Coupon, report.Coupon);
            PsReport.Add(FeedToutiao.IdeaReport.CouponSinglePage, report.CouponSinglePage);
            // The play counters from TotalPlay to PlayDurationSum are stored as the report gives
            // them. ValidPlay, WifiPlay and TotalPlay feed the play ratios added near the end.
            PsReport.Add(FeedToutiao.IdeaReport.TotalPlay, report.TotalPlay);
            PsReport.Add(FeedToutiao.IdeaReport.ValidPlay, report.ValidPlay);
            PsReport.Add(FeedToutiao.IdeaReport.Play25FeedBreak, report.Play25FeedBreak);
            PsReport.Add(FeedToutiao.IdeaReport.Play50FeedBreak, report.Play50FeedBreak);
            PsReport.Add(FeedToutiao.IdeaReport.Play75FeedBreak, report.Play75FeedBreak);
            PsReport.Add(FeedToutiao.IdeaReport.Play100FeedBreak, report.Play100FeedBreak);
            PsReport.Add(FeedToutiao.IdeaReport.AveragePlayTimePerPlay, report.AveragePlayTimePerPlay);
            PsReport.Add(FeedToutiao.IdeaReport.WifiPlay, report.WifiPlay);
            PsReport.Add(FeedToutiao.IdeaReport.PlayDurationSum, report.PlayDurationSum);
            PsReport.Add(FeedToutiao.IdeaReport.AdvancedCreativePhoneClick, report.AdvancedCreativePhoneClick);
            PsReport.Add(FeedToutiao.IdeaReport.AdvancedCreativeCounselClick, report.AdvancedCreativeCounselClick);
            PsReport.Add(FeedToutiao.IdeaReport.AdvancedCreativeFormClick, report.AdvancedCreativeFormClick);
            PsReport.Add(FeedToutiao.IdeaReport.AdvancedCreativeCouponAddition, report.AdvancedCreativeCouponAddition);
            PsReport.Add(FeedToutiao.IdeaReport.Share, report.Share);
            PsReport.Add(FeedToutiao.IdeaReport.Comment, report.Comment);
            PsReport.Add(FeedToutiao.IdeaReport.Like, report.Like);
            PsReport.Add(FeedToutiao.IdeaReport.Follow, report.Follow);
            PsReport.Add(FeedToutiao.IdeaReport.HomeVisited, report.HomeVisited);
            PsReport.Add(FeedToutiao.IdeaReport.IesChallengeClick, report.IesChallengeClick);
            PsReport.Add(FeedToutiao.IdeaReport.IesMusicClick, report.IesMusicClick);
            PsReport.Add(FeedToutiao.IdeaReport.LocationClick, report.LocationClick);
            PsReport.Add(FeedToutiao.IdeaReport.Shopping, report.Shopping);
            // ShoppingCost follows the Cost-per-counter pattern, with Shopping as the divisor.
            PsReport.Add(FeedToutiao.IdeaReport.ShoppingCost, MyConvert.Division(report.Cost, report.Shopping, 4));
            // Unlike ConvRatio, ShoppingRatio multiplies the numerator by 100 first. For example,
            // 5 purchases from 200 clicks gives 500 / 200 = 2.5 rather than 0.025.
            PsReport.Add(FeedToutiao.IdeaReport.ShoppingRatio, MyConvert.Division(report.Shopping * 100, report.Click, 4));
            PsReport.Add(FeedToutiao.IdeaReport.AttributionConvertCost, MyConvert.Division(report.Cost, report.AttributionConvert, 4));
            PsReport.Add(FeedToutiao.IdeaReport.AttributionDeepConvertCost, MyConvert.Division(report.Cost, report.AttributionDeepConvert, 4));
            PsReport.Add(FeedToutiao.IdeaReport.AttributionNextDayOpenCost, MyConvert.Division(report.Cost, report.AttributionNextDayOpenCnt, 4));
            // This ratio is also multiplied by 100 and divides by Active, not Click. For example,
            // 30 next-day opens among 120 actives gives 3000 / 120 = 25.
            PsReport.Add(FeedToutiao.IdeaReport.AttributionNextDayOpenRatio, MyConvert.Division(report.AttributionNextDayOpenCnt* 100, report.Active, 4));
            PsReport.Add(FeedToutiao.IdeaReport.AttributionWechatLogin30dCount, report.AttributionWechatLogin30dCount);
            PsReport.Add(FeedToutiao.IdeaReport.WechatLoginCount, report.WechatLoginCount);
            // LubanLivePayOrderStatCost is copied straight from the report and is not computed
            // from Cost like the other cost columns.
            PsReport.Add(FeedToutiao.IdeaReport.LubanLivePayOrderStatCost, report.LubanLivePayOrderStatCost);
            PsReport.Add(FeedToutiao.IdeaReport.LubanLivePayOrderCount, report.LubanLivePayOrderCount);
            PsReport.Add(FeedToutiao.IdeaReport.LubanLiveClickProductCnt, report.LubanLiveClickProductCnt);
            PsReport.Add(FeedToutiao.IdeaReport.LubanLiveSlidecartClickCnt, report.LubanLiveSlidecartClickCnt);
            PsReport.Add(FeedToutiao.IdeaReport.LubanLiveGiftAmount, report.LubanLiveGiftAmount);
            PsReport.Add(FeedToutiao.IdeaReport.LubanLiveGiftCnt, report.LubanLiveGiftCnt);
            PsReport.Add(FeedToutiao.IdeaReport.LubanLiveShareCnt, report.LubanLiveShareCnt);
            PsReport.Add(FeedToutiao.IdeaReport.LubanLiveCommentCnt, report.LubanLiveCommentCnt);
            PsReport.Add(FeedToutiao.IdeaReport.LiveFansClubJoinCnt, report.LiveFansClubJoinCnt);
            PsReport.Add(FeedToutiao.IdeaReport.LubanLiveFollowCnt, report.LubanLiveFollowCnt);
            PsReport.Add(FeedToutiao.IdeaReport.LiveWatchOneMinuteCount, report.LiveWatchOneMinuteCount);
            PsReport.Add(FeedToutiao.IdeaReport.LubanLiveEnterCnt, report.LubanLiveEnterCnt);
            // LubanOrderRoi is stored as the report supplies it. AttributionWechatPay30dRoi
            // further down is computed in this method instead.
            PsReport.Add(FeedToutiao.IdeaReport.LubanOrderRoi, report.LubanOrderRoi);
            PsReport.Add(FeedToutiao.IdeaReport.LubanOrderStatAmount, report.LubanOrderStatAmount);
            PsReport.Add(FeedToutiao.IdeaReport.LubanOrderCnt, report.LubanOrderCnt);
            PsReport.Add(FeedToutiao.IdeaReport.PoiAddressClick, report.PoiAddressClick);
            PsReport.Add(FeedToutiao.IdeaReport.PoiCollect, report.PoiCollect);
            PsReport.Add(FeedToutiao.IdeaReport.RedirectToShop, report.RedirectToShop);
            PsReport.Add(FeedToutiao.IdeaReport.AttributionGamePay7dCount, report.AttributionGamePay7dCount);
            // AttributionGamePay7dCost divides Cost by the 7-day pay count.
            // AttributionActivePay7dPerCount on the next line is stored without any derived
            // column.
            PsReport.Add(FeedToutiao.IdeaReport.AttributionGamePay7dCost, MyConvert.Division(report.Cost, report.AttributionGamePay7dCount, 4));
            PsReport.Add(FeedToutiao.IdeaReport.AttributionActivePay7dPerCount, report.AttributionActivePay7dPerCount);
            PsReport.Add(FeedToutiao.IdeaReport.GameAddictionCost, MyConvert.Division(report.Cost, report.GameAddiction, 4));
            // GameAddictionRation divides by Active instead of Click, so 6 addiction events among
            // 120 actives gives 0.05.
            PsReport.Add(FeedToutiao.IdeaReport.GameAddictionRation, MyConvert.Division(report.GameAddiction, report.Active, 4));
            // ActivePayCost and ActivePayRatio take PayCount as their counter. The ratio divides
            // by Active, so 12 payers among 120 actives gives 0.1.
            PsReport.Add(FeedToutiao.IdeaReport.ActivePayCost, MyConvert.Division(report.Cost, report.PayCount, 4));
            PsReport.Add(FeedToutiao.IdeaReport.ActivePayRatio, MyConvert.Division(report.PayCount, report.Active, 4));
            PsReport.Add(FeedToutiao.IdeaReport.LoanCompletionCost, MyConvert.Division(report.Cost, report.LoanCompletion, 4));
            // The loan ratios form a chain of divisors: LoanCompletionRatio divides by Register,
            // and LoanCreditRatio divides by LoanCompletion.
            PsReport.Add(FeedToutiao.IdeaReport.LoanCompletionRatio, MyConvert.Division(report.LoanCompletion, report.Register, 4));
            PsReport.Add(FeedToutiao.IdeaReport.PreLoanCreditCost, MyConvert.Division(report.Cost, report.PreLoanCredit, 4));
            PsReport.Add(FeedToutiao.IdeaReport.LoanCreditCost, MyConvert.Division(report.Cost, report.LoanCredit, 4));
            // For example, 20 registrations, 10 completions and 4 credits give a
            // LoanCompletionRatio of 0.5 and a LoanCreditRatio of 0.4.
            PsReport.Add(FeedToutiao.IdeaReport.LoanCreditRatio, MyConvert.Division(report.LoanCredit, report.LoanCompletion, 4));
            // GamePayCost is computed from GamePayCount, which is itself added as a raw column on
            // the next line.
            PsReport.Add(FeedToutiao.IdeaReport.GamePayCost, MyConvert.Division(report.Cost, report.GamePayCount, 4));
            PsReport.Add(FeedToutiao.IdeaReport.GamePayCount, report.GamePayCount);
            PsReport.Add(FeedToutiao.IdeaReport.WechatLoginCost, MyConvert.Division(report.Cost, report.WechatLoginCount, 4));
            PsReport.Add(FeedToutiao.IdeaReport.AttributionWechatLogin30dCost, MyConvert.Division(report.Cost, report.AttributionWechatLogin30dCount, 4));
            PsReport.Add(FeedToutiao.IdeaReport.WechatFirstPayCount, report.WechatFirstPayCount);
            PsReport.Add(FeedToutiao.IdeaReport.AttributionWechatFirstPay30dCount, report.AttributionWechatFirstPay30dCount);
            PsReport.Add(FeedToutiao.IdeaReport.WechatFirstPayCost, MyConvert.Division(report.Cost, report.WechatFirstPayCount, 4));
            PsReport.Add(FeedToutiao.IdeaReport.AttributionWechatFirstPay30dCost, MyConvert.Division(report.Cost, report.AttributionWechatFirstPay30dCount, 4));
            // Both first-pay ratios divide by the matching login count rather than by Click.
            // WechatFirstPayRatio uses WechatLoginCount, and the 30-day variant uses
            // AttributionWechatLogin30dCount.
            PsReport.Add(FeedToutiao.IdeaReport.WechatFirstPayRatio, MyConvert.Division(report.WechatFirstPayCount, report.WechatLoginCount, 4));
            PsReport.Add(FeedToutiao.IdeaReport.AttributionWechatFirstPay30dRatio, MyConvert.Division(report.AttributionWechatFirstPay30dCount, report.AttributionWechatLogin30dCount, 4));
            PsReport.Add(FeedToutiao.IdeaReport.WechatPayAmount, report.WechatPayAmount);
            PsReport.Add(FeedToutiao.IdeaReport.AttributionWechatPay30dAmount, report.AttributionWechatPay30dAmount);
            // This ROI divides in the opposite direction from the cost columns, with the amount
            // over Cost. An amount of 300 against a cost of 100 gives 3.
            PsReport.Add(FeedToutiao.IdeaReport.AttributionWechatPay30dRoi, MyConvert.Division(report.AttributionWechatPay30dAmount, report.Cost, 4));
            PsReport.Add(FeedToutiao.IdeaReport.PhoneEffective, report.PhoneEffective);
            PsReport.Add(FeedToutiao.IdeaReport.ValidPlayCost, MyConvert.Division(report.Cost, report.ValidPlay, 4));
            // ValidPlayRatio divides by Display, so 400 valid plays on 20000 displays gives 0.02.
            PsReport.Add(FeedToutiao.IdeaReport.ValidPlayRatio, MyConvert.Division(report.ValidPlay, report.Display, 4));
            // WifiPlayRatio and PlayOverRatio both divide by TotalPlay. With 1000 total plays, 300
            // WiFi plays and 400 valid plays, they give 0.3 and 0.4.
            PsReport.Add(FeedToutiao.IdeaReport.WifiPlayRatio, MyConvert.Division(report.WifiPlay, report.TotalPlay, 4));
            PsReport.Add(FeedToutiao.IdeaReport.PlayOverRatio, MyConvert.Division(report.ValidPlay, report.TotalPlay, 4));
            // The remaining card, message and click counters are stored raw, and none of them gets
            // a derived cost or ratio column.
            PsReport.Add(FeedToutiao.IdeaReport.AdvancedCreativeFormSubmit, report.AdvancedCreativeFormSubmit);
            PsReport.Add(FeedToutiao.IdeaReport.CardShow, report.CardShow);
            PsReport.Add(FeedToutiao.IdeaReport.MessageAction, report.MessageAction);
            PsReport.Add(FeedToutiao.IdeaReport.ClickLandingPage, report.ClickLandingPage);
            PsReport.Add(FeedToutiao.IdeaReport.ClickShopwindow, report.ClickShopwindow);
            PsReport.Add(FeedToutiao.IdeaReport.ClickWebsite, report.ClickWebsite);
            PsReport.Add(FeedToutiao.IdeaReport.ClickDownload, report.ClickDownload);
            PsReport.Add(FeedToutiao.IdeaReport.ClickCallDy, report.ClickCallDy);

            // Only the report-row parameters are returned; the idea-list parameters reach the
            // caller solely through outParameters.
            return PsReport.ToArray();
        }
    }
}
