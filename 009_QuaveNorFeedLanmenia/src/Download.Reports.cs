/*
 * Turns each kind of report request into one or more calls to DownloadFileReprot, pairing a
 * numeric report code and a 0/1 flag with a row reader, a report kind and a row filter. The plan,
 * idea, keyword and searchword downloads split today's date into its own request and progress
 * group and move the caller's EndDate back one day before fetching the rest. They then attach the
 * resulting groups to the caller's ProgressGroup and register a start function that calls
 * DownloadDayReportXXX and/or DownloadHourReportXXX with the same code. The other methods pass the
 * whole range and the caller's group straight through. Where a reader takes a dictionary, one
 * instance is shared by every request made in a single call.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Interface;
using QuaveNor.Model;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Download : BasicApi, Interface.IDownload, ISyncDownload
    {
        /// <summary>
        /// 下载推广计划下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //定义公共的处理自定义读取的方法
            Func<CsvItems, PlanReport> readItemCallback = a => ReadPlanReport(a);
            // Stays null unless the range ends today; the branches below test it to choose which
            // child groups to attach and which start-run calls to register.
            ProgressGroup tCurrDayGroup = null;
            // The today-only request is built from this captured value, so its StartDate and
            // EndDate are both today's midnight.
            var now = DateTime.Now;
            //设置当天的进度对象
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                // Today's rows get their own group and a request with flag 0, the same flag the
                // hour downloads pass; the remaining days use flag 1.
                tCurrDayGroup = new ProgressGroup("推广计划(当天)");
                DownloadFileReprot(auth, 11, 0, new DownReport { Device = down.Device, StartDate = now.Date, EndDate = now.Date }, tCurrDayGroup, readItemCallback, Report.Plan, x => FilterPlanReport(x));
                // Edits the caller's DownReport in place, so the caller sees the shortened range
                // after return. Example: a range from the 1st to today, the 5th, becomes a today
                // request plus a range from the 1st to the 4th.
                down.EndDate = down.EndDate.AddDays(-1);
            }
            // True when only today was asked for (start and end both today, end now yesterday), or
            // when the start already lay after the end. In that second case nothing is attached
            // and no start function is set.
            if (down.StartDate.Date > down.EndDate.Date)
            {
                if (tCurrDayGroup != null)
                {
                    // Only today's group is attached, and the start function runs only the day
                    // call with code 11.
                    progressGroup.SetChild(tCurrDayGroup);
                    progressGroup.SetStartRunFunction(a =>
                    {
                        DownloadDayReportXXX(auth.AccountId, 11);
                    });
                }
                return;
            }
            // Progress group for the past days that remain after today is split off.
            var tGroup = new ProgressGroup("推广计划");
            if (tCurrDayGroup != null)
            {
                // Both groups become children, today's first, and the start function runs the day
                // call and then the hour call with code 11.
                progressGroup.SetChild(tCurrDayGroup, tGroup);
                progressGroup.SetStartRunFunction(a =>
                {
                    DownloadDayReportXXX(auth.AccountId, 11);
                    DownloadHourReportXXX(auth.AccountId, 11);
                });
            }
            else
            {
                // The range ends before today, so only the past-days group is attached and only
                // the hour call is registered.
                progressGroup.SetChild(tGroup);
                progressGroup.SetStartRunFunction(a =>
                {
                    DownloadHourReportXXX(auth.AccountId, 11);
                });
            }
            // Here StartDate <= EndDate holds, and EndDate is before today whenever a today
            // request was made above.
            DownloadFileReprot(auth, 11, 1, down, tGroup, readItemCallback, Report.Plan, x => FilterPlanReport(x));
        }

        /// <summary>
        /// 下载创意下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //定义公共的处理自定义读取的方法
            Func<CsvItems, IdeaReport> readItemCallback = a => ReadIdeaReport(a);
            ProgressGroup tCurrDayGroup = null;
            var now = DateTime.Now;
            //设置当天的进度对象
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                // Same split as the plan download, with code 12 and the idea reader and filter;
                // the caller's EndDate is again moved back a day.
                tCurrDayGroup = new ProgressGroup("创意(当天)");
                DownloadFileReprot(auth, 12, 0, new DownReport { Device = down.Device, StartDate = now.Date, EndDate = now.Date }, tCurrDayGroup, readItemCallback, Report.Idea, x => FilterIdeaReport(x));
                down.EndDate = down.EndDate.AddDays(-1);
            }
            // Today-only or empty range: attach today's group if it exists and register only the
            // day call, otherwise return with nothing set.
            if (down.StartDate.Date > down.EndDate.Date)
            {
                if (tCurrDayGroup != null)
                {
                    progressGroup.SetChild(tCurrDayGroup);
                    progressGroup.SetStartRunFunction(a =>
                    {
                        DownloadDayReportXXX(auth.AccountId, 12);
                    });
                }
                return;
            }
            var tGroup = new ProgressGroup("创意");
            if (tCurrDayGroup != null)
            {
                // Today plus past days: both groups attached, day and hour calls registered.
                progressGroup.SetChild(tCurrDayGroup, tGroup);
                progressGroup.SetStartRunFunction(a =>
                {
                    DownloadDayReportXXX(auth.AccountId, 12);
                    DownloadHourReportXXX(auth.AccountId, 12);
                });
            }
            else
            {
                progressGroup.SetChild(tGroup);
                progressGroup.SetStartRunFunction(a =>
                {
                    DownloadHourReportXXX(auth.AccountId, 12);
                });
            }
            // Fetches the remaining past days with flag 1.
            DownloadFileReprot(auth, 12, 1, down, tGroup, readItemCallback, Report.Idea, x => FilterIdeaReport(x));
        }

        /// <summary>
        /// 下载关键词下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //定义公共的处理自定义读取的方法
            Func<CsvItems, KeywordReport> readItemCallback = a => ReadKeywordReport(a);
            ProgressGroup tCurrDayGroup = null;
            var now = DateTime.Now;
            //设置当天的进度对象
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                // Same split again with code 13 and the keyword reader and filter.
                tCurrDayGroup = new ProgressGroup("关键词(当天)");
                DownloadFileReprot(auth, 13, 0, new DownReport { Device = down.Device, StartDate = now.Date, EndDate = now.Date }, tCurrDayGroup, readItemCallback, Report.Keyword, x => FilterKeywordReport(x));
                down.EndDate = down.EndDate.AddDays(-1);
            }
            // Today-only or empty range handling, matching the plan and idea downloads.
            if (down.StartDate.Date > down.EndDate.Date)
            {
                if (tCurrDayGroup != null)
                {
                    progressGroup.SetChild(tCurrDayGroup);
                    progressGroup.SetStartRunFunction(a =>
                    {
                        DownloadDayReportXXX(auth.AccountId, 13);
                    });
                }
                return;
            }
            var tGroup = new ProgressGroup("关键词");
            if (tCurrDayGroup != null)
            {
                // Today plus past days: both groups attached, day and hour calls with code 13.
                progressGroup.SetChild(tCurrDayGroup, tGroup);
                progressGroup.SetStartRunFunction(a =>
                {
                    DownloadDayReportXXX(auth.AccountId, 13);
                    DownloadHourReportXXX(auth.AccountId, 13);
                });
            }
            else
            {
                progressGroup.SetChild(tGroup);
                progressGroup.SetStartRunFunction(a =>
                {
                    DownloadHourReportXXX(auth.AccountId, 13);
                });
            }
            // Fetches the remaining past days with flag 1.
            DownloadFileReprot(auth, 13, 1, down, tGroup, readItemCallback, Report.Keyword, x => FilterKeywordReport(x));
        }

        /// <summary>
        /// 下载ocpc下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadOcpcPaidReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // No today split here: the whole range, the caller's group and flag 1 go straight
            // through, and no start function is set.
            DownloadFileReprot(auth, 15, 1, down, progressGroup, a => ReadOcpcPaidReport(a), Report.OcpcPaid, x => FilterOcpcPaidReport(x));
        }

        /// <summary>
        /// 下载ocpc账户下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadOcpcPayAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // The reader lambda captures auth.AccountId and passes it along with each row.
            DownloadFileReprot(auth, 16, 1, down, progressGroup, a => ReadOcpcPayCostReport(a, auth.AccountId), Report.OcpcPayCost, x => FilterOcpcPayCostReport(x));
        }

        /// <summary>
        /// 下载搜索词下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadSearchwordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //用于对搜索词的ID进行验证，避免重复下载
            var md5Dic = new Dictionary<string, int>();
            //定义公共的处理自定义读取的方法
            Func<CsvItems, SearchwordReport> readItemCallback = a => ReadSearchwordReport(a, md5Dic);
            // One md5Dic instance is captured by readItemCallback, so today's request and every
            // date chunk below share it; a key added while reading one request is still present
            // when later chunks are read.
            ProgressGroup tCurrDayGroup = null;
            var now = DateTime.Now;
            //设置当天的进度对象
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                tCurrDayGroup = new ProgressGroup("搜索词(当天)");
                // Today's rows use FilterTodaySearchwordReport instead of the filter applied to
                // past days.
                DownloadFileReprot(auth, 17, 0, new DownReport { Device = down.Device, StartDate = now.Date, EndDate = now.Date }, tCurrDayGroup, readItemCallback, Report.Searchword, x => FilterTodaySearchwordReport(x));
                down.EndDate = down.EndDate.AddDays(-1);
            }
            // Groups are appended with AddChild rather than set, today's first, then one per chunk
            // in the order SplitDownReport returns them.
            if (tCurrDayGroup != null) progressGroup.AddChild(tCurrDayGroup);
            if (down.StartDate.Date <= down.EndDate.Date)
            {
                //其它非当天的进度对象
                var splitDown = ReportManager.SplitDownReport(down, 29);
                // SplitDownReport gets 29 as its size argument; each resulting range gets its own
                // progress group, labelled with its start and end DateTime in default string form.
                foreach (var item in splitDown)
                {
                    var tGroup = new ProgressGroup($"搜索词[{item.StartDate}～{item.EndDate}]");
                    progressGroup.AddChild(tGroup);
                    DownloadFileReprot(auth, 17, 1, item, tGroup, readItemCallback, Report.Searchword, x => FilterSearchwordReport(x));
                }
            }
            // Registered in every case, including today-only or past-only ranges, so the day and
            // hour calls with code 17 always run when the group starts.
            progressGroup.SetStartRunFunction(a =>
            {
                DownloadDayReportXXX(auth.AccountId, 17);
                DownloadHourReportXXX(auth.AccountId, 17);
            });
        }

        /// <summary>
        /// 定向方案下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadProceduralMaterialReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // The day and hour variants of this report share code 22 and differ in the flag (1
            // here, 0 in the hour method), the reader, the report kind and the filter.
            DownloadFileReprot(auth, 22, 1, down, progressGroup, a => ReadAutoCreativeReport(a), Report.AutoCreative, x => FilterAutoCreativeReport(x));
        }

        /// <summary>
        /// 定向方案小时下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadProceduralMaterialHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Hour variant: flag 0, whole range passed through, no today split.
            DownloadFileReprot(auth, 22, 0, down, progressGroup, a => ReadAutoCreativeHourReport(a), Report.AutoCreativeHour, x => FilterAutoCreativeHourReport(x));
        }

        /// <summary>
        /// 定向创意下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadProceduralIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Day variant for code 24; its hour counterpart below uses flag 0.
            DownloadFileReprot(auth, 24, 1, down, progressGroup, a => ReadAutoIdeaReport(a), Report.AutoIdea, x => FilterAutoIdeaReport(x));
        }

        /// <summary>
        /// 定向创意小时下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadProceduralIdeaHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Hour variant for code 24, with the whole range and the caller's group passed
            // straight through.
            DownloadFileReprot(auth, 24, 0, down, progressGroup, a => ReadAutoIdeaHourReport(a), Report.AutoIdeaHour, x => FilterAutoIdeaHourReport(x));
        }

        /// <summary>
        /// 定向创意组合下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAutoCreativeComposeReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Single request over the whole range with code 23 and flag 1.
            DownloadFileReprot(auth, 23, 1, down, progressGroup, a => ReadAutoCreativeComposeReport(a), Report.AutoCreativeCompose, x => FilterAutoCreativeComposeReport(x));
        }
        /// <summary>
        /// Maps a report name to its numeric id by exact, case-sensitive string match; any other
        /// string, including null, falls through to -1. Example: "AgeTypeReport" gives 101082,
        /// while "agetypereport" gives -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetReportTypeId(string a)
        {
            switch (a)
            {
                case "CrowdTypeReport":
                    return 100080;
                case "EffectTypeReport":
                    return 101080;
                case "GenderTypeReport":
                    return 101081;
                case "AgeTypeReport":
                    return 101082;
                case "RegionTypeReport":
                    return 105080;
                case "SearchwordTypeReport":
                    return 105081;
                case "SearchwordTypeGroupReport":
                    return 105084;
                case "StrategyTypeReport":
                    return 105082;
            }
            return -1;
        }

        /// <summary>
        /// 下载账户小时下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Hour downloads pass flag 0 and the whole range straight through, with no today split
            // and no start function.
            DownloadFileReprot(auth, 2, 0, down, progressGroup, a => ReadAccountHourReport(a), Report.AccountHour, x => FilterAccountHourReport(x));
        }

        /// <summary>
        /// 下载分组小时下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Same hour pattern with code 10.
            DownloadFileReprot(auth, 10, 0, down, progressGroup, a => ReadGroupHourReport(a), Report.GroupHour, x => FilterGroupHourReport(x));
        }

        /// <summary>
        /// 下载推广计划小时下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Uses code 11, the same code as DownloadPlanReport, but with the PlanHour kind and
            // its own reader and filter.
            DownloadFileReprot(auth, 11, 0, down, progressGroup, a => ReadPlanHourReport(a), Report.PlanHour, x => FilterPlanHourReport(x));
        }

        /// <summary>
        /// 下载创意小时下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadIdeaHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Hour pattern with code 12, the same code as the idea download.
            DownloadFileReprot(auth, 12, 0, down, progressGroup, a => ReadIdeaHourReport(a), Report.IdeaHour, x => FilterIdeaHourReport(x));
        }

        /// <summary>
        /// 下载关键词小时下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Hour pattern with code 13, the same code as the keyword download.
            DownloadFileReprot(auth, 13, 0, down, progressGroup, a => ReadKeywordHourReport(a), Report.KeywordHour, x => FilterKeywordHourReport(x));
        }

        /// <summary>
        /// 下载搜索词小时下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadSearchwordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // A fresh dictionary is created on each call and captured by the reader, so state
            // built while reading rows lasts only for this one request and is not shared with
            // DownloadSearchwordReport.
            var mSearchwordIndex = new Dictionary<string, int>();
            DownloadFileReprot(auth, 17, 0, down, progressGroup, a => ReadSearchwordHourReport(a, mSearchwordIndex), Report.SearchwordHour, x => FilterSearchwordHourReport(x));
        }

        /// <summary>
        /// 下载账户地域下载的方法
        /// </summary>
        /// <param name="auth">授权的信息</param>
        /// <param name="down">下载的配置</param>
        /// <param name="progressGroup">进度的相关对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Flag 1 over the whole range; the reader receives auth.AccountId with each row.
            DownloadFileReprot(auth, 18, 1, down, progressGroup, a => ReadAccountRegionReport(a, auth.AccountId), Report.AccountRegion, x => FilterAccountRegionReport(x));
        }
    }
}
