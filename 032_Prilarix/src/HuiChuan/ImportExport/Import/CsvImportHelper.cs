/*
 * Static helpers for importing CSV files. The file-level helpers read the first line with the
 * encoding from FileHelper.GetFileType to validate the file and to choose tab or comma as the
 * separator. Header passes that separator on to CsvManager. Other helpers merge JSON lists of
 * negative words, merge JSON lists of per-column local errors by column name, and rewrite landing
 * URLs by adding or stripping "globalid_" parameters. GetUpdateParameter uses CheckParameter to
 * compare each imported value with the existing row, so only changed columns are passed to
 * BTag.AddPara.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using CsvHelper;
using Diagnostics;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    public class CsvImportHelper
    {
        /// <summary>
        /// Values that count as "no errors": an empty string, null, or an empty JSON array.
        /// ConvertLocalErrors and CheckErrors test against this list, so null, "" and "[]" are
        /// treated alike.
        /// </summary>
        private static readonly List<string> FullEmpty = new List<string>
        {
            string.Empty,
            null,
            "[]"
        };

        /// <summary>
        ///     计划负关键词
        /// </summary>
        public static List<string> mPlanNegativeNames = new List<string>
        {
            PlanEditor.NegativeWords.Name,
            PlanEditor.ExactNegativeWords.Name
        };
               
        /// <summary>
        /// Besides plan columns, this list holds the group column DeliveryMode. GetUpdateParameter
        /// reads DeliveryMode from the existing row, so a query for existing rows must select it.
        /// </summary>
        public static List<SqlColumn> PlanExistColumns = new List<SqlColumn>
        {
            GroupEditor.DeliveryMode,
            PlanList.GroupId,
            PlanEditor.PlanName,
            PlanEditor.NegativeWords,
            PlanEditor.ExactNegativeWords,
            PlanEditor.PlanId,
            PlanEditor.LocalStatus,
            PlanEditor.EditorTag
        };
               
        public static List<SqlColumn> GroupExistColumns = new List<SqlColumn>
        {
            GroupEditor.GroupName,
            GroupEditor.Pause,
            GroupEditor.ObjectiveType,
            GroupEditor.Budget,
            GroupEditor.GroupId,
            GroupEditor.LocalStatus,
            GroupEditor.EditorTag
        };

        public static List<SqlColumn> KeywordExistColumns = new List<SqlColumn>
        {
            KeywordEditor.KeywordId,
            KeywordEditor.LocalStatus,
            KeywordEditor.EditorTag
        };

        public static List<SqlColumn> SEMIdeaExistColumns = new List<SqlColumn>
        {
        };

        public static List<SqlColumn> SeniorIdeaExistColumns = new List<SqlColumn>
        {
        };
               
        /// <summary>
        /// 对选择的文件进行简单的验证 并返回错误信息
        /// </summary>
        /// <param name="aFilePath"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Check(string aFilePath)
        {
            // The outer try turns any unexpected failure into a logged message, so callers always
            // get a string back; an empty string means the file passed.
            try
            {
                if (string.IsNullOrEmpty(aFilePath) || !File.Exists(aFilePath))
                {
                    return Resources.InvalidPath;
                }

                try
                {
                    // Opening for read fails while another process holds the file open for
                    // writing. The stream is opened and closed at once only to test this, and the
                    // IO error text is appended to the message.
                    using (new FileStream(aFilePath, FileMode.Open, FileAccess.Read))
                    {
                    }
                }
                catch (Exception ex)
                {
                    return Resources.FileUseError + ex.Message;
                }


                // Only the first line is read, with the detected encoding, so a wrong encoding
                // guess can still leave a header that passes the separator test.
                var encode = FileHelper.GetFileType(aFilePath);
                var header = "";
                using (var sr = new StreamReader(aFilePath, encode))
                {
                    header = sr.ReadLine();
                }

                // ReadLine returns null for an empty file, and IsNullOrEmpty catches that as well
                // as a blank first line.
                if (string.IsNullOrEmpty(header))
                {
                    return Resources.InvalidFile;
                }

                // A header with neither separator is rejected. For example, a single-column header
                // such as "Keyword" returns NotCsv even if the file is otherwise valid.
                if (!header.Contains(",") && !header.Contains("\t"))
                {
                    return Resources.NotCsv;
                }

                return "";
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// 获得csv文件的头
        /// </summary>
        /// <param name="aFilePath"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> Header(string aFilePath)
        {
            // The separator comes from GetSplitChar, which reads the file a second time. The
            // encoding is detected again for this call.
            var header = CsvManager.GetHeader(aFilePath, FileHelper.GetFileType(aFilePath),
                GetSplitChar(aFilePath));
            // Only the first occurrence of the account-name column title is removed, so it is
            // never offered as an importable column.
            var index = header.IndexOf(Prilarix.Data.V3.HuiChuan.Account.AccountName.Title);
            if (index == -1)
            {
                return header;
            }
            header.RemoveAt(index);
            return header;
        }
        /// <summary>
        /// 获得分隔符
        /// </summary>
        /// <param name="aPath"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static char GetSplitChar(string aPath)
        {
            // Any tab in the header line selects tab, even if the line also has commas. For
            // example, "a,b\tc" gives '\t'. An empty file gives a null header, and the exception
            // from Contains is caught, so the result falls back to ','.
            try
            {
                var encode = FileHelper.GetFileType(aPath);
                var header = "";
                using (var sr = new StreamReader(aPath, encode))
                {
                    header = sr.ReadLine();
                }

                if (header.Contains("\t"))
                {
                    return '\t';
                }

                return ',';
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                return ',';
            }
        }

        /// <summary>
        /// Matches the CsvHelper ReadingExceptionOccurred callback. It logs the failure and returns
        /// false, which tells CsvHelper not to throw for that record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ReadingExceptionCallback(ReadingExceptionOccurredArgs arg1)
        {
            AppLogger.Logger.Error(arg1);
            return false;
        }

        /// <summary>
        /// Imported words come first, then any exact words not already present. For example, import
        /// ["b","c"] with exact ["a","b"] gives ["b","c","a"] and a count of 3. If only one list
        /// deserializes, it is used as is. If neither does, the result is "[]" with a count of 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SumNegativeWords(string aExactSource, string aImportSource, out int aSumCount)
        {
            var exactNegative = MyJson.Deserialize<List<string>>(aExactSource);
            var iNegative = MyJson.Deserialize<List<string>>(aImportSource);
            var sumList = new List<string>();
            if (iNegative != null && exactNegative != null)
            {
                sumList = iNegative.Union(exactNegative).Distinct().ToList();
            }
            else if (iNegative != null || exactNegative != null)
            {
                sumList = iNegative ?? exactNegative;
            }
            aSumCount = sumList.Count;
            return MyJson.SerializeObject(sumList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<LocalStatusModel> GetErrorModels(List<ValidResult> aResult)
        {
            return ValidCommon.GetErrorModels(aResult);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLocalError(string aOriError, List<ValidResult> aResult, ImportPackageModel aModel)
        {
            // Errors for columns in the import package are replaced and errors for all other
            // columns are kept. For example, original [{Budget,E1},{Name,E2}] with package
            // {Budget} and result [{Budget,E3}] gives [{Name,E2},{Budget,E3}].
            var oriErrors = MyJson.Deserialize<List<LocalStatusModel>>(aOriError);


            foreach (var item in aModel.Package)
            {
                // Find removes only the first entry for each package column, so a column listed
                // twice in the original keeps its second entry.
                var exist = oriErrors.Find(a => a.ColumnName.Equals(item.Column.Name));
                if (exist != null)
                {
                    oriErrors.Remove(exist);
                }
            }

            // With no new results, the original errors are returned minus those for the package
            // columns, which clears errors on re-imported columns.
            if (aResult == null || aResult.Count == 0)
            {
                return MyJson.SerializeObject(oriErrors);
            }

            foreach (var item in aResult)
            {
                oriErrors.Add(new LocalStatusModel
                {
                    ColumnName = item.ColumnName,
                    ErrorCode = item.ErrorCode
                });
            }
            return MyJson.SerializeObject(oriErrors);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLocalError(string aOriError, ValidResult aError)
        {
            // A null error leaves the original string untouched, including a null or empty one.
            if (aError == null)
            {
                return aOriError;
            }
            var serError = MyJson.Deserialize(aOriError, new List<LocalStatusModel>());

            // Any existing entry for the same column is dropped and the new one is appended, so
            // the updated column moves to the end of the list.
            var exist = serError.Find(a => a.ColumnName.Equals(aError.ColumnName));
            if (exist != null)
            {
                serError.Remove(exist);
            }

            serError.Add(new LocalStatusModel
            {
                ColumnName = aError.ColumnName,
                ErrorCode = aError.ErrorCode
            });

            return MyJson.SerializeObject(serError);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLocalError(string aOriError, string aError)
        {
            // Both inputs empty gives "". Otherwise each entry in aError replaces the same-column
            // entry in the original and is appended at the end, in aError's order.
            if (string.IsNullOrEmpty(aOriError) && string.IsNullOrEmpty(aError))
            {
                return "";
            }
            var serOriError = MyJson.Deserialize(aOriError, new List<LocalStatusModel>());
            var serError = MyJson.Deserialize(aError, new List<LocalStatusModel>());


            foreach (var item in serError)
            {
                var exist = serOriError.Find(a => a.ColumnName.Equals(item.ColumnName));
                if (exist != null)
                {
                    serOriError.Remove(exist);
                }
                serOriError.Add(item);
            }
            return MyJson.SerializeObject(serOriError);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HttpCheck(ref string aUrl)
        {
            try
            {
                if (string.IsNullOrEmpty(aUrl) || aUrl.StartsWith("http://") || aUrl.StartsWith("https://"))
                {
                    return;
                }

                aUrl = "http://" + aUrl;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object CheckParameter(SqlColumn aColumn, object aValue, object aExistValue)
        {
            // Returns null when the imported value equals the existing one after both are
            // converted to the column's type; otherwise it returns the converted imported value.
            // Numeric conversions default to 0, so a blank import against an existing 0 counts as
            // unchanged and gives null.
            var type = aColumn.Column.Type;

            switch (type)
            {
                case DataType.Int16:
                    //判断是否需要更新
                    var sValue = MyConvert.ToShort(aValue, 0);
                    var sExist = MyConvert.ToShort(aExistValue, 0);
                    if (sValue == sExist)
                    {
                        return null;
                    }
                    return sValue;

                case DataType.Int32:
                    var iValue = MyConvert.ToInt(aValue, 0);
                    var iExist = MyConvert.ToInt(aExistValue, 0);
                    if (iValue == iExist)
                    {
                        return null;
                    }
                    return iValue;

                case DataType.UInt32:

                    // UInt32 columns are converted with ToInt, so the value returned for them is
                    // an int, not a uint.
                    var uValue = MyConvert.ToInt(aValue, 0);
                    var uExist = MyConvert.ToInt(aExistValue, 0);
                    if (uValue == uExist)
                    {
                        return null;
                    }
                    return uValue;

                case DataType.Float:

                    // Float and double values are compared exactly after conversion, so even a
                    // tiny rounding difference counts as a change.
                    var flValue = MyConvert.ToFloat(aValue, 0);
                    var flExist = MyConvert.ToFloat(aExistValue, 0);
                    if (flValue == flExist)
                    {
                        return null;
                    }
                    return flValue;

                case DataType.Decimal:

                    var fValue = MyConvert.ToDecimal(aValue, 0);
                    var fExist = MyConvert.ToDecimal(aExistValue, 0);
                    if (fValue == fExist)
                    {
                        return null;
                    }
                    return fValue;

                case DataType.Double:

                    var dValue = MyConvert.ToDouble(aValue, 0);
                    var dExist = MyConvert.ToDouble(aExistValue, 0);
                    if (dValue == dExist)
                    {
                        return null;
                    }
                    return dValue;

                default:
                    var svValue = MyConvert.ToString(aValue);
                    var evValue = MyConvert.ToString(aExistValue);
                    if (svValue == null && evValue == null)
                    {
                        return null;
                    }
                    // When the import has no value but the row does, the existing value is
                    // returned instead of null. The caller then writes the existing text back
                    // rather than skipping the column.
                    if (svValue == null && evValue != null)
                    {
                        return evValue;
                    }

                    if (svValue.Equals(evValue))
                    {
                        return null;
                    }
                    return svValue;
            }
        }
        /// <summary>
        /// 把当前本地错误与原始错误结合
        /// </summary>
        /// <param name="aOriSource"></param>
        /// <param name="aCurrentSource"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertLocalErrors(string aOriSource, List<ValidResult> aCurrentSource)
        {
            try
            {
                // When the original is empty, the result is the current errors serialized. With no
                // current errors, the original comes back, with null turned into "" and "" or "[]"
                // kept as given.
                if (FullEmpty.Contains(aOriSource))
                {
                    if (aCurrentSource != null && aCurrentSource.Count > 0)
                    {
                        return MyJson.SerializeObject(ValidCommon.GetErrorModels(aCurrentSource));
                    }
                    return aOriSource == null ? "" : aOriSource;
                }

                // No new errors means the stored errors are kept unchanged.
                if (aCurrentSource == null || aCurrentSource.Count == 0)
                {
                    return aOriSource;
                }

                var models = MyJson.Deserialize<List<LocalStatusModel>>(aOriSource);
                if (models == null)
                {
                    models = new List<LocalStatusModel>();
                }
                foreach (var item in aCurrentSource)
                {
                    // Results without a column name are skipped, because merging works by column
                    // name.
                    if (item.ColumnName == null)
                    {
                        continue;
                    }
                    // For example, original [{A,1},{B,2}] with current [{A,3},{C,4}] gives
                    // [{A,3},{B,2},{C,4}]. A is replaced where it stood, and C is appended.
                    var exist = models.Find(a => a.ColumnName.Equals(item.ColumnName));
                    if (exist == null)
                    {
                        models.Add(new LocalStatusModel
                        {
                            ColumnName = item.ColumnName,
                            ErrorCode = item.ErrorCode
                        });
                        continue;
                    }

                    // The new entry is inserted directly after the old one before the old one is
                    // removed, so the column keeps its position in the list.
                    var index = models.IndexOf(exist);
                    models.Insert(index + 1, new LocalStatusModel
                    {
                        ColumnName = item.ColumnName,
                        ErrorCode = item.ErrorCode
                    });
                    models.Remove(exist);
                }

                return MyJson.SerializeObject(models);
            }
            catch (Exception ex)
            {
                // On any failure, such as original text that is not valid JSON, the stored errors
                // are dropped and only the current errors are returned.
                AppLogger.Logger.Error(Resources.ConvertLocalColumnError, ex);
                return MyJson.SerializeObject(ValidCommon.GetErrorModels(aCurrentSource));
            }
        }

        /// <summary>
        /// 是否是相同的错误
        /// </summary>
        /// <param name="aOriSource"></param>
        /// <param name="aCurrentSource"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckErrors(string aOriSource, string aCurrentSource)
        {
            // Any two empty forms count as equal, so null and "[]" are the same. Otherwise the
            // strings must match exactly, so the same errors listed in a different order count as
            // different.
            if (FullEmpty.Contains(aOriSource) && FullEmpty.Contains(aCurrentSource))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(aOriSource) && aOriSource.Equals(aCurrentSource))
            {
                return true;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ConvertMatchType(int value)
        {
            // An sgType of -1 marks a match type as stopped.
            var types = MatchTypeManager.AllMatchTypes;

            //如果不是已停投的，直接返回类型
            if (types.Find(a => a.type == value).sgType != -1)
            {
                return value;
            }

            //停投则返回广泛词类型
            return types.Find(a => a.desc.Equals("广泛匹配")).type;
        }

        /// <summary>
        /// 头部如果是空TAB，则会导致在市场名的检索中忽略掉。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string HeadIsEmpty(string data)
        {
            // Only one leading tab is removed. For example, "\t\tx" becomes "\tx".
            if (!string.IsNullOrEmpty(data) && data.StartsWith("\t"))
            {
                return data.Remove(0, 1);
            }
            return data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetAddPerUrl(string aOriUrl, string aPara)
        {
            try
            {
                // An empty link or a bare "#" gives an empty string, and the {clk_url} placeholder
                // is removed before any other step.
                if (string.IsNullOrEmpty(aOriUrl) || aOriUrl.Equals("#"))
                {
                    return "";
                }
                aOriUrl = aOriUrl.Replace("{clk_url}", "");
                if (string.IsNullOrEmpty(aOriUrl))
                {
                    return aOriUrl;
                }
                var result = "";
                var url = aOriUrl;

                //url=http://www.example.com#/page 时，#/ 之后的部分单独保留，最后拼回
                var end = string.Empty;
                // Only a fragment starting with "#/" is split off. A plain "#anchor" stays inside
                // url and is treated as part of the path or query.
                if (url.Contains("#/"))
                {
                    var pin = url.IndexOf("#/");
                    end = url.Substring(pin);
                    url = url.Substring(0, pin);
                }

                // The query starts at the first '?', or at the first '&' if there is no '?'.
                var index = url.IndexOf("?");
                if (index == -1)
                {
                    index = url.IndexOf("&");
                }

                if (index == -1)
                {
                    #region 域名
                    if (IsDomain(url) && !url.EndsWith("/"))
                    {
                        url += "/";
                    }

                    result = url + "?" + aPara;

                    //url=http://www.example.com#/page => result http://www.example.com/?globalid_298=1#/page最后面的参数位置应该放在#之前
                    if (!string.IsNullOrEmpty(end))
                        result += end;

                    return result;
                    #endregion
                }

                var first = url.Substring(index + 1);//探寻一下后面

                if (string.IsNullOrEmpty(first))
                {
                    result = url + aPara;

                    if (!string.IsNullOrEmpty(end))
                        result += end;

                    return result;
                }

                var last = url.Substring(0, index);

                if (!last.EndsWith("/") && IsDomain(last))
                {
                    last += "/";
                }

                last += "?";

                var objs = first.Split('&');
                var tmp = string.Empty;
                for (var ii = 0; ii < objs.Length; ii++)
                {
                    if (!objs[ii].StartsWith("globalid_") && !string.IsNullOrEmpty(objs[ii]))
                    {
                        tmp += objs[ii];
                        tmp += "&";
                    }
                }
                
                if (tmp.Length > 0)
                {
                    var nLen = tmp.Length - 1;
                    tmp = tmp.Substring(0, nLen);
                }


                if (string.IsNullOrEmpty(tmp))
                {
                    result = last + aPara;
                    if (!string.IsNullOrEmpty(end))
                        result += end;

                    return result;
                }

                tmp = aPara + "&" + tmp;

                result = last + tmp;

                if (!string.IsNullOrEmpty(end))
                {
                    result += end;
                }

                return result;
            }
            catch (Exception ex)
            {
                // On failure, the link is returned with only the {clk_url} placeholder removed, if
                // that step was reached.
                AppLogger.Logger.Error("GetAddPerLink", ex);
                return aOriUrl;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDelNewUrl(string aOriUrl)
        {
            try
            {
                // A null link makes Replace throw, and the catch below turns that into an empty
                // string.
                aOriUrl = aOriUrl.Replace("{clk_url}", "");
                var result = "";
                var url = aOriUrl;
                if (string.IsNullOrEmpty(url))
                {
                    return result;
                }

                //url=http://www.example.com#/page 时，#/ 之后的部分单独保留，最后拼回
                var end = string.Empty;
                if (url.Contains("#/"))
                {
                    var pin = url.IndexOf("#/");
                    end = url.Substring(pin);
                    url = url.Substring(0, pin);
                }

                var index = url.IndexOf("?");
                if (index == -1)
                {
                    index = url.IndexOf("&");
                }
                if (index == -1)
                {
                    if (url.EndsWith("/"))
                    {
                        var fr = url.Length - 1;
                        url = url.Substring(0, fr);
                    }

                    result = url;

                    if (!string.IsNullOrEmpty(end))
                        result += end;

                    return result;
                }

                var last = url.Substring(0, index);//探寻一下后面

                // The slash before the query is trimmed first and put back only when other
                // parameters remain and IsDomain matches.
                if (last.EndsWith("/"))
                {
                    var fr = last.Length - 1;
                    last = last.Substring(0, fr);
                }


                var first = url.Substring(index + 1);

                var objs = first.Split('&');
                var tmp = string.Empty;
                for (var ii = 0; ii < objs.Length; ii++)
                {
                    if (!objs[ii].StartsWith("globalid_") && !string.IsNullOrEmpty(objs[ii]))
                    {
                        tmp += objs[ii];
                        tmp += "&";
                    }
                }

                if (tmp.Length > 0)
                {
                    var nLen = tmp.Length - 1;
                    tmp = tmp.Substring(0, nLen);
                }


                if (string.IsNullOrEmpty(tmp))
                {
                    result = last;
                    if (!string.IsNullOrEmpty(end))
                        result += end;
                    return result;
                }

                if (!last.EndsWith("/") && IsDomain(last))
                {
                    last += "/";
                }

                result = last + "?" + tmp;

                if (!string.IsNullOrEmpty(end))
                    result += end;

                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("DeleteNotRightParameters", ex);
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsDomain(string aUrl)
        {
            // A match is a plain suffix test against each entry of DefaultValueConfig.Domains. A
            // null URL or a failing lookup is logged and reported as not a domain.
            try
            {
                foreach (var item in DefaultValueConfig.Domains)
                {
                    if (aUrl.EndsWith(item))
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("IsDomain", ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ParameterArray GetParameter(Dictionary<Column, object> aDic)
        {
            // Each key and value is added in the dictionary's enumeration order, with no
            // comparison against existing data.
            var para = new ParameterArray();

            foreach (var item in aDic.Keys)
            {
                BTag.AddPara(item, aDic[item], ref para);
            }

            return para;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ParameterArray GetUpdateParameter(Dictionary<Column, object> aImportModel, Column aLocalStatus,
            ImportPackageModel aModel, DataReaderItem aExist)
        {
            var para = new ParameterArray();

            // The existing row must hold an int DeliveryMode, because unboxing with this cast
            // fails on null or on any other boxed type.
            var mode = (int)aExist[GroupEditor.DeliveryMode];

            foreach (var item in aModel.Package)
            {
                //投放方式为1时，不更新计划时段
                if (mode == 1)
                {
                    if (item.Column.Column.Name.Equals(PlanEditor.Schedule.Name))
                    {
                        continue;
                    }
                }
                object importValue;
                // A column missing from the import model leaves importValue null, so
                // CheckParameter compares it as 0 for numeric columns and as null for text.
                aImportModel.TryGetValue(item.Column.Column, out importValue);
                var needUpdateValue = CheckParameter(item.Column, importValue, aExist[item.Column]);
                if (needUpdateValue != null)
                {
                    BTag.AddPara(item.Column.Column, needUpdateValue, ref para);
                }
            }

            // The local-status column is always compared, even when it is not in the package, and
            // the dictionary indexer throws if the import model lacks it.
            var sEditorValue = CheckParameter(aLocalStatus, aImportModel[aLocalStatus], aExist[aLocalStatus]);
            if (sEditorValue != null)
            {
                BTag.AddPara(aLocalStatus, sEditorValue, ref para);
            }

            return para;

        }
    }
}
