/*
 * Validates field values for the advanced iOS app ad type and turns a record's failures into a
 * JSON list. ValidColumn chooses a case by the lower-cased column name and runs that field's
 * checks in sequence. It stops at the first failing check and returns its ValidResult. It returns
 * null on success, for columns without a case, and after logging an exception. Both ValidColumns
 * overloads run every dictionary entry through ValidColumn and return either an empty string or
 * the serialised LocalStatusModel list.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Common;
using Diagnostics;
using static System.Net.Mime.MediaTypeNames;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 高级_Ios应用
    /// </summary>
    public class SEMSeniorIosAppValid
    {
        /// <summary>
        /// 验证高级_Ios应用中的字段
        /// </summary>
        /// <param name="aColumn">字段</param>
        /// <param name="aValue">值</param>
        /// <param name="aAccID">账户id</param>
        /// <returns></returns>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // Only failure paths assign this, and each case breaks right after assigning it, so
            // one call yields at most one error.
            ValidResult result = null;
            try
            {
                String columnName = aColumn.Name;

                // Matching is case-insensitive through ToLower, but columnName keeps its original
                // casing for the error result.
                switch (columnName.ToLower())
                {
                    case "title":
                        String title = MyConvert.ToString(aValue);

                        if (ValidCommon.IsNullOrEmpty(title))
                        {
                            result = ValidCommon.GetValidCommon(909391, columnName);
                            break;
                        }

                        //验证通配符
                        ValidResult titleRuleValid = ValidCommon.TitleWildValid(title, columnName);
                        // A non-null wildcard result that is not IsError is ignored, and checking
                        // continues with the region check.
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

                        // The length is taken after the region, bracket and punctuation helpers
                        // have run in that order, so the bounds apply to the transformed text.
                        var len = ValidCommon.GetLength(ValidCommon.GetPunctuationString(ValidCommon.GetStringExcludeBrackets(ValidCommon.GetStringExcludeRegion(title))));

                        // The strict bounds 15 and 33 give the inclusive range 16 to 32. A
                        // measured length of 33 yields 909392, and 16 passes.
                        if (len > 15 && len < 33)
                        {
                            break;
                        }

                        result = ValidCommon.GetValidCommon(909392, columnName);
                        break;

                    case "actual_pc_url":
                        String actual_pc_URL = MyConvert.ToString(aValue);
                        if (ValidCommon.IsNullOrEmpty(actual_pc_URL))
                        {
                            result = ValidCommon.GetValidCommon(9020009, columnName);
                            break;
                        }
                        // In this case actual_pc_url gets the bare-domain rules: at most 36 by
                        // GetLength, no http or www prefix, then DomainValid with true.
                        if (ValidCommon.GetLength(actual_pc_URL) > 36)
                        {
                            result = ValidCommon.GetValidCommon(909002, columnName);
                            break;
                        }
                        // Lower-casing first makes the prefix test case-insensitive.
                        if (actual_pc_URL.ToLower().StartsWith("http") || actual_pc_URL.ToLower().StartsWith("www"))
                        {
                            result = ValidCommon.GetValidCommon(9020024, columnName);
                            break;
                        }
                        // aAccID must have a value here. A null one throws at .Value, and the
                        // catch below logs it while result stays null.
                        if (!ValidCommon.DomainValid(aAccID.Value, actual_pc_URL, true))
                            result = ValidCommon.GetValidCommon(9020019, columnName);
                        break;

                    case "page_url":
                        String page_url = MyConvert.ToString(aValue);
                        if (ValidCommon.IsNullOrEmpty(page_url))
                        {
                            result = ValidCommon.GetValidCommon(9020010, columnName);
                            break;
                        }
                        // page_url gets the full-URL rules: at most 1024, a passing
                        // CheckURLHttpHeader, then DomainValid with false, which fails with
                        // 9020020.
                        if (ValidCommon.GetLength(page_url) > 1024)
                        {
                            result = ValidCommon.GetValidCommon(909003, columnName);
                            break;
                        }
                        if (!ValidCommon.CheckURLHttpHeader(page_url))
                        {
                            result = ValidCommon.GetValidCommon(9020007, columnName);
                            break;
                        }
                        if (!ValidCommon.DomainValid(aAccID.Value, page_url, false))
                            result = ValidCommon.GetValidCommon(9020020, columnName);
                        break;
                    case "target_app_name":
                        string app_name = MyConvert.ToString(aValue);
                        if(ValidCommon.IsNullOrEmpty(app_name))
                        {
                            result = ValidCommon.GetValidCommon(909395, columnName);
                            break;
                        }
                        int nameLen = ValidCommon.GetLength(app_name);
                        // Accepts 16 to 50 inclusive, so a length of 15 or 51 gives 909396.
                        if (nameLen > 50 || nameLen < 16)
                        {
                            result = ValidCommon.GetValidCommon(909396, columnName);
                            break;
                        }
                        break;
                    case "target_app_publisher":
                        string publisher = MyConvert.ToString(aValue);
                        if (ValidCommon.IsNullOrEmpty(publisher))
                        {
                            result = ValidCommon.GetValidCommon(909394, columnName);
                            break;
                        }
                        int appPubLen = ValidCommon.GetLength(publisher);
                        // Accepts lengths 1 to 24 inclusive by GetLength, so 25 gives 909393.
                        if (appPubLen > 24 || appPubLen < 1)
                        {
                            result = ValidCommon.GetValidCommon(909393, columnName);
                            break;
                        }
                        break;
                    case "target_site":
                        string target_site = MyConvert.ToString(aValue);
                        // target_site is only checked for presence; any non-empty value passes.
                        if (ValidCommon.IsNullOrEmpty(target_site))
                        {
                            result = ValidCommon.GetValidCommon(909397, columnName);
                            break;
                        }
                        break;
                    case "intenet_url":
                        string intenet_url = MyConvert.ToString(aValue);
                        if (ValidCommon.IsNullOrEmpty(intenet_url))
                        {
                            result = ValidCommon.GetValidCommon(909398, columnName);
                            break;
                        }
                        // intenet_url must pass CheckURLHttpHeader, but unlike page_url it has no
                        // length limit and no domain check.
                        if (!ValidCommon.CheckURLHttpHeader(intenet_url))
                        {
                            result = ValidCommon.GetValidCommon(909399, columnName);
                            break;
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the method returns whatever result
                // held, normally null.
                AppLogger.Logger.Error("", ex);
            }
            return result;
        }


        /// <summary>
        /// 验证高级_Ios应用中的一堆字段
        /// </summary>
        /// <param name="aDic">字段和值的字典</param>
        /// <param name="aAccID">账户ID</param>
        /// <returns></returns>
        public static String ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
        {
            // Gets one LocalStatusModel per failing field, copying only its column name and error
            // code.
            List<LocalStatusModel> lstStatus = new();

            foreach (KeyValuePair<SqlColumn, object> kp in aDic)
            {
                // The SqlColumn key is unwrapped to its Column, so both overloads validate
                // identically.
                ValidResult vResult = ValidColumn(kp.Key.Column, kp.Value, aAccID);

                if (vResult is not null)
                {
                    lstStatus.Add(new LocalStatusModel() { ColumnName = vResult.ColumnName, ErrorCode = vResult.ErrorCode });
                }
            }

            // An empty string means every field passed, and an empty dictionary also returns it.
            if (lstStatus.Count == 0)
                return "";
            else
                return MyJson.SerializeObject(lstStatus);
        }

        /// <summary>
        /// 验证高级_Ios应用中的一堆字段
        /// </summary>
        /// <param name="aDic">字段和值的字典</param>
        /// <param name="aAccID">账户ID</param>
        /// <returns></returns>
        public static String ValidColumns(Dictionary<Column, object> aDic, long aAccID)
        {
            List<LocalStatusModel> lstStatus = new();

            foreach (KeyValuePair<Column, object> kp in aDic)
            {
                // Same loop as the SqlColumn overload; entries appear in the JSON in the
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
