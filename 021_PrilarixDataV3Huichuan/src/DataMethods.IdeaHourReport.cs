/*
 * Builds database parameter sets from hourly advertising report records. The plan builder returns
 * a metric set for the plan hour report. It also returns a separate identifying set for the plan
 * list through an out argument. The public entry point gathers an idea-list set and an idea
 * hour-report set for each record in a batch. Rates are formed by handing a scaled numerator and a
 * denominator to CalHelper.GetExcept. Idea-list rows are written with insert-or-ignore first, and
 * the report rows follow only when that write returns a non-negative count.
 */
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Common;


namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {

        /// <summary>
        /// 生成重复计划信息参数列表以及报表参数列表
        /// </summary>
        /// <param name="c"></param>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildPlanHourReportParameters(PlanHourReport c, out ParameterArray o)
        {
            // The out set carries only the identifying columns for the plan list (group id, plan
            // id, name). It is kept apart from the metric set that the method returns.
            o = new ParameterArray();
            o.Add(HuiChuan.PlanList.GroupId, c.GroupId);
            o.Add(HuiChuan.PlanList.PlanId, c.PlanId);
            o.Add(HuiChuan.PlanList.PlanName, c.PlanName);
            // Tools.GetDate splits the report date into year, month, day and week parts, which are
            // stored as separate columns below.
            var date = Tools.GetDate(c.Date);
            var n = new ParameterArray();
            n.Add(HuiChuan.PlanReportHour.PlanId, c.PlanId);
            n.Add(HuiChuan.PlanReportHour.Hour, c.Hour);
            n.Add(HuiChuan.PlanReportHour.ObjectiveType, c.ObjectiveType);
            n.Add(HuiChuan.PlanReportHour.DeliveryMode, c.DeliveryMode);
            n.Add(HuiChuan.PlanReportHour.ChargeType, c.ChargeType);
            n.Add(HuiChuan.PlanReportHour.Year, date.Year);
            n.Add(HuiChuan.PlanReportHour.Month, date.Month);
            n.Add(HuiChuan.PlanReportHour.Day, date.Day);
            n.Add(HuiChuan.PlanReportHour.Week, date.Week);
            // Device is always written as 0 rather than taken from the record.
            n.Add(HuiChuan.PlanReportHour.Device, 0);
            n.Add(HuiChuan.PlanReportHour.Display, c.Display);
            n.Add(HuiChuan.PlanReportHour.Click, c.Click);
            n.Add(HuiChuan.PlanReportHour.Cost, c.Cost);
            // Percent rates multiply the numerator by 100 before the call, and CPM multiplies cost
            // by 1000. With Click 5 and Display 200, CTR passes 500 and 200. With Cost 30 and
            // Display 200, CPM passes 30000 and 200.
            n.Add(HuiChuan.PlanReportHour.CTR, CalHelper.GetExcept(c.Click * 100, c.Display));
            // Per-action cost metrics pass Cost as the numerator and the action count as the
            // denominator. A zero count therefore reaches GetExcept as the denominator, and
            // handling it is left to CalHelper.
            n.Add(HuiChuan.PlanReportHour.CPC, CalHelper.GetExcept(c.Cost, c.Click));
            n.Add(HuiChuan.PlanReportHour.CPM, CalHelper.GetExcept(c.Cost * 1000, c.Display));
            // Each conversion kind from here on follows the same triple: the raw count, Cost over
            // the count, and the count times 100 over Click.
            n.Add(HuiChuan.PlanReportHour.BindingConversion, c.Conv);
            n.Add(HuiChuan.PlanReportHour.BindingCpa, CalHelper.GetExcept(c.Cost, c.Conv));
            n.Add(HuiChuan.PlanReportHour.BindingCvr, CalHelper.GetExcept(c.Conv * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.DeepBindingConversion, c.DeepConv);
            n.Add(HuiChuan.PlanReportHour.DeepBindingCpa, CalHelper.GetExcept(c.Cost, c.DeepConv));
            n.Add(HuiChuan.PlanReportHour.DeepBindingCvr, CalHelper.GetExcept(c.DeepConv * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.DownloadCreate_conversion, c.DownloadStarted);
            n.Add(HuiChuan.PlanReportHour.DownloadCreate_cpa, CalHelper.GetExcept(c.Cost, c.DownloadStarted));
            n.Add(HuiChuan.PlanReportHour.DownloadCreate_cvr, CalHelper.GetExcept(c.DownloadStarted * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.Downloaded_conversion, c.DownloadFinish);
            n.Add(HuiChuan.PlanReportHour.Downloaded_cpa, CalHelper.GetExcept(c.Cost, c.DownloadFinish));
            // Unlike the other conversion rates, this one uses DownloadStarted as the denominator
            // rather than Click, relating finished downloads to started ones.
            n.Add(HuiChuan.PlanReportHour.Downloaded_cvr, CalHelper.GetExcept(c.DownloadFinish * 100, c.DownloadStarted));
            n.Add(HuiChuan.PlanReportHour.Activate_conversion, c.Active);
            n.Add(HuiChuan.PlanReportHour.Activate_cpa, CalHelper.GetExcept(c.Cost, c.Active));
            n.Add(HuiChuan.PlanReportHour.Activate_cvr, CalHelper.GetExcept(c.Active * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.CompleteRegistration_conversion, c.Register);
            n.Add(HuiChuan.PlanReportHour.CompleteRegistration_cpa, CalHelper.GetExcept(c.Cost, c.Register));
            n.Add(HuiChuan.PlanReportHour.CompleteRegistration_cvr, CalHelper.GetExcept(c.Register * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.PurchaseApi_conversion, c.AppBuy);
            n.Add(HuiChuan.PlanReportHour.PurchaseApi_cpa, CalHelper.GetExcept(c.Cost, c.AppBuy));
            n.Add(HuiChuan.PlanReportHour.PurchaseApi_cvr, CalHelper.GetExcept(c.AppBuy * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.Retained_conversion, c.EventNextDayStay);
            n.Add(HuiChuan.PlanReportHour.Retained_cpa, CalHelper.GetExcept(c.Cost, c.EventNextDayStay));
            n.Add(HuiChuan.PlanReportHour.Retained_cvr, CalHelper.GetExcept(c.EventNextDayStay * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.ViewContent_conversion, c.View);
            n.Add(HuiChuan.PlanReportHour.ViewContent_cpa, CalHelper.GetExcept(c.Cost, c.View));
            n.Add(HuiChuan.PlanReportHour.ViewContent_cvr, CalHelper.GetExcept(c.View * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.Search_conversion, c.Search);
            n.Add(HuiChuan.PlanReportHour.Search_cpa, CalHelper.GetExcept(c.Cost, c.Search));
            n.Add(HuiChuan.PlanReportHour.Search_cvr, CalHelper.GetExcept(c.Search * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.FormSubmit_conversion, c.Form);
            n.Add(HuiChuan.PlanReportHour.FormSubmit_cpa, CalHelper.GetExcept(c.Cost, c.Form));
            n.Add(HuiChuan.PlanReportHour.FormSubmit_cvr, CalHelper.GetExcept(c.Form * 100, c.Click));
            // PhoneCallCount also feeds the attach-creative phone click pair further down, so both
            // column groups hold the same count.
            n.Add(HuiChuan.PlanReportHour.Phone_conversion, c.PhoneCallCount);
            n.Add(HuiChuan.PlanReportHour.Phone_cpa, CalHelper.GetExcept(c.Cost, c.PhoneCallCount));
            n.Add(HuiChuan.PlanReportHour.Phone_cvr, CalHelper.GetExcept(c.PhoneCallCount * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.Download_conversion, c.DownloadClick);
            n.Add(HuiChuan.PlanReportHour.Download_cpa, CalHelper.GetExcept(c.Cost, c.DownloadClick));
            n.Add(HuiChuan.PlanReportHour.Download_cvr, CalHelper.GetExcept(c.DownloadClick * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.AddToCartApi_conversion, c.WebAddToCartCount);
            n.Add(HuiChuan.PlanReportHour.AddToCartApi_cpa, CalHelper.GetExcept(c.Cost, c.WebAddToCartCount));
            n.Add(HuiChuan.PlanReportHour.AddToCartApi_cvr, CalHelper.GetExcept(c.WebAddToCartCount * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.AddToWishlist_conversion, c.AddToWishListCount);
            n.Add(HuiChuan.PlanReportHour.AddToWishlist_cpa, CalHelper.GetExcept(c.Cost, c.AddToWishListCount));
            n.Add(HuiChuan.PlanReportHour.AddToWishlist_cvr, CalHelper.GetExcept(c.AddToWishListCount * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.InitiateCheckout_conversion, c.GoToCheckCount);
            n.Add(HuiChuan.PlanReportHour.InitiateCheckout_cpa, CalHelper.GetExcept(c.Cost, c.GoToCheckCount));
            n.Add(HuiChuan.PlanReportHour.InitiateCheckout_cvr, CalHelper.GetExcept(c.GoToCheckCount * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.Purchase_conversion, c.WebBuy);
            n.Add(HuiChuan.PlanReportHour.Purchase_cpa, CalHelper.GetExcept(c.Cost, c.WebBuy));
            n.Add(HuiChuan.PlanReportHour.Purchase_cvr, CalHelper.GetExcept(c.WebBuy * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.CompleteRegistrationApi_conversion, c.WebRegisterCount);
            n.Add(HuiChuan.PlanReportHour.CompleteRegistrationApi_cpa, CalHelper.GetExcept(c.Cost, c.WebRegisterCount));
            n.Add(HuiChuan.PlanReportHour.CompleteRegistrationApi_cvr, CalHelper.GetExcept(c.WebRegisterCount * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.Consult_conversion, c.Consult);
            n.Add(HuiChuan.PlanReportHour.Consult_cpa, CalHelper.GetExcept(c.Cost, c.Consult));
            n.Add(HuiChuan.PlanReportHour.Consult_cvr, CalHelper.GetExcept(c.Consult * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.Other_conversion, c.OtherConv);
            n.Add(HuiChuan.PlanReportHour.Other_cpa, CalHelper.GetExcept(c.Cost, c.OtherConv));
            n.Add(HuiChuan.PlanReportHour.Other_cvr, CalHelper.GetExcept(c.OtherConv * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.Scheme_schemeNum, c.AppCallSuccess);
            n.Add(HuiChuan.PlanReportHour.Scheme_cpa, CalHelper.GetExcept(c.Cost, c.AppCallSuccess));
            n.Add(HuiChuan.PlanReportHour.Scheme_cvr, CalHelper.GetExcept(c.AppCallSuccess * 100, c.Click));
            n.Add(HuiChuan.PlanReportHour.AttachCreative_phoneClick, c.PhoneCallCount);
            n.Add(HuiChuan.PlanReportHour.AttachCreative_phoneCtr, CalHelper.GetExcept(c.PhoneCallCount * 100, c.Click));
            // The attach-creative form columns use FormClick, which is a different field from the
            // Form count used for the FormSubmit triple.
            n.Add(HuiChuan.PlanReportHour.AttachCreative_formSubmit, c.FormClick);
            n.Add(HuiChuan.PlanReportHour.AttachCreative_formCtr, CalHelper.GetExcept(c.FormClick * 100, c.Click));
            // Video rates use TotalPlay as the denominator instead of Click, and the finish-play
            // metrics are based on Play100FeedBreak.
            n.Add(HuiChuan.PlanReportHour.Video_playNum, c.TotalPlay);
            n.Add(HuiChuan.PlanReportHour.Video_effectPlayNum, c.ValidPlay);
            n.Add(HuiChuan.PlanReportHour.Video_effectPlayCpa, CalHelper.GetExcept(c.Cost, c.ValidPlay));
            n.Add(HuiChuan.PlanReportHour.Video_effectPlayCvr, CalHelper.GetExcept(c.ValidPlay * 100, c.TotalPlay));
            n.Add(HuiChuan.PlanReportHour.Video_p25PlayNum, c.Play25FeedBreak);
            n.Add(HuiChuan.PlanReportHour.Video_p50PlayNum, c.Play50FeedBreak);
            n.Add(HuiChuan.PlanReportHour.Video_p75PlayNum, c.Play75FeedBreak);
            n.Add(HuiChuan.PlanReportHour.Video_p90PlayNum, c.Play90FeedBreak);
            n.Add(HuiChuan.PlanReportHour.Video_p100PlayNum, c.Play100FeedBreak);
            n.Add(HuiChuan.PlanReportHour.Video_viewTime, c.TotalPlayTime);
            n.Add(HuiChuan.PlanReportHour.Video_finishPlayCpa, CalHelper.GetExcept(c.Cost, c.Play100FeedBreak));
            n.Add(HuiChuan.PlanReportHour.Video_finishPlayCvr, CalHelper.GetExcept(c.Play100FeedBreak * 100, c.TotalPlay));
            // Average view time per play is TotalPlayTime over TotalPlay, passed with no scaling.
            n.Add(HuiChuan.PlanReportHour.Video_viewTimeCvr, CalHelper.GetExcept(c.TotalPlayTime, c.TotalPlay));
            // Only the metric set is returned; the plan-list set reaches the caller solely through
            // o.
            return (Parameters)n;
        }
       

        /// <summary>
        /// 插入惠川创意报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaHourReportEvent(QuaveNor.Auth auth, params IdeaHourReport[] datas)
        {
            // c collects report sets and o collects idea-list sets, both in the same order as
            // datas.
            var c = new List<Parameters>();
            var o = new List<Parameters>();
            foreach (var data in datas)
            {
                ParameterArray pa;

                // GetIdeaHourReportParameters returns the report set and fills pa with the list
                // set through its out argument.
                c.Add(GetIdeaHourReportParameters(data, out pa));
                o.Add((Parameters)pa);
            }
            // List rows are written first with insert-or-ignore, so rows already present do not
            // stop the batch. The report insert runs only if this returns zero or more. With no
            // records, both calls receive empty arrays.
            if (HuiChuan.IdeaList.InsertOrIgnore(o.ToArray()).ExecuteNonQuery(GetDatabase(auth)) >= 0)
            {
                // The result is the count from the report insert. GetDatabase is called again with
                // the same auth for this second statement.
                return HuiChuan.IdeaReportHour.Insert(c.ToArray()).ExecuteNonQuery(GetDatabase(auth));

            }
            // -1 means the list write returned a negative result and no report rows were
            // attempted.
            return -1;
        }

    }
}
