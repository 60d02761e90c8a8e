/*
 * Validates field values for the tag summary ad type and turns a record's failures into a JSON
 * list. ValidColumn turns the value into a string and picks a case by the lower-cased column name.
 * Inside that case it returns at the first failing check. It returns null when every check passes,
 * when the column has no case, or after logging an exception. Both ValidColumns overloads run each
 * dictionary entry through ValidColumn. They return an empty string when nothing failed, or
 * otherwise the serialised LocalStatusModel list.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Diagnostics;
using System;
using System.Collections.Generic;
using static System.Net.Mime.MediaTypeNames;

namespace Prilarix.HuiChuan.Valid;

/// <summary>
/// 惠川标签摘要验证
/// </summary>
public class SEMTagAbstractValid
{
    /// <summary>
    /// 验证惠川标签摘要中的字段
    /// </summary>
    /// <param name="aColumn">字段</param>
    /// <param name="aValue">值</param>
    /// <param name="aAccID">账户id</param>
    /// <returns></returns>
    public static ValidResult? ValidColumn(Column aColumn, object aValue, long? aAccID = null)
    {
        try
        {
            String columnName = aColumn.Name;
            // A null value becomes "", so every case works on a non-null string. lp_url and
            // article_link, which have no emptiness check, rely on their length range for empty
            // input.
            String value = aValue == null ? "" : aValue.ToString();

            // Case-insensitive dispatch; columnName keeps the caller's casing for any error
            // returned.
            switch (columnName.ToLower())
            {
                case "title":
                    if (ValidCommon.IsNullOrEmpty(value))
                    {
                        return ValidCommon.GetValidCommon(909228, columnName);
                    }
                    String title = value;

                    //验证通配符
                    ValidResult? titleRuleValid = ValidCommon.TitleWildValid(title, columnName);
                    // A wildcard result counts only when IsError is set; otherwise checking moves
                    // on to the region check.
                    if (titleRuleValid != null && titleRuleValid.IsError)
                    {
                        return titleRuleValid;
                    }

                    ValidResult? titleRegionValid = ValidCommon.TitleRegionWildValid(title, columnName);
                    if (titleRegionValid != null && titleRegionValid.IsError)
                    {
                        return titleRegionValid;
                    }

                    // Each helper's output feeds the next, so the length bound is measured after
                    // region, bracket and punctuation handling, in that order.
                    title = ValidCommon.GetStringExcludeRegion(title);
                    title = ValidCommon.GetStringExcludeBrackets(title);
                    title = ValidCommon.GetPunctuationString(title);
                    Int32 titleLen = ValidCommon.GetLength(title);
                    // This title allows 16 to 70 inclusive, so a measured length of 71 or 15
                    // returns 909230.
                    if (titleLen > 70 || titleLen < 16)
                    {
                        return ValidCommon.GetValidCommon(909230, columnName);
                    }
                    return null;

                case "description":
                    if (String.IsNullOrEmpty(value))
                    {
                        return ValidCommon.GetValidCommon(909229, columnName);
                    }

                    String desc = value;

                    //验证通配符
                    ValidResult? descRuleValid = ValidCommon.DescWildValid(desc, columnName);
                    if (descRuleValid != null && descRuleValid.IsError)
                    {
                        return descRuleValid;
                    }

                    ValidResult? descRegionValid = ValidCommon.DescRegionWildValid(desc, columnName);
                    if (descRegionValid != null && descRegionValid.IsError)
                    {
                        return descRegionValid;
                    }

                    // Description goes through the same helper chain as title before its length is
                    // measured.
                    desc = ValidCommon.GetStringExcludeRegion(desc);
                    desc = ValidCommon.GetStringExcludeBrackets(desc);
                    desc = ValidCommon.GetPunctuationString(desc);
                    Int32 descLen = ValidCommon.GetLength(desc);
                    // Accepts 16 to 136 inclusive, so a measured length of 137 returns 909231.
                    if (descLen < 16 || descLen > 136)
                    {
                        return ValidCommon.GetValidCommon(909231, columnName);
                    }

                    return null;

                case "adtruedomain":
                    if (ValidCommon.IsNullOrEmpty(value))
                    {
                        return ValidCommon.GetValidCommon(909232, columnName);
                    }
                    // The domain must be 1 to 36 long by GetLength. A length of 37 returns 909234
                    // before the prefix and account checks run.
                    if (ValidCommon.GetLength(value) < 1 || ValidCommon.GetLength(value) > 36)
                    {
                        return ValidCommon.GetValidCommon(909234, columnName);
                    }
                    // The value is lower-cased first, so the http and www prefix test ignores
                    // case.
                    if (value.ToLower().StartsWith("http") || value.ToLower().StartsWith("www"))
                    {
                        return ValidCommon.GetValidCommon(9020024, columnName);
                    }
                    // aAccID must be set. If it is null, .Value throws and the catch returns null.
                    // Domains pass true here, while the URL fields below pass false.
                    if (!ValidCommon.DomainValid(aAccID.Value, value, true))
                    {
                        return ValidCommon.GetValidCommon(9020019, columnName);
                    }
                    return null;
                case "page_url":
                    if (ValidCommon.IsNullOrEmpty(value))
                    {
                        return ValidCommon.GetValidCommon(909233, columnName);
                    }
                    // page_url gets the full-URL rules: 1 to 1024, a passing CheckURLHttpHeader,
                    // then DomainValid with false, which fails with 9020020.
                    if (ValidCommon.GetLength(value) < 1 || ValidCommon.GetLength(value) > 1024)
                    {
                        return ValidCommon.GetValidCommon(909235, columnName);
                    }
                    if (!ValidCommon.CheckURLHttpHeader(value))
                    {
                        return ValidCommon.GetValidCommon(9020007, columnName);
                    }
                    if (!ValidCommon.DomainValid(aAccID.Value, value, false))
                    {
                        return ValidCommon.GetValidCommon(9020020, columnName);
                    }
                    return null;
                case "article_id":
                    if(ValidCommon.IsNullOrEmpty(value))
                    {
                        return ValidCommon.GetValidCommon(909238, columnName);
                    }
                    // Both bounds return 909236, which gives an accepted range of 4 to 8. For
                    // example, lengths 3 and 9 fail alike.
                    if(ValidCommon.GetLength(value) > 8)
                    {
                        return ValidCommon.GetValidCommon(909236, columnName);
                    }
                    if (ValidCommon.GetLength(value) < 4)
                    {
                        return ValidCommon.GetValidCommon(909236, columnName);
                    }
                    return null;
                case "extend1":
                    if(ValidCommon.IsNullOrEmpty(value))
                    {
                        return ValidCommon.GetValidCommon(909239, columnName);
                    }
                    int extend1Len = ValidCommon.GetLength(value);
                    // Accepts 8 to 24 inclusive on the raw value. Neither wildcard checks nor the
                    // helper chain are applied to extend1.
                    if(extend1Len > 24 || extend1Len < 8)
                    {
                        return ValidCommon.GetValidCommon(909237, columnName);
                    }
                    return null;
                case "lp_url":
                    // No separate emptiness code is used: the 1 to 1024 range is the only length
                    // gate before the header and domain checks. A failed domain check returns
                    // 909251.
                    int lpUrlLen = ValidCommon.GetLength(value);
                    if(lpUrlLen < 1 || lpUrlLen > 1024)
                    {
                        return ValidCommon.GetValidCommon(909240, columnName);
                    }
                    if (!ValidCommon.CheckURLHttpHeader(value))
                    {
                        return ValidCommon.GetValidCommon(9020007, columnName);
                    }
                    if (!ValidCommon.DomainValid(aAccID.Value, value, false))
                    {
                        return ValidCommon.GetValidCommon(909251, columnName);
                    }
                    return null;
                case "article_title":
                    if (ValidCommon.IsNullOrEmpty(value))
                    {
                        return ValidCommon.GetValidCommon(909238, columnName);
                    }
                    // Uses the same 4 to 8 range and the same codes 909238 and 909236 as
                    // article_id.
                    if (ValidCommon.GetLength(value) > 8)
                    {
                        return ValidCommon.GetValidCommon(909236, columnName);
                    }
                    if (ValidCommon.GetLength(value) < 4)
                    {
                        return ValidCommon.GetValidCommon(909236, columnName);
                    }
                    return null;
                case "extend2":
                    if (ValidCommon.IsNullOrEmpty(value))
                    {
                        return ValidCommon.GetValidCommon(909239, columnName);
                    }
                    int extend2Len = ValidCommon.GetLength(value);
                    // Mirrors extend1: 8 to 24 inclusive, with codes 909239 for empty and 909237
                    // for out of range.
                    if (extend2Len > 24 || extend2Len < 8)
                    {
                        return ValidCommon.GetValidCommon(909237, columnName);
                    }
                    return null;
                case "article_link":
                    int linkUrlLen = ValidCommon.GetLength(value);
                    if (linkUrlLen < 1 || linkUrlLen > 1024)
                    {
                        return ValidCommon.GetValidCommon(909240, columnName);
                    }
                    if (!ValidCommon.CheckURLHttpHeader(value))
                    {
                        return ValidCommon.GetValidCommon(9020007, columnName);
                    }
                    // Follows lp_url's checks, except that a failed domain check returns 909252.
                    if (!ValidCommon.DomainValid(aAccID.Value, value, false))
                    {
                        return ValidCommon.GetValidCommon(909252, columnName);
                    }
                    return null;
                default:
                    // Columns without a case pass, just as a valid value does.
                    return null;
            }
        }
        catch (Exception ex)
        {
            // The exception is logged and null is returned, the same value callers get for a
            // passing field.
            AppLogger.Logger.Error("", ex);
            return null;
        }
    }

    /// <summary>
    /// 验证惠川标签摘要中的一堆字段
    /// </summary>
    /// <param name="aDic">字段和值的字典</param>
    /// <param name="aAccID">账户ID</param>
    /// <returns></returns>
    public static String ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
    {
        // Gets one LocalStatusModel per failing field; null results, whether from a pass or from a
        // logged exception, add nothing.
        List<LocalStatusModel> lstStatus = new();

        foreach (KeyValuePair<SqlColumn, object> kp in aDic)
        {
            // The SqlColumn key is unwrapped to its Column, so this overload matches the
            // Column-keyed one.
            ValidResult? vResult = ValidColumn(kp.Key.Column, kp.Value, aAccID);

            if (vResult is not null)
            {
                lstStatus.Add(new LocalStatusModel() { ColumnName = vResult.ColumnName, ErrorCode = vResult.ErrorCode });
            }
        }

        // An empty string, not an empty JSON array, means no failures, and an empty dictionary
        // returns it as well.
        if (lstStatus.Count == 0)
            return "";
        else
            return MyJson.SerializeObject(lstStatus);
    }

    /// <summary>
    /// 验证惠川标签摘要中的一堆字段
    /// </summary>
    /// <param name="aDic">字段和值的字典</param>
    /// <param name="aAccID">账户ID</param>
    /// <returns></returns>
    public static String ValidColumns(Dictionary<Column, object> aDic, long aAccID)
    {
        List<LocalStatusModel> lstStatus = new();

        foreach (KeyValuePair<Column, object> kp in aDic)
        {
            // Same loop as the SqlColumn overload; failures appear in the JSON in the dictionary's
            // enumeration order.
            ValidResult? vResult = ValidColumn(kp.Key, kp.Value, aAccID);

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
