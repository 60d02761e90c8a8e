/*
 * Turns feed plan records and account and plan report records into column-value parameter rows and
 * writes them in batches to the database that GetDatabase picks for the caller's Auth. Plan
 * inserts write the PlanList rows first and insert Plan rows only when that write affects at least
 * one row. Report inserts use insert-ignore on PlanList and continue whenever the result is not
 * negative. Updates queue a Plan command and a PlanList command for each plan and run them all in
 * one call. BuildPlanParameters serves both add and update: it returns the Plan row and hands back
 * the matching PlanList row through an out parameter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using TableReport = Prilarix.Data.V3.Baidufeed.TableReport;
using QuaveNor.Model;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// Maps one account report onto a single row of account report columns: identity and date
        /// columns, the raw counters, and a derived ratio for most counters. Every column is added
        /// with the trailing flag false, the same flag BuildPlanParameters sets from isUpdate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildAccountReportParameters(AccountBfReport report)
        {
            // The report's date is parsed once, and its Day, Year, Month and Week parts fill four
            // separate columns, so every row carries its own calendar breakdown.
            MDate date = Tools.GetDate(report.Date);
            ParameterArray parameters = new ParameterArray();
            // PlatId and Device get the same fixed values on every row, whatever the report holds.
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.PlatId, 9, false);
            parameters.Add((Column)(object)BaiduFeed.AccountReport.Device, 0, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AccountId, report.AccountId, false);
            parameters.Add((Column)(object)BaiduFeed.AccountReport.Day, date.Day, false);
            parameters.Add((Column)(object)BaiduFeed.AccountReport.Year, date.Year, false);
            parameters.Add((Column)(object)BaiduFeed.AccountReport.Month, date.Month, false);
            parameters.Add((Column)(object)BaiduFeed.AccountReport.Week, date.Week, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.Display, report.Display, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.Click, report.Click, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.Cost, report.Cost, false);
            // CTR is clicks over displays, rounded to four places. For example, 25 clicks over
            // 1000 displays gives 0.025. What a zero divisor yields is left to MyConvert.Division,
            // and this applies to every ratio in the method.
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.CTR, MyConvert.Division(report.Click, report.Display, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.CPC, MyConvert.Division(report.Cost, report.Click, 4), false);
            // CPM scales cost by 1000 before dividing, so it is cost per thousand displays. For
            // example, a cost of 50.0 over 20000 displays gives 2.5.
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.CPM, MyConvert.Division(report.Cost * 1000.0, report.Display, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AggrFormSubmitSuccess, report.AggrFormSubmitSuccess, false);
            // Each ...Cost column from here on is Cost divided by the counter just before it, to
            // four places. For example, a cost of 120 over 8 form submits gives 15.
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.FormSubmitCost, MyConvert.Division(report.Cost, report.AggrFormSubmitSuccess, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AggrOrderSubmitSuccess, report.AggrOrderSubmitSuccess, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.OrderSubmitCost, MyConvert.Division(report.Cost, report.AggrOrderSubmitSuccess, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AggrEffectiveConsults, report.AggrEffectiveConsults, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.EffectiveConsultCost, MyConvert.Division(report.Cost, report.AggrEffectiveConsults, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.HighqualityConsults, report.HighQualityConsults, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.HighqualityConsultsCost, MyConvert.Division(report.Cost, report.HighQualityConsults, 4), false);
            // These four click and form counters, like ReserveDownloadConversions below, are
            // stored raw with no cost column beside them.
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AggrFormClickSuccess, report.AggrFormClickSuccess, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AggrReverseClicks, report.AggrReverseClicks, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AggrConcultClicks, report.AggrConcultClicks, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AggrPhoneClicks, report.AggrPhoneClicks, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.ActiveConversions, report.ActiveConversions, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.ActiveCost, MyConvert.Division(report.Cost, report.ActiveConversions, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AppRegisterConversions, report.AppRegisterConversions, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AppRegisterCost, MyConvert.Division(report.Cost, report.AppRegisterConversions, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AppPayConversions, report.AppPayConversions, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AppPayCost, MyConvert.Division(report.Cost, report.AppPayConversions, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AggrPageViews, report.AggrPageViews, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AggrTongJiConversions, report.AggrTongJiConversions, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.EffectiveClient, report.EffectiveClient, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.EffectiveClientCost, MyConvert.Division(report.Cost, report.EffectiveClient, 4), false);
            // The column names use WeiXin while the report property is WeixinCopyConversions. The
            // mapping pairs them explicitly, so renaming either side means editing this line.
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.WeiXinCopyConversions, report.WeixinCopyConversions, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.WeiXinCopyConversionsCost, MyConvert.Division(report.Cost, report.WeixinCopyConversions, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.EcBuy, report.EcBuy, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.EcBuyCost, MyConvert.Division(report.Cost, report.EcBuy, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.EcShoppingCart, report.EcShoppingCart, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.EcShoppingCartCost, MyConvert.Division(report.Cost, report.EcShoppingCart, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.EcFavorite, report.EcFavorite, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.EcFavoriteCost, MyConvert.Division(report.Cost, report.EcFavorite, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.EcPageArrival, report.EcPageArrival, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.EcPageArrivalCost, MyConvert.Division(report.Cost, report.EcPageArrival, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.ReserveDownloadConversions, report.ReserveDownloadConversions, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.EcPaidSuccess, report.EcPaidSuccess, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.EcPaidSuccessCost, MyConvert.Division(report.Cost, report.EcPaidSuccess, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.PhoneDialUpConversions, report.PhoneDialupConversions, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.PhoneDialUpConversionsCost, MyConvert.Division(report.Cost, report.PhoneDialupConversions, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.Retentions, report.Retentions, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.RetentionsCost, MyConvert.Division(report.Cost, report.Retentions, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.KeyBehavior, report.Keybehavior, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.KeyBehaviorCost, MyConvert.Division(report.Cost, report.Keybehavior, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.OrderSubmit, report.OrderSubmit, false);
            // DeepOrderSubmitCost is derived from OrderSubmit, not from AggrOrderSubmitSuccess,
            // which has its own OrderSubmitCost above.
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.DeepOrderSubmitCost, MyConvert.Division(report.Cost, report.OrderSubmit, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AggrMiniProgramFormSubmit, report.AggrMiniProgramFormSubmit, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AggrMiniProgramFormSubmitCost, MyConvert.Division(report.Cost, report.AggrMiniProgramFormSubmit, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.MpOrderSuccess, report.MpOrderSuccess, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.MpOrderSuccessCost, MyConvert.Division(report.Cost, report.MpOrderSuccess, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.MpCallButtonClicks, report.MpCallButtonClicks, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.MpCallButtonClicksCost, MyConvert.Division(report.Cost, report.MpCallButtonClicks, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.MpEffectiveConsults, report.MpEffectiveConsults, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.MpEffectiveConsultsCost, MyConvert.Division(report.Cost, report.MpEffectiveConsults, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.MpThreeConsults, report.MpThreeConsults, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.MpThreeConsultsCost, MyConvert.Division(report.Cost, report.MpThreeConsults, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AdvisoryClueCount, report.AdvisoryClueCount, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.AdvisoryClueCountCost, MyConvert.Division(report.Cost, report.AdvisoryClueCount, 4), false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.DeepPageVisitConversions, report.DeepPageVisitConversions, false);
            parameters.Add((Column)(object)FeedBaiduFeed.AccountReport.DeepPageVisitConversionsCost, MyConvert.Division(report.Cost, report.DeepPageVisitConversions, 4), false);
            // The column order above is the order of the returned array.
            return parameters.ToArray();
        }


        /// <summary>
        /// Inserts a batch of plans. It returns the Plan insert's affected-row count, or -1 when
        /// the PlanList insert affects no rows, in which case no Plan rows are written. A null
        /// array throws when the loop starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_AddArrayEvent(Auth auth, PlanBfInfo[] infoArray)
        {
            List<Parameter[]> planRows = new List<Parameter[]>();
            List<Parameter[]> planListRows = new List<Parameter[]>();
            // Each plan gives one Plan row and one PlanList row, added at the same index so the
            // two batches stay aligned.
            foreach (PlanBfInfo planBfInfo in infoArray)
            {
                Parameter[] listParameters;
                planRows.Add(BuildPlanParameters(planBfInfo, out listParameters, false));
                planListRows.Add(listParameters);
            }
            // PlanList is written first, and the Plan batch runs only if that returns a positive
            // count. The two inserts are separate executions.
            if (FeedBaiduFeed.PlanList.Insert(GetDatabase(auth), planListRows.ToArray()).ExecuteNonQuery() > 0)
            {
                return FeedBaiduFeed.Plan.Insert(GetDatabase(auth), planRows.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }

        /// <summary>
        /// Updates a batch of plans by queuing two commands per plan, both filtered on that plan's
        /// PlanId. All commands go to Operation.ExecuteNonQuery in one call, and its result is
        /// returned as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_UpdateArrayEvent(Auth auth, PlanBfInfo[] infoArray)
        {
            List<Command> commands = new List<Command>();
            foreach (PlanBfInfo planBfInfo in infoArray)
            {
                Parameter[] listParameters;
                // The Plan update uses parameters built with isUpdate true. The PlanList update
                // reuses the list row that the same call produced through the out parameter, so
                // both commands describe the same plan.
                commands.Add(FeedBaiduFeed.Plan.Update(GetDatabase(auth), BuildPlanParameters(planBfInfo, out listParameters, true), FeedBaiduFeed.Plan.PlanId == planBfInfo.PlanId));
                commands.Add(FeedBaiduFeed.PlanList.Update(GetDatabase(auth), listParameters, FeedBaiduFeed.PlanList.PlanId == planBfInfo.PlanId));
            }
            return Operation.ExecuteNonQuery(commands.ToArray());
        }

        /// <summary>
        /// Builds the Plan row and, through paramter_List, the PlanList row for one plan. isUpdate
        /// is passed as the flag of every column except Endtime. The method changes the caller's
        /// object: it may set EndTime to null and may replace a null Appinfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildPlanParameters(PlanBfInfo info, out Parameter[] paramter_List, bool isUpdate = false)
        {
            // The PlanList row holds only the account id, plan id and plan name, and it is
            // finished before the Plan row is started.
            ParameterArray listParameters = new ParameterArray();
            listParameters.Add((Column)(object)FeedBaiduFeed.PlanList.AccountId, info.AccountId, isUpdate);
            listParameters.Add((Column)(object)FeedBaiduFeed.PlanList.PlanId, info.PlanId, isUpdate);
            listParameters.Add((Column)(object)FeedBaiduFeed.PlanList.PlanName, info.PlanName, isUpdate);
            paramter_List = listParameters.ToArray();
            ParameterArray planParameters = new ParameterArray();
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.PlanId, info.PlanId, isUpdate);
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.Subject, info.Subject, isUpdate);
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.Budget, info.Budget, isUpdate);
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.Starttime, info.StartTime, isUpdate);
            // The Endtime flag starts as isUpdate but is forced false when EndTime matches the
            // exact value compared below, even during an update.
            bool updateEndTime = isUpdate;
            DateTime? endTime = info.EndTime;
            if (endTime.HasValue)
            {
                endTime = info.EndTime;
                // The comparison formats the whole timestamp to seconds and matches the string
                // exactly. Any other time, even a second off, is stored unchanged.
                if (endTime.Value.ToString("yyyy-MM-dd HH:mm:ss").Equals("2115-01-01 00:00:00"))
                {
                    // Setting info.EndTime to null changes the caller's object, so the null both
                    // goes into the Endtime column and stays visible after the call.
                    info.EndTime = null;
                    updateEndTime = false;
                }
            }
            // Endtime is added after the check, so it carries the possibly nulled value and the
            // possibly cleared flag.
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.Endtime, info.EndTime, updateEndTime);
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.Schedule, info.Schedule, isUpdate);
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.Bgtctltype, info.Bgtctltype, isUpdate);
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.Pause, info.Pause, isUpdate);
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.Status, info.Status, isUpdate);
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.Bstype, info.Bstype, isUpdate);
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.Objective, info.Objective, isUpdate);
            // A missing Appinfo is replaced with a new empty AppinfoType so that the six app
            // columns below can be read without a null check. Those columns then take whatever a
            // freshly built AppinfoType holds, and the new object stays attached to info.
            if (info.Appinfo == null)
            {
                info.Appinfo = new QuaveNor.Baidu.Feed.Model.AppinfoType();
            }
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.AppName, info.Appinfo.AppName, isUpdate);
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.ApkName, info.Appinfo.ApkName, isUpdate);
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.AppUrl, info.Appinfo.AppUrl, isUpdate);
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.DocId, info.Appinfo.DocId, isUpdate);
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.ChannelId, info.Appinfo.ChannelId, isUpdate);
            planParameters.Add((Column)(object)FeedBaiduFeed.Plan.Openurl, info.Appinfo.Openurl, isUpdate);
            return planParameters.ToArray();
        }

        /// <summary>
        /// Inserts a batch of plan reports along with their PlanList rows. The return is the
        /// PlanReport insert count, or -1 only if the PlanList insert-ignore reports a negative
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReport_AddArrayEvent(Auth auth, PlanBfReport[] infoArray)
        {
            List<Parameter[]> reportRows = new List<Parameter[]>();
            List<Parameter[]> planListRows = new List<Parameter[]>();
            foreach (PlanBfReport planBfReport in infoArray)
            {
                Parameter[] listParameters;
                // PlanReport_BuildInfo returns the report row and gives back the plan's PlanList
                // row through the out parameter, keeping the two lists aligned by index.
                reportRows.Add(PlanReport_BuildInfo(planBfReport, out listParameters));
                planListRows.Add(listParameters);
            }
            // The check is >= 0 rather than > 0 because insert-ignore skips plans that already
            // exist. A batch whose plans are all known affects zero rows and still needs its
            // reports inserted.
            if (FeedBaiduFeed.PlanList.InsertIgnore(GetDatabase(auth), planListRows.ToArray()).ExecuteNonQuery() >= 0)
            {
                return FeedBaiduFeed.PlanReport.Insert(GetDatabase(auth), reportRows.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }

    }
}
