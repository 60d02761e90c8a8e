/*
 * Validates the iOS app component's fields and reports failures as JSON. ValidColumn lowercases
 * the column name to choose a rule: length bounds through ValidCommon.GetLength, a
 * CheckURLHttpHeader test for fielddescription, or a non-empty test for customausersname. Each
 * failure gets its own code from ValidCommon.GetValidCommon. ValidColumns collects the failures
 * across a dictionary of columns, and RemoveAppError strips the errors for the app name, picture
 * and download URL columns from a given list before serializing it.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Diagnostics;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Valid
{
    public class ComponentIosAppValid
    {
        public static ValidResult ValidColumn(Prilarix.Data.V3.Column aColumn, object aValue, Int64? aAccID = null)
        {
            try
            {
                string val = aColumn.Name;
                // A null value is measured as an empty string, so it fails every length rule here,
                // including updatetime and languages, whose minimum is 1, and it fails the
                // customausersname non-empty test.
                string value = aValue == null ? "" : aValue.ToString();

                switch (val.ToLower())
                {
                    case "appbappdownloadurlytes":
                        int length6 = ValidCommon.GetLength(value);
                        if (length6 > 24 || length6 < 1)
                            return ValidCommon.GetValidCommon(919492, val);
                        break;
                    case "developername":
                        int length1 = ValidCommon.GetLength(value);
                        if (length1 > 50 || length1 < 16)
                            return ValidCommon.GetValidCommon(919480, val);
                        break;
                    case "updatetime":
                        // updatetime and languages share the inclusive bound of 1 to 10 but report
                        // different codes, 919481 and 919482.
                        int length2 = ValidCommon.GetLength(value);
                        if (length2 > 10 || length2 < 1)
                            return ValidCommon.GetValidCommon(919481, val);
                        break;
                    case "languages":
                        int length3 = ValidCommon.GetLength(value);
                        if (length3 > 10 || length3 < 1)
                            return ValidCommon.GetValidCommon(919482, val);
                        break;
                    case "fielddescription":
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
                // Exceptions are logged and count as a pass.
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
            // When every column passes, callers receive an empty string rather than an empty JSON
            // array.
            if (resultLst.Count == 0)
            {
                return "";
            }
            string output = MyJson.SerializeObject(resultLst);
            return output;
        }


        /// <summary>
        /// The list is changed in place through RemoveAll. If nothing remains after removal the
        /// result is an empty string; otherwise the remaining entries are serialized.
        /// </summary>
        public static string RemoveAppError(List<LocalStatusModel> _LocalErrors)
        {
            if (_LocalErrors == null || _LocalErrors.Count == 0)
            {
                return "";
            }

            // Matching uses exact equality with ComponentIosAppEditor column names, so it is
            // case-sensitive, whereas ValidColumn lowercases names before matching.
            _LocalErrors.RemoveAll(row => row.ColumnName == ComponentIosAppEditor.Appname.Name);
            _LocalErrors.RemoveAll(row => row.ColumnName == ComponentIosAppEditor.Apppic.Name);
            _LocalErrors.RemoveAll(row => row.ColumnName == ComponentIosAppEditor.Appdownloadurl.Name);

            if (_LocalErrors == null || _LocalErrors.Count == 0)
            {
                return "";
            }
            string output = MyJson.SerializeObject(_LocalErrors);
            return output;
        }

    }
}
