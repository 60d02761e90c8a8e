/*
 * Writes batches of search-term and regional performance report rows to the database, together
 * with the plan, group, idea and keyword list rows they refer to. Each public AddArrayEvent method
 * turns every input record into parameter arrays through a builder method and collects them in
 * lists or id-keyed dictionaries. Most of these methods run the parent InsertIgnore statements
 * first and the report Insert only if those did not fail, returning -1 otherwise; the account
 * region method inserts report rows only. Report date parts come from Tools.GetDate, and CTR, CPC
 * and CPM are derived from display, click and cost. For Baidu search-term reports, keyword ids are
 * resolved against KeywordList before any parameters are built, and terms that are not found get
 * negative ids based on the date.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using static Prilarix.Data.SEM;
using static Prilarix.Data.V3.Sem;

namespace QuaveNor
{
    public partial class DataMethods:IDataMethods
    {
        /// <summary>
        /// Builds two column/value sets from one IdeaInfo. The IdeaList row (plan, group, idea ids,
        /// title and descriptions) comes back through the out parameter, and the Idea row with
        /// URLs, status, device preference and library relations is the return value. The same
        /// notSets flag is passed to every Add call, so both arrays are built in one mode.
        /// UpdateTime is stamped with the local clock when the set is built rather than taken from
        /// the input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetInsertIdeaListParameters(IdeaInfo info, out Parameter[] ideaListParameters, bool notSets = false)
        {
            ParameterArray paramArray = new ParameterArray();
            paramArray.Add(SEM.IdeaList.PlanId, info.PlanId, notSets);
            paramArray.Add(SEM.IdeaList.GroupId, info.GroupId, notSets);
            paramArray.Add(SEM.IdeaList.IdeaId, info.IdeaId, notSets);
            paramArray.Add(SEM.IdeaList.Title, info.Title, notSets);
            paramArray.Add(SEM.IdeaList.Description1, info.Description1, notSets);
            paramArray.Add(SEM.IdeaList.Description2, info.Description2, notSets);
            // Take the IdeaList set before paramArray is replaced by a fresh builder for the Idea
            // columns.
            ideaListParameters = paramArray.ToArray();

            paramArray = new ParameterArray();
            paramArray.Add(Prilarix.Data.SEM.Idea.IdeaId, info.IdeaId, notSets);
            // Repeat is always written as 0 here, whatever the input holds.
            paramArray.Add(Prilarix.Data.SEM.Idea.Repeat, 0, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.MobileDestinationUrl, info.MobileDestinationUrl, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.MobileDisplayUrl, info.MobileDisplayUrl, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.Pause, info.Pause, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.Status, info.Status, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.PcDestinationUrl, info.PcDestinationUrl, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.PcDisplayUrl, info.PcDisplayUrl, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.Description1Cut, info.Description1Cut, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.DevicePreference, info.DevicePreference, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.Tabs, info.Tabs, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.IdeaTemplateId, info.IdeaTemplateId, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.ImageLibRelations, info.ImageLibRelations, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.AppLibRelations, info.AppLibRelations, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.PhoneLibRelation, info.PhoneLibRelation, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.NegativeReason, info.NegativeReason, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.DeeplinkUrl, info.DeeplinkUrl, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.MobileStatus, info.MobileStatus, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.UpdateTime, System.DateTime.Now, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.MiniProgramUrl, info.MiniProgramUrl, notSets);
            paramArray.Add(Prilarix.Data.SEM.Idea.Opt, info.Opt, notSets);

            return paramArray.ToArray();
        }

        // 搜索词报告
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SearchwordReport_AddArrayEvent(Auth auth, SearchwordReport[] infoArray)
        {
            // Stores a batch of search-term report rows. The two lists hold one entry per input
            // row, in input order. The four dictionaries keep one parameter set per plan, group,
            // idea or keyword id, so an id repeated in the batch yields a single InsertIgnore row,
            // and the first row with that id supplies the name.
            List<Parameter[]> searchwordParameterList = new List<Parameter[]>();
            List<Parameter[]> searchwordListParameterList = new List<Parameter[]>();
            Dictionary<long, Parameter[]> planListParametersDict = new Dictionary<long, Parameter[]>();
            Dictionary<long, Parameter[]> groupListParametersDict = new Dictionary<long, Parameter[]>();
            Dictionary<long, Parameter[]> ideaListParametersDict = new Dictionary<long, Parameter[]>();
            Dictionary<long, Parameter[]> keywordListParametersDict = new Dictionary<long, Parameter[]>();

            // Only Baidu rows have KeywordId rewritten here. Each row is matched by plan id, group
            // id and keyword text to a stored KeywordList row, and otherwise given a new negative
            // id; rows from other platforms keep the KeywordId they arrived with.
            if (auth.Plat == EPlatform.Baidu)
            {
                // 获取搜素词原始数据，生成字典
                Dictionary<string, long> tempKey = new Dictionary<string, long>();
                Dictionary<string, long> secKey = new Dictionary<string, long>();
                HashSet<long> usedTempIds = null;
                // The three conditions are on separate columns, not on the combined triple, so the
                // result can hold rows whose plan, group and keyword came from different inputs.
                // The composite text key built below keeps only exact triples.
                var dataList = SEM.KeywordList.Select(GetDatabase(auth),
                    new Column[] { SEM.KeywordList.PlanId, SEM.KeywordList.GroupId, SEM.KeywordList.KeywordId, SEM.KeywordList.Keyword },
                    SEM.KeywordList.PlanId == infoArray.Select<SearchwordReport, Value>(info => info.PlanId).ToArray() &
                    SEM.KeywordList.GroupId == infoArray.Select<SearchwordReport, Value>(info => info.GroupId).ToArray() &
                    SEM.KeywordList.Keyword == infoArray.Select<SearchwordReport, Value>(info => info.Keyword).ToArray(),
                    null, null).ExecuteDataRows();
                foreach (var dataRow in dataList)
                {
                    // The key is plan_group_keyword as text, and the lookup below uses the same
                    // interpolation, so both sides must format the ids and keyword identically. If
                    // two stored rows share a key, the later row's id wins.
                    secKey[$"{dataRow[SEM.KeywordList.PlanId]}_{dataRow[SEM.KeywordList.GroupId]}_{dataRow[SEM.KeywordList.Keyword]}"] =
                        MyConvert.ToLong(dataRow[SEM.KeywordList.KeywordId]);
                }

                // Every row in the batch has its KeywordId set in this loop, either from the
                // lookup or from the generated sequence.
                foreach(var info in infoArray)
                {
                    if (secKey.TryGetValue($"{info.PlanId}_{info.GroupId}_{info.Keyword}", out long newKeywordId))
                    {
                        info.KeywordId = newKeywordId;
                    }
                    else
                    {
                        // The candidate id is the report date read as a yyyyMMdd number, times
                        // 1000000, plus a per-date sequence starting at 1, then negated. For a
                        // date value D, the first unmatched row gets -(D*1000000+1) and the next
                        // -(D*1000000+2). Matching is per row, so two rows with the same unmatched
                        // plan, group and keyword still receive different ids.
                        string nKeywordId = info.Date.ToString("yyyyMMdd");
                        // The counter lives only for this call, so two calls with the same date
                        // restart at 000001; ids already stored in KeywordList are stepped past.
                        if (tempKey.ContainsKey(nKeywordId))
                            tempKey[nKeywordId]++;
                        else
                            tempKey[nKeywordId] = MyConvert.ToLong(nKeywordId) * 1000000 + 1;
                        // The negative ids already in KeywordList are read in one query, on the first
                        // unmatched term, rather than one query per candidate id.
                        if (usedTempIds == null)
                            usedTempIds = new HashSet<long>(SEM.KeywordList.Select(GetDatabase(auth), new Column[] { SEM.KeywordList.KeywordId }, SEM.KeywordList.KeywordId < 0, null, null).ExecuteDataRows().Select(row => MyConvert.ToLong(row[SEM.KeywordList.KeywordId])));
                        // Step the sequence until its negation is not already stored. Within one
                        // date, ids handed out earlier in this call never equal the current value,
                        // because the sequence only increases. Since the stored ids are negative,
                        // only KeywordId < 0 rows are read for this check.
                        while (usedTempIds.Contains(tempKey[nKeywordId] * -1))
                            tempKey[nKeywordId]++;

                        info.KeywordId = tempKey[nKeywordId] * -1;
                    }
                }
            }

            // This loop runs after id resolution because the builder copies info.KeywordId into
            // the keyword dictionary, the SearchwordList key and the report parameters.
            foreach (var info in infoArray)
            {
                Parameter[] searchReportParameters;
                // The out argument receives the SearchwordList key set for the same row, which
                // keeps the two lists aligned by index.
                searchwordParameterList.Add(GetSearchwordListReplaceParameters(auth.Plat, auth.AccountId, info,
                    out searchReportParameters,
                    planListParametersDict, groupListParametersDict, ideaListParametersDict, keywordListParametersDict));
                searchwordListParameterList.Add(searchReportParameters);
            }

            // List rows go in first, chained with && so the first statement returning -1 stops the
            // rest. The SearchwordReport insert runs only when all five statements return
            // something other than -1.
            if (SearchwordList.InsertIgnore(GetDatabase(auth), searchwordListParameterList).ExecuteNonQuery() != -1 &&
                SEM.PlanList.InsertIgnore(GetDatabase(auth), planListParametersDict.Values).ExecuteNonQuery() != -1 &&
                SEM.GroupList.InsertIgnore(GetDatabase(auth), groupListParametersDict.Values).ExecuteNonQuery() != -1 &&
                SEM.IdeaList.InsertIgnore(GetDatabase(auth), ideaListParametersDict.Values).ExecuteNonQuery() != -1 &&
                SEM.KeywordList.InsertIgnore(GetDatabase(auth), keywordListParametersDict.Values).ExecuteNonQuery() != -1)
            {
                // The method returns this Insert's own ExecuteNonQuery result, not a total over
                // the earlier statements.
                return Prilarix.Data.SEM.SearchwordReport.Insert(GetDatabase(auth), searchwordParameterList.ToArray()).ExecuteNonQuery();
            }
            else
                return -1;
        }

        /// <summary>
        /// 获取SearchwordReport插入参数（推广组、创意）
        /// </summary>
        /// <param name="plat">投放平台</param>
        /// <param name="accountId">推广账户</param>
        /// <param name="info">搜索词报告</param>
        /// <param name="searchReportParameters">搜索词报告参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetSearchwordListReplaceParameters(EPlatform plat, long accountId, SearchwordReport info,
            out Parameter[] searchReportParameters,
            Dictionary<long, Parameter[]> planListParametersDict,
            Dictionary<long, Parameter[]> groupListParametersDict,
            Dictionary<long, Parameter[]> ideaListParametersDict,
            Dictionary<long, Parameter[]> keywordListParametersDict)
        {
            // Builds everything one search-term row needs. It adds plan, group, idea and keyword
            // parameter sets to the caller's dictionaries only for ids not yet present, fills
            // searchReportParameters with the SearchwordList key columns, and returns the
            // SearchwordReport columns with derived rates. The dictionaries are shared across the
            // whole batch, so every row must be passed the same four instances.
            if (!planListParametersDict.ContainsKey(info.PlanId))
            {
                planListParametersDict.Add(info.PlanId, new Parameter[]
                {
                    SEM.PlanList.AccountId == accountId,
                    SEM.PlanList.PlanId == info.PlanId,
                    SEM.PlanList.PlanName == info.PlanName
                });
            }

            if (!groupListParametersDict.ContainsKey(info.GroupId))
            {
                groupListParametersDict.Add(info.GroupId, new Parameter[]
                {
                    SEM.GroupList.PlanId == info.PlanId,
                    SEM.GroupList.GroupId == info.GroupId,
                    SEM.GroupList.GroupName == info.GroupName
                });
            }

            // Idea texts fall back to an empty string when null, while plan, group and keyword
            // names are passed as they come.
            if (!ideaListParametersDict.ContainsKey(info.IdeaId))
            {
                ideaListParametersDict.Add(info.IdeaId, new Parameter[]
                {
                    SEM.IdeaList.PlanId == info.PlanId,
                    SEM.IdeaList.GroupId == info.GroupId,
                    SEM.IdeaList.IdeaId == info.IdeaId,
                    SEM.IdeaList.Title == (info.IdeaTitle ?? string.Empty),
                    SEM.IdeaList.Description1 == (info.IdeaDesc1 ?? string.Empty),
                    SEM.IdeaList.Description2 == (info.IdeaDesc2 ?? string.Empty)
                });
            }

            if (!keywordListParametersDict.ContainsKey(info.KeywordId))
            {
                keywordListParametersDict.Add(info.KeywordId,
                    new Parameter[]
                    {
                        SEM.KeywordList.PlanId == info.PlanId,
                        SEM.KeywordList.GroupId == info.GroupId,
                        SEM.KeywordList.KeywordId == info.KeywordId,
                        SEM.KeywordList.Keyword == info.Keyword,
                    });
            }

            //获取报表基础数据
            MDate date = Tools.GetDate(info.Date);

            // These ten columns identify the search-term list row: the date parts, device, the
            // plan, group, keyword and idea ids, and the term itself, with no metrics.
            searchReportParameters = new Parameter[]
            {
                SearchwordList.Year == date.Year,
                SearchwordList.Month == date.Month,
                SearchwordList.Day == date.Day,
                SearchwordList.Week == date.Week,
                SearchwordList.Device == info.Device,
                SearchwordList.PlanId == info.PlanId,
                SearchwordList.GroupId == info.GroupId,
                SearchwordList.KeywordId == info.KeywordId,
                SearchwordList.IdeaId == info.IdeaId,
                SearchwordList.SearchWord == info.Searchword
            };

            //获取插入token
            ParameterArray paramArray = new ParameterArray();
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.KeywordId, info.KeywordId);
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.IdeaId, info.IdeaId);
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.Searchword, info.Searchword);
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.MatchType, info.MatchType);
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.PcDestinationUrl, info.PcDestinationUrl);
            // The input's MbDestinationUrl goes into the MobileDestinationUrl column.
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.MobileDestinationUrl, info.MbDestinationUrl);
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.Year, date.Year);
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.Month, date.Month);
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.Day, date.Day);
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.Week, date.Week);
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.Device, info.Device);
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.Display, info.Display);
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.Click, info.Click);
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.Cost, info.Cost);
            // CTR is a percentage. With 5 clicks and 200 displays the call receives 500 and 200,
            // giving 2.5. With a cost of 10, CPC is 10 / 5 = 2 and CPM is 10 * 1000 / 200 = 50. A
            // zero divisor is left to MyConvert.Division.
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.CTR, MyConvert.Division(info.Click * 100, info.Display, 4));
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.CPC, MyConvert.Division(info.Cost, info.Click, 4));
            paramArray.Add(Prilarix.Data.SEM.SearchwordReport.CPM, MyConvert.Division(info.Cost * 1000, info.Display, 4));
            return paramArray.ToArray();
        }

        /// <summary>
        /// 账户地域默认数据
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountRegionReport_AddArrayEvent(Auth auth, AccountRegionReport[] infoArray)
        {
            // Inserts one AccountReportRegion row per input with a single Insert. Unlike the other
            // report methods, it writes no plan or group rows first and returns the Insert's
            // result directly.
            List<Parameter[]> parameterList = new List<Parameter[]>();
            foreach (var info in infoArray)
            {
                parameterList.Add(GetAccountRegionReportInsertParameters(info));
            }

            return AccountReportRegion.Insert(GetDatabase(auth), parameterList.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// 获取账户地域默认数据
        /// </summary>
        /// <param name="info">账户地域默认数据</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetAccountRegionReportInsertParameters(AccountRegionReport info)
        {
            // Builds an account-level region row. PlatId comes from info.Plat and AccountId from
            // the record itself, not from Auth, and the rates use the same formulas as the
            // search-term report.
            MDate date = Tools.GetDate(info.Date);

            ParameterArray paramArray = new ParameterArray();
            paramArray.Add(Prilarix.Data.SEM.AccountReportRegion.PlatId, info.Plat);
            paramArray.Add(Prilarix.Data.SEM.AccountReportRegion.AccountId, info.AccountId);
            paramArray.Add(AccountReportRegion.Year, date.Year);
            paramArray.Add(AccountReportRegion.Month, date.Month);
            paramArray.Add(AccountReportRegion.Day, date.Day);
            paramArray.Add(AccountReportRegion.Week, date.Week);
            paramArray.Add(AccountReportRegion.Device, info.Device);
            paramArray.Add(AccountReportRegion.Prov, info.Prov);
            paramArray.Add(AccountReportRegion.City, info.City);
            paramArray.Add(AccountReportRegion.Display, info.Display);
            paramArray.Add(AccountReportRegion.Click, info.Click);
            paramArray.Add(AccountReportRegion.Cost, info.Cost);
            paramArray.Add(AccountReportRegion.CTR, MyConvert.Division(info.Click * 100, info.Display, 4));
            paramArray.Add(AccountReportRegion.CPC, MyConvert.Division(info.Cost, info.Click, 4));
            paramArray.Add(AccountReportRegion.CPM, MyConvert.Division(info.Cost * 1000, info.Display, 4));
            return paramArray.ToArray();
        }

        #region 搜索推广地域报告

        /// <summary>
        /// Stores plan-level region rows after inserting their plans. Plan sets are not
        /// deduplicated here, so a plan that appears in several rows is sent to InsertIgnore once
        /// per row. The test is &gt;= 0, so any negative result, not only -1, skips the report
        /// insert.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanRegionReport_AddArrayEvent(Auth auth, PlanRegionReport[] infoArray)
        {
            List<Parameter[]> planReportRegionParameterList = new List<Parameter[]>();
            List<Parameter[]> planListParameterList = new List<Parameter[]>();
            // Declared once but reassigned by each out call, so each iteration adds the array that
            // call just produced.
            Parameter[] planListParameters;
            foreach (var info in infoArray)
            {
                Parameter[] planReportRegionParameters = GetPlanReportRegionReplaceParameters(info, out planListParameters);
                planReportRegionParameterList.Add(planReportRegionParameters);
                planListParameterList.Add(planListParameters);
            }

            if (SEM.PlanList.InsertIgnore(GetDatabase(auth), planListParameterList.ToArray()).ExecuteNonQuery() >= 0)
                return PlanReportRegion.Insert(
                    GetDatabase(auth), 
                    planReportRegionParameterList.ToArray()
                    ).ExecuteNonQuery();

            return -1;
        }

        /// <summary>
        /// 获取PlanReportRegion插入参数
        /// </summary>
        /// <param name="ad">搜索推广地域报告</param>
        /// <param name="planListParameterList">推广计划</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetPlanReportRegionReplaceParameters(PlanRegionReport ad, out Parameter[] planListParameterList)
        {
            // Returns the PlanReportRegion columns and passes the PlanList row (account, plan id,
            // plan name) back through the out parameter.
            ParameterArray planListParameterArray = new ParameterArray();
            planListParameterArray.Add(SEM.PlanList.AccountId, ad.AccountId);
            planListParameterArray.Add(SEM.PlanList.PlanId, ad.PlanId);
            planListParameterArray.Add(SEM.PlanList.PlanName, ad.PlanName);
            planListParameterList = planListParameterArray.ToArray();

            //获取报表基础数据
            MDate date = Tools.GetDate(ad.Date);

            //获取插入token
            ParameterArray paramArray = new ParameterArray();
            // Rows are keyed by plan id, date parts, device, province and city, followed by the
            // raw metrics and the derived CTR, CPC and CPM.
            paramArray.Add(PlanReportRegion.PlanId, ad.PlanId);
            paramArray.Add(PlanReportRegion.Year, date.Year);
            paramArray.Add(PlanReportRegion.Month, date.Month);
            paramArray.Add(PlanReportRegion.Day, date.Day);
            paramArray.Add(PlanReportRegion.Week, date.Week);
            paramArray.Add(PlanReportRegion.Device, ad.Device);
            paramArray.Add(PlanReportRegion.Prov, ad.Prov);
            paramArray.Add(PlanReportRegion.City, ad.City);
            paramArray.Add(PlanReportRegion.Display, ad.Display);
            paramArray.Add(PlanReportRegion.Click, ad.Click);
            paramArray.Add(PlanReportRegion.Cost, ad.Cost);
            paramArray.Add(PlanReportRegion.CTR, MyConvert.Division(ad.Click * 100, ad.Display, 4));
            paramArray.Add(PlanReportRegion.CPC, MyConvert.Division(ad.Cost, ad.Click, 4));
            paramArray.Add(PlanReportRegion.CPM, MyConvert.Division(ad.Cost * 1000, ad.Display, 4));
            return paramArray.ToArray();
        }

        #endregion

        #region 搜索组报告
        /// <summary>
        /// Stores group-level region rows. Each input yields a report set plus plan and group list
        /// sets, all kept per row without deduplication. PlanList is written before GroupList, and
        /// GroupReportRegion only when both InsertIgnore calls return non-negative; otherwise the
        /// method returns -1 without inserting report rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupRegionReport_AddArrayEvent(Auth auth, GroupRegionReport[] infoArray)
        {
            List<Parameter[]> groupReportRegionParameterList = new List<Parameter[]>();
            List<Parameter[]> planListParameterList = new List<Parameter[]>();
            List<Parameter[]> groupListParameterList = new List<Parameter[]>();
            Parameter[] planListParameters, groupListParameters;
            foreach (var info in infoArray)
            {
                Parameter[] groupReportRegionParameters = ConvertGroupRegionReportToParameterArray(info,
                    out planListParameters, out groupListParameters);
                groupReportRegionParameterList.Add(groupReportRegionParameters);
                planListParameterList.Add(planListParameters);
                groupListParameterList.Add(groupListParameters);
            }

            if (SEM.PlanList.InsertIgnore(GetDatabase(auth), planListParameterList.ToArray()).ExecuteNonQuery() >= 0)
            {
                if (SEM.GroupList.InsertIgnore(GetDatabase(auth), groupListParameterList.ToArray()).ExecuteNonQuery() >= 0)
                    return GroupReportRegion.Insert(GetDatabase(auth), groupReportRegionParameterList.ToArray()).ExecuteNonQuery();
            }

            return -1;
        }
        #endregion
    }
}
