/*
 * Validates the long-text component fields title, generatedhref and longtext. For each field,
 * ValidColumn converts the value with MyConvert.ToString and returns one code when it is empty and
 * another when its ValidCommon.GetLength falls outside inclusive bounds. longtext must also start
 * with an http or https prefix. ValidColumns runs ValidColumn over a column-value dictionary and
 * returns either an empty string or the failures as JSON.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Diagnostics;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Valid
{
    public class ComponentLongTextValid
    {
        public static ValidResult ValidColumn(Prilarix.Data.V3.Column aColumn, object aValue)
        {
            try
            {
                // name keeps the column's original case for the result, while the lowercased form
                // is used only to select the case.
                string name = aColumn.Name;
                string val = aColumn.Name;

                switch (val.ToLower())
                {
                    case "title":
                        string vtitle = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(vtitle))
                        {
                            return ValidCommon.GetValidCommon(930003, name);
                        }
                        int titleLength = ValidCommon.GetLength(vtitle);
                        // title passes only with a length from 4 to 8 inclusive, so a length of 3
                        // or 9 returns 930002.
                        if (titleLength > 8 || titleLength < 4)
                            return ValidCommon.GetValidCommon(930002, name);
                        break;
                    case "generatedhref":
                        string vref1 = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(vref1))
                        {
                            return ValidCommon.GetValidCommon(9300031, name);
                        }
                        int hrefLength1 = ValidCommon.GetLength(vref1);
                        // A generatedhref of length 23 returns 9300021, while one of length 24
                        // passes.
                        if (hrefLength1 > 48 || hrefLength1 < 24)
                            return ValidCommon.GetValidCommon(9300021, name);
                        break;
                    case "longtext":
                        string vlongtext = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(vlongtext))
                        {
                            return ValidCommon.GetValidCommon(9300032, name);
                        }
                        int longtextLength = ValidCommon.GetLength(vlongtext);
                        if (longtextLength > 1024 || longtextLength < 1)
                        {
                            return ValidCommon.GetValidCommon(9300022, name);
                        }
                        else if (!vlongtext.StartsWith("http://") && !vlongtext.StartsWith("https://"))
                        {
                            return ValidCommon.GetValidCommon(9300023, name);
                        }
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

        public static string ValidColumns(Dictionary<Prilarix.Data.V3.SqlColumn, object> aDic)
        {
            List<LocalStatusModel> resultLst = new List<LocalStatusModel>();
            foreach (KeyValuePair<Prilarix.Data.V3.SqlColumn, object> keyValue in aDic)
            {
                ValidResult result = ValidColumn(keyValue.Key.Column, keyValue.Value);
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
    }
}
