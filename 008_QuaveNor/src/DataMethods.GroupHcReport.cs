/*
 * Turns advertising report and group records into column/value parameter arrays and writes them
 * through the FeedHuiChuan table objects. The group-info insert and the group-report insert first
 * write one GroupList row per item, and their second write depends on the count returned by that
 * first write. The group-info update instead queues update commands for both group tables and runs
 * them in one batch call. GetGroupParameters is shared by the group-info insert and update, and a
 * flag passed to it tells the two paths apart. Each method returns an affected-row count, or -1
 * when the second write is skipped.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// Builds one AccountReport row from a single AccountHcReport. PlatId and Device are fixed
        /// at 8 and 0 for every row. Every rate is computed by MyConvert.Division with 4 as its
        /// last argument. Each cost-per figure is Cost divided by the event count. Each cvr or ctr
        /// figure is the count times 100 divided by Click. CTR is Click times 100 divided by
        /// Display. For example, Click 5 and Display 200 give a CTR of 2.5, and Cost 10 over
        /// Display 200 gives a CPM of 50.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameter[] GetAccountReportParameters(AccountHcReport report)
        {
            // The report date is split into separate Year, Month, Day and Week columns here, so
            // the stored row carries every calendar key.
            var date = Tools.GetDate(report.Date);
            // PhoneCallCount feeds both the Phone_conversion group and the
            // AttachCreative_phoneClick group. Video_viewTimeCvr stores AveragePlayTime as it is,
            // with no division.
            return new Parameter[] { FeedHuiChuan.AccountReport.PlatId == 8,
					FeedHuiChuan.AccountReport.AccountId == report.AccountId,
					FeedHuiChuan.AccountReport.Device == 0,
					FeedHuiChuan.AccountReport.Year == date.Year,
					FeedHuiChuan.AccountReport.Month == date.Month,
					FeedHuiChuan.AccountReport.Day == date.Day,
					FeedHuiChuan.AccountReport.Week == date.Week,
					FeedHuiChuan.AccountReport.Cost == report.Cost,
					FeedHuiChuan.AccountReport.Display == report.Display,
					FeedHuiChuan.AccountReport.Click == report.Click,

					FeedHuiChuan.AccountReport.CTR == MyConvert.Division(report.Click * 100, report.Display, 4),
					FeedHuiChuan.AccountReport.CPC == MyConvert.Division(report.Cost,report.Click, 4),
					FeedHuiChuan.AccountReport.CPM == MyConvert.Division(report.Cost * 1000.0, report.Display, 4),


					FeedHuiChuan.AccountReport.BindingConversion == report.Conv,
					FeedHuiChuan.AccountReport.BindingCpa == MyConvert.Division(report.Cost, report.Conv, 4),
					FeedHuiChuan.AccountReport.BindingCvr == MyConvert.Division(report.Conv * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.DeepBindingConversion == report.DeepConv,
					FeedHuiChuan.AccountReport.DeepBindingCpa == MyConvert.Division(report.Cost, report.DeepConv, 4),
					FeedHuiChuan.AccountReport.DeepBindingCvr == MyConvert.Division(report.DeepConv * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.DownloadCreate_conversion == report.DownloadStarted,
					FeedHuiChuan.AccountReport.DownloadCreate_cpa == MyConvert.Division(report.Cost, report.DownloadStarted, 4),
					FeedHuiChuan.AccountReport.DownloadCreate_cvr == MyConvert.Division(report.DownloadStarted * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.Downloaded_conversion == report.DownloadFinish,
					FeedHuiChuan.AccountReport.Downloaded_cpa == MyConvert.Division(report.Cost, report.DownloadFinish, 4),
					FeedHuiChuan.AccountReport.Downloaded_cvr == MyConvert.Division(report.DownloadFinish  * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.Activate_conversion == report.Active,
					FeedHuiChuan.AccountReport.Activate_cpa == MyConvert.Division(report.Cost, report.Active, 4),
					FeedHuiChuan.AccountReport.Activate_cvr == MyConvert.Division(report.Active * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.CompleteRegistration_conversion == report.Register,
					FeedHuiChuan.AccountReport.CompleteRegistration_cpa == MyConvert.Division(report.Cost, report.Register, 4),
					FeedHuiChuan.AccountReport.CompleteRegistration_cvr == MyConvert.Division(report.Register * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.PurchaseApi_conversion == report.AppBuy,
					FeedHuiChuan.AccountReport.PurchaseApi_cpa == MyConvert.Division(report.Cost, report.AppBuy, 4),
					FeedHuiChuan.AccountReport.PurchaseApi_cvr == MyConvert.Division(report.AppBuy * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.Retained_conversion == report.EventNextDayStay,
					FeedHuiChuan.AccountReport.Retained_cpa == MyConvert.Division(report.Cost, report.EventNextDayStay, 4),
					FeedHuiChuan.AccountReport.Retained_cvr == MyConvert.Division(report.EventNextDayStay * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.ViewContent_conversion == report.View,
					FeedHuiChuan.AccountReport.ViewContent_cpa == MyConvert.Division(report.Cost, report.View, 4),
					FeedHuiChuan.AccountReport.ViewContent_cvr == MyConvert.Division(report.View * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.Search_conversion == report.Search,
					FeedHuiChuan.AccountReport.Search_cpa == MyConvert.Division(report.Cost, report.Search, 4),
					FeedHuiChuan.AccountReport.Search_cvr == MyConvert.Division(report.Search * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.FormSubmit_conversion == report.Form,
					FeedHuiChuan.AccountReport.FormSubmit_cpa == MyConvert.Division(report.Cost, report.Form, 4),
					FeedHuiChuan.AccountReport.FormSubmit_cvr == MyConvert.Division(report.Form * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.Phone_conversion == report.PhoneCallCount,
					FeedHuiChuan.AccountReport.Phone_cpa == MyConvert.Division(report.Cost, report.PhoneCallCount, 4),
					FeedHuiChuan.AccountReport.Phone_cvr == MyConvert.Division(report.PhoneCallCount * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.Download_conversion == report.DownloadClick,
					FeedHuiChuan.AccountReport.Download_cpa == MyConvert.Division(report.Cost, report.DownloadClick, 4),
					FeedHuiChuan.AccountReport.Download_cvr == MyConvert.Division(report.DownloadClick * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.AddToCartApi_conversion == report.WebAddToCartCount,
					FeedHuiChuan.AccountReport.AddToCartApi_cpa == MyConvert.Division(report.Cost, report.WebAddToCartCount, 4),
					FeedHuiChuan.AccountReport.AddToCartApi_cvr == MyConvert.Division(report.WebAddToCartCount * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.AddToWishlist_conversion == report.AddToWishListCount,
					FeedHuiChuan.AccountReport.AddToWishlist_cpa == MyConvert.Division(report.Cost, report.AddToWishListCount, 4),
					FeedHuiChuan.AccountReport.AddToWishlist_cvr == MyConvert.Division(report.AddToWishListCount * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.InitiateCheckout_conversion == report.GoToCheckCount,
					FeedHuiChuan.AccountReport.InitiateCheckout_cpa == MyConvert.Division(report.Cost, report.GoToCheckCount, 4),
					FeedHuiChuan.AccountReport.InitiateCheckout_cvr == MyConvert.Division(report.GoToCheckCount * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.Purchase_conversion == report.WebBuy,
					FeedHuiChuan.AccountReport.Purchase_cpa == MyConvert.Division(report.Cost, report.WebBuy, 4),
					FeedHuiChuan.AccountReport.Purchase_cvr == MyConvert.Division(report.WebBuy * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.CompleteRegistrationApi_conversion == report.WebRegisterCount,
					FeedHuiChuan.AccountReport.CompleteRegistrationApi_cpa == MyConvert.Division(report.Cost, report.WebRegisterCount, 4),
					FeedHuiChuan.AccountReport.CompleteRegistrationApi_cvr == MyConvert.Division(report.WebRegisterCount * 100, report.Click, 4),


					FeedHuiChuan.AccountReport.Consult_conversion == report.Consult,
					FeedHuiChuan.AccountReport.Consult_cpa == MyConvert.Division(report.Cost, report.Consult, 4),
					FeedHuiChuan.AccountReport.Consult_cvr == MyConvert.Division(report.Consult * 100, report.Click, 4),


					FeedHuiChuan.AccountReport.Other_conversion == report.OtherConv,
					FeedHuiChuan.AccountReport.Other_cpa == MyConvert.Division(report.Cost, report.OtherConv, 4),
					FeedHuiChuan.AccountReport.Other_cvr == MyConvert.Division(report.OtherConv * 100, report.Click, 4),


					FeedHuiChuan.AccountReport.Scheme_schemeNum == report.AppCallSuccess,
					FeedHuiChuan.AccountReport.Scheme_cpa == MyConvert.Division(report.Cost, report.AppCallSuccess, 4),
					FeedHuiChuan.AccountReport.Scheme_cvr == MyConvert.Division(report.AppCallSuccess * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.AttachCreative_phoneClick == report.PhoneCallCount,
					FeedHuiChuan.AccountReport.AttachCreative_phoneCtr == MyConvert.Division(report.PhoneCallCount * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.AttachCreative_formSubmit == report.FormClick,
					FeedHuiChuan.AccountReport.AttachCreative_formCtr == MyConvert.Division(report.FormClick * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.Video_playNum == report.TotalPlay,
					FeedHuiChuan.AccountReport.Video_effectPlayNum == report.ValidPlay,
					FeedHuiChuan.AccountReport.Video_effectPlayCpa == MyConvert.Division(report.Cost, report.ValidPlay, 4),
					FeedHuiChuan.AccountReport.Video_effectPlayCvr == MyConvert.Division(report.ValidPlay * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.Video_p25PlayNum == report.Play25FeedBreak,
					FeedHuiChuan.AccountReport.Video_p50PlayNum == report.Play50FeedBreak,
					FeedHuiChuan.AccountReport.Video_p75PlayNum == report.Play75FeedBreak,
					FeedHuiChuan.AccountReport.Video_p90PlayNum == report.Play90FeedBreak,
					FeedHuiChuan.AccountReport.Video_p100PlayNum == report.Play100FeedBreak,
					FeedHuiChuan.AccountReport.Video_finishPlayCpa == MyConvert.Division(report.Cost, report.Play100FeedBreak, 4),
					FeedHuiChuan.AccountReport.Video_finishPlayCvr == MyConvert.Division(report.Play100FeedBreak * 100, report.Click, 4),

					FeedHuiChuan.AccountReport.Video_viewTimeCvr == report.AveragePlayTime,
				};
        }

        /// <summary>
        /// 组信息 设置
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GroupInfo_AddArrayEvent(Auth auth, GroupHcInfo[] infoArray)
        {
            // These two lists are filled in step, so index i in both lists holds the Group row and
            // the GroupList row for the same item.
            List<Parameter[]> parameters = new List<Parameter[]>();
            List<Parameter[]> parametersInfos = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                Parameter[] infosParameter;
                // isSet is false on this insert path. The out argument receives the GroupList
                // columns, and the return value carries the Group columns.
                parameters.Add(GetGroupParameters(item, out infosParameter, false));
                parametersInfos.Add(infosParameter);
            }
            int result;
            // GroupList is written first. Group rows are inserted only when this insert reports
            // more than zero affected rows.
            if ((result = FeedHuiChuan.GroupList.Insert(getToken(auth), parametersInfos.ToArray()).ExecuteNonQuery()) > 0)
                return FeedHuiChuan.Group.Insert(getToken(auth), parameters.ToArray()).ExecuteNonQuery();
            // A GroupList insert that reports zero or fewer rows ends here, so no Group rows are
            // written and the caller gets -1.
            return -1;
        }


        /// <summary>
        /// 修改组信息 sql版
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GroupInfo_UpdateArrayEvent(Auth auth, GroupHcInfo[] infoArray)
        {
            // This list collects Command objects rather than executing each update right away, so
            // all of them run together through one call.
            List<Command> parameters = new List<Command>();
            foreach (var item in infoArray)
            {
                Parameter[] infosParameter;
                // Each item yields a Group update followed by a GroupList update, and both are
                // filtered by the item's GroupId. Two items therefore queue four commands.
                parameters.Add(FeedHuiChuan.Group.Update(getToken(auth),
                    GetGroupParameters(item, out infosParameter, true),
                    FeedHuiChuan.Group.GroupId == item.GroupId));
                // infosParameter is only assigned by the GetGroupParameters call in the previous
                // statement. That call has to run first, or this GroupList update would have no
                // columns to set.
                parameters.Add(FeedHuiChuan.GroupList.Update(getToken(auth), infosParameter, FeedHuiChuan.GroupList.GroupId == item.GroupId));
            }
            // The method returns whatever Operation.ExecuteNonQuery reports for the whole batch of
            // queued commands.
            return Operation.ExecuteNonQuery(parameters.ToArray());
        }

        /// <summary>
        /// 组信息 参数
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameter[] GetGroupParameters(GroupHcInfo item, out Parameter[] infoParameter, bool isSet = false)
        {
            // GroupList holds the identifying columns: account, group id and name.
            var parametersInfo = new ParameterArray();
            parametersInfo.Add(FeedHuiChuan.GroupList.AccountId, item.AccountId, isSet);
            parametersInfo.Add(FeedHuiChuan.GroupList.GroupId, item.GroupId, isSet);
            parametersInfo.Add(FeedHuiChuan.GroupList.GroupName, item.GroupName, isSet);
            // The out array is filled before the Group array is built, so callers get both arrays
            // from one call.
            infoParameter = parametersInfo.ToArray();
            // The Group table takes the group id together with the objective type and pause state.
            // GroupId is added to both arrays, so it appears in both tables. isSet is passed
            // unchanged to every Add call: it is true on the update path and false on the insert
            // path.
            var parameters = new ParameterArray();
            parameters.Add(FeedHuiChuan.Group.GroupId, item.GroupId, isSet);
            parameters.Add(FeedHuiChuan.Group.ObjectiveType, item.ObjectiveType, isSet);
            parameters.Add(FeedHuiChuan.Group.Pause, item.Pause, isSet);
            return parameters.ToArray();
        }

        /// <summary>
        /// 组报表数据存储 方法
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GroupReport_AddArrayEvent(Auth auth, GroupHcReport[] infoArray)
        {
            // As in the group-info insert, these two lists are filled in step, one entry per
            // report in each list.
            List<Parameter[]> parameters = new List<Parameter[]>();
            List<Parameter[]> parametersInfos = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                Parameter[] infosParameter;
                // GetGroupReportParameters returns the GroupReport row and, through the out
                // argument, a GroupList row for the same item.
                parameters.Add(GetGroupReportParameters(item, out infosParameter));
                parametersInfos.Add(infosParameter);
            }
            int resut;
            // InsertIgnore is called with the List itself rather than an array. The test here is
            // >= 0, unlike the > 0 test in GroupInfo_AddArrayEvent, so reports are still stored
            // when this call adds no new GroupList rows.
            if ((resut = FeedHuiChuan.GroupList.InsertIgnore(getToken(auth), parametersInfos).ExecuteNonQuery()) >= 0)
                return FeedHuiChuan.GroupReport.Insert(getToken(auth), parameters.ToArray()).ExecuteNonQuery();
            // -1 is returned only when the GroupList step reports a negative count. In that case
            // the GroupReport rows are not inserted.
            return -1;
        }
    }
}
