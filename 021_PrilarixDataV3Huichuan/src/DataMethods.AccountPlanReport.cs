/*
 * Converts report models from the Lanmenia feed into parameter sets for the HuiChuan account and
 * plan report tables. ToParameters turns one AccountReport into AccountReport column values. It
 * copies the raw counts and derives cost-per and rate fields through CalHelper.GetExcept.
 * PlanReportEvent runs each PlanReport through ConvertPlanReport, which yields both a report row
 * and a plan-list row. It writes the plan-list rows first and the report rows only if that first
 * write did not return a negative count. Both writes use the database index that GetAuthDBIndex
 * returns for the given auth.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        #region Report
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters ToParameters(QuaveNor.Feed.Lanmenia.Model.AccountReport c) //BaseReport转成Parameters
        {
            // Tools.GetDate turns c.Date into one MDate, so the Year, Month, Day and Week columns
            // below all come from the same value.
            MDate thedate = Prilarix.Data.V3.Tools.GetDate(c.Date);
            ParameterArray param = new ParameterArray();
            // PlatId is always 8 and Device is always 0 for every row, whatever the incoming
            // report holds.
            param.Add(HuiChuan.AccountReport.PlatId, 8, false);
            param.Add(HuiChuan.AccountReport.AccountId, c.AccountId, false);
            param.Add(HuiChuan.AccountReport.Device, 0, false);
            param.Add(HuiChuan.AccountReport.Year, thedate.Year, false);
            param.Add(HuiChuan.AccountReport.Month, thedate.Month, false);
            param.Add(HuiChuan.AccountReport.Day, thedate.Day, false);
            param.Add(HuiChuan.AccountReport.Week, thedate.Week, false);

            // The three rates pass a scaled count and a base to GetExcept. CTR uses Click*100 with
            // Display as the base: Click 5 and Display 200 pass 500 and 200. CPC passes Cost with
            // Click. CPM passes Cost*1000 with Display. Every GetExcept call in this method passes
            // 4 as its last argument.
            param.Add(HuiChuan.AccountReport.Cost, c.Cost, false);
            param.Add(HuiChuan.AccountReport.Display, c.Display, false);
            param.Add(HuiChuan.AccountReport.Click, c.Click, false);
            param.Add(HuiChuan.AccountReport.CTR, CalHelper.GetExcept((c.Click * 100), c.Display, 4), false);
            param.Add(HuiChuan.AccountReport.CPC, CalHelper.GetExcept(c.Cost, c.Click, 4), false);
            param.Add(HuiChuan.AccountReport.CPM, CalHelper.GetExcept(c.Cost * 1000, c.Display, 4), false);

            // Each conversion group from here on follows one pattern. The raw count comes first.
            // Next is a cpa that passes Cost with the count. Last is a cvr that passes count*100
            // with Click as the base. Groups that break this pattern are noted where they occur.
            param.Add(HuiChuan.AccountReport.BindingConversion, c.Conv, false);
            param.Add(HuiChuan.AccountReport.BindingCpa, CalHelper.GetExcept(c.Cost, c.Conv, 4), false);
            param.Add(HuiChuan.AccountReport.BindingCvr, CalHelper.GetExcept((c.Conv * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.DeepBindingConversion, c.DeepConv, false);
            param.Add(HuiChuan.AccountReport.DeepBindingCpa, CalHelper.GetExcept(c.Cost, c.DeepConv, 4), false);
            param.Add(HuiChuan.AccountReport.DeepBindingCvr, CalHelper.GetExcept((c.DeepConv * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.DownloadCreate_conversion, c.DownloadStarted, false);
            param.Add(HuiChuan.AccountReport.DownloadCreate_cpa, CalHelper.GetExcept(c.Cost, c.DownloadStarted, 4), false);
            param.Add(HuiChuan.AccountReport.DownloadCreate_cvr, CalHelper.GetExcept((c.DownloadStarted * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.Downloaded_conversion, c.DownloadFinish, false);
            param.Add(HuiChuan.AccountReport.Downloaded_cpa, CalHelper.GetExcept(c.Cost, c.DownloadFinish, 4), false);
            // The base here is DownloadStarted rather than Click, so this rate compares finished
            // downloads with started ones. DownloadFinish 30 and DownloadStarted 60 pass 3000 and
            // 60.
            param.Add(HuiChuan.AccountReport.Downloaded_cvr, CalHelper.GetExcept((c.DownloadFinish * 100), c.DownloadStarted, 4), false);

            param.Add(HuiChuan.AccountReport.Activate_conversion, c.Active, false);
            param.Add(HuiChuan.AccountReport.Activate_cpa, CalHelper.GetExcept(c.Cost, c.Active, 4), false);
            param.Add(HuiChuan.AccountReport.Activate_cvr, CalHelper.GetExcept((c.Active * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.CompleteRegistration_conversion, c.Register, false);
            param.Add(HuiChuan.AccountReport.CompleteRegistration_cpa, CalHelper.GetExcept(c.Cost, c.Register, 4), false);
            param.Add(HuiChuan.AccountReport.CompleteRegistration_cvr, CalHelper.GetExcept((c.Register * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.PurchaseApi_conversion, c.AppBuy, false);
            param.Add(HuiChuan.AccountReport.PurchaseApi_cpa, CalHelper.GetExcept(c.Cost, c.AppBuy, 4), false);
            param.Add(HuiChuan.AccountReport.PurchaseApi_cvr, CalHelper.GetExcept((c.AppBuy * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.Retained_conversion, c.EventNextDayStay, false);
            param.Add(HuiChuan.AccountReport.Retained_cpa, CalHelper.GetExcept(c.Cost, c.EventNextDayStay, 4), false);
            param.Add(HuiChuan.AccountReport.Retained_cvr, CalHelper.GetExcept((c.EventNextDayStay * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.ViewContent_conversion, c.View, false);
            param.Add(HuiChuan.AccountReport.ViewContent_cpa, CalHelper.GetExcept(c.Cost, c.View, 4), false);
            param.Add(HuiChuan.AccountReport.ViewContent_cvr, CalHelper.GetExcept((c.View * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.Search_conversion, c.Search, false);
            param.Add(HuiChuan.AccountReport.Search_cpa, CalHelper.GetExcept(c.Cost, c.Search, 4), false);
            param.Add(HuiChuan.AccountReport.Search_cvr, CalHelper.GetExcept((c.Search * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.FormSubmit_conversion, c.Form, false);
            param.Add(HuiChuan.AccountReport.FormSubmit_cpa, CalHelper.GetExcept(c.Cost, c.Form, 4), false);
            param.Add(HuiChuan.AccountReport.FormSubmit_cvr, CalHelper.GetExcept((c.Form * 100), c.Click, 4), false);

            // PhoneCallCount also feeds AttachCreative_phoneClick further down, so those two
            // columns always hold the same count.
            param.Add(HuiChuan.AccountReport.Phone_conversion, c.PhoneCallCount, false);
            param.Add(HuiChuan.AccountReport.Phone_cpa, CalHelper.GetExcept(c.Cost, c.PhoneCallCount, 4), false);
            param.Add(HuiChuan.AccountReport.Phone_cvr, CalHelper.GetExcept((c.PhoneCallCount * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.Download_conversion, c.DownloadClick, false);
            param.Add(HuiChuan.AccountReport.Download_cpa, CalHelper.GetExcept(c.Cost, c.DownloadClick, 4), false);
            param.Add(HuiChuan.AccountReport.Download_cvr, CalHelper.GetExcept((c.DownloadClick * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.AddToCartApi_conversion, c.WebAddToCartCount, false);
            param.Add(HuiChuan.AccountReport.AddToCartApi_cpa, CalHelper.GetExcept(c.Cost, c.WebAddToCartCount, 4), false);
            param.Add(HuiChuan.AccountReport.AddToCartApi_cvr, CalHelper.GetExcept((c.WebAddToCartCount * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.AddToWishlist_conversion, c.AddToWishListCount, false);
            param.Add(HuiChuan.AccountReport.AddToWishlist_cpa, CalHelper.GetExcept(c.Cost, c.AddToWishListCount, 4), false);
            param.Add(HuiChuan.AccountReport.AddToWishlist_cvr, CalHelper.GetExcept((c.AddToWishListCount * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.InitiateCheckout_conversion, c.GoToCheckCount, false);
            param.Add(HuiChuan.AccountReport.InitiateCheckout_cpa, CalHelper.GetExcept(c.Cost, c.GoToCheckCount, 4), false);
            param.Add(HuiChuan.AccountReport.InitiateCheckout_cvr, CalHelper.GetExcept((c.GoToCheckCount * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.Purchase_conversion, c.WebBuy, false);
            param.Add(HuiChuan.AccountReport.Purchase_cpa, CalHelper.GetExcept(c.Cost, c.WebBuy, 4), false);
            param.Add(HuiChuan.AccountReport.Purchase_cvr, CalHelper.GetExcept((c.WebBuy * 100), c.Click, 4), false);

            // The registration count from web and its cpa and cvr go to the Api-named fields.
            param.Add(HuiChuan.AccountReport.CompleteRegistrationApi_conversion, c.WebRegisterCount, false);
            param.Add(HuiChuan.AccountReport.CompleteRegistrationApi_cpa, CalHelper.GetExcept(c.Cost, c.WebRegisterCount, 4), false);
            param.Add(HuiChuan.AccountReport.CompleteRegistrationApi_cvr, CalHelper.GetExcept((c.WebRegisterCount * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.Consult_conversion, c.Consult, false);
            param.Add(HuiChuan.AccountReport.Consult_cpa, CalHelper.GetExcept(c.Cost, c.Consult, 4), false);
            param.Add(HuiChuan.AccountReport.Consult_cvr, CalHelper.GetExcept((c.Consult * 100), c.Click, 4), false);

            param.Add(HuiChuan.AccountReport.Other_conversion, c.OtherConv, false);
            param.Add(HuiChuan.AccountReport.Other_cpa, CalHelper.GetExcept(c.Cost, c.OtherConv, 4), false);
            param.Add(HuiChuan.AccountReport.Other_cvr, CalHelper.GetExcept((c.OtherConv * 100), c.Click, 4), false);

            // The scheme group stores AppCallSuccess under the schemeNum column and uses the usual
            // cpa and Click-based cvr pattern.
            param.Add(HuiChuan.AccountReport.Scheme_schemeNum, c.AppCallSuccess, false);
            param.Add(HuiChuan.AccountReport.Scheme_cpa, CalHelper.GetExcept(c.Cost, c.AppCallSuccess, 4), false);
            param.Add(HuiChuan.AccountReport.Scheme_cvr, CalHelper.GetExcept((c.AppCallSuccess * 100), c.Click, 4), false);

            // The attached-creative fields store only counts and Click-based rates; this group has
            // no cpa.
            param.Add(HuiChuan.AccountReport.AttachCreative_phoneClick, c.PhoneCallCount, false);
            param.Add(HuiChuan.AccountReport.AttachCreative_phoneCtr, CalHelper.GetExcept((c.PhoneCallCount * 100), c.Click, 4), false);
            // FormClick is a different source field from c.Form, which fills FormSubmit_conversion
            // above.
            param.Add(HuiChuan.AccountReport.AttachCreative_formSubmit, c.FormClick, false);
            param.Add(HuiChuan.AccountReport.AttachCreative_formCtr, CalHelper.GetExcept((c.FormClick * 100), c.Click, 4), false);

            // Rates in the video group use TotalPlay as the base instead of Click.
            param.Add(HuiChuan.AccountReport.Video_playNum, c.TotalPlay, false);
            param.Add(HuiChuan.AccountReport.Video_effectPlayNum, c.ValidPlay, false);
            param.Add(HuiChuan.AccountReport.Video_effectPlayCpa, CalHelper.GetExcept(c.Cost, c.ValidPlay, 4), false);
            // ValidPlay 40 and TotalPlay 80 pass 4000 and 80, so this rate compares valid plays
            // with all plays.
            param.Add(HuiChuan.AccountReport.Video_effectPlayCvr, CalHelper.GetExcept((c.ValidPlay * 100), c.TotalPlay, 4), false);
            param.Add(HuiChuan.AccountReport.Video_p25PlayNum, c.Play25FeedBreak, false);
            param.Add(HuiChuan.AccountReport.Video_p50PlayNum, c.Play50FeedBreak, false);
            param.Add(HuiChuan.AccountReport.Video_p75PlayNum, c.Play75FeedBreak, false);
            param.Add(HuiChuan.AccountReport.Video_p90PlayNum, c.Play90FeedBreak, false);
            param.Add(HuiChuan.AccountReport.Video_p100PlayNum, c.Play100FeedBreak, false);
            param.Add(HuiChuan.AccountReport.Video_viewTime, c.TotalPlayTime, false);
            // Full-length plays come from Play100FeedBreak, the same count stored in
            // Video_p100PlayNum.
            param.Add(HuiChuan.AccountReport.Video_finishPlayCpa, CalHelper.GetExcept(c.Cost, c.Play100FeedBreak, 4), false);
            param.Add(HuiChuan.AccountReport.Video_finishPlayCvr, CalHelper.GetExcept((c.Play100FeedBreak * 100), c.TotalPlay, 4), false);
            // This call has no 100 factor, so the value is play time per play, not a percentage.
            // TotalPlayTime 600 and TotalPlay 20 pass 600 and 20.
            param.Add(HuiChuan.AccountReport.Video_viewTimeCvr, CalHelper.GetExcept(c.TotalPlayTime, c.TotalPlay, 4), false);

            return param;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReportEvent(Auth auth, params QuaveNor.Feed.Lanmenia.Model.PlanReport[] datas)
        {
            // paramlist collects the report rows and listparam collects the plan-list rows. Entry
            // i in each list comes from the same datas[i], so the two lists always have equal
            // length and order.
            List<Parameters> paramlist = new List<Parameters>();
            List<Parameters> listparam = new List<Parameters>();
            foreach (var c in datas)
            {
                ParameterArray pa;
                // ConvertPlanReport returns the report-row parameters and hands back the plan-list
                // parameters through its out argument.
                paramlist.Add(ConvertPlanReport(c, out pa));
                listparam.Add(pa);
            }
            //检查计划同步：：、、、、、
            if (HuiChuan.PlanList.InsertOrIgnore(listparam.ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth)) < 0)
            {
                return -1;
            }

            // This write's count goes straight back to the caller, so a caller sees -1 only from
            // the plan-list step or whatever value this insert itself returns.
            return HuiChuan.PlanReport.Insert(paramlist.ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth));
        }



        #endregion



    }
}
