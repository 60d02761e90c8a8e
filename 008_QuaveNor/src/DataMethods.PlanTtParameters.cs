/*
 * Turns one PlanTtReport model into two sets of database parameters, one for the plan list columns
 * (group id, plan id, plan name) and one for the daily plan report row. The plan list set goes
 * back through the out argument and the report set is the return value, so one call gives the
 * caller both. The report set copies the raw counters from the model, splits the record's date
 * into year, month, day and week values, and derives cost, ratio and return values by dividing one
 * counter by another with MyConvert.Division. The method reads only the model and the flag and
 * keeps no state of its own.
 */
using System.Linq;
using System.Web;
using System.Runtime.CompilerServices;

using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using QuaveNor.Common;

namespace QuaveNor
{
    /// <summary>
    /// 数据操作方法类
    /// </summary>
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// 计划实体
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private Parameter[] GetPlanTtReportParameters(PlanTtReport m, out Parameter[] ps, bool isIgnorePlanName = false)
        {
            // The plan list set holds only three entries, and each one takes the isIgnorePlanName
            // argument as its third element; what that flag changes is decided by ParameterArray
            // when it handles the entry. The default is false, so callers that pass nothing get
            // false on all three entries. PlanId appears here and again in the report set below,
            // and it is the only model value the two sets share.
            ParameterArray params2 = new ParameterArray()
            {
                { FeedToutiao.PlanList.GroupId, m.GroupId, isIgnorePlanName },
                { FeedToutiao.PlanList.PlanId, m.PlanId, isIgnorePlanName },
                { FeedToutiao.PlanList.PlanName, m.PlanName, isIgnorePlanName }
            };
            // The out array is assigned before any other work, as C# requires for an out parameter
            // on every path that returns. Because of this, a caller still holds the plan list
            // parameters even if something later in the method throws, for example while the date
            // is converted or the report entries are built.
            ps = params2.ToArray();

            // The single Date value of the model is converted once by Tools.GetDate, and its Year,
            // Month, Day and Week parts become four separate report columns. The model's own date
            // value is not stored in the report set; only these four parts are.
            MDate mDate = Tools.GetDate(m.Date);

            // Counters are copied as they stand. Derived values are computed as the entries are
            // built, always with four as the last argument to MyConvert.Division, and a zero
            // denominator is left to that method. Cost per action is Cost divided by the action
            // count, so a Cost of 20 with 4 conversions gives a ConvCost of 5. CPM scales the cost
            // first: a Cost of 20 over 1000 displays becomes 20000 / 1000, which is 20. CTR is
            // Click over Display, so 50 clicks on 1000 displays gives 0.05. The Install column
            // takes the model's InstallFinish value, and LubanLivePayOrderStatCost is copied from
            // the model, not computed here.
            ParameterArray params1 = new ParameterArray()
            {
                { FeedToutiao.PlanReport.PlanId, m.PlanId },
                { FeedToutiao.PlanReport.Year, mDate.Year },
                { FeedToutiao.PlanReport.Month, mDate.Month },
                { FeedToutiao.PlanReport.Day, mDate.Day },
                { FeedToutiao.PlanReport.Week, mDate.Week },
                { FeedToutiao.PlanReport.Device, m.Device },
                { FeedToutiao.PlanReport.Display, m.Display },
                { FeedToutiao.PlanReport.Click, m.Click },
                { FeedToutiao.PlanReport.Cost, m.Cost },

                { FeedToutiao.PlanReport.CTR, MyConvert.Division(m.Click, m.Display, 4) },
                { FeedToutiao.PlanReport.CPC, MyConvert.Division(m.Cost, m.Click, 4) },
                { FeedToutiao.PlanReport.CPM, MyConvert.Division(m.Cost * 1000, m.Display, 4) },

                { FeedToutiao.PlanReport.Conv, m.Conv },
                { FeedToutiao.PlanReport.ConvCost, MyConvert.Division(m.Cost, m.Conv, 4) },
                { FeedToutiao.PlanReport.ConvRatio, MyConvert.Division(m.Conv, m.Click, 4) },

                #region -- Add 今日头条转化数据

                { FeedToutiao.PlanReport.DeepConv, m.DeepConv },
                { FeedToutiao.PlanReport.DeepConvCost, MyConvert.Division(m.Cost, m.DeepConv, 4) },
                { FeedToutiao.PlanReport.DeepConvRatio, MyConvert.Division(m.DeepConv, m.Click, 4) },

                { FeedToutiao.PlanReport.AttributionConvert, m.AttributionConvert },
                { FeedToutiao.PlanReport.AttributionDeepConvert, m.AttributionDeepConvert },

                { FeedToutiao.PlanReport.DownloadStart, m.DownloadStart },
                { FeedToutiao.PlanReport.DownloadStartCost, MyConvert.Division(m.Cost, m.DownloadStart, 4) },
                { FeedToutiao.PlanReport.DownloadStartRatio, MyConvert.Division(m.DownloadStart, m.Click, 4) },

                { FeedToutiao.PlanReport.DownloadFinish, m.DownloadFinish },
                { FeedToutiao.PlanReport.DownloadCost, MyConvert.Division(m.Cost, m.DownloadFinish, 4) },
                { FeedToutiao.PlanReport.DownloadRatio, MyConvert.Division(m.DownloadFinish, m.Click, 4) },

                { FeedToutiao.PlanReport.ClickInstall, m.ClickInstall },
                { FeedToutiao.PlanReport.Install, m.InstallFinish },
                { FeedToutiao.PlanReport.InstallCost, MyConvert.Division(m.Cost, m.InstallFinish, 4) },
                { FeedToutiao.PlanReport.InstallRatio, MyConvert.Division(m.InstallFinish, m.Click, 4) },

                { FeedToutiao.PlanReport.Active, m.Active },
                { FeedToutiao.PlanReport.ActiveCost, MyConvert.Division(m.Cost, m.Active, 4) },
                { FeedToutiao.PlanReport.ActiveRatio, MyConvert.Division(m.Active, m.Click, 4) },

                { FeedToutiao.PlanReport.Register, m.Register },
                { FeedToutiao.PlanReport.RegisterCost, MyConvert.Division(m.Cost, m.Register, 4) },
                { FeedToutiao.PlanReport.RegisterRatio, MyConvert.Division(m.Register, m.Click, 4) },

                { FeedToutiao.PlanReport.AttributionNextDayOpenCnt, m.AttributionNextDayOpenCnt },

                { FeedToutiao.PlanReport.GameAddiction, m.GameAddiction },
                { FeedToutiao.PlanReport.PayCount, m.PayCount },
                { FeedToutiao.PlanReport.LoanCompletion, m.LoanCompletion },
                { FeedToutiao.PlanReport.PreLoanCredit, m.PreLoanCredit },
                { FeedToutiao.PlanReport.LoanCredit, m.LoanCredit },
                { FeedToutiao.PlanReport.InAppUv, m.InAppUv },
                { FeedToutiao.PlanReport.InAppDetailUv, m.InAppDetailUv },
                { FeedToutiao.PlanReport.InAppCart, m.InAppCart },
                { FeedToutiao.PlanReport.InAppPay, m.InAppPay },
                { FeedToutiao.PlanReport.InAppOrder, m.InAppOrder },
                { FeedToutiao.PlanReport.Phone, m.Phone },
                { FeedToutiao.PlanReport.Form, m.Form },
                { FeedToutiao.PlanReport.MapSearch, m.MapSearch },
                { FeedToutiao.PlanReport.Button, m.Button },
                { FeedToutiao.PlanReport.View, m.View },
                { FeedToutiao.PlanReport.Download, m.Download },
                { FeedToutiao.PlanReport.Qq, m.Qq },
                { FeedToutiao.PlanReport.Lottery, m.Lottery },
                { FeedToutiao.PlanReport.Vote, m.Vote },
                { FeedToutiao.PlanReport.Message, m.Message },
                { FeedToutiao.PlanReport.Redirect, m.Redirect },
                { FeedToutiao.PlanReport.Consult, m.Consult },
                { FeedToutiao.PlanReport.Wechat, m.Wechat },
                { FeedToutiao.PlanReport.PhoneConfirm, m.PhoneConfirm },
                { FeedToutiao.PlanReport.PhoneConnect, m.PhoneConnect },
                { FeedToutiao.PlanReport.ConsultEffective, m.ConsultEffective },
                { FeedToutiao.PlanReport.Coupon, m.Coupon },
                { FeedToutiao.PlanReport.CouponSinglePage, m.CouponSinglePage },
                { FeedToutiao.PlanReport.TotalPlay, m.TotalPlay },
                { FeedToutiao.PlanReport.ValidPlay, m.ValidPlay },
                { FeedToutiao.PlanReport.Play25FeedBreak, m.Play25FeedBreak },
                { FeedToutiao.PlanReport.Play50FeedBreak, m.Play50FeedBreak },
                { FeedToutiao.PlanReport.Play75FeedBreak, m.Play75FeedBreak },
                { FeedToutiao.PlanReport.Play100FeedBreak, m.Play100FeedBreak },
                { FeedToutiao.PlanReport.AveragePlayTimePerPlay, m.AveragePlayTimePerPlay },
                { FeedToutiao.PlanReport.WifiPlay, m.WifiPlay },
                { FeedToutiao.PlanReport.PlayDurationSum, m.PlayDurationSum },
                { FeedToutiao.PlanReport.AdvancedCreativePhoneClick, m.AdvancedCreativePhoneClick },
                { FeedToutiao.PlanReport.AdvancedCreativeCounselClick, m.AdvancedCreativeCounselClick },
                { FeedToutiao.PlanReport.AdvancedCreativeFormClick, m.AdvancedCreativeFormClick },
                { FeedToutiao.PlanReport.AdvancedCreativeCouponAddition, m.AdvancedCreativeCouponAddition },
                { FeedToutiao.PlanReport.Share, m.Share },
                { FeedToutiao.PlanReport.Comment, m.Comment },
                { FeedToutiao.PlanReport.Like, m.Like },
                { FeedToutiao.PlanReport.Follow, m.Follow },
                { FeedToutiao.PlanReport.HomeVisited, m.HomeVisited },
                { FeedToutiao.PlanReport.IesChallengeClick, m.IesChallengeClick },
                { FeedToutiao.PlanReport.IesMusicClick, m.IesMusicClick },
                { FeedToutiao.PlanReport.LocationClick, m.LocationClick },
                { FeedToutiao.PlanReport.Shopping, m.Shopping },
                { FeedToutiao.PlanReport.ShoppingCost, MyConvert.Division(m.Cost, m.Shopping, 4) },
                { FeedToutiao.PlanReport.ShoppingRatio, MyConvert.Division(m.Shopping * 100, m.Click, 4) },
                { FeedToutiao.PlanReport.AttributionConvertCost, MyConvert.Division(m.Cost, m.AttributionConvert, 4) },
                { FeedToutiao.PlanReport.AttributionDeepConvertCost, MyConvert.Division(m.Cost, m.AttributionDeepConvert, 4) },
                { FeedToutiao.PlanReport.AttributionNextDayOpenCost, MyConvert.Division(m.Cost, m.AttributionNextDayOpenCnt, 4) },
                { FeedToutiao.PlanReport.AttributionNextDayOpenRatio, MyConvert.Division(m.AttributionNextDayOpenCnt * 100, m.Active, 4) },

                { FeedToutiao.PlanReport.AttributionWechatLogin30dCount, m.AttributionWechatLogin30dCount },
                { FeedToutiao.PlanReport.WechatLoginCount, m.WechatLoginCount },
                { FeedToutiao.PlanReport.LubanLivePayOrderStatCost, m.LubanLivePayOrderStatCost },
                { FeedToutiao.PlanReport.LubanLivePayOrderCount, m.LubanLivePayOrderCount },
                { FeedToutiao.PlanReport.LubanLiveClickProductCnt, m.LubanLiveClickProductCnt },
                { FeedToutiao.PlanReport.LubanLiveSlidecartClickCnt, m.LubanLiveSlidecartClickCnt },
                { FeedToutiao.PlanReport.LubanLiveGiftAmount, m.LubanLiveGiftAmount },
                { FeedToutiao.PlanReport.LubanLiveGiftCnt, m.LubanLiveGiftCnt },
                { FeedToutiao.PlanReport.LubanLiveShareCnt, m.LubanLiveShareCnt },
                { FeedToutiao.PlanReport.LubanLiveCommentCnt, m.LubanLiveCommentCnt },
                { FeedToutiao.PlanReport.LiveFansClubJoinCnt, m.LiveFansClubJoinCnt },
                { FeedToutiao.PlanReport.LubanLiveFollowCnt, m.LubanLiveFollowCnt },
                { FeedToutiao.PlanReport.LiveWatchOneMinuteCount, m.LiveWatchOneMinuteCount },
                { FeedToutiao.PlanReport.LubanLiveEnterCnt, m.LubanLiveEnterCnt },
                { FeedToutiao.PlanReport.LubanOrderRoi, m.LubanOrderRoi },
                { FeedToutiao.PlanReport.LubanOrderStatAmount, m.LubanOrderStatAmount },
                { FeedToutiao.PlanReport.LubanOrderCnt, m.LubanOrderCnt },
                { FeedToutiao.PlanReport.PoiAddressClick, m.PoiAddressClick },
                { FeedToutiao.PlanReport.PoiCollect, m.PoiCollect },
                { FeedToutiao.PlanReport.RedirectToShop, m.RedirectToShop },
                { FeedToutiao.PlanReport.AttributionGamePay7dCount, m.AttributionGamePay7dCount },
                { FeedToutiao.PlanReport.AttributionGamePay7dCost, MyConvert.Division(m.Cost, m.AttributionGamePay7dCount, 4) },

                { FeedToutiao.PlanReport.AttributionActivePay7dPerCount, m.AttributionActivePay7dPerCount },

                { FeedToutiao.PlanReport.GameAddictionCost, MyConvert.Division(m.Cost, m.GameAddiction, 4) },
                { FeedToutiao.PlanReport.GameAddictionRation, MyConvert.Division(m.GameAddiction, m.Active, 4) },

                { FeedToutiao.PlanReport.ActivePayCost, MyConvert.Division(m.Cost, m.PayCount, 4) },
                { FeedToutiao.PlanReport.ActivePayRatio, MyConvert.Division(m.PayCount, m.Active, 4) },

                { FeedToutiao.PlanReport.LoanCompletionCost, MyConvert.Division(m.Cost, m.LoanCompletion, 4) },
                { FeedToutiao.PlanReport.LoanCompletionRatio, MyConvert.Division(m.LoanCompletion, m.Register, 4) },

                { FeedToutiao.PlanReport.PreLoanCreditCost, MyConvert.Division(m.Cost, m.PreLoanCredit, 4) },

                { FeedToutiao.PlanReport.LoanCreditCost, MyConvert.Division(m.Cost, m.LoanCredit, 4) },
                { FeedToutiao.PlanReport.LoanCreditRatio, MyConvert.Division(m.LoanCredit, m.LoanCompletion, 4) },

                { FeedToutiao.PlanReport.GamePayCost, MyConvert.Division(m.Cost, m.GamePayCount, 4) },
                { FeedToutiao.PlanReport.GamePayCount, m.GamePayCount },

                { FeedToutiao.PlanReport.WechatLoginCost, MyConvert.Division(m.Cost, m.WechatLoginCount, 4) },
                { FeedToutiao.PlanReport.AttributionWechatLogin30dCost, MyConvert.Division(m.Cost, m.AttributionWechatLogin30dCount, 4) },

                { FeedToutiao.PlanReport.WechatFirstPayCount, m.WechatFirstPayCount },
                { FeedToutiao.PlanReport.AttributionWechatFirstPay30dCount, m.AttributionWechatFirstPay30dCount },

                { FeedToutiao.PlanReport.WechatFirstPayCost, MyConvert.Division(m.Cost, m.WechatFirstPayCount, 4) },
                { FeedToutiao.PlanReport.AttributionWechatFirstPay30dCost, MyConvert.Division(m.Cost, m.AttributionWechatFirstPay30dCount, 4) },

                { FeedToutiao.PlanReport.WechatFirstPayRatio, MyConvert.Division(m.WechatFirstPayCount, m.WechatLoginCount, 4) },
                { FeedToutiao.PlanReport.AttributionWechatFirstPay30dRatio, MyConvert.Division(m.AttributionWechatFirstPay30dCount, m.AttributionWechatLogin30dCount, 4) },

                { FeedToutiao.PlanReport.WechatPayAmount, m.WechatPayAmount },
                { FeedToutiao.PlanReport.AttributionWechatPay30dAmount, m.AttributionWechatPay30dAmount },

                { FeedToutiao.PlanReport.AttributionWechatPay30dRoi, MyConvert.Division(m.AttributionWechatPay30dAmount, m.Cost, 4) },

                { FeedToutiao.PlanReport.PhoneEffective, m.PhoneEffective },

                { FeedToutiao.PlanReport.ValidPlayCost, MyConvert.Division(m.Cost, m.ValidPlay, 4) },
                { FeedToutiao.PlanReport.ValidPlayRatio, MyConvert.Division(m.ValidPlay, m.Display, 4) },
                { FeedToutiao.PlanReport.WifiPlayRatio, MyConvert.Division(m.WifiPlay, m.TotalPlay, 4) },
                { FeedToutiao.PlanReport.PlayOverRatio, MyConvert.Division(m.ValidPlay, m.TotalPlay, 4) },

                { FeedToutiao.PlanReport.AdvancedCreativeFormSubmit, m.AdvancedCreativeFormSubmit },

                { FeedToutiao.PlanReport.CardShow, m.CardShow },
                { FeedToutiao.PlanReport.MessageAction, m.MessageAction },
                { FeedToutiao.PlanReport.ClickLandingPage, m.ClickLandingPage },
                { FeedToutiao.PlanReport.ClickShopwindow, m.ClickShopwindow },
                { FeedToutiao.PlanReport.ClickWebsite, m.ClickWebsite },
                { FeedToutiao.PlanReport.ClickDownload, m.ClickDownload },
                { FeedToutiao.PlanReport.ClickCallDy, m.ClickCallDy },

                #endregion
            };

            // The ratios in the report set use different bases. Most divide by Click, but
            // GameAddictionRation, ActivePayRatio and AttributionNextDayOpenRatio divide by
            // Active, LoanCompletionRatio divides by Register, LoanCreditRatio by LoanCompletion,
            // WechatFirstPayRatio by WechatLoginCount, the 30-day first pay ratio by the 30-day
            // login count, ValidPlayRatio by Display, and WifiPlayRatio and PlayOverRatio by
            // TotalPlay. ShoppingRatio and AttributionNextDayOpenRatio multiply the numerator by
            // 100 first, so 5 shopping actions on 200 clicks gives 2.5, while ConvRatio for the
            // same numbers gives 0.025. AttributionWechatPay30dRoi divides the amount by Cost,
            // which is the reverse of the cost columns.
            return params1.ToArray();
        }
    }
}
