/*
 * Checks form-component fields against length bounds and gathers any failures into JSON.
 * ValidColumn lowercases the column name to pick a rule and measures the value's string form with
 * ValidCommon.GetLength. It returns a ValidResult from ValidCommon.GetValidCommon with a code
 * specific to that rule, or null when the value passes or the column has no rule. ValidColumns
 * runs ValidColumn over every entry of a column-value dictionary and returns either an empty
 * string or the list of failures serialized as JSON.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Diagnostics;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Valid
{
    public class ComponentFormValid
    {
        /// <summary>
        /// Bounds are inclusive at both ends. For submitformname, a length of 10 or 40 passes,
        /// while 9 or 41 returns code 919495 with the column's name in its original case.
        /// </summary>
        public static ValidResult ValidColumn(Prilarix.Data.V3.Column aColumn, object aValue, Int64? aAccID = null)
        {
            try
            {
                string val = aColumn.Name;
                // A null value becomes an empty string and is measured as length zero, so it fails
                // every rule below, since each rule has a minimum of at least 4.
                string value = aValue == null ? "" : aValue.ToString();

                switch (val.ToLower())
                {
                    case "submitformname":
                        int length1 = ValidCommon.GetLength(value);
                        if (length1 > 40 || length1 < 10)
                            return ValidCommon.GetValidCommon(919495, val);
                        break;
                    case "submittemplate":
                        int length2 = ValidCommon.GetLength(value);
                        if (length2 > 20 || length2 < 4)
                            return ValidCommon.GetValidCommon(919496, val);
                        break;
                    case "guidezero":
                        int length3 = ValidCommon.GetLength(value);
                        if (length3 > 20 || length3 < 4)
                            return ValidCommon.GetValidCommon(919497, val);
                        break;
                    case "guideone":
                        int length4 = ValidCommon.GetLength(value);
                        if (length4 > 40 || length4 < 4)
                            return ValidCommon.GetValidCommon(919498, val);
                        break;
                    case "buttontext":
                        int length5 = ValidCommon.GetLength(value);
                        if (length5 > 12 || length5 < 4)
                            return ValidCommon.GetValidCommon(919499, val);
                        break;
                }
                return null;
            }
            catch (Exception aEx)
            {
                // Any exception is logged and treated as a pass, so a column that throws never
                // appears in the error list.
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
            // When every column passes, callers receive an empty string, not an empty JSON array.
            if (resultLst.Count == 0)
            {
                return "";
            }
            string output = MyJson.SerializeObject(resultLst);
            return output;
        }

    }
}
