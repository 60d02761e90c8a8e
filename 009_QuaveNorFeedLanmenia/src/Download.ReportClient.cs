/*
 * Fetches advertising report records of many kinds (account, region, group, plan, idea, keyword,
 * search word, conversion, programmatic creative and hourly variants) through the _reportClient
 * field, and returns them as sequences. Each public method builds a request header with a Helper
 * factory from the date range and paging values. It then hands three things to FetchReports: that
 * header, a loader that calls the matching client method, and a transform applied to the loaded
 * records. Async variants pass an async lambda, while sync variants pass a local iterator, so the
 * client call runs only when the sequence is enumerated. Daily group, plan, idea, keyword and
 * search-word reports collapse records that share an id; most methods turn a null result into an
 * empty array.
 */
using QuaveNor.Helpers;
using QuaveNor.Interface;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.SDKV3.BelnoDex.Exception;
using LogHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// 数据下载接口
    /// </summary>
    public partial class Download : BasicApi ,Interface.IDownload, ISyncDownload
    {
        #region 获取账户日报
        /// <summary>
        /// 异步获取账户报告
        /// </summary>
        public async Task<IEnumerable<AccountReport>>
            GetAccountReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // The account request builder turns the date range and paging values into the header;
            // the loader lambda captures this same head, so the client receives exactly the object
            // built here.
            var head = Helper.CreateAccountReportReq(fromDate, toDate, pageIndex, pageSize);
            // The async lambda defers the client call until FetchReports invokes the delegate; the
            // identity transform (l) => l hands back the loaded records unchanged, so account
            // daily reports get no per-id merging.
            var datas = await FetchReports(
                 head,
                async () => await _reportClient.GetAccountReportAsync(head, reportFilter),
                (l) => l);
            // A null result from FetchReports becomes an empty array, so callers can enumerate the
            // return value without a null check.
            return datas ?? new AccountReport[0];
        }

        /// <summary>
        /// 同步获取账户报告
        /// </summary>
        public IEnumerable<AccountReport>
            GetAccountReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Built before LoadItems is declared and captured by it, so every enumeration of
            // LoadItems sends this same header and filter to the client.
            var head = Helper.CreateAccountReportReq(fromDate, toDate, pageIndex, pageSize);
            // A local iterator: its body, including the client call, does not start until the
            // returned sequence is first enumerated, and each fresh enumeration calls the client
            // again.
            IEnumerable<AccountReport> LoadItems()
            {
                foreach (var item in _reportClient.GetAccountReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // Passes the iterator method group as the loader together with the identity transform;
            // this is the synchronous counterpart of GetAccountReportAsync and differs only in how
            // the client is reached.
            var datas = FetchReports(
                head,
                LoadItems,
                (l) => l);
            // Same null-to-empty fallback as the async account method.
            return datas ?? new AccountReport[0];
        }
        #endregion

        #region 账户地域报表
        /// <summary>
        /// 异步获取账户地域统计报告
        /// </summary>
        /// <param name="reportFilter">账户地域统计筛选条件</param>
        public async Task<IEnumerable<AccountRegionReport>>
            GetAccountRegionReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            int? statType= 0,
            string reportFilter = null)
        {
            // Region reports reuse the account request builder; statType and reportFilter go to
            // the client as separate arguments rather than inside the head.
            var head = Helper.CreateAccountReportReq(fromDate, toDate, pageIndex, pageSize);
            // Records are passed through by the identity transform, so each region row stays
            // separate even when rows share an account.
            var datas = await FetchReports(
                 head,
                async () => await _reportClient.GetAccountRegionReportAsync(head, statType, reportFilter),
                (l) => l);
            // Returned directly, without the empty-array fallback the daily account methods apply,
            // so whatever FetchReports yields reaches the caller unchanged.
            return datas;
        }
        #endregion

        #region 获取推广组日报
        /// <summary>
        /// 异步获取推广组日报
        /// </summary>
        public async Task<IEnumerable<GroupReport>>
            GetGroupReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Group daily records are loaded through the async client call and then merged per
            // GroupId by the transform lambda below.
            var head = Helper.CreateGroupReportReq(fromDate, toDate, pageIndex, pageSize);
            var datas = await FetchReports(
                head,
                async () => await _reportClient.GetGroupReportAsync(head, reportFilter),
                (datas) =>
                {
                    // A null sequence from the loader makes the merge return an empty array
                    // instead of failing in the foreach.
                    if (datas == null || datas.Count() < 0)
                        return new GroupReport[0];
                    // Keyed by GroupId: the first record seen for an id becomes the stored entry,
                    // and later records with that id are folded into it.
                    var list = new Dictionary<long, GroupReport>();
                    foreach (var data in datas)
                    {
                        // Worked example: records arrive with GroupId 5, 5, 7; the first 5 is
                        // stored, the second 5 is found here and passed to the stored record's
                        // Add, and 7 is stored, leaving two entries.
                        if (list.TryGetValue(data.GroupId, out GroupReport d))
                        {
                            // Add is a member of the report model; after it runs, the duplicate
                            // record is not kept as a separate entry in the result.
                            d.Add(data);
                            // Skipping the rest of the loop keeps the stored record's Date and
                            // dictionary slot untouched for duplicates.
                            continue;
                        }
                        // Only the first record per id is stamped, and with the current local date
                        // at merge time rather than fromDate or toDate.
                        data.Date = DateTime.Now.Date;
                        list[data.GroupId] = data;
                    }
                    // Yields exactly one record per distinct GroupId, copied out of the dictionary
                    // into an array.
                    return list.Values.ToArray();
                }
                );
            // Falls back to an empty array when FetchReports returns null.
            return datas ?? new GroupReport[0];
        }

        /// <summary>
        /// 同步获取推广组日报
        /// </summary>
        public IEnumerable<GroupReport>
            GetGroupReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Same header as the async group method, captured by LoadItems below.
            var head = Helper.CreateGroupReportReq(fromDate, toDate, pageIndex, pageSize);
            // Lazy wrapper around the synchronous client call; nothing is requested until
            // FetchReports or the caller enumerates it.
            IEnumerable<GroupReport> LoadItems()
            {
                foreach (var item in _reportClient.GetGroupReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // The same per-GroupId merge as the lambda in GetGroupReportAsync, written as a named
            // local function so it can be passed next to LoadItems.
            IEnumerable<GroupReport> MergeItems(IEnumerable<GroupReport> datas)
            {
                // A null input makes the merge return an empty array rather than null.
                if (datas == null || datas.Count() < 0)
                    return new GroupReport[0];
                // Dictionary keyed by GroupId; its values become the merged output.
                var list = new Dictionary<long, GroupReport>();
                foreach (var data in datas)
                {
                    // For a GroupId already stored, the record is folded into the first one via
                    // Add; three records for one id leave a single entry after two Add calls.
                    if (list.TryGetValue(data.GroupId, out GroupReport d))
                    {
                        d.Add(data);
                        continue;
                    }
                    // Stamps the kept record with today's local date; records folded in by Add
                    // never reach this line.
                    data.Date = DateTime.Now.Date;
                    list[data.GroupId] = data;
                }
                // One array element per distinct GroupId.
                return list.Values.ToArray();
            }

            // Both local functions are handed over as delegates; LoadItems only contacts the
            // client once it is enumerated.
            var datas = FetchReports(
                head,
                LoadItems,
                MergeItems
                );
            // Null from FetchReports is replaced with an empty array.
            return datas ?? new GroupReport[0];
        }
        #endregion

        #region 推广组地域报表
        /// <summary>
        /// 异步获取推广组地域统计报告
        /// </summary>
        /// <param name="fromDate">开始日期</param>
        /// <param name="toDate">结束日期</param>
        /// <param name="reportFilter">推广组地域统计筛选条件</param>
        public async Task<IEnumerable<GroupRegionReport>>
            GetGroupRegionReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            int? statType = 0,
            string reportFilter = null)
        {
            // Group region reports use the group request builder, with statType passed to the
            // client beside the head.
            var head = Helper.CreateGroupReportReq(fromDate, toDate, pageIndex, pageSize);
            // Identity transform: region rows are not merged by GroupId, unlike the group daily
            // report.
            var datas = await FetchReports(
                 head,
                async () => await _reportClient.GetGroupRegionReportAsync(head, statType, reportFilter),
                (l) => l);
            // Returned as FetchReports gives it, without the empty-array fallback.
            return datas;
        }
        #endregion

        #region 获取推广单元日报
        /// <summary>
        /// 异步获取推广单元日报
        /// </summary>
        public async Task<IEnumerable<PlanReport>>
            GetPlanReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Plan daily records are merged per PlanId by the lambda that follows.
            var head = Helper.CreatePlanReportReq(fromDate, toDate, pageIndex, pageSize);
            var datas = await FetchReports(
                head,
                async () => await _reportClient.GetPlanReportAsync(head, reportFilter),
                (datas) =>
                {
                    // A null loaded sequence makes the merge return an empty plan array.
                    if (datas == null || datas.Count() < 0)
                        return new PlanReport[0];
                    // Maps each PlanId to the first record seen for it.
                    var list = new Dictionary<long, PlanReport>();
                    foreach (var data in datas)
                    {
                        // Example: PlanId sequence 3, 8, 3 stores 3 and 8, then hands the second 3
                        // to the stored record's Add, giving two output records.
                        if (list.TryGetValue(data.PlanId, out PlanReport d))
                        {
                            d.Add(data);
                            continue;
                        }
                        // Stamps only the first record of each plan with the current local date;
                        // duplicates continue before reaching this.
                        data.Date = DateTime.Now.Date;
                        list[data.PlanId] = data;
                    }
                    // The array holds one record per distinct PlanId.
                    return list.Values.ToArray();
                }
                );
            // Empty array instead of null for callers.
            return datas ?? new PlanReport[0];
        }

        /// <summary>
        /// 同步获取推广单元日报
        /// </summary>
        public IEnumerable<PlanReport>
            GetPlanReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // The plan header is captured by both local functions' caller context; LoadItems uses
            // it on every enumeration.
            var head = Helper.CreatePlanReportReq(fromDate, toDate, pageIndex, pageSize);
            // Deferred iterator over the synchronous plan client call.
            IEnumerable<PlanReport> LoadItems()
            {
                foreach (var item in _reportClient.GetPlanReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // Per-PlanId merge identical to the async plan lambda, so sync and async callers get
            // the same shape of result.
            IEnumerable<PlanReport> MergeItems(IEnumerable<PlanReport> datas)
            {
                // A null input gives an empty plan array.
                if (datas == null || datas.Count() < 0)
                    return new PlanReport[0];
                var list = new Dictionary<long, PlanReport>();
                foreach (var data in datas)
                {
                    // A repeated PlanId is added into the stored record and then skipped.
                    if (list.TryGetValue(data.PlanId, out PlanReport d))
                    {
                        d.Add(data);
                        continue;
                    }
                    // The kept record gets today's local date, overwriting whatever date the
                    // client supplied.
                    data.Date = DateTime.Now.Date;
                    list[data.PlanId] = data;
                }
                return list.Values.ToArray();
            }

            // Hands the header, the lazy loader and the merge to FetchReports.
            var datas = FetchReports(
                head,
                LoadItems,
                MergeItems
                );
            // Null becomes an empty array.
            return datas ?? new PlanReport[0];
        }
        #endregion

        #region 获取创意日报
        /// <summary>
        /// 异步获取创意日报
        /// </summary>
        public async Task<IEnumerable<IdeaReport>>
            GetIdeaReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Idea daily records are merged per IdeaId in the transform below.
            var head = Helper.CreateIdeaReportReq(fromDate, toDate, pageIndex, pageSize);
            var datas = await FetchReports(
                head,
                async () => await _reportClient.GetIdeaReportAsync(head, reportFilter),
                (datas) =>
                {
                    // A null loaded sequence yields an empty idea array.
                    if (datas == null || datas.Count() < 0)
                        return new IdeaReport[0];
                    // First record per IdeaId is the one kept and accumulated into.
                    var list = new Dictionary<long, IdeaReport>();
                    foreach (var data in datas)
                    {
                        // Example: IdeaId 10 appearing four times leaves one entry that received
                        // three Add calls.
                        if (list.TryGetValue(data.IdeaId, out IdeaReport d))
                        {
                            d.Add(data);
                            continue;
                        }
                        // Only the first record of each idea is stamped with the current local
                        // date.
                        data.Date = DateTime.Now.Date;
                        list[data.IdeaId] = data;
                    }
                    // One element per distinct IdeaId.
                    return list.Values.ToArray();
                }
                );
            // Empty array when FetchReports returns null.
            return datas ?? new IdeaReport[0];
        }
        #endregion

        #region 关键词日报
        /// <summary>
        /// 异步获取关键词日报
        /// </summary>
        public async Task<IEnumerable<KeywordReport>> GetKeywordReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Keyword daily records are merged per KeywordId by the transform lambda.
            var head = Helper.CreateKeywordReportReq(fromDate, toDate, pageIndex, pageSize);
            var datas = await FetchReports(
                head,
                async () => await _reportClient.GetKeywordReportAsync(head, reportFilter),
                (datas) =>
                {
                    // A null sequence makes the merge produce an empty keyword array.
                    if (datas == null || datas.Count() < 0)
                        return new KeywordReport[0];
                    // Keyed by KeywordId; later rows for a keyword fold into the first one stored.
                    var list = new Dictionary<long, KeywordReport>();
                    foreach (var data in datas)
                    {
                        // Example: KeywordId 1, 2, 1, 2 stores 1 and 2, then calls Add once on
                        // each, leaving two records.
                        if (list.TryGetValue(data.KeywordId, out KeywordReport d))
                        {
                            d.Add(data);
                            continue;
                        }
                        // The kept keyword record is dated with today's local date, not the
                        // requested range.
                        data.Date = DateTime.Now.Date;
                        list[data.KeywordId] = data;
                    }
                    // One element per distinct KeywordId.
                    return list.Values.ToArray();
                }
                );
            // Null result becomes an empty array.
            return datas ?? new KeywordReport[0];
        }

        /// <summary>
        /// 同步获取关键词日报
        /// </summary>
        public IEnumerable<KeywordReport> GetKeywordReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Header shared by the lazy loader through closure capture.
            var head = Helper.CreateKeywordReportReq(fromDate, toDate, pageIndex, pageSize);
            // The synchronous keyword client call runs only when this iterator is enumerated, and
            // again on each re-enumeration.
            IEnumerable<KeywordReport> LoadItems()
            {
                foreach (var item in _reportClient.GetKeywordReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // Same per-KeywordId merge as the async keyword lambda.
            IEnumerable<KeywordReport> MergeItems(IEnumerable<KeywordReport> datas)
            {
                // A null input returns an empty array.
                if (datas == null || datas.Count() < 0)
                    return new KeywordReport[0];
                var list = new Dictionary<long, KeywordReport>();
                foreach (var data in datas)
                {
                    // Duplicates are folded into the stored record via Add and then skipped.
                    if (list.TryGetValue(data.KeywordId, out KeywordReport d))
                    {
                        d.Add(data);
                        continue;
                    }
                    // Date stamping applies to the first record per keyword only.
                    data.Date = DateTime.Now.Date;
                    list[data.KeywordId] = data;
                }
                return list.Values.ToArray();
            }

            // Loader and merge are passed as delegates to FetchReports.
            var datas = FetchReports(
                head,
                LoadItems,
                MergeItems
                );
            // Null becomes an empty keyword array.
            return datas ?? new KeywordReport[0];
        }
        #endregion

        #region 优质访客专案-计费数据日报
        /// <summary>
        /// 异步获取优质访客专案-计费数据日志
        /// </summary>
        /// <param name="reportFilter">优质访客专案-计费数据日志筛选条件</param>
        public async Task<IEnumerable<OcpcPaidReport>> GetOcpcPaidReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Builds the paid-report header; the pay-cost methods below reuse this same builder.
            var head = Helper.CreateOcpcPaidReportReq(fromDate, toDate, pageIndex, pageSize);
            // Identity transform: paid-report rows are returned without merging.
            var datas = await FetchReports(
                head,
                async () => await _reportClient.GetOcpcPaidReportAsync(head, reportFilter),
                (l) => l);
            // An empty array replaces a null result.
            return datas ?? new OcpcPaidReport[0];
        }
        /// <summary>
        /// 同步获取优质访客专案-计费数据日志
        /// </summary>
        /// <param name="reportFilter">优质访客专案-计费数据日志筛选条件</param>
        public IEnumerable<OcpcPaidReport> GetOcpcPaidReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Same header construction as the async paid-report method.
            var head = Helper.CreateOcpcPaidReportReq(fromDate, toDate, pageIndex, pageSize);
            // Lazy loader; the client call is made only when the sequence is enumerated.
            IEnumerable<OcpcPaidReport> LoadItems()
            {
                foreach (var item in _reportClient.GetOcpcPaidReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // No merging for these rows, so the identity transform is passed.
            var datas = FetchReports(
                head,
                LoadItems,
                (l) => l);
            // Null-to-empty fallback.
            return datas ?? new OcpcPaidReport[0];
        }
        #endregion

        #region 优质访客专案-回传转化数据明细
        /// <summary>
        /// 异步获取优质访客专案-回传转化数据明细
        /// </summary>
        public async Task<IEnumerable<OcpcPayCostReport>> GetOcpcPayCostReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Reuses CreateOcpcPaidReportReq, so pay-cost requests carry the same header shape as
            // paid-report requests.
            var head = Helper.CreateOcpcPaidReportReq(fromDate, toDate, pageIndex, pageSize);
            // Pay-cost rows pass through unchanged.
            var datas = await FetchReports(
                head,
                async () => await _reportClient.GetOcpcPayCostReportAsync(head, reportFilter),
                (l) => l);
            // Returns an empty array rather than null.
            return datas ?? new OcpcPayCostReport[0];
        }
        /// <summary>
        /// 同步获取优质访客专案-回传转化数据明细
        /// </summary>
        public IEnumerable<OcpcPayCostReport> GetOcpcPayCostReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Same builder reuse as the async pay-cost method.
            var head = Helper.CreateOcpcPaidReportReq(fromDate, toDate, pageIndex, pageSize);
            // Deferred iterator over the synchronous pay-cost client call.
            IEnumerable<OcpcPayCostReport> LoadItems()
            {
                foreach (var item in _reportClient.GetOcpcPayCostReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // The identity transform keeps every pay-cost row.
            var datas = FetchReports(
                head,
                LoadItems,
                (l) => l);
            // Null becomes an empty array.
            return datas ?? new OcpcPayCostReport[0];
        }
        #endregion

        #region 搜索词日报
        /// <summary>
        /// 异步获取搜索词日志
        /// </summary>
        /// <param name="reportFilter">搜索词日志筛选条件</param>
        public async Task<IEnumerable<SearchwordReport>>
            GetSearchwordReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Search-word daily records are merged by the transform below, keyed by KeywordId
            // rather than by any search-word identifier.
            var head = Helper.CreatbrilaViawordReportReq(fromDate, toDate, pageIndex, pageSize);
            var datas = await FetchReports(
                head,
                async () => await _reportClient.GetSearchwordReportAsync(head, reportFilter),
                (datas) =>
                {
                    // A null sequence yields an empty search-word array.
                    if (datas == null || datas.Count() < 0)
                        return new SearchwordReport[0];
                    // Because the key is KeywordId, every search-word row under the same keyword
                    // ends up in one entry.
                    var list = new Dictionary<long, SearchwordReport>();
                    foreach (var data in datas)
                    {
                        // Example: three search-word rows all with KeywordId 4 produce one stored
                        // record that received two Add calls.
                        if (list.TryGetValue(data.KeywordId, out SearchwordReport d))
                        {
                            d.Add(data);
                            continue;
                        }
                        // The kept record is dated with the current local date.
                        data.Date = DateTime.Now.Date;
                        list[data.KeywordId] = data;
                    }
                    // One element per distinct KeywordId, not per search word.
                    return list.Values.ToArray();
                }
                );
            // Empty array when FetchReports returns null.
            return datas ?? new SearchwordReport[0];
        }

        /// <summary>
        /// 同步获取搜索词日志
        /// </summary>
        /// <param name="reportFilter">搜索词日志筛选条件</param>
        public IEnumerable<SearchwordReport>
            GetSearchwordReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Header captured by the lazy loader below.
            var head = Helper.CreatbrilaViawordReportReq(fromDate, toDate, pageIndex, pageSize);
            // The synchronous search-word client call is deferred until enumeration.
            IEnumerable<SearchwordReport> LoadItems()
            {
                foreach (var item in _reportClient.GetSearchwordReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // Same KeywordId-keyed merge as the async search-word lambda.
            IEnumerable<SearchwordReport> MergeItems(IEnumerable<SearchwordReport> datas)
            {
                // A null input returns an empty array.
                if (datas == null || datas.Count() < 0)
                    return new SearchwordReport[0];
                var list = new Dictionary<long, SearchwordReport>();
                foreach (var data in datas)
                {
                    // Rows sharing a KeywordId are folded into the first one via Add.
                    if (list.TryGetValue(data.KeywordId, out SearchwordReport d))
                    {
                        d.Add(data);
                        continue;
                    }
                    // Only first-seen records get today's local date.
                    data.Date = DateTime.Now.Date;
                    list[data.KeywordId] = data;
                }
                return list.Values.ToArray();
            }

            // Passes the lazy loader and the merge to FetchReports.
            var datas = FetchReports(
                head,
                LoadItems,
                MergeItems
                );
            // Null becomes an empty array.
            return datas ?? new SearchwordReport[0];
        }
        #endregion

        #region 直达计划-程序化创意-逐日报表
        /// <summary>
        /// 异步获取程序化创意逐日报表
        /// </summary>
        /// <param name="reportFilter">程序化创意逐日报表筛选条件</param>
        public async Task<IEnumerable<AutoCreativeReport>>
            GetAutoCreativeReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Builds the programmatic-creative header; the hourly creative methods reuse this
            // builder.
            var head = Helper.CreateAutoCreativeReportReq(fromDate, toDate, pageIndex, pageSize);
            // Identity transform: daily creative rows are not merged.
            var datas = await FetchReports(
                     head,
                    async () => await _reportClient.GetAutoCreativeReportAsync(head, reportFilter),
                    (l) => l);
            // An empty array replaces null.
            return datas ?? new AutoCreativeReport[0];
        }
        /// <summary>
        /// 同步获取程序化创意逐日报表
        /// </summary>
        /// <param name="reportFilter">程序化创意逐日报表筛选条件</param>
        public IEnumerable<AutoCreativeReport>
            GetAutoCreativeReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Same header as the async daily creative method.
            var head = Helper.CreateAutoCreativeReportReq(fromDate, toDate, pageIndex, pageSize);
            // Lazy loader over the synchronous creative client call.
            IEnumerable<AutoCreativeReport> LoadItems()
            {
                foreach (var item in _reportClient.GetAutoCreativeReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // Rows pass through unchanged.
            var datas = FetchReports(
                    head,
                    LoadItems,
                    (l) => l);
            // Null-to-empty fallback.
            return datas ?? new AutoCreativeReport[0];
        }
        #endregion

        #region 直达计划-程序化创意-逐时报表
        /// <summary>
        /// 异步获取程序化创意--逐时报表
        /// </summary>
        /// <param name="reportFilter">程序化创意--逐时报表筛选条件</param>
        public async Task<IEnumerable<AutoCreativeHourReport>>
            GetAutoCreativeHourReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Hourly creative requests use the daily creative builder; only the client method
            // differs.
            var head = Helper.CreateAutoCreativeReportReq(fromDate, toDate, pageIndex, pageSize);
            // Hourly rows are returned as loaded, with no per-id merging.
            var datas = await FetchReports(
                     head,
                    async () => await _reportClient.GetAutoCreativeHourReportAsync(head, reportFilter),
                    (l) => l);
            // Empty array instead of null.
            return datas ?? new AutoCreativeHourReport[0];
        }
        /// <summary>
        /// 同步获取程序化创意--逐时报表
        /// </summary>
        /// <param name="reportFilter">程序化创意--逐时报表筛选条件</param>
        public IEnumerable<AutoCreativeHourReport>
            GetAutoCreativeHourReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Same builder reuse as the async hourly creative method.
            var head = Helper.CreateAutoCreativeReportReq(fromDate, toDate, pageIndex, pageSize);
            // The client is contacted only when this iterator is enumerated.
            IEnumerable<AutoCreativeHourReport> LoadItems()
            {
                foreach (var item in _reportClient.GetAutoCreativeHourReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // Identity transform keeps every hourly row.
            var datas = FetchReports(
                    head,
                    LoadItems,
                    (l) => l);
            // Null becomes an empty array.
            return datas ?? new AutoCreativeHourReport[0];
        }
        #endregion

        #region 直达计划-程序化创意关联的创意-逐日报表
        /// <summary>
        ///  异步获取程序化创意关联的创意逐日报表
        /// </summary>
        /// <param name="reportFilter">程序化创意关联的创意逐日报表筛选条件</param>
        public async Task<IEnumerable<AutoIdeaReport>>
            GetAutoIdeaReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Builds the header for ideas linked to programmatic creatives; the hourly idea
            // methods reuse this builder.
            var head = Helper.CreateAutoIdeaReportReq(fromDate, toDate, pageIndex, pageSize);
            // Identity transform: no merging by idea id here, unlike GetIdeaReportAsync.
            var datas = await FetchReports(
                     head,
                    async () => await _reportClient.GetAutoIdeaReportAsync(head, reportFilter),
                    (l) => l);
            // An empty array replaces null.
            return datas ?? new AutoIdeaReport[0];
        }
        /// <summary>
        /// 同步获取程序化创意关联的创意逐日报表
        /// </summary>
        /// <param name="reportFilter">程序化创意关联的创意逐日报表筛选条件</param>
        public IEnumerable<AutoIdeaReport>
            GetAutoIdeaReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Same header as the async linked-idea method.
            var head = Helper.CreateAutoIdeaReportReq(fromDate, toDate, pageIndex, pageSize);
            // Deferred iterator over the synchronous linked-idea client call.
            IEnumerable<AutoIdeaReport> LoadItems()
            {
                foreach (var item in _reportClient.GetAutoIdeaReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // Rows pass through as loaded.
            var datas = FetchReports(
                    head,
                    LoadItems,
                    (l) => l);
            // Null-to-empty fallback.
            return datas ?? new AutoIdeaReport[0];
        }
        #endregion

        #region 直达计划-程序化创意关联的创意-逐时报表
        /// <summary>
        /// 异步获取程序化创意关联的创意--逐时报表
        /// </summary>
        /// <param name="reportFilter">程序化创意关联的创意--逐时报表筛选条件</param>
        public async Task<IEnumerable<AutoIdeaHourReport>>
            GetAutoIdeaHourReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Hourly linked-idea requests share the daily linked-idea builder.
            var head = Helper.CreateAutoIdeaReportReq(fromDate, toDate, pageIndex, pageSize);
            // Hourly linked-idea rows are not merged.
            var datas = await FetchReports(
                     head,
                    async () => await _reportClient.GetAutoIdeaHourReportAsync(head, reportFilter),
                    (l) => l);
            // Empty array instead of null.
            return datas ?? new AutoIdeaHourReport[0];
        }
        /// <summary>
        /// 同步获取程序化创意关联的创意--逐时报表
        /// </summary>
        /// <param name="reportFilter">程序化创意关联的创意--逐时报表筛选条件</param>
        public IEnumerable<AutoIdeaHourReport>
            GetAutoIdeaHourReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Same builder reuse as the async hourly linked-idea method.
            var head = Helper.CreateAutoIdeaReportReq(fromDate, toDate, pageIndex, pageSize);
            // The client call runs only on enumeration of this iterator.
            IEnumerable<AutoIdeaHourReport> LoadItems()
            {
                foreach (var item in _reportClient.GetAutoIdeaHourReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // The identity transform returns every row.
            var datas = FetchReports(
                    head,
                    LoadItems,
                    (l) => l);
            // Null becomes an empty array.
            return datas ?? new AutoIdeaHourReport[0];
        }
        #endregion

        #region 消耗组合明细分时报表
        /// <summary>
        /// 消耗组合明细分时报表
        /// </summary>
        public async Task<IEnumerable<AutoCreativeComposeReport>>
            GetAutoCreativeComposeReportAsync(
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Async-only method without a token parameter; it has its own compose header builder.
            var head = Helper.CreateAutoCreativeComposeReportReq(fromDate, toDate, pageIndex, pageSize);
            // Compose rows pass through unchanged.
            var datas = await FetchReports(
                     head,
                    async () => await _reportClient.GetAutoCreativeComposeReportAsync(head, reportFilter),
                    (l) => l);
            // An empty array replaces null.
            return datas ?? new AutoCreativeComposeReport[0];
        }
        #endregion

        #region 账户标准指标分时报表
        /// <summary>
        /// 账户标准指标分时报表
        /// </summary>
        /// <param name="fromDate">起始日期</param>
        /// <param name="toDate">结束日期</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页记录个数</param>
        /// <param name="statType">统计类型 ，0，投放位置 ， 1，投放城市</param>
        /// <param name="reportFilter">筛选条件（选填）</param>
        /// <returns>AccountHourReport集合</returns>
        public async Task<IEnumerable<AccountHourReport>>
        GetHourAccountReportReportAsync(
            DateTime fromDate, // 起始日期
            DateTime toDate, // 结束日期
            int pageIndex = 1,
            int pageSize = 1000,
            int? statType = null, // 统计类型 ， 0 ，
                                  //投放位置 ， 1，投放城市
            string reportFilter = null)
        {
            // Reuses the account request builder; statType defaults to null here, while the region
            // methods default it to 0.
            var head = Helper.CreateAccountReportReq(fromDate, toDate, pageIndex, pageSize);
            // statType is forwarded to the client as given, and rows pass through unmerged.
            var datas = await FetchReports(
                    head,
                    async () => await _reportClient.GetHourAccountReportReportAsync(head, statType, reportFilter),
                    (l) => l);
            // Null result becomes an empty array.
            return datas ?? new AccountHourReport[0];
        }
        #endregion

        #region 推广组分时报表
        /// <summary>
        /// 异步获取推广组时间报表
        /// </summary>
        public async Task<IEnumerable<GroupHourReport>>
            GetHourGroupReportReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Group hourly reports use the same header builder as the group daily report.
            var head = Helper.CreateGroupReportReq(fromDate, toDate, pageIndex, pageSize);
            // The ParseGroupHourReport method group is the transform instead of the inline merge
            // used for daily group reports; the sync variant passes the same method, so both paths
            // shape results alike.
            var datas = await FetchReports(
                                head,
                                async () => await _reportClient.GetHourGroupReportReportAsync(head, reportFilter),
                                ParseGroupHourReport);
            // Empty array when FetchReports returns null.
            return datas ?? new GroupHourReport[0];
        }
        /// <summary>
        /// 同步获取推广组分时报表
        /// </summary>
        public IEnumerable<GroupHourReport>
            GetHourGroupReportReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Same header as the async group hourly method.
            var head = Helper.CreateGroupReportReq(fromDate, toDate, pageIndex, pageSize);
            // Lazy loader over the synchronous group hourly client call.
            IEnumerable<GroupHourReport> LoadItems()
            {
                foreach (var item in _reportClient.GetHourGroupReportReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // Shares ParseGroupHourReport with the async variant.
            var datas = FetchReports(
                                head,
                                LoadItems,
                                ParseGroupHourReport);
            // Null-to-empty fallback.
            return datas ?? new GroupHourReport[0];
        }
        #endregion

        #region 推广计划逐时报表
        /// <summary>
        /// 异步获取推广计划分时报表
        /// </summary>
        public async Task<IEnumerable<PlanHourReport>>
            GetHourPlanReportReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Plan hourly reports reuse the plan daily builder.
            var head = Helper.CreatePlanReportReq(fromDate, toDate, pageIndex, pageSize);
            // ParsePlanHourReport shapes the loaded rows; the sync variant passes the same method.
            var datas = await FetchReports(
                                head,
                                async () => await _reportClient.GetHourPlanReportReportAsync(head, reportFilter),
                                ParsePlanHourReport);
            // Empty array instead of null.
            return datas ?? new PlanHourReport[0];
        }
        /// <summary>
        /// 同步获取推广计划分时报表
        /// </summary>
        public IEnumerable<PlanHourReport>
            GetHourPlanReportReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Header captured by the iterator below.
            var head = Helper.CreatePlanReportReq(fromDate, toDate, pageIndex, pageSize);
            // The synchronous plan hourly call is deferred until enumeration.
            IEnumerable<PlanHourReport> LoadItems()
            {
                foreach (var item in _reportClient.GetHourPlanReportReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // Uses the same ParsePlanHourReport transform as the async path.
            var datas = FetchReports(
                                head,
                                LoadItems,
                                ParsePlanHourReport);
            // Null becomes an empty array.
            return datas ?? new PlanHourReport[0];
        }
        #endregion

        #region 推广创意逐时报表
        /// <summary>
        /// 异步获取推广创意分时报表
        /// </summary>
        public async Task<IEnumerable<IdeaHourReport>>
            GetHourIdeaReportReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Idea hourly reports reuse the idea daily builder.
            var head = Helper.CreateIdeaReportReq(fromDate, toDate, pageIndex, pageSize);
            // ParseIdeaHourReport is the transform, shared with the sync variant.
            var datas = await FetchReports(
                                head,
                                async () => await _reportClient.GetHourIdeaReportReportAsync(head, reportFilter),
                                ParseIdeaHourReport);
            // Empty array replaces null.
            return datas ?? new IdeaHourReport[0];
        }
        /// <summary>
        /// 同步获取推广创意分时报表
        /// </summary>
        public IEnumerable<IdeaHourReport>
            GetHourIdeaReportReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Same header as the async idea hourly method.
            var head = Helper.CreateIdeaReportReq(fromDate, toDate, pageIndex, pageSize);
            // Deferred iterator over the synchronous idea hourly client call.
            IEnumerable<IdeaHourReport> LoadItems()
            {
                foreach (var item in _reportClient.GetHourIdeaReportReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // Shares ParseIdeaHourReport with the async path.
            var datas = FetchReports(
                                head,
                                LoadItems,
                                ParseIdeaHourReport);
            // Null-to-empty fallback.
            return datas ?? new IdeaHourReport[0];
        }
        #endregion

        #region 搜索词逐时报表
        /// <summary>
        /// 异步获取搜索词分时报表
        /// </summary>
        public async Task<IEnumerable<SearchwordHourReport>>
            GetHourSearchwordReportReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Search-word hourly requests reuse the search-word daily builder.
            var head = Helper.CreatbrilaViawordReportReq(fromDate, toDate, pageIndex, pageSize);
            // Identity transform: hourly search-word rows are not merged by KeywordId, unlike the
            // daily search-word report.
            var datas = await FetchReports(
                                head,
                                async () => await _reportClient.GetHourSearchwordReportReportAsync(head, reportFilter),
                                (l) => l);
            // Empty array instead of null.
            return datas ?? new SearchwordHourReport[0];
        }

        /// <summary>
        /// 同步获取搜索词分时报表
        /// </summary>
        public IEnumerable<SearchwordHourReport>
            GetHourSearchwordReportReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Same header as the async search-word hourly method.
            var head = Helper.CreatbrilaViawordReportReq(fromDate, toDate, pageIndex, pageSize);
            // The client is contacted only when this iterator is enumerated.
            IEnumerable<SearchwordHourReport> LoadItems()
            {
                foreach (var item in _reportClient.GetHourSearchwordReportReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // Rows pass through unchanged.
            var datas = FetchReports(
                                head,
                                LoadItems,
                                (l) => l);
            // Null becomes an empty array.
            return datas ?? new SearchwordHourReport[0];
        }
        #endregion

        #region 关键词逐时报表
        /// <summary>
        /// 异步获取关键词分时报表
        /// </summary>
        public async Task<IEnumerable<KeywordHourReport>>
            GetHourKeywordsReportReportAsync(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Keyword hourly requests reuse the keyword daily builder.
            var head = Helper.CreateKeywordReportReq(fromDate, toDate, pageIndex, pageSize);
            // ParseKeywordHourReport is the transform here, not the per-KeywordId merge used for
            // daily keyword reports.
            var datas = await FetchReports(
                                head,
                                async () => await _reportClient.GetHourKeywordReportReportAsync(head, reportFilter),
                                ParseKeywordHourReport);
            // Empty array replaces null.
            return datas ?? new KeywordHourReport[0];
        }

        /// <summary>
        /// 同步获取关键词分时报表
        /// </summary>
        public IEnumerable<KeywordHourReport>
            GetHourKeywordsReportReport(
            string token,
            DateTime fromDate,
            DateTime toDate,
            int pageIndex = 1,
            int pageSize = 1000,
            string reportFilter = null)
        {
            // Header captured by the lazy loader.
            var head = Helper.CreateKeywordReportReq(fromDate, toDate, pageIndex, pageSize);
            // Deferred iterator over the synchronous keyword hourly client call.
            IEnumerable<KeywordHourReport> LoadItems()
            {
                foreach (var item in _reportClient.GetHourKeywordReportReport(head, reportFilter))
                {
                    yield return item;
                }
            }

            // Shares ParseKeywordHourReport with the async variant, so both paths return the same
            // shape.
            var datas = FetchReports(
                                head,
                                LoadItems,
                                ParseKeywordHourReport);
            // Null-to-empty fallback.
            return datas ?? new KeywordHourReport[0];
        }
        #endregion
    }

}
