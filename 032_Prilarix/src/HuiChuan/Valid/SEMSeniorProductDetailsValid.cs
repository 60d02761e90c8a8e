/*
 * Validates single column values by lower-cased column name and gathers the failures into a JSON
 * error list. ValidColumn returns the first failing ValidResult for a column, or null when the
 * value passes or the name has no rules. The title and description values go through wildcard
 * checks first. They are then stripped of region, bracket and punctuation content before their
 * length is bounded, while the numbered title and description fields are measured as given. The
 * two ValidColumns overloads apply ValidColumn with one account id to every dictionary entry and
 * serialize the failures; nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Diagnostics;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Valid
{
    public class SEMSeniorProductDetailsValid
    {
        /// <summary>
        /// Each case stops at its first failing check, so a column yields at most one error. aAccID
        /// is read only by the pcdesturl, pcshowurl and pcdesturl0 cases, which pass it through
        /// MyConvert.ToLong with 0 as the fallback for null.
        /// </summary>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            ValidResult vRtn;
            try
            {
                string vColumnName = aColumn.Name;
                // A null value becomes "", so null and empty input both hit the emptiness check of
                // their case.
                string vValue = aValue == null ? "" : aValue.ToString();
                // Matching is on the lower-cased name, so "Title0" and "TITLE0" select the same
                // rules; names not listed fall to default and pass.
                string vCName = vColumnName.ToLower();
                switch (vCName)
                {
                    case "title":
                        // An empty title stops here, before either wildcard check or the length
                        // check runs.
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(919403, vColumnName);
                            break;
                        }
                        string vTitle = vValue;
                        ValidResult vTitleRtn = ValidCommon.TitleWildValid(vTitle, vColumnName); //IF 标题含有广域符
                        // A non-null result that is not an error is dropped and the checks
                        // continue; only IsError ends the case.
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
                        // The length below is taken on the stripped text, so region and bracket
                        // content does not count toward the 16 to 32 bound.
                        vTitle = ValidCommon.GetStringExcludeRegion(vTitle);
                        vTitle = ValidCommon.GetStringExcludeBrackets(vTitle);
                        vTitle = ValidCommon.GetPunctuationString(vTitle); //IF标题去掉广域符/地域/括号后的长度
                        int vTitleLength = ValidCommon.GetLength(vTitle);
                        // Inclusive on both ends: a reduced length of 15 or 33 fails, while 16 and
                        // 32 pass, under one code for both directions.
                        if (vTitleLength > 32 || vTitleLength < 16) //(16～32)验证
                        {
                            vRtn = ValidCommon.GetValidCommon(9194031, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    // Follows the title sequence but calls the description wildcard checks,
                    // DescWildValid and DescRegionWildValid, and allows a much longer text.
                    case "description":
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(919404, vColumnName);
                            break;
                        }
                        string vDescription = vValue;
                        ValidResult vDescriptionRtn = ValidCommon.DescWildValid(vDescription, vColumnName); //IF 描述含有广域符
                        // As with the title, a non-error result from the wildcard check is ignored
                        // and only IsError stops the case.
                        if (vDescriptionRtn != null && vDescriptionRtn.IsError)
                        {
                            vRtn = vDescriptionRtn;
                            break;
                        }
                        ValidResult vDescriptionRegionRtn = ValidCommon.DescRegionWildValid(vDescription, vColumnName); //IF 描述含有地域广域符
                        if (vDescriptionRegionRtn != null && vDescriptionRegionRtn.IsError)
                        {
                            vRtn = vDescriptionRegionRtn;
                            break;
                        }
                        // Region, bracket and punctuation handling run in the same order as for
                        // the title, after both wildcard checks have passed.
                        vDescription = ValidCommon.GetStringExcludeRegion(vDescription);
                        vDescription = ValidCommon.GetStringExcludeBrackets(vDescription); //IF 去掉括号
                        vDescription = ValidCommon.GetPunctuationString(vDescription); //IF 描述去掉广域符/地域后的长度
                        int vDescriptionLength = ValidCommon.GetLength(vDescription);
                        // Inclusive 16 to 136 on the reduced text: 136 passes and 137 fails, and
                        // the same code covers too short and too long.
                        if (vDescriptionLength > 136 || vDescriptionLength < 16) //(16～136)验证
                        {
                            vRtn = ValidCommon.GetValidCommon(9194041, vColumnName);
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
                        // The prefix test is on the lower-cased value, so an "HTTPS" prefix is
                        // rejected as well, before the domain lookup.
                        if (vPCDestUrlHttpHeader.ToLower().StartsWith("https") || vPCDestUrlHttpHeader.ToLower().StartsWith("xx")) //IF https || xx 协议头
                        {
                            vRtn = ValidCommon.GetValidCommon(9020024, vColumnName);
                            break;
                        }
                        // DomainValid gets true here and false in the pcshowurl and pcdesturl0
                        // cases; the value itself is passed unchanged.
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
                        // Length is checked before the header and domain checks, so an over-long
                        // URL reports this code first.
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
                    // The numbered title fields skip wildcard checks and stripping; lengths 4 to 8
                    // inclusive pass, so 3 and 9 fail.
                    case "title0":
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(919405, vColumnName);
                            break;
                        }
                        int vTitle0Length = ValidCommon.GetLength(vValue);
                        if (vTitle0Length > 8 || vTitle0Length < 4)
                        {
                            vRtn = ValidCommon.GetValidCommon(9194051, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    // The numbered description fields share the minimum of 4 with the numbered
                    // titles but allow up to 20, so 20 passes and 21 fails.
                    case "description0":
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(919406, vColumnName);
                            break;
                        }
                        int vDescription0Length = ValidCommon.GetLength(vValue);
                        if (vDescription0Length > 20 || vDescription0Length < 4)
                        {
                            vRtn = ValidCommon.GetValidCommon(9194061, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    // Same 4 to 8 inclusive rule as title0, reported with this field's own codes.
                    case "title1":
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(919407, vColumnName);
                            break;
                        }
                        int vTitle1Length = ValidCommon.GetLength(vValue);
                        if (vTitle1Length > 8 || vTitle1Length < 4)
                        {
                            vRtn = ValidCommon.GetValidCommon(9194071, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    // Same 4 to 20 inclusive rule as description0, with this field's own codes.
                    case "description1":
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(919408, vColumnName);
                            break;
                        }
                        int vDescription1Length = ValidCommon.GetLength(vValue);
                        if (vDescription1Length > 20 || vDescription1Length < 4)
                        {
                            vRtn = ValidCommon.GetValidCommon(9194081, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    // Same 4 to 8 inclusive rule as title0 and title1, with its own codes.
                    case "title2":
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(919409, vColumnName);
                            break;
                        }
                        int vTitle2Length = ValidCommon.GetLength(vValue);
                        if (vTitle2Length > 8 || vTitle2Length < 4)
                        {
                            vRtn = ValidCommon.GetValidCommon(9194091, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    // Same 4 to 20 inclusive rule as description0 and description1, with its own
                    // codes.
                    case "description2":
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(919410, vColumnName);
                            break;
                        }
                        int vDescription2Length = ValidCommon.GetLength(vValue);
                        if (vDescription2Length > 20 || vDescription2Length < 4)
                        {
                            vRtn = ValidCommon.GetValidCommon(9194101, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    // Follows the pcshowurl sequence of 1024 cap, header check and DomainValid
                    // with false, not the https/xx prefix rejection of pcdesturl, and reports its
                    // own codes at each step.
                    case "pcdesturl0":
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(919411, vColumnName);
                            break;
                        }
                        string vPCDestUrl0HttpHeader = vValue;
                        if (ValidCommon.GetLength(vPCDestUrl0HttpHeader) > 1024)
                        {
                            vRtn = ValidCommon.GetValidCommon(9194111, vColumnName);
                            break;
                        }
                        if (!ValidCommon.CheckURLHttpHeader(vPCDestUrl0HttpHeader)) //IF 验证PC短域名 URL头
                        {
                            vRtn = ValidCommon.GetValidCommon(91941111, vColumnName);
                            break;
                        }
                        if (!ValidCommon.DomainValid(Prilarix.Common.MyConvert.ToLong(aAccID, 0), vValue, false)) //IF 验证受限域名
                        {
                            vRtn = ValidCommon.GetValidCommon(919411111, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    case "status0":
                        // Any non-empty value passes; the content is not examined.
                        if (ValidCommon.IsNullOrEmpty(vValue))
                        {
                            vRtn = ValidCommon.GetValidCommon(919412, vColumnName);
                            break;
                        }
                        vRtn = null;
                        break;
                    // Columns without a case here are treated as valid.
                    default:
                        vRtn = null;
                        break;
                }
            }
            catch(Exception ex)
            {   
                // An exception in any check is logged and yields null, so the caller records no
                // error for that column.
                AppLogger.Logger.Error(MethodBase.GetCurrentMethod().Name, ex);
                vRtn = null;
            }
            return vRtn;
        }


        /// <summary>
        /// Passes the Column inside each SqlColumn key to ValidColumn and keeps one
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
            // Returns "" rather than an empty JSON array when every entry passes, which is also
            // the result for an empty aDic.
            if (vErrorList.Count == 0)
                return "";

            return Prilarix.Common.MyJson.SerializeObject(vErrorList, "");
        }

        /// <summary>
        /// Same as the SqlColumn overload but with Column keys used directly; both produce the same
        /// output for the same columns and values.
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
