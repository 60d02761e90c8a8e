/*
 * Validates the two columns of a component holding one text and one link, and gathers the failures
 * into a JSON string. ValidColumns passes each dictionary entry to ValidColumn. ValidColumn
 * matches the lower-cased column name and returns the ValidResult of the first failed rule. It
 * returns null when the value passes, when the name is unknown, or when an exception is caught.
 */
using System;
using System.Collections.Generic;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Valid
{
    public class ComponentLongChainValid
    {
        /// <summary>列名验证，长链接组件</summary>
        /// <param name="aColumn">列名</param>
        /// <param name="aValue">验证值</param>
        /// <param name="aAccID">企业号</param>
        /// <returns>验证结果（错误程序返回null）</returns>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            try
            {
                var Key = aColumn.Name;
                var Value = aValue == null ? "" : aValue.ToString();
                switch (Key.ToLower())
                {
                    // atlgtext is required and its GetLength result must be between 10 and 20
                    // inclusive: 10 and 20 pass, while 9 and 21 return 102001011.
                    case "atlgtext":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10200101, Key);
                            }
                            var dLen = ValidCommon.GetLength(Value);
                            if (dLen > 20 || dLen < 10)
                            {
                                return ValidCommon.GetValidCommon(102001011, Key);
                            }
                            return null;
                        }

                    // alglink is checked for empty, then length over 1024, then URL header, then
                    // account domain. It stops at the first failure, so only one code comes back.
                    case "alglink":
                        {
                            if (ValidCommon.IsNullOrEmpty(Value))
                            {
                                return ValidCommon.GetValidCommon(10200102, Key);
                            }
                            if (ValidCommon.GetLength(Value) > 1024)
                            {
                                return ValidCommon.GetValidCommon(102001021, Key);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(Value))
                            {
                                return ValidCommon.GetValidCommon(1020010211, Key);

                            }
                            // The optional aAccID goes through MyConvert.ToLong with 0 as the
                            // fallback argument before DomainValid sees it.
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0), Value))
                            {
                                return ValidCommon.GetValidCommon(10200102111, Key);

                            }
                            return null;
                        }
                    default:
                        return null;
                }

            }
            catch (Exception ex)
            {
                // A caught exception is only logged, and the method returns null, so ValidColumns
                // treats that column as passing.
                AppLogger.Logger.Error("自动列名验证错误", ex);
            }
            return null;
        }

        /// <summary>SQL列验证，长链接组件</summary>
        /// <param name="aDic">SQL列集合</param>
        /// <param name="aAccID">企业号</param>
        /// <returns>SQL验证结果，例子{"aitext1":"1","aitext2":"1"}</returns>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long? aAccID = null)
        {
            var List = new List<LocalStatusModel>();
            foreach (var i in aDic)
            {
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
            // No failures yield the empty string; otherwise the serialized list holds one
            // name-and-code object per failing column.
            if (List.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(List);
        }
    }
}
