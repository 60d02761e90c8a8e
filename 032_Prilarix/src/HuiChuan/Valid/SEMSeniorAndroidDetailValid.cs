/*
 * Checks values submitted for an Android app-detail record, one column at a time, and collects the
 * failures as JSON lists of column name and error code. ValidColumn matches the column name,
 * ignoring case, against the editor's column definitions and applies that column's rules:
 * required-value, length-range, URL-header and domain checks from ValidCommon. The two
 * ValidColumns overloads run it over a whole dictionary and return an empty string when nothing
 * fails. RemoveAppError and AppError then strip the errors of seven app columns from such a list,
 * and AppError appends a second list in their place.
 */
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Diagnostics;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// Stateless set of static validators; every method works only on its arguments and the shared
    /// ValidCommon helpers.
    /// </summary>
    public class SEMSeniorAndroidDetailValid
    {
        /// <summary>
        /// Returns null when the value passes, when the column matches no branch, or when any
        /// exception is thrown; otherwise returns the first failing check's result. Within a branch
        /// the checks run in a fixed order, so a value failing several rules reports only the
        /// earliest.
        /// </summary>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            try
            {
                // Names are compared after ToLower on both sides, so a column named in any letter
                // case reaches the same branch.
                if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Appname.Name.ToLower()))
                {
                    //标题通配符必要性校验，以下为错误信息
                    string title = MyConvert.ToString(aValue);
                    // An empty title stops here with 9012011, before either wildcard check runs.
                    if (ValidCommon.IsNullOrEmpty(title))
                    {
                        return ValidCommon.GetValidCommon(9012011, aColumn.Name);
                    }
                    // A checker's result stops validation only when it is non-null and has IsError
                    // set; any other result lets the title go on.
                    ValidResult tempTitleWildValidException = ValidCommon.TitleWildValid(title, aColumn.Name);
                    if (tempTitleWildValidException != null && tempTitleWildValidException.IsError)
                    {
                        return tempTitleWildValidException;
                    }
                    ValidResult tempTitleRegionWildValidException = ValidCommon.TitleRegionWildValid(title, aColumn.Name);
                    if (tempTitleRegionWildValidException != null && tempTitleRegionWildValidException.IsError)
                    {
                        return tempTitleRegionWildValidException;
                    }
                    //标题长度校验
                    int titleLength = ValidCommon.GetLength(ValidCommon.GetPunctuationString(
                        ValidCommon.GetStringExcludeBrackets(ValidCommon.GetStringExcludeRegion(title))));
                    // The length is measured after region markers, bracketed parts and punctuation
                    // have been processed by the nested helpers, and must fall in 16 to 32
                    // inclusive in whatever unit GetLength measures. A processed length of 15 or
                    // 33 returns 909000, while 16 and 32 pass.
                    if (!(titleLength <= 32 && titleLength >= 16))
                    {
                        return ValidCommon.GetValidCommon(909000, aColumn.Name);
                    }
                    return null;
                }
                else if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Apppic.Name.ToLower()))
                {
                    string picUrl = MyConvert.ToString(aValue);
                    if (ValidCommon.IsNullOrEmpty(picUrl))
                    {
                        return ValidCommon.GetValidCommon(9020009, aColumn.Name);
                    }
                    if (ValidCommon.GetLength(picUrl) > 36 )
                    {
                        return ValidCommon.GetValidCommon(909002, aColumn.Name);
                    }
                    if (picUrl.ToLower().StartsWith("http://") || picUrl.ToLower().StartsWith("https://"))
                    {
                        return ValidCommon.GetValidCommon(9020024, aColumn.Name);
                    }
                    // aAccID must have a value here. Without one, reading Value throws and the
                    // catch below turns that into a null, passing result. The picture check passes
                    // true to DomainValid, and the download URL check passes false.
                    if (!ValidCommon.DomainValid(aAccID.Value, picUrl, true))
                    {
                        return ValidCommon.GetValidCommon(9020019, aColumn.Name);
                    }
                    return null;
                }
                else if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Appdownloadurl.Name.ToLower()))
                {
                    // Unlike the picture, the download URL must carry an HTTP header accepted by
                    // CheckURLHttpHeader, and it may be up to 1024 long.
                    string downUrl = MyConvert.ToString(aValue);
                    if (ValidCommon.IsNullOrEmpty(downUrl))
                    {
                        return ValidCommon.GetValidCommon(9020010, aColumn.Name);
                    }
                    if (ValidCommon.GetLength(downUrl) > 1024 )
                    {
                        return ValidCommon.GetValidCommon(909003, aColumn.Name);
                    }
                    if (!ValidCommon.CheckURLHttpHeader(downUrl))
                    {
                        return ValidCommon.GetValidCommon(9020007, aColumn.Name);
                    }
                    if (!ValidCommon.DomainValid(aAccID.Value, downUrl, false))
                    {
                        return ValidCommon.GetValidCommon(9020020, aColumn.Name);
                    }
                    return null;
                }
                else if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Appversionname.Name.ToLower()))
                {
                    // Version name and update date are only checked for presence; any non-empty
                    // text passes.
                    if (ValidCommon.IsNullOrEmpty(MyConvert.ToString(aValue)))
                    {
                        return ValidCommon.GetValidCommon(909371, aColumn.Name);
                    }
                    return null;
                }
                else if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Appsize.Name.ToLower()))
                {
                    // The size text passes only with a length from 16 to 50 inclusive. An empty
                    // value returns 909372, and any other length returns 909373.
                    string ff = MyConvert.ToString(aValue);
                    if (ValidCommon.IsNullOrEmpty(ff))
                    {
                        return ValidCommon.GetValidCommon(909372, aColumn.Name);
                    }
                    int temptl = ValidCommon.GetLength(ff);
                    if (temptl <= 50 && temptl >= 16)
                    {
                        return null;
                    }
                    return ValidCommon.GetValidCommon(909373, aColumn.Name);
                }
                else if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Appdeveloper.Name.ToLower()))
                {
                    // Developer and privacy share the same 1 to 10 range but report different
                    // codes. Because the empty case is caught first, the lower bound of 1 never
                    // triggers.
                    string desc1 = MyConvert.ToString(aValue);
                    if (ValidCommon.IsNullOrEmpty(desc1))
                    {
                        return ValidCommon.GetValidCommon(909374, aColumn.Name);
                    }
                    int templ = ValidCommon.GetLength(desc1);
                    if (templ <= 10 && templ >= 1)
                    {
                        return null;
                    }
                    return ValidCommon.GetValidCommon(909375, aColumn.Name);

                }
                else if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Appprivacy.Name.ToLower()))
                {
                    // Same rule as the developer column, with codes 909376 for empty and 909377
                    // for out of range.
                    string desc1 = MyConvert.ToString(aValue);
                    if (ValidCommon.IsNullOrEmpty(desc1))
                    {
                        return ValidCommon.GetValidCommon(909376, aColumn.Name);
                    }
                    int templ = ValidCommon.GetLength(desc1);
                    if (templ <= 10 && templ >= 1)
                    {
                        return null;
                    }
                    return ValidCommon.GetValidCommon(909377, aColumn.Name);
                }
                else if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Apppermission.Name.ToLower()))
                {
                    // Permission text must be 16 to 96 long. For example, a length of 97 returns
                    // 909379.
                    string ff = MyConvert.ToString(aValue);
                    if (ValidCommon.IsNullOrEmpty(ff))
                    {
                        return ValidCommon.GetValidCommon(909378, aColumn.Name);
                    }
                    int temptl = ValidCommon.GetLength(ff);
                    if (temptl <= 96 && temptl >= 16)
                    {
                        return null;
                    }
                    return ValidCommon.GetValidCommon(909379, aColumn.Name);
                }
                else if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Applanguage.Name.ToLower()))
                {
                    // Language text must be 1 to 24 long.
                    string ff = MyConvert.ToString(aValue);
                    if (ValidCommon.IsNullOrEmpty(ff))
                    {
                        return ValidCommon.GetValidCommon(909380, aColumn.Name);
                    }
                    int temptl = ValidCommon.GetLength(ff);
                    if (temptl <= 24 && temptl >= 1)
                    {
                        return null;
                    }
                    return ValidCommon.GetValidCommon(909381, aColumn.Name);
                }
                else if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Appupdatedate.Name.ToLower()))
                {
                    if (ValidCommon.IsNullOrEmpty(MyConvert.ToString(aValue)))
                    {
                        return ValidCommon.GetValidCommon(909382, aColumn.Name);
                    }
                    return null;
                }
                else if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Appsrouce.Name.ToLower()))
                {
                    // The source value must be non-empty and pass CheckURLHttpHeader; its length
                    // is not limited here.
                    string desc1 = MyConvert.ToString(aValue);
                    if (ValidCommon.IsNullOrEmpty(desc1))
                    {
                        return ValidCommon.GetValidCommon(909383, aColumn.Name);
                    }
                    if (!ValidCommon.CheckURLHttpHeader(desc1))
                    {
                        return ValidCommon.GetValidCommon(909384, aColumn.Name);
                    }
                    return null;
                }
                else if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Appmd5.Name.ToLower()))
                {
                    // The MD5 and SHA-256 columns apply identical checks and return the same
                    // codes, 909385 and 909386. An error list therefore tells them apart only by
                    // ColumnName.
                    string templ = MyConvert.ToString(aValue);
                    if (ValidCommon.IsNullOrEmpty(templ))
                    {
                        return ValidCommon.GetValidCommon(909385, aColumn.Name);
                    }
                    int m = ValidCommon.GetLength(templ);
                    if (m <= 255 && m >= 1)
                    {
                        return null;
                    }
                    return ValidCommon.GetValidCommon(909386, aColumn.Name);
                }
                else if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Appsha256.Name.ToLower()))
                {
                    string templ = MyConvert.ToString(aValue);
                    if (ValidCommon.IsNullOrEmpty(templ))
                    {
                        return ValidCommon.GetValidCommon(909385, aColumn.Name);
                    }
                    int m = ValidCommon.GetLength(templ);
                    if (m <= 255 && m >= 1)
                    {
                        return null;
                    }
                    return ValidCommon.GetValidCommon(909386, aColumn.Name);
                }
                else if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Appclickurl.Name.ToLower()))
                {
                    // The click URL and permission URL follow the same pattern as the source
                    // column, each with its own pair of codes.
                    string desc1 = MyConvert.ToString(aValue);
                    if (ValidCommon.IsNullOrEmpty(desc1))
                    {
                        return ValidCommon.GetValidCommon(909387, aColumn.Name);
                    }
                    if (!ValidCommon.CheckURLHttpHeader(desc1))
                    {
                        return ValidCommon.GetValidCommon(909388, aColumn.Name);
                    }
                    return null;
                }
                else if (aColumn.Name.ToLower().Equals(SEMSeniorAndroidDetailEditor.Apppermissionurl.Name.ToLower()))
                {
                    string desc1 = MyConvert.ToString(aValue);
                    if (ValidCommon.IsNullOrEmpty(desc1))
                    {
                        return ValidCommon.GetValidCommon(909389, aColumn.Name);
                    }
                    if (!ValidCommon.CheckURLHttpHeader(desc1))
                    {
                        return ValidCommon.GetValidCommon(909390, aColumn.Name);
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Logs with an empty message and then reports no error, so a failure inside any
                // helper lets the value pass.
                AppLogger.Logger.Error("", ex);
                return null;
            }
            // Reached when the column name matches none of the branches above; such columns are
            // never rejected.
            return null;
        }

        /// <summary>
        /// Works on SQL-column keys by validating each key's underlying Column. The result is an
        /// empty string when every value passes, or a JSON array with one ColumnName and ErrorCode
        /// entry per failing column, in dictionary enumeration order.
        /// </summary>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
        {
            //错误结果
            List<LocalStatusModel> _LocalErrors = new List<LocalStatusModel>();
            //循环验证方法
            foreach (KeyValuePair<SqlColumn, object> mm in aDic)
            {
                // aAccID is always passed here, so the picture and download URL branches receive
                // an account value.
                ValidResult sValidResult = ValidColumn(mm.Key.Column, mm.Value, aAccID);
                //判断是否是错误
                if (sValidResult != null)
                {
                    // Only the column name and code are kept; the rest of the ValidResult is
                    // dropped.
                    _LocalErrors.Add(new LocalStatusModel
                    {
                        ColumnName = sValidResult.ColumnName,
                        ErrorCode = sValidResult.ErrorCode
                    });
                }
            }
            //判断是否有错
            if (_LocalErrors.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(_LocalErrors);
        }

        /// <summary>
        /// Same as the SqlColumn overload but keyed directly by Column; the two must be kept in
        /// step when rules change.
        /// </summary>
        public static string ValidColumns(Dictionary<Column, object> aDic, long aAccID)
        {
            //错误结果
            List<LocalStatusModel> _LocalErrors = new List<LocalStatusModel>();
            //循环验证方法
            foreach (KeyValuePair<Column, object> mm in aDic)
            {
                ValidResult sValidResult = ValidColumn(mm.Key, mm.Value, aAccID);
                //判断是否是错误
                if (sValidResult != null)
                {
                    _LocalErrors.Add(new LocalStatusModel
                    {
                        ColumnName = sValidResult.ColumnName,
                        ErrorCode = sValidResult.ErrorCode
                    });
                }
            }
            //判断是否有错
            if (_LocalErrors.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(_LocalErrors);
        }

        /// <summary>
        /// Removes, in place, every error whose ColumnName exactly equals one of seven app column
        /// names. Unlike ValidColumn this comparison is case-sensitive. Errors for the size,
        /// language, update date, source, hash and click and permission URL columns stay. Returns
        /// "" when nothing remains, otherwise the remaining list as JSON.
        /// </summary>
        public static string RemoveAppError(List<LocalStatusModel> _LocalErrors)
        {
            // A null or empty list returns "" before any removal is attempted.
            if (_LocalErrors == null || _LocalErrors.Count == 0)
            {
                return "";
            }

            _LocalErrors.RemoveAll(e => e.ColumnName == SEMSeniorAndroidDetailEditor.Appname.Name);
            _LocalErrors.RemoveAll(e => e.ColumnName == SEMSeniorAndroidDetailEditor.Apppic.Name);
            _LocalErrors.RemoveAll(e => e.ColumnName == SEMSeniorAndroidDetailEditor.Appdownloadurl.Name);
            _LocalErrors.RemoveAll(e => e.ColumnName == SEMSeniorAndroidDetailEditor.Appversionname.Name);
            _LocalErrors.RemoveAll(e => e.ColumnName == SEMSeniorAndroidDetailEditor.Appdeveloper.Name);
            _LocalErrors.RemoveAll(e => e.ColumnName == SEMSeniorAndroidDetailEditor.Appprivacy.Name);
            _LocalErrors.RemoveAll(e => e.ColumnName == SEMSeniorAndroidDetailEditor.Apppermission.Name);
         
            //判断是否有错
            if (_LocalErrors == null || _LocalErrors.Count == 0)
            {
                // Also reached when every error belonged to one of the seven removed columns.
                return "";
            }
            return MyJson.SerializeObject(_LocalErrors);
        }

        /// <summary>
        /// Replaces the app-column errors of the first list with the entries of the second. For
        /// example, first [Appname:909000, Appsize:909373] and second [Apppic:9020009] yield
        /// [Appsize:909373, Apppic:9020009].
        /// </summary>
        public static string AppError(string _LocalErrors, string _AppError)
        {
            // Both arguments are JSON in the shape ValidColumns returns. A null first list is
            // treated as empty, so the errors of the second list are still returned.
            List<LocalStatusModel> _li_LocalErrors1 = MyJson.Deserialize<List<LocalStatusModel>>(_LocalErrors);
            // A null second list adds nothing, so the result is just the filtered first list.
            List<LocalStatusModel> _li_LocalErrors2 = MyJson.Deserialize<List<LocalStatusModel>>(_AppError);
            if (_li_LocalErrors1 == null)
            {
                _li_LocalErrors1 = new List<LocalStatusModel>();
            }

            // These are the same seven names and exact comparison that RemoveAppError uses;
            // editing one list without the other makes the two methods disagree.
            _li_LocalErrors1.RemoveAll(e => e.ColumnName == SEMSeniorAndroidDetailEditor.Appname.Name);
            _li_LocalErrors1.RemoveAll(e => e.ColumnName == SEMSeniorAndroidDetailEditor.Apppic.Name);
            _li_LocalErrors1.RemoveAll(e => e.ColumnName == SEMSeniorAndroidDetailEditor.Appdownloadurl.Name);
            _li_LocalErrors1.RemoveAll(e => e.ColumnName == SEMSeniorAndroidDetailEditor.Appversionname.Name);
            _li_LocalErrors1.RemoveAll(e => e.ColumnName == SEMSeniorAndroidDetailEditor.Appdeveloper.Name);
            _li_LocalErrors1.RemoveAll(e => e.ColumnName == SEMSeniorAndroidDetailEditor.Appprivacy.Name);
            _li_LocalErrors1.RemoveAll(e => e.ColumnName == SEMSeniorAndroidDetailEditor.Apppermission.Name);

            // The second list is appended whole, without filtering or checking for duplicates, so
            // it may bring back errors for the columns removed above.
            if (_li_LocalErrors2 != null)
            {
                foreach (LocalStatusModel i in _li_LocalErrors2)
                {
                    // Each entry is added as a fresh LocalStatusModel holding only ColumnName and
                    // ErrorCode.
                    LocalStatusModel _LocalStatusModel = new LocalStatusModel
                    {
                        ColumnName = i.ColumnName,
                        ErrorCode = i.ErrorCode
                    };
                    _li_LocalErrors1.Add(_LocalStatusModel);
                }
            }
            //判断是否有错
            if (_li_LocalErrors1 == null || _li_LocalErrors1.Count == 0)
            {
                return "";
            }
            // Serialised in list order: the surviving first-list errors come first, then the
            // appended ones.
            return MyJson.SerializeObject(_li_LocalErrors1);
        }


    }
}
