/*
 * Converts batches of search-term, conversion and custom-conversion report records into SEM table
 * parameter sets and writes them to the database chosen by GetDbIndex(auth). Each public event
 * method loops over its batch and calls the matching Build method, which returns the report row
 * and hands back the related list and report rows through out parameters. The event method gathers
 * these rows into lists and runs the supporting inserts in a fixed order. The main report insert
 * runs last and only when none of the earlier statements signalled failure. On the Douyin platform
 * the search-term path first fills in keyword ids, because the later steps key rows on KeywordId.
 */
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;
using Sem = Prilarix.Data.V3.SEM.SEM;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using EPlatform = Prilarix.Common.EPlatform;
using KeywordReport = QuaveNor.Model.KeywordReport;
using SearchwordReport = QuaveNor.Model.SearchwordReport;
using KeywordHourReport = QuaveNor.Model.KeywordHourReport;
using ConvCustomReport = QuaveNor.Model.ConvCustomReport;
using ConvReport = QuaveNor.Model.ConvReport;
namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        #region SearchwordReport

        /// <summary>
        /// Builds one SearchwordReport row and a SearchwordList row (through SearchWord) for a
        /// single record, and registers plan, group, idea and keyword rows in the caller's
        /// dictionaries. The dictionaries are shared across the whole batch, so the first record
        /// seen for an id decides that row's names and text. A later record with the same id but a
        /// different name is dropped without notice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildSearchwordParameters(long accId, SearchwordReport data, out Parameters SearchWord, Dictionary<long, Parameters> planParam, Dictionary<long, Parameters> groupParam,
            Dictionary<long, Parameters> ideaParam, Dictionary<long, Parameters> keywordParam)
        {
            // Only the plan row carries AccountId. Group, idea and keyword rows are scoped by
            // PlanId (and GroupId), and each dictionary is keyed by that entity's own id alone.
            if(!planParam.ContainsKey(data.PlanId)) planParam.Add(data.PlanId, new Parameter[] { Sem.PlanList.AccountId == accId, Sem.PlanList.PlanId == data.PlanId, Sem.PlanList.PlanName == data.PlanName });
            if(!groupParam.ContainsKey(data.GroupId)) groupParam.Add(data.GroupId, new Parameter[] { Sem.GroupList.PlanId == data.PlanId, Sem.GroupList.GroupId == data.GroupId, Sem.GroupList.GroupName == data.GroupName });
            // A null idea title or description becomes an empty string before it is stored. Plan,
            // group and keyword names are passed through unchanged.
            if (!ideaParam.ContainsKey(data.IdeaId)) ideaParam.Add(data.IdeaId, new Parameter[] { Sem.IdeaList.PlanId == data.PlanId, Sem.IdeaList.GroupId == data.GroupId, Sem.IdeaList.IdeaId == data.IdeaId, Sem.IdeaList.Title == (data.IdeaTitle ?? ""), Sem.IdeaList.Description1 == (data.IdeaDesc1 ?? ""), Sem.IdeaList.Description2 == (data.IdeaDesc2 ?? "") });
            if (!keywordParam.ContainsKey(data.KeywordId)) keywordParam.Add(data.KeywordId, new Parameter[] { Sem.KeywordList.PlanId == data.PlanId, Sem.KeywordList.GroupId == data.GroupId, Sem.KeywordList.KeywordId == data.KeywordId, Sem.KeywordList.Keyword == data.Keyword });

            //数据格式转换
            var day = Tools.GetDate(data.Date);

            //添加searchWordList参数
            SearchWord = new Parameter[]
            {
                Sem.SearchwordList.Day == day.Day,
                Sem.SearchwordList.Device == data.Device,
                Sem.SearchwordList.PlanId == data.PlanId,
                Sem.SearchwordList.GroupId == data.GroupId,
                Sem.SearchwordList.KeywordId == data.KeywordId,
                Sem.SearchwordList.IdeaId == data.IdeaId,
                Sem.SearchwordList.Searchword == data.Searchword
            };

            //添加searchwordReport参数
            ParameterArray reportParam = new ParameterArray();
            // The report row is linked to its keyword and idea by id only and carries no PlanId or
            // GroupId of its own; those live on the list rows.
            reportParam.Add(Sem.SearchwordReport.KeywordId, data.KeywordId);
            reportParam.Add(Sem.SearchwordReport.IdeaId, data.IdeaId);
            reportParam.Add(Sem.SearchwordReport.Searchword, data.Searchword);
            reportParam.Add(Sem.SearchwordReport.MatchType, data.MatchType);
            reportParam.Add(Sem.SearchwordReport.PcDestinationUrl, data.PcDestinationUrl);
            reportParam.Add(Sem.SearchwordReport.MobileDestinationUrl, data.MbDestinationUrl);

            //日期内容
            reportParam.Add(Sem.SearchwordReport.Year, day.Year);
            // The calendar parts all come from the single Tools.GetDate result, so Year, Month,
            // Day and Week of one row always describe the same date.
            reportParam.Add(Sem.SearchwordReport.Month, day.Month);
            reportParam.Add(Sem.SearchwordReport.Day, day.Day);
            reportParam.Add(Sem.SearchwordReport.Week, day.Week);

            //数值内容
            reportParam.Add(Sem.SearchwordReport.Device, data.Device);
            // Display, Click and Cost are stored raw, and the derived rates below are computed
            // from these same values.
            reportParam.Add(Sem.SearchwordReport.Display, data.Display);
            reportParam.Add(Sem.SearchwordReport.Click, data.Click);
            reportParam.Add(Sem.SearchwordReport.Cost, data.Cost);

            // Multiplying by 100D (and 1000D for CPM) turns the numerator into a double before
            // CalHelper.GetExcept receives it, so integer counts are not truncated. Zero Display
            // or Click values are handled inside that call.
            reportParam.Add(Sem.SearchwordReport.CTR, CalHelper.GetExcept(data.Click * 100D, data.Display, 4));
            reportParam.Add(Sem.SearchwordReport.CPC, CalHelper.GetExcept(data.Cost, data.Click, 4));
            reportParam.Add(Sem.SearchwordReport.CPM, CalHelper.GetExcept(data.Cost * 1000D, data.Display, 4));

            // The returned report row is kept apart from the list rows, so the caller can insert
            // it only after the list inserts succeed.
            return reportParam;
        }

        /// <summary>
        /// Writes a batch of search-term records and returns the SearchwordReport insert result, or
        /// -1 if a supporting insert returned -1. Caller-supplied records may have their KeywordId
        /// overwritten before they are stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SearchwordReportEvent(Auth auth, params SearchwordReport[] datas)
        {
            // valueParams and insertParams grow together, one entry per record, so both lists keep
            // the same order as datas.
            var valueParams = new List<Parameters>();//插入searchwordReport参数
            var insertParams = new List<Parameters>();//插入searchWord参数

            // These four dictionaries deduplicate plan, group, idea and keyword rows by id across
            // the batch before the InsertOrIgnore calls.
            var plan = new Dictionary<long, Parameters>();
            var group = new Dictionary<long, Parameters>();
            var idea = new Dictionary<long, Parameters>();
            var keyword = new Dictionary<long, Parameters>();

            // 可能出现KeywordId 为0 或者 没有的情况。不能筛选出KeywordReport，报错。
            if ((EPlatform)auth.Plat == EPlatform.Douyin)
            {
                // miss holds the last generated counter for each yyyyMMdd date string. search maps
                // a plan+group+keyword text key to the KeywordId already stored.
                var miss = new Dictionary<string, long>();
                var search = new Dictionary<string, long>();
                var cmd = Sem.KeywordList.Select(
                     Sem.KeywordList.PlanId,
                     Sem.KeywordList.GroupId,
                     Sem.KeywordList.KeywordId,
                     Sem.KeywordList.Keyword);
                // Each column is compared with an array built from the whole batch, so one query
                // covers every record. A returned row only needs each column value to appear
                // somewhere in the batch; the exact triple is checked later through the dictionary
                // key.
                cmd.WhereBuilder = Sem.KeywordList.PlanId == datas.Select(i => (Value)i.PlanId).ToArray()
                     & Sem.KeywordList.GroupId == datas.Select(i => (Value)i.GroupId).ToArray()
                     & Sem.KeywordList.Keyword == datas.Select(i=>(Value)i.Keyword).ToArray();
                // A later row with the same concatenated key overwrites an earlier one in search.
                foreach (DataReaderItem read in cmd.ExecuteDataReader(GetDbIndex(auth)).Read())
                {
                    search[$"{read[Sem.KeywordList.PlanId]}{read[Sem.KeywordList.GroupId]}{read[Sem.KeywordList.Keyword]}"] =  MyConvert.ToLong((string)read[Sem.KeywordList.KeywordId],0);
                }

                foreach (SearchwordReport data in datas)
                {
                    if (search.TryGetValue($"{data.PlanId}{data.GroupId}{data.Keyword}",out var KeywordId))
                    {
                        // SearchwordReport is a class (its foreach variable is assigned to), so
                        // this change is visible in the caller's array as well.
                        data.KeywordId = KeywordId;
                    }
                    else
                    {
                        // Unmatched keywords get a temporary id built from the report date and a
                        // per-date counter, starting at 1 for each distinct date in this batch.
                        // For example, the first miss on 2023-05-01 gives 20230501 * 1000000 + 1 =
                        // 20230501000001, stored negated as -20230501000001; the second miss that
                        // day gives -20230501000002. The counter restarts with every call, so ids
                        // already stored in KeywordList by an earlier batch are stepped past.
                        var date8 = data.Date.ToString("yyyyMMdd");
                        // The first miss for a date seeds the counter. Each later miss on the same
                        // date in this call only increments it, and the database probe that
                        // follows may push it further.
                        if (miss.ContainsKey(date8)) miss[date8] = miss[date8] + 1;
                        else miss[date8] = MyConvert.ToLong(date8, 0) * 1000000 + 1;
                        while (Sem.KeywordList.Select(Sem.KeywordList.KeywordId).Where(Sem.KeywordList.KeywordId == new Value[] { miss[date8] * -1 }).ExecuteDataReader(GetDbIndex(auth)).Read().Any()) miss[date8] = miss[date8] + 1;
                        // The stored id is negative, which keeps generated ids apart from positive
                        // ids read from KeywordList.
                        data.KeywordId = miss[date8] * -1;
                    }
                }
            }
            // This runs for every platform. For Douyin, every record now has a KeywordId, either
            // looked up or generated.
            foreach (var data in datas)
            {
                // insert/ignore planList_params,groupList_params,ideaList_param,keywordList_params
                // get insertSearch_param

                var valueParam = BuildSearchwordParameters(auth.AccountId, data, out var insertParam, plan, group, idea, keyword);
                // Every record adds one row to each list, so duplicate search terms in datas
                // produce duplicate SearchwordList and SearchwordReport rows.
                valueParams.Add(valueParam);
                insertParams.Add(insertParam);
            }

            // The && chain stops at the first statement that returns -1, and statements already
            // executed are not undone here. SearchwordList uses a plain Insert, while the four
            // entity tables use InsertOrIgnore so rows that already exist are skipped.
            if (Sem.SearchwordList.Insert(insertParams.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) != -1
                    && Sem.PlanList.InsertOrIgnore(plan.Values.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) != -1
                    && Sem.GroupList.InsertOrIgnore(group.Values.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) != -1
                    && Sem.IdeaList.InsertOrIgnore(idea.Values.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) != -1
                    && Sem.KeywordList.InsertOrIgnore(keyword.Values.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) != -1)
                return Sem.SearchwordReport.Insert(valueParams.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            // -1 means one of the supporting statements returned -1 and the report rows were not
            // written.
            return -1;
        }

        #endregion

        #region KeywordReportHour

        /// <summary>
        /// Builds an hourly keyword report row and, through kwParam, a KeywordList row for one
        /// record. Rate columns are derived the same way as in the search-term builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildKeywordHourParameters(KeywordHourReport data, out ParameterArray kwParam)
        {
            // kwParam holds only plan, group, keyword id and keyword text, the same columns the
            // search-term path uses for KeywordList.
            kwParam = new ParameterArray();
            kwParam.Add(Sem.KeywordList.PlanId, data.PlanId);
            kwParam.Add(Sem.KeywordList.GroupId, data.GroupId);
            kwParam.Add(Sem.KeywordList.KeywordId, data.KeywordId);
            kwParam.Add(Sem.KeywordList.Keyword, data.Keyword);


            //数据格式转换
            var day = Tools.GetDate(data.Date);

            //添加keywordReportHour参数
            ParameterArray HourParam = new ParameterArray();

            // The hourly row is identified by KeywordId plus Hour and the calendar parts; it
            // carries no plan or group ids.
            HourParam.Add(Sem.KeywordReportHour.KeywordId, data.KeywordId);
            HourParam.Add(Sem.KeywordReportHour.Hour, data.Hour);
            HourParam.Add(Sem.KeywordReportHour.Year, day.Year);
            HourParam.Add(Sem.KeywordReportHour.Month, day.Month);
            HourParam.Add(Sem.KeywordReportHour.Day, day.Day);
            HourParam.Add(Sem.KeywordReportHour.Week, day.Week);
            HourParam.Add(Sem.KeywordReportHour.Device, data.Device);
            HourParam.Add(Sem.KeywordReportHour.Display, data.Display);
            HourParam.Add(Sem.KeywordReportHour.Click, data.Click);
            HourParam.Add(Sem.KeywordReportHour.Cost, data.Cost);

            // These are the same three rates as in BuildSearchwordParameters, with the same
            // scaling factors and precision argument.
            HourParam.Add(Sem.KeywordReportHour.CTR, CalHelper.GetExcept(data.Click * 100D, data.Display, 4));
            HourParam.Add(Sem.KeywordReportHour.CPC, CalHelper.GetExcept(data.Cost, data.Click, 4));
            HourParam.Add(Sem.KeywordReportHour.CPM, CalHelper.GetExcept(data.Cost * 1000D, data.Display, 4));


            // kwParam is returned through the out parameter and only HourParam is the return
            // value, so a caller must use both to store the keyword and its hourly figures.
            return HourParam;
        }

        #endregion

        #region ConvReport

        /// <summary>
        /// Writes a batch of conversion records and returns the ConvertReport insert result, or -1
        /// when any of the eleven supporting InsertOrIgnore statements returns a negative value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvReportEvent(Auth auth, params ConvReport[] datas)
        {

            // The twelve lists are filled in step, one entry each per record, so index i of every
            // list comes from datas[i].
            var insertValueList = new List<Parameters>();
            var insertAccReport = new List<Parameters>();
            var insertPlanList = new List<Parameters>();
            var insertPlanReport = new List<Parameters>();
            var insertGroupList = new List<Parameters>();
            var insertGroupReport = new List<Parameters>();
            var insertIdeaList = new List<Parameters>();
            var insertIdeaReport = new List<Parameters>();
            var insertKeywordList = new List<Parameters>();
            var insertKeywordReport = new List<Parameters>();
            var insertSearchWordList = new List<Parameters>();
            var insertSearchWordReport = new List<Parameters>();

            // Unlike the search-term path, no dictionaries deduplicate rows here. Repeated plans,
            // groups and keywords are left to InsertOrIgnore.
            foreach (var data in datas)
            {
                var valueParam = BuildConvParameters(data, out var searchList, out var accReport, out var planList, out var planReport, out var groupList, out var groupReport, out var ideaList,
                    out var ideaReport, out var kwList, out var kwReport, out var searchReport);
                insertValueList.Add(valueParam);
                insertAccReport.Add(accReport);
                insertPlanList.Add(planList);
                insertPlanReport.Add(planReport);
                insertGroupList.Add(groupList);
                insertGroupReport.Add(groupReport);
                insertIdeaList.Add(ideaList);
                insertIdeaReport.Add(ideaReport);
                insertKeywordList.Add(kwList);
                insertKeywordReport.Add(kwReport);
                insertSearchWordList.Add(searchList);
                insertSearchWordReport.Add(searchReport);
            }

            // The statements run in a fixed order: account report, then plan, group, idea, keyword
            // and search-term list and report pairs. The && chain stops at the first negative
            // result.
            if (Sem.AccountReport.InsertOrIgnore(insertAccReport.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.PlanList.InsertOrIgnore(insertPlanList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.PlanReport.InsertOrIgnore(insertPlanReport.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.GroupList.InsertOrIgnore(insertGroupList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.GroupReport.InsertOrIgnore(insertGroupReport.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.IdeaList.InsertOrIgnore(insertIdeaList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.IdeaReport.InsertOrIgnore(insertIdeaReport.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.KeywordList.InsertOrIgnore(insertKeywordList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.KeywordReport.InsertOrIgnore(insertKeywordReport.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.SearchwordList.InsertOrIgnore(insertSearchWordList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.SearchwordReport.InsertOrIgnore(insertSearchWordReport.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0

               )
            {
                // ConvertReport uses a plain Insert, so it runs only after all the supporting rows
                // have been written or ignored.
                return Sem.ConvertReport.Insert(insertValueList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            // -1 signals that a supporting insert failed; statements that already ran before the
            // failure stay in effect.
            return -1;
        }

        /// <summary>
        /// Builds one ConvertReport row for a single conversion record. FillDatalinkBaseParameters
        /// supplies the ten account-to-search-term parameter sets, and this method adds the
        /// SearchwordList row itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildConvParameters(ConvReport data, out ParameterArray searchParam_Values
            , out ParameterArray accReport, out ParameterArray planList, out ParameterArray planReport
            , out ParameterArray groupList, out ParameterArray groupReport, out ParameterArray ideaList
            , out ParameterArray ideaReport, out ParameterArray kwList, out ParameterArray kwReport
            , out ParameterArray searchReport)
        {

            //添加report层参数
            FillDatalinkBaseParameters(data, out accReport, out planList, out planReport, out groupList, out groupReport, out ideaList, out ideaReport, out kwList, out kwReport, out searchReport);


            //数据格式转换
            var day = Tools.GetDate(data.Date);

            //添加searchWordList参数
            searchParam_Values = new ParameterArray();
            // Day here is the value Tools.GetDate returns, matching the Day column in the
            // search-term path, so both paths describe a search term with the same columns.
            searchParam_Values.Add(Sem.SearchwordList.Day, day.Day);
            searchParam_Values.Add(Sem.SearchwordList.Device, data.Device);
            searchParam_Values.Add(Sem.SearchwordList.PlanId, data.PlanId);
            searchParam_Values.Add(Sem.SearchwordList.GroupId, data.GroupId);
            searchParam_Values.Add(Sem.SearchwordList.IdeaId, data.IdeaId);
            searchParam_Values.Add(Sem.SearchwordList.KeywordId, data.KeywordId);
            searchParam_Values.Add(Sem.SearchwordList.Searchword, data.Searchword);

            //添加convert参数
            ParameterArray convParam = new ParameterArray();
            // The conversion row has no plan or group ids; it links to the other tables through
            // IdeaId, KeywordId and Searchword together with the date and device.
            convParam.Add(Sem.ConvertReport.Year, day.Year);
            convParam.Add(Sem.ConvertReport.Month, day.Month);
            convParam.Add(Sem.ConvertReport.Day, day.Day);
            convParam.Add(Sem.ConvertReport.Week, day.Week);
            convParam.Add(Sem.ConvertReport.Device, data.Device);
            // Conv is the only measure on this row; the click and cost figures belong to the
            // report rows filled above.
            convParam.Add(Sem.ConvertReport.Conv, data.Conv);
            convParam.Add(Sem.ConvertReport.IdeaId, data.IdeaId);
            convParam.Add(Sem.ConvertReport.KeywordId, data.KeywordId);
            convParam.Add(Sem.ConvertReport.Searchword, data.Searchword);


            // The conversion row is returned rather than passed out, which lets ConvReportEvent
            // keep it apart and insert it last.
            return convParam;
        }

        #endregion

        #region ConvCustomReport

        /// <summary>
        /// Writes a batch of custom conversion records with the same insert order as
        /// ConvReportEvent. The final plain Insert goes to ConvertCustomReport instead of
        /// ConvertReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvCustomReportEvent(Auth auth, params ConvCustomReport[] datas)
        {

            // These lists stay parallel in the same way as in ConvReportEvent, one entry per
            // record in datas order.
            var insertValueList = new List<Parameters>();
            var insertAccReport = new List<Parameters>();
            var insertPlanList = new List<Parameters>();
            var insertPlanReport = new List<Parameters>();
            var insertGroupList = new List<Parameters>();
            var insertGroupReport = new List<Parameters>();
            var insertIdeaList = new List<Parameters>();
            var insertIdeaReport = new List<Parameters>();
            var insertKeywordList = new List<Parameters>();
            var insertKeywordReport = new List<Parameters>();
            var insertSearchWordList = new List<Parameters>();
            var insertSearchWordReport = new List<Parameters>();

            // As in the conversion path, no deduplication happens in memory, so repeated entities
            // reach InsertOrIgnore once per record.
            foreach (var data in datas)
            {
                var valueParam = BuildConvCustomParameters(data, out var searchList, out var accReport, out var planList, out var planReport, out var groupList, out var groupReport, out var ideaList,
                    out var ideaReport, out var kwList, out var kwReport, out var searchReport);
                insertValueList.Add(valueParam);
                insertAccReport.Add(accReport);
                insertPlanList.Add(planList);
                insertPlanReport.Add(planReport);
                insertGroupList.Add(groupList);
                insertGroupReport.Add(groupReport);
                insertIdeaList.Add(ideaList);
                insertIdeaReport.Add(ideaReport);
                insertKeywordList.Add(kwList);
                insertKeywordReport.Add(kwReport);
                insertSearchWordList.Add(searchList);
                insertSearchWordReport.Add(searchReport);
            }

            // The chain stops at the first negative result, so the custom rows below are written
            // only when every supporting statement returned zero or more.
            if (Sem.AccountReport.InsertOrIgnore(insertAccReport.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.PlanList.InsertOrIgnore(insertPlanList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.PlanReport.InsertOrIgnore(insertPlanReport.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.GroupList.InsertOrIgnore(insertGroupList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.GroupReport.InsertOrIgnore(insertGroupReport.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.IdeaList.InsertOrIgnore(insertIdeaList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.IdeaReport.InsertOrIgnore(insertIdeaReport.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.KeywordList.InsertOrIgnore(insertKeywordList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.KeywordReport.InsertOrIgnore(insertKeywordReport.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.SearchwordList.InsertOrIgnore(insertSearchWordList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Sem.SearchwordReport.InsertOrIgnore(insertSearchWordReport.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0

               )
            {
                // The return value is whatever ExecuteNonQuery reports for the custom report
                // insert.
                return Sem.ConvertCustomReport.Insert(insertValueList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            // -1 is returned without attempting the ConvertCustomReport insert.
            return -1;
        }

        /// <summary>
        /// Mirrors BuildConvParameters for custom conversion records. The SearchwordList row and
        /// the calendar and link columns are identical, and only the measure columns differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildConvCustomParameters(ConvCustomReport data, out ParameterArray searchParam_Values
            , out ParameterArray accReport, out ParameterArray planList, out ParameterArray planReport
            , out ParameterArray groupList, out ParameterArray groupReport, out ParameterArray ideaList
            , out ParameterArray ideaReport, out ParameterArray kwList, out ParameterArray kwReport
            , out ParameterArray searchReport)
        {

            //添加report层参数
            FillDatalinkBaseParameters(data, out accReport, out planList, out planReport, out groupList, out groupReport, out ideaList, out ideaReport, out kwList, out kwReport, out searchReport);


            //数据格式转换
            var day = Tools.GetDate(data.Date);

            //添加searchWordList参数
            searchParam_Values = new ParameterArray();
            // These seven SearchwordList values match the set built in BuildConvParameters column
            // for column.
            searchParam_Values.Add(Sem.SearchwordList.Day, day.Day);
            searchParam_Values.Add(Sem.SearchwordList.Device, data.Device);
            searchParam_Values.Add(Sem.SearchwordList.PlanId, data.PlanId);
            searchParam_Values.Add(Sem.SearchwordList.GroupId, data.GroupId);
            searchParam_Values.Add(Sem.SearchwordList.IdeaId, data.IdeaId);
            searchParam_Values.Add(Sem.SearchwordList.KeywordId, data.KeywordId);
            searchParam_Values.Add(Sem.SearchwordList.Searchword, data.Searchword);



            // The custom row shares the date, device and link columns with ConvertReport and has
            // no single Conv column.
            ParameterArray convParam = new ParameterArray();
            //添加convert参数
            convParam.Add(Sem.ConvertCustomReport.Year, day.Year);
            convParam.Add(Sem.ConvertCustomReport.Month, day.Month);
            convParam.Add(Sem.ConvertCustomReport.Day, day.Day);
            convParam.Add(Sem.ConvertCustomReport.Week, day.Week);
            convParam.Add(Sem.ConvertCustomReport.Device, data.Device);
            convParam.Add(Sem.ConvertCustomReport.IdeaId, data.IdeaId);
            convParam.Add(Sem.ConvertCustomReport.KeywordId, data.KeywordId);
            convParam.Add(Sem.ConvertCustomReport.Searchword, data.Searchword);
            // The dialogue, guest, leave and conversion counts are copied from the record
            // unchanged, with no derived values computed here.
            convParam.Add(Sem.ConvertCustomReport.Dialogue, data.Dialogue);
            convParam.Add(Sem.ConvertCustomReport.TotalDialogue, data.TotalDialogue);
            convParam.Add(Sem.ConvertCustomReport.Guest, data.Guest);
            convParam.Add(Sem.ConvertCustomReport.TotalGuest, data.TotalGuest);
            convParam.Add(Sem.ConvertCustomReport.Fleave, data.Fleave);
            convParam.Add(Sem.ConvertCustomReport.TotalLeave, data.TotalLeave);
            convParam.Add(Sem.ConvertCustomReport.DeepConv, data.DeepConv);
            // The six KfConv columns are copied one to one from the matching record properties.
            convParam.Add(Sem.ConvertCustomReport.KfConv1, data.KfConv1);
            convParam.Add(Sem.ConvertCustomReport.KfConv2, data.KfConv2);
            convParam.Add(Sem.ConvertCustomReport.KfConv3, data.KfConv3);
            convParam.Add(Sem.ConvertCustomReport.KfConv4, data.KfConv4);
            convParam.Add(Sem.ConvertCustomReport.KfConv5, data.KfConv5);
            convParam.Add(Sem.ConvertCustomReport.KfConv6, data.KfConv6);

            // As in the other builders, the main row is returned and the related rows go out
            // through the out parameters.
            return convParam;
        }

        #endregion
    }
}
