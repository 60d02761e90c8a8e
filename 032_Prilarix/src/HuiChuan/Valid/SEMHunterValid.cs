/*
 * Validates single field values for this ad type and gathers the failures for a whole record.
 * ValidColumn picks its checks by the lower-cased column name and runs them in a fixed order,
 * stopping at the first failure. It then returns a ValidResult built from an error code. It
 * returns null when the value passes, when the column has no case, or when an exception was
 * logged. Both ValidColumns overloads pass every dictionary entry through ValidColumn and
 * serialise any failures to JSON, or return an empty string when nothing failed.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Common;
using Diagnostics;
using log4net.Core;
using Microsoft.Win32;

namespace Prilarix.HuiChuan.Valid
{
    public class SEMHunterValid
    {
        /// <summary>
        /// 验证赛享猎手中的字段
        /// </summary>
        /// <param name="aColumn">字段</param>
        /// <param name="aValue">值</param>
        /// <param name="aAccID">账户id</param>
        /// <returns></returns>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // Only failure paths assign this, and each case breaks right after assigning it, so
            // one call reports at most one error.
            ValidResult result = null;
            try
            {
                String columnName = aColumn.Name;

                // Lower-casing lets "Title" and "TITLE" reach the same case, while columnName
                // keeps the caller's casing for the error result.
                switch (columnName.ToLower())
                {
                    case "title":
                        String title = MyConvert.ToString(aValue);

                        if (ValidCommon.IsNullOrEmpty(title))
                        {
                            result = ValidCommon.GetValidCommon(9012011, columnName);
                            break;
                        }

                        //验证通配符
                        ValidResult titleRuleValid = ValidCommon.TitleWildValid(title, columnName);
                        // A wildcard check may return a non-null result that is not an error. Only
                        // IsError stops validation here; otherwise the region check runs next.
                        if (titleRuleValid is not null && titleRuleValid.IsError)
                        {
                            result = titleRuleValid;
                            break;
                        }

                        ValidResult titleRegionValid = ValidCommon.TitleRegionWildValid(title, columnName);
                        if (titleRegionValid is not null && titleRegionValid.IsError)
                        {
                            result = titleRegionValid;
                            break;
                        }

                        // The bound is measured on the text after GetStringExcludeRegion,
                        // GetStringExcludeBrackets and GetPunctuationString have run in that
                        // order, not on the raw title.
                        var len = ValidCommon.GetLength(ValidCommon.GetPunctuationString(ValidCommon.GetStringExcludeBrackets(ValidCommon.GetStringExcludeRegion(title))));

                        // Accepted range is 16 to 32 inclusive: a measured length of 16 or 32
                        // passes, while 15 or 33 falls through to error 909000.
                        if (len >= 16 && len <= 32)
                        {
                            break;
                        }

                        result = ValidCommon.GetValidCommon(909000, columnName);
                        break;

                    case "description":
                        String desc = MyConvert.ToString(aValue);

                        if (ValidCommon.IsNullOrEmpty(desc))
                        {
                            result = ValidCommon.GetValidCommon(9012012, columnName);
                            break;
                        }

                        //验证通配符
                        ValidResult descRuleValid = ValidCommon.DescWildValid(desc, columnName);
                        if (descRuleValid is not null && descRuleValid.IsError)
                        {
                            result = descRuleValid;
                            break;
                        }

                        ValidResult descRegionValid = ValidCommon.DescRegionWildValid(desc, columnName);
                        if (descRegionValid is not null && descRegionValid.IsError)
                        {
                            result = descRegionValid;
                            break;
                        }

                        var descLen = ValidCommon.GetLength(ValidCommon.GetPunctuationString(ValidCommon.GetStringExcludeBrackets(ValidCommon.GetStringExcludeRegion(desc))));

                        // Description allows 16 to 136 inclusive after the same helper chain as
                        // title, so a measured length of 137 gives 909001.
                        if (descLen >= 16  && descLen <= 136)
                        {
                            break;
                        }

                        result = ValidCommon.GetValidCommon(909001, columnName);
                        break;

                    case "extend1":
                        
                        String extend1 = MyConvert.ToString(aValue);
                        
                        if(string.IsNullOrEmpty(extend1)) 
                        {
                            result = ValidCommon.GetValidCommon(909004, columnName);
                            break;
                        }

                        // Unlike title and description, extend1 has no wildcard checks and skips
                        // GetStringExcludeRegion. Only the bracket and punctuation helpers run
                        // before measuring, and 16 to 40 inclusive passes.
                        var validLen = ValidCommon.GetLength(ValidCommon.GetPunctuationString(ValidCommon.GetStringExcludeBrackets(extend1)));

                        if(validLen >= 16 && validLen <= 40)
                        {
                            break;
                        }

                        result = ValidCommon.GetValidCommon(909005, columnName);
                        break;
                    case "adtruedomain":
                        String ADTrueUrlDomain = MyConvert.ToString(aValue);
                        if (ValidCommon.IsNullOrEmpty(ADTrueUrlDomain))
                        {
                            result = ValidCommon.GetValidCommon(9020009, columnName);
                            break;
                        }
                        // A domain longer than 36 by GetLength fails with 909002 before the prefix
                        // and account checks run.
                        if (ValidCommon.GetLength(ADTrueUrlDomain) > 36)
                        {
                            result = ValidCommon.GetValidCommon(909002, columnName);
                            break;
                        }
                        if (ADTrueUrlDomain.ToLower().StartsWith("http") || ADTrueUrlDomain.ToLower().StartsWith("www"))
                        {
                            result = ValidCommon.GetValidCommon(9020024, columnName);
                            break;
                        }
                        // This step needs aAccID. If it is null, .Value throws, and the catch logs
                        // the exception while result stays null. Here DomainValid gets true,
                        // whereas the actual_pc_url case below passes false.
                        if (!ValidCommon.DomainValid(aAccID.Value, ADTrueUrlDomain, true))
                            result = ValidCommon.GetValidCommon(9090021, columnName);
                        break;

                    case "actual_pc_url":
                        String actual_pc_URL = MyConvert.ToString(aValue);
                        if (ValidCommon.IsNullOrEmpty(actual_pc_URL))
                        {
                            result = ValidCommon.GetValidCommon(9020010, columnName);
                            break;
                        }
                        // The URL checks run in order: emptiness, a length of at most 1024, the
                        // CheckURLHttpHeader test, then the account domain lookup.
                        if (ValidCommon.GetLength(actual_pc_URL) > 1024)
                        {
                            result = ValidCommon.GetValidCommon(909003, columnName);
                            break;
                        }
                        if (!ValidCommon.CheckURLHttpHeader(actual_pc_URL))
                        {
                            result = ValidCommon.GetValidCommon(9020007, columnName);
                            break;
                        }
                        if (!ValidCommon.DomainValid(aAccID.Value, actual_pc_URL, false))
                            result = ValidCommon.GetValidCommon(9090031, columnName);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as one from a null aColumn or a missing aAccID, are logged and
                // not rethrown. The method then returns whatever result held, normally null.
                AppLogger.Logger.Error("", ex);
            }
            return result;
        }

        /// <summary>
        /// 验证赛享猎手中的一堆字段
        /// </summary>
        /// <param name="aDic">字段和值的字典</param>
        /// <param name="aAccID">账户ID</param>
        /// <returns></returns>
        public static String ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
        {
            // Gets one entry per field that fails; fields that pass or have no case add nothing.
            List<LocalStatusModel> lstStatus = new();

            foreach (KeyValuePair<SqlColumn, object> kp in aDic)
            {
                // SqlColumn keys are validated through their Column property, so this overload
                // gives the same results as the Column-keyed one.
                ValidResult vResult = ValidColumn(kp.Key.Column, kp.Value, aAccID);

                if (vResult is not null)
                {
                    lstStatus.Add(new LocalStatusModel() { ColumnName = vResult.ColumnName, ErrorCode = vResult.ErrorCode });
                }
            }

            // An empty string, not an empty JSON array, means no field failed, and an empty
            // dictionary gives it too.
            if (lstStatus.Count == 0)
                return "";
            else
                return MyJson.SerializeObject(lstStatus);
        }

        /// <summary>
        /// 验证赛享猎手中的一堆字段
        /// </summary>
        /// <param name="aDic">字段和值的字典</param>
        /// <param name="aAccID">账户ID</param>
        /// <returns></returns>
        public static String ValidColumns(Dictionary<Column, object> aDic, long aAccID)
        {
            List<LocalStatusModel> lstStatus = new();

            foreach (KeyValuePair<Column, object> kp in aDic)
            {
                // Same loop as the SqlColumn overload; failures appear in the JSON in the
                // dictionary's enumeration order.
                ValidResult vResult = ValidColumn(kp.Key, kp.Value, aAccID);

                if (vResult is not null)
                {
                    lstStatus.Add(new LocalStatusModel() { ColumnName = vResult.ColumnName, ErrorCode = vResult.ErrorCode });
                }
            }

            if (lstStatus.Count == 0)
                return "";
            else
                return MyJson.SerializeObject(lstStatus);
        }
    }
}
