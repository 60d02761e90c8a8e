/*
 * Wraps a keyword web service for per-account keyword fetch, add, update and delete, converting
 * between the service's KeywordType records and the local MInfo and MEditor shapes. It also parses
 * a downloaded tab-separated keyword performance report into batched database inserts. Each
 * service method gets an AuthHeader from GetHeader(accountId), calls the shared static
 * keywordApiSrv, then maps the service status into its own result type. The report path runs
 * AnalyseReport, which marks progress on the report item and checks the file, then analyseFile,
 * which maps header names to column indexes, builds a row object through getKeywordPerInfo and
 * getStr, and batches rows by a date-derived table index. Match types are translated both ways
 * through MatchTypeManager.AllMatchTypes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using QuaveNor;
using Prilarix.Data;
using LumenWorks.Framework.IO.Csv;
using System.IO;
using System.ServiceModel;
using Prilarix.Common;
using System.Windows;
using QuaveNor.Baidu.Api;

namespace QuaveNor.Baidu
{
    partial class Base
    {
        /// <summary>
        /// One service instance is held in a static field, so every call from this class goes
        /// through the same object.
        /// </summary>
        private static KeywordService keywordApiSrv = new KeywordService();
        /// <summary>
        /// Report files are decoded with this code page instead of the StreamReader default, so the
        /// non-ASCII header names match the cases in analyseFile's switch.
        /// </summary>
        private static Encoding encoding = Encoding.GetEncoding(936);

        #region 获取关键词，编辑信息
        /// <summary>
        /// Fetches keywords by id, with idType choosing how the service reads the ids in keywordId.
        /// Unlike UpdateKeyword and DeleteKeyword, the header returned by GetHeader is passed on
        /// without a null check.
        /// </summary>
        internal static QuaveNor.Baidu.Result<Prilarix.Data.Keyword.MInfo> GetKeyword(long accountId, long[] keywordId, KeywordService.GetKeywordIdType idType, params KeywordService.KeywordField[] keywordFields)
        {

            QuaveNor.Baidu.AuthHeader header = GetHeader(accountId);


            QuaveNor.Baidu.Result<KeywordService.KeywordType> apiRes = keywordApiSrv.getWord(header, keywordId, idType, keywordFields);

            // Header and status are copied unchanged, so per-item failures in the header reach the
            // caller; body is set only on success, so callers must check status before reading it.
            QuaveNor.Baidu.Result<MInfo> result = new QuaveNor.Baidu.Result<MInfo>() { header = apiRes.header, status = apiRes.status };

            if (apiRes.status == QuaveNor.Baidu.ResultStatus.success)
            {
                result.body = new QuaveNor.Baidu.ResultData<MInfo>() { data = convertKeyword(apiRes.body.data) };
            }

            return result;
        }

        /// <summary>
        /// Same pattern as GetKeyword; editors without a keywordId are sent with -1 by
        /// convertMEditorToKeywordType.
        /// </summary>
        internal static QuaveNor.Baidu.Result<MInfo> AddKeyword(long accountId, MEditor[] keywordArr)
        {
            QuaveNor.Baidu.AuthHeader header = GetHeader(accountId);
            QuaveNor.Baidu.Result<KeywordService.KeywordType> apiRes = keywordApiSrv.addWord(header, convertMEditorToKeywordType(keywordArr));

            QuaveNor.Baidu.Result<MInfo> result = new QuaveNor.Baidu.Result<MInfo>() { header = apiRes.header, status = apiRes.status };

            if (apiRes.status == QuaveNor.Baidu.ResultStatus.success)
            {
                result.body = new QuaveNor.Baidu.ResultData<MInfo>() { data = convertKeyword(apiRes.body.data) };
            }

            return result;
        }

        /// <summary>
        /// Returns data parallel to keywordArr: entry i describes keywordArr[i] and carries its
        /// position back. Null or empty input succeeds at once with an empty array, without calling
        /// the service.
        /// </summary>
        internal static Result UpdateKeyword(long accountId, MEditor[] keywordArr)
        {
            if (keywordArr == null || keywordArr.Length == 0)
            { return new Result() { data = new Result.Data[0],status = Data.Status.success }; }

            // Starts as fail so an early return for a missing header reports failure with data
            // left unset.
            Result result = new Result() { status = Data.Status.fail };

            QuaveNor.Baidu.AuthHeader header = GetHeader(accountId);
            if (header == null)
            {
                return result; 
            }
          
            QuaveNor.Baidu.Result<KeywordService.KeywordType> apiRes = keywordApiSrv.updateWord(header, convertMEditorToKeywordType(keywordArr));



            // On full success every entry is built from the caller's own editor; the response body
            // is not read.
            if (apiRes.status == QuaveNor.Baidu.ResultStatus.success)
            {
                result.data = new Result.Data[keywordArr.Length];
                for (int i = 0; i < keywordArr.Length; i++)
                {
                    result.data[i] = new Result.Data() { id = keywordArr[i].keywordId, postion = keywordArr[i].position };
                }

                result.status = Data.Status.success;
            }
            else
            {
                // Only quotaError gets its own status; any other non-success status stays fail.
                if (apiRes.status == QuaveNor.Baidu.ResultStatus.quotaError)
                {
                    result.status = Data.Status.quotaError;
                }

                result.data = new Result.Data[keywordArr.Length];

                // Each failure's pos is the index into the submitted array, which matches
                // keywordArr because the conversion keeps order.
                QuaveNor.Baidu.ResFailure[] failLst = apiRes.header.failures;
                // index counts non-failed items against the records the service returned. Example:
                // three editors, a failure at pos 1, two records in body: i=0 succeeds and index
                // becomes 1, i=1 gets the failure code, i=2 succeeds since 1 < 2.
                for (int i = 0, index = 0; i < keywordArr.Length; i++)
                {
                    //查看是否有修改失败的
                    QuaveNor.Baidu.ResFailure res = Array.Find<QuaveNor.Baidu.ResFailure>(failLst, (a) => a.pos == i);
                    if (res == null)
                    {
                        
                        // Once index reaches the returned record count, later non-failed entries
                        // are left null in the array.
                        if (index < apiRes.body.data.Count)
                        {
                            result.data[i] = new Result.Data() { id = keywordArr[i].keywordId, postion = keywordArr[i].position };
                            index++;
                        }
                    }
                    else
                    {
                        // A failed update entry carries the error code and position but no id.
                        result.data[i] = new Result.Data() { code = res.code, postion = keywordArr[i].position };
                    }

                }

            }

            return result;
        }

        /// <summary>
        /// Same result contract as UpdateKeyword. Every editor must have keywordId set, since the
        /// ids are read with .Value and a null one throws before the service is called.
        /// </summary>
        internal static Result DeleteKeyword(long accountId, MEditor[] keywordArr)
        {
            if (keywordArr == null || keywordArr.Length == 0)
            { return new Result() { data = new Result.Data[0], status = Data.Status.success }; }

            Result result = new Result() { status = Data.Status.fail };

            QuaveNor.Baidu.AuthHeader header = GetHeader(accountId);
            if (header == null)
            {
                return result;
            }

            long[] kwIds = new long[keywordArr.Length];
            for (int i = 0; i < keywordArr.Length; i++)
            {
                kwIds[i] = keywordArr[i].keywordId.Value;
            }

            // Only the ids are sent; the other editor fields are ignored for a delete.
            QuaveNor.Baidu.Result<object> apiRes = keywordApiSrv.deleteWord(header, kwIds);



            // On full success every entry echoes the caller's id and position.
            if (apiRes.status == QuaveNor.Baidu.ResultStatus.success)
            {
                result.data = new Result.Data[keywordArr.Length];
                for (int i = 0; i < keywordArr.Length; i++)
                {
                    result.data[i] = new Result.Data() { id = keywordArr[i].keywordId, postion = keywordArr[i].position };
                }

                result.status = Data.Status.success;
            }
            else
            {
                if (apiRes.status == QuaveNor.Baidu.ResultStatus.quotaError)
                {
                    result.status = Data.Status.quotaError;
                }

                result.data = new Result.Data[keywordArr.Length];

                // Failures are matched by pos against keywordArr exactly as in UpdateKeyword.
                QuaveNor.Baidu.ResFailure[] failLst = apiRes.header.failures;
                for (int i = 0, index = 0; i < keywordArr.Length; i++)
                {
                    //查看是否有修改失败的
                    QuaveNor.Baidu.ResFailure res = Array.Find<QuaveNor.Baidu.ResFailure>(failLst, (a) => a.pos == i);
                    if (res == null)
                    {
                        // Non-failed items past the returned record count stay null.
                        if (index < apiRes.body.data.Count)
                        {
                            result.data[i] = new Result.Data() { id = keywordArr[i].keywordId, postion = keywordArr[i].position };
                            index++;
                        }
                    }
                    else
                    {
                        // Unlike a failed update, a failed delete keeps the keyword id next to the
                        // code.
                        result.data[i] = new Result.Data() { id = keywordArr[i].keywordId, code = res.code, postion = keywordArr[i].position };
                    }

                }

            }

            return result;
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <param name="reportItem"></param>
        /// <returns></returns>
        internal static bool AnalyseReport(QuaveNor.Report.DownLoadReportItem reportItem)
        {
            reportItem.changeState(14); //关键词             
            reportItem.changeType(Report.DownState.analysis); //解析统计文件中
            // The file path is recorded as the progress parameter before the existence check, so a
            // missing file still leaves the item in analysis state.
            reportItem.setParam(new string[] { reportItem.filePath });

            // A missing file returns false without raising a fail event on the item.
            if (!File.Exists(reportItem.filePath))
            {
                return false;
            }

            // analyseFile reads rPath, not the filePath checked above.
            return analyseFile(reportItem);




        }

        /// <summary>
        /// rowCnt sums inserted rows across all batches so the catch block can tell partial from
        /// total failure.
        /// </summary>
        private static bool analyseFile(QuaveNor.Report.DownLoadReportItem reportItem)
        {
            int rowCnt = 0;
            try
            {
                // An empty rPath returns false before any event is raised.
                if (string.IsNullOrEmpty(reportItem.rPath))
                {
                    return false;
                }

                string[] headStrs = null;

                Analyse_KeywordPerFormance_Cols keywordPerCols = new Analyse_KeywordPerFormance_Cols();

                // The first line is taken as the header row and fields are split on tabs.
                using (CsvReader csvReader = new CsvReader(new StreamReader(reportItem.rPath, encoding), true, '\t'))
                {
                    headStrs = csvReader.GetFieldHeaders();

                    if (headStrs != null)
                    {
                        for (int i = 0; i < headStrs.Length; i++)
                        {
                            string headStr = headStrs[i];
                            if (headStr == null) continue;

                            // Several spellings map to the same column; if a header repeats, the
                            // last index wins, and unknown headers leave their column at -1.
                            switch (headStr)
                            {
                                case "账户ID":
                                case "账户id":
                                case "账户ＩＤ":
                                    keywordPerCols.accountIdCol = i;
                                    break;
                                case "日期":
                                    keywordPerCols.reportDateCol = i;
                                    break;
                                case "计划ID":
                                case "推广计划ID":
                                    keywordPerCols.planIdCol = i;
                                    break;
                                case "推广计划":
                                case "计划名称":
                                    keywordPerCols.planNameCol = i;
                                    break;
                                case "单元ID":
                                case "推广单元ID":
                                    keywordPerCols.groupIdCol = i;
                                    break;
                                case "推广单元":
                                case "单元名称":
                                    keywordPerCols.groupNameCol = i;
                                    break;
                                case "关键词ID":
                                    keywordPerCols.keywordIdCol = i;
                                    break;
                                case "关键词":
                                    keywordPerCols.keywordCol = i;
                                    break;
                                case "展现":
                                case "展现量":
                                    keywordPerCols.displayCol = i;
                                    break;
                                case "点击":
                                case "点击量":
                                    keywordPerCols.clickCol = i;
                                    break;
                                case "消费":
                                    keywordPerCols.costCol = i;
                                    break;
                                case "平均排名":
                                    keywordPerCols.avgRankCol = i;
                                    break;
                                default:
                                    break;
                            }

                        }
                    }

                    // The date is the only required column; every other missing column reads as an
                    // empty string through getStr.
                    if (keywordPerCols.reportDateCol == -1)
                    {
                        reportItem.callEvent(Report.DownProgressType.analysis, Report.DownState.fail, "没有找到所需数据");
                        return false;
                    }

                    // keywordDic lives on the report item and is created on first use, so entries
                    // from earlier runs on the same item are kept.
                    if (reportItem.keywordDic == null)
                    {
                        reportItem.keywordDic = new Dictionary<string, long[]>();
                    }

                    Dictionary<int, List<MReportBaiduInsert>> keywordPerInfoDic = new Dictionary<int, List<MReportBaiduInsert>>();

                    for (; csvReader.ReadNextRecord(); )
                    {
                        // Records with no fields are skipped.
                        if (csvReader.FieldCount == 0) continue;

                        string[] values = new string[csvReader.FieldCount];
                        csvReader.CopyCurrentRecordTo(values);

                        MReportBaiduInsert perInfo = getKeywordPerInfo(keywordPerCols, values);

                        // Device comes from the report item, not from the file.
                        perInfo.device = reportItem.device;

                        // The key is built from plan name, group name and keyword text; the first
                        // row seen for a key fixes its ids, and later rows with the same names
                        // don't change them.
                        string keywordKey = Prilarix.Data.Account.GetDataKey(0, perInfo.planName, perInfo.groupName, perInfo.keyword);

                        if (!reportItem.keywordDic.ContainsKey(keywordKey))
                        {
                            reportItem.keywordDic[keywordKey] = new long[] { perInfo.planId.Value, perInfo.groupId.Value, perInfo.keywordId.Value };
                        }

                        // Rows are grouped by table index from their date so each insert targets a
                        // single table.
                        int tableIndex = Report.ConvertDateToTableIndex(perInfo.reportDate);
                        List<MReportBaiduInsert> infos;
                        // The first row for a new index creates its list; later rows append to it.
                        if (keywordPerInfoDic.TryGetValue(tableIndex, out infos))
                        {
                            infos.Add(perInfo);
                            // A list is flushed when it exceeds 5000, so full batches hold 5001
                            // rows; after a flush the list is reused empty for that index.
                            if (infos.Count > 5000)
                            {
                                rowCnt += Prilarix.Data.Keyword.Insert(reportItem.accountId, tableIndex, infos.ToArray());
                                infos.Clear();
                            }
                        }
                        else
                        {
                            keywordPerInfoDic.Add(tableIndex, new List<MReportBaiduInsert>() { perInfo });
                        }
                    }

                    // Rows left after the loop are written here; lists emptied by a flush and
                    // never refilled are skipped.
                    foreach (KeyValuePair<int, List<MReportBaiduInsert>> item in keywordPerInfoDic)
                    {
                        if (item.Value.Count > 0)
                        {
                            rowCnt += Prilarix.Data.Keyword.Insert(reportItem.accountId, item.Key, item.Value.ToArray());
                        }
                    }
                }

                // The success event carries the total row count across all batches.
                reportItem.callEvent(Report.DownProgressType.analysis, Report.DownState.success, rowCnt);
                return true;
            }
            catch (Exception ex)
            {
                Common.MyLog.Log.Error("keyword.keywordPerformance.analyseFile", ex);
                // Batches already inserted stay written, so any committed rows turn the failure
                // into partfail.
                if (rowCnt > 0)
                {
                    reportItem.callEvent(Report.DownProgressType.analysis, Report.DownState.partfail, rowCnt);
                }
                else
                {
                    reportItem.callEvent(Report.DownProgressType.analysis, Report.DownState.fail, rowCnt);
                }


                return false;
            }

           
        }

        /// <summary>
        /// Holds the index of each known column in the header; -1 means the header wasn't found.
        /// </summary>
        private class Analyse_KeywordPerFormance_Cols
        {
            public volatile int reportDateCol = -1;
            public volatile int accountIdCol = -1;
            public volatile int planIdCol = -1;
            public volatile int planNameCol = -1;
            public volatile int groupIdCol = -1;
            public volatile int groupNameCol = -1;
            public volatile int keywordIdCol = -1;
            public volatile int keywordCol = -1;
            public volatile int displayCol = -1;
            public volatile int clickCol = -1;
            public volatile int costCol = -1;
            public volatile int avgRankCol = -1;
        }

        /// <summary>
        /// Builds one row from a record using the indexes found in the header.
        /// </summary>
        private static MReportBaiduInsert getKeywordPerInfo(Analyse_KeywordPerFormance_Cols cols, string[] values)
        {
            MReportBaiduInsert info = new MReportBaiduInsert();
            // The date is read directly, not through getStr, which relies on analyseFile having
            // rejected a missing date column; a "--" date is not blanked.
            info.reportDate = Prilarix.Common.MyConvert.ToDateTime(values[cols.reportDateCol]);
            // Ids and metrics go through getStr first, so absent columns and "--" cells are
            // converted from an empty string.
            info.planId = Prilarix.Common.MyConvert.ToLong(getStr(values, cols.planIdCol));
            info.planName = getStr(values, cols.planNameCol);
            info.groupId = Prilarix.Common.MyConvert.ToLong(getStr(values, cols.groupIdCol));
            info.groupName = getStr(values, cols.groupNameCol);
            info.keywordId = Prilarix.Common.MyConvert.ToLong(getStr(values, cols.keywordIdCol));
            info.keyword = getStr(values, cols.keywordCol);

            info.display = Prilarix.Common.MyConvert.ToLong(getStr(values, cols.displayCol));
            info.click = Prilarix.Common.MyConvert.ToLong(getStr(values, cols.clickCol));
            info.cost = Prilarix.Common.MyConvert.ToDouble(getStr(values, cols.costCol));
            info.avgRank = Prilarix.Common.MyConvert.ToDouble(getStr(values, cols.avgRankCol));

            return info;
        }

        private static string getStr(string[] values, int index)
        {
            if (index > -1)
            {
                if (values[index].Equals("--")) return string.Empty;
                return values[index];
            }
            return string.Empty;
        }
        #endregion

        #region 转换数据

        /// <summary>
        /// keyword转为JW数据
        /// </summary>
        /// <param name="kws">百度API返回的列表</param>
        /// <returns></returns>
        internal static List<Prilarix.Data.Keyword.MInfo> convertKeyword(List<KeywordService.KeywordType> kws)
        {
            // The list is sized to the input and keeps its order; platId is always set to 0.
            List<Prilarix.Data.Keyword.MInfo> result = new List<MInfo>(kws.Count);
            foreach (KeywordService.KeywordType item in kws)
            {
                 // Match type is mapped to the local code, and the three price-guide values are
                 // converted to double.
                 result.Add(new MInfo()
                 {
                     platId=0,
                     keywordId = item.keywordId,
                     groupId = item.adgroupId,
                     planId = item.campaignId,
                     keyword = item.keyword,
                     price = item.price,
                     pcDestinationUrl = item.pcDestinationUrl,
                     mobileDestinationUrl = item.mobileDestinationUrl,
                     matchType = convertMatchTypeOfBaidu(item.matchType),
                     pause = item.pause,
                     status = item.status,

                     phraseType = item.phraseType,
                     wmatchPrefer = item.wmatchPrefer,
                     pcQuality = item.pcQuality,
                     pcReliable = item.pcReliable,
                     pcReason = item.pcReason,
                     pcScale = item.pcScale,
                     mobileQuality = item.mobileQuality,
                     mobileReliable = item.mobileReliable,
                     mobileReason = item.mobileReason,
                     mobileScale = item.mobileScale,
                     tabs = item.tabs,
                     leftPriceGuide = Prilarix.Common.MyConvert.ToDouble(item.leftPriceGuide),
                     left3PriceGuide = Prilarix.Common.MyConvert.ToDouble(item.left3PriceGuide),
                     mPriceGuide = Prilarix.Common.MyConvert.ToDouble(item.mPriceGuide)
                 }
                 );
            }
            return result;
        }

        /// <summary>
        /// JW数据keyword转为百度API数据
        /// </summary>
        /// <param name="keywordArr"></param>
        /// <returns></returns>
        internal static KeywordService.KeywordType[] convertMEditorToKeywordType(MEditor[] keywordArr)
        {
            // One KeywordType per editor, in the same order, so a failure's pos indexes straight
            // back into keywordArr.
            KeywordService.KeywordType[] apiObj = new KeywordService.KeywordType[keywordArr.Length];

            for (int i = 0; i < keywordArr.Length; i++)
            {
                // Only the fields listed here are sent; quality, status and guide fields are not
                // copied back to the service.
                apiObj[i] = new KeywordService.KeywordType()
                {
                    keywordId = keywordArr[i].keywordId == null ? -1 : keywordArr[i].keywordId.Value,
                    keyword = keywordArr[i].keyword,
                    price = keywordArr[i].price,
                    mobileDestinationUrl = keywordArr[i].mobileDestinationUrl,
                    matchType = convertMatchTypeLocal(keywordArr[i].matchType),
                    pause = keywordArr[i].pause,
                    pcDestinationUrl = keywordArr[i].pcDestinationUrl,
                    phraseType = keywordArr[i].phraseType,
                    wmatchPrefer = keywordArr[i].wmatchPrefer,
                    tabs = keywordArr[i].tabs
                };
            }

            return apiObj;
        }

        /// <summary>
        /// 推广方式匹配 - 百度，转为JW
        /// </summary>
        /// <param name="matchType"></param>
        /// <returns></returns>
        internal static int? convertMatchTypeOfBaidu(int? matchType)
        {
            // Takes the first entry whose bdType equals the service value; no match gives -1
            // rather than null.
            QuaveNor.Common.MMatchType matchTypeInfo = QuaveNor.Common.MatchTypeManager.AllMatchTypes.Find(a => a.bdType == matchType);
            if (matchTypeInfo == null)
            {
                return -1;
            }
            return matchTypeInfo.type;
        }

        /// <summary>
        /// 推广方式匹配 - JW，转为百度
        /// </summary>
        /// <param name="matchType"></param>
        /// <returns></returns>
        internal static int? convertMatchTypeLocal(int? matchType)
        {
            // Reverse lookup on the local type code.
            QuaveNor.Common.MMatchType matchTypeInfo = QuaveNor.Common.MatchTypeManager.AllMatchTypes.Find(a => a.type == matchType);


            // Both an unknown local type and an entry marked with bdType -1 give null, so no match
            // type is sent for them.
            if (matchTypeInfo == null || matchTypeInfo.bdType == -1)
            {
                return null;
            }
            return matchTypeInfo.bdType;
        }
        #endregion
    }
}
