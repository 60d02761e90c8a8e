/*
 * Turns feed report records into parameter sets for database writes. One helper maps an idea
 * report record into idea list fields and dated report fields, including derived cost and rate
 * values. KeywordReportEvent maps each keyword report record into a report row plus a keyword list
 * row. It writes the list rows first with an insert-or-ignore statement and writes the report rows
 * only if that statement returns a non-negative count. Both database calls take their
 * configuration from the caller's auth through GetDbConfig.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        /// <summary>
        /// Fills two parameter sets from one idea report record. The out argument o receives the
        /// plan, group and idea ids and the title for the idea list, and the returned set d
        /// receives the dated metrics. o is created fresh on each call, so a caller needs both the
        /// return value and o to have the whole record. NoInlining keeps the JIT from inlining this
        /// method into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildIdeaReportParameters(QuaveNor.Feed.Lanmenia.Model.IdeaReport c, out ParameterArray o)
        {
            o = new ParameterArray();
            o.Add(HuiChuan.IdeaList.PlanId, c.PlanId);
            o.Add(HuiChuan.IdeaList.GroupId, c.GroupId);
            o.Add(HuiChuan.IdeaList.IdeaId, c.IdeaId);
            o.Add(HuiChuan.IdeaList.Title, c.IdeaTitle);
            // The record's Date is converted once, and its Year, Month, Day and Week parts are
            // written as separate report fields below.
            MDate date = Tools.GetDate(c.Date);
            ParameterArray d = new ParameterArray();
            d.Add(HuiChuan.IdeaReport.IdeaId, c.IdeaId);
            d.Add(HuiChuan.IdeaReport.IdeaStyle, c.IdeaStyle);
            d.Add(HuiChuan.IdeaReport.ObjectiveType, c.objectiveType);
            // Device is always written as 0, whatever the record holds.
            d.Add(HuiChuan.IdeaReport.Device, 0);
            d.Add(HuiChuan.IdeaReport.Year, date.Year);
            d.Add(HuiChuan.IdeaReport.Month, date.Month);
            d.Add(HuiChuan.IdeaReport.Day, date.Day);
            d.Add(HuiChuan.IdeaReport.Week, date.Week);
            d.Add(HuiChuan.IdeaReport.Cost, c.Cost);
            d.Add(HuiChuan.IdeaReport.Display, c.Display);
            d.Add(HuiChuan.IdeaReport.Click, c.Click);
            // Every derived value is passed to CalHelper.GetExcept as a numerator and a
            // denominator. Percentage-style rates multiply the numerator by 100, and CPM
            // multiplies Cost by 1000. For example, Click 5 and Display 200 pass 500 and 200 here,
            // and Cost 30 with Display 200 passes 30000 and 200 for CPM two lines down.
            d.Add(HuiChuan.IdeaReport.CTR, CalHelper.GetExcept(c.Click * 100, c.Display));
            d.Add(HuiChuan.IdeaReport.CPC, CalHelper.GetExcept(c.Cost, c.Click));
            d.Add(HuiChuan.IdeaReport.CPM, CalHelper.GetExcept(c.Cost * 1000, c.Display));
            // From here each conversion type follows the same three fields: the raw count, a cost
            // per conversion passed as Cost over the count, and a rate passed as the count times
            // 100 over Click.
            d.Add(HuiChuan.IdeaReport.BindingConversion, c.Conv);
            d.Add(HuiChuan.IdeaReport.BindingCpa, CalHelper.GetExcept(c.Cost, c.Conv));
            d.Add(HuiChuan.IdeaReport.BindingCvr, CalHelper.GetExcept(c.Conv * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.DeepBindingConversion, c.DeepConv);
            d.Add(HuiChuan.IdeaReport.DeepBindingCpa, CalHelper.GetExcept(c.Cost, c.DeepConv));
            d.Add(HuiChuan.IdeaReport.DeepBindingCvr, CalHelper.GetExcept(c.DeepConv * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.DownloadCreate_conversion, c.DownloadStarted);
            d.Add(HuiChuan.IdeaReport.DownloadCreate_cpa, CalHelper.GetExcept(c.Cost, c.DownloadStarted));
            d.Add(HuiChuan.IdeaReport.DownloadCreate_cvr, CalHelper.GetExcept(c.DownloadStarted * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.Downloaded_conversion, c.DownloadFinish);
            d.Add(HuiChuan.IdeaReport.Downloaded_cpa, CalHelper.GetExcept(c.Cost, c.DownloadFinish));
            // This rate uses DownloadStarted as its denominator instead of Click, so it relates
            // finished downloads to started downloads.
            d.Add(HuiChuan.IdeaReport.Downloaded_cvr, CalHelper.GetExcept(c.DownloadFinish * 100, c.DownloadStarted));
            d.Add(HuiChuan.IdeaReport.Activate_conversion, c.Active);
            d.Add(HuiChuan.IdeaReport.Activate_cpa, CalHelper.GetExcept(c.Cost, c.Active));
            d.Add(HuiChuan.IdeaReport.Activate_cvr, CalHelper.GetExcept(c.Active * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.CompleteRegistration_conversion, c.Register);
            d.Add(HuiChuan.IdeaReport.CompleteRegistration_cpa, CalHelper.GetExcept(c.Cost, c.Register));
            d.Add(HuiChuan.IdeaReport.CompleteRegistration_cvr, CalHelper.GetExcept(c.Register * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.PurchaseApi_conversion, c.AppBuy);
            d.Add(HuiChuan.IdeaReport.PurchaseApi_cpa, CalHelper.GetExcept(c.Cost, c.AppBuy));
            d.Add(HuiChuan.IdeaReport.PurchaseApi_cvr, CalHelper.GetExcept(c.AppBuy * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.Retained_conversion, c.EventNextDayStay);
            d.Add(HuiChuan.IdeaReport.Retained_cpa, CalHelper.GetExcept(c.Cost, c.EventNextDayStay));
            d.Add(HuiChuan.IdeaReport.Retained_cvr, CalHelper.GetExcept(c.EventNextDayStay * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.ViewContent_conversion, c.View);
            d.Add(HuiChuan.IdeaReport.ViewContent_cpa, CalHelper.GetExcept(c.Cost, c.View));
            d.Add(HuiChuan.IdeaReport.ViewContent_cvr, CalHelper.GetExcept(c.View * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.Search_conversion, c.Search);
            d.Add(HuiChuan.IdeaReport.Search_cpa, CalHelper.GetExcept(c.Cost, c.Search));
            d.Add(HuiChuan.IdeaReport.Search_cvr, CalHelper.GetExcept(c.Search * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.FormSubmit_conversion, c.Form);
            d.Add(HuiChuan.IdeaReport.FormSubmit_cpa, CalHelper.GetExcept(c.Cost, c.Form));
            d.Add(HuiChuan.IdeaReport.FormSubmit_cvr, CalHelper.GetExcept(c.Form * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.Phone_conversion, c.PhoneCallCount);
            d.Add(HuiChuan.IdeaReport.Phone_cpa, CalHelper.GetExcept(c.Cost, c.PhoneCallCount));
            d.Add(HuiChuan.IdeaReport.Phone_cvr, CalHelper.GetExcept(c.PhoneCallCount * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.Download_conversion, c.DownloadClick);
            d.Add(HuiChuan.IdeaReport.Download_cpa, CalHelper.GetExcept(c.Cost, c.DownloadClick));
            d.Add(HuiChuan.IdeaReport.Download_cvr, CalHelper.GetExcept(c.DownloadClick * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.AddToCartApi_conversion, c.WebAddToCartCount);
            d.Add(HuiChuan.IdeaReport.AddToCartApi_cpa, CalHelper.GetExcept(c.Cost, c.WebAddToCartCount));
            d.Add(HuiChuan.IdeaReport.AddToCartApi_cvr, CalHelper.GetExcept(c.WebAddToCartCount * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.AddToWishlist_conversion, c.AddToWishListCount);
            d.Add(HuiChuan.IdeaReport.AddToWishlist_cpa, CalHelper.GetExcept(c.Cost, c.AddToWishListCount));
            d.Add(HuiChuan.IdeaReport.AddToWishlist_cvr, CalHelper.GetExcept(c.AddToWishListCount * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.InitiateCheckout_conversion, c.GoToCheckCount);
            d.Add(HuiChuan.IdeaReport.InitiateCheckout_cpa, CalHelper.GetExcept(c.Cost, c.GoToCheckCount));
            d.Add(HuiChuan.IdeaReport.InitiateCheckout_cvr, CalHelper.GetExcept(c.GoToCheckCount * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.Purchase_conversion, c.WebBuy);
            d.Add(HuiChuan.IdeaReport.Purchase_cpa, CalHelper.GetExcept(c.Cost, c.WebBuy));
            d.Add(HuiChuan.IdeaReport.Purchase_cvr, CalHelper.GetExcept(c.WebBuy * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.CompleteRegistrationApi_conversion, c.WebRegisterCount);
            d.Add(HuiChuan.IdeaReport.CompleteRegistrationApi_cpa, CalHelper.GetExcept(c.Cost, c.WebRegisterCount));
            d.Add(HuiChuan.IdeaReport.CompleteRegistrationApi_cvr, CalHelper.GetExcept(c.WebRegisterCount * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.Consult_conversion, c.Consult);
            d.Add(HuiChuan.IdeaReport.Consult_cpa, CalHelper.GetExcept(c.Cost, c.Consult));
            d.Add(HuiChuan.IdeaReport.Consult_cvr, CalHelper.GetExcept(c.Consult * 100, c.Click));
            d.Add(HuiChuan.IdeaReport.Other_conversion, c.OtherConv);
            d.Add(HuiChuan.IdeaReport.Other_cpa, CalHelper.GetExcept(c.Cost, c.OtherConv));
            d.Add(HuiChuan.IdeaReport.Other_cvr, CalHelper.GetExcept(c.OtherConv * 100, c.Click));
            // The scheme fields follow the conversion pattern with AppCallSuccess as the count,
            // although the count field is named schemeNum rather than conversion.
            d.Add(HuiChuan.IdeaReport.Scheme_schemeNum, c.AppCallSuccess);
            d.Add(HuiChuan.IdeaReport.Scheme_cpa, CalHelper.GetExcept(c.Cost, c.AppCallSuccess));
            d.Add(HuiChuan.IdeaReport.Scheme_cvr, CalHelper.GetExcept(c.AppCallSuccess * 100, c.Click));
            // PhoneCallCount feeds both the Phone conversion fields above and these attached
            // creative fields, so both report the same count and the same rate over Click.
            d.Add(HuiChuan.IdeaReport.AttachCreative_phoneClick, c.PhoneCallCount);
            d.Add(HuiChuan.IdeaReport.AttachCreative_phoneCtr, CalHelper.GetExcept(c.PhoneCallCount * 100, c.Click));
            // The attached form fields use FormClick, which is a different source field from the
            // Form count used by the FormSubmit conversion fields.
            d.Add(HuiChuan.IdeaReport.AttachCreative_formSubmit, c.FormClick);
            d.Add(HuiChuan.IdeaReport.AttachCreative_formCtr, CalHelper.GetExcept(c.FormClick * 100, c.Click));
            // Video rates use TotalPlay as their denominator instead of Click. The finish-play
            // cost and rate further down are based on Play100FeedBreak.
            d.Add(HuiChuan.IdeaReport.Video_playNum, c.TotalPlay);
            d.Add(HuiChuan.IdeaReport.Video_effectPlayNum, c.ValidPlay);
            d.Add(HuiChuan.IdeaReport.Video_effectPlayCpa, CalHelper.GetExcept(c.Cost, c.ValidPlay));
            d.Add(HuiChuan.IdeaReport.Video_effectPlayCvr, CalHelper.GetExcept(c.ValidPlay * 100, c.TotalPlay));
            d.Add(HuiChuan.IdeaReport.Video_p25PlayNum, c.Play25FeedBreak);
            d.Add(HuiChuan.IdeaReport.Video_p50PlayNum, c.Play50FeedBreak);
            d.Add(HuiChuan.IdeaReport.Video_p75PlayNum, c.Play75FeedBreak);
            d.Add(HuiChuan.IdeaReport.Video_p90PlayNum, c.Play90FeedBreak);
            d.Add(HuiChuan.IdeaReport.Video_p100PlayNum, c.Play100FeedBreak);
            d.Add(HuiChuan.IdeaReport.Video_viewTime, c.TotalPlayTime);
            d.Add(HuiChuan.IdeaReport.Video_finishPlayCpa, CalHelper.GetExcept(c.Cost, c.Play100FeedBreak));
            d.Add(HuiChuan.IdeaReport.Video_finishPlayCvr, CalHelper.GetExcept(c.Play100FeedBreak * 100, c.TotalPlay));
            // Average view time passes TotalPlayTime unscaled over TotalPlay, unlike the rates
            // above that multiply by 100.
            d.Add(HuiChuan.IdeaReport.Video_viewTimeCvr, CalHelper.GetExcept(c.TotalPlayTime, c.TotalPlay));
            // Only d is returned. The idea list values reach the caller through o.
            return d;
        }

        /// <summary>
        /// Writes a batch of keyword report records in two statements. It returns the row count of
        /// the second statement, or -1 when the first statement returns a negative value.
        /// NoInlining keeps the JIT from inlining it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeywordReportEvent(QuaveNor.Auth auth, params QuaveNor.Feed.Lanmenia.Model.KeywordReport[] datas)
        {
            // ps collects report parameter sets and pks collects keyword list sets. Both are
            // filled in the same loop, so entry n of each comes from the same record.
            List<Parameters> ps = new List<Parameters>();
            List<Parameters> pks = new List<Parameters>();
            foreach (var i in datas)
            {
                ParameterArray pk;
                // _NewKeywordReport returns the report parameters and hands back the keyword list
                // parameters through pk, and pk is added straight after.
                ps.Add(_NewKeywordReport(i, out pk));
                pks.Add(pk);
            }
            // All keyword list rows are written first as one batch, and the result of this
            // statement decides whether the report rows are written at all.
            var a = HuiChuan.KeywordList.InsertOrIgnore(pks.ToArray()).ExecuteNonQuery(GetDbConfig(auth));
            if (a >= 0)
            {
                // The report insert runs only when the list statement returned zero or more, and
                // its result is returned unchanged to the caller.
                return HuiChuan.KeywordReport.Insert(ps.ToArray()).ExecuteNonQuery(GetDbConfig(auth));
            }
            // A negative result from the list statement skips the report insert entirely, so none
            // of the report rows in this batch are written.
            return -1;
        }
    }
}
