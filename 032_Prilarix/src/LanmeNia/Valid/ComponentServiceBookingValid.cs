/*
 * Validates the fields of a service booking component and reports the failures as JSON.
 * ValidColumns sends each column-value pair, with the optional account ID, to ValidColumn, which
 * picks a rule from the lower-cased column name. The title must have length 4 to 20 and the button
 * text length 4 to 8. The detail URL must pass, in turn, a length limit,
 * ValidCommon.CheckURLHttpHeader and ValidCommon.DomainValid for the account. Each failing rule
 * has its own error code, and failures are collected as column-name and error-code pairs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using Prilarix.Common;
using Diagnostics;
using Prilarix.HuiChuan.Common;
using ValidCommon = Prilarix.HuiChuan.Valid.ValidCommon;

namespace Prilarix.LanmeNia.Valid
{
    /// <summary>
    /// 服务预约相关验证
    /// </summary>
        public class ComponentServiceBookingValid
    {
        /// <summary>
        /// Returns null for a passing value or an unmatched column, otherwise the result for the
        /// first failing rule. aAccID is read only by the detail URL case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            try
            {
                var columnName = aColumn.Name;
                // Null becomes an empty string, so each case's empty check also covers a missing
                // value without a separate null test.
                var sValue = aValue == null ? "" : aValue.ToString();
                switch (columnName.ToLower())
                {
                    case ComponentServiceBookingKey.HqminiBookingTitle:
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(10502001, columnName);
                            }
                            else
                            {
                                var length = ValidCommon.GetLength(sValue);
                                // The range is inclusive: lengths 4 through 20 by
                                // ValidCommon.GetLength pass, and 21 returns 105020011.
                                if (length > 20 || length < 4)
                                {
                                    return ValidCommon.GetValidCommon(105020011, columnName);
                                }
                            }
                        }
                        break;
                    case ComponentServiceBookingKey.HqminiBookingBtnText:
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(10502002, columnName);
                            }
                            else
                            {
                                var length = ValidCommon.GetLength(sValue);
                                // The button text allows 4 through 8, so a length of 9 returns
                                // 105020021.
                                if (length > 8 || length < 4)
                                {
                                    return ValidCommon.GetValidCommon(105020021, columnName);
                                }
                            }
                        }
                        break;
                    case ComponentServiceBookingKey.HqminiBookingDetailURL:
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(10502003, columnName);
                            }
                            // The checks run in order and stop at the first failure. A URL of
                            // length 2,000 returns 105020031 without reaching the header or domain
                            // checks, so DomainValid only sees values of length at most 1024 that
                            // passed CheckURLHttpHeader.
                            if (ValidCommon.GetLength(sValue) > 1024)
                            {
                                return ValidCommon.GetValidCommon(105020031, columnName);
                            }
                            else if (!ValidCommon.CheckURLHttpHeader(sValue))
                            {
                                return ValidCommon.GetValidCommon(1050200311, columnName);
                            }
                            else if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), sValue, false))
                            {
                                return ValidCommon.GetValidCommon(10502003111, columnName);
                            }
                        }
                        break;
                }
                return null;
            }
            catch (Exception ex)
            {
                // An exception is logged and the column yields null, so ValidColumns adds no entry
                // for it.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(2322), ex);
                return null;
            }
        }
        /// <summary>
        /// Passes the same aAccID to every column. Returns an empty string when nothing fails,
        /// otherwise a JSON array of column-name and error-code entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long? aAccID = null)
        {
            //对应列
            List<LocalStatusModel> resuleTList = new List<LocalStatusModel>();
            //遍历集合
            foreach (KeyValuePair<SqlColumn, object> kvp in aDic)
            {
                var resuleT = ValidColumn(kvp.Key.Column, kvp.Value, aAccID);
                if (resuleT != null)
                {
                    resuleTList.Add(new LocalStatusModel() { ColumnName = resuleT.ColumnName, ErrorCode = resuleT.ErrorCode });
                }
            }
            if (resuleTList.Count == 0)
            {
                return "";
            }
            else
            {
                return MyJson.SerializeObject(resuleTList);
            }
        }
    }
}
