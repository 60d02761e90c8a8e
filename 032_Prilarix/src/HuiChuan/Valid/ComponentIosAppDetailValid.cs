/*
 * Validates iOS app-detail component fields and reports failures as JSON. ValidColumn picks a rule
 * from the lowercased column name. Some fields are only tested with ValidCommon.IsNullOrEmpty,
 * some must have a ValidCommon.GetLength within fixed inclusive bounds, and fielddescription must
 * pass ValidCommon.CheckURLHttpHeader; each failure maps to its own code through
 * ValidCommon.GetValidCommon. ValidColumns applies ValidColumn to every dictionary entry and
 * serializes the collected failures. RemoveAppError takes an existing error list, drops the
 * entries for the app name, picture and download URL columns, and serializes whatever is left.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Diagnostics;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Valid
{
    public class ComponentIosAppDetailValid
    {
        public static ValidResult ValidColumn(Prilarix.Data.V3.Column aColumn, object aValue, Int64? aAccID = null)
        {
            try
            {
                string val = aColumn.Name;
                // A null value becomes an empty string, so a missing value fails every length rule
                // below, each of which requires a length of at least 1.
                string value = aValue == null ? "" : aValue.ToString();

                switch (val.ToLower())
                {
                    // These six cases pass or fail only on ValidCommon.IsNullOrEmpty, and no
                    // length bound applies to them.
                    case "appname":
                        if (ValidCommon.IsNullOrEmpty(value))
                            return ValidCommon.GetValidCommon(919484, val);
                        break;
                    case "apppic":
                        if (ValidCommon.IsNullOrEmpty(value))
                            return ValidCommon.GetValidCommon(919485, val);
                        break;
                    case "appdownloadurl":
                        if (ValidCommon.IsNullOrEmpty(value))
                            return ValidCommon.GetValidCommon(919486, val);
                        break;
                    case "appsubtitle":
                        if (ValidCommon.IsNullOrEmpty(value))
                            return ValidCommon.GetValidCommon(919487, val);
                        break;
                    case "appversion":
                        if (ValidCommon.IsNullOrEmpty(value))
                            return ValidCommon.GetValidCommon(919488, val);
                        break;
                    case "appsize":
                        if (ValidCommon.IsNullOrEmpty(value))
                            return ValidCommon.GetValidCommon(919489, val);
                        break;
                    case "appbappdownloadurlytes":
                        int length1 = ValidCommon.GetLength(value);
                        if (length1 > 24 || length1 < 1)
                            return ValidCommon.GetValidCommon(919492, val);
                        break;
                    case "developername":
                        // developername needs a length from 16 to 50 inclusive, so 15 returns
                        // 919480 while 16 and 50 pass.
                        int length2 = ValidCommon.GetLength(value);
                        if (length2 > 50 || length2 < 16)
                            return ValidCommon.GetValidCommon(919480, val);
                        break;
                    case "updatetime":
                        int length3 = ValidCommon.GetLength(value);
                        if (length3 > 10 || length3 < 1)
                            return ValidCommon.GetValidCommon(919481, val);
                        break;
                    case "languages":
                        int length4 = ValidCommon.GetLength(value);
                        if (length4 > 10 || length4 < 1)
                            return ValidCommon.GetValidCommon(919482, val);
                        break;
                    case "etails":
                        int length5 = ValidCommon.GetLength(value);
                        if (length5 > 96 || length5 < 16)
                            return ValidCommon.GetValidCommon(919483, val);
                        break;
                    case "fielddescription":
                        // Unlike the other cases, fielddescription is judged on its content
                        // through CheckURLHttpHeader, not on emptiness or length.
                        if (!ValidCommon.CheckURLHttpHeader(value))
                            return ValidCommon.GetValidCommon(919490, val);
                        break;
                    case "customausersname":
                        if (ValidCommon.IsNullOrEmpty(value))
                            return ValidCommon.GetValidCommon(919491, val);
                        break;
                }
                return null;
            }
            catch (Exception aEx)
            {
                // Exceptions are logged and treated as a pass, so the column adds no entry in
                // ValidColumns.
                AppLogger.Logger.Error("ValidColumn", aEx);
                return null;
            }
        }

        public static string ValidColumns(Dictionary<Prilarix.Data.V3.SqlColumn, object> aDic, Int64? aAccID = null)
        {
            List<LocalStatusModel> resultLst = new List<LocalStatusModel>();
            foreach (KeyValuePair<Prilarix.Data.V3.SqlColumn, object> keyValue in aDic)
            {
                ValidResult result = ValidColumn(keyValue.Key.Column, keyValue.Value, aAccID);
                if (result != null)
                {
                    resultLst.Add(new LocalStatusModel() { ColumnName = result.ColumnName, ErrorCode = result.ErrorCode });
                }
            }
            if (resultLst.Count == 0)
            {
                return "";
            }
            string output = MyJson.SerializeObject(resultLst);
            return output;
        }

        /// <summary>
        /// Mutates the caller's list in place: matching entries are removed from the list passed
        /// in, not from a copy, so the caller sees the shortened list afterwards.
        /// </summary>
        public static string RemoveAppError(List<LocalStatusModel> _LocalErrors)
        {
            if (_LocalErrors == null || _LocalErrors.Count == 0)
            {
                return "";
            }

            // Entries are matched by exact, case-sensitive equality with the editor columns' Name,
            // whereas ValidColumn lowercases names before matching. If every entry belongs to one
            // of these three columns, the result is an empty string.
            _LocalErrors.RemoveAll(row => row.ColumnName == ComponentIosAppDetailEditor.Appname.Name);
            _LocalErrors.RemoveAll(row => row.ColumnName == ComponentIosAppDetailEditor.Apppic.Name);
            _LocalErrors.RemoveAll(row => row.ColumnName == ComponentIosAppDetailEditor.Appdownloadurl.Name);

            if (_LocalErrors == null || _LocalErrors.Count == 0)
            {
                return "";
            }
            string output = MyJson.SerializeObject(_LocalErrors);
            return output;
        }

    }
}
