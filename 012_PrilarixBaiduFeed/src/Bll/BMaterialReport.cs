/*
 * Rebuilds two material-level report tables, one for image creatives and one for video creatives,
 * by summing each creative's statistics over a date range and grouping the sums under the MD5 of
 * the image or video the creative uses. BuildReport asks QuaveNor.ReportManager for report
 * downloads and, when there are any, blocks on a shared static ManualResetEvent until they finish.
 * BuildReportWork then empties both tables and processes the accounts in parallel. For each
 * account, GetIdeaReports sums statistics per creative, and the MD5 lookups turn creative IDs into
 * MD5-to-creative lists using database tables, image downloads or the video API. Each MD5 group
 * becomes one inserted row.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Model;
using Elements = QuaveNor.Baidu.Feed.Model.Elements;
using PictureInfo = QuaveNor.Baidu.Feed.Model.PictureInfo;

namespace Prilarix.Baidu.Feed.Bll
{
    /// <summary>
    /// 二级报表
    /// </summary>
    public class BMaterialReport
    {
        /// <summary>
        /// Shared by every call to BuildReport. It is created signalled. BuildReport resets it
        /// before waiting, and the finally block in BuildReportWork sets it again. Concurrent calls
        /// to BuildReport therefore share one gate: a Set from any rebuild releases every thread
        /// waiting in WaitOne.
        /// </summary>
        private static System.Threading.ManualResetEvent ManualResetEvent = new System.Threading.ManualResetEvent(true);

        /// <summary>
        /// Backing store for the public SelectedSqlColumn property. It is static, so every caller
        /// in the process reads and writes the same array.
        /// </summary>
        private static Prilarix.Data.V3.SqlColumn[] _SelectedSqlColumn;

        /// <summary>
        /// Maps a display header label to the image report column shown under it. The keys "有效咨询量
        /// (百度平台)" and "有效咨询量（百度平台）" differ only in half-width versus full-width parentheses, so
        /// they are distinct keys bound to two different columns. A truly duplicated label would
        /// make the collection initializer throw while the class is being initialized, so new
        /// labels must be unique.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayImageSqlColumn = new Dictionary<string, SqlColumn>
        {
            {"文件名",BaiduFeedReport.MaterialReportImage.FileName},
            {"推广素材ID (MD5)",BaiduFeedReport.MaterialReportImage.MD5},
            {"创意数量",BaiduFeedReport.MaterialReportImage.IdeaCount},
            {"组总数",BaiduFeedReport.MaterialReportImage.GroupCount},
            {"展示数",BaiduFeedReport.MaterialReportImage.Display},
            {"点击数",BaiduFeedReport.MaterialReportImage.Click},
            {"总花费",BaiduFeedReport.MaterialReportImage.Cost},
            {"表单提交成功数",BaiduFeedReport.MaterialReportImage.AggrFormSubmitSuccess},
            {"提交订单成功数",BaiduFeedReport.MaterialReportImage.AggrOrderSubmitSuccess},
            {"有效咨询量 (百度平台)",BaiduFeedReport.MaterialReportImage.AggrEffectiveConsults},
            {"高质量咨询量",BaiduFeedReport.MaterialReportImage.HighqualityConsults},
            {"秒杀提交成功数",BaiduFeedReport.MaterialReportImage.AggrFormClickSuccess},
            {"反向点击数",BaiduFeedReport.MaterialReportImage.AggrReverseClicks},
            {"商务通询单",BaiduFeedReport.MaterialReportImage.AggrConcultClicks},
            {"商务通电话",BaiduFeedReport.MaterialReportImage.AggrPhoneClicks},
            {"激活数",BaiduFeedReport.MaterialReportImage.ActiveConversions},
            {"注册数",BaiduFeedReport.MaterialReportImage.AppRegisterConversions},
            {"付费数",BaiduFeedReport.MaterialReportImage.AppPayConversions},
            {"浏览量(PV)",BaiduFeedReport.MaterialReportImage.AggrPageViews},
            {"网页回调数 (API)",BaiduFeedReport.MaterialReportImage.AggrTongJiConversions},
            {"有效访问量 (API)",BaiduFeedReport.MaterialReportImage.EffectiveClient},
            {"微信复制回调",BaiduFeedReport.MaterialReportImage.WeiXinCopyConversions},
            {"购买数",BaiduFeedReport.MaterialReportImage.EcBuy},
            {"加购数",BaiduFeedReport.MaterialReportImage.EcShoppingCart},
            {"收藏数",BaiduFeedReport.MaterialReportImage.EcFavorite},
            {"访达数",BaiduFeedReport.MaterialReportImage.EcPageArrival},
            {"预约下载回传数",BaiduFeedReport.MaterialReportImage.ReserveDownloadConversions},
            {"支付成功数",BaiduFeedReport.MaterialReportImage.EcPaidSuccess},
            {"电话呼叫唤起回传数",BaiduFeedReport.MaterialReportImage.PhoneDialUpConversions},
            {"回访数",BaiduFeedReport.MaterialReportImage.Retentions},
            {"关键行为页面到访数",BaiduFeedReport.MaterialReportImage.KeyBehavior},
            {"用户点击提交按钮数",BaiduFeedReport.MaterialReportImage.OrderSubmit},
            {"表单提交成功数（小程序)",BaiduFeedReport.MaterialReportImage.AggrMiniProgramFormSubmit},
            {"小程序支付订单数",BaiduFeedReport.MaterialReportImage.MpOrderSuccess},
            { "小程序一键拨号触发数",BaiduFeedReport.MaterialReportImage.MpCallButtonClicks},
            { "有效咨询量（百度平台）",BaiduFeedReport.MaterialReportImage.MpEffectiveConsults},
            { "小程序极速留咨数",BaiduFeedReport.MaterialReportImage.MpThreeConsults},
            { "广告点击卡片中深度内容页获取咨询线索的次数",BaiduFeedReport.MaterialReportImage.AdvisoryClueCount},
            { "访问内容详情页的次数",BaiduFeedReport.MaterialReportImage.DeepPageVisitConversions},
            {"转化数",BaiduFeedReport.MaterialReportImage.Conv},
        };

        /// <summary>
        /// Same label-to-column mapping as DisplayImageSqlColumn, but bound to the video report
        /// table. The entries are written in a different order here: MD5, idea count and group
        /// count come before the file name. Both dictionaries must keep the same set of labels if
        /// the image and video reports are to offer the same headers.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayVideoSqlColumn = new Dictionary<string, SqlColumn>
        {
            {"推广素材ID (MD5)",BaiduFeedReport.MaterialReportVideo.MD5},
            {"创意数量",BaiduFeedReport.MaterialReportVideo.IdeaCount},
            {"组总数",BaiduFeedReport.MaterialReportVideo.GroupCount},
            {"文件名",BaiduFeedReport.MaterialReportVideo.FileName},
            {"展示数",BaiduFeedReport.MaterialReportVideo.Display},
            {"点击数",BaiduFeedReport.MaterialReportVideo.Click},
            {"总花费",BaiduFeedReport.MaterialReportVideo.Cost},
            {"表单提交成功数",BaiduFeedReport.MaterialReportVideo.AggrFormSubmitSuccess},
            {"提交订单成功数",BaiduFeedReport.MaterialReportVideo.AggrOrderSubmitSuccess},
            {"有效咨询量 (百度平台)",BaiduFeedReport.MaterialReportVideo.AggrEffectiveConsults},
            {"高质量咨询量",BaiduFeedReport.MaterialReportVideo.HighqualityConsults},
            {"秒杀提交成功数",BaiduFeedReport.MaterialReportVideo.AggrFormClickSuccess},
            {"反向点击数",BaiduFeedReport.MaterialReportVideo.AggrReverseClicks},
            {"商务通询单",BaiduFeedReport.MaterialReportVideo.AggrConcultClicks},
            {"商务通电话",BaiduFeedReport.MaterialReportVideo.AggrPhoneClicks},
            {"激活数",BaiduFeedReport.MaterialReportVideo.ActiveConversions},
            {"注册数",BaiduFeedReport.MaterialReportVideo.AppRegisterConversions},
            {"付费数",BaiduFeedReport.MaterialReportVideo.AppPayConversions},
            {"浏览量(PV)",BaiduFeedReport.MaterialReportVideo.AggrPageViews},
            {"网页回调数 (API)",BaiduFeedReport.MaterialReportVideo.AggrTongJiConversions},
            {"有效访问量 (API)",BaiduFeedReport.MaterialReportVideo.EffectiveClient},
            {"微信复制回调",BaiduFeedReport.MaterialReportVideo.WeiXinCopyConversions},
            {"购买数",BaiduFeedReport.MaterialReportVideo.EcBuy},
            {"加购数",BaiduFeedReport.MaterialReportVideo.EcShoppingCart},
            {"收藏数",BaiduFeedReport.MaterialReportVideo.EcFavorite},
            {"访达数",BaiduFeedReport.MaterialReportVideo.EcPageArrival},
            {"预约下载回传数",BaiduFeedReport.MaterialReportVideo.ReserveDownloadConversions},
            {"支付成功数",BaiduFeedReport.MaterialReportVideo.EcPaidSuccess},
            {"电话呼叫唤起回传数",BaiduFeedReport.MaterialReportVideo.PhoneDialUpConversions},
            {"回访数",BaiduFeedReport.MaterialReportVideo.Retentions},
            {"关键行为页面到访数",BaiduFeedReport.MaterialReportVideo.KeyBehavior},
            {"用户点击提交按钮数",BaiduFeedReport.MaterialReportVideo.OrderSubmit},
            {"表单提交成功数（小程序)",BaiduFeedReport.MaterialReportVideo.AggrMiniProgramFormSubmit},
            {"小程序支付订单数",BaiduFeedReport.MaterialReportVideo.MpOrderSuccess},
            { "小程序一键拨号触发数",BaiduFeedReport.MaterialReportVideo.MpCallButtonClicks},
            { "有效咨询量（百度平台）",BaiduFeedReport.MaterialReportVideo.MpEffectiveConsults},
            { "小程序极速留咨数",BaiduFeedReport.MaterialReportVideo.MpThreeConsults},
            { "广告点击卡片中深度内容页获取咨询线索的次数",BaiduFeedReport.MaterialReportVideo.AdvisoryClueCount},
            { "访问内容详情页的次数",BaiduFeedReport.MaterialReportVideo.DeepPageVisitConversions},
            {"转化数",BaiduFeedReport.MaterialReportVideo.Conv},
        };

        #region ======数据=========

        /// <summary>
        /// Entry point for one rebuild. It returns only after BuildReportWork has run, either
        /// directly on this thread or from the progress group's completion callback on whatever
        /// thread raises it. The caller thread is blocked for the whole download-and-rebuild time
        /// when downloads are needed.
        /// </summary>
        public static void BuildReport(MMaterialReportItem reportItem)
        {
            // The download request takes accounts grouped under an integer key. Every requested
            // account ID goes under key 9, the same key the per-account builders pass to
            // DBKeyHelper.GetTableIndex.
            var accountIds = new Dictionary<int, List<long>>
            {

                {9, new List<long>()}
            };
            accountIds[9].AddRange(reportItem.AccountIds);
            // The period sent for download is the same StartDate/EndDate pair that BuildReportWork
            // later converts to day values. The downloaded statistics therefore cover the range
            // the report sums.
            var progress = QuaveNor.ReportManager.StatisReportWithDownload(new QuaveNor.MStatisBuild()
            {
                Accounts = accountIds,
                isMomRatio = false,
                startTime = reportItem.StartDate,
                endTime = reportItem.EndDate
            });
            // A null or empty result means there is nothing to wait for. The rebuild runs
            // synchronously here, and the Set in its finally block leaves the already signalled
            // event signalled.
            if (progress == null || progress.Length == 0)
            {
                BuildReportWork(reportItem);
                return;
            }

            // Each pending download is registered in the application-wide pool before the group is
            // created, so the pool holds every item the group tracks.
            foreach (var item in progress) AppConfig.DownReportPool.Add(item);
           // Reset must happen before WaitOne below, otherwise the initially signalled event would
           // let the caller return before any data is rebuilt.
           ManualResetEvent.Reset();
            // The group receives a copy of the progress array. Its completion callback runs the
            // rebuild, whose finally block is the only place in this code that releases the wait
            // below.
            new Prilarix.Common.ProgressGroup("生成素材数据报表", progress.ToArray()).CompleteCallback += progressitem =>
            {

                BuildReportWork(reportItem);

            };

            // Blocks until BuildReportWork sets the event. If the completion callback never fires,
            // this call never returns.
            ManualResetEvent.WaitOne();
        }


        /// <summary>
        /// Performs the rebuild. It empties both report tables, then fills them account by account.
        /// The event is released whatever happens inside.
        /// </summary>
        private static void BuildReportWork(MMaterialReportItem o)
        {
            // Both bounds are turned into the integer day values that GetIdeaReports compares with
            // IdeaReport.Day. Both bounds are inclusive there, so equal start and end dates report
            // a single day.
            var startDate = Prilarix.Common.DateTimeHelper.GetDay(o.StartDate);
            var endDate = Prilarix.Common.DateTimeHelper.GetDay(o.EndDate);
            // Report rows go to one report database, while the statistics for each account are
            // read from that account's own table index inside the builders.
            var dbReportIdex = DBKeyHelper.GetDBReportIndex();
            try
            {
                //清空数据
                BaiduFeedReport.MaterialReportImage.Delete().ExecuteNonQuery(dbReportIdex);
                // The deletes carry no Where condition, so each run drops every earlier row of
                // both tables, including rows for accounts not in this request. They run before
                // the parallel loop so no freshly inserted row is removed. If either delete
                // throws, no account is processed and the finally block still runs.
                BaiduFeedReport.MaterialReportVideo.Delete().ExecuteNonQuery(dbReportIdex);
                // Accounts are processed concurrently, and within one account the image rows are
                // built before the video rows. Each builder catches and logs its own exceptions,
                // so one failing account does not stop the loop or the others. Every task inserts
                // into the same report database index.
                Parallel.ForEach(o.AccountIds, accId =>
                {
                    BuildReportImageItems(accId, startDate, endDate, dbReportIdex);
                    BuildReportVideoItems(accId, startDate, endDate, dbReportIdex);
                });
            }
            finally
            {
                // Releases the thread waiting in BuildReport, also when the rebuild throws. This line
                // must stay after the parallel loop so the caller sees finished tables.
                ManualResetEvent.Set();
            }
        }

        /// <summary>
        /// Builds and inserts the image-material rows for one account. Statistics per creative are
        /// summed for the period, creatives are grouped by the MD5 of their images, and one row is
        /// written per MD5 with the group's summed figures, distinct ad-group count and file name.
        /// </summary>
        private static void BuildReportImageItems(long accId, int startDate, int endDate, DBIndex dBIndex)
        {
            try
            {
                 // Material-style codes treated as image creatives. GetIdeaReports filters on
                 // exactly these values. Codes 113 and 114 are the ones GetMD5FromDB reads from
                 // the Elements JSON instead of the Pictures JSON, so a code added here must also
                 // be handled there to yield image URLs.
                 List<Value> materialStyles = new List<Value>();
                materialStyles.Add(101);
                materialStyles.Add(105);
                materialStyles.Add(102);
                materialStyles.Add(104);
                materialStyles.Add(107);
                materialStyles.Add(106);
                materialStyles.Add(110);
                materialStyles.Add(401);
                materialStyles.Add(403);
                materialStyles.Add(402);
                materialStyles.Add(404);
                materialStyles.Add(115);
                materialStyles.Add(113);
                materialStyles.Add(114);

                // The per-account table index used for the creative statistics and creative
                // definitions, keyed by the same 9 used in BuildReport.
                var dbIdeaIndex = DBKeyHelper.GetTableIndex(9, accId);
                var ideaReports =GetIdeaReports(dbIdeaIndex, materialStyles, startDate, endDate);
                // An account with no matching creatives in the range contributes no rows and makes
                // no further queries.
                if (ideaReports == null || ideaReports.Count <= 0) return;
                var md5Keys = new Dictionary<string, string>();
                // Returns MD5 to creative-ID lists and fills md5Keys with MD5 to "name.extension".
                // An empty result, for example when no image URL could be resolved to an MD5,
                // leaves this account without image rows.
                var md5_urls = GetMD5FromDB(dbIdeaIndex, ideaReports.Keys.ToList(), out md5Keys);
                if (md5_urls.Count <= 0) return;

                List<Parameters> parameters = new List<Parameters>();
                foreach (var item in md5_urls)
                {
                    // One accumulator per MD5. Each creative's summed statistics are passed to its
                    // Add method.
                    var reportGroup = new BasicBfMaterialReport();
                    var zuids = new List<long>();
                    // Creative IDs that have no statistics entry for the period are skipped, so
                    // they change neither the sums nor the group count.
                    foreach (var ideaid in item.Value)
                    {
                        if (!ideaReports.ContainsKey(ideaid))
                            continue;

                        var reportdata = ideaReports[ideaid];
                        // Tracks distinct ad-group IDs. For example, creatives 1 and 2 in group 7
                        // plus creative 3 in group 8 give a GroupCount of 2. The linear Contains
                        // check makes this quadratic in the number of groups per MD5.
                        if (!zuids.Contains(reportdata.GroupId))
                        {
                            zuids.Add(reportdata.GroupId);
                        }
                        reportGroup.Add(ideaReports[ideaid]);
                    }
                    // Overwrites whatever GroupCount the Add calls produced with the
                    // distinct-group count collected above.
                    reportGroup.GroupCount = zuids.Count;
                    string filename;
                    // When the MD5 has no recorded name, TryGetValue leaves filename null and the
                    // row is written with a null file name.
                    md5Keys.TryGetValue(item.Key, out filename);
                    reportGroup.FileName = filename;

                    // The account ID is stored on every row, so rows from different accounts
                    // sharing one MD5 stay separate.
                    parameters.Add(GetBasicBfMaterialReport(item.Key, accId, reportGroup));

                }

                // All rows for the account are sent in one insert call, so a failure here loses
                // the whole account's image rows. The catch below logs it and lets the other
                // accounts continue.
                BaiduFeedReport.MaterialReportImage.Insert(parameters.ToArray()).ExecuteNonQuery(dBIndex);
            }
            catch (System.Exception ex)
            {
                // Logged and swallowed. BuildReportWork and the caller get no signal that this
                // account's image rows are missing.
                LogHelper.Log.Error("推广素材.图片", ex);
            }
        }

        /// <summary>
        /// Turns one aggregated group into the column-value parameters for an image-report row.
        /// Device, Year, Month, Day and Week are written as 0 because each row covers the whole
        /// requested range, not a single device or date. A column added to the report must be added
        /// here, in GetBasicBfMaterialReportVideo, in GetIdeaReports and in SqlColumnsIdeaReport.
        /// </summary>
        private static Parameters GetBasicBfMaterialReport(string md5, long accountId, BasicBfMaterialReport basicBfMaterialReport)
        {
            var parameters = new Parameter[]
                  {
                          BaiduFeedReport.MaterialReportImage.MD5==md5
                        , BaiduFeedReport.MaterialReportImage.AccountId ==accountId
                        ,BaiduFeedReport.MaterialReportImage.IdeaCount ==basicBfMaterialReport.IdeaCount
                        , BaiduFeedReport.MaterialReportImage.GroupCount ==basicBfMaterialReport.GroupCount
                        ,BaiduFeedReport.MaterialReportImage.FileName==basicBfMaterialReport.FileName
                        , BaiduFeedReport.MaterialReportImage.Device==0
                        , BaiduFeedReport.MaterialReportImage.Year==0
                        , BaiduFeedReport.MaterialReportImage.Month==0
                        , BaiduFeedReport.MaterialReportImage.Day==0
                        , BaiduFeedReport.MaterialReportImage.Week==0
                        , BaiduFeedReport.MaterialReportImage.Display==basicBfMaterialReport.Display
                        , BaiduFeedReport.MaterialReportImage.Click==basicBfMaterialReport.Click
                        , BaiduFeedReport.MaterialReportImage.Cost==basicBfMaterialReport.Cost
                        , BaiduFeedReport.MaterialReportImage.AggrFormSubmitSuccess==basicBfMaterialReport.AggrFormSubmitSuccess
                        , BaiduFeedReport.MaterialReportImage.AggrOrderSubmitSuccess==basicBfMaterialReport.AggrOrderSubmitSuccess
                        , BaiduFeedReport.MaterialReportImage.AggrEffectiveConsults==basicBfMaterialReport.AggrEffectiveConsults
                        , BaiduFeedReport.MaterialReportImage.HighqualityConsults==basicBfMaterialReport.HighqualityConsults
                        , BaiduFeedReport.MaterialReportImage.AggrFormClickSuccess==basicBfMaterialReport.AggrFormClickSuccess
                        , BaiduFeedReport.MaterialReportImage.AggrReverseClicks==basicBfMaterialReport.AggrReverseClicks
                        , BaiduFeedReport.MaterialReportImage.AggrConcultClicks==basicBfMaterialReport.AggrConcultClicks
                        , BaiduFeedReport.MaterialReportImage.AggrPhoneClicks==basicBfMaterialReport.AggrPhoneClicks
                        , BaiduFeedReport.MaterialReportImage.ActiveConversions==basicBfMaterialReport.ActiveConversions
                        , BaiduFeedReport.MaterialReportImage.AppRegisterConversions==basicBfMaterialReport.AppRegisterConversions
                        , BaiduFeedReport.MaterialReportImage.AppPayConversions==basicBfMaterialReport.AppPayConversions
                        , BaiduFeedReport.MaterialReportImage.AggrPageViews==basicBfMaterialReport.AggrPageViews
                        , BaiduFeedReport.MaterialReportImage.AggrTongJiConversions==basicBfMaterialReport.AggrTongJiConversions
                        , BaiduFeedReport.MaterialReportImage.EffectiveClient==basicBfMaterialReport.EffectiveClient
                        , BaiduFeedReport.MaterialReportImage.WeiXinCopyConversions==basicBfMaterialReport.WeiXinCopyConversions
                        , BaiduFeedReport.MaterialReportImage.EcBuy==basicBfMaterialReport.EcBuy
                        , BaiduFeedReport.MaterialReportImage.EcShoppingCart==basicBfMaterialReport.EcShoppingCart
                        , BaiduFeedReport.MaterialReportImage.EcFavorite==basicBfMaterialReport.EcFavorite
                        , BaiduFeedReport.MaterialReportImage.EcPageArrival==basicBfMaterialReport.EcPageArrival
                        , BaiduFeedReport.MaterialReportImage.ReserveDownloadConversions==basicBfMaterialReport.ReserveDownloadConversions
                        , BaiduFeedReport.MaterialReportImage.EcPaidSuccess==basicBfMaterialReport.EcPaidSuccess
                        , BaiduFeedReport.MaterialReportImage.PhoneDialUpConversions==basicBfMaterialReport.PhoneDialUpConversions
                        , BaiduFeedReport.MaterialReportImage.Retentions==basicBfMaterialReport.Retentions
                        , BaiduFeedReport.MaterialReportImage.KeyBehavior==basicBfMaterialReport.KeyBehavior
                        , BaiduFeedReport.MaterialReportImage.OrderSubmit==basicBfMaterialReport.OrderSubmit
                        , BaiduFeedReport.MaterialReportImage.AggrMiniProgramFormSubmit==basicBfMaterialReport.AggrMiniProgramFormSubmit
                        , BaiduFeedReport.MaterialReportImage.MpOrderSuccess==basicBfMaterialReport.MpOrderSuccess
                        , BaiduFeedReport.MaterialReportImage.MpCallButtonClicks==basicBfMaterialReport.MpCallButtonClicks
                        , BaiduFeedReport.MaterialReportImage.MpEffectiveConsults==basicBfMaterialReport.MpEffectiveConsults
                        , BaiduFeedReport.MaterialReportImage.MpThreeConsults==basicBfMaterialReport.MpThreeConsults
                        , BaiduFeedReport.MaterialReportImage.AdvisoryClueCount==basicBfMaterialReport.AdvisoryClueCount
                        , BaiduFeedReport.MaterialReportImage.DeepPageVisitConversions==basicBfMaterialReport.DeepPageVisitConversions
                        , BaiduFeedReport.MaterialReportImage.Conv==basicBfMaterialReport.Conv
                  };
            return new Parameters(parameters);
        }

        /// <summary>
        /// Reads the definitions of the given creatives and maps each image URL they reference to
        /// the distinct creative IDs using it. The out list receives each URL once, in first-seen
        /// order. For example, creative 1 using images a and b and creative 2 using b give {a:[1],
        /// b:[1,2]} and urls [a, b].
        /// </summary>
        private static Dictionary<string, List<long>> GetMD5FromDB(DBIndex dbIndex, List<long> ideaids,out List<Value> urls)
        {
            // The out list is assigned first, so it is an empty list, not null, on the early
            // return below.
            urls = new List<Value>();
            List<Value> imageids = new List<Value>();
            foreach (var imageid in ideaids)
            {
                imageids.Add(imageid);
            }
            // Selects ID, style, Pictures JSON and Elements JSON for every creative whose ID is in
            // the supplied array. The null-conditional call yields null when ExecuteDataReader
            // returns null.
            var read = BaiduFeed.IdeaList.Select(BaiduFeed.Idea.IdeaId, BaiduFeed.Idea.MaterialStyle, BaiduFeed.Idea.Pictures, BaiduFeed.Idea.Elements)
                .Where(
                  BaiduFeed.Idea.IdeaId == imageids.ToArray())
                .ExecuteDataReader(dbIndex)?.Read();
            // No readable rows gives an empty map, which makes both callers stop for this account.
            if (read == null || read.Count() <= 0) return new Dictionary<string, List<long>>();

            var dbmd5urls = new Dictionary<string, List<long>>();
            foreach (var item in read)
            {
                // Columns are read as strings and converted with MyConvert, so ID and style are
                // numeric only after these calls.
                var ideaid = MyConvert.ToLong((string)item[BaiduFeed.Idea.IdeaId]);
                var materialStyle = MyConvert.ToInt((string)item[BaiduFeed.Idea.MaterialStyle]);

                var tpyrlist = new List<string>();
                // Styles 113 and 114 keep their images in the Elements JSON, every other style in
                // the Pictures list. Deserialization results that come back null are skipped, so
                // such a creative adds no URLs.
                if (materialStyle == 113 || materialStyle == 114)
                {
                    var elements = MyJson.Deserialize<Elements>((string)item[BaiduFeed.Idea.Elements]);
                    if (elements != null)
                    {
                        if (elements.SinglePic != null && elements.SinglePic.Length > 0)
                        {
                            foreach (var alt in elements.SinglePic)
                            {
                                tpyrlist.Add(alt);
                            }
                        }
                        if (elements.LargePic != null && elements.LargePic.Length > 0)
                        {
                            foreach (var alt in elements.LargePic )
                            {
                                tpyrlist.Add(alt);
                            }
                        }
                        // Each Package3Pic entry is split on single spaces and every piece is
                        // taken as its own URL. For example, "x y" yields x and y, while
                        // consecutive spaces yield empty pieces that the empty-string check below
                        // drops.
                        if (elements.Package3Pic != null && elements.Package3Pic.Length > 0)
                        {
                            foreach (var alt in elements.Package3Pic)
                            {
                                foreach (var item2 in alt.Split(' '))
                                {
                                    tpyrlist.Add(item2);
                                }

                            }
                        }
                    }
                }
                else
                {
                    var lstPictures = MyJson.Deserialize < List<PictureInfo>>( (string)item[BaiduFeed.Idea.Pictures]);
                    if (lstPictures != null && lstPictures.Count > 0)
                    {
                        foreach (var alt in lstPictures)
                        {
                            tpyrlist.Add(alt.Image);
                        }
                    }
                }

               
                // Empty URLs are ignored. A creative that lists the same URL twice is recorded
                // once for it, because the Contains check keeps the creative IDs per URL distinct.
                foreach (var imagenameitem in tpyrlist)
                {
                    if (string.IsNullOrEmpty(imagenameitem)) continue;
                    if (!dbmd5urls.ContainsKey(imagenameitem))
                    {
                        dbmd5urls[imagenameitem] = new List<long>();

                        urls.Add(imagenameitem);
                    }
                    if (!dbmd5urls[imagenameitem].Contains(ideaid))
                    {
                        dbmd5urls[imagenameitem].Add(ideaid);
                    }
                }
            }

            return dbmd5urls;
        }

        /// <summary>
        /// Resolves creative image URLs to file MD5s and returns MD5 to creative-ID lists, with
        /// dbMd5Keys holding MD5 to "name.extension". URLs known to the image-management tables are
        /// resolved from the database. Each remaining URL is downloaded and hashed, then looked up
        /// by hash. URLs resolved by neither route contribute nothing, so their creatives are
        /// absent from the report.
        /// </summary>
        private static Dictionary<string, List<long>> GetMD5FromDB(DBIndex dbIndex, List<long> ideaids, out Dictionary<string, string> dbMd5Keys)
        {
            dbMd5Keys = new Dictionary<string, string>();
            List<Value> lstImageUrl;
            var dbUrlIdeas = GetMD5FromDB(dbIndex, ideaids, out lstImageUrl);

            // Looks up, by URL, the MD5, image name and extension stored for each URL gathered
            // above. Reading ImageManage columns through an ImageManageMd5 select relies on the
            // data library combining the two tables.
            var read = BaiduFeed.ImageManageMd5.Select(BaiduFeed.ImageManageMd5.MD5, BaiduFeed.ImageManage.ImageName, BaiduFeed.ImageManageMd5.Extension, BaiduFeed.ImageManage.Url)
                .Where(
                  BaiduFeed.ImageManage.Url == lstImageUrl.ToArray())
                .ExecuteDataReader(dbIndex)?.Read();
            var dbmd5urls = new Dictionary<string, List<long>>();
            // Working copy of all URLs. Every URL the database resolves is removed, so what
            // remains is the set that still has to be downloaded.
            var tmplstImageUrl = dbUrlIdeas.Keys.ToList();
            if (read != null && read.Count() > 0)
            {
                foreach (var item in read)
                {
                    // Rows with an empty MD5 are skipped and the URL stays in the download list. A
                    // row with an empty URL is skipped as well.
                    if (string.IsNullOrEmpty((string)item[BaiduFeed.ImageManageMd5.MD5])) continue;
                    var FileName = (string)item[BaiduFeed.ImageManage.ImageName];
                    var Extension = (string)item[BaiduFeed.ImageManageMd5.Extension];
                    var md5 = item[BaiduFeed.ImageManageMd5.MD5].ToString();
                    var md5url = (string)item[BaiduFeed.ImageManage.Url];
                    if (string.IsNullOrEmpty(md5url)) continue;
                    // When several rows share one MD5, the first row read supplies the file name
                    // and later ones are ignored.
                    if (!dbMd5Keys.ContainsKey(md5))
                    {
                        dbMd5Keys[md5] = FileName + "." + Extension;
                    }

                    if (dbUrlIdeas.ContainsKey(md5url))
                    {
                        if (!dbmd5urls.ContainsKey(md5))
                        {
                            dbmd5urls[md5] = new List<long>();
                        }
                        // Creative lists from different URLs with the same MD5 are appended
                        // together, so one MD5 row can collect creatives that referenced the file
                        // under several URLs.
                        dbmd5urls[md5].AddRange(dbUrlIdeas[md5url]);


                    }
                    if (tmplstImageUrl.Contains(md5url))
                    {
                        tmplstImageUrl.Remove(md5url);
                    }
                }
            }


            // MD5 computed from a downloaded file, mapped to the URLs that produced it. urlValues
            // carries each such MD5 once for the query below.
            var md5Key_urls = new Dictionary<string, List<string>>();
            var urlValues = new List<Value>();
            if (tmplstImageUrl != null && tmplstImageUrl.Count > 0)
            {
                foreach (var item in tmplstImageUrl)
                {
                    // Downloads happen one at a time inside the account's task, so a large number
                    // of unresolved URLs slows that account's rebuild.
                    var ret = QuaveNor.Baidu.Feed.Download.DownloadImageByUrl(item);
                    var md5 = Prilarix.Common.MyMD5.GetFileMD5(ret.FullFile);

                    // A file whose hash comes back empty is dropped, together with its URL's
                    // creatives.
                    if (string.IsNullOrEmpty(md5)) continue;

                    if (!md5Key_urls.ContainsKey(md5))
                    {
                        md5Key_urls[md5] = new List<string>();
                        urlValues.Add(new Value(md5));
                    }
                    md5Key_urls[md5].Add(item);
                }
            }

            // Fetches name and extension for the MD5s just computed. An MD5 with no row in
            // ImageManageMd5 never enters the result, so downloaded but unregistered files are not
            // reported.
            var readTmp = BaiduFeed.ImageManageMd5.Select(BaiduFeed.ImageManageMd5.MD5, BaiduFeed.ImageManage.ImageName, BaiduFeed.ImageManageMd5.Extension)
              .Where(
                BaiduFeed.ImageManageMd5.MD5 == urlValues.ToArray())
              .ExecuteDataReader(dbIndex)?.Read();
            if (readTmp != null && readTmp.Count() > 0)
            {
                foreach (var item in readTmp)
                {
                    if (string.IsNullOrEmpty((string)item[BaiduFeed.ImageManageMd5.MD5])) continue;
                    var FileName = item[BaiduFeed.ImageManage.ImageName].ToString();
                    var Extension = item[BaiduFeed.ImageManageMd5.Extension].ToString();
                    var md5 = item[BaiduFeed.ImageManageMd5.MD5].ToString();
                    // The indexer needs every returned MD5 string to equal one of the keys
                    // computed above exactly. A returned value that didn't match would throw here,
                    // and BuildReportImageItems would catch and log it.
                    var md5urls = md5Key_urls[md5];
                    if (!dbMd5Keys.ContainsKey(md5))
                    {
                        dbMd5Keys[md5] = FileName + "." + Extension;
                    }

                    // Each URL that hashed to this MD5 contributes its creatives, the same merge
                    // rule as in the URL-based step above.
                    foreach (var md5url in md5urls)
                    {
                        if (dbUrlIdeas.ContainsKey(md5url))
                        {
                            if (!dbmd5urls.ContainsKey(md5))
                            {
                                dbmd5urls[md5] = new List<long>();
                            }
                            dbmd5urls[md5].AddRange(dbUrlIdeas[md5url]);
                        }
                    }
                }
            }

            return dbmd5urls;
        }

        /// <summary>
        /// Video counterpart of BuildReportImageItems. It uses the video material styles, resolves
        /// creatives to video MD5s through GetVideoKeyYdeaFromDB and writes to the video report
        /// table. Its failures are logged and swallowed per account in the same way.
        /// </summary>
        private static void BuildReportVideoItems(long accId, int startDate, int endDate, DBIndex dBIndex)
        {
            try
            {
                // Material-style codes treated as video creatives. These are disjoint from the
                // image codes above, so a creative is counted in at most one of the two tables.
                List<Value> materialStyles = new List<Value>();
                materialStyles.Add(108);
                materialStyles.Add(109);
                materialStyles.Add(111);
                materialStyles.Add(112);

                var dbIdeaIndex = DBKeyHelper.GetTableIndex(9, accId);
                var ideaReports = GetIdeaReports(dbIdeaIndex, materialStyles, startDate, endDate);
                if (ideaReports == null || ideaReports.Count <= 0) return;
                // Returns MD5 to creative-ID lists and, through videoKeyNames, MD5 to video name.
                // Creatives whose video has no resolvable MD5 are left out.
                var videoKeyYdeas = GetVideoKeyYdeaFromDB(dbIdeaIndex, ideaReports.Keys.ToList(), out var videoKeyNames);
                if (videoKeyYdeas == null || videoKeyYdeas.Count <= 0) return;

                List<Parameters> parameters = new List<Parameters>();
                foreach (var item in videoKeyYdeas)
                {
                    var reportGroup = new BasicBfMaterialReport();
                    var zuids = new List<long>();
                    foreach (var ideaid in item.Value)
                    {
                        // As in the image path, creatives without statistics for the period are
                        // skipped. The distinct group IDs then become GroupCount.
                        if (!ideaReports.ContainsKey(ideaid))
                            continue;

                        var reportdata = ideaReports[ideaid];
                        if (!zuids.Contains(reportdata.GroupId))
                        {
                            zuids.Add(reportdata.GroupId);
                        }
                        reportGroup.Add(ideaReports[ideaid]);
                    }
                    reportGroup.GroupCount = zuids.Count;
                    string filename;
                    videoKeyNames.TryGetValue(item.Key, out filename);
                    reportGroup.FileName = filename;

                    parameters.Add(GetBasicBfMaterialReportVideo(item.Key, accId, reportGroup));

                }

                // One insert for all of this account's video rows, written to the shared report
                // database.
                BaiduFeedReport.MaterialReportVideo.Insert(parameters.ToArray()).ExecuteNonQuery(dBIndex);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("推广素材.视频", ex);
            }
        }

        /// <summary>
        /// Builds the column-value parameters for one video-report row. It mirrors
        /// GetBasicBfMaterialReport column for column, with the date and device columns fixed at 0
        /// because each row spans the whole range.
        /// </summary>
        private static Parameters GetBasicBfMaterialReportVideo(string md5, long accountId, BasicBfMaterialReport basicBfMaterialReport)
        {
            var parameters = new Parameter[]
                 {
                          BaiduFeedReport.MaterialReportVideo.MD5==md5
                        , BaiduFeedReport.MaterialReportVideo.AccountId ==accountId
                        ,BaiduFeedReport.MaterialReportVideo.IdeaCount ==basicBfMaterialReport.IdeaCount
                        , BaiduFeedReport.MaterialReportVideo.GroupCount ==basicBfMaterialReport.GroupCount
                        ,BaiduFeedReport.MaterialReportVideo.FileName==basicBfMaterialReport.FileName
                        , BaiduFeedReport.MaterialReportVideo.Device==0
                        , BaiduFeedReport.MaterialReportVideo.Year==0
                        , BaiduFeedReport.MaterialReportVideo.Month==0
                        , BaiduFeedReport.MaterialReportVideo.Day==0
                        , BaiduFeedReport.MaterialReportVideo.Week==0
                        , BaiduFeedReport.MaterialReportVideo.Display==basicBfMaterialReport.Display
                        , BaiduFeedReport.MaterialReportVideo.Click==basicBfMaterialReport.Click
                        , BaiduFeedReport.MaterialReportVideo.Cost==basicBfMaterialReport.Cost
                        , BaiduFeedReport.MaterialReportVideo.AggrFormSubmitSuccess==basicBfMaterialReport.AggrFormSubmitSuccess
                        , BaiduFeedReport.MaterialReportVideo.AggrOrderSubmitSuccess==basicBfMaterialReport.AggrOrderSubmitSuccess
                        , BaiduFeedReport.MaterialReportVideo.AggrEffectiveConsults==basicBfMaterialReport.AggrEffectiveConsults
                        , BaiduFeedReport.MaterialReportVideo.HighqualityConsults==basicBfMaterialReport.HighqualityConsults
                        , BaiduFeedReport.MaterialReportVideo.AggrFormClickSuccess==basicBfMaterialReport.AggrFormClickSuccess
                        , BaiduFeedReport.MaterialReportVideo.AggrReverseClicks==basicBfMaterialReport.AggrReverseClicks
                        , BaiduFeedReport.MaterialReportVideo.AggrConcultClicks==basicBfMaterialReport.AggrConcultClicks
                        , BaiduFeedReport.MaterialReportVideo.AggrPhoneClicks==basicBfMaterialReport.AggrPhoneClicks
                        , BaiduFeedReport.MaterialReportVideo.ActiveConversions==basicBfMaterialReport.ActiveConversions
                        , BaiduFeedReport.MaterialReportVideo.AppRegisterConversions==basicBfMaterialReport.AppRegisterConversions
                        , BaiduFeedReport.MaterialReportVideo.AppPayConversions==basicBfMaterialReport.AppPayConversions
                        , BaiduFeedReport.MaterialReportVideo.AggrPageViews==basicBfMaterialReport.AggrPageViews
                        , BaiduFeedReport.MaterialReportVideo.AggrTongJiConversions==basicBfMaterialReport.AggrTongJiConversions
                        , BaiduFeedReport.MaterialReportVideo.EffectiveClient==basicBfMaterialReport.EffectiveClient
                        , BaiduFeedReport.MaterialReportVideo.WeiXinCopyConversions==basicBfMaterialReport.WeiXinCopyConversions
                        , BaiduFeedReport.MaterialReportVideo.EcBuy==basicBfMaterialReport.EcBuy
                        , BaiduFeedReport.MaterialReportVideo.EcShoppingCart==basicBfMaterialReport.EcShoppingCart
                        , BaiduFeedReport.MaterialReportVideo.EcFavorite==basicBfMaterialReport.EcFavorite
                        , BaiduFeedReport.MaterialReportVideo.EcPageArrival==basicBfMaterialReport.EcPageArrival
                        , BaiduFeedReport.MaterialReportVideo.ReserveDownloadConversions==basicBfMaterialReport.ReserveDownloadConversions
                        , BaiduFeedReport.MaterialReportVideo.EcPaidSuccess==basicBfMaterialReport.EcPaidSuccess
                        , BaiduFeedReport.MaterialReportVideo.PhoneDialUpConversions==basicBfMaterialReport.PhoneDialUpConversions
                        , BaiduFeedReport.MaterialReportVideo.Retentions==basicBfMaterialReport.Retentions
                        , BaiduFeedReport.MaterialReportVideo.KeyBehavior==basicBfMaterialReport.KeyBehavior
                        , BaiduFeedReport.MaterialReportVideo.OrderSubmit==basicBfMaterialReport.OrderSubmit
                        , BaiduFeedReport.MaterialReportVideo.AggrMiniProgramFormSubmit==basicBfMaterialReport.AggrMiniProgramFormSubmit
                        , BaiduFeedReport.MaterialReportVideo.MpOrderSuccess==basicBfMaterialReport.MpOrderSuccess
                        , BaiduFeedReport.MaterialReportVideo.MpCallButtonClicks==basicBfMaterialReport.MpCallButtonClicks
                        , BaiduFeedReport.MaterialReportVideo.MpEffectiveConsults==basicBfMaterialReport.MpEffectiveConsults
                        , BaiduFeedReport.MaterialReportVideo.MpThreeConsults==basicBfMaterialReport.MpThreeConsults
                        , BaiduFeedReport.MaterialReportVideo.AdvisoryClueCount==basicBfMaterialReport.AdvisoryClueCount
                        , BaiduFeedReport.MaterialReportVideo.DeepPageVisitConversions==basicBfMaterialReport.DeepPageVisitConversions
                        , BaiduFeedReport.MaterialReportVideo.Conv==basicBfMaterialReport.Conv
                 };
            return new Parameters(parameters);
        }

        /// <summary>
        /// Maps each video MD5 to the creatives using that video, and fills mddnames with MD5 to
        /// video name. MD5s come first from the VideosMd5 table, and only video IDs still missing
        /// are sent to the video API. For example, creatives 11 and 12 on video 5 and creative 13
        /// on video 6, with only video 5 in the table as "m5", give {"m5":[11,12]} after the first
        /// step and send [6] to the API.
        /// </summary>
        private static Dictionary<string, List<long>> GetVideoKeyYdeaFromDB(DBIndex dbIndex, List<long> ideaids, out Dictionary<string, string> mddnames)
        {
            mddnames = new Dictionary<string, string>();
            List<Value> imageids = new List<Value>();
            foreach (var imageid in ideaids)
            {
                imageids.Add(imageid);
            }
            // One row per creative, giving the ID of the video it uses.
            var read = BaiduFeed.IdeaList.Select(BaiduFeed.Idea.IdeaId, BaiduFeed.Idea.Videoid)
                .Where(
                  BaiduFeed.Idea.IdeaId == imageids.ToArray())
                .ExecuteDataReader(dbIndex)?.Read();
            if (read == null || read.Count() <= 0) return new Dictionary<string, List<long>>();

            // Video ID to the creatives using it. lstVideoId gets one entry per creative, so it
            // can repeat IDs, while videoIds below holds each video ID once.
            var dbmd5urls = new Dictionary<long, List<long>>();
            List<Value> lstVideoId=new List<Value>();
            foreach (var item in read)
            {
                var ideaid = MyConvert.ToLong((string)item[BaiduFeed.Idea.IdeaId]);
                var videoid = MyConvert.ToLong((string)item[BaiduFeed.Idea.Videoid]);
                if (!dbmd5urls.ContainsKey(videoid))
                {
                    dbmd5urls[videoid] = new List<long>();
                }
                dbmd5urls[videoid].Add(ideaid);
                lstVideoId.Add(videoid);
            }
            // Pending list of video IDs without an MD5 yet. Entries are removed as they are
            // resolved, and what remains goes to the API.
            var videoIds = dbmd5urls.Keys.ToList();
            //从数据库获取视频键名
            var videoKeyYdeas = new Dictionary<string, List<long>>();
            var readtmp = BaiduFeed.VideosMd5.Select(BaiduFeed.VideosMd5.VideoId
                , BaiduFeed.VideosMd5.MD5, BaiduFeed.Video.VideoName)
                .Where(BaiduFeed.VideosMd5.VideoId == lstVideoId.ToArray())
                .ExecuteDataReader(dbIndex)?.Read();
            if (readtmp != null && readtmp.Count() > 0)
            {
                foreach (var item in readtmp)
                {
                    if (!string.IsNullOrEmpty((string)item[BaiduFeed.VideosMd5.MD5]))
                    {
                        var md5 = item[BaiduFeed.VideosMd5.MD5].ToString();
                        var videoid = MyConvert.ToLong((string)item[BaiduFeed.VideosMd5.VideoId]);
                        // Unlike the image path, the name is assigned on every matching row, so
                        // the last row read for an MD5 decides its name.
                        var videoname = (string)item[BaiduFeed.Video.VideoName];

                        if (dbmd5urls.ContainsKey(videoid))
                        {
                            if (!videoKeyYdeas.ContainsKey(md5))
                            {
                                videoKeyYdeas[md5] = new List<long>();
                            }
                            mddnames[md5] = videoname;

                            videoKeyYdeas[md5].AddRange(dbmd5urls[videoid]);
                            // Removing a resolved ID keeps it out of the API request below.
                            videoIds.Remove(videoid);
                        }
                    }
                }
            }

            // When every video was resolved from the database, the API is not called.
            if (videoIds == null || videoIds.Count <= 0) return videoKeyYdeas;
            //从接口获取视频键名
            var videosObj = QuaveNor.Baidu.Feed.Video.List(dbIndex.ID, new QuaveNor.Baidu.Feed.Model.VideoList() { Ids = videoIds.ToArray() });
            // A non-Ok status or an empty reply leaves the database results as the final answer,
            // and the unresolved videos are dropped.
            if (videosObj.Status != SDK.EStatus.Ok || videosObj.Datas == null || videosObj.Datas.Length == 0) return videoKeyYdeas;


            foreach (var item in videosObj.Datas)
            {
                // Null entries and entries without an MD5 are skipped. Only IDs requested for this
                // account are merged, using the same append rule as the database step.
                if (item == null || string.IsNullOrEmpty(item.VideoMd5)) continue;
                if (dbmd5urls.ContainsKey(item.VideoId))
                {
                    if (!videoKeyYdeas.ContainsKey(item.VideoMd5))
                    {
                        videoKeyYdeas[item.VideoMd5] = new List<long>();
                    }
                    mddnames[item.VideoMd5] = item.VideoName;
                    videoKeyYdeas[item.VideoMd5].AddRange(dbmd5urls[item.VideoId]);
                    videoIds.Remove(item.VideoId);
                }
            }




            return videoKeyYdeas;
        }
        #endregion


        #region 统计
        /// <summary>
        /// Sums each creative's statistics for the given styles and the inclusive day range,
        /// grouped by creative ID and ad-group ID. Each creative becomes a report with IdeaCount
        /// and GroupCount set to 1. If a creative appears under two group IDs, the later row
        /// replaces the earlier one in the dictionary. Aggregated values are read by the same SUM()
        /// column expressions listed in SqlColumnsIdeaReport.
        /// </summary>
        private static Dictionary<long, BasicBfMaterialReport> GetIdeaReports(DBIndex dbIndex,  List<Value> materialStyles,int startDate,int endDate)
        {
            // Style filter and day bounds are combined with the & operator, so a row must match a
            // listed style and fall inside the range. Both bounds are inclusive.
            var read = BaiduFeed.IdeaReport.Select(SqlColumnsIdeaReport.ToArray())
                .Group(BaiduFeed.IdeaList.IdeaId, BaiduFeed.IdeaList.GroupId)
                .Where(
                 BaiduFeed.Idea.MaterialStyle == materialStyles.ToArray() &
                 BaiduFeed.IdeaReport.Day >= startDate &
                 BaiduFeed.IdeaReport.Day <= endDate)
                .ExecuteDataReader(dbIndex);
            var dbIdeaideaDate = new Dictionary<long, BasicBfMaterialReport>();
            var  ideaids = new List<long>();
            // Read() is called on the reader without a null check, unlike the other queries in
            // this class. The calling builder's catch then handles any exception raised here.
            foreach (var dbItem in read.Read())
            {
                var ideaid = MyConvert.ToLong((string)dbItem[BaiduFeed.IdeaList.IdeaId]);
                ideaids.Add(ideaid);
                var zuid = MyConvert.ToLong((string)dbItem[BaiduFeed.IdeaList.GroupId]);
                dbIdeaideaDate[ideaid] = new BasicBfMaterialReport()
                {
                    GroupId = zuid,
                    GroupCount = 1,
                    IdeaCount = 1,

                    Display = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.Display.SUM()])
                    , Click = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.Click.SUM()])
                    , Cost = MyConvert.ToDouble((string)dbItem[BaiduFeed.IdeaReport.Cost.SUM()])
                    , AggrFormSubmitSuccess = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.AggrFormSubmitSuccess.SUM()])
                    , AggrOrderSubmitSuccess = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.AggrOrderSubmitSuccess.SUM()])
                    , AggrEffectiveConsults = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.AggrEffectiveConsults.SUM()])
                    ,
                    HighqualityConsults = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.HighqualityConsults.SUM()])
                    , AggrFormClickSuccess = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.AggrFormClickSuccess.SUM()])
                    , AggrReverseClicks = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.AggrReverseClicks.SUM()])
                    , AggrConcultClicks = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.AggrConcultClicks.SUM()])
                    , AggrPhoneClicks = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.AggrPhoneClicks.SUM()])
                    , ActiveConversions = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.ActiveConversions.SUM()])
                    ,
                    AppRegisterConversions = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.AppRegisterConversions.SUM()])
                    , AppPayConversions = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.AppPayConversions.SUM()])
                    , AggrPageViews = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.AggrPageViews.SUM()])
                    ,
                    AggrTongJiConversions = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.AggrTongJiConversions.SUM()])
                    , EffectiveClient = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.EffectiveClient.SUM()])
                    , WeiXinCopyConversions = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.WeiXinCopyConversions.SUM()])
                    , EcBuy = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.EcBuy.SUM()])
                    , EcShoppingCart = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.EcShoppingCart.SUM()])
                    , EcFavorite = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.EcFavorite.SUM()])
                    , EcPageArrival = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.EcPageArrival.SUM()])
                    ,
                    ReserveDownloadConversions = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.ReserveDownloadConversions.SUM()])
                    , EcPaidSuccess = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.EcPaidSuccess.SUM()])
                    , PhoneDialUpConversions = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.PhoneDialUpConversions.SUM()])
                    , Retentions = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.Retentions.SUM()])
                    , KeyBehavior = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.KeyBehavior.SUM()])
                    , OrderSubmit = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.OrderSubmit.SUM()])
                    ,
                    AggrMiniProgramFormSubmit = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.AggrMiniProgramFormSubmit.SUM()])
                    , MpOrderSuccess = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.MpOrderSuccess.SUM()])
                    , MpCallButtonClicks = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.MpCallButtonClicks.SUM()])
                    , MpEffectiveConsults = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.MpEffectiveConsults.SUM()])
                    , MpThreeConsults = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.MpThreeConsults.SUM()])
                    ,
                    AdvisoryClueCount = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.AdvisoryClueCount.SUM()])
                    , DeepPageVisitConversions = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReport.DeepPageVisitConversions.SUM()])
                    ,
                    Conv = MyConvert.ToInt((string)dbItem[BaiduFeed.IdeaReportConvert.Conv.SUM()])
                };
            }

            return dbIdeaideaDate;
        }


        /// <summary>
        /// 统计列
        /// </summary>
        public static Prilarix.Data.V3.SqlColumn[] SelectedSqlColumn { get => _SelectedSqlColumn; set => _SelectedSqlColumn = value; }

        /// <summary>
        /// ideareport列
        /// </summary>
        public static List<SqlColumn> SqlColumnsIdeaReport = new List<SqlColumn> {
                BaiduFeed.IdeaList.IdeaId,
                BaiduFeed.IdeaList.GroupId,
                BaiduFeed.IdeaReport.Display.SUM(),
                BaiduFeed.IdeaReport.Click.SUM(),
                BaiduFeed.IdeaReport.Cost.SUM(),
                BaiduFeed.IdeaReport.AggrFormSubmitSuccess.SUM(),
                BaiduFeed.IdeaReport.AggrOrderSubmitSuccess.SUM(),
                BaiduFeed.IdeaReport.AppRegisterConversions.SUM(),
                BaiduFeed.IdeaReport.AggrEffectiveConsults.SUM(),
                BaiduFeed.IdeaReport.HighqualityConsults.SUM(),
                BaiduFeed.IdeaReport.AggrFormClickSuccess.SUM(),
                BaiduFeed.IdeaReport.AggrReverseClicks.SUM(),
                BaiduFeed.IdeaReport.AggrConcultClicks.SUM(),
                BaiduFeed.IdeaReport.AggrPhoneClicks.SUM(),
                BaiduFeed.IdeaReport.ActiveConversions.SUM(),
                BaiduFeed.IdeaReport.AppRegisterConversions.SUM(),
                BaiduFeed.IdeaReport.AppPayConversions.SUM(),
                BaiduFeed.IdeaReport.AggrPageViews.SUM(),
                BaiduFeed.IdeaReport.AggrTongJiConversions.SUM(),
                BaiduFeed.IdeaReport.EffectiveClient.SUM(),
                BaiduFeed.IdeaReport.WeiXinCopyConversions.SUM(),
                BaiduFeed.IdeaReport.EcBuy.SUM(),
                BaiduFeed.IdeaReport.EcShoppingCart.SUM(),
                BaiduFeed.IdeaReport.EcFavorite.SUM(),
                BaiduFeed.IdeaReport.EcPageArrival.SUM(),
                BaiduFeed.IdeaReport.ReserveDownloadConversions.SUM(),
                BaiduFeed.IdeaReport.EcPaidSuccess.SUM(),
                BaiduFeed.IdeaReport.PhoneDialUpConversions.SUM(),
                BaiduFeed.IdeaReport.Retentions.SUM(),
                BaiduFeed.IdeaReport.KeyBehavior.SUM(),
                BaiduFeed.IdeaReport.OrderSubmit.SUM(),
                BaiduFeed.IdeaReport.AggrMiniProgramFormSubmit.SUM(),
                BaiduFeed.IdeaReport.MpOrderSuccess.SUM(),
                BaiduFeed.IdeaReport.MpCallButtonClicks.SUM(),
                BaiduFeed.IdeaReport.MpEffectiveConsults.SUM(),
                BaiduFeed.IdeaReport.MpThreeConsults.SUM(),
                BaiduFeed.IdeaReport.AdvisoryClueCount.SUM(),
                BaiduFeed.IdeaReport.DeepPageVisitConversions.SUM(),
                BaiduFeed.IdeaReportConvert.Conv.SUM()
        };


        #region 查询
        /// <summary>
        /// 获取ideaJoin
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <returns></returns>
        public static Prilarix.Data.V3.JoinTable[] GetIdeaJoins(Prilarix.Data.V3.DBIndex dbIndex)
        {
                // Returns null whatever dbIndex is passed, so callers receive no join tables from
                // this method.
                return null;
        }
        #endregion
        #endregion
    }
}
