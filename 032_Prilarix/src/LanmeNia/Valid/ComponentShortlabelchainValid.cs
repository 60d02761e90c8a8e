/*
 * Validates the seven fields of a short-label-chain component, each with its own family of error
 * codes. ValidColumns passes every column-value pair and the shared account ID to ValidColumn, and
 * collects the failures as column-name and error-code pairs serialized to JSON. ValidColumn
 * chooses its rule by the lower-cased column name. HqminiBidW needs a length of 4 to 8, while
 * HqminiBidW2, HqminiBidN and HqminiBidM need a length of 6 to 8. HqminiBidW2URL, HqminiBidN2 and
 * HqminiBidM2 are URLs that must be non-empty, at most 1024 long, and pass the header and
 * account-domain checks in that order.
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
    /// 短链标签组件验证
    /// </summary>
    public class ComponentShortlabelchainValid
    {
        /// <summary>
        /// Returns null for a passing value or an unknown column, otherwise a ValidResult for the
        /// first failing rule. aAccID is read only by the three URL cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            try
            {
                var columnName = aColumn.Name;
                // Null becomes an empty string, so the empty check in every case catches a missing
                // value.
                var sValue = aValue == null ? "" : aValue.ToString();
                // A key constant can only match if it is lower case, since the name is lowered and
                // compared ordinally.
                switch (columnName.ToLower())
                {

                    case ComponentShortlabelchainKey.HqminiBidW:
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(10500301, columnName);
                            }
                            else
                            {
                                var length = ValidCommon.GetLength(sValue);
                                // The lower bound here is 4, unlike the 6 of the other text
                                // fields. A value of length 5 passes for HqminiBidW but fails for
                                // HqminiBidW2, HqminiBidN or HqminiBidM.
                                if (length > 8 || length < 4)
                                {
                                    return ValidCommon.GetValidCommon(105003011, columnName);
                                }
                            }
                        }
                        break;
                    case ComponentShortlabelchainKey.HqminiBidW2:
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(10500302, columnName);
                            }
                            else
                            {
                                var length = ValidCommon.GetLength(sValue);
                                // The range is inclusive 6 to 8 by ValidCommon.GetLength: 6, 7 and
                                // 8 pass, while 5 or 9 returns 105003021.
                                if (length > 8 || length < 6)
                                {
                                    return ValidCommon.GetValidCommon(105003021, columnName);
                                }
                            }
                        }
                        break;
                    case ComponentShortlabelchainKey.HqminiBidW2URL:
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(10500303, columnName);
                            }
                            // The ordered checks stop at the first failure, so a URL longer than
                            // 1024 returns 105003031 and never reaches CheckURLHttpHeader or
                            // DomainValid.
                            if (ValidCommon.GetLength(sValue) > 1024)
                            {
                                return ValidCommon.GetValidCommon(105003031, columnName);
                            }
                            else if (!ValidCommon.CheckURLHttpHeader(sValue))
                            {
                                return ValidCommon.GetValidCommon(1050030311, columnName);
                            }
                            else if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), sValue, false))
                            {
                                return ValidCommon.GetValidCommon(10500303111, columnName);
                            }

                        }
                        break;
                    // HqminiBidN and the HqminiBidN2 URL below repeat the HqminiBidW2 pair's
                    // rules, with their own codes starting 10500304 and 10500305.
                    case ComponentShortlabelchainKey.HqminiBidN:
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(10500304, columnName);
                            }
                            else
                            {
                                var length = ValidCommon.GetLength(sValue);
                                if (length > 8 || length < 6)
                                {
                                    return ValidCommon.GetValidCommon(105003041, columnName);
                                }
                            }
                        }
                        break;
                    case ComponentShortlabelchainKey.HqminiBidN2:
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(10500305, columnName);
                            }
                            if (ValidCommon.GetLength(sValue) > 1024)
                            {
                                return ValidCommon.GetValidCommon(105003051, columnName);
                            }
                            else if (!ValidCommon.CheckURLHttpHeader(sValue))
                            {
                                return ValidCommon.GetValidCommon(1050030511, columnName);
                            }
                            else if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), sValue, false))
                            {
                                return ValidCommon.GetValidCommon(10500305111, columnName);
                            }

                        }
                        break;
                    // HqminiBidM and HqminiBidM2 follow the same pair of rules again, with codes
                    // starting 10500306 and 10500307.
                    case ComponentShortlabelchainKey.HqminiBidM:
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(10500306, columnName);
                            }
                            else
                            {
                                var length = ValidCommon.GetLength(sValue);
                                if (length > 8 || length < 6)
                                {
                                    return ValidCommon.GetValidCommon(105003061, columnName);
                                }
                            }
                        }
                        break;
                    case ComponentShortlabelchainKey.HqminiBidM2:
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(10500307, columnName);
                            }
                            if (ValidCommon.GetLength(sValue) > 1024)
                            {
                                return ValidCommon.GetValidCommon(105003071, columnName);
                            }
                            else if (!ValidCommon.CheckURLHttpHeader(sValue))
                            {
                                return ValidCommon.GetValidCommon(1050030711, columnName);
                            }
                            else if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), sValue, false))
                            {
                                return ValidCommon.GetValidCommon(10500307111, columnName);
                            }

                        }
                        break;


                }
                return null;
            }
            catch (Exception ex)
            {
                // Any exception is logged and returns null, so that column is left out of the JSON
                // from ValidColumns.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(2322), ex);
                return null;
            }
        }
        /// <summary>
        /// All columns share the one aAccID. An empty string means no failures; otherwise the JSON
        /// lists one entry per failing column, in the dictionary's enumeration order.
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
