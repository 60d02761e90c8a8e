/*
 * Static helpers for importing CSV files and comparing imported rows with stored data. Before
 * reading, Check confirms the file exists, can be opened, has a non-empty first line and carries
 * the header markers for the chosen platform; GetSplitChar and Header read that same first line to
 * pick a tab or comma delimiter and to list column titles without the account column.
 * CheckParameter compares an imported value with the stored one by column type and returns null
 * when nothing changed, and GetUpdateParameter builds a parameter array from the non-null results.
 * Per-column error state travels as JSON lists of column name and error code pairs, which the
 * GetLocalError overloads and ConvertLocalErrors merge. GetAddPerUrl and GetDelNewUrl add or
 * remove tem= query parameters while keeping any # fragment at the end.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    public class CsvImportHelper
    {
        #region  变量

        /// <summary>
        /// Values that count as "no stored errors": an empty string, null, or an empty JSON array;
        /// ConvertLocalErrors and CheckErrors test against this list with List.Contains, which also
        /// matches null.
        /// </summary>
        private static readonly List<string> mErrorCheck = new List<string>() { string.Empty, null, @"[]" };
        public static readonly List<string> mPlanNegativeNames = new List<string>() { Data.V3.Sem.PlanEditor.NegativeWords.Name, Data.V3.Sem.PlanEditor.ExactNegativeWords.Name };
        public static readonly List<string> mGroupNegativeNames = new List<string>() { Data.V3.Sem.GroupEditor.NegativeWords.Name, Data.V3.Sem.GroupEditor.ExactNegativeWords.Name };
        /// <summary>
        /// Match type values ConvertMatchType accepts as they are; any other value is replaced by
        /// 1.
        /// </summary>
        public static readonly List<int> mMatchTypeCodes = new List<int> { 1, 7, 5, 8, 9 };
        /// <summary>
        /// Columns listed for plans, together with GroupExistColumns below; KeywordExistColumns and
        /// IdeaExistColumns start out empty.
        /// </summary>
        public static readonly List<Data.V3.SqlColumn> PlanExistColumns = new List<Data.V3.SqlColumn>()
        {
            Data.V3.Sem.PlanEditor.PlanName,Data.V3.Sem.PlanEditor.BidPrefer,Data.V3.Sem.PlanEditor.NegativeWords,Data.V3.Sem.PlanEditor.ExactNegativeWords,
            Data.V3.Sem.PlanEditor.NegativeWordsCount,Data.V3.Sem.PlanEditor.ExactNegativeWordsCount
        };
        public static readonly List<Data.V3.SqlColumn> GroupExistColumns = new List<Data.V3.SqlColumn>()
        {
            Data.V3.Sem.GroupList.PlanId,Data.V3.Sem.GroupEditor.GroupName,Data.V3.Sem.GroupEditor.NegativeWords,Data.V3.Sem.GroupEditor.NegativeWordsCount,
            Data.V3.Sem.GroupEditor.ExactNegativeWords, Data.V3.Sem.GroupEditor.ExactNegativeWordsCount
        };
        public static readonly List<Data.V3.SqlColumn> KeywordExistColumns = new List<Data.V3.SqlColumn>();
        public static readonly List<Data.V3.SqlColumn> IdeaExistColumns = new List<Data.V3.SqlColumn>();
        #endregion 变量

        #region  检查文件格式

        /// <summary>
        /// 检查文件是否正确
        /// </summary>
        /// <param name="aFilePath"></param>
        /// <param name="aPlatform"></param>
        /// <returns></returns>
        public static string Check(string aFilePath, Prilarix.Common.EPlatform aPlatform)
        {
            // Any unexpected exception is logged and its message is returned. An empty string
            // means the file passed, so callers cannot tell success from an exception whose
            // message is empty.
            try
            {
                if (string.IsNullOrEmpty(aFilePath) || !File.Exists(aFilePath))
                {
                    return @"请选择文件";
                }
                try
                {
                    // Opening with FileAccess.Read and no FileShare argument uses FileShare.Read.
                    // The open fails while another process holds the file for writing, so a locked
                    // file is reported before any parsing starts.
                    using (FileStream fs = new FileStream(aFilePath, FileMode.Open, FileAccess.Read)) { fs.Close(); }
                }
                catch (Exception ex)
                {
                    return @"文件无法读取,可能文件编辑中,请关闭再导入:" + ex.Message;
                }
                // The encoding is detected first so the first line is decoded the same way the CSV
                // reader will decode it later.
                var aEncoding = Prilarix.Common.FileHelper.GetFileType(aFilePath);
                var aHeadLine = "";
                using (var fs = new StreamReader(aFilePath, aEncoding))
                {
                    // Only the first line is read. A file whose first line is empty is rejected
                    // even if later lines hold data.
                    aHeadLine = fs.ReadLine();
                }
                if (string.IsNullOrEmpty(aHeadLine))
                {
                    return "表格内容不可为空";
                }

                // Each platform needs at least one of its own two header markers; either one is
                // enough. A header that has neither marker gets the wrong-platform message.
                if (aPlatform == Prilarix.Common.EPlatform.纯电视)
                {
                    // 纯电视特有
                    if (!aHeadLine.Contains("轮播图") && !aHeadLine.Contains(Data.V3.Sem.GroupEditor.VedioId.Name))
                    {
                        return "导入格式为其他平台";
                    }
                }
                else
                {
                    // 通用
                    if (!aHeadLine.Contains("创意ID") && !aHeadLine.Contains(Data.V3.Sem.GroupEditor.OuterGroupId.Name))
                    {
                        return "导入格式为其他平台";
                    }
                }

                return "";
            }
            catch (Exception ex)
            {
                Common.NlogHelper.Logger.Error(ex);
                return ex.Message;
            }
        }

        #endregion  检查文件格式

        #region  获得表头

        /// <summary>
        /// 获得表头
        /// </summary>
        /// <param name="aFilePath"></param>
        /// <returns></returns>
        public static List<string> Header(string aFilePath)
        {
            // GetHeader, GetFileType and GetSplitChar each open the file on their own, so the file
            // is read more than once here. The delimiter comes from GetSplitChar's tab test on the
            // first line.
            var aAllHeader = Prilarix.Common.CsvManager.GetHeader(aFilePath, Prilarix.Common.FileHelper.GetFileType(aFilePath), GetSplitChar(aFilePath));
            // 去除账户标题
            var aIndex = aAllHeader.IndexOf(Data.V3.Sem.Account.AccountName.Title);
            if (aIndex == -1)
            {
                return aAllHeader;

            }
            aAllHeader.RemoveAt(aIndex);
            return aAllHeader;
        }

        /// <summary>
        /// 获取分割字符
        /// </summary>
        /// <param name="aPath"></param>
        /// <returns></returns>
        public static char GetSplitChar(string aPath)
        {
            try
            {
                // This repeats the encoding detection and first-line read from Check, so the
                // delimiter is chosen from the same text.
                var aEncoding = Prilarix.Common.FileHelper.GetFileType(aPath);
                string aHeadLine = "";
                using (var fs = new StreamReader(aPath, aEncoding))
                {
                    aHeadLine = fs.ReadLine();
                }
                // One tab anywhere in the header is enough to choose tab. For example,
                // "计划名称\t推广组名称" gives '\t', and "a,b" gives ','.
                if (aHeadLine.Contains("\t"))
                {
                    return '\t';
                }
                else
                {
                    return ',';
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a null first line from an empty file (Contains on null
                // throws), falls back to a comma.
                Common.NlogHelper.Logger.Error(ex);
                return ',';
            }
        }

        #region  读取出现异常回调

        /// <summary>
        /// 读取出现异常回调
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns></returns>
        public static bool ReadingExceptionCallback(ReadingExceptionOccurredArgs arg1)
        {
            // The arguments are only logged. Returning false tells CsvHelper not to rethrow, so
            // reading carries on past the bad record.
            Common.NlogHelper.Logger.Error(arg1);
            return false;
        }

        #endregion  读取出现异常回调

        #endregion  获得表头

        #region  负面关键词

        /// <summary>
        /// 计算负面关键词
        /// </summary>
        /// <param name="aExactSource"></param>
        /// <param name="aImportSource"></param>
        /// <returns></returns>
        public static string SumNegativeWords(string aExactSource, string aImportSource, out int aSumCount)
        {
            // Both inputs are JSON arrays of strings. A null result from either one is handled
            // below by using the other list, or an empty list.
            var aResult1 = Prilarix.Common.MyJson.Deserialize<List<string>>(aExactSource);
            var aResult2 = Prilarix.Common.MyJson.Deserialize<List<string>>(aImportSource);
            List<string> aResult = new List<string>();
            if (aResult2 != null && aResult1 != null)
            {
                // Union keeps the imported words first and then appends stored words not already
                // present. For example, import ["b","c"] and stored ["a","b"] give ["b","c","a"]
                // with aSumCount 3. The extra Distinct changes nothing, because Union already
                // removes duplicates.
                aResult = aResult2.Union(aResult1).Distinct().ToList();
            }
            else if (aResult2 != null || aResult1 != null)
            {
                // When only one side deserialized, that list is used as it is; a duplicate inside
                // it is kept and counted.
                aResult = aResult2 == null ? aResult1 : aResult2;
            }

            if (aResult == null)
            {
                aResult = new List<string>();
            }
            // The count is taken from the final list, so it always matches the JSON string
            // returned.
            aSumCount = aResult.Count;
            return Prilarix.Common.MyJson.SerializeObject(aResult);
        }

        #endregion 负面关键词

        #region  局部状态

        /// <summary>
        /// 转换错误集合
        /// </summary>
        /// <param name="aResult"></param>
        /// <returns></returns>
        public static List<Common.LocalStatusModel> GetErrorModels(List<Common.ValidResult> aResult)
        {
            // Forwards to the shared validation helper, so import code and validation code build
            // the same error models.
            return Valid.ValidCommon.GetErrorModels(aResult);
        }

        /// <summary>
        /// 获取最新局部状态
        /// </summary>
        /// <param name="aResult"></param>
        /// <param name="aModel"></param>
        /// <returns></returns>
        public static string GetLocalError(string aOriError, List<Common.ValidResult> aResult, ImportPackageModel aModel)
        {
            // Starts from the stored per-column errors, then clears the entries for every column
            // this package writes, so those columns are judged only by the new results.
            var aPackOldErrors = Prilarix.Common.MyJson.Deserialize<List<Common.LocalStatusModel>>(aOriError, new List<Common.LocalStatusModel>());
            foreach (var item in aModel.Package)
            {
                // Find returns only the first entry for a column, so one stale entry per column is
                // removed and any later duplicate stays.
                var aLocalStatus = aPackOldErrors.Find(e => e.ColumnName.Equals(item.Column.Name));
                if (aLocalStatus != null)
                {
                    aPackOldErrors.Remove(aLocalStatus);
                }
            }
            if (aResult == null || aResult.Count == 0)
            {
                return Prilarix.Common.MyJson.SerializeObject(aPackOldErrors);
            }
            else
            {
                // New results are appended after the kept old errors, without checking for
                // duplicates.
                foreach (var item in aResult)
                {
                    aPackOldErrors.Add(new Common.LocalStatusModel() { ColumnName = item.ColumnName, ErrorCode = item.ErrorCode });
                }
                return Prilarix.Common.MyJson.SerializeObject(aPackOldErrors);
            }
        }

        /// <summary>
        /// 获得局部错误
        /// </summary>
        /// <param name="aOriError"></param>
        /// <param name="aError"></param>
        /// <param name="aPackage"></param>
        /// <returns></returns>
        public static string GetLocalError(string aOriError, string aError, List<ImportDataModel> aPackage)
        {
            // An empty string means no errors at all. It is returned only when both inputs are
            // empty. If either one has content, the result is a serialized list, possibly "[]".
            if (string.IsNullOrEmpty(aOriError) && string.IsNullOrEmpty(aError))
            {
                return "";
            }
            var aPackOldErrors = Prilarix.Common.MyJson.Deserialize<List<Common.LocalStatusModel>>(aOriError, new List<Common.LocalStatusModel>());
            var aPackCurErrors = Prilarix.Common.MyJson.Deserialize<List<Common.LocalStatusModel>>(aError, new List<Common.LocalStatusModel>());
            // For each package column, the old entry is replaced by the current entry for that
            // column, if there is one. Columns outside the package keep their old errors
            // untouched, and current errors for columns outside the package are dropped.
            foreach (var item in aPackage)
            {
                var aLocalStatus = aPackOldErrors.Find(e => e.ColumnName.Equals(item.Column.Name));
                if (aLocalStatus != null)
                {
                    aPackOldErrors.Remove(aLocalStatus);
                }
                var aCur = aPackCurErrors.Find(e => e.ColumnName.Equals(item.Column.Name));
                if (aCur != null)
                {
                    // A replacement goes to the end of the list rather than to the old entry's
                    // position.
                    aPackOldErrors.Add(aCur);
                }
            }

            return Prilarix.Common.MyJson.SerializeObject(aPackOldErrors);
        }

        #endregion 局部状态

        #region  检查格式

        /// <summary>
        /// 网址检查
        /// </summary>
        /// <param name="aUrl"></param>
        public static void HttpCheck(ref string aUrl)
        {
            try
            {
                if (!string.IsNullOrEmpty(aUrl))
                {
                    if (!aUrl.StartsWith("http://") && !aUrl.StartsWith("https://"))
                    {
                        aUrl = @"http://" + aUrl;
                    }
                }
            }
            catch (Exception e)
            {
                Common.NlogHelper.Logger.Error(e);
            }
        }

        #endregion  检查格式

        #region  推广时段

        /// <summary>
        /// 比较时段
        /// </summary>
        /// <param name="aImportValue"></param>
        /// <param name="aExistValue"></param>
        /// <returns></returns>
        public static Object CheckSchedule(string aImportValue, string aExistValue)
        {
            // "-" and "[]" both mean an empty schedule. Either pairing counts as unchanged before
            // the general string comparison runs.
            if (aImportValue.Equals("-") && aExistValue.Equals(@"[]"))
            {
                return null;
            }
            if (aImportValue.Equals(@"[]") && aExistValue.ToString().Equals("-"))
            {
                return null;
            }
            return CheckParameter(Data.V3.Sem.PlanEditor.Schedule, aImportValue, aExistValue);
        }

        #endregion 推广时段

        #region  修改

        /// <summary>
        /// 检查是否变更
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aExistValue"></param>
        /// <returns>返回含义：不等返回导入值，相等返回null</returns>
        public static object CheckParameter(Data.V3.SqlColumn aColumn, object aValue, object aExistValue)
        {
            // The column's declared data type decides how both sides are converted. Values that
            // convert to the same result count as equal, and the converted import value is
            // returned when they differ.
            var aParameter = aColumn.Column;

            switch (aParameter.Type)
            {
                case Data.V3.DataType.Enum:
                    var aConvertValue = Prilarix.Common.MyConvert.ToShort(aValue);
                    var aConvertValueDB = Prilarix.Common.MyConvert.ToShort(aExistValue);
                    // For example, an imported "3" and a stored 3 both become the short 3, so the
                    // method returns null and no update is queued.
                    if (aConvertValue == aConvertValueDB)
                    {
                        return null;
                    }
                    return aConvertValue;

                case Data.V3.DataType.Int:
                    var aConvertInt = Prilarix.Common.MyConvert.ToInt(aValue);
                    var aConvertDBInt = Prilarix.Common.MyConvert.ToInt(aExistValue);
                    if (aConvertInt == aConvertDBInt)
                    {
                        return null;
                    }
                    return aConvertInt;

                // DataType.Int32 is DataType.Int (one value under two names): the Int case above serves it.

                case Data.V3.DataType.Float:
                    var aConvertFloat = Prilarix.Common.MyConvert.ToFloat(aValue);
                    var aConvertdFloat = Prilarix.Common.MyConvert.ToFloat(aExistValue);
                    // The comparison uses exact float equality after conversion, so only values
                    // that convert to the same float are treated as unchanged.
                    if (aConvertFloat == aConvertdFloat)
                    {
                        return null;
                    }
                    return aConvertFloat;
                case Data.V3.DataType.Decimal:
                    var aConvertDecimal = Prilarix.Common.MyConvert.ToDecimal(aValue);
                    var aConvertDecimal2 = Prilarix.Common.MyConvert.ToDecimal(aExistValue);
                    if (aConvertDecimal == aConvertDecimal2)
                    {
                        return null;
                    }
                    return aConvertDecimal;
                case Data.V3.DataType.Double:
                    var aConvertFloat2 = Prilarix.Common.MyConvert.ToDouble(aValue);
                    var aConvertd2Float = Prilarix.Common.MyConvert.ToDouble(aExistValue);
                    if (aConvertFloat2 == aConvertd2Float)
                    {
                        return null;
                    }
                    return aConvertFloat2;

                // Every other type is compared as text using ordinal string equality, which is
                // case-sensitive.
                default:
                    var aConvertStr = Prilarix.Common.MyConvert.ToString(aValue);
                    var aConvertStrDB = Prilarix.Common.MyConvert.ToString(aExistValue);
                    if (aConvertStr == null && aConvertStrDB == null)
                    {
                        return null;
                    }
                    else if (aConvertStr == null && aConvertStrDB != null)
                    {
                        return aConvertStrDB;
                    }
                    else
                    {
                        if (aConvertStr.Equals(aConvertStrDB))
                        {
                            return null;
                        }
                    }
                    return aConvertStr;
            }
        }
        /// <summary>
        /// 转换局部错误
        /// </summary>
        /// <param name="aOriSource"></param>
        /// <param name="aCurrentSource"></param>
        /// <returns></returns>
        public static string ConvertLocalErrors(string aOriSource, List<Common.ValidResult> aCurrentSource)
        {
            try
            {
                // If no errors were stored before, the result is just the current errors. With no
                // current errors either, the original marker comes back, with null turned into an
                // empty string.
                if (mErrorCheck.Contains(aOriSource))
                {
                    if (aCurrentSource != null && aCurrentSource.Count > 0)
                    {
                        return Prilarix.Common.MyJson.SerializeObject(Valid.ValidCommon.GetErrorModels(aCurrentSource));
                    }
                    else
                    {
                        return aOriSource == null ? "" : aOriSource;
                    }
                }
                else
                {
                    // If errors were stored but this pass reports none, an empty string is
                    // returned and every stored error is cleared, not just those for the columns
                    // checked now.
                    if (aCurrentSource == null || aCurrentSource.Count == 0)
                    {
                        return "";
                    }
                    else
                    {
                        var aOldErrors = Prilarix.Common.MyJson.Deserialize<List<Common.LocalStatusModel>>(aOriSource);
                        if (aOldErrors == null)
                        {
                            aOldErrors = new List<Common.LocalStatusModel>();
                        }
                        foreach (var item in aCurrentSource)
                        {
                            // For each current error, an existing entry for the same column is
                            // replaced in place: the new entry is inserted right after the old
                            // one, and then the old one is removed. Errors for new columns are
                            // appended. For example, stored [A:1] with current [A:2, B:3] gives
                            // [A:2, B:3].
                            var aLocalStatue = aOldErrors.Find(e => e.ColumnName.Equals(item.ColumnName));
                            if (aLocalStatue == null)
                            {
                                aOldErrors.Add(new Common.LocalStatusModel() { ColumnName = item.ColumnName, ErrorCode = item.ErrorCode });
                            }
                            else
                            {
                                var aIndex = aOldErrors.IndexOf(aLocalStatue);
                                aOldErrors.Insert(aIndex + 1, new Common.LocalStatusModel() { ColumnName = item.ColumnName, ErrorCode = item.ErrorCode });
                                aOldErrors.Remove(aLocalStatue);
                            }
                        }
                        return Prilarix.Common.MyJson.SerializeObject(aOldErrors);
                    }
                }
            }
            catch (Exception e)
            {
                Common.NlogHelper.Logger.Error("转换局部错误", e);
                // If merging fails (for example, on a null column name), only the current errors
                // are kept and serialized.
                return Prilarix.Common.MyJson.SerializeObject(Valid.ValidCommon.GetErrorModels(aCurrentSource));
            }
        }

        public static bool CheckErrors(string aOriSource, string aCurrentSource)
        {
            // Two "empty" markers count as equal even when they differ, so null, "" and "[]" all
            // match each other. Any other pair must be identical text.
            if (mErrorCheck.Contains(aOriSource) && mErrorCheck.Contains(aCurrentSource))
            {
                return true;
            }
            else if (!string.IsNullOrEmpty(aOriSource) && aOriSource.Equals(aCurrentSource))
            {
                return true;
            }
            return false;
        }

        public static int ConvertMatchType(int value)
        {
            // For example, 7 is returned as it is, while 2 or 0 becomes 1.
            if (mMatchTypeCodes.Contains(value))
            {
                return value;
            }
            return 1;
        }

        public static string HeadIsEmpty(string data)
        {
            // Only a single leading tab is stripped, so "\t\tx" becomes "\tx".
            if (data.StartsWith("\t"))
            {
                return data.Remove(0, 1);
            }
            return data;
        }

        #endregion 修改

        #region  Url拼接

        /// <summary>
        /// 拼接 Url跟造词
        /// </summary>
        /// <param name="aOriUrl"></param>
        /// <param name="aPara"></param>
        /// <returns></returns>
        public static string GetAddPerUrl(string aOriUrl, string aPara)
        {
            try
            {
                if (string.IsNullOrEmpty(aOriUrl) || aOriUrl.Equals(@"http://"))
                {
                    return string.Empty;
                }
                // Every full-width opening parenthesis is removed before parsing. aOriUrl is
                // reassigned here, so the catch block returns this stripped value.
                aOriUrl = aOriUrl.Replace(@"（", "");
                if (string.IsNullOrEmpty(aOriUrl))
                {
                    return aOriUrl;
                }

                if (Common.EditorConfig.ParaEncode == 1)
                {
                    // When ParaEncode is 1, the first three characters of aPara are dropped, the
                    // rest is URL-encoded with HttpUtility.UrlEncode, and the result is prefixed
                    // with tem=.
                    var aPre = aPara.Substring(3);
                    aPara = @"tem="+HttpUtility.UrlEncode(aPre);
                }

                var aFinalUrl = "";

                var aUrl = aOriUrl;
                var aPostStr = string.Empty;
                // Everything from the first '#' on is set aside and appended after the query, so
                // the new parameter always goes before the fragment.
                if (aUrl.Contains("#"))
                {
                    var aIndex = aUrl.IndexOf("#");
                    aPostStr = aUrl.Substring(aIndex);
                    aUrl = aUrl.Substring(0, aIndex);
                }
                var aUrlParaIndex = aUrl.IndexOf("?");
                if (aUrlParaIndex == -1)
                {
                    // If there is no literal '?', the lowercase encoded form %3f is treated as the
                    // query start.
                    aUrlParaIndex = aUrl.IndexOf("%3f");
                }
                // 不包含？新增一个
                if (aUrlParaIndex == -1)
                {
                    if (IsDomain(aUrl)&&!aUrl.EndsWith("/"))
                    {
                        aUrl += @"/";
                    }
                    aFinalUrl = aUrl + "?" + aPara;
                    if (!string.IsNullOrEmpty(aPostStr))
                    {
                        aFinalUrl += aPostStr;
                    }
                    return aFinalUrl;
                }
                else
                {
                    // 分解？之前和之后部分
                    string aPre, aEnd;
                    aPre = aUrl.Substring(aUrlParaIndex + 1);

                    // A URL that ends right after the '?' has nothing to merge, so the parameter
                    // is appended directly.
                    if (string.IsNullOrEmpty(aPre))
                    {
                        aFinalUrl = aUrl + aPara;
                        if (!string.IsNullOrEmpty(aPostStr))
                        {
                            aFinalUrl += aPostStr;
                        }
                        return aFinalUrl;
                    }


                    aEnd = aUrl.Substring(0, aUrlParaIndex);
                    if (!aEnd.EndsWith("/") && IsDomain(aEnd))
                    {
                        aEnd += @"/";
                    }
                    aEnd += "?";
                    var aParaNew = aPre.Split('&');
                    // 剔除造词
                    var aPreNew = string.Empty;
                    for (int i = 0; i < aParaNew.Length; i++)
                    {
                        // Existing tem= parameters and empty segments from "&&" or a trailing '&'
                        // are dropped, so the old value is replaced and not duplicated.
                        if (!aParaNew[i].StartsWith(@"tem=") && !string.IsNullOrEmpty(aParaNew[i]))
                        {
                            aPreNew += aParaNew[i];
                            aPreNew += "&";
                        }
                    }
                    if (aPreNew.Length > 0)
                    {
                        var length = aPreNew.Length - 1;
                        aPreNew = aPreNew.Substring(0, length);
                    }


                    if (string.IsNullOrEmpty(aPreNew))
                    {
                        aFinalUrl = aEnd + aPara;
                        if (!string.IsNullOrEmpty(aPostStr))
                        {
                            aFinalUrl += aPostStr;
                        }
                        return aFinalUrl;
                    }
                    else
                    {
                        if (Common.EditorConfig.ParaPosition == 0)
                        {
                            aPreNew = aPara + "&" + aPreNew;
                        }
                        else
                        {
                            aPreNew = aPreNew + "&" + aPara;
                        }
                    }

                    // aEnd already ends with '?'. When the query held only tem= parameters, the
                    // branch above returns aEnd plus the new parameter instead.
                    aFinalUrl = aEnd + aPreNew;
                    if (!string.IsNullOrEmpty(aPostStr))
                    {
                        aFinalUrl += aPostStr;
                    }
                    return aFinalUrl;

                }


            }
            catch (Exception e)
            {
                Common.NlogHelper.Logger.Error(@"拼接出现异常,可能不是合法url:", e);
                return aOriUrl;
            }

        }



        /// <summary>
        /// 去除新增的造词
        /// </summary>
        /// <param name="aOriUrl"></param>
        /// <returns></returns>
        public static string GetDelNewUrl(string aOriUrl)
        {
            try
            {
                // Null or a blank result after stripping gives an empty string. A thrown exception
                // also gives an empty string, whereas GetAddPerUrl returns its input on failure.
                if (aOriUrl == null)
                {
                    return "";
                }
                aOriUrl = aOriUrl.Replace(@"（", "");
                string aFinalUrl = "";
                if (string.IsNullOrEmpty(aOriUrl))
                {
                    return aFinalUrl;
                }
                var aUrl = aOriUrl;
                var aPostStr = string.Empty;
                if (aUrl.Contains("#"))
                {
                    var aIndex = aUrl.IndexOf("#");
                    aPostStr = aUrl.Substring(aIndex);
                    aUrl = aUrl.Substring(0, aIndex);
                }
                var aUrlParaIndex = aUrl.IndexOf("?");
                if (aUrlParaIndex == -1)
                {
                    aUrlParaIndex = aUrl.IndexOf("%3f");
                }
                if (aUrlParaIndex == -1)
                {
                    if (aUrl.EndsWith("/"))
                    {
                        aUrl = aUrl.Substring(0, aUrl.Length - 1);
                    }
                    aFinalUrl = aUrl;
                    return aFinalUrl;
                }
                else
                {
                    // 分解？之前和之后部分
                    string aPre, aEnd;


                    aEnd = aUrl.Substring(0, aUrlParaIndex);
                    // The trailing '/' before the '?' is removed first. It is put back below only
                    // if other parameters remain and the base is a configured domain.
                    if (aEnd.EndsWith("/"))
                    {
                        aEnd = aEnd.Substring(0, aEnd.Length - 1);
                    }


                    aPre = aUrl.Substring(aUrlParaIndex + 1);
                    var aParaNew = aPre.Split('&');
                    // 剔除造词
                    var aPreNew = string.Empty;
                    for (int i = 0; i < aParaNew.Length; i++)
                    {
                        // This uses the same filter as GetAddPerUrl: every tem= parameter and
                        // empty segment is removed.
                        if (!aParaNew[i].StartsWith(@"tem=") && !string.IsNullOrEmpty(aParaNew[i]))
                        {
                            aPreNew += aParaNew[i];
                            aPreNew += "&";
                        }
                    }
                    if (aPreNew.Length > 0)
                    {
                        var length = aPreNew.Length - 1;
                        aPreNew = aPreNew.Substring(0, length);
                    }


                    if (string.IsNullOrEmpty(aPreNew))
                    {
                        aFinalUrl = aEnd;

                    }
                    else
                    {
                        if (!aEnd.EndsWith("/") && IsDomain(aEnd))
                        {
                            aEnd += @"/";
                        }

                        aFinalUrl = aEnd + @"?" + aPreNew;
                    }
                    if (!string.IsNullOrEmpty(aPostStr))
                    {
                        aFinalUrl += aPostStr;
                    }
                    return aFinalUrl;

                }


            }
            catch (Exception e)
            {
                Common.NlogHelper.Logger.Error(@"删除新增的造词出现异常", e);
                return "";
            }

        }

        /// <summary>
        /// 检查是否包含域名
        /// </summary>
        /// <param name="aUrl"></param>
        /// <returns></returns>
        public static bool IsDomain(string aUrl)
        {
            try
            {
                // This is a plain suffix test against each configured domain. A URL with a path
                // after the domain does not match. Any exception, such as a null URL or a null
                // list, returns false.
                foreach (var item in Common.DefaultValueConfig.Domains)
                {
                    if (aUrl.EndsWith(item))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                Common.NlogHelper.Logger.Error("是否包含域名出现异常", e);
                return false;
            }

        }

        #endregion Url拼接

        #region  参数

        /// <summary>
        /// 通过字典获得参数表
        /// </summary>
        /// <param name="aDic"></param>
        /// <returns></returns>
        public static Data.V3.ParameterArray GetParameter(Dictionary<Data.V3.Column, Object> aDic)
        {
            var aParaterArray = new Data.V3.ParameterArray();
            foreach (var item in aDic.Keys)
            {
                // Every entry is added whatever its value, including nulls. Unlike
                // GetUpdateParameter, nothing is compared with stored data.
                Bll.BTag.AddPara(item, aDic[item], ref aParaterArray);
            }
            return aParaterArray;
        }
        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="aImportModel"></param>
        /// <param name="aLocalStatus"></param>
        /// <param name="aModel"></param>
        /// <param name="aExist"></param>
        /// <returns></returns>
        public static Data.V3.ParameterArray GetUpdateParameter(Dictionary<Data.V3.Column, Object> aImportModel, Data.V3.Column aLocalStatus, ImportPackageModel aModel, Data.V3.DataReaderItem aExist)
        {
            var aParaterArray = new Data.V3.ParameterArray();
            foreach (var item in aModel.Package)
            {
                // The dictionary indexer throws KeyNotFoundException if the import model lacks any
                // package column. Every package column, and also aLocalStatus, must be present.
                var aPackItem = CheckParameter(item.Column, aImportModel[item.Column.Column], aExist[item.Column]);
                if (aPackItem != null)
                {
                    Bll.BTag.AddPara(item.Column.Column, aPackItem, ref aParaterArray);
                }
            }
            // The local status column is compared the same way after the package columns, so it is
            // written only when its text differs from the stored value.
            var aLocalItem = CheckParameter(aLocalStatus, aImportModel[aLocalStatus], aExist[aLocalStatus]);
            if (aLocalItem != null)
            {
                Bll.BTag.AddPara(aLocalStatus, aLocalItem, ref aParaterArray);
            }




            return aParaterArray;
        }

        #endregion  参数
    }
}
