/*
 * Validates the field values of one form component column by column and gathers every failure into
 * a JSON string. ValidColumns walks the SQL-column dictionary and hands each column and its value
 * to ValidColumn. ValidColumn picks a rule set by the lower-cased column name and returns a
 * ValidResult from ValidCommon.GetValidCommon for the first rule that fails. It returns null when
 * the value passes, when the name has no rule, or when an exception is caught. Text columns must
 * be non-empty and within a length range; link-style columns must be non-empty, at most 1024 long,
 * and pass the URL header and account domain checks.
 */
using System;
using System.Collections.Generic;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// Stateless holder of two static methods. Each column and each failed rule has its own fixed
    /// error code, so callers can tell which check rejected which column.
    /// </summary>
    public class ComponentHotGuideValid
    {
        /// <summary>列名验证，右侧背景色热词组件</summary>
        /// <param name="aColumn">列名</param>
        /// <param name="aValue">验证值</param>
        /// <param name="aAccID">企业号</param>
        /// <returns>验证结果（错误程序返回null）</returns>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // The whole switch runs inside this try, so any exception, including one from a null
            // aColumn, ends in the catch below. The method then returns null exactly as it does
            // for a passing value.
            try
            {
                // Key keeps the column name's original casing. It is matched lower-cased but
                // passed unchanged into every GetValidCommon call, so the result carries the name
                // as the caller spelled it.
                var Key = aColumn.Name;
                // A null value becomes the empty string here, so null and empty input reach the
                // IsNullOrEmpty check as the same value and ToString is never called on null.
                var Value = aValue == null ? "" : aValue.ToString();
                // Matching is case-insensitive: a column named AiText1 and one named aitext1 both
                // reach the first case.
                switch (Key.ToLower())
                {
                    // The three aitext columns share one rule: the value is required and its
                    // GetLength result must be between 4 and 8 inclusive. Each column has its own
                    // pair of codes for the empty failure and the length failure.
                    case "aitext1":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501601, Key);
                            }
                            var dLen = ValidCommon.GetLength(Value);
                            // Both ends are inclusive: a length of 4 or 8 passes, while 3 or 9
                            // returns the length code; for example, aitext1 measured as 9 gives
                            // 105016011.
                            if (dLen > 8 || dLen < 4)
                            {
                                return ValidCommon.GetValidCommon(105016011, Key);
                            }
                            return null;
                        }

                    case "aitext2":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501602, Key);
                            }
                            var dLen = ValidCommon.GetLength(Value);
                            if (dLen > 8 || dLen < 4)
                            {
                                return ValidCommon.GetValidCommon(105016021, Key);
                            }
                            return null;
                        }

                    case "aitext3":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501603, Key);
                            }
                            var dLen = ValidCommon.GetLength(Value);
                            if (dLen > 8 || dLen < 4)
                            {
                                return ValidCommon.GetValidCommon(105016031, Key);
                            }
                            return null;
                        }

                    // The atclass columns, the altitle columns and baitle1 to baitle3 use the
                    // wider range of 6 to 12 inclusive, so a length of 5 fails and 12 passes.
                    case "atclass1":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501604, Key);
                            }
                            var dLen = ValidCommon.GetLength(Value);
                            if (dLen > 12 || dLen < 6)
                            {
                                return ValidCommon.GetValidCommon(105016041, Key);
                            }
                            return null;
                        }

                    case "atclass2":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501605, Key);
                            }
                            var dLen = ValidCommon.GetLength(Value);
                            if (dLen > 12 || dLen < 6)
                            {
                                return ValidCommon.GetValidCommon(105016051, Key);
                            }
                            return null;
                        }

                    case "atclass3":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501606, Key);
                            }
                            var dLen = ValidCommon.GetLength(Value);
                            if (dLen > 12 || dLen < 6)
                            {
                                return ValidCommon.GetValidCommon(105016061, Key);
                            }
                            return null;
                        }

                    // Link columns are checked in a fixed order: empty, then length above 1024,
                    // then URL header, then domain. The first failure returns, so a value that is
                    // both too long and badly headed reports only the length code.
                    case "alink1":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501607, Key);
                            }
                            if (ValidCommon.GetLength(Value) > 1024)
                            {
                                return ValidCommon.GetValidCommon(105016071, Key);
                            }
                            // CheckURLHttpHeader runs only on values already known to be non-empty
                            // and at most 1024 long.
                            if (!ValidCommon.CheckURLHttpHeader(Value))
                            {
                                return ValidCommon.GetValidCommon(1050160711, Key);

                            }
                            // aAccID is optional; it goes through MyConvert.ToLong with 0 as the
                            // fallback argument, and DomainValid checks the link against the
                            // account number that results.
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0), Value))
                            {
                                return ValidCommon.GetValidCommon(10501607111, Key);

                            }
                            return null;
                        }

                    case "altitle2":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501608, Key);
                            }
                            var dLen = ValidCommon.GetLength(Value);
                            if (dLen > 12 || dLen < 6)
                            {
                                return ValidCommon.GetValidCommon(105016081, Key);
                            }
                            return null;
                        }

                    case "altitle3":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501609, Key);
                            }
                            var dLen = ValidCommon.GetLength(Value);
                            if (dLen > 12 || dLen < 6)
                            {
                                return ValidCommon.GetValidCommon(105016091, Key);
                            }
                            return null;
                        }

                    case "altitle4":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501610, Key);
                            }
                            var dLen = ValidCommon.GetLength(Value);
                            if (dLen > 12 || dLen < 6)
                            {
                                return ValidCommon.GetValidCommon(105016101, Key);
                            }
                            return null;
                        }

                    // alink2 repeats the alink1 chain with its own four codes.
                    case "alink2":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501611, Key);
                            }
                            if (ValidCommon.GetLength(Value) > 1024)
                            {
                                return ValidCommon.GetValidCommon(105016111, Key);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(Value))
                            {
                                return ValidCommon.GetValidCommon(1050161111, Key);

                            }
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0), Value))
                            {
                                return ValidCommon.GetValidCommon(10501611111, Key);

                            }
                            return null;
                        }

                    case "baitle1":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501612, Key);
                            }
                            var dLen = ValidCommon.GetLength(Value);
                            if (dLen > 12 || dLen < 6)
                            {
                                return ValidCommon.GetValidCommon(105016121, Key);
                            }
                            return null;
                        }

                    case "baitle2":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501613, Key);
                            }
                            var dLen = ValidCommon.GetLength(Value);
                            if (dLen > 12 || dLen < 6)
                            {
                                return ValidCommon.GetValidCommon(105016131, Key);
                            }
                            return null;
                        }

                    case "baitle3":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501614, Key);
                            }
                            var dLen = ValidCommon.GetLength(Value);
                            if (dLen > 12 || dLen < 6)
                            {
                                return ValidCommon.GetValidCommon(105016141, Key);
                            }
                            return null;
                        }

                    // Unlike baitle1 to baitle3, baitle4 is validated as a link with the same four
                    // checks as alink1 and alink2, not as length-ranged text.
                    case "baitle4":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10501615, Key);
                            }
                            if (ValidCommon.GetLength(Value) > 1024)
                            {
                                return ValidCommon.GetValidCommon(105016151, Key);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(Value))
                            {
                                return ValidCommon.GetValidCommon(1050161511, Key);

                            }
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0), Value))
                            {
                                return ValidCommon.GetValidCommon(10501615111, Key);

                            }
                            return null;
                        }
                    // Any column name without a case passes by returning null, so the caller
                    // cannot tell an unknown column from a valid one.
                    default:
                        return null;
                }

            }
            catch (Exception ex)
            {
                // The exception is only logged; control falls through to the final return null, so
                // ValidColumns counts the column as passing.
                AppLogger.Logger.Error("自动列名验证错误", ex);
            }
            return null;
        }

        /// <summary>SQL列验证，右侧背景色热词组件</summary>
        /// <param name="aDic">SQL列集合</param>
        /// <param name="aAccID">企业号</param>
        /// <returns>SQL验证结果，例子{"aitext1":"1","aitext2":"1"}</returns>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long? aAccID = null)
        {
            // Collects one LocalStatusModel per failing column, copying only its name and error
            // code from the ValidResult.
            var List = new List<LocalStatusModel>();
            foreach (var i in aDic)
            {
                // Each entry is checked on its own with the same aAccID. ValidColumn reads only
                // the Column of the SqlColumn key, and the value may be null.
                var ValidResult = ValidColumn(i.Key.Column, i.Value, aAccID);
                if (ValidResult != null)
                {
                    List.Add(new LocalStatusModel()
                    {
                        ColumnName = ValidResult.ColumnName,
                        ErrorCode = ValidResult.ErrorCode
                    });
                }
            }
            // With no failures the method returns the empty string rather than an empty JSON
            // array, so callers can test for success with a plain empty check.
            if (List.Count == 0)
            {
                return "";
            }
            // Otherwise the list is serialized in the order the dictionary enumerates its entries,
            // one object per failing column.
            return MyJson.SerializeObject(List);
        }
    }
}
