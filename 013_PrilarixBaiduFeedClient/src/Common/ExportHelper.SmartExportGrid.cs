/*
 * Exports the plans selected in a grid to a CSV file the user chooses, and turns plan database
 * rows into display text. SmartExport checks the selection and asks for a file. Under progress
 * views it loads app info and plan rows, then logs the export header to the statistics database.
 * For the basics, review, effect and report grids it attaches units, keywords and phrase word
 * counts to each plan, then writes a header and the records in batches. The type string decides
 * which extra columns are logged and whether creative click totals are computed. FillImportRow
 * fills one import item from a plan row, with a branch for each subject code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using CsvHelper;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Model;
using Microsoft.Win32;
using DataManager = Prilarix.Baidu.Feed.Bll.DataManager;

namespace Prilarix.Baidu.Feed.Client.Common
{
    // Inside the namespace so that the table properties (Plan, PlanList) and BaiduFeedManager win over the QuaveNor types.
    using static Prilarix.Data.V3.BaiduFeed;
    public partial class ExportHelper
    {
        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="datagrid"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SmartExport(string type, ExGridData datagrid)
        {
            // Any exception from the steps below is only logged by the catch at the end, so the
            // user sees no message and may be left with a partly written file.
            try
            {
                // The selected keys decide the record count stored in the report log; the plans
                // actually exported come from GetImportList further down.
                List<SearchKey> lstKey = datagrid.GetSelectedKeys();
                var _DataRows = datagrid.GetDataRow(lstKey.ToArray());
                // With nothing selected the method stops before any dialog opens, file is written
                // or log entry is made.
                if (lstKey == null || lstKey.Count == 0)
                {
                    JwMessageBox.Show(Resources.DataManager_Message_AtLeastOneRecord);
                    return;
                }
                // The dialog opens in the last used export folder, and the folder of the chosen
                // file is saved back once the user confirms.
                var path = DataManager.Methods.GetExportPathEvent();
                string _FileName = string.Empty;
                SaveFileDialog excelDialog = new SaveFileDialog();
                excelDialog.InitialDirectory = path;
                // The default name is built from the folder, a fixed base name and the .csv
                // extension by FileHelper, which presumably adds a number to the name.
                excelDialog.FileName = FileHelper.FullfileNameAttachNum(path, "导出推广计划数据", ".csv");
                excelDialog.DefaultExt = ".csv";
                excelDialog.Filter = "csv格式 (推荐使用.csv)|*.csv"
                                     + "|(Excel97-2003)*.xls| *.xls ";
                excelDialog.RestoreDirectory = true;
                // ShowDialog returns a nullable bool, so only an explicit false (the user
                // cancelled) ends the export here.
                if (excelDialog.ShowDialog() == false)
                {
                    return;
                }
                FileInfo info = new FileInfo(excelDialog.FileName);
                DataManager.Methods.SetExportPathEvent(info.DirectoryName);
                _FileName = excelDialog.FileName;
                // _List is the set of plan objects that the steps below enrich with keyword data
                // and then write out, so every later step depends on it.
                var _List = GetImportList();
                ISdk _Model = null;
                // appDic starts empty and stays empty when _List is empty or no app ids are found.
                Dictionary<long, Dictionary<long, AppinfoType>> appDic = new Dictionary<long, Dictionary<long, AppinfoType>>();
                List<BaiduFeedManager.PlanInfo> datarowItems = new List<BaiduFeedManager.PlanInfo>();
                if (_List.Any())
                {
                    // Each ShowViewEvent call runs its step under a progress view titled by the
                    // first argument; the later steps read what earlier ones filled in.
                    MProgress.ShowViewEvent("获取附加信息", p =>
                    {
                        var appIds = GetAppids();
                        if (appIds.Count > 0)
                        {
                            var apps = BaiduFeedManager.GetAppinfoBySdk(appIds, true);
                            // App info is grouped first by user id and then by channel id, keeping
                            // the first entry for each channel, so a repeated channel under one
                            // user cannot make ToDictionary throw.
                            appDic = apps.GroupBy(x => x.key.UserId).ToDictionary(x => x.Key, x => x.Select(y => y.value).GroupBy(z => z.ChannelId).Select(k => k.First()).ToDictionary(y => y.ChannelId, y => y));
                        }
                    });

                    #region 创造导出字段
                    // 基础导出字段
                    MProgress.ShowViewEvent("处理数据", (progress) =>
                    {
                        // Every plan row in the local database is read with an empty Condition,
                        // and the rows are then narrowed to the plans in _List.
                        List<BaiduFeedDb.PlanList> _planListPrev = DataManager.DB.Open("").BaiduFeed_PlanListGet(new Condition()).ReadList<BaiduFeedDb.PlanList>();
                        // Grouping by PlanId and keeping the first row gives one row per plan,
                        // even if the table holds duplicates.
                        Dictionary<long, BaiduFeedDb.PlanList> _planListDb = _planListPrev.GroupBy(x => x.PlanId).Select(s => s.First()).ToDictionary(x => x.PlanId, x => x);
                        foreach (var m in _List)
                        {
                            // The dictionary indexer throws KeyNotFoundException for any plan in
                            // _List that has no row in the plan table.
                            datarowItems.Add(_planListDb[m.PlanId]);
                        }
                    });


                    #endregion
                }
                // str2 holds the display headers and str3 the field names; both are stored in the
                // report log rather than written to the CSV.
                string str2 = "计划名称,投放域名,推广平台,推广主体,推广内容,品牌专区,投放区域,推广目的,预算,预算类型,推广时间,投放时段,计划暂停";
                var str3 = "PlanName,WebSite,Ostype,Subject,AppName,EshopType,Region,OpenUrl,Budget,Bgtctltype,PromoteTime,Schedule,PlanPause,WordNum,Preferential";
                // The review grid adds two columns to both strings and the effect grid adds one;
                // any other type keeps the base set.
                if ("ReviewGrid".Equals(type))
                {
                    str2 += @",审核状态,不通过原因";
                    str3 += @",Addtime,Refuseshow";
                }
                else if ("EffectGrid".Equals(type))
                {
                    str2 += @",计划效果";
                    str3 += @",Effect";
                }
                // The log entry is written inside a statistics database transaction before the CSV
                // is produced, so a failed export still leaves its record.
                DataManager.DB.OpenStatistics("ReportLog").Transaction((executor =>
                {
                    executor.InsertOrUpdateEntity(new ReportLog()
                    {
                        ReportType = 2,
                        ExportType = 1,
                        PlanCount = lstKey.Count,
                        FileName = Path.GetFileNameWithoutExtension(_FileName),
                        Header = str2,
                        HeaderFields = str3
                    });
                }));

                // Types other than these three and ReportGrid write no CSV, yet they still get the
                // log entry above and the tracking call at the end.
                if ("BasicsGrid".Equals(type) || "ReviewGrid".Equals(type) || "EffectGrid".Equals(type))
                    MProgress.ShowViewEvent("定向导出CSV", (a) =>
                    {
                        List<BaiduFeedDb.UnitList> _unitListPrev = DataManager.DB.Open("").BaiduFeed_UnitListGet(new Condition()).ReadList<BaiduFeedDb.UnitList>();
                        List<BaiduFeedDb.KeywordList> _keywordListPrev = DataManager.DB.Open("").BaiduFeed_KeywordListGet(new Condition()).ReadList<BaiduFeedDb.KeywordList>();
                        List<BaiduFeedDb.Phrase> _phrasePrev = DataManager.DB.Open("").BaiduFeed_PhraseGet(new Condition()).ReadList<BaiduFeedDb.Phrase>();
                        // Units are grouped by plan and keywords by unit, so each plan can reach
                        // its keywords through its units without scanning the full lists again.
                        Dictionary<long, List<BaiduFeedDb.UnitList>> unitDic = _unitListPrev.GroupBy(x => x.PlanId).ToDictionary(v => v.Key, v => v.ToList());
                        Dictionary<long, List<BaiduFeedDb.KeywordList>> keyWordDic = _keywordListPrev.GroupBy(x => x.UnitId).ToDictionary(v => v.Key, v => v.ToList());
                        // ToDictionary throws ArgumentException if two phrase rows share a
                        // PhraseId.
                        Dictionary<long, string> phraseDic = _phrasePrev.ToDictionary(v => v.PhraseId, v => v.PhraseName);

                        foreach (var m in _List)
                        {
                            if (unitDic.ContainsKey(m.PlanId) && unitDic[m.PlanId].Any())
                            {
                                foreach (var u in unitDic[m.PlanId])
                                {
                                    if (keyWordDic.ContainsKey(u.UnitId))
                                    {
                                        foreach (var k in keyWordDic[u.UnitId])
                                        {
                                            // KeywordExtend and its KeyTypes list are created only
                                            // when a plan has at least one keyword, so plans
                                            // without keywords keep them null.
                                            if (m.KeywordExtend == null)
                                            {
                                                m.KeywordExtend = new KeywordExtend_PlanInfo();
                                            }
                                            if (m.KeywordExtend != null && m.KeywordExtend.KeyTypes == null)
                                            {
                                                m.KeywordExtend.KeyTypes = new List<Data.V3.BaiduFeedDb.KeywordList>();
                                            }
                                            m.KeywordExtend.KeyTypes.Add(k);
                                            // Extendtype is stored as a string, so it is compared
                                            // with the string form of the Exclude enum value;
                                            // every other type counts as a target word.
                                            if (k.Extendtype == ((int)BaiduKeywordType.Exclude).ToString())
                                            {
                                                m.TargetWordExclude.Add(k.Word);
                                            }
                                            else
                                            {
                                                m.TargetWord.Add(k.Word);
                                            }
                                            // GoodWord adds up the word counts of the phrase names
                                            // each keyword refers to, across all units of the
                                            // plan.
                                            if (k.Phrase.HasValue())
                                            {
                                                long value = 0;
                                                // In a comma-separated list every part must parse as
                                                // a long, because Convert.ToInt64 throws on anything
                                                // else, including the empty part left by a trailing
                                                // comma; ids missing from phraseDic add nothing.
                                                if (k.Phrase.Contains(","))
                                                {
                                                    // For example, with Phrase "12,34", phrase 12 known
                                                    // and 34 unknown, value becomes the word count of
                                                    // phrase 12's name alone.
                                                    var ids = k.Phrase.Trim().Split(',').ToArray();
                                                    foreach (var id in ids)
                                                    {
                                                        if (phraseDic.ContainsKey(Convert.ToInt64(id)))
                                                        {
                                                            value += WordCountCalculator.GetWordCount(phraseDic[Convert.ToInt64(id)], true);
                                                        }
                                                    }
                                                }
                                                else if (long.TryParse(k.Phrase, out value))
                                                {
                                                    // A single id that is unknown gives 0, and a
                                                    // non-numeric single value leaves value at 0 because
                                                    // TryParse sets its out argument to 0 on failure.
                                                    value = phraseDic.ContainsKey(value) ? WordCountCalculator.GetWordCount(phraseDic[value], true) : 0;
                                                }
                                                m.GoodWord += value;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The success event is sent before the file is written, so it goes out
                        // even if writing fails later.
                        TrackingManager.ClickAsync(ETrackCode.Export, 1017001, "csv计划基础数据导出成功[" + (_FileName.HasValue() ? _FileName : "") + "]");

                        // The header comes from the ExportCsvModel type and is written even when
                        // _List is empty, which yields a file with a header only.
                        CsvWriterHelper.WriteHeader<ExportCsvModel>(_FileName);
                        if (_List != null && _List.Count > 0)
                        {
                            var list = TransModel(_List.ToArray());
                            {
                                // Records go to WriteRecords in batches of 10000, all with the
                                // same file name; for example 25000 plans make three calls of
                                // 10000, 10000 and 5000.
                                foreach (var valueParam in list.Batch( 10000))
                                {
                                    CsvWriterHelper.WriteRecords(valueParam, _FileName);
                                }
                            }
                        }
                    });
                else if ("ReportGrid".Equals(type))
                    MProgress.ShowViewEvent("定向导出CSV", (a) =>
                    {
                        // The report grid repeats the keyword and phrase step above and also
                        // computes click totals for each creative.
                        List<BaiduFeedDb.UnitList> _unitListPrev = DataManager.DB.Open("").BaiduFeed_UnitListGet(new Condition()).ReadList<BaiduFeedDb.UnitList>();
                        List<BaiduFeedDb.KeywordList> _keywordListPrev = DataManager.DB.Open("").BaiduFeed_KeywordListGet(new Condition()).ReadList<BaiduFeedDb.KeywordList>();
                        List<BaiduFeedDb.Phrase> _phrasePrev = DataManager.DB.Open("").BaiduFeed_PhraseGet(new Condition()).ReadList<BaiduFeedDb.Phrase>();
                        Dictionary<long, List<BaiduFeedDb.UnitList>> unitDic = _unitListPrev.GroupBy(x => x.PlanId).ToDictionary(v => v.Key, v => v.ToList());
                        Dictionary<long, List<BaiduFeedDb.KeywordList>> keyWordDic = _keywordListPrev.GroupBy(x => x.UnitId).ToDictionary(v => v.Key, v => v.ToList());
                        Dictionary<long, string> phraseDic = _phrasePrev.ToDictionary(v => v.PhraseId, v => v.PhraseName);

                        foreach (var m in _List)
                        {
                            if (unitDic.ContainsKey(m.PlanId) && unitDic[m.PlanId].Any())
                            {
                                foreach (var u in unitDic[m.PlanId])
                                {
                                    if (keyWordDic.ContainsKey(u.UnitId))
                                    {
                                        foreach (var k in keyWordDic[u.UnitId])
                                        {
                                            if (m.KeywordExtend == null)
                                            {
                                                m.KeywordExtend = new KeywordExtend_PlanInfo();
                                            }
                                            if (m.KeywordExtend != null && m.KeywordExtend.KeyTypes == null)
                                            {
                                                m.KeywordExtend.KeyTypes = new List<Data.V3.BaiduFeedDb.KeywordList>();
                                            }
                                            m.KeywordExtend.KeyTypes.Add(k);
                                            if (k.Extendtype == ((int)BaiduKeywordType.Exclude).ToString())
                                            {
                                                m.TargetWordExclude.Add(k.Word);
                                            }
                                            else
                                            {
                                                m.TargetWord.Add(k.Word);
                                            }
                                            if (k.Phrase.HasValue())
                                            {
                                                long value = 0;
                                                if (k.Phrase.Contains(","))
                                                {
                                                    var ids = k.Phrase.Trim().Split(',').ToArray();
                                                    foreach (var id in ids)
                                                    {
                                                        if (phraseDic.ContainsKey(Convert.ToInt64(id)))
                                                        {
                                                            value += WordCountCalculator.GetWordCount(phraseDic[Convert.ToInt64(id)], true);
                                                        }
                                                    }
                                                }
                                                else if (long.TryParse(k.Phrase, out value))
                                                {
                                                    value = phraseDic.ContainsKey(value) ? WordCountCalculator.GetWordCount(phraseDic[value], true) : 0;
                                                }
                                                m.GoodWord += value;
                                            }
                                        }
                                    }
                                }
                            }

                            //计算创意总点击量

                            if (datarowItems != null)
                            {
                                // The plan id list comes from datarowItems, which holds a row only
                                // when _List was not empty, and it is rebuilt for every plan in
                                // the loop.
                                List<long> planIdItems = new List<long>();
                                foreach (var datarowItem in datarowItems)
                                {
                                    planIdItems.Add(datarowItem.PlanId);
                                }
                                // Each creative of the plan maps to its summed value over the
                                // collected plan ids; ToDictionary throws if a plan lists the same
                                // CreativeId twice.
                                var sumClick = m.CreativeList.ToDictionary(x => x.CreativeId, x => x.GetSumValue(planIdItems));

                                m.CreativeListClick = sumClick;

                            }
                        }
                        // As in the other branch, the tracking call precedes the header and
                        // batched record writes.
                        TrackingManager.ClickAsync(ETrackCode.Export, 1017001, "csv计划基础数据导出成功[" + (_FileName.HasValue() ? _FileName : "") + "]");

                        CsvWriterHelper.WriteHeader<ExportCsvModel>(_FileName);
                        if (_List != null && _List.Count > 0)
                        {
                            var list = TransModel(_List.ToArray());
                            {
                                foreach (var valueParam in list.Batch( 10000))
                                {
                                    CsvWriterHelper.WriteRecords(valueParam, _FileName);
                                }
                            }
                        }
                    });

                // ff is the grid name used for the tracking label; ReportGrid and unknown types
                // both fall back to "BasicsGrid".
                string ff = "BasicsGrid";
                if ("ReviewGrid".Equals(type))
                    ff = "ReviewGrid";
                else if ("EffectGrid".Equals(type))
                    ff = "EffectGrid";

                // Only the review grid gets its own label; all other types are reported as basic
                // data.
                string t = "基础数据";
                if (ff.Equals("ReviewGrid"))
                    t = "审核数据";

                // This final event is sent for every type that got this far, including types for
                // which no CSV was written.
                TrackingManager.ClickAsync(ETrackCode.Export, 1017001, string.Concat(t, "数据导出成功"));
            }
            catch (Exception ex)
            {
                // The exception is logged with a fixed message and not rethrown, so SmartExport
                // never throws to its caller.
                Loger.Error("排除导出错误", ex);
            }
        }

        /// <summary>
        /// FillImportRow fills one MImport item from a plan row; the subject code chooses which
        /// app, site or place fields are set, and appDic maps a channel id to its app info for
        /// subject 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FillImportRow(DataReaderItem row, MImport item, Dictionary<long, AppinfoType> appDic)
        {
            item.PlanName = (string)row[PlanList.PlanName];

            // A subject value that is null or does not parse presumably becomes 0 through the
            // default argument, which matches none of the branches below and leaves the
            // subject-specific fields unset.
            var subject = MyConvert.ToInt((string)row[Plan.Subject],
                 0);

            item.Subject = GetSubjectDesc(subject);
            // For subject 1 the AppUrl column is shown as the website.
            if (subject == 1)
            {
                item.WebSite = (string)row[Plan.AppUrl];
            }
            else if (subject == 2)
            {
                item.AppName = (string)row[Plan.AppName];
                item.AppUrl = (string)row[Plan.AppUrl];
            }
            else if (subject == 3)
            {
                // For subject 3 a known channel is shown as app name, channel id and channel name
                // joined by single dashes, for example "Demo-5-Main".
                if (appDic.TryGetValue((long)row[Plan.ChannelId], out var va))
                {
                    item.AppName = va.AppName +
                        "-" + va.ChannelId + "-" + va.ChannelName;
                }
                else
                {
                    // An unknown channel falls back to the row's app name and channel id joined by
                    // a double dash.
                    item.AppName = string.Format("{0}--{1}",
                    row[Plan.AppName],
                    row[Plan.ChannelId]);
                }
                // The Openurl column is compared as text; only "1" gives "落地页", and every other
                // value, null included, gives "应用页".
                item.OpenUrl = ("1").Equals(row[Plan.Openurl].ToString()) ? "落地页" : "应用页";
            }
            else if (subject == 4)
            {
                item.PlaceList = (string)row[Plan.PlaceList];
                item.PlaceNumber = GetPlaceNumber((string)row[Plan.PlaceList]);
            }
            // Eshop type is handled only for subject 7; codes 1 and 2 are replaced by the binder
            // data of the matching ELinkType values, and any other code is kept as it is.
            if (subject == 7)
            {
                string eshopType = MyConvert.ToString(row[Plan.EshopType]);
                if (eshopType == MyConvert.ToString(1))
                {
                    eshopType = MyConvert.ToString(ELinkType.Bribevik.GetAttachBinderData());
                }
                else if (eshopType == MyConvert.ToString(2))
                {
                    eshopType = MyConvert.ToString(ELinkType.HotBook.GetAttachBinderData());
                }
                item.EshopType = eshopType;
            }

            // A budget of 0, or one that MyConvert cannot read and so defaults to 0, is shown as
            // "无"; otherwise it gets two decimals, so 150 becomes "150.00".
            var budget = MyConvert.ToDouble((string)row[Plan.Budget],
                 0);
            item.Budget = budget == 0 ? "无" : budget.ToString("0.00");

            item.Bgtctltype = GetBgtctltypeDesc((int)row[Plan.Bgtctltype]);


            // Both times are cast to nullable DateTime, so these columns must hold a DateTime or
            // null.
            var starttime = (DateTime?)row[Plan.Starttime];
            var endtime = (DateTime?)row[Plan.Endtime];

            // With no end time the plan shows as "长期投放" whatever its start time is.
            if (endtime == null)
            {
                item.PromoteTime = "长期投放";
            }
            else
            {
                // When an end time is set, a start time is also needed, since starttime.Value
                // throws on null; the two dates use the yyyy年MM月dd日 pattern joined by " 至 ".
                item.PromoteTime = starttime.Value.ToString("yyyy年MM月dd日") + " 至 " + endtime.Value.ToString("yyyy年MM月dd日");
            }

            string str = string.Empty;
            // A return value of 1 means the schedule has a ready description in str; otherwise the
            // column is read as a JSON list of PlanSchedule and formatted by BindSchedule.
            if (CommonTypeManager.GetScheduleTypeDesc(row[Plan.Schedule], out str) == 1)
            {
                item.Schedule = str;
            }
            else
            {
                var schedules = MyJson.Deserialize<List<PlanSchedule>>(
                    (string)row[Plan.Schedule]);
                item.Schedule = item.BindSchedule(schedules);
            }
            // Only a pause value of 1 shows as "暂停"; every other value shows as "启用".
            var pause = (int)row[Plan.Pause];
            item.PlanPause = (pause == 1) ? "暂停" : "启用";
        }
    }
}
