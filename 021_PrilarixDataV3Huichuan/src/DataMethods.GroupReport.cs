/*
 * Turns feed report records into rows of named parameters and writes them to the HuiChuan tables.
 * ConvertPlanReport maps one PlanReport onto two rows: a plan-list row, handed back through its
 * out argument, and a report row. The report row carries the raw counts, the split-up date and
 * rates built from those counts through CalHelper.GetExcept. GroupReportEvent builds a report row
 * and a group row for each GroupReport via GetGroupReportParameters. It inserts all group rows in
 * one call, and inserts the report rows only when that first call returns a non-negative result.
 */
using System.Collections.Generic;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        #region event



        /// <summary>
        /// Returns the report row, and through ps_plan a three-column row holding the group id,
        /// plan id and plan name, so the caller can write the plan list and the report separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Parameters ConvertPlanReport(QuaveNor.Feed.Lanmenia.Model.PlanReport c, out ParameterArray ps_plan)
        {
            ps_plan = new ParameterArray();
            ps_plan.Add(HuiChuan.PlanList.GroupId, c.GroupId);
            ps_plan.Add(HuiChuan.PlanList.PlanId, c.PlanId);
            ps_plan.Add(HuiChuan.PlanList.PlanName, c.PlanName);

            // Tools.GetDate turns c.Date into a value whose Year, Month, Day and Week parts fill
            // four separate columns below.
            var date = Tools.GetDate(c.Date);
            ParameterArray ps = new ParameterArray();
            ps.Add(HuiChuan.PlanReport.PlanId, c.PlanId);
            ps.Add(HuiChuan.PlanReport.ObjectiveType, c.ObjectiveType);
            ps.Add(HuiChuan.PlanReport.DeliveryMode, c.DeliveryMode);
            ps.Add(HuiChuan.PlanReport.ChargeType, c.ChargeType);
            // Device is always stored as 0 here; no device value is read from c.
            ps.Add(HuiChuan.PlanReport.Device, 0);
            ps.Add(HuiChuan.PlanReport.Year, date.Year);
            ps.Add(HuiChuan.PlanReport.Month, date.Month);
            ps.Add(HuiChuan.PlanReport.Day, date.Day);
            ps.Add(HuiChuan.PlanReport.Week, date.Week);
            ps.Add(HuiChuan.PlanReport.Cost, c.Cost);
            ps.Add(HuiChuan.PlanReport.Display, c.Display);
            ps.Add(HuiChuan.PlanReport.Click, c.Click);
            // Each rate passes a numerator and a denominator to CalHelper.GetExcept.
            // Percentage-style rates scale the numerator by 100 first, so 5 clicks over 200
            // displays pass 500 and 200. CPM scales cost by 1000 instead, and the cost-per columns
            // pass Cost unscaled.
            ps.Add(HuiChuan.PlanReport.CTR, CalHelper.GetExcept(c.Click * 100, c.Display));
            ps.Add(HuiChuan.PlanReport.CPC, CalHelper.GetExcept(c.Cost, c.Click));
            ps.Add(HuiChuan.PlanReport.CPM, CalHelper.GetExcept(c.Cost * 1000, c.Display));
            // From here on, each conversion kind gets three columns: the count, Cost paired with
            // the count, and the count times 100 paired with Click.
            ps.Add(HuiChuan.PlanReport.BindingConversion, c.Conv);
            ps.Add(HuiChuan.PlanReport.BindingCpa, CalHelper.GetExcept(c.Cost, c.Conv));
            ps.Add(HuiChuan.PlanReport.BindingCvr, CalHelper.GetExcept(c.Conv * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.DeepBindingConversion, c.DeepConv);
            ps.Add(HuiChuan.PlanReport.DeepBindingCpa, CalHelper.GetExcept(c.Cost, c.DeepConv));
            ps.Add(HuiChuan.PlanReport.DeepBindingCvr, CalHelper.GetExcept(c.DeepConv * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.DownloadCreate_conversion, c.DownloadStarted);
            ps.Add(HuiChuan.PlanReport.DownloadCreate_cpa, CalHelper.GetExcept(c.Cost, c.DownloadStarted));
            ps.Add(HuiChuan.PlanReport.DownloadCreate_cvr, CalHelper.GetExcept(c.DownloadStarted * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.Downloaded_conversion, c.DownloadFinish);
            ps.Add(HuiChuan.PlanReport.Downloaded_cpa, CalHelper.GetExcept(c.Cost, c.DownloadFinish));
            // Unlike the other conversion rates, the finished-download rate pairs finished
            // downloads with started downloads, not with clicks.
            ps.Add(HuiChuan.PlanReport.Downloaded_cvr, CalHelper.GetExcept(c.DownloadFinish * 100, c.DownloadStarted));
            ps.Add(HuiChuan.PlanReport.Activate_conversion, c.Active);
            ps.Add(HuiChuan.PlanReport.Activate_cpa, CalHelper.GetExcept(c.Cost, c.Active));
            ps.Add(HuiChuan.PlanReport.Activate_cvr, CalHelper.GetExcept(c.Active * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.CompleteRegistration_conversion, c.Register);
            ps.Add(HuiChuan.PlanReport.CompleteRegistration_cpa, CalHelper.GetExcept(c.Cost, c.Register));
            ps.Add(HuiChuan.PlanReport.CompleteRegistration_cvr, CalHelper.GetExcept(c.Register * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.PurchaseApi_conversion, c.AppBuy);
            ps.Add(HuiChuan.PlanReport.PurchaseApi_cpa, CalHelper.GetExcept(c.Cost, c.AppBuy));
            ps.Add(HuiChuan.PlanReport.PurchaseApi_cvr, CalHelper.GetExcept(c.AppBuy * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.Retained_conversion, c.EventNextDayStay);
            ps.Add(HuiChuan.PlanReport.Retained_cpa, CalHelper.GetExcept(c.Cost, c.EventNextDayStay));
            ps.Add(HuiChuan.PlanReport.Retained_cvr, CalHelper.GetExcept(c.EventNextDayStay * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.ViewContent_conversion, c.View);
            ps.Add(HuiChuan.PlanReport.ViewContent_cpa, CalHelper.GetExcept(c.Cost, c.View));
            ps.Add(HuiChuan.PlanReport.ViewContent_cvr, CalHelper.GetExcept(c.View * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.Search_conversion, c.Search);
            ps.Add(HuiChuan.PlanReport.Search_cpa, CalHelper.GetExcept(c.Cost, c.Search));
            ps.Add(HuiChuan.PlanReport.Search_cvr, CalHelper.GetExcept(c.Search * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.FormSubmit_conversion, c.Form);
            ps.Add(HuiChuan.PlanReport.FormSubmit_cpa, CalHelper.GetExcept(c.Cost, c.Form));
            ps.Add(HuiChuan.PlanReport.FormSubmit_cvr, CalHelper.GetExcept(c.Form * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.Phone_conversion, c.PhoneCallCount);
            ps.Add(HuiChuan.PlanReport.Phone_cpa, CalHelper.GetExcept(c.Cost, c.PhoneCallCount));
            ps.Add(HuiChuan.PlanReport.Phone_cvr, CalHelper.GetExcept(c.PhoneCallCount * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.Download_conversion, c.DownloadClick);
            ps.Add(HuiChuan.PlanReport.Download_cpa, CalHelper.GetExcept(c.Cost, c.DownloadClick));
            ps.Add(HuiChuan.PlanReport.Download_cvr, CalHelper.GetExcept(c.DownloadClick * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.AddToCartApi_conversion, c.WebAddToCartCount);
            ps.Add(HuiChuan.PlanReport.AddToCartApi_cpa, CalHelper.GetExcept(c.Cost, c.WebAddToCartCount));
            ps.Add(HuiChuan.PlanReport.AddToCartApi_cvr, CalHelper.GetExcept(c.WebAddToCartCount * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.AddToWishlist_conversion, c.AddToWishListCount);
            ps.Add(HuiChuan.PlanReport.AddToWishlist_cpa, CalHelper.GetExcept(c.Cost, c.AddToWishListCount));
            ps.Add(HuiChuan.PlanReport.AddToWishlist_cvr, CalHelper.GetExcept(c.AddToWishListCount * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.InitiateCheckout_conversion, c.GoToCheckCount);
            ps.Add(HuiChuan.PlanReport.InitiateCheckout_cpa, CalHelper.GetExcept(c.Cost, c.GoToCheckCount));
            ps.Add(HuiChuan.PlanReport.InitiateCheckout_cvr, CalHelper.GetExcept(c.GoToCheckCount * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.Purchase_conversion, c.WebBuy);
            ps.Add(HuiChuan.PlanReport.Purchase_cpa, CalHelper.GetExcept(c.Cost, c.WebBuy));
            ps.Add(HuiChuan.PlanReport.Purchase_cvr, CalHelper.GetExcept(c.WebBuy * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.CompleteRegistrationApi_conversion, c.WebRegisterCount);
            ps.Add(HuiChuan.PlanReport.CompleteRegistrationApi_cpa, CalHelper.GetExcept(c.Cost, c.WebRegisterCount));
            ps.Add(HuiChuan.PlanReport.CompleteRegistrationApi_cvr, CalHelper.GetExcept(c.WebRegisterCount * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.Consult_conversion, c.Consult);
            ps.Add(HuiChuan.PlanReport.Consult_cpa, CalHelper.GetExcept(c.Cost, c.Consult));
            ps.Add(HuiChuan.PlanReport.Consult_cvr, CalHelper.GetExcept(c.Consult * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.Other_conversion, c.OtherConv);
            ps.Add(HuiChuan.PlanReport.Other_cpa, CalHelper.GetExcept(c.Cost, c.OtherConv));
            ps.Add(HuiChuan.PlanReport.Other_cvr, CalHelper.GetExcept(c.OtherConv * 100, c.Click));
            // The scheme block keeps the count, cost and rate pattern, but stores AppCallSuccess
            // under a schemeNum column rather than a conversion column.
            ps.Add(HuiChuan.PlanReport.Scheme_schemeNum, c.AppCallSuccess);
            ps.Add(HuiChuan.PlanReport.Scheme_cpa, CalHelper.GetExcept(c.Cost, c.AppCallSuccess));
            ps.Add(HuiChuan.PlanReport.Scheme_cvr, CalHelper.GetExcept(c.AppCallSuccess * 100, c.Click));
            // PhoneCallCount is written a second time here, with a rate built the same way as
            // Phone_cvr above. The form columns take FormClick rather than the Form count used for
            // FormSubmit_conversion.
            ps.Add(HuiChuan.PlanReport.AttachCreative_phoneClick, c.PhoneCallCount);
            ps.Add(HuiChuan.PlanReport.AttachCreative_phoneCtr, CalHelper.GetExcept(c.PhoneCallCount * 100, c.Click));
            ps.Add(HuiChuan.PlanReport.AttachCreative_formSubmit, c.FormClick);
            ps.Add(HuiChuan.PlanReport.AttachCreative_formCtr, CalHelper.GetExcept(c.FormClick * 100, c.Click));
            // Video rates use TotalPlay as the base: effective plays and full plays are each taken
            // times 100 against it, and full-play cost uses Play100FeedBreak as the completed
            // count.
            ps.Add(HuiChuan.PlanReport.Video_playNum, c.TotalPlay);
            ps.Add(HuiChuan.PlanReport.Video_effectPlayNum, c.ValidPlay);
            ps.Add(HuiChuan.PlanReport.Video_effectPlayCpa, CalHelper.GetExcept(c.Cost, c.ValidPlay));
            ps.Add(HuiChuan.PlanReport.Video_effectPlayCvr, CalHelper.GetExcept(c.ValidPlay * 100, c.TotalPlay));
            ps.Add(HuiChuan.PlanReport.Video_p25PlayNum, c.Play25FeedBreak);
            ps.Add(HuiChuan.PlanReport.Video_p50PlayNum, c.Play50FeedBreak);
            ps.Add(HuiChuan.PlanReport.Video_p75PlayNum, c.Play75FeedBreak);
            ps.Add(HuiChuan.PlanReport.Video_p90PlayNum, c.Play90FeedBreak);
            ps.Add(HuiChuan.PlanReport.Video_p100PlayNum, c.Play100FeedBreak);
            ps.Add(HuiChuan.PlanReport.Video_viewTime, c.TotalPlayTime);
            ps.Add(HuiChuan.PlanReport.Video_finishPlayCpa, CalHelper.GetExcept(c.Cost, c.Play100FeedBreak));
            ps.Add(HuiChuan.PlanReport.Video_finishPlayCvr, CalHelper.GetExcept(c.Play100FeedBreak * 100, c.TotalPlay));
            // View time per play is the only rate passed with no 100 or 1000 scale: total play
            // time paired with total plays.
            ps.Add(HuiChuan.PlanReport.Video_viewTimeCvr, CalHelper.GetExcept(c.TotalPlayTime, c.TotalPlay));
            // Only the report row is returned; the plan row reaches the caller solely through
            // ps_plan.
            return ps;
        }

        #endregion event

        /// <summary>
        /// Writes a batch of group reports and returns the report insert's result, or -1 when the
        /// group insert returns a negative value. The two lists are filled in step, one entry each
        /// per element of datas, in the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GroupReportEvent(Auth auth, params QuaveNor.Feed.Lanmenia.Model.GroupReport[] datas)
        {

            List<Parameters> reports = new List<Parameters>();
            List<Parameters> groups = new List<Parameters>();
            foreach (var c in datas)
            {
                ParameterArray plan;
                // GetGroupReportParameters supplies the report row and, through plan, the matching
                // group row.
                reports.Add(GetGroupReportParameters(c, out plan));
                groups.Add(plan);
            }
            // Group rows go in first, in a single InsertOrIgnore call signed with OAuthSign(auth).
            var gr = HuiChuan.GroupList.InsertOrIgnore(groups.ToArray()).ExecuteNonQuery(OAuthSign(auth));
            // A negative result from the group write skips the report write entirely; a result of
            // zero still lets the reports through.
            if (gr >= 0)
            {
                // The report insert gets its own OAuthSign(auth) call. Its result is returned
                // unchanged, so the caller sees the report count, not the group count.
                var ar = HuiChuan.GroupReport.Insert(reports.ToArray()).ExecuteNonQuery(OAuthSign(auth));
                return ar;
            }
            return -1;
        }
    }
}
