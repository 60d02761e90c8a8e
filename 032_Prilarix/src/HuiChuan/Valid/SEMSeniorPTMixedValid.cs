/*
 * Validates single column values by column name and gathers the failures into a JSON error list.
 * ValidColumn lower-cases the column name and picks that name's rules. It runs them in order and
 * returns the ValidResult of the first failing check, or null when all pass or the name has no
 * rules. The two ValidColumns overloads run ValidColumn over every dictionary entry with one
 * account id and turn each non-null result into a LocalStatusModel. Rule logic, error construction
 * and domain lookups are all delegated to ValidCommon, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Diagnostics;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;


namespace Prilarix.HuiChuan.Valid
{
    public class SEMSeniorPTMixedValid
    {
        /// <summary>
        /// Gives at most one error per column, because each case stops at its first failing check.
        /// aAccID is read only by the two URL cases, which pass it through MyConvert.ToLong with 0
        /// as the fallback for null.
        /// </summary>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID= null)
        {
            ValidResult vRtn;
            try
            {
                string vColumnName = aColumn.Name;
                // A null value is checked as the empty string, so null and "" take the same path
                // through the emptiness checks.
                string vValue = aValue == null ? "" : aValue.ToString();
                // Matching is on the lower-cased name, so "Title" and "TITLE" both select the
                // title rules.
                string vCName = vColumnName.ToLower();
                switch (vCName)
                {
                    case "title":
                        // An empty title stops here with its own code, before any wildcard or
                        // length check runs.
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(909241, vColumnName);
                            break;
                        }
                        string vTitle = vValue;
                        ValidResult vTitleRtn = ValidCommon.TitleWildValid(vTitle, vColumnName); //IF 标题含有广域符
                        // A non-null result that is not an error is dropped and the checks go on;
                        // only an IsError result ends the case.
                        if (vTitleRtn != null && vTitleRtn.IsError)
                        {
                            vRtn = vTitleRtn;
                            break;
                        }
                        ValidResult vTitleRegionRtn = ValidCommon.TitleRegionWildValid(vTitle, vColumnName); //IF 标题含有地域广域符
                        if (vTitleRegionRtn != null && vTitleRegionRtn.IsError)
                        {
                            vRtn = vTitleRegionRtn;
                            break;
                        }
                        // Stripping runs only after both wildcard checks pass, and the length
                        // bound then applies to the reduced text, not to the raw title.
                        vTitle = ValidCommon.GetStringExcludeRegion(vTitle);
                        vTitle = ValidCommon.GetStringExcludeBrackets(vTitle);
                        vTitle = ValidCommon.GetPunctuationString(vTitle); //IF标题去掉广域符/地域/括号后的长度
                        int vTitleLength = ValidCommon.GetLength(vTitle);
                        // Both ends are inclusive: a reduced length of 15 or 33 fails, while 16
                        // and 32 pass, and one code covers too short and too long.
                        if (vTitleLength > 32 || vTitleLength < 16) //(16～32)验证
                        {
                            vRtn = ValidCommon.GetValidCommon(919374, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    
                    case "pcdesturl":
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(9020009, vColumnName);
                            break;
                        }
                        string vPCDestUrlHttpHeader = vValue;
                        // The prefix test is on the lower-cased value, so "HTTPS" is caught as
                        // well as "https"; such values are rejected before the domain lookup runs.
                        if (vPCDestUrlHttpHeader.ToLower().StartsWith("https") || vPCDestUrlHttpHeader.ToLower().StartsWith("xx")) //IF https || xx 协议头
                        {
                            vRtn = ValidCommon.GetValidCommon(9020024, vColumnName);
                            break;
                        }
                        // The third argument is true here and false for pcshowurl, which is the
                        // only difference in how the two cases call DomainValid.
                        if (!ValidCommon.DomainValid(Prilarix.Common.MyConvert.ToLong(aAccID, 0), vValue, true)) //IF 验证受限域名
                        {
                            vRtn = ValidCommon.GetValidCommon(9020019, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    case "pcshowurl":
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(9020010, vColumnName);
                            break;
                        }
                        string vPCShowUrlHttpHeader = vValue;
                        // Length is checked first, so an over-long URL reports this code even when
                        // its header would also fail.
                        if (ValidCommon.GetLength(vPCShowUrlHttpHeader) > 1024)
                        {
                            vRtn = ValidCommon.GetValidCommon(9020011, vColumnName);
                            break;
                        }
                        if (!ValidCommon.CheckURLHttpHeader(vPCShowUrlHttpHeader)) //IF 验证PC短域名 URL头
                        {
                            vRtn = ValidCommon.GetValidCommon(9020007, vColumnName);
                            break;
                        }
                        if (!ValidCommon.DomainValid(Prilarix.Common.MyConvert.ToLong(aAccID, 0), vValue, false)) //IF 验证受限域名
                        {
                            vRtn = ValidCommon.GetValidCommon(9020020, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    case "description1":
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(919375, vColumnName);
                            break;
                        }
                        // Descriptions are measured as given, with no wildcard, region or bracket
                        // stripping; 16 to 36 inclusive passes, so 15 and 37 fail.
                        int vDescription1Length = ValidCommon.GetLength(vValue);
                        if (vDescription1Length > 36 || vDescription1Length < 16)
                        {
                            vRtn = ValidCommon.GetValidCommon(9193751, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    case "description2":
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(919376, vColumnName);
                            break;
                        }
                        int vDescription2Length = ValidCommon.GetLength(vValue);
                        // Same 16 to 36 inclusive bound as description1, with this field's own
                        // codes.
                        if (vDescription2Length > 36 || vDescription2Length < 16)
                        {
                            vRtn = ValidCommon.GetValidCommon(9193761, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    case "description3":
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(919377, vColumnName);
                            break;
                        }
                        int vDescription3Length = ValidCommon.GetLength(vValue);
                        if (vDescription3Length > 36 || vDescription3Length < 16)
                        {
                            vRtn = ValidCommon.GetValidCommon(9193771, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    case "status0":
                        // Any non-empty value passes; the content is not examined.
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(919378, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;

                    default:
                        vRtn = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception in any check is logged and turned into null, so ValidColumns
                // records no error for that column.
                AppLogger.Logger.Error(MethodBase.GetCurrentMethod().Name, ex);
                vRtn = null;
            }
            return vRtn;
        }


        /// <summary>
        /// Passes the Column inside each SqlColumn key to ValidColumn, and collects one
        /// ColumnName/ErrorCode item for each entry that fails.
        /// </summary>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
        {

            List<LocalStatusModel> vErrorList = new List<LocalStatusModel>();
            foreach (var vItem in aDic)
            {
                ValidResult vValidRtn = ValidColumn(vItem.Key.Column, vItem.Value, aAccID);
                if (vValidRtn != null)
                {
                    vErrorList.Add(new LocalStatusModel()
                    {
                        ColumnName = vValidRtn.ColumnName,
                        ErrorCode = vValidRtn.ErrorCode
                    });
                }
            }
            // An empty string, not an empty JSON array, signals that every entry passed; an empty
            // aDic gives the same result.
            if (vErrorList.Count == 0)
                return "";

            return Prilarix.Common.MyJson.SerializeObject(vErrorList, "");
        }

        /// <summary>
        /// Same as the SqlColumn overload but with Column keys passed straight through, so equal
        /// columns and values give equal output.
        /// </summary>
        public static string ValidColumns(Dictionary<Column, object> aDic, long aAccID)
        {

            List<LocalStatusModel> vErrorList = new List<LocalStatusModel>();
            foreach (var vItem in aDic)
            {
                ValidResult vValidRtn = ValidColumn(vItem.Key, vItem.Value, aAccID);
                if (vValidRtn != null)
                {
                    vErrorList.Add(new LocalStatusModel()
                    {
                        ColumnName = vValidRtn.ColumnName,
                        ErrorCode = vValidRtn.ErrorCode
                    });
                }
            }
            if (vErrorList.Count == 0)
                return "";

            return Prilarix.Common.MyJson.SerializeObject(vErrorList, "");
        }
    }
}
