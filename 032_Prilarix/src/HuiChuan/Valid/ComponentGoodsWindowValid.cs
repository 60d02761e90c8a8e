/*
 * Checks the field values of a component made of five repeated blocks, one column at a time, and
 * reports failures as error codes. ValidColumn switches on the lower-cased column name. In blocks
 * one to four, each block has two IDs with their own length ranges and a link that goes through a
 * chain of URL checks using the account ID. Block five has two IDs and two links that only have to
 * be non-empty. Each field in each block returns its own codes, and ValidColumns runs ValidColumn
 * over a dictionary of columns and values, returning the failures as one JSON string or an empty
 * string when nothing failed.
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
    /// 视频橱窗组件
    /// </summary>
    public class ComponentGoodsWindowValid
    {
        /// <summary>
        /// 验证
        /// </summary>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // Exceptions from any check are logged below, and the column then counts as passing,
            // so it is left out of the ValidColumns list.
            try
            {
                var columnName = aColumn.Name;
                // Null is turned into an empty string, so a missing value and a blank one both
                // fail the empty check of their field.
                var columnValue = aValue == null ? "" : aValue.ToString();

                //需特殊处理的值
                switch (columnName.ToLower())
                {
                    #region 组件1
                    //绑定的商品ID1
                    case "taskid1":
                        // Each field's empty check has its own code, separate from the range code
                        // returned further down.
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500801, columnName);
                        else
                        {
                            var len = ValidCommon.GetLength(columnValue);
                            // Inclusive bounds measured by ValidCommon.GetLength: a first ID of
                            // length 3 returns 105008011, lengths 4 through 12 pass, and 13 fails.
                            if (len <= 12 && len >= 4)
                                return null;
                            else
                                return ValidCommon.GetValidCommon(105008011, columnName);
                        }

                    //绑定的商品ID2
                    case "taskid2":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500802, columnName);
                        else
                        {
                            var len = ValidCommon.GetLength(columnValue);
                            // The second ID allows up to 14 rather than 12, so a value of length
                            // 13 passes here but would fail as the first ID.
                            if (len <= 14 && len >= 4)
                                return null;
                            else
                                return ValidCommon.GetValidCommon(105008021, columnName);
                        }

                    //跳转链接1
                    case "href1":
                        // The link checks run in order and return at the first failure: empty
                        // value, length over 1024, CheckURLHttpHeader, then DomainValid for the
                        // account. A link that fails several checks reports only the earliest one.
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500803, columnName);
                        else
                        {
                            // Length is checked before the scheme, so an overly long link reports
                            // the length code, not a scheme or domain code.
                            if (ValidCommon.GetLength(columnValue) > 1024)
                                return ValidCommon.GetValidCommon(105008031, columnName);

                            if (!ValidCommon.CheckURLHttpHeader(columnValue))
                                return ValidCommon.GetValidCommon(1050080311, columnName);

                            // aAccID is converted with MyConvert.ToLong before the domain lookup;
                            // the link branches of blocks one to four are the only place the
                            // account ID is used.
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), columnValue))
                                return ValidCommon.GetValidCommon(10500803111, columnName);

                            return null;
                        }

                        #endregion

                    #region 组件2
                    //绑定的商品ID1
                    case "taskid1_2":
                        // Blocks two to four repeat block one's rules exactly, with the same
                        // ranges and the same check order. They differ only in the column-name
                        // suffix and the error codes, so a rule change has to be made in all four
                        // blocks.
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500804, columnName);
                        else
                        {
                            var len = ValidCommon.GetLength(columnValue);
                            if (len <= 12 && len >= 4)
                                return null;
                            else
                                return ValidCommon.GetValidCommon(105008041, columnName);
                        }

                    //绑定的商品ID2
                    case "taskid2_2":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500805, columnName);
                        else
                        {
                            var len = ValidCommon.GetLength(columnValue);
                            if (len <= 14 && len >= 4)
                                return null;
                            else
                                return ValidCommon.GetValidCommon(105008051, columnName);
                        }

                    //跳转链接1
                    case "href1_2":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500806, columnName);
                        else
                        {
                            if (ValidCommon.GetLength(columnValue) > 1024)
                                return ValidCommon.GetValidCommon(105008061, columnName);

                            if (!ValidCommon.CheckURLHttpHeader(columnValue))
                                return ValidCommon.GetValidCommon(1050080611, columnName);

                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), columnValue))
                                return ValidCommon.GetValidCommon(10500806111, columnName);

                            return null;
                        }
                    #endregion

                    #region 组件3

                    //绑定的商品ID1
                    case "taskid1_3":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500807, columnName);
                        else
                        {
                            var len = ValidCommon.GetLength(columnValue);
                            if (len <= 12 && len >= 4)
                                return null;
                            else
                                return ValidCommon.GetValidCommon(105008071, columnName);
                        }

                    //绑定的商品ID2
                    case "taskid2_3":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500808, columnName);
                        else
                        {
                            var len = ValidCommon.GetLength(columnValue);
                            if (len <= 14 && len >= 4)
                                return null;
                            else
                                return ValidCommon.GetValidCommon(105008081, columnName);
                        }

                    //跳转链接1
                    case "href1_3":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500809, columnName);
                        else
                        {
                            if (ValidCommon.GetLength(columnValue) > 1024)
                                return ValidCommon.GetValidCommon(105008091, columnName);

                            if (!ValidCommon.CheckURLHttpHeader(columnValue))
                                return ValidCommon.GetValidCommon(1050080911, columnName);

                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), columnValue))
                                return ValidCommon.GetValidCommon(10500809111, columnName);

                            return null;
                        }

                    #endregion

                    #region 组件4

                    //绑定的商品ID1
                    case "taskid1_4":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500810, columnName);
                        else
                        {
                            var len = ValidCommon.GetLength(columnValue);
                            if (len <= 12 && len >= 4)
                                return null;
                            else
                                return ValidCommon.GetValidCommon(105008101, columnName);
                        }

                    //绑定的商品ID2
                    case "taskid2_4":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500811, columnName);
                        else
                        {
                            var len = ValidCommon.GetLength(columnValue);
                            if (len <= 14 && len >= 4)
                                return null;
                            else
                                return ValidCommon.GetValidCommon(105008111, columnName);
                        }

                    //跳转链接1
                    case "href1_4":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500812, columnName);
                        else
                        {
                            if (ValidCommon.GetLength(columnValue) > 1024)
                                return ValidCommon.GetValidCommon(105008121, columnName);

                            if (!ValidCommon.CheckURLHttpHeader(columnValue))
                                return ValidCommon.GetValidCommon(1050081211, columnName);

                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), columnValue))
                                return ValidCommon.GetValidCommon(10500812111, columnName);

                            return null;
                        }

                    #endregion

                    #region 组件5
                    //绑定的商品ID1
                    case "taskid1_5":
                        // Block five has a different shape: two IDs and two links. None of them
                        // has a length, scheme or domain rule, only the empty check.
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500813, columnName);
                        else
                            return null;

                    //跳转URL1
                    case "href1_5":
                        // Unlike the links in blocks one to four, this link is not checked for
                        // length, scheme or domain, so any non-empty text passes.
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500815, columnName);
                        else
                            return null;

                    //绑定的商品ID2
                    case "taskid2_5":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500817, columnName);
                        else
                            return null;

                    //跳转URL2
                    case "href2_5":
                        if (ValidCommon.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(10500819, columnName);
                        else
                            return null;
                        #endregion
                }

                // Column names outside the switch carry no rules and pass.
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ValidColumn", ex);
                return null;
            }
        }

        /// <summary>
        /// Builds one LocalStatusModel per failing column, in the dictionary's enumeration order,
        /// copying the name and code from the ValidResult, and forwards the same account ID to
        /// every call.
        /// </summary>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long? aAccID = null)
        {
            var list = new List<LocalStatusModel>();
            foreach (var s in aDic)
            {
                // Only the Column inside each SqlColumn key is passed on, so matching depends on
                // that column's Name alone.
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

            // All failures are serialized together, so the caller receives every failing column at
            // once rather than just the first.
            return MyJson.SerializeObject(list);
        }
    }
}
