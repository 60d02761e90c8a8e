/*
 * Validates the field values of an article-detail record one column at a time. ValidColumn picks
 * its rules from the lowercased column name and returns the first failing ValidResult. It returns
 * null when the value passes, when the column has no rules, or when an exception is caught and
 * logged. The two ValidColumns overloads run each dictionary entry through ValidColumn with the
 * same account ID and collect the column name and error code of every non-null result. They
 * serialize that list to JSON, or return an empty string when nothing was collected, and no state
 * is kept between calls.
 */
using System;
using System.Collections.Generic;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;
using Prilarix.Common;
using Prilarix.Data.V3;
using Diagnostics;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 优质垂直正文详情校验类
    /// </summary>
    public class SEMSeniorArticleDetailsValid
    {
        /// <summary>
        /// 校验单个字段
        /// </summary>
        /// <param name="aColumn">字段</param>
        /// <param name="aValue">值</param>
        /// <param name="aAccID">账户ID</param>
        /// <returns></returns>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // Every check sits inside this try, so any exception, including the one a null aColumn
            // causes on the next line, ends in the catch below.
            try
            {
                string name = aColumn.Name;
                // A null value becomes an empty string, so each field's empty check reports that
                // field's own missing-value code instead of throwing.
                string aStr = (aValue ?? "").ToString();
                // Lowercasing makes the match case-insensitive, so "PushUrl" reaches the "pushurl"
                // case; a name with no case skips every check and falls through to return null.
                switch (name.ToLower())
                {
                    case "title":
                        {
                            if (ValidCommon.IsNullOrEmpty(aStr))
                                return ValidCommon.GetValidCommon(1013001, name);

                            string tTitle = aStr;
                            // The wild checks run on the raw title before any stripping, so they
                            // still see bracketed text and punctuation. A result with IsError set
                            // ends validation, while a null or non-error result lets it continue.
                            ValidResult tTitleWildValidResult = ValidCommon.TitleWildValid(tTitle, name);
                            if (tTitleWildValidResult != null && tTitleWildValidResult.IsError)
                                return tTitleWildValidResult;

                            ValidResult tTitleRegionWildValidResult = ValidCommon.TitleRegionWildValid(tTitle, name);
                            if (tTitleRegionWildValidResult != null && tTitleRegionWildValidResult.IsError)
                                return tTitleRegionWildValidResult;

                            // The length rule below counts only the text that is left once region
                            // text, bracket contents and punctuation have been removed.
                            tTitle = ValidCommon.GetStringExcludeRegion(tTitle);     // 去掉()额外字符(四川省/成都市)
                            tTitle = ValidCommon.GetStringExcludeBrackets(tTitle);  // 去掉()()中间的内容
                            tTitle = ValidCommon.GetPunctuationString(tTitle);      // 去掉标点符号
                            int tTitleLength = ValidCommon.GetLength(tTitle);       // 转换为字符长度

                            // The accepted range is 16 to 32 inclusive, measured after stripping:
                            // a stripped title of 15 fails, 16 and 32 pass, and 33 fails.
                            if (tTitleLength > 32 || tTitleLength < 16)
                                return ValidCommon.GetValidCommon(10130011, name);
                        }
                        break;
                    case "description":
                        {
                            if (ValidCommon.IsNullOrEmpty(aStr))
                                return ValidCommon.GetValidCommon(1013002, name);

                            string tDesc = aStr;
                            // The description goes through the same steps as the title: wild
                            // checks on the raw text, then stripping, then a length test.
                            ValidResult tDescWildValidResult = ValidCommon.DescWildValid(tDesc, name);
                            if (tDescWildValidResult != null && tDescWildValidResult.IsError)
                                return tDescWildValidResult;

                            ValidResult tDescRegionWildValidResult = ValidCommon.DescRegionWildValid(tDesc, name);
                            if (tDescRegionWildValidResult != null && tDescRegionWildValidResult.IsError)
                                return tDescRegionWildValidResult;

                            tDesc = ValidCommon.GetStringExcludeRegion(tDesc);     // 去掉()额外字符(四川省/成都市)
                            tDesc = ValidCommon.GetStringExcludeBrackets(tDesc);  // 去掉()()中间的内容
                            tDesc = ValidCommon.GetPunctuationString(tDesc);      // 去掉标点符号
                            int tDescLength = ValidCommon.GetLength(tDesc);       // 转换为字符长度

                            // The accepted range is 16 to 136 inclusive after stripping, so a
                            // description of 137 returns the range code.
                            if (tDescLength > 136 || tDescLength < 16)
                                return ValidCommon.GetValidCommon(10130021, name);
                        }
                        break;
                    case "pushurl":
                        {
                            if (ValidCommon.IsNullOrEmpty(aStr))
                                return ValidCommon.GetValidCommon(9020009, name);

                            if (aStr.ToLower().StartsWith("http://") || aStr.ToLower().StartsWith("https://"))
                                return ValidCommon.GetValidCommon(9020024, name);

                            // 域名校验
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), aStr, true))
                                return ValidCommon.GetValidCommon(9020019, name);
                        }
                        break;
                    case "mobilepushurl":
                        {
                            if (ValidCommon.IsNullOrEmpty(aStr))
                                return ValidCommon.GetValidCommon(9020010, name);

                            // The checks run in a fixed order: length over 1024, then
                            // CheckURLHttpHeader, then the domain check with false. The first one
                            // that fails returns its own code.
                            if (ValidCommon.GetLength(aStr) > 1024)
                                return ValidCommon.GetValidCommon(9020011, name);

                            if (!ValidCommon.CheckURLHttpHeader(aStr))
                                return ValidCommon.GetValidCommon(9020007, name);

                            // 域名校验
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), aStr, false))
                                return ValidCommon.GetValidCommon(9020020, name);
                        }
                        break;
                    case "attachmenttitle":
                        {
                            if (ValidCommon.IsNullOrEmpty(aStr))
                                return ValidCommon.GetValidCommon(1013003, name);

                            // The attachment title is measured as given, with no stripping and no
                            // wild checks, and the accepted range is 8 to 32 inclusive, so 7
                            // fails.
                            int tTitleLength = ValidCommon.GetLength(aStr);

                            if (tTitleLength > 32 || tTitleLength < 8)
                                return ValidCommon.GetValidCommon(10130031, name);
                        }
                        break;
                    case "buttontitle":
                        {
                            if (ValidCommon.IsNullOrEmpty(aStr))
                                return ValidCommon.GetValidCommon(1013004, name);

                            // The button title follows the same 8-to-32 rule on the raw text, with
                            // its own codes.
                            int tTitleLength = ValidCommon.GetLength(aStr);

                            if (tTitleLength > 32 || tTitleLength < 8)
                                return ValidCommon.GetValidCommon(10130041, name);
                        }
                        break;
                    case "headimage":
                        {
                            if (ValidCommon.IsNullOrEmpty(aStr))
                                return ValidCommon.GetValidCommon(1013005, name);

                            // The head image runs the same three steps as the mobile URL: length
                            // over 1024, the header check, then the domain check with false.
                            if (ValidCommon.GetLength(aStr) > 1024)
                                return ValidCommon.GetValidCommon(10130051, name);

                            if (!ValidCommon.CheckURLHttpHeader(aStr))
                                return ValidCommon.GetValidCommon(101300511, name);

                            // 域名校验
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), aStr, false))
                                return ValidCommon.GetValidCommon(1013005111, name);
                        }
                        break;
                    case "repeattitle":
                        {
                            if (ValidCommon.IsNullOrEmpty(aStr))
                                return ValidCommon.GetValidCommon(1013006, name);

                            // The repeat title uses the same raw 8-to-32 length rule as the
                            // attachment title.
                            int tTitleLength = ValidCommon.GetLength(aStr);

                            if (tTitleLength > 32 || tTitleLength < 8)
                                return ValidCommon.GetValidCommon(10130061, name);
                        }
                        break;
                    case "repeatbuttontitle":
                        {
                            if (ValidCommon.IsNullOrEmpty(aStr))
                                return ValidCommon.GetValidCommon(1013007, name);

                            // The repeat button title also uses the raw 8-to-32 length rule, with
                            // its own codes.
                            int tTitleLength = ValidCommon.GetLength(aStr);

                            if (tTitleLength > 32 || tTitleLength < 8)
                                return ValidCommon.GetValidCommon(10130071, name);
                        }
                        break;
                    case "repeatheadimage":
                        {
                            if (ValidCommon.IsNullOrEmpty(aStr))
                                return ValidCommon.GetValidCommon(1013008, name);

                            // The repeat head image follows the head image's order of length,
                            // header and domain checks, with its own codes.
                            if (ValidCommon.GetLength(aStr) > 1024)
                                return ValidCommon.GetValidCommon(10130081, name);

                            if (!ValidCommon.CheckURLHttpHeader(aStr))
                                return ValidCommon.GetValidCommon(101300811, name);

                            // 域名校验
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), aStr, false))
                                return ValidCommon.GetValidCommon(1013008111, name);
                        }
                        break;
                    case "extension3":
                        {
                            // These two extension fields are only required to be non-empty; no
                            // length or format rule is applied.
                            if (ValidCommon.IsNullOrEmpty(aStr))
                                return ValidCommon.GetValidCommon(1013009, name);
                        }
                        break;
                    case "extension4":
                        {
                            if (ValidCommon.IsNullOrEmpty(aStr))
                                return ValidCommon.GetValidCommon(1013010, name);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // After logging, the method returns null, which callers cannot tell apart from a
                // value that passed, so a throwing check leaves no entry in ValidColumns.
                AppLogger.Logger.Error("校验字段值时出错", ex);
                return null;
            }
            // Reached when every check for the column passed or when the column name matched no
            // case.
            return null;
        }

        /// <summary>
        /// 校验多个字段， 返回每个字段的校验状态
        /// </summary>
        /// <param name="aDic"></param>
        /// <param name="aAccID"></param>
        /// <returns></returns>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
        {
            // Each non-null result adds one entry, and since dictionary keys are distinct, each
            // key adds at most one.
            List<LocalStatusModel> tLocalStatus = new List<LocalStatusModel>();
            foreach (var item in aDic)
            {
                // This overload unwraps the SqlColumn key to its Column, and every entry is
                // checked against the same account ID.
                ValidResult tValidResult = ValidColumn(item.Key.Column, item.Value, aAccID);
                if (tValidResult != null)
                    tLocalStatus.Add(new LocalStatusModel { ColumnName = tValidResult.ColumnName, ErrorCode = tValidResult.ErrorCode });
            }
            // An empty string rather than an empty JSON array is returned when every field passed,
            // so callers can test for emptiness directly.
            if (tLocalStatus.Count == 0)
                return "";

            // The entries appear in the order the dictionary enumerates them, each with only its
            // column name and error code.
            return MyJson.SerializeObject(tLocalStatus, "");
        }

        /// <summary>
        /// 校验多个字段， 返回每个字段的校验状态
        /// </summary>
        /// <param name="aDic"></param>
        /// <param name="aAccID"></param>
        /// <returns></returns>
        public static string ValidColumns(Dictionary<Column, object> aDic, long aAccID)
        {
            List<LocalStatusModel> tLocalStatus = new List<LocalStatusModel>();
            foreach (var item in aDic)
            {
                // Same as the SqlColumn overload, except that the key is already a Column and is
                // passed to ValidColumn as is.
                ValidResult tValidResult = ValidColumn(item.Key, item.Value, aAccID);
                if (tValidResult != null)
                    tLocalStatus.Add(new LocalStatusModel { ColumnName = tValidResult.ColumnName, ErrorCode = tValidResult.ErrorCode });
            }
            // As in the other overload, an empty string means no field produced a result.
            if (tLocalStatus.Count == 0)
                return "";

            return MyJson.SerializeObject(tLocalStatus, "");
        }
    }
}
