/*
 * Validates the two fields of a short-chain component and returns any failures as JSON. The label
 * must have a length of 1 to 10. The URL must be non-empty and at most 1024 long, then pass
 * ValidCommon.CheckURLHttpHeader and ValidCommon.DomainValid for the given account, checked in
 * that order. ValidColumns runs ValidColumn over each column-value pair with the same account ID
 * and returns an empty string when nothing fails, otherwise a JSON list of column names with their
 * error codes. Column names that match no case pass.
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
    /// 短链组件验证
    /// </summary>
    public class ComponentShortChainValid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            try
            {
                var columnName = aColumn.Name;
                // Turning null into an empty string lets the empty check report a missing value
                // with the column's first code.
                var sValue = aValue == null ? "" : aValue.ToString();
                switch (columnName.ToLower())
                {

                    case ComponentShortChainKey.ShortLabel:
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(10200201, columnName);
                            }
                            else
                            {
                                var length = ValidCommon.GetLength(sValue);
                                // By ValidCommon.GetLength, lengths 1 through 10 pass and 11
                                // returns 102002011.
                                if (length > 10 || length < 1)
                                {
                                    return ValidCommon.GetValidCommon(102002011, columnName);
                                }
                            }
                        }
                        break;
                    case ComponentShortChainKey.ShortUrl:
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(10200202, columnName);
                            }
                            // The first failing check wins, so each URL gets one code: length over
                            // 1024 first, then the header check, then the domain check for the
                            // account.
                            if (ValidCommon.GetLength(sValue) > 1024)
                            {
                                return ValidCommon.GetValidCommon(102002021, columnName);
                            }
                            else if (!ValidCommon.CheckURLHttpHeader(sValue))
                            {
                                return ValidCommon.GetValidCommon(1020020211, columnName);
                            }
                            else if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), sValue, false))
                            {
                                return ValidCommon.GetValidCommon(10200202111, columnName);
                            }

                        }
                        break;
                }
                return null;
            }
            catch (Exception ex)
            {
                // A thrown exception is logged and gives null, which ValidColumns leaves out of
                // its list.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(2322), ex);
                return null;
            }
        }
        /// <summary>
        /// An empty dictionary or an all-passing one yields an empty string rather than an empty
        /// JSON array.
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
