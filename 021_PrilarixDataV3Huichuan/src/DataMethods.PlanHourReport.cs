/*
 * Turns hourly ad report records into two sets of database parameters and writes them: one row of
 * identity fields for a list table and one row of hourly metrics for a report table.
 * GroupHourReport builds this pair for a group record, returning the metrics row and handing the
 * identity row back through its out argument. PlanHourReportEvent gathers the same kind of pair
 * for each plan record and runs the list insert first, then the report insert only if the first
 * step did not return a negative count. Every rate in the group metrics row comes from
 * CalHelper.GetExcept, called with a numerator, a denominator and 4.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        #region private
        /// <summary>
        /// NoInlining keeps this method as its own frame, so it shows up in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters GroupHourReport(GroupHourReport o, out ParameterArray args)
        {
            // The identity row (account, group id, group name) reaches the caller only through the
            // out argument, while the return value is the metrics row built below.
            args = new ParameterArray();
            args.Add(HuiChuan.GroupList.AccountId, o.AccountId);
            args.Add(HuiChuan.GroupList.GroupId, o.GroupId);
            args.Add(HuiChuan.GroupList.GroupName, o.GroupName);

            // Tools.GetDate splits o.Date into the Year, Month, Day and Week values stored in
            // separate columns below.
            MDate mDateTime = Tools.GetDate(o.Date);

            //写入报表的detail
            ParameterArray args2 = new ParameterArray();
            // GroupId and Hour tie this metrics row to the group row in args for that hour of
            // o.Date.
            args2.Add(HuiChuan.GroupReportHour.GroupId, o.GroupId);
            args2.Add(HuiChuan.GroupReportHour.Hour, o.Hour);
            args2.Add(HuiChuan.GroupReportHour.DeliveryMode, o.DeliveryMode);
            args2.Add(HuiChuan.GroupReportHour.ObjectiveType, o.ObjectiveType);
            args2.Add(HuiChuan.GroupReportHour.Year, mDateTime.Year);
            args2.Add(HuiChuan.GroupReportHour.Month, mDateTime.Month);
            args2.Add(HuiChuan.GroupReportHour.Day, mDateTime.Day);
            args2.Add(HuiChuan.GroupReportHour.Week, mDateTime.Week);
            // Device is always written as 0 and is not taken from o.
            args2.Add(HuiChuan.GroupReportHour.Device, 0);
            args2.Add(HuiChuan.GroupReportHour.Display, o.Display);
            args2.Add(HuiChuan.GroupReportHour.Click, o.Click);
            args2.Add(HuiChuan.GroupReportHour.Cost, o.Cost);
            // Percentage rates scale the numerator by 100 and CPM scales cost by 1000. For
            // example, Click 5 and Display 200 pass 500 and 200, which as a ratio is a CTR of 2.5.
            // Each of these calls passes 4 as the last argument.
            args2.Add(HuiChuan.GroupReportHour.CTR, CalHelper.GetExcept(o.Click * 100, o.Display, 4));
            args2.Add(HuiChuan.GroupReportHour.CPC, CalHelper.GetExcept(o.Cost, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.CPM, CalHelper.GetExcept(o.Cost * 1000, o.Display, 4));
            args2.Add(HuiChuan.GroupReportHour.BindingConversion, o.Conv);
            // Each conversion type from here on fills three columns: the raw count, a cpa with
            // Cost over that count, and a cvr with the count times 100 over Click.
            args2.Add(HuiChuan.GroupReportHour.BindingCpa, CalHelper.GetExcept(o.Cost, o.Conv, 4));
            args2.Add(HuiChuan.GroupReportHour.BindingCvr, CalHelper.GetExcept(o.Conv * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.DeepBindingConversion, o.DeepConv);
            args2.Add(HuiChuan.GroupReportHour.DeepBindingCpa, CalHelper.GetExcept(o.Cost, o.DeepConv, 4));
            args2.Add(HuiChuan.GroupReportHour.DeepBindingCvr, CalHelper.GetExcept(o.DeepConv * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.DownloadCreate_conversion, o.DownloadStarted);
            args2.Add(HuiChuan.GroupReportHour.DownloadCreate_cpa, CalHelper.GetExcept(o.Cost, o.DownloadStarted, 4));
            args2.Add(HuiChuan.GroupReportHour.DownloadCreate_cvr, CalHelper.GetExcept(o.DownloadStarted * 100, o.Click, 4));


            args2.Add(HuiChuan.GroupReportHour.Downloaded_conversion, o.DownloadFinish);
            args2.Add(HuiChuan.GroupReportHour.Downloaded_cpa, CalHelper.GetExcept(o.Cost, o.DownloadFinish, 4));
            // This cvr uses DownloadStarted as its base instead of Click. It measures finished
            // downloads against started ones, so a change to the click-based pattern should leave
            // it as it is.
            args2.Add(HuiChuan.GroupReportHour.Downloaded_cvr, CalHelper.GetExcept(o.DownloadFinish * 100, o.DownloadStarted, 4));
            args2.Add(HuiChuan.GroupReportHour.Activate_conversion, o.Active);
            args2.Add(HuiChuan.GroupReportHour.Activate_cpa, CalHelper.GetExcept(o.Cost, o.Active, 4));
            args2.Add(HuiChuan.GroupReportHour.Activate_cvr, CalHelper.GetExcept(o.Active * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.CompleteRegistration_conversion, o.Register);
            args2.Add(HuiChuan.GroupReportHour.CompleteRegistration_cpa, CalHelper.GetExcept(o.Cost, o.Register, 4));
            args2.Add(HuiChuan.GroupReportHour.CompleteRegistration_cvr, CalHelper.GetExcept(o.Register * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.PurchaseApi_conversion, o.AppBuy);
            args2.Add(HuiChuan.GroupReportHour.PurchaseApi_cpa, CalHelper.GetExcept(o.Cost, o.AppBuy, 4));
            args2.Add(HuiChuan.GroupReportHour.PurchaseApi_cvr, CalHelper.GetExcept(o.AppBuy * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.Retained_conversion, o.EventNextDayStay);
            args2.Add(HuiChuan.GroupReportHour.Retained_cpa, CalHelper.GetExcept(o.Cost, o.EventNextDayStay, 4));
            args2.Add(HuiChuan.GroupReportHour.Retained_cvr, CalHelper.GetExcept(o.EventNextDayStay * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.ViewContent_conversion, o.View);
            args2.Add(HuiChuan.GroupReportHour.ViewContent_cpa, CalHelper.GetExcept(o.Cost, o.View, 4));
            args2.Add(HuiChuan.GroupReportHour.ViewContent_cvr, CalHelper.GetExcept(o.View * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.Search_conversion, o.Search);
            args2.Add(HuiChuan.GroupReportHour.Search_cpa, CalHelper.GetExcept(o.Cost, o.Search, 4));
            args2.Add(HuiChuan.GroupReportHour.Search_cvr, CalHelper.GetExcept(o.Search * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.FormSubmit_conversion, o.Form);
            args2.Add(HuiChuan.GroupReportHour.FormSubmit_cpa, CalHelper.GetExcept(o.Cost, o.Form, 4));
            args2.Add(HuiChuan.GroupReportHour.FormSubmit_cvr, CalHelper.GetExcept(o.Form * 100, o.Click, 4));
            // PhoneCallCount also feeds AttachCreative_phoneClick further down, so both column
            // groups carry the same count.
            args2.Add(HuiChuan.GroupReportHour.Phone_conversion, o.PhoneCallCount);
            args2.Add(HuiChuan.GroupReportHour.Phone_cpa, CalHelper.GetExcept(o.Cost, o.PhoneCallCount, 4));
            args2.Add(HuiChuan.GroupReportHour.Phone_cvr, CalHelper.GetExcept(o.PhoneCallCount * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.Download_conversion, o.DownloadClick);
            args2.Add(HuiChuan.GroupReportHour.Download_cpa, CalHelper.GetExcept(o.Cost, o.DownloadClick, 4));
            args2.Add(HuiChuan.GroupReportHour.Download_cvr, CalHelper.GetExcept(o.DownloadClick * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.AddToCartApi_conversion, o.WebAddToCartCount);
            args2.Add(HuiChuan.GroupReportHour.AddToCartApi_cpa, CalHelper.GetExcept(o.Cost, o.WebAddToCartCount, 4));
            args2.Add(HuiChuan.GroupReportHour.AddToCartApi_cvr, CalHelper.GetExcept(o.WebAddToCartCount * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.AddToWishlist_conversion, o.AddToWishListCount);
            args2.Add(HuiChuan.GroupReportHour.AddToWishlist_cpa, CalHelper.GetExcept(o.Cost, o.AddToWishListCount, 4));
            args2.Add(HuiChuan.GroupReportHour.AddToWishlist_cvr, CalHelper.GetExcept(o.AddToWishListCount * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.InitiateCheckout_conversion, o.GoToCheckCount);
            args2.Add(HuiChuan.GroupReportHour.InitiateCheckout_cpa, CalHelper.GetExcept(o.Cost, o.GoToCheckCount, 4));
            args2.Add(HuiChuan.GroupReportHour.InitiateCheckout_cvr, CalHelper.GetExcept(o.GoToCheckCount * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.Purchase_conversion, o.WebBuy);
            args2.Add(HuiChuan.GroupReportHour.Purchase_cpa, CalHelper.GetExcept(o.Cost, o.WebBuy, 4));
            args2.Add(HuiChuan.GroupReportHour.Purchase_cvr, CalHelper.GetExcept(o.WebBuy * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.CompleteRegistrationApi_conversion, o.WebRegisterCount);
            args2.Add(HuiChuan.GroupReportHour.CompleteRegistrationApi_cpa, CalHelper.GetExcept(o.Cost, o.WebRegisterCount, 4));
            args2.Add(HuiChuan.GroupReportHour.CompleteRegistrationApi_cvr, CalHelper.GetExcept(o.WebRegisterCount * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.Consult_conversion, o.Consult);
            args2.Add(HuiChuan.GroupReportHour.Consult_cpa, CalHelper.GetExcept(o.Cost, o.Consult, 4));
            args2.Add(HuiChuan.GroupReportHour.Consult_cvr, CalHelper.GetExcept(o.Consult * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.Other_conversion, o.OtherConv);
            args2.Add(HuiChuan.GroupReportHour.Other_cpa, CalHelper.GetExcept(o.Cost, o.OtherConv, 4));
            args2.Add(HuiChuan.GroupReportHour.Other_cvr, CalHelper.GetExcept(o.OtherConv * 100, o.Click, 4));
            // The scheme count column is filled from AppCallSuccess, and its cpa and cvr follow
            // the same Cost-based and Click-based pattern.
            args2.Add(HuiChuan.GroupReportHour.Scheme_schemeNum, o.AppCallSuccess);
            args2.Add(HuiChuan.GroupReportHour.Scheme_cpa, CalHelper.GetExcept(o.Cost, o.AppCallSuccess, 4));
            args2.Add(HuiChuan.GroupReportHour.Scheme_cvr, CalHelper.GetExcept(o.AppCallSuccess * 100, o.Click, 4));
            // The attached-creative rates use Click as their base, like the conversion cvrs, but
            // form clicks come from FormClick rather than Form.
            args2.Add(HuiChuan.GroupReportHour.AttachCreative_phoneClick, o.PhoneCallCount);
            args2.Add(HuiChuan.GroupReportHour.AttachCreative_phoneCtr, CalHelper.GetExcept(o.PhoneCallCount * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.AttachCreative_formSubmit, o.FormClick);
            args2.Add(HuiChuan.GroupReportHour.AttachCreative_formCtr, CalHelper.GetExcept(o.FormClick * 100, o.Click, 4));
            args2.Add(HuiChuan.GroupReportHour.Video_playNum, o.TotalPlay);
            args2.Add(HuiChuan.GroupReportHour.Video_effectPlayNum, o.ValidPlay);
            args2.Add(HuiChuan.GroupReportHour.Video_effectPlayCpa, CalHelper.GetExcept(o.Cost, o.ValidPlay, 4));
            // The video rates use TotalPlay as their base, not Click. For example, ValidPlay 30
            // and TotalPlay 120 pass 3000 and 120.
            args2.Add(HuiChuan.GroupReportHour.Video_effectPlayCvr, CalHelper.GetExcept(o.ValidPlay * 100, o.TotalPlay, 4));
            args2.Add(HuiChuan.GroupReportHour.Video_p25PlayNum, o.Play25FeedBreak);
            args2.Add(HuiChuan.GroupReportHour.Video_p50PlayNum, o.Play50FeedBreak);
            args2.Add(HuiChuan.GroupReportHour.Video_p75PlayNum, o.Play75FeedBreak);
            args2.Add(HuiChuan.GroupReportHour.Video_p90PlayNum, o.Play90FeedBreak);
            args2.Add(HuiChuan.GroupReportHour.Video_p100PlayNum, o.Play100FeedBreak);
            args2.Add(HuiChuan.GroupReportHour.Video_viewTime, o.TotalPlayTime);
            // The finish-play cpa and cvr treat Play100FeedBreak as a completed play.
            args2.Add(HuiChuan.GroupReportHour.Video_finishPlayCpa, CalHelper.GetExcept(o.Cost, o.Play100FeedBreak, 4));
            args2.Add(HuiChuan.GroupReportHour.Video_finishPlayCvr, CalHelper.GetExcept(o.Play100FeedBreak * 100, o.TotalPlay, 4));
            // No 100 scaling here: TotalPlayTime over TotalPlay gives play time per play, so 600
            // and 120 would give 5.
            args2.Add(HuiChuan.GroupReportHour.Video_viewTimeCvr, CalHelper.GetExcept(o.TotalPlayTime, o.TotalPlay, 4));


            // Only the metrics row is returned; the identity row in args goes back through the out
            // argument.
            return args2;


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanHourReportEvent(SDK.Auth auth, params PlanHourReport[] datas)
        {
            // listA gets the metrics rows and listB the list rows. Both are filled in the same
            // loop, so index i in each comes from the same item. With no items, both stay empty
            // and are still passed to the inserts.
            List<Parameters> listA = new List<Parameters>();
            List<Parameters> listB = new List<Parameters>();
            foreach (PlanHourReport item in datas)
            {
                ParameterArray parameterA;
                // The return value goes to listA for PlanReportHour and the out value to listB for
                // PlanList, matching the return/out split used in GroupHourReport.
                listA.Add(BuildPlanHourReportParameters(item, out parameterA));
                listB.Add(parameterA);
            }
            
            // The list rows go through InsertOrIgnore before any report row is written. Each
            // ExecuteNonQuery call gets its own GetAuth(auth) result.
            int result = HuiChuan.PlanList.InsertOrIgnore(listB.ToArray()).ExecuteNonQuery(GetAuth(auth));
            // The report rows are inserted only when the list step returned a non-negative count,
            // and the caller gets the count from that second insert.
            if (result >= 0)
                return HuiChuan.PlanReportHour.Insert(listA.ToArray()).ExecuteNonQuery(GetAuth(auth));
            // -1 tells the caller that the list step returned a negative count, so no report rows
            // were written.
            return -1;
        }
        #endregion
    }
}
