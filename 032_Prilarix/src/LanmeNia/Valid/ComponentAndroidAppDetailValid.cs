/*
 * Checks the field values of an Android app record column by column and reports each failure as a
 * numeric error code. ValidColumn matches the column name without regard to case and applies one
 * rule to it: the value is required, its length must fall in a range, or it must pass a URL header
 * check. It returns null when the value passes, when the column has no rule, or when the check
 * throws. ValidColumns runs this check over every entry of a column-to-value map. It returns the
 * failures as a JSON list of column names and error codes, or an empty string when nothing fails.
 */
using Diagnostics;
using System;
using System.Collections.Generic;
using Prilarix.HuiChuan.Common;
using ValidCommon = Prilarix.HuiChuan.Valid.ValidCommon;

namespace Prilarix.LanmeNia.Valid
{
    public class ComponentAndroidAppDetailValid
    {
        /// <summary>
        /// 根据列名检查列值
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static ValidResult ValidColumn(Data.V3.Column aColumn, object aValue, long? aAccID = null)
        {
            try
            {
                // A null value is checked as an empty string, so required-field checks fail on
                // null and length checks see a length of zero.
                string aColumnName = aColumn.Name, aValueStr = aValue == null ? "" : aValue.ToString();
                // ToLower makes the match case-insensitive, so "ApplicationName" and
                // "applicationname" reach the same rule. A null column name throws here, and the
                // catch turns that into null, which counts as passing.
                switch (aColumnName.ToLower())
                {
                    case "applicationname"://应用名称
                        {
                            if (ValidCommon.IsNullOrEmpty(aValueStr))
                                return ValidCommon.GetValidCommon(919484L, aColumnName);
                            else return null;
                        }
                    case "enname":
                        {
                            if (ValidCommon.IsNullOrEmpty(aValueStr))
                                return ValidCommon.GetValidCommon(919485L, aColumnName);
                            else return null;
                        }
                    case "applicationpackagename":
                        {
                            if (ValidCommon.IsNullOrEmpty(aValueStr))
                                return ValidCommon.GetValidCommon(919486L, aColumnName);
                            else return null;
                        }
                    case "description":
                        {
                            if (ValidCommon.IsNullOrEmpty(aValueStr))
                                return ValidCommon.GetValidCommon(919487L, aColumnName);
                            else return null;
                        }
                    case "size":
                        {
                            if (ValidCommon.IsNullOrEmpty(aValueStr))
                                return ValidCommon.GetValidCommon(919488L, aColumnName);

                            else return null;
                        }
                    case "longdescription":
                        {
                            int  l = ValidCommon.GetLength(aValueStr);
                            // The accepted range is 16 to 96 inclusive: a length of 15 or 97
                            // fails, while 16 or 96 passes. An empty value has length 0 and fails,
                            // so this field is in effect required.
                            if (l > 96 || l < 16)
                            {
                                return ValidCommon.GetValidCommon(919483L, aColumnName);
                            }
                            else return null;
                        }
                    case "softwareversion":
                        {
                            int  l = ValidCommon.GetLength(aValueStr);
                            // The range is 1 to 24 inclusive, so an empty version fails.
                            if (l > 24 || l < 1)
                            {
                                return ValidCommon.GetValidCommon(919470L, aColumnName);
                            }
                            else return null;
                        }
                    case "bigiconlink":
                        {
                            // The value fails when CheckURLHttpHeader rejects it. The download
                            // link and detail URL below use the same test, each with its own code.
                            if (!ValidCommon.CheckURLHttpHeader(aValueStr))
                            {
                                return ValidCommon.GetValidCommon(919471L, aColumnName);
                            }
                            else return null;
                        }
                    case "category":
                        {
                            if (ValidCommon.IsNullOrEmpty(aValueStr))
                                return ValidCommon.GetValidCommon(919472L, aColumnName);
                            else return null;
                        }
                    case "developer":
                        {
                            if (ValidCommon.IsNullOrEmpty(aValueStr))
                                return ValidCommon.GetValidCommon(919473L, aColumnName);
                            else return null;
                        }
                    case "copyright"://版权信息
                        {
                            int  l = ValidCommon.GetLength(aValueStr);
                            if (l > 255 || l < 1)
                            {
                                return ValidCommon.GetValidCommon(919474L, aColumnName);
                            }
                            else return null;
                        }
                    case "applicationdownloadlink":
                        {
                            if (!ValidCommon.CheckURLHttpHeader(aValueStr))
                            {
                                return ValidCommon.GetValidCommon(919475L, aColumnName);
                            }
                            else return null;
                        }
                    case "applicationdetailedurl":
                        {
                            if (!ValidCommon.CheckURLHttpHeader(aValueStr))
                            {
                                return ValidCommon.GetValidCommon(919476L, aColumnName);
                            }
                            else return null;
                        }
                    default://忽略列
                        // Columns that have no rule are accepted.
                        return null;
                }

            }
            catch (Exception ex)
            {
                // A check that throws is logged and reported as no error, so that column counts as
                // valid.
                AppLogger.Logger.Error("LanmeNia-CheckColumn", ex);
                return null;
            }
        }

        /// <summary>
        /// 检查ComponentAndroidAppDetail数据库
        /// </summary>
        /// <param name="aDic"> key：列名</param>
        /// <returns></returns>
        public static string ValidColumns(Dictionary<Data.V3.SqlColumn, object> aDic, long? aAccID = null)
        {
            List<LocalStatusModel> tErrorList = new List<LocalStatusModel>();
            // Every entry is checked in the dictionary's enumeration order. All errors are
            // gathered instead of stopping at the first one.
            foreach (var item in aDic)
            {
                // Only the Column part of each key takes part in the check.
                var tCheckResult = ValidColumn(item.Key.Column, item.Value, aAccID);
                if (tCheckResult != null)
                {
                    tErrorList.Add(new LocalStatusModel()
                    {
                        ColumnName = tCheckResult.ColumnName,
                        ErrorCode = tCheckResult.ErrorCode
                    });
                }
            }
            // An empty string, not an empty JSON array, means that every value passed.
            if (tErrorList.Count == 0)
            {
                return "";
            }
            // For example, an empty developer value together with a long description of length 10
            // gives two entries, with codes 919473 and 919483.
            return Prilarix.Common.MyJson.SerializeObject(tErrorList);
        }
    }
}
