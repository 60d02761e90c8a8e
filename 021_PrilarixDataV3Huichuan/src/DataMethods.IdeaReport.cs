/*
 * Turns feed-side group and idea report records into parameter rows for the HuiChuan tables. Each
 * source record is split into two rows. One is a list row with identity columns, handed back
 * through an out parameter. The other is a report row with date parts, raw counts and derived cost
 * and rate figures. For idea records, IdeaReportEvent writes all list rows first and inserts the
 * report rows only after that write succeeds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        #region 表格赋值

        #region 组报表
        /// <summary>
        /// Builds two rows from one group record. The out parameter o gets the group-list identity
        /// columns, and the return value carries the day's metrics. The JIT is told not to inline
        /// this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters GetGroupReportParameters(QuaveNor.Feed.Lanmenia.Model.GroupReport c, out ParameterArray o)
        {
            o = new ParameterArray();

            // GroupId goes into both rows, and it is the only column the two rows share.
            o.Add(HuiChuan.GroupList.AccountId, c.AccountId);
            o.Add(HuiChuan.GroupList.GroupId, c.GroupId);
            o.Add(HuiChuan.GroupList.GroupName, c.GroupName);

            // The Year, Month, Day and Week values below all come from this one Tools.GetDate
            // result, so the report row stores calendar parts rather than c.Date itself.
            var date = Tools.GetDate(c.Date);
            var p = new ParameterArray();
            p.Add(HuiChuan.GroupReport.GroupId, c.GroupId);
            p.Add(HuiChuan.GroupReport.DeliveryMode, c.DeliveryMode);
            p.Add(HuiChuan.GroupReport.ObjectiveType, c.ObjectiveType);
            //组报告里面没有Device属性
            p.Add(HuiChuan.GroupReport.Device, 0);

            p.Add(HuiChuan.GroupReport.Year, date.Year);
            p.Add(HuiChuan.GroupReport.Month, date.Month);
            p.Add(HuiChuan.GroupReport.Day, date.Day);
            p.Add(HuiChuan.GroupReport.Week, date.Week);
            p.Add(HuiChuan.GroupReport.Cost, c.Cost);
            p.Add(HuiChuan.GroupReport.Display, c.Display);
            p.Add(HuiChuan.GroupReport.Click, c.Click);
            // Each derived figure passes a numerator and a denominator to CalHelper.GetExcept,
            // with the same third argument of 4 throughout. For CTR, 5 clicks on 200 displays pass
            // 500 and 200, whose quotient is 2.5.
            p.Add(HuiChuan.GroupReport.CTR, CalHelper.GetExcept(c.Click * 100, c.Display, 4));
            // CPC pairs Cost with Click: a cost of 12 over 48 clicks gives 0.25.
            p.Add(HuiChuan.GroupReport.CPC, CalHelper.GetExcept(c.Cost, c.Click, 4));
            // The 1000d literal makes the numerator a double. For example, a cost of 50 over 200
            // displays passes 50000 and 200, a quotient of 250.
            p.Add(HuiChuan.GroupReport.CPM, CalHelper.GetExcept(c.Cost * 1000d, c.Display, 4));
            // From here each conversion type repeats one pattern. The _conversion column holds the
            // raw count, _cpa pairs Cost with that count, and _cvr pairs count times 100 with
            // Click. For example, 4 conversions on 80 clicks give a cvr pair of 400 and 80.
            p.Add(HuiChuan.GroupReport.BindingConversion, c.Conv);
            p.Add(HuiChuan.GroupReport.BindingCpa, CalHelper.GetExcept(c.Cost, c.Conv, 4));
            p.Add(HuiChuan.GroupReport.BindingCvr, CalHelper.GetExcept(c.Conv * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.DeepBindingConversion, c.DeepConv);
            p.Add(HuiChuan.GroupReport.DeepBindingCpa, CalHelper.GetExcept(c.Cost, c.DeepConv, 4));
            p.Add(HuiChuan.GroupReport.DeepBindingCvr, CalHelper.GetExcept(c.DeepConv * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.DownloadCreate_conversion, c.DownloadStarted);
            p.Add(HuiChuan.GroupReport.DownloadCreate_cpa, CalHelper.GetExcept(c.Cost, c.DownloadStarted, 4));
            p.Add(HuiChuan.GroupReport.DownloadCreate_cvr, CalHelper.GetExcept(c.DownloadStarted * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.Downloaded_conversion, c.DownloadFinish);
            p.Add(HuiChuan.GroupReport.Downloaded_cpa, CalHelper.GetExcept(c.Cost, c.DownloadFinish, 4));
            // Unlike its neighbours, this rate divides by DownloadStarted rather than Click. With
            // 30 started and 24 finished downloads, the pair is 2400 and 30, giving 80.
            p.Add(HuiChuan.GroupReport.Downloaded_cvr, CalHelper.GetExcept(c.DownloadFinish * 100, c.DownloadStarted, 4));
            p.Add(HuiChuan.GroupReport.Activate_conversion, c.Active);
            p.Add(HuiChuan.GroupReport.Activate_cpa, CalHelper.GetExcept(c.Cost, c.Active, 4));
            p.Add(HuiChuan.GroupReport.Activate_cvr, CalHelper.GetExcept(c.Active * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.CompleteRegistration_conversion, c.Register);
            p.Add(HuiChuan.GroupReport.CompleteRegistration_cpa, CalHelper.GetExcept(c.Cost, c.Register, 4));
            p.Add(HuiChuan.GroupReport.CompleteRegistration_cvr, CalHelper.GetExcept(c.Register * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.PurchaseApi_conversion, c.AppBuy);
            p.Add(HuiChuan.GroupReport.PurchaseApi_cpa, CalHelper.GetExcept(c.Cost, c.AppBuy, 4));
            p.Add(HuiChuan.GroupReport.PurchaseApi_cvr, CalHelper.GetExcept(c.AppBuy * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.Retained_conversion, c.EventNextDayStay);
            p.Add(HuiChuan.GroupReport.Retained_cpa, CalHelper.GetExcept(c.Cost, c.EventNextDayStay, 4));
            p.Add(HuiChuan.GroupReport.Retained_cvr, CalHelper.GetExcept(c.EventNextDayStay * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.ViewContent_conversion, c.View);
            p.Add(HuiChuan.GroupReport.ViewContent_cpa, CalHelper.GetExcept(c.Cost, c.View, 4));
            p.Add(HuiChuan.GroupReport.ViewContent_cvr, CalHelper.GetExcept(c.View * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.Search_conversion, c.Search);
            p.Add(HuiChuan.GroupReport.Search_cpa, CalHelper.GetExcept(c.Cost, c.Search, 4));
            p.Add(HuiChuan.GroupReport.Search_cvr, CalHelper.GetExcept(c.Search * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.FormSubmit_conversion, c.Form);
            p.Add(HuiChuan.GroupReport.FormSubmit_cpa, CalHelper.GetExcept(c.Cost, c.Form, 4));
            p.Add(HuiChuan.GroupReport.FormSubmit_cvr, CalHelper.GetExcept(c.Form * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.Phone_conversion, c.PhoneCallCount);
            p.Add(HuiChuan.GroupReport.Phone_cpa, CalHelper.GetExcept(c.Cost, c.PhoneCallCount, 4));
            p.Add(HuiChuan.GroupReport.Phone_cvr, CalHelper.GetExcept(c.PhoneCallCount * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.Download_conversion, c.DownloadClick);
            p.Add(HuiChuan.GroupReport.Download_cpa, CalHelper.GetExcept(c.Cost, c.DownloadClick, 4));
            p.Add(HuiChuan.GroupReport.Download_cvr, CalHelper.GetExcept(c.DownloadClick * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.AddToCartApi_conversion, c.WebAddToCartCount);
            p.Add(HuiChuan.GroupReport.AddToCartApi_cpa, CalHelper.GetExcept(c.Cost, c.WebAddToCartCount, 4));
            p.Add(HuiChuan.GroupReport.AddToCartApi_cvr, CalHelper.GetExcept(c.WebAddToCartCount * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.AddToWishlist_conversion, c.AddToWishListCount);
            p.Add(HuiChuan.GroupReport.AddToWishlist_cpa, CalHelper.GetExcept(c.Cost, c.AddToWishListCount, 4));
            p.Add(HuiChuan.GroupReport.AddToWishlist_cvr, CalHelper.GetExcept(c.AddToWishListCount * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.InitiateCheckout_conversion, c.GoToCheckCount);
            p.Add(HuiChuan.GroupReport.InitiateCheckout_cpa, CalHelper.GetExcept(c.Cost, c.GoToCheckCount, 4));
            p.Add(HuiChuan.GroupReport.InitiateCheckout_cvr, CalHelper.GetExcept(c.GoToCheckCount * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.Purchase_conversion, c.WebBuy);
            p.Add(HuiChuan.GroupReport.Purchase_cpa, CalHelper.GetExcept(c.Cost, c.WebBuy, 4));
            p.Add(HuiChuan.GroupReport.Purchase_cvr, CalHelper.GetExcept(c.WebBuy * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.CompleteRegistrationApi_conversion, c.WebRegisterCount);
            p.Add(HuiChuan.GroupReport.CompleteRegistrationApi_cpa, CalHelper.GetExcept(c.Cost, c.WebRegisterCount, 4));
            p.Add(HuiChuan.GroupReport.CompleteRegistrationApi_cvr, CalHelper.GetExcept(c.WebRegisterCount * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.Consult_conversion, c.Consult);
            p.Add(HuiChuan.GroupReport.Consult_cpa, CalHelper.GetExcept(c.Cost, c.Consult, 4));
            p.Add(HuiChuan.GroupReport.Consult_cvr, CalHelper.GetExcept(c.Consult * 100, c.Click, 4));
            p.Add(HuiChuan.GroupReport.Other_conversion, c.OtherConv);
            p.Add(HuiChuan.GroupReport.Other_cpa, CalHelper.GetExcept(c.Cost, c.OtherConv, 4));
            p.Add(HuiChuan.GroupReport.Other_cvr, CalHelper.GetExcept(c.OtherConv * 100, c.Click, 4));
            // The scheme columns follow the same cost and rate pattern, fed by AppCallSuccess, but
            // the count column is named schemeNum rather than _conversion.
            p.Add(HuiChuan.GroupReport.Scheme_schemeNum, c.AppCallSuccess);
            p.Add(HuiChuan.GroupReport.Scheme_cpa, CalHelper.GetExcept(c.Cost, c.AppCallSuccess, 4));
            p.Add(HuiChuan.GroupReport.Scheme_cvr, CalHelper.GetExcept(c.AppCallSuccess * 100, c.Click, 4));
            // PhoneCallCount also feeds Phone_conversion above. This column therefore always holds
            // the same value as Phone_conversion, and phoneCtr matches Phone_cvr.
            p.Add(HuiChuan.GroupReport.AttachCreative_phoneClick, c.PhoneCallCount);
            p.Add(HuiChuan.GroupReport.AttachCreative_phoneCtr, CalHelper.GetExcept(c.PhoneCallCount * 100, c.Click, 4));
            // The form rate here uses FormClick, not the c.Form count behind
            // FormSubmit_conversion, so the two form rates can differ.
            p.Add(HuiChuan.GroupReport.AttachCreative_formSubmit, c.FormClick);
            p.Add(HuiChuan.GroupReport.AttachCreative_formCtr, CalHelper.GetExcept(c.FormClick * 100, c.Click, 4));
            // The video rates below use TotalPlay as their denominator instead of Click.
            p.Add(HuiChuan.GroupReport.Video_playNum, c.TotalPlay);
            p.Add(HuiChuan.GroupReport.Video_effectPlayNum, c.ValidPlay);
            p.Add(HuiChuan.GroupReport.Video_effectPlayCpa, CalHelper.GetExcept(c.Cost, c.ValidPlay, 4));
            p.Add(HuiChuan.GroupReport.Video_effectPlayCvr, CalHelper.GetExcept(c.ValidPlay * 100, c.TotalPlay, 4));
            p.Add(HuiChuan.GroupReport.Video_p25PlayNum, c.Play25FeedBreak);
            p.Add(HuiChuan.GroupReport.Video_p50PlayNum, c.Play50FeedBreak);
            p.Add(HuiChuan.GroupReport.Video_p75PlayNum, c.Play75FeedBreak);
            p.Add(HuiChuan.GroupReport.Video_p90PlayNum, c.Play90FeedBreak);
            p.Add(HuiChuan.GroupReport.Video_p100PlayNum, c.Play100FeedBreak);
            p.Add(HuiChuan.GroupReport.Video_viewTime, c.TotalPlayTime);
            // The finish figures treat Play100FeedBreak as the finished-play count. Cost is paired
            // with it, and it is also scaled by 100 against TotalPlay.
            p.Add(HuiChuan.GroupReport.Video_finishPlayCpa, CalHelper.GetExcept(c.Cost, c.Play100FeedBreak, 4));
            p.Add(HuiChuan.GroupReport.Video_finishPlayCvr, CalHelper.GetExcept(c.Play100FeedBreak * 100, c.TotalPlay, 4));
            // This is the only rate with no factor of 100, so it yields play time per play. For
            // example, 600 over 120 plays gives 5.
            p.Add(HuiChuan.GroupReport.Video_viewTimeCvr, CalHelper.GetExcept(c.TotalPlayTime, c.TotalPlay, 4));
            return p;
        }
        #endregion

        #endregion
        #region 方法
        #region 创意
        /// <summary>
        /// Writes a batch of idea report records and returns the report insert's ExecuteNonQuery
        /// result, or -1 if the idea-list write returned a negative value. The params array lets
        /// callers pass records one by one or as an array. The JIT is told not to inline this
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaReportEvent(QuaveNor.Auth auth,params QuaveNor.Feed.Lanmenia.Model.IdeaReport[] datas)
        {
            // The two lists stay parallel: entry i in each comes from the same input record.
            var insertList = new List<Parameters>();
            var upsertList = new List<Parameters>();
            foreach (var item in datas)
            {
                ParameterArray ideaParas;
                // BuildIdeaReportParameters returns the report row and hands back the idea-list
                // row through ideaParas, mirroring the group builder's split.
                insertList.Add(BuildIdeaReportParameters(item, out ideaParas));
                upsertList.Add(ideaParas);
            }
            // List rows are written first through InsertOrIgnore, and the report insert runs only
            // if that call's result is zero or more. Each statement is run on its own
            // GetConnection(auth) call.
            if (HuiChuan.IdeaList.InsertOrIgnore(upsertList.ToArray()).ExecuteNonQuery(GetConnection(auth)) >= 0)
            {
                // The returned value is whatever ExecuteNonQuery reports for the report insert,
                // not the list write.
                return HuiChuan.IdeaReport.Insert(insertList.ToArray()).ExecuteNonQuery(GetConnection(auth));
            }
            // Reached only when the list write returned a negative value, so no report rows are
            // inserted in that case.
            return -1;
        }
        #endregion

        #endregion
    }
}
