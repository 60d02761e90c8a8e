/*
 * Checks the values of app-related fields (name, icon, download address, version, developer,
 * privacy, permissions, features, features link, description) against per-column rules and reports
 * failures as error codes. ValidColumn handles one field and returns null on success or a
 * ValidResult built by ValidCommon.GetValidCommon. The two ValidColumns overloads run it over a
 * dictionary of columns and serialize the failures to a JSON list. RemoveAppError and AppError
 * then drop local failures for seven app columns; AppError also appends failures taken from a
 * second JSON list. All members are static and share no state, so the calls can happen in any
 * order.
 */
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using log4net;
using Diagnostics;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>通用SEM非搜索语法（高级）——Android编辑检查类</summary>
    public class SEMSeniorAndroidValid
    {
        #region 单一字段验证
        /// <summary>单一字段验证</summary>
        /// <param name="aColumn">表字段</param>
        /// <param name="aValue">字段的值</param>
        /// <param name="aAccID">账户ID</param>
        /// <returns>验证结果 null：通过  非null：验证失败原因</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // A null result means the field passed; every branch below either leaves it null or
            // sets it to the first rule that failed, so at most one error is reported per field.
            ValidResult result;
            try
            {
                //默认验证通过
                result = null;
                // A null value becomes an empty string, so it fails the emptiness check of each
                // known column instead of throwing.
                string _sValue = "";
                if (aValue != null)
                {
                    _sValue = aValue.ToString();
                }
                // The switch runs on a lowercased copy, so "AppName" and "appname" hit the same
                // case. Error results still carry the original spelling, which RemoveAppError and
                // AppError later compare exactly.
                string _sColName = aColumn.Name, _sName = _sColName.ToLower();

                switch (_sName)
                {
                    case "appname":
                        // Every known column first rejects empty input with its own code before
                        // running any length or format rule.
                        if (ValidCommon.IsNullOrEmpty(_sValue))
                        {
                            result = ValidCommon.GetValidCommon(919460, _sColName);
                            break;
                        }
                        else
                        {
                            string Titletext = _sValue;

                            // Wildcard checks run on the raw text, before the region and bracket
                            // parts are stripped away for the length count.
                            ValidResult irrelevantWild = ValidCommon.TitleWildValid(Titletext, _sColName);            //通配符非法字符
                            if (irrelevantWild != null && irrelevantWild.IsError)
                            {
                                result = irrelevantWild;
                                break;
                            }

                            ValidResult rexRelevantWild = ValidCommon.TitleRegionWildValid(Titletext, _sColName);      //特定通配符非法使用
                            if (rexRelevantWild != null && rexRelevantWild.IsError)
                            {
                                result = rexRelevantWild;
                                break;
                            }
                            // The length limit applies only to what remains after removing region
                            // markup, brackets and punctuation, so decoration does not count
                            // toward the 16 to 32 range.
                            Titletext = ValidCommon.GetStringExcludeRegion(Titletext);                                      //获取完整字符
                            Titletext = ValidCommon.GetStringExcludeBrackets(Titletext);                                //去掉括号欠规范验证
                            Titletext = ValidCommon.GetPunctuationString(Titletext);                                    //去掉符号
                            int iLgth = ValidCommon.GetLength(Titletext);
                            // Both bounds are inclusive: a counted length of 16 or 32 passes,
                            // while 15 or 33 returns 9194601.
                            if (iLgth > 32 || iLgth < 16)
                            {
                                result = ValidCommon.GetValidCommon(9194601, _sColName);
                                break;
                            }
                            result = null;
                        }
                        break;
                    case "apppic":
                        if (ValidCommon.IsNullOrEmpty(_sValue))
                        {
                            result = ValidCommon.GetValidCommon(919461, _sColName);
                            break;
                        }
                        else
                        {
                            int iLgth = ValidCommon.GetLength(_sValue);
                            // The icon value is measured as given, with no stripping, and must be
                            // 16 to 50 long; for example a length of 51 returns 9194611.
                            if (iLgth > 50 || iLgth < 16)
                            {
                                result = ValidCommon.GetValidCommon(9194611, _sColName);
                                break;
                            }
                            result = null;
                        }
                        break;
                    case "appdownloadurl":
                        // 判断字段是否为空
                        if (ValidCommon.IsNullOrEmpty(_sValue))
                        {
                            result = ValidCommon.GetValidCommon(9020009, _sColName);
                            break;
                        }

                        if (_sValue.ToLower().StartsWith("https://") || _sValue.ToLower().StartsWith("http://"))
                        {
                            result = ValidCommon.GetValidCommon(9020024, _sColName);
                            break;
                        }

                        // 域名验证
                        if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), _sValue, true))
                        {
                            result = ValidCommon.GetValidCommon(9020019, _sColName);
                            break;
                        }
                        result = null;
                        break;

                    case "appversionname":
                        // 判断字段是否为空
                        if (ValidCommon.IsNullOrEmpty(_sValue))
                        {
                            result = ValidCommon.GetValidCommon(9020010, _sColName);
                            break;
                        }

                        // 判断字符串是否超出固定长度
                        if (ValidCommon.GetLength(_sValue) > 1024)
                        {
                            result = ValidCommon.GetValidCommon(9020011, _sColName);
                            break;
                        }

                        // 检查url是否合法
                        if (!ValidCommon.CheckURLHttpHeader(_sValue))
                        {
                            result = ValidCommon.GetValidCommon(9020007, _sColName);
                            break;
                        }

                        // 域名验证
                        if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), _sValue, false))
                        {
                            result = ValidCommon.GetValidCommon(9020020, _sColName);
                            break;
                        }
                        result = null;
                        break;

                    case "appdeveloper":
                        if (ValidCommon.IsNullOrEmpty(_sValue))
                        {
                            result = ValidCommon.GetValidCommon(919462, _sColName);
                            break;
                        }
                        else
                        {
                            int iLgth = ValidCommon.GetLength(_sValue);
                            // The developer value must be 1 to 24 long, as counted by
                            // ValidCommon.GetLength.
                            if (iLgth > 24 || iLgth < 1)
                            {
                                result = ValidCommon.GetValidCommon(9194621, _sColName);
                                break;
                            }
                            result = null;
                        }
                        break;
                    case "appprivacy":
                        // Only emptiness is checked for the privacy column; any non-empty text
                        // passes.
                        if (ValidCommon.IsNullOrEmpty(_sValue))
                        {
                            result = ValidCommon.GetValidCommon(919463, _sColName);
                            break;
                        }
                        result = null;
                        break;

                    case "apppermission":
                        if (ValidCommon.IsNullOrEmpty(_sValue))
                        {
                            result = ValidCommon.GetValidCommon(919465, _sColName);
                            break;
                        }
                        else
                        {
                            int iLgth = ValidCommon.GetLength(_sValue);
                            // Permission text is limited to 1 to 255 by the same length count.
                            if (iLgth > 255 || iLgth < 1)
                            {
                                result = ValidCommon.GetValidCommon(9194651, _sColName);
                                break;
                            }
                            result = null;
                        }
                        break;
                    case "adfeatures":
                        if (ValidCommon.IsNullOrEmpty(_sValue))
                        {
                            result = ValidCommon.GetValidCommon(919466, _sColName);
                            break;
                        }
                        else
                        {
                            int iLgth = ValidCommon.GetLength(_sValue);
                            // Same 1 to 255 range as the permission column, with its own error
                            // codes.
                            if (iLgth > 255 || iLgth < 1)
                            {
                                result = ValidCommon.GetValidCommon(9194661, _sColName);
                                break;
                            }
                            result = null;
                        }
                        break;
                    case "adfeaturesurl":
                        if (ValidCommon.IsNullOrEmpty(_sValue))
                        {
                            result = ValidCommon.GetValidCommon(919467, _sColName);
                            break;
                        }

                        // 检查url是否合法
                        if (!ValidCommon.CheckURLHttpHeader(_sValue))
                        {
                            result = ValidCommon.GetValidCommon(9194671, _sColName);
                            break;
                        }
                        result = null;
                        break;
                    case "desc1":
                        if (ValidCommon.IsNullOrEmpty(_sValue))
                        {
                            result = ValidCommon.GetValidCommon(919468, _sColName);
                            break;
                        }

                        // 检查url是否合法
                        if (!ValidCommon.CheckURLHttpHeader(_sValue))
                        {
                            result = ValidCommon.GetValidCommon(9194681, _sColName);
                            break;
                        }
                        result = null;
                        break;
                    default:
                        // Columns not named above are not checked and always pass.
                        result = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a null aColumn, is logged and the field is treated as
                // passed, because result is reset to null.
                AppLogger.Logger.Error("ValidColumn", ex);
                result = null;
            }

            return result;
        }
        #endregion

        #region 多字段验证
        /// <summary>多字段验证</summary>
        /// <param name="aDic">表字段及字段的值</param>
        /// <param name="aAccID">账户ID</param>
        /// <returns>验证结果 空：通过  非空：验证失败项的JSON</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID )
        {
            // Failures are copied into LocalStatusModel items that keep only the column name and
            // error code.
            List<LocalStatusModel> _LocalErrors = new List<LocalStatusModel>();
            foreach (var item in aDic)
            {
                // The dictionary key wraps a Column, and its inner Column is what gets validated.
                // The long account ID is passed as a non-null value, so the domain checks never
                // fall back to 0 here.
                var _obj = ValidColumn(item.Key.Column, item.Value, aAccID);
                if (_obj != null)
                {
                    _LocalErrors.Add(new LocalStatusModel { ColumnName = _obj.ColumnName, ErrorCode = _obj.ErrorCode });
                }

            }
            if (_LocalErrors.Count == 0)
            {
                // An empty string, not an empty JSON array, signals that every field passed.
                return "";
            }

            return MyJson.SerializeObject(_LocalErrors);
        }
        #endregion

        #region 多字段验证
        /// <summary>多字段验证</summary>
        /// <param name="aDic">表字段及字段的值</param>
        /// <param name="aAccID">账户ID</param>
        /// <returns>验证结果 空：通过  非空：验证失败项的JSON</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ValidColumns(Dictionary<Column, object> aDic, long aAccID)
        {
            List<LocalStatusModel> _LocalErrors = new List<LocalStatusModel>();
            foreach (var item in aDic)
            {
                // Same flow as the overload above, but the keys are Columns and are validated
                // directly.
                var _obj = ValidColumn(item.Key, item.Value, aAccID);
                if (_obj != null)
                {
                    _LocalErrors.Add(new LocalStatusModel { ColumnName = _obj.ColumnName, ErrorCode = _obj.ErrorCode });
                }

            }
            if (_LocalErrors.Count == 0)
            {
                return "";
            }

            // The list keeps dictionary enumeration order, one entry per failing field.
            return MyJson.SerializeObject(_LocalErrors);
        }
        #endregion

        #region 删除本地验证失败的项
        /// <summary>删除本地验证失败的项</summary>
        /// <param name="_LocalErrors">本地验证失败的项</param>
        /// <returns>剩余验证失败项的JSON，无则为空</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RemoveAppError(List<LocalStatusModel> _LocalErrors)
        {
            // A null or empty list short-circuits to the "all passed" empty string.
            if (_LocalErrors == null || _LocalErrors.Count == 0)
            {
                return "";
            }
            // RemoveAll changes the caller's list in place. Entries for the seven app columns are
            // dropped by exact name match, while failures for the features, features link and
            // description columns remain.
            _LocalErrors.RemoveAll(e => e.ColumnName == SEMSeniorAndroidEditor.Appname.Name);
            _LocalErrors.RemoveAll(e => e.ColumnName == SEMSeniorAndroidEditor.Apppic.Name);
            _LocalErrors.RemoveAll(e => e.ColumnName == SEMSeniorAndroidEditor.Appdownloadurl.Name);
            _LocalErrors.RemoveAll(e => e.ColumnName == SEMSeniorAndroidEditor.Appversionname.Name);
            _LocalErrors.RemoveAll(e => e.ColumnName == SEMSeniorAndroidEditor.Appdeveloper.Name);
            _LocalErrors.RemoveAll(e => e.ColumnName == SEMSeniorAndroidEditor.Appprivacy.Name);
            _LocalErrors.RemoveAll(e => e.ColumnName == SEMSeniorAndroidEditor.Apppermission.Name);
            // If only app-column errors were present, the list is now empty and the empty string
            // is returned instead of "[]".
            if (_LocalErrors == null || _LocalErrors.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(_LocalErrors);
        }
        #endregion

        #region 本地字段验证失败,远端不存在,合并远端错误
        /// <summary>本地字段验证失败,远端不存在,合并远端错误</summary>
        /// <param name="_LocalErrors">本地验证失败项的JSON</param>
        /// <param name="_AppError">远端验证失败项的JSON</param>
        /// <returns>合并后验证失败项的JSON，无则为空</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AppError(string _LocalErrors, string _AppError)
        {
            // Both arguments are JSON lists in the format produced by ValidColumns.
            List<LocalStatusModel> _LocalErrorsList = MyJson.Deserialize<List<LocalStatusModel>>(_LocalErrors);
            List<LocalStatusModel> _AppErrorsList = MyJson.Deserialize<List<LocalStatusModel>>(_AppError);
            if (_LocalErrorsList == null)
            {
                // A missing local list is replaced by an empty one, so the remote errors can still
                // be returned on their own.
                _LocalErrorsList = new List<LocalStatusModel>();
            }

            // The same seven app columns are removed as in RemoveAppError. Any local failures they
            // had are discarded here, and only the remote list can report them. Example: a local
            // list with appname and desc1 errors plus a remote list with one apppic error gives
            // desc1 followed by apppic.
            _LocalErrorsList.RemoveAll(e => e.ColumnName == SEMSeniorAndroidEditor.Appname.Name);
            _LocalErrorsList.RemoveAll(e => e.ColumnName == SEMSeniorAndroidEditor.Apppic.Name);
            _LocalErrorsList.RemoveAll(e => e.ColumnName == SEMSeniorAndroidEditor.Appdownloadurl.Name);
            _LocalErrorsList.RemoveAll(e => e.ColumnName == SEMSeniorAndroidEditor.Appversionname.Name);
            _LocalErrorsList.RemoveAll(e => e.ColumnName == SEMSeniorAndroidEditor.Appdeveloper.Name);
            _LocalErrorsList.RemoveAll(e => e.ColumnName == SEMSeniorAndroidEditor.Appprivacy.Name);
            _LocalErrorsList.RemoveAll(e => e.ColumnName == SEMSeniorAndroidEditor.Apppermission.Name);

            if (_AppErrorsList != null)
            {
                // Remote entries are copied as new models holding only name and code, and are
                // appended after the remaining local ones; duplicates are not merged.
                foreach (var item in _AppErrorsList)
                {
                    var _app = new LocalStatusModel { ColumnName = item.ColumnName, ErrorCode = item.ErrorCode };
                    _LocalErrorsList.Add(_app);
                }

            }
            // Returns the empty string when neither side has any remaining failure.
            if (_LocalErrorsList == null || _LocalErrorsList.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(_LocalErrorsList);
        }
        #endregion
    }
}
