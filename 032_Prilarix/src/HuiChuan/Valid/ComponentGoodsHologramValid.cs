/*
 * Checks the field values of one component type, one column at a time, and reports failures as
 * error codes. ValidColumn switches on the lower-cased column name. The title only has to be
 * non-empty, the three button texts and two assistant texts must be non-empty and within a length
 * range, and href goes through a chain of URL checks that uses the account ID. ValidColumns runs
 * ValidColumn over every entry of a dictionary of columns and values and returns the failures as
 * one JSON string, or an empty string when nothing failed.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 超清视频组件
    /// </summary>
    public class ComponentGoodsHologramValid
    {
        /// <summary>
        /// 验证
        /// </summary>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // Any exception raised by the checks is caught below, and the column is then reported
            // as passing, so it never appears in the ValidColumns result.
            try
            {
                var columnName = aColumn.Name;
                // A null value becomes an empty string, so every branch below works on a string
                // and a missing value fails the same empty check as a blank one.
                var columnValue = aValue == null ? "" : aValue.ToString();

                //需特殊处理的值
                switch (columnName.ToLower())
                {
                    //组件标题
                    case "title":
                        // The title has no length rule; any non-empty value passes.
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10501201, columnName);
                        else
                            return null;

                    //按钮文本
                    case "buttontext1":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10501203, columnName);
                        else
                        {
                            var len = ValidCommon.GetLength(columnValue);
                            // Both bounds are inclusive, as measured by ValidCommon.GetLength: a
                            // text of length 3 returns 105012031, lengths 4 through 32 pass, and
                            // 33 fails again.
                            if (len <= 32 && len >= 4)
                                return null;
                            else
                                return ValidCommon.GetValidCommon(105012031, columnName);
                        }

                    //辅助文本
                    case "assistanttext1":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10501204, columnName);
                        else
                        {
                            var len = ValidCommon.GetLength(columnValue);
                            // The assistant texts have a narrower inclusive range than the
                            // buttons: length 8 passes, and 9 fails with 105012041.
                            if (len <= 8 && len >= 4)
                                return null;
                            else
                                return ValidCommon.GetValidCommon(105012041, columnName);
                        }

                    //按钮文本2
                    case "buttontext2":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10501205, columnName);
                        else
                        {
                            var len = ValidCommon.GetLength(columnValue);
                            if (len <= 32 && len >= 4)
                                return null;
                            else
                                return ValidCommon.GetValidCommon(105012051, columnName);
                        }

                    //辅助文本2
                    case "assistanttext2":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10501206, columnName);
                        else
                        {
                            var len = ValidCommon.GetLength(columnValue);
                            if (len <= 8 && len >= 4)
                                return null;
                            else
                                return ValidCommon.GetValidCommon(105012061, columnName);
                        }

                    //按钮文本3
                    case "buttontext3":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10501207, columnName);
                        else
                        {
                            var len = ValidCommon.GetLength(columnValue);
                            if (len <= 32 && len >= 4)
                                return null;
                            else
                                return ValidCommon.GetValidCommon(105012071, columnName);
                        }

                    //跳转链接
                    case "href":
                        // The link checks run in a fixed order and stop at the first failure, each
                        // with its own code: empty value, length over 1024, a failed
                        // CheckURLHttpHeader, then a failed DomainValid for the account.
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10501208, columnName);
                        else
                        {
                            if (ValidCommon.GetLength(columnValue) > 1024)
                                return ValidCommon.GetValidCommon(105012081, columnName);

                            if (!ValidCommon.CheckURLHttpHeader(columnValue))
                                return ValidCommon.GetValidCommon(1050120811, columnName);

                            // The nullable account ID goes through MyConvert.ToLong before the
                            // domain lookup; this branch is the only place aAccID is used.
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), columnValue))
                                return ValidCommon.GetValidCommon(10501208111, columnName);

                            return null;
                        }

                }

                // Column names not listed in the switch have no rules and pass.
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ValidColumn", ex);
                return null;
            }
        }

        /// <summary>
        /// Collects one LocalStatusModel per failing column, in the dictionary's enumeration order,
        /// copying the name and code from the ValidResult, and forwards the same account ID to
        /// every call.
        /// </summary>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long? aAccID = null)
        {
            var list = new List<LocalStatusModel>();
            foreach (var s in aDic)
            {
                var result = ValidColumn(s.Key.Column, s.Value, aAccID);
                if (result != null)
                    list.Add(new LocalStatusModel
                    {
                        ColumnName = result.ColumnName,
                        ErrorCode = result.ErrorCode
                    });
            }

            // When every column passed, the method returns an empty string, not an empty JSON
            // array.
            if (list.Count == 0)
                return "";

            return MyJson.SerializeObject(list);
        }
    }
}
