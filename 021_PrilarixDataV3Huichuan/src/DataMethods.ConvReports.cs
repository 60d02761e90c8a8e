/*
 * Writes report data for one account into the HuiChuan tables: it rolls hourly keyword figures up
 * into plan and account hourly tables, resets update timestamps per report type, and stores three
 * kinds of conversion records. StatisKeywordHour does its roll-up in the database with two
 * insert-from-select statements over a day range. The three save methods share one flow: force the
 * device, turn each input record into row parameters with the matching GetConvParams overload, run
 * insert-or-ignore batches from account level down to search word report, then insert the
 * conversion rows. Every statement resolves its connection through GetConnectionString(auth).
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;
using System.Data;
using EPlatform = Prilarix.Common.EPlatform;


namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        //由关键词小时报告汇总计划、账户小时报告
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisKeywordHour(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Platforms that ReportManager.IsSearch rejects return 0 at once, so a zero result can
            // mean either no rows changed or nothing was run.
            if (!ReportManager.IsSearch(auth.Plat)) { return 0; }
            // Both bounds become day numbers, and the filters below use them inclusively at both
            // ends, so passing the same date twice covers exactly one day.
            int startDay = DateTimeHelper.GetDay(startDate);
            int endDay = DateTimeHelper.GetDay(endDate);

            // Running total of rows affected by the plan roll-up plus the account roll-up; it
            // stays 0 for every platform other than the one tested next.
            int n = 0;
            // Only this platform value gets the hourly roll-up; any other search platform falls
            // through and returns 0.
            if ((EPlatform)auth.Plat == EPlatform.百度)
            {
                // Keyword hours are joined to the keyword list to find each keyword's plan, then
                // summed per plan, device, day and hour. CPC is summed cost over summed clicks,
                // CTR is summed clicks times 100 over summed displays, and CPM is summed cost over
                // summed displays times 1000. For example, cost 60, clicks 20 and displays 1000
                // give CPC 3, CTR 2 and CPM 60. Each numerator is wrapped in Column.ToRound before
                // the division.
                Command command = HuiChuan.KeywordList.Select(
                    HuiChuan.KeywordList.PlanId,
                    HuiChuan.KeywordReportHour.Device,
                    HuiChuan.KeywordReportHour.Year,
                    HuiChuan.KeywordReportHour.Month,
                    HuiChuan.KeywordReportHour.Day,
                    HuiChuan.KeywordReportHour.Week,
                    HuiChuan.KeywordReportHour.Hour,
                    HuiChuan.KeywordReportHour.Display.SUM(),
                    HuiChuan.KeywordReportHour.Click.SUM(),
                    HuiChuan.KeywordReportHour.Cost.SUM(),
                    Column.To(Column.ToRound(HuiChuan.KeywordReportHour.Cost.SUM()) / HuiChuan.KeywordReportHour.Click.SUM()),
                    Column.To(Column.ToRound(HuiChuan.KeywordReportHour.Click.SUM()) * Column.ToValue(100) / HuiChuan.KeywordReportHour.Display.SUM()),
                    Column.To(Column.ToRound(HuiChuan.KeywordReportHour.Cost.SUM()) / HuiChuan.KeywordReportHour.Display.SUM() * Column.ToValue(1000)));
                // The range filter is on the report's Day column, so only hours whose day lies
                // inside [startDay, endDay] are summed.
                command.WhereBuilder = HuiChuan.KeywordReportHour.Day >= startDay & HuiChuan.KeywordReportHour.Day <= endDay;
                // Year, Month and Week are selected but left out of the grouping; the group key is
                // plan, device, day and hour, so each output row is one plan's figures for one
                // hour.
                command.Group = new GroupBy(HuiChuan.KeywordList.PlanId, HuiChuan.KeywordReportHour.Device, HuiChuan.KeywordReportHour.Day, HuiChuan.KeywordReportHour.Hour);
                // The inner join keeps only report rows whose KeywordId exists in the keyword
                // list, so hours for keywords missing from the list add nothing to any plan total.
                command.InnerJoin(HuiChuan.KeywordList, HuiChuan.KeywordReportHour, new ColumnPair(HuiChuan.KeywordList.KeywordId, HuiChuan.KeywordReportHour.KeywordId));
                // The thirteen target columns match the thirteen selected expressions one for one
                // and in the same order; adding or reordering a column on one side without the
                // other would put values in the wrong fields.
                n += HuiChuan.PlanReportHour.InsertSelect(new SqlColumn[] {
                        HuiChuan.PlanReportHour.PlanId,
                        HuiChuan.PlanReportHour.Device,
                        HuiChuan.PlanReportHour.Year,
                        HuiChuan.PlanReportHour.Month,
                        HuiChuan.PlanReportHour.Day,
                        HuiChuan.PlanReportHour.Week,
                        HuiChuan.PlanReportHour.Hour,
                        HuiChuan.PlanReportHour.Display,
                        HuiChuan.PlanReportHour.Click,
                        HuiChuan.PlanReportHour.Cost,
                        HuiChuan.PlanReportHour.CPC,
                        HuiChuan.PlanReportHour.CTR,
                        HuiChuan.PlanReportHour.CPM },
                    command).ExecuteNonQuery(GetConnectionString(auth));
                // The account roll-up reads KeywordReportHour directly, with no join, so it also
                // counts keywords absent from the keyword list. Platform and account id are fixed
                // values from auth, placed in the first two selected positions.
                command = HuiChuan.KeywordReportHour.Select(
                    Column.ToValue((int)auth.Plat),
                    Column.ToValue(auth.AccountId),
                    HuiChuan.KeywordReportHour.Device,
                    HuiChuan.KeywordReportHour.Year,
                    HuiChuan.KeywordReportHour.Month,
                    HuiChuan.KeywordReportHour.Day,
                    HuiChuan.KeywordReportHour.Week,
                    HuiChuan.KeywordReportHour.Hour,
                    HuiChuan.KeywordReportHour.Display.SUM(),
                    HuiChuan.KeywordReportHour.Click.SUM(),
                    HuiChuan.KeywordReportHour.Cost.SUM(),
                    Column.To(Column.ToRound(HuiChuan.KeywordReportHour.Cost.SUM()) / HuiChuan.KeywordReportHour.Click.SUM()),
                    Column.To(Column.ToRound(HuiChuan.KeywordReportHour.Click.SUM()) * Column.ToValue(100) / HuiChuan.KeywordReportHour.Display.SUM()),
                    Column.To(Column.ToRound(HuiChuan.KeywordReportHour.Cost.SUM()) / HuiChuan.KeywordReportHour.Display.SUM() * Column.ToValue(1000)));
                // Uses the same inclusive day filter as the plan roll-up, so both target tables
                // cover the same span.
                command.WhereBuilder = HuiChuan.KeywordReportHour.Day >= startDay & HuiChuan.KeywordReportHour.Day <= endDay;
                // Grouping drops the plan, giving one row per device, day and hour for the whole
                // account.
                command.Group = new GroupBy(HuiChuan.KeywordReportHour.Device, HuiChuan.KeywordReportHour.Day, HuiChuan.KeywordReportHour.Hour);
                // Fourteen target columns line up with the fourteen selected expressions; PlatId
                // and AccountId take the two constant values.
                n += HuiChuan.AccountReportHour.InsertSelect(new SqlColumn[] {
                        HuiChuan.AccountReportHour.PlatId,
                        HuiChuan.AccountReportHour.AccountId,
                        HuiChuan.AccountReportHour.Device,
                        HuiChuan.AccountReportHour.Year,
                        HuiChuan.AccountReportHour.Month,
                        HuiChuan.AccountReportHour.Day,
                        HuiChuan.AccountReportHour.Week,
                        HuiChuan.AccountReportHour.Hour,
                        HuiChuan.AccountReportHour.Display,
                        HuiChuan.AccountReportHour.Click,
                        HuiChuan.AccountReportHour.Cost,
                        HuiChuan.AccountReportHour.CPC,
                        HuiChuan.AccountReportHour.CTR,
                        HuiChuan.AccountReportHour.CPM },
                    command).ExecuteNonQuery(GetConnectionString(auth));
            }
            // The sum of both statements' affected-row counts, as ExecuteNonQuery reports them.
            return n;
        }

        #region 执行转化数据

        //重置各报告的更新时间戳
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetUpdateTimeStampEvent(Auth auth, EReportType rType)
        {
            // Only this platform value has timestamps reset here; for any other platform the call
            // does nothing.
            if ((EPlatform)auth.Plat != EPlatform.慧聪) { return; }
            // Six report types map to six tables; any other EReportType value matches no case and
            // nothing is reset.
            switch (rType)
            {
                case EReportType.账户报告:
                    HuiChuan.AccountReport.ResetUpdateTimeStamp(GetConnectionString(auth));
                    break;
                case EReportType.计划报告:
                    HuiChuan.PlanReport.ResetUpdateTimeStamp(GetConnectionString(auth));
                    break;
                case EReportType.单元报告:
                    HuiChuan.GroupReport.ResetUpdateTimeStamp(GetConnectionString(auth));
                    break;
                case EReportType.创意报告:
                    HuiChuan.IdeaReport.ResetUpdateTimeStamp(GetConnectionString(auth));
                    break;
                case EReportType.OCPC转化:
                    HuiChuan.OcpcPaidReport.ResetUpdateTimeStamp(GetConnectionString(auth));
                    break;
                case EReportType.OCPC订单:
                    HuiChuan.OcpcPayCostReport.ResetUpdateTimeStamp(GetConnectionString(auth));
                    break;
            }
        }

        //保存转化据
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvReportEvent(Auth auth, params ConvReport[] datas)
        {
            // Each list gathers one parameter set per input record for one target table. Index i
            // in every list belongs to the same record, because every list is appended once per
            // loop pass.
            List<Parameters> convParams = new List<Parameters>();
            List<Parameters> searchWordParams = new List<Parameters>();
            List<Parameters> accountParams = new List<Parameters>();
            List<Parameters> planParams = new List<Parameters>();
            List<Parameters> groupParams = new List<Parameters>();
            List<Parameters> ideaParams = new List<Parameters>();
            List<Parameters> keyParams = new List<Parameters>();
            List<Parameters> wordParams = new List<Parameters>();
            List<Parameters> accBdTracParams = new List<Parameters>();
            List<Parameters> planBdTracParams = new List<Parameters>();
            List<Parameters> unitBdTracParams = new List<Parameters>();
            List<Parameters> creBdTracParams = new List<Parameters>();
            // Records are handled in array order, and each pass calls GetConvParams once.
            foreach (ConvReport data in datas)
            {
                // Every record's Device is overwritten with EDevice.电脑 before its parameters are
                // built, so all rows written here carry that device whatever the caller set. This
                // also changes the caller's objects.
                data.Device = EDevice.电脑;
                // Out arguments bind by position: the local wordParam receives the search word
                // list row, and bd_WordParam receives the search word report row that goes into
                // wordParams.
                convParams.Add(GetConvParams(data, out ParameterArray wordParam, out ParameterArray accountParam, out ParameterArray bd_AccountParam, out ParameterArray groupParam, out ParameterArray bd_PlanParam, out ParameterArray planParam,
                    out ParameterArray bd_GroupParam, out ParameterArray ideaParam, out ParameterArray bd_ideaParam, out ParameterArray keyParam, out ParameterArray bd_WordParam));
                // searchWordParams feeds SearchwordList and wordParams feeds SearchwordReport in
                // the insert chain below.
                searchWordParams.Add(wordParam);
                accountParams.Add(accountParam);
                planParams.Add(planParam);
                groupParams.Add(groupParam);
                ideaParams.Add(ideaParam);
                keyParams.Add(keyParam);
                wordParams.Add(bd_WordParam);
                accBdTracParams.Add(bd_AccountParam);
                planBdTracParams.Add(bd_PlanParam);
                unitBdTracParams.Add(bd_GroupParam);
                creBdTracParams.Add(bd_ideaParam);
            }
            //必须依次插入，以便write数据，以免数据不关联
            if (HuiChuan.AccountReport.InsertOrIgnore(
                accountParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.PlanReport.InsertOrIgnore(planParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.GroupReport.InsertOrIgnore(groupParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.IdeaReport.InsertOrIgnore(ideaParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.KeywordReport.InsertOrIgnore(keyParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.SearchwordList.InsertOrIgnore(searchWordParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.SearchwordReport.InsertOrIgnore(wordParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0)
            {
                // Reached only when every insert-or-ignore returned a non-negative count. Because
                // && short-circuits, the first negative result stops the later inserts, and the
                // method then returns -1. On success it returns the affected-row count of the
                // ConvertReport insert.
                return HuiChuan.ConvertReport.Insert(convParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
            }
            // -1 means some level of the chain reported a negative count; the levels inserted
            // before it stay written.
            return -1;
        }
        /// <summary>
        /// Builds one conversion row for a ConvReport and fills the eleven out parameters.
        /// GetAuxParams fills ten of them; this method builds the search word list row itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters GetConvParams(ConvReport data, out ParameterArray searchWordParam,
            out ParameterArray accountParam, out ParameterArray accBdTracParam, out ParameterArray groupParam, out ParameterArray planBdTracParam, out ParameterArray planParam,
            out ParameterArray groupBdTracParam, out ParameterArray ideaParam, out ParameterArray ideaBdTracParam, out ParameterArray keywordParam, out ParameterArray wordParam)
        {
            // All out parameters except searchWordParam are filled by GetAuxParams from the same
            // record.
            GetAuxParams(data, out accountParam, out accBdTracParam, out groupParam, out planBdTracParam, out planParam,
                out groupBdTracParam, out ideaParam, out ideaBdTracParam, out keywordParam, out wordParam);

            // The record's Date is split into year, month, day and week once, and both rows below
            // take their date parts from it, so they always agree on the day.
            MDate date = Tools.GetDate(data.Date);
            // The search word list row is keyed by day, device, the plan, group, idea and keyword
            // ids, and the search word text. It has no year or month, so rows for the same day
            // number in different months have identical day values.
            searchWordParam = new ParameterArray();
            searchWordParam.Add(HuiChuan.SearchwordList.Day, date.Day);
            searchWordParam.Add(HuiChuan.SearchwordList.Device, data.Device);
            searchWordParam.Add(HuiChuan.SearchwordList.GroupId, data.GroupId);
            searchWordParam.Add(HuiChuan.SearchwordList.PlanId, data.PlanId);
            searchWordParam.Add(HuiChuan.SearchwordList.IdeaId, data.IdeaId);
            searchWordParam.Add(HuiChuan.SearchwordList.KeywordId, data.KeywordId);
            searchWordParam.Add(HuiChuan.SearchwordList.Searchword, data.Searchword);

            // The conversion row links to the rest of the hierarchy only through IdeaId, KeywordId
            // and Searchword, plus the date parts and device; plan and group ids are not stored in
            // it.
            ParameterArray convParam = new ParameterArray();
            convParam.Add(HuiChuan.ConvertReport.Year, date.Year);
            convParam.Add(HuiChuan.ConvertReport.Month, date.Month);
            convParam.Add(HuiChuan.ConvertReport.Day, date.Day);
            convParam.Add(HuiChuan.ConvertReport.Week, date.Week);
            convParam.Add(HuiChuan.ConvertReport.Device, data.Device);
            convParam.Add(HuiChuan.ConvertReport.Conv, data.Conv);
            convParam.Add(HuiChuan.ConvertReport.IdeaId, data.IdeaId);
            convParam.Add(HuiChuan.ConvertReport.KeywordId, data.KeywordId);
            convParam.Add(HuiChuan.ConvertReport.Searchword, data.Searchword);
            // The ParameterArray is returned as Parameters so the caller can collect it with the
            // other rows.
            return convParam;
        }

        //保存自定义转化据
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvCustomReportEvent(Auth auth, params ConvCustomReport[] datas)
        {
            // Same per-table lists as ConvReportEvent, filled in step for custom conversion
            // records.
            List<Parameters> convParams = new List<Parameters>();
            List<Parameters> searchWordParams = new List<Parameters>();
            List<Parameters> accountParams = new List<Parameters>();
            List<Parameters> planParams = new List<Parameters>();
            List<Parameters> groupParams = new List<Parameters>();
            List<Parameters> ideaParams = new List<Parameters>();
            List<Parameters> keyParams = new List<Parameters>();
            List<Parameters> wordParams = new List<Parameters>();
            List<Parameters> accBdTracParams = new List<Parameters>();
            List<Parameters> planBdTracParams = new List<Parameters>();
            List<Parameters> unitBdTracParams = new List<Parameters>();
            List<Parameters> creBdTracParams = new List<Parameters>();
            // One pass per record; each record contributes one entry to every list, so lists stay
            // aligned by index.
            foreach (var data in datas)
            {
                // Device is forced to EDevice.电脑 here too, so the custom rows and their ancestor
                // rows share one device.
                data.Device = EDevice.电脑;
                // Overload resolution on ConvCustomReport picks the custom GetConvParams. The out
                // argument order is the same as in ConvReportEvent.
                convParams.Add(GetConvParams(data, out ParameterArray wordParam, out ParameterArray accountParam, out ParameterArray bd_AccountParam, out ParameterArray groupParam, out ParameterArray bd_PlanParam,
                    out ParameterArray planParam, out ParameterArray bd_GroupParam, out ParameterArray ideaParam, out ParameterArray bd_ideaParam, out ParameterArray keyParam, out ParameterArray bd_WordParam));
                searchWordParams.Add(wordParam);
                accountParams.Add(accountParam);
                planParams.Add(planParam);
                groupParams.Add(groupParam);
                ideaParams.Add(ideaParam);
                keyParams.Add(keyParam);
                wordParams.Add(bd_WordParam);
                accBdTracParams.Add(bd_AccountParam);
                planBdTracParams.Add(bd_PlanParam);
                unitBdTracParams.Add(bd_GroupParam);
                creBdTracParams.Add(bd_ideaParam);
            }
            //必须依次插入，以便write数据，以免数据不关联
            if (HuiChuan.AccountReport.InsertOrIgnore(
                accountParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.PlanReport.InsertOrIgnore(planParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.GroupReport.InsertOrIgnore(groupParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.IdeaReport.InsertOrIgnore(ideaParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.KeywordReport.InsertOrIgnore(keyParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.SearchwordList.InsertOrIgnore(searchWordParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.SearchwordReport.InsertOrIgnore(wordParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0)
            {
                // The final insert targets ConvertCustomReport and runs only after the same
                // seven-step chain has succeeded.
                return HuiChuan.ConvertCustomReport.Insert(convParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
            }
            // Returned when any step of the insert chain gave a negative count.
            return -1;
        }
        /// <summary>
        /// Builds one custom conversion row for a ConvCustomReport, with the same search word list
        /// row and auxiliary rows as the plain conversion overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters GetConvParams(ConvCustomReport data, out ParameterArray searchWordParam,
            out ParameterArray accountParam, out ParameterArray accBdTracParam, out ParameterArray groupParam, out ParameterArray planBdTracParam, out ParameterArray planParam,
            out ParameterArray groupBdTracParam, out ParameterArray ideaParam, out ParameterArray ideaBdTracParam, out ParameterArray keywordParam, out ParameterArray wordParam)
        {
            // GetAuxParams takes a ConvCustomReport here, so its out values come from this
            // record's fields.
            GetAuxParams(data, out accountParam, out accBdTracParam, out groupParam, out planBdTracParam, out planParam,
                out groupBdTracParam, out ideaParam, out ideaBdTracParam, out keywordParam, out wordParam);

            // The split date feeds both the search word list row and the custom conversion row.
            MDate date = Tools.GetDate(data.Date);
            searchWordParam = new ParameterArray();
            searchWordParam.Add(HuiChuan.SearchwordList.Day, date.Day);
            searchWordParam.Add(HuiChuan.SearchwordList.Device, data.Device);
            searchWordParam.Add(HuiChuan.SearchwordList.GroupId, data.GroupId);
            searchWordParam.Add(HuiChuan.SearchwordList.PlanId, data.PlanId);
            searchWordParam.Add(HuiChuan.SearchwordList.IdeaId, data.IdeaId);
            searchWordParam.Add(HuiChuan.SearchwordList.KeywordId, data.KeywordId);
            searchWordParam.Add(HuiChuan.SearchwordList.Searchword, data.Searchword);

            // Unlike the plain conversion row there is no Conv column. The custom counters below
            // are copied field for field, with no totals computed here.
            ParameterArray convParam = new ParameterArray();
            convParam.Add(HuiChuan.ConvertCustomReport.Year, date.Year);
            convParam.Add(HuiChuan.ConvertCustomReport.Month, date.Month);
            convParam.Add(HuiChuan.ConvertCustomReport.Day, date.Day);
            convParam.Add(HuiChuan.ConvertCustomReport.Week, date.Week);
            convParam.Add(HuiChuan.ConvertCustomReport.Device, data.Device);
            convParam.Add(HuiChuan.ConvertCustomReport.IdeaId, data.IdeaId);
            convParam.Add(HuiChuan.ConvertCustomReport.KeywordId, data.KeywordId);
            convParam.Add(HuiChuan.ConvertCustomReport.Searchword, data.Searchword);
            // Each Total column is passed from the record unchanged; nothing here checks it
            // against its per-item counterpart.
            convParam.Add(HuiChuan.ConvertCustomReport.Dialogue, data.Dialogue);
            convParam.Add(HuiChuan.ConvertCustomReport.TotalDialogue, data.TotalDialogue);
            convParam.Add(HuiChuan.ConvertCustomReport.Guest, data.Guest);
            convParam.Add(HuiChuan.ConvertCustomReport.TotalGuest, data.TotalGuest);
            convParam.Add(HuiChuan.ConvertCustomReport.Fleave, data.Fleave);
            convParam.Add(HuiChuan.ConvertCustomReport.TotalLeave, data.TotalLeave);
            convParam.Add(HuiChuan.ConvertCustomReport.DeepConv, data.DeepConv);
            convParam.Add(HuiChuan.ConvertCustomReport.KfConv1, data.KfConv1);
            convParam.Add(HuiChuan.ConvertCustomReport.KfConv2, data.KfConv2);
            convParam.Add(HuiChuan.ConvertCustomReport.KfConv3, data.KfConv3);
            convParam.Add(HuiChuan.ConvertCustomReport.KfConv4, data.KfConv4);
            convParam.Add(HuiChuan.ConvertCustomReport.KfConv5, data.KfConv5);
            convParam.Add(HuiChuan.ConvertCustomReport.KfConv6, data.KfConv6);
            return convParam;
        }


        //保存落地页转化数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LandingPageEvent(Auth auth, params QuaveNor.Model.LandingPageReport[] datas)
        {
            // Per-table lists for landing page records, built the same way as in the other two
            // save methods.
            List<Parameters> convParams = new List<Parameters>();
            List<Parameters> searchWordParams = new List<Parameters>();
            List<Parameters> accountParams = new List<Parameters>();
            List<Parameters> planParams = new List<Parameters>();
            List<Parameters> groupParams = new List<Parameters>();
            List<Parameters> ideaParams = new List<Parameters>();
            List<Parameters> keyParams = new List<Parameters>();
            List<Parameters> wordParams = new List<Parameters>();
            List<Parameters> accBdTracParams = new List<Parameters>();
            List<Parameters> planBdTracParams = new List<Parameters>();
            List<Parameters> unitBdTracParams = new List<Parameters>();
            List<Parameters> creBdTracParams = new List<Parameters>();
            foreach (var data in datas)
            {
                // Device is forced to EDevice.电脑 for every landing page record as well.
                data.Device = EDevice.电脑;
                convParams.Add(GetConvParams(data, out ParameterArray wordParam, out ParameterArray accountParam, out ParameterArray bd_AccountParam, out ParameterArray groupParam, out ParameterArray bd_PlanParam,
                    out ParameterArray planParam, out ParameterArray bd_GroupParam, out ParameterArray ideaParam, out ParameterArray bd_ideaParam, out ParameterArray keyParam, out ParameterArray bd_WordParam));
                searchWordParams.Add(wordParam);
                accountParams.Add(accountParam);
                planParams.Add(planParam);
                groupParams.Add(groupParam);
                ideaParams.Add(ideaParam);
                keyParams.Add(keyParam);
                wordParams.Add(bd_WordParam);
                accBdTracParams.Add(bd_AccountParam);
                planBdTracParams.Add(bd_PlanParam);
                unitBdTracParams.Add(bd_GroupParam);
                creBdTracParams.Add(bd_ideaParam);
            }
            //必须依次插入，以便write数据，以免数据不关联
            if (HuiChuan.AccountReport.InsertOrIgnore(
                accountParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.PlanReport.InsertOrIgnore(planParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.GroupReport.InsertOrIgnore(groupParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.IdeaReport.InsertOrIgnore(ideaParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.KeywordReport.InsertOrIgnore(keyParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.SearchwordList.InsertOrIgnore(searchWordParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0 &&
                HuiChuan.SearchwordReport.InsertOrIgnore(wordParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) >= 0)
            {
                // Landing page rows go into HuiChuan.LandingPageReport only when all seven
                // ancestor inserts returned non-negative counts; the method returns that insert's
                // affected-row count.
                return HuiChuan.LandingPageReport.Insert(convParams.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
            }
            // Returned when the chain stopped early on a negative count.
            return -1;
        }

        /// <summary>
        /// Builds one landing page row for a QuaveNor.Model.LandingPageReport. The full type name
        /// keeps it apart from the HuiChuan.LandingPageReport table object used in the body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters GetConvParams(QuaveNor.Model.LandingPageReport data, out ParameterArray searchWordParam,
            out ParameterArray accountParam, out ParameterArray accBdTracParam, out ParameterArray groupParam, out ParameterArray planBdTracParam, out ParameterArray planParam,
            out ParameterArray groupBdTracParam, out ParameterArray ideaParam, out ParameterArray ideaBdTracParam, out ParameterArray keywordParam, out ParameterArray wordParam)
        {
            GetAuxParams(data, out accountParam, out accBdTracParam, out groupParam, out planBdTracParam, out planParam,
                out groupBdTracParam, out ideaParam, out ideaBdTracParam, out keywordParam, out wordParam);

            MDate date = Tools.GetDate(data.Date);
            searchWordParam = new ParameterArray();
            searchWordParam.Add(HuiChuan.SearchwordList.Day, date.Day);
            searchWordParam.Add(HuiChuan.SearchwordList.Device, data.Device);
            searchWordParam.Add(HuiChuan.SearchwordList.GroupId, data.GroupId);
            searchWordParam.Add(HuiChuan.SearchwordList.PlanId, data.PlanId);
            searchWordParam.Add(HuiChuan.SearchwordList.IdeaId, data.IdeaId);
            searchWordParam.Add(HuiChuan.SearchwordList.KeywordId, data.KeywordId);
            searchWordParam.Add(HuiChuan.SearchwordList.Searchword, data.Searchword);

            // The landing page row keeps the same date, device, idea, keyword and search word keys
            // as the other conversion rows.
            ParameterArray convParam = new ParameterArray();
            convParam.Add(HuiChuan.LandingPageReport.Year, date.Year);
            convParam.Add(HuiChuan.LandingPageReport.Month, date.Month);
            convParam.Add(HuiChuan.LandingPageReport.Day, date.Day);
            convParam.Add(HuiChuan.LandingPageReport.Week, date.Week);
            convParam.Add(HuiChuan.LandingPageReport.Device, data.Device);
            convParam.Add(HuiChuan.LandingPageReport.IdeaId, data.IdeaId);
            convParam.Add(HuiChuan.LandingPageReport.KeywordId, data.KeywordId);
            convParam.Add(HuiChuan.LandingPageReport.Searchword, data.Searchword);
            // The action counters, from ClickWx down to TConv3, are copied one for one from the
            // record without any change.
            convParam.Add(HuiChuan.LandingPageReport.ClickWx, data.ClickWx);
            convParam.Add(HuiChuan.LandingPageReport.ClickBtnWx, data.ClickBtnWx);
            convParam.Add(HuiChuan.LandingPageReport.CopyWx, data.CopyWx);
            convParam.Add(HuiChuan.LandingPageReport.OpenWx, data.OpenWx);
            convParam.Add(HuiChuan.LandingPageReport.ScanWx, data.ScanWx);
            convParam.Add(HuiChuan.LandingPageReport.Submit, data.Submit);
            convParam.Add(HuiChuan.LandingPageReport.Phone, data.Phone);
            convParam.Add(HuiChuan.LandingPageReport.Download, data.Download);
            convParam.Add(HuiChuan.LandingPageReport.Register, data.Register);
            convParam.Add(HuiChuan.LandingPageReport.Login, data.Login);
            convParam.Add(HuiChuan.LandingPageReport.DialogueZx, data.DialogueZx);
            convParam.Add(HuiChuan.LandingPageReport.Cart, data.Cart);
            convParam.Add(HuiChuan.LandingPageReport.Order, data.Order);
            convParam.Add(HuiChuan.LandingPageReport.Payment, data.Payment);
            convParam.Add(HuiChuan.LandingPageReport.Signup, data.Signup);
            convParam.Add(HuiChuan.LandingPageReport.Activity, data.Activity);
            convParam.Add(HuiChuan.LandingPageReport.TConv1, data.TConv1);
            convParam.Add(HuiChuan.LandingPageReport.TConv2, data.TConv2);
            convParam.Add(HuiChuan.LandingPageReport.TConv3, data.TConv3);
            return convParam;
        }
        #endregion
    }
}
