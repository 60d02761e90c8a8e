/*
 * Turns one group report model into the column/value parameters for a row of the group report
 * table. The out array pks gets three equality conditions on account id, group id and group name.
 * The returned array pairs each GroupReport column with one of three things: a raw field copied
 * from the model, a part of the parsed report date, or a metric derived from two model fields
 * through MyConvert.Division. The conditions and the values come back from one call as two
 * separate arrays.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// 头条广告组报表参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] InsertOrUpdateGroupReport(Model.GroupTtReport tc, out Parameter[] pks)
        {
            // The overloaded == on the column objects makes each element a condition Parameter,
            // not a bool. These conditions use GroupList columns, while every value below targets
            // GroupReport columns. Changing which fields identify a group therefore means editing
            // both this array and the matching value entries below.
            pks = new Parameter[] {
            FeedToutiao.GroupList.AccountId == tc.AccountId,
            FeedToutiao.GroupList.GroupId == tc.GroupId,
            FeedToutiao.GroupList.GroupName == tc.GroupName
            };
            // The report date is stored only as the Year, Month, Day and Week parts of the object
            // Tools.GetDate returns. This method never adds tc.Date itself as a column.
            var date = Tools.GetDate(tc.Date);
            // Identity columns are added first, then the date parts, then the counters and derived
            // metrics.
            var parameter = new ParameterArray();
            parameter.Add(FeedToutiao.GroupReport.GroupId, tc.GroupId);
            parameter.Add(FeedToutiao.GroupReport.AccountId, tc.AccountId);
            parameter.Add(FeedToutiao.GroupReport.GroupName, tc.GroupName);
            parameter.Add(FeedToutiao.GroupReport.Year, date.Year);
            parameter.Add(FeedToutiao.GroupReport.Month, date.Month);
            parameter.Add(FeedToutiao.GroupReport.Day, date.Day);
            parameter.Add(FeedToutiao.GroupReport.Week, date.Week);
            // Device and the plain counters from here on are copied from the model unchanged. Only
            // the entries that call MyConvert.Division compute anything.
            parameter.Add(FeedToutiao.GroupReport.Device, tc.Device);
            parameter.Add(FeedToutiao.GroupReport.Display, tc.Display);
            parameter.Add(FeedToutiao.GroupReport.Click, tc.Click);
            parameter.Add(FeedToutiao.GroupReport.Cost, tc.Cost);
            // CTR is clicks per display as a plain fraction, not a percentage: 200 clicks on 20000
            // displays give 0.01. Every derived metric passes the numerator first, the denominator
            // second and 4 as the last argument to MyConvert.Division. Zero denominators are left
            // to that helper.
            parameter.Add(FeedToutiao.GroupReport.CTR, MyConvert.Division(tc.Click, tc.Display, 4));
            // CPC is cost per click: a cost of 50 over 200 clicks gives 0.25.
            parameter.Add(FeedToutiao.GroupReport.CPC, MyConvert.Division(tc.Cost, tc.Click, 4));
            // CPM scales cost by 1000 before dividing by displays: a cost of 50 and 20000 displays
            // give 50000 / 20000 = 2.5.
            parameter.Add(FeedToutiao.GroupReport.CPM, MyConvert.Division(tc.Cost * 1000, tc.Display, 4));
            parameter.Add(FeedToutiao.GroupReport.Conv, tc.Conv);
            // ConvCost is cost per conversion, and ConvRatio on the next line is conversions per
            // click.
            parameter.Add(FeedToutiao.GroupReport.ConvCost, MyConvert.Division(tc.Cost, tc.Conv, 4));
            parameter.Add(FeedToutiao.GroupReport.ConvRatio, MyConvert.Division(tc.Conv, tc.Click, 4));
            parameter.Add(FeedToutiao.GroupReport.DeepConv, tc.DeepConv);
            // The same pair repeats down to the register entries: a cost column as Cost over the
            // counter, and a ratio column as the counter over Click. It covers deep conversions,
            // download starts, finished downloads, installs, actives and registrations.
            parameter.Add(FeedToutiao.GroupReport.DeepConvCost, MyConvert.Division(tc.Cost, tc.DeepConv, 4));
            parameter.Add(FeedToutiao.GroupReport.DeepConvRatio, MyConvert.Division(tc.DeepConv, tc.Click, 4));
            parameter.Add(FeedToutiao.GroupReport.AttributionConvert, tc.AttributionConvert);
            parameter.Add(FeedToutiao.GroupReport.AttributionDeepConvert, tc.AttributionDeepConvert);
            parameter.Add(FeedToutiao.GroupReport.DownloadStart, tc.DownloadStart);
            parameter.Add(FeedToutiao.GroupReport.DownloadStartCost, MyConvert.Division(tc.Cost, tc.DownloadStart, 4));
            parameter.Add(FeedToutiao.GroupReport.DownloadStartRatio, MyConvert.Division(tc.DownloadStart, tc.Click, 4));
            parameter.Add(FeedToutiao.GroupReport.DownloadFinish, tc.DownloadFinish);
            parameter.Add(FeedToutiao.GroupReport.DownloadCost, MyConvert.Division(tc.Cost, tc.DownloadFinish, 4));
            parameter.Add(FeedToutiao.GroupReport.DownloadRatio, MyConvert.Division(tc.DownloadFinish, tc.Click, 4));
            parameter.Add(FeedToutiao.GroupReport.ClickInstall, tc.ClickInstall);
            // The Install column is filled from InstallFinish, and InstallCost and InstallRatio
            // divide by that same field. ClickInstall is stored raw, with no derived column.
            parameter.Add(FeedToutiao.GroupReport.Install, tc.InstallFinish);
            parameter.Add(FeedToutiao.GroupReport.InstallCost, MyConvert.Division(tc.Cost, tc.InstallFinish, 4));
            parameter.Add(FeedToutiao.GroupReport.InstallRatio, MyConvert.Division(tc.InstallFinish, tc.Click, 4));
            parameter.Add(FeedToutiao.GroupReport.Active, tc.Active);
            parameter.Add(FeedToutiao.GroupReport.ActiveCost, MyConvert.Division(tc.Cost, tc.Active, 4));
            parameter.Add(FeedToutiao.GroupReport.ActiveRatio, MyConvert.Division(tc.Active, tc.Click, 4));
            parameter.Add(FeedToutiao.GroupReport.Register, tc.Register);
            parameter.Add(FeedToutiao.GroupReport.RegisterCost, MyConvert.Division(tc.Cost, tc.Register, 4));
            parameter.Add(FeedToutiao.GroupReport.RegisterRatio, MyConvert.Division(tc.Register, tc.Click, 4));
            // From here a long run of counters is copied with no derived column. Their costs and
            // ratios, where any exist, are added further down.
            parameter.Add(FeedToutiao.GroupReport.AttributionNextDayOpenCnt, tc.AttributionNextDayOpenCnt);
            parameter.Add(FeedToutiao.GroupReport.GameAddiction, tc.GameAddiction);
            parameter.Add(FeedToutiao.GroupReport.PayCount, tc.PayCount);
            parameter.Add(FeedToutiao.GroupReport.LoanCompletion, tc.LoanCompletion);
            parameter.Add(FeedToutiao.GroupReport.PreLoanCredit, tc.PreLoanCredit);
            parameter.Add(FeedToutiao.GroupReport.LoanCredit, tc.LoanCredit);
            parameter.Add(FeedToutiao.GroupReport.InAppUv, tc.InAppUv);
            parameter.Add(FeedToutiao.GroupReport.InAppDetailUv, tc.InAppDetailUv);
            parameter.Add(FeedToutiao.GroupReport.InAppCart, tc.InAppCart);
            parameter.Add(FeedToutiao.GroupReport.InAppPay, tc.InAppPay);
            parameter.Add(FeedToutiao.GroupReport.InAppOrder, tc.InAppOrder);
            parameter.Add(FeedToutiao.GroupReport.Phone, tc.Phone);
            parameter.Add(FeedToutiao.GroupReport.Form, tc.Form);
            parameter.Add(FeedToutiao.GroupReport.MapSearch, tc.MapSearch);
            parameter.Add(FeedToutiao.GroupReport.Button, tc.Button);
            parameter.Add(FeedToutiao.GroupReport.View, tc.View);
            parameter.Add(FeedToutiao.GroupReport.Download, tc.Download);
            parameter.Add(FeedToutiao.GroupReport.Qq, tc.Qq);
            parameter.Add(FeedToutiao.GroupReport.Lottery, tc.Lottery);
            parameter.Add(FeedToutiao.GroupReport.Vote, tc.Vote);
            parameter.Add(FeedToutiao.GroupReport.Message, tc.Message);
            parameter.Add(FeedToutiao.GroupReport.Redirect, tc.Redirect);
            parameter.Add(FeedToutiao.GroupReport.Consult, tc.Consult);
            parameter.Add(FeedToutiao.GroupReport.Wechat, tc.Wechat);
            parameter.Add(FeedToutiao.GroupReport.PhoneConfirm, tc.PhoneConfirm);
            parameter.Add(FeedToutiao.GroupReport.PhoneConnect, tc.PhoneConnect);
            parameter.Add(FeedToutiao.GroupReport.ConsultEffective, tc.ConsultEffective);
            parameter.Add(FeedToutiao.GroupReport.Coupon, tc.Coupon);
            parameter.Add(FeedToutiao.GroupReport.CouponSinglePage, tc.CouponSinglePage);
            parameter.Add(FeedToutiao.GroupReport.TotalPlay, tc.TotalPlay);
            parameter.Add(FeedToutiao.GroupReport.ValidPlay, tc.ValidPlay);
            parameter.Add(FeedToutiao.GroupReport.Play25FeedBreak, tc.Play25FeedBreak);
            parameter.Add(FeedToutiao.GroupReport.Play50FeedBreak, tc.Play50FeedBreak);
            parameter.Add(FeedToutiao.GroupReport.Play75FeedBreak, tc.Play75FeedBreak);
            parameter.Add(FeedToutiao.GroupReport.Play100FeedBreak, tc.Play100FeedBreak);
            parameter.Add(FeedToutiao.GroupReport.AveragePlayTimePerPlay, tc.AveragePlayTimePerPlay);
            parameter.Add(FeedToutiao.GroupReport.WifiPlay, tc.WifiPlay);
            parameter.Add(FeedToutiao.GroupReport.PlayDurationSum, tc.PlayDurationSum);
            parameter.Add(FeedToutiao.GroupReport.AdvancedCreativePhoneClick, tc.AdvancedCreativePhoneClick);
            parameter.Add(FeedToutiao.GroupReport.AdvancedCreativeCounselClick, tc.AdvancedCreativeCounselClick);
            parameter.Add(FeedToutiao.GroupReport.AdvancedCreativeFormClick, tc.AdvancedCreativeFormClick);
            parameter.Add(FeedToutiao.GroupReport.AdvancedCreativeCouponAddition, tc.AdvancedCreativeCouponAddition);
            parameter.Add(FeedToutiao.GroupReport.Share, tc.Share);
            parameter.Add(FeedToutiao.GroupReport.Comment, tc.Comment);
            parameter.Add(FeedToutiao.GroupReport.Like, tc.Like);
            parameter.Add(FeedToutiao.GroupReport.Follow, tc.Follow);
            parameter.Add(FeedToutiao.GroupReport.HomeVisited, tc.HomeVisited);
            parameter.Add(FeedToutiao.GroupReport.IesChallengeClick, tc.IesChallengeClick);
            parameter.Add(FeedToutiao.GroupReport.IesMusicClick, tc.IesMusicClick);
            parameter.Add(FeedToutiao.GroupReport.LocationClick, tc.LocationClick);
            parameter.Add(FeedToutiao.GroupReport.Shopping, tc.Shopping);
            // ShoppingRatio multiplies Shopping by 100 before dividing by clicks, unlike CTR or
            // ConvRatio. For 5 shopping events on 200 clicks it gives 500 / 200 = 2.5, where the
            // unscaled form would give 0.025.
            parameter.Add(FeedToutiao.GroupReport.ShoppingCost, MyConvert.Division(tc.Cost, tc.Shopping, 4));
            parameter.Add(FeedToutiao.GroupReport.ShoppingRatio, MyConvert.Division(tc.Shopping * 100, tc.Click, 4));
            // The attribution cost columns divide cost by the attribution counters stored earlier
            // in the array.
            parameter.Add(FeedToutiao.GroupReport.AttributionConvertCost, MyConvert.Division(tc.Cost, tc.AttributionConvert, 4));
            parameter.Add(FeedToutiao.GroupReport.AttributionDeepConvertCost, MyConvert.Division(tc.Cost, tc.AttributionDeepConvert, 4));
            parameter.Add(FeedToutiao.GroupReport.AttributionNextDayOpenCost, MyConvert.Division(tc.Cost, tc.AttributionNextDayOpenCnt, 4));
            // The next-day open ratio uses Active, not Click, as its denominator and is also
            // scaled by 100. For 30 opens over 600 actives it gives 3000 / 600 = 5.
            parameter.Add(FeedToutiao.GroupReport.AttributionNextDayOpenRatio, MyConvert.Division(tc.AttributionNextDayOpenCnt * 100, tc.Active, 4));
            parameter.Add(FeedToutiao.GroupReport.AttributionWechatLogin30dCount, tc.AttributionWechatLogin30dCount);
            parameter.Add(FeedToutiao.GroupReport.WechatLoginCount, tc.WechatLoginCount);
            // LubanLivePayOrderStatCost is taken straight from the model rather than computed from
            // Cost, as is LubanOrderRoi further down.
            parameter.Add(FeedToutiao.GroupReport.LubanLivePayOrderStatCost, tc.LubanLivePayOrderStatCost);
            parameter.Add(FeedToutiao.GroupReport.LubanLivePayOrderCount, tc.LubanLivePayOrderCount);
            parameter.Add(FeedToutiao.GroupReport.LubanLiveClickProductCnt, tc.LubanLiveClickProductCnt);
            parameter.Add(FeedToutiao.GroupReport.LubanLiveSlidecartClickCnt, tc.LubanLiveSlidecartClickCnt);
            parameter.Add(FeedToutiao.GroupReport.LubanLiveGiftAmount, tc.LubanLiveGiftAmount);
            parameter.Add(FeedToutiao.GroupReport.LubanLiveGiftCnt, tc.LubanLiveGiftCnt);
            parameter.Add(FeedToutiao.GroupReport.LubanLiveShareCnt, tc.LubanLiveShareCnt);
            parameter.Add(FeedToutiao.GroupReport.LubanLiveCommentCnt, tc.LubanLiveCommentCnt);
            parameter.Add(FeedToutiao.GroupReport.LiveFansClubJoinCnt, tc.LiveFansClubJoinCnt);
            parameter.Add(FeedToutiao.GroupReport.LubanLiveFollowCnt, tc.LubanLiveFollowCnt);
            parameter.Add(FeedToutiao.GroupReport.LiveWatchOneMinuteCount, tc.LiveWatchOneMinuteCount);
            parameter.Add(FeedToutiao.GroupReport.LubanLiveEnterCnt, tc.LubanLiveEnterCnt);
            parameter.Add(FeedToutiao.GroupReport.LubanOrderRoi, tc.LubanOrderRoi);
            parameter.Add(FeedToutiao.GroupReport.LubanOrderStatAmount, tc.LubanOrderStatAmount);
            parameter.Add(FeedToutiao.GroupReport.LubanOrderCnt, tc.LubanOrderCnt);
            parameter.Add(FeedToutiao.GroupReport.PoiAddressClick, tc.PoiAddressClick);
            parameter.Add(FeedToutiao.GroupReport.PoiCollect, tc.PoiCollect);
            parameter.Add(FeedToutiao.GroupReport.RedirectToShop, tc.RedirectToShop);
            parameter.Add(FeedToutiao.GroupReport.AttributionGamePay7dCount, tc.AttributionGamePay7dCount);
            // The seven-day game pay cost divides cost by the seven-day count stored just above.
            // AttributionActivePay7dPerCount on the next line is copied with no derived value.
            parameter.Add(FeedToutiao.GroupReport.AttributionGamePay7dCost, MyConvert.Division(tc.Cost, tc.AttributionGamePay7dCount, 4));
            parameter.Add(FeedToutiao.GroupReport.AttributionActivePay7dPerCount, tc.AttributionActivePay7dPerCount);
            parameter.Add(FeedToutiao.GroupReport.GameAddictionCost, MyConvert.Division(tc.Cost, tc.GameAddiction, 4));
            // GameAddictionRation and ActivePayRatio use Active as the denominator. ActivePayCost
            // divides cost by PayCount, so the column names and their source fields differ.
            parameter.Add(FeedToutiao.GroupReport.GameAddictionRation, MyConvert.Division(tc.GameAddiction, tc.Active, 4));
            parameter.Add(FeedToutiao.GroupReport.ActivePayCost, MyConvert.Division(tc.Cost, tc.PayCount, 4));
            parameter.Add(FeedToutiao.GroupReport.ActivePayRatio, MyConvert.Division(tc.PayCount, tc.Active, 4));
            parameter.Add(FeedToutiao.GroupReport.LoanCompletionCost, MyConvert.Division(tc.Cost, tc.LoanCompletion, 4));
            // The loan ratios measure each step against the one before it. LoanCompletion is
            // divided by Register, and LoanCredit by LoanCompletion. PreLoanCredit gets a cost
            // column but no ratio.
            parameter.Add(FeedToutiao.GroupReport.LoanCompletionRatio, MyConvert.Division(tc.LoanCompletion, tc.Register, 4));
            parameter.Add(FeedToutiao.GroupReport.PreLoanCreditCost, MyConvert.Division(tc.Cost, tc.PreLoanCredit, 4));
            parameter.Add(FeedToutiao.GroupReport.LoanCreditCost, MyConvert.Division(tc.Cost, tc.LoanCredit, 4));
            parameter.Add(FeedToutiao.GroupReport.LoanCreditRatio, MyConvert.Division(tc.LoanCredit, tc.LoanCompletion, 4));
            // GamePayCost is added before GamePayCount, so entries are not always ordered counter
            // first.
            parameter.Add(FeedToutiao.GroupReport.GamePayCost, MyConvert.Division(tc.Cost, tc.GamePayCount, 4));
            parameter.Add(FeedToutiao.GroupReport.GamePayCount, tc.GamePayCount);
            parameter.Add(FeedToutiao.GroupReport.WechatLoginCost, MyConvert.Division(tc.Cost, tc.WechatLoginCount, 4));
            parameter.Add(FeedToutiao.GroupReport.AttributionWechatLogin30dCost, MyConvert.Division(tc.Cost, tc.AttributionWechatLogin30dCount, 4));
            parameter.Add(FeedToutiao.GroupReport.WechatFirstPayCount, tc.WechatFirstPayCount);
            parameter.Add(FeedToutiao.GroupReport.AttributionWechatFirstPay30dCount, tc.AttributionWechatFirstPay30dCount);
            parameter.Add(FeedToutiao.GroupReport.WechatFirstPayCost, MyConvert.Division(tc.Cost, tc.WechatFirstPayCount, 4));
            parameter.Add(FeedToutiao.GroupReport.AttributionWechatFirstPay30dCost, MyConvert.Division(tc.Cost, tc.AttributionWechatFirstPay30dCount, 4));
            // WechatFirstPayRatio is first payments per WeChat login. Its 30-day attribution
            // counterpart divides by the 30-day attribution login count, not by clicks.
            parameter.Add(FeedToutiao.GroupReport.WechatFirstPayRatio, MyConvert.Division(tc.WechatFirstPayCount, tc.WechatLoginCount, 4));
            parameter.Add(FeedToutiao.GroupReport.AttributionWechatFirstPay30dRatio, MyConvert.Division(tc.AttributionWechatFirstPay30dCount, tc.AttributionWechatLogin30dCount, 4));
            parameter.Add(FeedToutiao.GroupReport.WechatPayAmount, tc.WechatPayAmount);
            parameter.Add(FeedToutiao.GroupReport.AttributionWechatPay30dAmount, tc.AttributionWechatPay30dAmount);
            // This ROI divides the 30-day pay amount by cost, the inverse of the cost columns: an
            // amount of 300 on a cost of 100 gives 3. A zero cost goes to MyConvert.Division like
            // any other zero denominator.
            parameter.Add(FeedToutiao.GroupReport.AttributionWechatPay30dRoi, MyConvert.Division(tc.AttributionWechatPay30dAmount, tc.Cost, 4));
            parameter.Add(FeedToutiao.GroupReport.PhoneEffective, tc.PhoneEffective);
            // ValidPlayCost is cost per valid play, while ValidPlayRatio on the next line measures
            // valid plays against displays.
            parameter.Add(FeedToutiao.GroupReport.ValidPlayCost, MyConvert.Division(tc.Cost, tc.ValidPlay, 4));
            parameter.Add(FeedToutiao.GroupReport.ValidPlayRatio, MyConvert.Division(tc.ValidPlay, tc.Display, 4));
            // WifiPlayRatio and PlayOverRatio both divide by TotalPlay. PlayOverRatio has the same
            // numerator as ValidPlayRatio, ValidPlay, but a different denominator. For 80 valid
            // plays, 200 total plays and 1000 displays it gives 0.4, while ValidPlayRatio gives
            // 0.08.
            parameter.Add(FeedToutiao.GroupReport.WifiPlayRatio, MyConvert.Division(tc.WifiPlay, tc.TotalPlay, 4));
            parameter.Add(FeedToutiao.GroupReport.PlayOverRatio, MyConvert.Division(tc.ValidPlay, tc.TotalPlay, 4));
            // The remaining creative and click counters are copied raw, with no derived metric.
            parameter.Add(FeedToutiao.GroupReport.AdvancedCreativeFormSubmit, tc.AdvancedCreativeFormSubmit);
            parameter.Add(FeedToutiao.GroupReport.CardShow, tc.CardShow);
            parameter.Add(FeedToutiao.GroupReport.MessageAction, tc.MessageAction);
            parameter.Add(FeedToutiao.GroupReport.ClickLandingPage, tc.ClickLandingPage);
            parameter.Add(FeedToutiao.GroupReport.ClickShopwindow, tc.ClickShopwindow);
            parameter.Add(FeedToutiao.GroupReport.ClickWebsite, tc.ClickWebsite);
            parameter.Add(FeedToutiao.GroupReport.ClickDownload, tc.ClickDownload);
            parameter.Add(FeedToutiao.GroupReport.ClickCallDy, tc.ClickCallDy);
            // Returns the collected column/value pairs as a Parameter array. The pks conditions
            // were already assigned at the top of the method.
            return parameter.ToArray();
        }
    }
}
