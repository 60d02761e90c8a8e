/*
 * Converts one Toutiao search-word report record into two column-to-value sets. A small key set
 * holds the plan, group, word, query and bid word, and goes back to the caller through the out
 * parameter. A large metric set is the return value. The metric set copies the record's counts,
 * splits its date into year, month, day and week parts, and adds cost and ratio columns that
 * CalHelper computes from pairs of the record's counts. Both sets are built new on every call from
 * the single record passed in.
 */
using System.Runtime.CompilerServices;
using TouTiaoModel = QuaveNor.Toutiao.Model;


namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 头条广告接口
    /// </summary>
    public partial class DataMethods
    {

        /// <summary>
        /// NoInlining makes the JIT keep this large method as its own frame instead of folding it
        /// into callers, so it shows up by name in stack traces and profiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray GetSearchwordReportParameterArray(TouTiaoModel.SearchwordReport searchwordReport,out ParameterArray KeyParameterArray)
        {
            // Key columns that identify the row. A PlanId or GroupId of 0 is stored as null, so 0
            // becomes null while 8812 stays 8812. The (long?) cast gives both branches of the
            // conditional the same nullable type. WordId, Query and Bidword are copied unchanged,
            // and WordId takes its value from the record's BidwordId property.
            var columnArray = new ParameterArray
            {
                { TouTiao.SearchwordList.PlanId, searchwordReport.PlanId==0?(long?)null:searchwordReport.PlanId},
                { TouTiao.SearchwordList.GroupId, searchwordReport.GroupId==0?(long?)null:searchwordReport.GroupId},
                { TouTiao.SearchwordList.WordId,searchwordReport.BidwordId },
                { TouTiao.SearchwordList.Query, searchwordReport.Query},
                { TouTiao.SearchwordList.Bidword, searchwordReport.Bidword}
            };
            // The out parameter must be assigned before the method returns. It receives the key
            // set built above, so callers get the identifying columns separately from the metric
            // columns returned below.
            KeyParameterArray = columnArray;
            // The report date is turned into a value whose Year, Month, Day and Week members fill
            // four separate columns below. This call comes before the metric set because that
            // set's initializer reads these members.
            var objDateTime = Tools.GetDate(searchwordReport.Date);

            // Metric columns. PlanId is written raw here, so 0 stays 0, and GroupId is left out.
            // Install takes its value from InstallFinish. Every CalHelper call passes 4 as its
            // last argument. Cost columns pass Cost and a count, for example CPC gets (Cost,
            // Click). CPM scales Cost first: Cost 50 with Display 20000 gives (50000, 20000).
            // Ratios use GetExcepts against Click, Display, Active, Register or TotalPlay.
            // ShoppingRatio and AttributionNextDayOpenRatio instead multiply by 100 and call
            // GetExcept, and AttributionWechatPay30dRoi passes the amount before Cost. Zero counts
            // reach CalHelper unchanged.
            var parameterArray = new ParameterArray
            {                
                { TouTiao.SearchwordReport.PlanId, searchwordReport.PlanId},
                { TouTiao.SearchwordReport.WordId,searchwordReport.BidwordId },
                { TouTiao.SearchwordReport.Query, searchwordReport.Query},
                { TouTiao.SearchwordReport.Bidword, searchwordReport.Bidword},
                { TouTiao.SearchwordReport.Year, objDateTime.Year},
                { TouTiao.SearchwordReport.Month, objDateTime.Month},
                { TouTiao.SearchwordReport.Day, objDateTime.Day},
                { TouTiao.SearchwordReport.Week, objDateTime.Week},
                { TouTiao.SearchwordReport.Device, searchwordReport.Device},
                { TouTiao.SearchwordReport.Display, searchwordReport.Display},
                { TouTiao.SearchwordReport.Click, searchwordReport.Click},
                { TouTiao.SearchwordReport.Cost, searchwordReport.Cost},
                { TouTiao.SearchwordReport.CTR,CalHelper.GetExcepts(searchwordReport.Click,searchwordReport.Display,4)},
                { TouTiao.SearchwordReport.CPC, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.Click, 4) },
                { TouTiao.SearchwordReport.CPM, CalHelper.GetExcept(searchwordReport.Cost*1000, searchwordReport.Display, 4) },
                { TouTiao.SearchwordReport.Conv,searchwordReport.Conv},
                { TouTiao.SearchwordReport.ConvCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.Conv, 4) },
                { TouTiao.SearchwordReport.ConvRatio, CalHelper.GetExcepts(searchwordReport.Conv,searchwordReport.Click, 4) },
                { TouTiao.SearchwordReport.DeepConv,searchwordReport.DeepConv},
                { TouTiao.SearchwordReport.DeepConvCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.DeepConv, 4) },
                { TouTiao.SearchwordReport.DeepConvRatio, CalHelper.GetExcepts(searchwordReport.DeepConv,searchwordReport.Click, 4) },
                { TouTiao.SearchwordReport.AttributionConvert,searchwordReport.AttributionConvert},
                { TouTiao.SearchwordReport.AttributionDeepConvert,searchwordReport.AttributionDeepConvert},
                { TouTiao.SearchwordReport.DownloadStart,searchwordReport.DownloadStart},
                { TouTiao.SearchwordReport.DownloadStartCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.DownloadStart, 4) },
                { TouTiao.SearchwordReport.DownloadStartRatio, CalHelper.GetExcepts(searchwordReport.DownloadStart,searchwordReport.Click, 4) },
                { TouTiao.SearchwordReport.DownloadFinish,searchwordReport.DownloadFinish},
                { TouTiao.SearchwordReport.DownloadCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.DownloadFinish, 4)},
                { TouTiao.SearchwordReport.DownloadRatio, CalHelper.GetExcepts(searchwordReport.DownloadFinish,searchwordReport.Click, 4) },
                { TouTiao.SearchwordReport.ClickInstall,searchwordReport.ClickInstall},
                { TouTiao.SearchwordReport.Install,searchwordReport.InstallFinish},
                { TouTiao.SearchwordReport.InstallCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.InstallFinish, 4)},
                { TouTiao.SearchwordReport.InstallRatio, CalHelper.GetExcepts(searchwordReport.InstallFinish,searchwordReport.Click, 4) },
                { TouTiao.SearchwordReport.Active,searchwordReport.Active},
                { TouTiao.SearchwordReport.ActiveCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.Active, 4)},
                { TouTiao.SearchwordReport.ActiveRatio, CalHelper.GetExcepts(searchwordReport.Active,searchwordReport.Click, 4) },
                { TouTiao.SearchwordReport.Register,searchwordReport.Register},
                { TouTiao.SearchwordReport.RegisterCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.Register, 4)},
                { TouTiao.SearchwordReport.RegisterRatio, CalHelper.GetExcepts(searchwordReport.Register,searchwordReport.Click, 4) },
                { TouTiao.SearchwordReport.AttributionNextDayOpenCnt,searchwordReport.AttributionNextDayOpenCnt},
                { TouTiao.SearchwordReport.GameAddiction,searchwordReport.GameAddiction},
                { TouTiao.SearchwordReport.PayCount,searchwordReport.PayCount},
                { TouTiao.SearchwordReport.LoanCompletion,searchwordReport.LoanCompletion},
                { TouTiao.SearchwordReport.PreLoanCredit,searchwordReport.PreLoanCredit},
                { TouTiao.SearchwordReport.LoanCredit,searchwordReport.LoanCredit},
                { TouTiao.SearchwordReport.InAppUv,searchwordReport.InAppUv},
                { TouTiao.SearchwordReport.InAppDetailUv,searchwordReport.InAppDetailUv},
                { TouTiao.SearchwordReport.InAppCart,searchwordReport.InAppCart},
                { TouTiao.SearchwordReport.InAppPay,searchwordReport.InAppPay},
                { TouTiao.SearchwordReport.InAppOrder,searchwordReport.InAppOrder},
                { TouTiao.SearchwordReport.Phone,searchwordReport.Phone},
                { TouTiao.SearchwordReport.Form,searchwordReport.Form},
                { TouTiao.SearchwordReport.MapSearch,searchwordReport.MapSearch},
                { TouTiao.SearchwordReport.Button,searchwordReport.Button},
                { TouTiao.SearchwordReport.View,searchwordReport.View},
                { TouTiao.SearchwordReport.Download,searchwordReport.Download},
                { TouTiao.SearchwordReport.Qq,searchwordReport.Qq},
                { TouTiao.SearchwordReport.Lottery,searchwordReport.Lottery},
                { TouTiao.SearchwordReport.Vote,searchwordReport.Vote},
                { TouTiao.SearchwordReport.Message,searchwordReport.Message},
                { TouTiao.SearchwordReport.Redirect,searchwordReport.Redirect},
                { TouTiao.SearchwordReport.Consult,searchwordReport.Consult},
                { TouTiao.SearchwordReport.Wechat,searchwordReport.Wechat},
                { TouTiao.SearchwordReport.PhoneConfirm,searchwordReport.PhoneConfirm},
                { TouTiao.SearchwordReport.PhoneConnect,searchwordReport.PhoneConnect},
                { TouTiao.SearchwordReport.ConsultEffective,searchwordReport.ConsultEffective},
                { TouTiao.SearchwordReport.Coupon,searchwordReport.Coupon},
                { TouTiao.SearchwordReport.CouponSinglePage,searchwordReport.CouponSinglePage},
                { TouTiao.SearchwordReport.TotalPlay,searchwordReport.TotalPlay},
                { TouTiao.SearchwordReport.ValidPlay,searchwordReport.ValidPlay},
                { TouTiao.SearchwordReport.Play25FeedBreak,searchwordReport.Play25FeedBreak},
                { TouTiao.SearchwordReport.Play50FeedBreak,searchwordReport.Play50FeedBreak},
                { TouTiao.SearchwordReport.Play75FeedBreak,searchwordReport.Play75FeedBreak},
                { TouTiao.SearchwordReport.Play100FeedBreak,searchwordReport.Play100FeedBreak},
                { TouTiao.SearchwordReport.AveragePlayTimePerPlay,searchwordReport.AveragePlayTimePerPlay},
                { TouTiao.SearchwordReport.WifiPlay,searchwordReport.WifiPlay},
                { TouTiao.SearchwordReport.PlayDurationSum,searchwordReport.PlayDurationSum},
                { TouTiao.SearchwordReport.AdvancedCreativePhoneClick,searchwordReport.AdvancedCreativePhoneClick},
                { TouTiao.SearchwordReport.AdvancedCreativeCounselClick,searchwordReport.AdvancedCreativeCounselClick},
                { TouTiao.SearchwordReport.AdvancedCreativeFormClick,searchwordReport.AdvancedCreativeFormClick},
                { TouTiao.SearchwordReport.AdvancedCreativeCouponAddition,searchwordReport.AdvancedCreativeCouponAddition},
                { TouTiao.SearchwordReport.Share,searchwordReport.Share},
                { TouTiao.SearchwordReport.Comment,searchwordReport.Comment},
                { TouTiao.SearchwordReport.Like,searchwordReport.Like},
                { TouTiao.SearchwordReport.Follow,searchwordReport.Follow},
                { TouTiao.SearchwordReport.HomeVisited,searchwordReport.HomeVisited},
                { TouTiao.SearchwordReport.IesChallengeClick,searchwordReport.IesChallengeClick},
                { TouTiao.SearchwordReport.IesMusicClick,searchwordReport.IesMusicClick},
                { TouTiao.SearchwordReport.LocationClick,searchwordReport.LocationClick},
                { TouTiao.SearchwordReport.Shopping,searchwordReport.Shopping},
                { TouTiao.SearchwordReport.ShoppingCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.Shopping, 4) },
                { TouTiao.SearchwordReport.ShoppingRatio, CalHelper.GetExcept(searchwordReport.Shopping*100,searchwordReport.Click, 4) },
                { TouTiao.SearchwordReport.AttributionConvertCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.AttributionConvert, 4)},
                { TouTiao.SearchwordReport.AttributionDeepConvertCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.AttributionDeepConvert, 4)},
                { TouTiao.SearchwordReport.AttributionNextDayOpenCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.AttributionNextDayOpenCnt, 4)},
                { TouTiao.SearchwordReport.AttributionNextDayOpenRatio, CalHelper.GetExcept(searchwordReport.AttributionNextDayOpenCnt*100, searchwordReport.Active, 4) },
                { TouTiao.SearchwordReport.AttributionWechatLogin30dCount,searchwordReport.AttributionWechatLogin30dCount},
                { TouTiao.SearchwordReport.WechatLoginCount,searchwordReport.WechatLoginCount},
                { TouTiao.SearchwordReport.LubanLivePayOrderStatCost,searchwordReport.LubanLivePayOrderStatCost},
                { TouTiao.SearchwordReport.LubanLivePayOrderCount,searchwordReport.LubanLivePayOrderCount},
                { TouTiao.SearchwordReport.LubanLiveClickProductCnt,searchwordReport.LubanLiveClickProductCnt},
                { TouTiao.SearchwordReport.LubanLiveSlidecartClickCnt,searchwordReport.LubanLiveSlidecartClickCnt},
                { TouTiao.SearchwordReport.LubanLiveGiftAmount,searchwordReport.LubanLiveGiftAmount},
                { TouTiao.SearchwordReport.LubanLiveGiftCnt,searchwordReport.LubanLiveGiftCnt},
                { TouTiao.SearchwordReport.LubanLiveShareCnt,searchwordReport.LubanLiveShareCnt},
                { TouTiao.SearchwordReport.LubanLiveCommentCnt,searchwordReport.LubanLiveCommentCnt},
                { TouTiao.SearchwordReport.LiveFansClubJoinCnt,searchwordReport.LiveFansClubJoinCnt},
                { TouTiao.SearchwordReport.LubanLiveFollowCnt,searchwordReport.LubanLiveFollowCnt},
                { TouTiao.SearchwordReport.LiveWatchOneMinuteCount,searchwordReport.LiveWatchOneMinuteCount},
                { TouTiao.SearchwordReport.LubanLiveEnterCnt,searchwordReport.LubanLiveEnterCnt},
                { TouTiao.SearchwordReport.LubanOrderRoi,searchwordReport.LubanOrderRoi},
                { TouTiao.SearchwordReport.LubanOrderStatAmount,searchwordReport.LubanOrderStatAmount},
                { TouTiao.SearchwordReport.LubanOrderCnt,searchwordReport.LubanOrderCnt},
                { TouTiao.SearchwordReport.PoiAddressClick,searchwordReport.PoiAddressClick},
                { TouTiao.SearchwordReport.PoiCollect,searchwordReport.PoiCollect},
                { TouTiao.SearchwordReport.RedirectToShop,searchwordReport.RedirectToShop},
                { TouTiao.SearchwordReport.AttributionGamePay7dCount,searchwordReport.AttributionGamePay7dCount},
                { TouTiao.SearchwordReport.AttributionGamePay7dCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.AttributionGamePay7dCount, 4) },
                { TouTiao.SearchwordReport.AttributionActivePay7dPerCount,searchwordReport.AttributionActivePay7dPerCount},
                { TouTiao.SearchwordReport.GameAddictionCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.GameAddiction, 4) },
                { TouTiao.SearchwordReport.GameAddictionRation, CalHelper.GetExcepts(searchwordReport.GameAddiction,searchwordReport.Active, 4) },
                { TouTiao.SearchwordReport.ActivePayCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.PayCount, 4) },
                { TouTiao.SearchwordReport.ActivePayRatio, CalHelper.GetExcepts(searchwordReport.PayCount,searchwordReport.Active, 4) },
                { TouTiao.SearchwordReport.LoanCompletionCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.LoanCompletion, 4) },
                { TouTiao.SearchwordReport.LoanCompletionRatio, CalHelper.GetExcepts(searchwordReport.LoanCompletion,searchwordReport.Register, 4) },
                { TouTiao.SearchwordReport.PreLoanCreditCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.PreLoanCredit, 4) },
                { TouTiao.SearchwordReport.LoanCreditCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.LoanCredit, 4) },
                { TouTiao.SearchwordReport.LoanCreditRatio, CalHelper.GetExcepts(searchwordReport.LoanCredit,searchwordReport.LoanCompletion, 4) },
                { TouTiao.SearchwordReport.GamePayCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.GamePayCount, 4) },
                { TouTiao.SearchwordReport.GamePayCount,searchwordReport.GamePayCount},
                { TouTiao.SearchwordReport.WechatLoginCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.WechatLoginCount, 4) },
                { TouTiao.SearchwordReport.AttributionWechatLogin30dCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.AttributionWechatLogin30dCount, 4) },
                { TouTiao.SearchwordReport.WechatFirstPayCount,searchwordReport.WechatFirstPayCount},
                { TouTiao.SearchwordReport.AttributionWechatFirstPay30dCount,searchwordReport.AttributionWechatFirstPay30dCount},
                { TouTiao.SearchwordReport.WechatFirstPayCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.WechatFirstPayCount, 4) },
                { TouTiao.SearchwordReport.AttributionWechatFirstPay30dCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.AttributionWechatFirstPay30dCount, 4) },
                { TouTiao.SearchwordReport.WechatFirstPayRatio, CalHelper.GetExcepts(searchwordReport.WechatFirstPayCount,searchwordReport.WechatLoginCount, 4) },
                { TouTiao.SearchwordReport.AttributionWechatFirstPay30dRatio, CalHelper.GetExcepts(searchwordReport.AttributionWechatFirstPay30dCount,searchwordReport.AttributionWechatLogin30dCount, 4) },
                { TouTiao.SearchwordReport.WechatPayAmount,searchwordReport.WechatPayAmount},
                { TouTiao.SearchwordReport.AttributionWechatPay30dAmount,searchwordReport.AttributionWechatPay30dAmount},
                { TouTiao.SearchwordReport.AttributionWechatPay30dRoi, CalHelper.GetExcept(searchwordReport.AttributionWechatPay30dAmount, searchwordReport.Cost, 4) },
                { TouTiao.SearchwordReport.PhoneEffective,searchwordReport.PhoneEffective},
                { TouTiao.SearchwordReport.ValidPlayCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.ValidPlay, 4) },
                { TouTiao.SearchwordReport.ValidPlayRatio, CalHelper.GetExcepts(searchwordReport.ValidPlay,searchwordReport.Display, 4) },
                { TouTiao.SearchwordReport.WifiPlayRatio, CalHelper.GetExcepts(searchwordReport.WifiPlay,searchwordReport.TotalPlay, 4) },
                { TouTiao.SearchwordReport.PlayOverRatio, CalHelper.GetExcepts(searchwordReport.ValidPlay, searchwordReport.TotalPlay, 4) },
                { TouTiao.SearchwordReport.AdvancedCreativeFormSubmit,searchwordReport.AdvancedCreativeFormSubmit},
                { TouTiao.SearchwordReport.CardShow,searchwordReport.CardShow},
                { TouTiao.SearchwordReport.MessageAction,searchwordReport.MessageAction},
                { TouTiao.SearchwordReport.ClickLandingPage,searchwordReport.ClickLandingPage},
                { TouTiao.SearchwordReport.ClickShopwindow,searchwordReport.ClickShopwindow},
                { TouTiao.SearchwordReport.ClickWebsite,searchwordReport.ClickWebsite},
                { TouTiao.SearchwordReport.ClickDownload,searchwordReport.ClickDownload},
                { TouTiao.SearchwordReport.ClickCallDy,searchwordReport.ClickCallDy},
                { TouTiao.SearchwordReport.LiveComponentClickCount,searchwordReport.LiveComponentClickCount},
                { TouTiao.SearchwordReport.LiveComponentClickCost, CalHelper.GetExcept(searchwordReport.Cost, searchwordReport.LiveComponentClickCount, 4) },
                { TouTiao.SearchwordReport.LiveComponentClickRate, CalHelper.GetExcepts(searchwordReport.LiveComponentClickCount,searchwordReport.Click, 4) },
                { TouTiao.SearchwordReport.ApprovalCount,searchwordReport.ApprovalCount},
                { TouTiao.SearchwordReport.FirstRentalOrderCount,searchwordReport.FirstRentalOrderCount},
                { TouTiao.SearchwordReport.FirstOrderCount,searchwordReport.FirstOrderCount},
                { TouTiao.SearchwordReport.CommuteFirstPayCount,searchwordReport.CommuteFirstPayCount},
                { TouTiao.SearchwordReport.SubmitCertificationCount,searchwordReport.SubmitCertificationCount}
            };
            // Only the metric set is returned; the key set reaches the caller solely through
            // KeyParameterArray, so callers need both outputs to form a complete row.
            return parameterArray;

        }

    }
}
