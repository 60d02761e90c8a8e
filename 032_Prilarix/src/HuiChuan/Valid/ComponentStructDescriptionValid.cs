/*
 * Validates the title, subtitle and description of a title component by column name. All three
 * must be non-empty and have a length of 16 to 36 as reported by ValidCommon.GetLength. Each
 * column has its own pair of codes, one for empty and one for length. ValidColumns runs every
 * dictionary entry through ValidColumn and serializes the failures to JSON, returning an empty
 * string when none fail. Unknown column names pass, and any exception is logged and treated as a
 * pass.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static Prilarix.HuiChuan.Helper.DBKeyHelper;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 标题组建验证
    /// </summary>
    public class ComponentStructDescriptionValid
    {
        /// <summary>
        /// 用于单个的验证，根据名称判断是什么元素
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static ValidResult ValidColumn(Column aColumn, object aValue)
        {
            // At most one error is set per call and returned after the switch; null means the
            // value passed or the column is not checked here.
            ValidResult aValidResult = null;
            try
            {
                var aColumnName = aColumn.Name;
                switch (aColumnName.ToLower())
                {
                    case "title":
                        {
                            string aStr = MyConvert.ToString(aValue);
                            // A null or empty title gets 930001, checked before length so a
                            // missing title is not reported as too short.
                            if (string.IsNullOrEmpty(aStr))
                            {
                                aValidResult = ValidCommon.GetValidCommon(930001, aColumnName);

                            }
                            else
                            {
                                int aLength = ValidCommon.GetLength(aStr);
                                // The limits are inclusive: a length of 16 or 36 passes, while 15
                                // or 37 returns 930000.
                                if (aLength > 36 || aLength < 16)
                                {
                                    aValidResult = ValidCommon.GetValidCommon(930000, aColumnName);

                                }
                            }
                        }
                        break;
                    case "subtitle":
                        {
                            string aStr = MyConvert.ToString(aValue);
                            // The subtitle uses 9300011 for empty and 9300001 for length, with the
                            // same range of 16 to 36 as the title.
                            if (string.IsNullOrEmpty(aStr))
                            {
                                aValidResult = ValidCommon.GetValidCommon(9300011, aColumnName);

                            }
                            else
                            {
                                int aLength = ValidCommon.GetLength(aStr);
                                if (aLength > 36 || aLength < 16)
                                {
                                    aValidResult = ValidCommon.GetValidCommon(9300001, aColumnName);

                                }
                            }

                        }
                        break;
                    case "description":
                        {
                            string aStr = MyConvert.ToString(aValue);
                            // The description uses 9300012 for empty and 9300002 for length, again
                            // with a range of 16 to 36.
                            if (string.IsNullOrEmpty(aStr))
                            {
                                aValidResult = ValidCommon.GetValidCommon(9300012, aColumnName);

                            }
                            else
                            {
                                int aLength = ValidCommon.GetLength(aStr);
                                if (aLength > 36 || aLength < 16)
                                {
                                    aValidResult = ValidCommon.GetValidCommon(9300002, aColumnName);

                                }
                            }
                        }
                        break;

                }

                return aValidResult;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ValidColumn", ex);
                return null;
            }
        }


        /// <summary>
        /// 批量验证
        /// </summary>
        /// <param name="aDic"></param>
        /// <returns></returns>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic)
        {
            List<LocalStatusModel> result = new List<LocalStatusModel>();
            foreach (var aItem in aDic)
            {
                // Each entry is checked on its own, so several failing columns produce several
                // entries in dictionary order.
                ValidResult aValidResult = ComponentStructDescriptionValid.ValidColumn(aItem.Key.Column, aItem.Value);

                if (aValidResult != null)
                {
                    result.Add(new LocalStatusModel
                    {
                        ColumnName = aValidResult.ColumnName,
                        ErrorCode = aValidResult.ErrorCode
                    });
                }
            }
            // Success is marked by "", so callers test for an empty string rather than an empty
            // JSON list.
            if (result.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(result, "");
        }


    }
}
