/*
 * Downloads report CSV files for an account and date range, turns each row into a typed report
 * record and stores the records in batches. Each public download method builds a per-row mapping
 * from CSV columns to its report type. It hands that mapping, a report type number and a
 * BelnoDexReport store call to the shared DownloadReport helper. The helper fetches the file
 * through BelnoDexReport.GetReport inside a progress step, maps every row and passes batches of at
 * most 1000 records to the store call. It logs an error when the fetch status is not zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Prilarix.Common;

using QuaveNor.Interface;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.BelnoDex;
using QuaveNor.BelnoDex.Report;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Download : BasicApi, Interface.IDownload, ISyncDownload
    {
        /// <summary>
        /// Shared pipeline for every report. funcItem maps one CSV row to a record, convert
        /// transforms each batch before storing, and funcIn stores a batch. unitOfTime and
        /// reportType are passed straight to GetReport. The fetch, parse and store all happen
        /// inside the getFile progress step, which runs only when the array progress built below
        /// invokes its action.
        /// </summary>
        private Result<ToItem<T>> DownloadReport<T>(Auth auth, DownReport down, 
            int unitOfTime, int reportType, AuthVelsalix authHuichuan,
            Func<IEnumerable<T>, IEnumerable<T>> convert,
            Func<CsvItems, T> funcItem, Func<Auth,T[], int> funcIn,
            string level = null)
            where T : new()
        {
            var result = new Result<ToItem<T>>();

            ///获取Csv
            var getFile = new Progress((progress, parent) =>
            {
                // Fetches the CSV through the Result wrapper using only the calendar dates of the
                // range, and marks the download as finished in the progress callback.
                var r = Result<ReportFileType>(auth, () => BelnoDexReport.GetReport(auth, authHuichuan,
                    down.BeginDate.Date, down.EndDate.Date,
                    unitOfTime, reportType), (file) =>
                {
                    progress.SetDownloadFinish();
                });

                // A status of zero is treated as success; any other status goes to the error
                // branch, which logs and returns Error.
                if (r.Status == 0)
                {
                    progress.SetText("分析数据");
                    // When the response has no data or no CSV file, the step still returns Finish
                    // and nothing is stored.
                    if (r.Data != null && r.Data.CsvFile != null)
                    {
                        var list = new CsvReader(r.Data.CsvFile.CsvText);

                        // Sets the progress range to the row count, so each row mapped below
                        // advances progress by one.
                        progress.UpdateValue(0, list.Count);

                        var reports = new List<T>();
                        foreach (var head in list)
                        {
                            reports.Add(funcItem(head));
                            progress.AddValue(1);
                            // Flushes whenever 1000 records have built up. For example, 2500 rows
                            // are stored as batches of 1000, 1000 and 500.
                            if (reports.Count >= 1000)
                            {
                                // convert is applied per batch, not to the whole file, and the
                                // count returned by funcIn is discarded.
                                funcIn(auth, convert(reports).ToArray());
                                reports.Clear();
                            }
                        }
                        // Stores the final partial batch. A CSV with no rows never calls funcIn.
                        if (reports.Count > 0)
                            funcIn(auth, convert(reports).ToArray());
                    }
                    return ProgressState.Finish;
                }
                else
                {
                    progress.SetText("获取文件失败");
                    // The code and message are rewritten only when unitOfTime is 0 (hourly) and
                    // the code matches exactly; other failures keep their original values.
                    if (unitOfTime == 0 && r.Code == 9017000)
                    {
                        r.Code = 90170000;
                        r.Message = "推广计划余额不足！";
                    }
                    // The user name may be null because authHuichuan is read with ?., and the
                    // logged text comes from ErrorManager using the platform, the possibly
                    // rewritten code and the message.
                    progress.WriteLog("HC下载出错", auth.AccountId.ToString(), authHuichuan?.UserName, r.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, r.Code, r.Message));
                    return ProgressState.Error;
                }
            });

            // Builds the progress label from the account id, user name and date text. Equal begin
            // and end dates give a single date; otherwise the text is the begin date, a dot, then
            // the end date.
            GetArrayProgress(null, "账户{0}《{1}》{2:D}", auth.AccountId, authHuichuan?.UserName,
                down.BeginDate.ToDateString()
                 + (down.EndDate == down.BeginDate ? string.Empty : "." + down.EndDate.ToDateString()),
                new ActionArrayProgress((parent) =>
                {
                    getFile.Run();
                })
            );

            return result;
        }

        #region IDownload 成员
        /// <summary>
        /// 账户数据
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <returns></returns>
        public Result<ToItem<AccountRegionReport>> DownloadAccountRegionReport(
            Auth auth, DownReport down)
        {
            var authHuichuan = AuthVelsalix.CreateForType(auth, down?.ApiType);
            Func<CsvItems, AccountRegionReport> funcItem = head =>
                {
                    // The city code is mapped from the platform's region id. The same raw id is
                    // also kept unchanged in RegionId.
                    int city = RegionManager.ToCode(EPlatform.SVelsalix, (int)head[t_city_name_PlatformId]);
                    return this.ToReport<AccountRegionReport>(head, item =>
                        {
                            item.AccountId = auth.AccountId;
                            item.City = city;
                            // Prov is the parent region's code as looked up under EPlatform.Baidu,
                            // and falls back to the city code itself when there is no region or no
                            // parent.
                            item.Prov = RegionManager.GetRegion(EPlatform.Baidu, city)?.Parent?.Code ?? city;
                            item.RegionId = (int)head[t_city_name_PlatformId];
                            item.Plat = EPlatform.SVelsalix;
                        }, true);
                };
            // Account region data uses unitOfTime 0, report type 1 and an identity convert, so
            // batches are stored exactly as mapped.
            return DownloadReport(auth, down,
                0 , 1, authHuichuan,
                t => t,
                funcItem , (a, b) => (int)BelnoDexReport.SetReportAccountRegion(a, b));
        }

        /// <summary>
        /// 关键词数据
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <returns></returns>
        public Result<ToItem<SearchwordHourReport>> DownloadSearchwordHourReport(Auth auth, DownReport down)
        {
            ///
            var authHuichuan = SVelsalixApiAdapter.GetVelsalix(auth, down?.ApiType);
            // Created once per call and captured by funcItem, so the counters it holds run across
            // all rows of one download.
            var mSearchwordIndex = new Dictionary<string, int>();
            ///////////
            Func<CsvItems, SearchwordHourReport> funcItem = head =>
            {
                return this.ToReport<SearchwordHourReport>(head, report =>
                {
                    //时间报表(按小时)日期(小时)
                    var date = (string)head[t_date_hour_ApexReportV2];
                    var hour = "";

                    // The date cell is split on a space. For a value whose second part is "08-09",
                    // the hour becomes "08", which becomes 8. The first part is parsed with the
                    // "yyyy年MM月dd日" pattern. When the cell is null, Date is left unset and the
                    // hour stays empty.
                    string[] datevalue = date?.Split(' ');
                    if (datevalue != null)
                    {
                        // Needs at least two space-separated parts and at least two characters
                        // before the first '-'; otherwise the indexing throws.
                        string[] hourvalue = datevalue[1].Split('-');
                        char[] hourchars = hourvalue[0].ToCharArray();
                        hour = hourchars[0].ToString() + hourchars[1].ToString();//获取小时
                        report.Date = DateTime.ParseExact(datevalue[0], "yyyy年MM月dd日", null);//获取日期
                    }

                    report.Hour = hour.ToInt();

                    // The idea cell is split on spaces. The first token becomes the title, and the
                    // tokens between the first and the last are joined with no separator as the
                    // description. For example, "A B C D" gives title "A" and description "BC",
                    // while two tokens give an empty description.
                    var s = (string)head[t_idea_title_ApexReportV2];
                    string[] ss = s?.Split(' ');
                    string ideaTitle = string.Empty;
                    string ideaDesc1 = string.Empty;

                    if (ss != null)
                    {
                        if (ss.Length >= 1)
                            ideaTitle = ss[0];
                        if (ss.Length >= 3)
                        {
                            //合并描述
                            for (int i = 1; i < ss.Length - 1; i++)
                                ideaDesc1 = ideaDesc1 + ss[i];
                        }

                    }

                    report.GroupId = (long)head[t_group_id_ApexReportV2];
                    report.GroupName = (string)head[t_group_name_ApexReportV2];

                    report.PlanId = (long)head[t_plan_id_ApexReportV2];
                    report.PlanName = (string)head[t_plan_name_ApexReportV2];

                    report.IdeaId = (long)head[t_idea_id_ApexReportV2];
                    report.IdeaTitle = ideaTitle;
                    report.IdeaDesc1 = ideaDesc1;

                    // Read as a long here, then checked again as an int below; the value is
                    // overwritten when it equals -1.
                    report.KeywordId = (long)head[t_keyword_words_ApexReportV3];
                    report.Searchword = (string)head[t_search_words_ApexReportV2];
                    //当keywordid=-1，替换成推广组ID*推广计划ID*关键词ID
                    if ((int)head[t_keyword_words_ApexReportV3] == -1)
                    {
                        // Replaces the missing keyword id with the negated plan id. For example,
                        // plan 5 gives keyword id -5.
                        int keywordId = -1 * (int)head[t_plan_id_ApexReportV2];
                        report.KeywordId = keywordId;

                        // The counter key joins the group id, plan id and negated plan id with
                        // '*'.
                        var index = head[t_group_id_ApexReportV2].ToString() + "*" + head[t_plan_id_ApexReportV2].ToString() + "*" + keywordId.ToString();
                        int indexcount;
                        // A missing key leaves indexcount at 0, and stored values are never 0. So
                        // the first row for a key records -1, the next -2, and so on, giving each
                        // such row a distinct Searchword.
                        mSearchwordIndex.TryGetValue(index, out indexcount);
                        if (indexcount == 0)
                            mSearchwordIndex[index] = -1;
                        else
                            mSearchwordIndex[index] = indexcount - 1;

                        report.Searchword = mSearchwordIndex[index].ToString();
                    }
                    report.Keyword = (string)head[t_keyword_name_ApexReportV2];
                    report.MatchType = (string)head[t_match_type_ApexReportV3];
                    report.PlanStatus = (string)head[t_plan_status_ApexReportV2];
                }, true);
            };
            return DownloadReport(auth, down,
                  0, 12, authHuichuan,
                  t => t,
                  funcItem, (a, b) => (int)BelnoDexReport.SetReportSearchwordHour(a, b),
                  "hour_hourly");
        }

        /// <summary>
        /// 关键词数据
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <returns></returns>
        public Result<ToItem<SearchwordHourReport>> DownloadSearchwordReport(Auth auth, DownReport down)
        {
            ///
            var authHuichuan = SVelsalixApiAdapter.GetVelsalix(auth, down?.ApiType);
            ///////////
            Func<CsvItems, SearchwordHourReport> funcItem = head =>
                {
                    // The search-word cell is read as a numeric id; it seeds the derived keyword
                    // id and is also stored as the search word text.
                    long keyWordId = (long)head[t_search_words_XiaoshuReportV2];
                    // & binds tighter than |. The high 32 bits come from AccountId, and the low 32
                    // bits from the Crc32 value of the id text plus "KeyId", shifted right 32 and
                    // masked.
                    var crcKeyId = (long)(auth.AccountId & unchecked((long)0xFFFFFFFF00000000) | ((Crc32.GetHashValue(keyWordId.ToString() + "KeyId") >> 32) & 0xffffffff));
                    return this.ToReport<SearchwordHourReport>(head, item =>
                        {
                            item.AccountId = auth.AccountId;
                            item.GroupId = (long)head[t_group_id_XiaoshuReportV2];
                            item.GroupName = (string)head[t_group_name_XiaoshuReportV2];
                            item.PlanId = (long)head[t_plan_id_XiaoshuReportV2];
                            item.PlanName = (string)head[t_plan_name_XiaoshuReportV2];
                            item.KeywordId = crcKeyId;
                            item.Searchword = keyWordId.ToString();
                            item.Keyword = (string)head[t_keyword_name_XiaoshuReportV2];

                        }, true);
                };
            // Uses report type 199 with an identity convert and stores through
            // SetReportSearchword.
            return DownloadReport(auth, down,
                 0, 199, authHuichuan,
                 t => t,
                 funcItem, (a, b) => (int)BelnoDexReport.SetReportSearchword(a, b),
                 "hour_di_search_d");
        }

        /// <summary>
        /// 广告数据
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="unitOfTime">0小时，1日</param>
        /// <returns></returns>
        public Result<ToItem<GroupRegionReport>> DownloadGroupRegionReport(
            Auth auth, DownReport down, int unitOfTime)
        {
            var authHuichuan = SVelsalixApiAdapter.GetVelsalix(auth, down?.ApiType);

            Func<CsvItems, GroupRegionReport> funcItem = head =>
                {
                    // As in the account report, the city code is mapped from the row's region id,
                    // and the raw id is kept in RegionId.
                    int city = RegionManager.ToCode( EPlatform.SVelsalix, (int)head[t_city_name_Apexctreportv1]);
                    return this.ToReport<GroupRegionReport>(head, item =>
                        {
                            item.AccountId = auth.AccountId;
                            item.GroupId = (long)head[t_group_id_Apexctreportv1];
                            item.GroupName = (string)head[t_group_name_Apexctreportv1];
                            item.City = city;
                            item.Prov = RegionManager.GetRegion(EPlatform.Baidu, city)?.Parent?.Code ?? city;
                            item.RegionId = (int)head[t_city_name_Apexctreportv1];
                        }, true);
                };
            // Passes the caller's unitOfTime (0 hourly, 1 daily) through to the fetch, with report
            // type 65.
            return DownloadReport(auth, down, unitOfTime : unitOfTime, reportType : 65, authHuichuan : authHuichuan,
                t => t,
                funcItem , (a, b) => (int)BelnoDexReport.SetReportGroupRegion(a, b));
        }

        /// <summary>
        /// 汇总
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="unitOfTime">0小时，1日</param>
        /// <returns></returns>
        public Result<ToItem<GroupRegionReport>> DownloadGroupRegionReportSummary(
            Auth auth, DownReport down, int unitOfTime)
        {
            var authHuichuan = SVelsalixApiAdapter.GetVelsalix(auth, down?.ApiType);

            Func<CsvItems, GroupRegionReport> funcItem = head =>
                {
                    // Maps rows from the summary columns; Prov uses the same parent lookup and
                    // city fallback as the other region reports.
                    int city = RegionManager.ToCode(EPlatform.SVelsalix, (int)head[t_city_name_TotalctreportV1]);
                    return this.ToReport<GroupRegionReport>(head, item =>
                        {
                            item.AccountId = auth.AccountId;
                            item.GroupId = (long)head[t_group_id_TotalctreportV1];
                            item.GroupName = (string)head[t_group_name_TotalctreportV1];
                            item.Prov = RegionManager.GetRegion(EPlatform.Baidu, city)?.Parent?.Code ?? city;
                            item.RegionId = (int)head[t_city_name_TotalctreportV1];
                        }, true);
                };
            // Same flow as the group region report, but with report type 66 and storage through
            // SetReportGroupRegionSummary.
            return DownloadReport(auth, down, unitOfTime : unitOfTime, reportType : 66, authHuichuan : authHuichuan,
                t => t,
                funcItem , (a, b) => (int)BelnoDexReport.SetReportGroupRegionSummary(a, b));
        }
        #endregion
    }
}
