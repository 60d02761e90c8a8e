/*
 * Builds CSV exports and an upload routine for feed material. ImportCSV expands each selected
 * plan, group or idea row into flat MImport records by querying the related plans, groups and
 * ideas per account. It fills them through SetPlanData, SetGroupData and SetIdeaData, then writes
 * every public property of each record as a CSV column after two template rows. ImportArticleCSV
 * regroups article texts into one column per tag and counts a text as done once its last column is
 * written. UploadArticles sends tag names and then texts in chunks of 20, links texts to tags, and
 * stops at the first failed call, logging it to an error file.
 */
using CsvHelper;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Baidu.Feed.Common;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public partial class ExportHelper
    {

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="type">导出的类型</param>
        /// <param name="_DataRows">数据</param>
        /// <param name="_FileName">存储路径</param>
        /// <param name="progress">进度条</param>
        public static void ImportCSV(string type,IEnumerable<Prilarix.Data.V3.DataReaderItem> _DataRows,
            string _FileName,
            CustomProgress progress)
        {
            // Per-account cache of app info keyed by PackageId, so BApp.GetAppinfoTypes runs once
            // per account rather than once per row; every later appDic[accid] lookup relies on
            // this being filled first.
            Dictionary<long, Dictionary<long, AppinfoType>> appDic = new Dictionary<long, Dictionary<long, AppinfoType>>();
            MImport _Model = null;
            // Starts with the entries from ExportTypes; the write step below treats the first two
            // as header rows, so this must return at least two entries.
            List<MImport> _List = ExportTypes();
            // num is the progress total; Count() enumerates the source once before the loop does.
            int num = _DataRows.Count();
            int num_Fin = 0;
            int num_suc = 0;
            foreach (var ar in _DataRows)
            {
                long accid = (long)ar[Prilarix.Data.V3.BaiduFeed.Account.AccountId];
                if (!appDic.ContainsKey(accid))
                    appDic[accid] = SDK.Extensions.ToDictionary(BApp.GetAppinfoTypes(accid), s => s.PackageId);
                // Campaign type from the input row: 0 leaves CampaignType unset, 4 maps to "1" and
                // any other nonzero value to "0", e.g. 4 → "1" and 2 → "0". In keyword and idea
                // modes this value is replaced by the found plan's own type.
                int camType=MyConvert.ToInt((string)ar[Data.V3.BaiduFeed.Plan.CampaignType]);
                // In "group" mode each row is a plan: one record per idea of each of its groups,
                // one record for a group without ideas, one record for a plan without groups. E.g.
                // a plan with group A (3 ideas) and group B (none) gives 4 records.
                if ("group".Equals(type))
                {
                    long planId = (long)ar[Data.V3.BaiduFeed.Plan.PlanId];
                    var grouplist = BGroup.Select(accid, planId: planId);
                    if (grouplist != null && grouplist.Any())
                    {
                        foreach (var drgroup in grouplist)
                        {
                            long groupId = (long)drgroup[Data.V3.BaiduFeed.Group.GroupId];
                            var idealist = BIdea.Select(accid, groupId: groupId);
                            if (idealist != null && idealist.Any())
                            {
                                foreach (var dridea in idealist)
                                {
                                    _Model = new MImport();
                                    if (camType != 0)//获取推广类型
                                        _Model.CampaignType = MyConvert.ToString(camType == 4 ? "1"/*应用 app*/ : "0"/*网站 web*/);
                                    _Model.AccountId = accid.ToString();
                                    _Model.AccountName = (string)ar[Data.V3.BaiduFeed.Account.AccountName];
                                    SetPlanData(ar, _Model, appDic[accid]);
                                    SetGroupData(accid, drgroup, _Model);
                                    SetIdeaData(accid, dridea, _Model);
                                    _List.Add(_Model);
                                }
                            }
                            else
                            {
                                _Model = new MImport();
                                if (camType != 0)//获取推广类型
                                    _Model.CampaignType = MyConvert.ToString(camType == 4 ? "1"/*应用 app*/ : "0"/*网站 web*/);
                                _Model.AccountId = accid.ToString();
                                _Model.AccountName = (string)ar[Data.V3.BaiduFeed.Account.AccountName];
                                SetPlanData(ar, _Model, appDic[accid]);
                                SetGroupData(accid, drgroup, _Model);
                                _List.Add(_Model);
                            }
                        }
                    }
                    else
                    {
                        _Model = new MImport() { AccountId = accid.ToString() };
                        if (camType != 0)//获取推广类型
                            _Model.CampaignType = MyConvert.ToString(camType == 4 ? "1"/*应用 app*/ : "0"/*网站 web*/);
                        _Model.AccountName = (string)ar[Data.V3.BaiduFeed.Account.AccountName];
                        SetPlanData(ar, _Model, appDic[accid]);
                        _List.Add(_Model);
                    }
                }
                else if ("keyword".Equals(type))
                {
                    long groupId = (long)ar[Data.V3.BaiduFeed.Group.GroupId];
                    long planId = (long)ar[Data.V3.BaiduFeed.GroupList.PlanId];
                    var planlist = BPlan.Select(accid, planId);
                    var camType2 = ar[Data.V3.BaiduFeed.Plan.CampaignType];
                    if (planlist != null && planlist.Any())
                    {
                        Prilarix.Data.V3.DataReaderItem drplan = planlist.First();
                        // Column 5 of the found plan's raw Data is read as the campaign type
                        // string and overrides the value taken from the input row.
                        camType = MyConvert.ToInt((string)drplan.Data[5]);//替换成搜索到的计划时的推广类型
                        var idealist = BIdea.Select(accid, groupId: groupId);
                        if (idealist != null && idealist.Any())
                        {
                            foreach (var dridea in idealist)
                            {
                                _Model = new MImport();
                                if (camType != 0)//获取推广类型
                                    _Model.CampaignType = MyConvert.ToString(camType == 4 ? "1"/*应用 app*/ : "0"/*网站 web*/);
                                _Model.AccountId = accid.ToString();
                                _Model.AccountName = (string)ar[Data.V3.BaiduFeed.Account.AccountName];
                                SetPlanData(drplan, _Model, appDic[accid]);
                                SetGroupData(accid, ar, _Model);
                                SetIdeaData(accid, dridea, _Model);
                                _List.Add(_Model);
                            }
                        }
                        else
                        {
                            _Model = new MImport();
                            if (camType != 0)//获取推广类型
                                _Model.CampaignType = MyConvert.ToString(camType == 4 ? "1"/*应用 app*/ : "0"/*网站 web*/);
                            _Model.AccountId = accid.ToString();
                            _Model.AccountName = (string)ar[Data.V3.BaiduFeed.Account.AccountName];
                            SetPlanData(drplan, _Model, appDic[accid]);
                            SetGroupData(accid, ar, _Model);
                            _List.Add(_Model);
                        }
                    }
                }
                else
                {
                    long ideaId = (long)ar[Data.V3.BaiduFeed.Idea.IdeaId];
                    long groupId = (long)ar[Data.V3.BaiduFeed.IdeaList.GroupId];
                    long planId = (long)ar[Data.V3.BaiduFeed.IdeaList.PlanId];
                    var planlist = BPlan.Select(accid, planId);
                    var grouplist = BGroup.Select(accid, groupId: groupId);
                    if (planlist != null && planlist.Any() && grouplist != null && grouplist.Any())
                    {
                        Prilarix.Data.V3.DataReaderItem drplan = planlist.First();
                        Prilarix.Data.V3.DataReaderItem drgroup = grouplist.First();
                        camType = MyConvert.ToInt((string)drplan.Data[5]);//替换成搜索到的计划时的推广类型
                        _Model = new MImport();
                        if (camType != 0)//获取推广类型
                            _Model.CampaignType = MyConvert.ToString(camType == 4 ? "1"/*应用 app*/ : "0"/*网站 web*/);
                        _Model.AccountId = accid.ToString();
                        _Model.AccountName = (string)ar[Data.V3.BaiduFeed.Account.AccountName];
                        SetPlanData(drplan, _Model, appDic[accid]);
                        SetGroupData(accid, drgroup, _Model);
                        SetIdeaData(accid, ar, _Model);
                        _List.Add(_Model);
                    }
                }
                // Every input row advances the finished and succeeded counters together by one,
                // whatever number of records it produced.
                progress.ReportProgress(++num_Fin, num, ++num_suc);
            }
            FileInfo fileInfo = new FileInfo(_FileName);
            // Replace removes every occurrence of the extension text from the name, e.g.
            // "report.csv" → "report".
            string filename = fileInfo.Name.Replace(fileInfo.Extension, "");
            string dir = fileInfo.DirectoryName;
            // The helper receives directory, bare name and extension and returns a file name,
            // which is joined with the directory to form the path actually written.
            string fileNameDest = Prilarix.Common.FileHelper.FullfileNameAttachNum(dir, filename, fileInfo.Extension);
            fileNameDest = Path.Combine(dir, fileNameDest);
            // FileMode.Create overwrites an existing file at that path.
            using (var stream = new FileStream(fileNameDest, FileMode.Create))
            using (var streamWriter = new StreamWriter(stream, Encoding.Default))//换为gbk格式以识别中文
            using (var csv = new CsvWriter(streamWriter, CultureInfo.InvariantCulture, false))
            {
                // The first two list entries are the template header rows from ExportTypes; they
                // are written and then removed, so the data loop below never sees them.
                for (int i = 0; i < 2; i++)//写前两行
                {
                    // _List[0] is read again on each pass because RemoveAt(0) shifts the list, so
                    // the second pass writes the entry that was originally second.
                    foreach (var item in _List[0].GetType().GetProperties())
                    {
                        csv.WriteField(item.GetValue(_List[0]));
                    }
                    csv.NextRecord();
                    _List.RemoveAt(0);
                }

                foreach (var item in _List)
                {
                    // Columns follow the order GetProperties returns for the runtime type; null
                    // property values become empty fields.
                    foreach (var col in item.GetType().GetProperties())
                    {
                        //将每一列写入csv
                        csv.WriteField(col.GetValue(item) ?? string.Empty);
                    }

                    //将每一行换入csv
                    csv.NextRecord();
                }
            }
            // Shows the totals together with the path the caller passed in.
            progress.ShowFinishInfo(num_suc, num - num_suc, _FileName, "生成文件地址:", "是否打开文件夹");
        }

        /// <summary>
        /// Maps each id string to the name of the first media entry with the same type and numeric
        /// id and drops ids with no or empty name. It strips a fixed host prefix from MeidaAccount
        /// names, trims slashes at both ends and joins the rest with '/'. A null list gives null
        /// and an empty one gives "". E.g. ids "12","99" where 12 names "a.com/x/" and 99 is absent
        /// give "a.com/x".
        /// </summary>
        private static string GetMpNames(QuaveNor.Baidu.Feed.EMpType bindtype, IEnumerable<QuaveNor.Baidu.Feed.Model.CustomMPInfo> mpIds, IEnumerable<string> mpidList)
        {
            /* 绑定的媒体域名，以/ 进行分割，如果指定专辑，格式如下：
 "www.baidu.com/app_id" 或指定账号: "uname:www.baidu.com/app_id"。
 如果不指定专辑，只用填写域名即可，例如：
 "www.baidu.com" 或 "uname:www.baidu.com" */
            if (mpidList == null)
                return null;
            List<string> mps = new List<string>();
            foreach (var item in mpidList)
            {
                var mp = (from s in mpIds where s.MpType == bindtype && s.MpId == MyConvert.ToLong(item) select s.MpName).FirstOrDefault();
                if (string.IsNullOrEmpty(mp))
                    continue;
                if (bindtype == QuaveNor.Baidu.Feed.EMpType.MeidaAccount)
                    mp = mp.Replace("xu11.xhxt.com/", "");
                mps.Add(mp.Trim('/'));
            }
            return string.Join("/", mps);
        }

        /// <summary>
        /// Converts each id string to int, takes the first PackageName whose Id matches and joins
        /// the non-empty names with '/'; a null list gives null. E.g. ids "3","8" with only 3 known
        /// as "pkgA" give "pkgA".
        /// </summary>
        private static string GetAppNames(QuaveNor.Baidu.Feed.EMpType bindtype, List<QuaveNor.Feed.Baidu.Model.MediaPackagesInfo> appIds, IEnumerable<string> appidList)
        {
            if (appidList == null)
                return null;
            List<string> apps = new List<string>();
            foreach (var item in appidList)
            {
                var app = (from s in appIds where s.Id == MyConvert.ToInt(item) select s.PackageName).FirstOrDefault();
                if (string.IsNullOrEmpty(app))
                    continue;
                apps.Add(app);
            }
            return string.Join("/", apps);
        }

        /// <summary>
        /// Keeps the id strings whose int value appears in mpIds and joins them with '/'.
        /// FirstOrDefault yields 0 when nothing matches, so 0 marks a miss and an id of 0 is never
        /// kept. E.g. mpIds 5,7 and the list "7","3" give "7".
        /// </summary>
        private static string GetMediaPackagesInfo(QuaveNor.Baidu.Feed.EMpType bindtype, List<long> mpIds, IEnumerable<string> mpidList)
        {
            List<string> mps = new List<string>();
            foreach (var item in mpidList)
            {
                var mp = (from s in mpIds where s == MyConvert.ToInt(item) select s).FirstOrDefault();
                if (mp == 0)
                    continue;
                mps.Add(MyConvert.ToString(mp));
            }
            return string.Join("/", mps);
        }

        private static string FilterAccount(long aAccId, string text)
            => ExportHelper.EscapeTSymbol(aAccId, text);



        public static void ImportArticleCSV(List<MArticleGridItem> selDatas, string _FileName, CustomProgress progress)
        {
            // Counts how many columns each text will appear in: its tag count, or 1 for an
            // untagged text. A text repeated in selDatas keeps the count from its last occurrence.
            var pdDic = new Dictionary<string, int>();
            // Tag id → texts under that tag; key -1 is the bucket for untagged texts and exists
            // from the start, so the Find on it below always succeeds.
            var tagCache = new Dictionary<long, List<string>> { { -1, new List<string>() } };
            foreach (var item in selDatas)
            {
                if (item.VTags != null && item.VTags.Count > 0)
                {
                    pdDic[item.Text] = item.VTags.Count;
                    foreach (var tag in item.VTags)
                    {
                        if (!tagCache.TryGetValue(tag, out var list))
                        {
                            tagCache[tag] = list = new List<string>();
                        }
                        list.Add(item.Text);
                    }
                }
                else
                {
                    tagCache[-1].Add(item.Text);
                    pdDic[item.Text] = 1;
                }
            }
            int num = selDatas.Count;
            int num_Fin = 0;
            int num_suc = 0;

            FileInfo fileInfo = new FileInfo(_FileName);
            string filename = fileInfo.Name.Replace(fileInfo.Extension, "");
            string dir = fileInfo.DirectoryName;
            string fileNameDest = Prilarix.Common.FileHelper.FullfileNameAttachNum(dir, filename, fileInfo.Extension);
            fileNameDest = Path.Combine(dir, fileNameDest);
            using (var stream = new FileStream(fileNameDest, FileMode.Create))
            using (var streamWriter = new StreamWriter(stream, Encoding.Default))//换为gbk格式以识别中文
            using (var csv = new CsvWriter(streamWriter, CultureInfo.InvariantCulture, false))
            {
                // Only tags returned by QueryHelper.GetTags(0) become columns; texts filed under
                // any other tag id are left out of the file.
                var tagDic = SDK.Extensions.ToDictionary(QueryHelper.GetTags(0), s => s.TagId);
                var list = tagCache.ToList().FindAll(s => s.Key == -1 || (tagDic.ContainsKey(s.Key)));
                // The default bucket is pulled out and put back at the front only when it holds
                // texts, so an empty default column is never written.
                var dft = list.Find(s => s.Key == -1);
                list.Remove(dft);
                if (dft.Value.Count > 0)
                {
                    list.Insert(0, dft);
                }
                foreach (var item in list)
                {
                    //将每一列写入csv
                    csv.WriteField(item.Key == -1 ? "默认标签" : tagDic[item.Key].TagName);
                }
                csv.NextRecord();
                // The row count is the longest column; DefaultIfEmpty keeps Max from throwing when
                // there are no columns, giving zero data rows.
                var max = list.Select(s => s.Value.Count).DefaultIfEmpty(0).Max();
                for (int i = 0; i < max; i++)
                {
                    foreach (var item in list)
                    {
                        var text = string.Empty;
                        // Shorter columns get empty fields. A text counts as finished only at its
                        // last column: with a count of 2 the first write lowers it to 1 and the
                        // second adds to both counters, so a text tagged 3 and 5 is counted once.
                        if (item.Value.Count > i)
                        {
                            if (pdDic[text = item.Value[i]] <= 1)
                            {
                                ++num_Fin;
                                ++num_suc;
                            }
                            else
                                --pdDic[text];
                        }
                        csv.WriteField(text);
                    }

                    //将每一行换入csv
                    csv.NextRecord();
                    // Progress is reported once per written CSV row, not per text.
                    progress.ReportProgress(num_Fin, num, num_suc);
                }
            }
            progress.ShowFinishInfo(num_suc, num - num_suc, _FileName, "", "是否打开文件夹");
        }

        /// <summary>
        /// 上传标签及文案
        /// </summary>
        /// <param name="header">标签列表</param>
        /// <param name="cache">文案及其标签</param>
        /// <param name="errPath">错误记录路径</param>
        /// <param name="progress">进度条</param>
        public static void UploadArticles(List<string> header, Dictionary<string, List<string>> cache, string errPath, CustomProgress progress)
        {
            // Starts true, so when there are no tag chunks the text upload below is skipped.
            bool hasError = true;
            // The default column name is not a real tag and is not sent to AddTag; only its first
            // occurrence is removed.
            header.Remove("默认标签");
            var tagGroups = ListSplitHelper<string>.SplitByCount(header, 20);
            var tagCache = new Dictionary<string, long>();
            foreach (var tags in tagGroups)
            {
                var tagResult = QuaveNor.Ellanix.Material.AddTag(tags);
                // The assignment keeps the outcome of the latest call. On failure the error file
                // gets the chunk's names run together, the status code from head (0 when absent)
                // and its description, and no later chunk is sent.
                if (hasError = tagResult.status != QuaveNor.Ellanix.ResutStatus.Success)
                {
                    ErrorFileHelper.AppendRow(errPath, new string[] { "", string.Join("", tags), (tagResult.head?.s ?? 0L).ToString(), tagResult.head?.des });
                    break;
                }
                foreach (var tag in tagResult.body)
                {
                    // Maps the returned tag names to ids for CreateTextTagItem; a repeated name
                    // keeps the last id.
                    tagCache[tag.TagName] = tag.TagId;
                }
            }
            // Logs a row naming the default tag when header held nothing else; hasError is still
            // true then, so this row is the only one written.
            if (tagGroups.Count < 1)
            {
                ErrorFileHelper.AppendRow(errPath, new string[] { "", "", "", "默认标签" });
            }
            int num = cache.Count;
            int num_suc = 0;
            if (!hasError)
            {
                progress.ReportProgress(0, num);
                // Texts go out in chunks of 20, and a chunk counts as succeeded only after both
                // AddText and SetTextTag succeed. E.g. 45 texts split 20/20/5 with the second
                // SetTextTag failing end with 20 succeeded and 25 failed.
                foreach (var texts in ListSplitHelper<KeyValuePair<string, List<string>>>.SplitByCount(cache.ToList(), 20))
                {
                    var textCache = new Dictionary<string, long>();
                    var textResult = QuaveNor.Ellanix.Material.AddText(texts.Select(s => s.Key).ToList());
                    if (hasError = textResult.status != QuaveNor.Ellanix.ResutStatus.Success)
                    {
                        ErrorFileHelper.AppendRow(errPath, new string[] { "", string.Join("", texts.Select(s => s.Key)), (textResult.head?.s ?? 0L).ToString(), textResult.head?.des });
                        break;
                    }
                    for (int i = 0; i < texts.Count; i++)
                    {
                        // Pairs ids by position, which relies on AddText returning one body entry
                        // per text in request order.
                        textCache[texts[i].Key] = textResult.body[i].Id;
                    }
                    var setResult = QuaveNor.Ellanix.Material.SetTextTag(texts.Select(s => CreateTextTagItem(s, textCache, tagCache)).ToList());
                    if (setResult.status != QuaveNor.Ellanix.ResutStatus.Success)
                    {
                        ErrorFileHelper.AppendRow(errPath, new string[] { "", string.Join("", texts.Select(s => s.Key)), (setResult.head?.s ?? 0L).ToString(), setResult.head?.des });
                        break;
                    }
                    num_suc += texts.Count;
                    progress.ReportProgress(0, num, num_suc);
                }
            }
            // Reports the error file path; the failed count is every text outside a fully
            // completed chunk.
            progress.ShowFinishInfo(num_suc, num - num_suc, errPath, "", "");
        }
    }
}
