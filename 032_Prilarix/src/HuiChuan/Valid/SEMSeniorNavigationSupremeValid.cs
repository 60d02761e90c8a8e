/*
 * Checks single field values for a navigation-style ad record and reports which fields break their
 * rules. ValidColumn picks a rule set from the field's lower-cased name and returns the first
 * failure it finds, or null when the value passes or the name is unknown. Both ValidColumns
 * overloads run ValidColumn over every entry of a dictionary with the same account id. They
 * collect each reported failure as a column name and error code pair and return the list as JSON,
 * or an empty string when nothing failed. The class holds no state, so calls need no order.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Valid
{

    /// <summary>
    /// Stateless and static: every rule lives in the switch of ValidColumn, and the two
    /// ValidColumns overloads only fan out to it and package the results.
    /// </summary>
    public class SEMSeniorNavigationSupremeValid
    {
        /// <summary>
        /// Returns null when the value passes, and also for any column name not listed below.
        /// Otherwise it returns the first failing check's result, mostly built by
        /// ValidCommon.GetValidCommon from an error code and the column's original name. Checks
        /// inside a case run top to bottom and stop at the first failure, so each call reports at
        /// most one problem. NoInlining keeps this method out of the JIT's inlining.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // Any exception thrown below, including one from a null aColumn, is logged and turned
            // into a null result, which callers cannot tell apart from a passing value.
            try
            {
                // The original casing is kept for error reporting, while only the lower-cased copy
                // is used to choose the case.
                string sColumnName = aColumn.Name;
                // A null value becomes the empty string, so a missing value follows the same path
                // as an empty one and meets each case's emptiness check first.
                string sValue = aValue == null ? "" : aValue.ToString();
                // Lower-casing makes the match against the all-lowercase case labels independent
                // of how the column name is cased; ToLower uses the current culture.
                string sColumnNameLower = sColumnName.ToLower();
                switch (sColumnNameLower)
                {
                    //标题
                    case @"semseniornavigationsingle_title":
                        {
                            // Emptiness comes first, so an empty title is reported with its own
                            // code and never reaches the wildcard or length checks.
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919437L, sColumnName);
                            }
                            // The two wildcard checks below run on the untouched title; the three
                            // transforms only feed the length measurement.
                            string sStringExcludeRegion = sValue;
                            //排除 + 含
                            {
                                // A non-null result that is not an error is ignored, so the method
                                // only stops here when TitleWildValid actually flags a problem.
                                var result = ValidCommon.TitleWildValid(sStringExcludeRegion, sColumnName);
                                if (result != null && result.IsError)
                                {
                                    return result;
                                }
                            }
                            //如果包含地域词，继续往下验证
                            {
                                // Same pattern as the previous check, with TitleRegionWildValid: a
                                // returned error ends validation, anything else falls through to
                                // the length test.
                                var result = ValidCommon.TitleRegionWildValid(sStringExcludeRegion, sColumnName);
                                if (result != null && result.IsError)
                                {
                                    return result;
                                }
                            }
                            //长度16-32
                            sStringExcludeRegion = ValidCommon.GetStringExcludeRegion(sStringExcludeRegion);
                            // The three ValidCommon transforms are applied in a fixed order, each
                            // to the previous one's output, and only the final string is measured
                            // by GetLength.
                            sStringExcludeRegion = ValidCommon.GetStringExcludeBrackets(sStringExcludeRegion);
                            sStringExcludeRegion = ValidCommon.GetPunctuationString(sStringExcludeRegion);
                            int iLength = ValidCommon.GetLength(sStringExcludeRegion);
                            // The accepted range is 16 to 32 inclusive as measured by GetLength:
                            // 15 or 33 fails, while 16 and 32 pass.
                            if (iLength > 32 || iLength < 16)
                            {
                                return ValidCommon.GetValidCommon(9194371L, sColumnName);
                            }
                            // A title reaching this point has passed emptiness, both wildcard
                            // checks and the length range.
                            return null;
                        }
                    //描述
                    case @"semseniornavigationsingle_description1":
                        {
                            // The description follows the same sequence as the title, but with the
                            // Desc variants of the wildcard checks, its own codes, and a wider
                            // length range.
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919438L, sColumnName);
                            }
                            string sStringExcludeRegion = sValue;
                            //排除 + 含
                            {
                                // Only an error result stops validation here; a null or non-error
                                // result lets the description go on to the next check.
                                var result = ValidCommon.DescWildValid(sStringExcludeRegion, sColumnName);
                                if (result != null && result.IsError)
                                {
                                    return result;
                                }
                            }
                            //如果包含地域词，继续往下验证
                            {
                                // Run on the raw description, before any transform is applied for
                                // the length step.
                                var result = ValidCommon.DescRegionWildValid(sStringExcludeRegion, sColumnName);
                                if (result != null && result.IsError)
                                {
                                    return result;
                                }
                            }
                            //长度16-136
                            sStringExcludeRegion = ValidCommon.GetStringExcludeRegion(sStringExcludeRegion);
                            // Transforms run in the same order as for the title, so both length
                            // limits are measured the same way.
                            sStringExcludeRegion = ValidCommon.GetStringExcludeBrackets(sStringExcludeRegion);
                            sStringExcludeRegion = ValidCommon.GetPunctuationString(sStringExcludeRegion);
                            int iLength = ValidCommon.GetLength(sStringExcludeRegion);
                            // Accepted lengths are 16 to 136 inclusive: 135 passes, 137 fails.
                            if (iLength > 136 || iLength < 16)
                            {
                                return ValidCommon.GetValidCommon(9194381L, sColumnName);
                            }
                            return null;
                        }
                    //落地页
                    //URL
                    case @"semseniornavigationsingle_pagelink1":
                        {
                            // The desktop landing link needs a value before any prefix or domain
                            // test is made.
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(9020009L, sColumnName);
                            }
                            if (sValue.ToLower().StartsWith("www.") || sValue.ToLower().StartsWith(".www"))
                            {
                                return ValidCommon.GetValidCommon(9020024L, sColumnName);
                            }
                            //检查域名
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), sValue, true))
                            {
                                // Reached when DomainValid rejects the desktop link for this
                                // account id.
                                return ValidCommon.GetValidCommon(9020019L, sColumnName);
                            }
                            return null;
                        }
                    //移动落地页
                    //URL
                    case @"semseniornavigationsingle_pagelinkm1":
                        {
                            // The mobile link runs four checks in order: empty, length,
                            // CheckURLHttpHeader, then DomainValid with false. A value that fails
                            // several of them reports only the earliest.
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(9020010L, sColumnName);
                            }
                            //不能带http或https
                            if (ValidCommon.GetLength(sValue) > 1024)
                            {
                                // A GetLength value over 1024 is rejected, so 1024 itself still
                                // passes and goes on to the header check.
                                return ValidCommon.GetValidCommon(9020011L, sColumnName);
                            }
                            // CheckURLHttpHeader runs only once the length is within 1024.
                            if (!ValidCommon.CheckURLHttpHeader(sValue))
                            {
                                return ValidCommon.GetValidCommon(9020007L, sColumnName);
                            }
                            //检查域名
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), sValue, false))
                            {
                                // Reached when DomainValid, called with false as its third
                                // argument, rejects the mobile link.
                                return ValidCommon.GetValidCommon(9020020L, sColumnName);
                            }
                            return null;
                        }
                    //一级栏目下的产品服务资质 1
                    //描述
                    case @"semseniornavigationsupreme_description1":
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919439L, sColumnName);
                            }
                            // Measured on the raw value with no transforms, unlike the title and
                            // description cases.
                            int iLength = ValidCommon.GetLength(sValue);
                            // Accepted range is 4 to 12 inclusive; description1, description2 and
                            // description3 use this same range.
                            if (iLength > 12 || iLength < 4)
                            {
                                return ValidCommon.GetValidCommon(9194391L, sColumnName);
                            }
                            return null;
                        }
                    //一级栏目下的产品服务资质 2
                    //描述
                    case @"semseniornavigationsupreme_description2":
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919440L, sColumnName);
                            }
                            int iLength = ValidCommon.GetLength(sValue);
                            if (iLength > 12 || iLength < 4)
                            {
                                return ValidCommon.GetValidCommon(9194401L, sColumnName);
                            }
                            return null;
                        }
                    //一级栏目下的产品服务资质 3
                    //描述
                    case @"semseniornavigationsupreme_description3":
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919441L, sColumnName);
                            }
                            int iLength = ValidCommon.GetLength(sValue);
                            if (iLength > 12 || iLength < 4)
                            {
                                return ValidCommon.GetValidCommon(9194411L, sColumnName);
                            }
                            return null;
                        }
                    //一级栏目下的产品服务资质 4
                    //描述
                    case @"semseniornavigationsupreme_description4":
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919442L, sColumnName);
                            }
                            int iLength = ValidCommon.GetLength(sValue);
                            // From description4 on, the lower bound rises to 6, so a 5-long value
                            // fails here although it would pass in description1 through
                            // description3.
                            if (iLength > 12 || iLength < 6)
                            {
                                return ValidCommon.GetValidCommon(9194421L, sColumnName);
                            }
                            return null;
                        }
                    //二级栏目下的产品服务资质 1
                    //描述
                    case @"semseniornavigationsupreme_description5":
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919443L, sColumnName);
                            }
                            int iLength = ValidCommon.GetLength(sValue);
                            if (iLength > 12 || iLength < 6)
                            {
                                return ValidCommon.GetValidCommon(9194431L, sColumnName);
                            }
                            return null;
                        }
                    //二级栏目下的产品服务资质 2
                    //描述
                    case @"semseniornavigationsupreme_description6":
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919444L, sColumnName);
                            }
                            int iLength = ValidCommon.GetLength(sValue);
                            if (iLength > 12 || iLength < 6)
                            {
                                return ValidCommon.GetValidCommon(9194441L, sColumnName);
                            }
                            return null;
                        }
                    //二级栏目下的产品服务资质 3
                    //描述
                    case @"semseniornavigationsupreme_description7":
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919445L, sColumnName);
                            }
                            int iLength = ValidCommon.GetLength(sValue);
                            if (iLength > 12 || iLength < 6)
                            {
                                return ValidCommon.GetValidCommon(9194451L, sColumnName);
                            }
                            return null;
                        }
                    //URL
                    case @"semseniornavigationsupreme_pagelink1":
                        {
                            // This link goes through the same empty, length, header and domain
                            // sequence as the mobile link, but each step has its own error code.
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919446L, sColumnName);
                            }
                            //不能带http或https
                            if (ValidCommon.GetLength(sValue) > 1024)
                            {
                                return ValidCommon.GetValidCommon(9194461L, sColumnName);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(sValue))
                            {
                                return ValidCommon.GetValidCommon(91944611L, sColumnName);
                            }
                            //检查域名
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), sValue, false))
                            {
                                // Reached when DomainValid, called with false, rejects the link.
                                return ValidCommon.GetValidCommon(919446111L, sColumnName);
                            }
                            return null;
                        }
                    //描述
                    case @"semseniornavigationsupreme_description8":
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919447L, sColumnName);
                            }
                            int iLength = ValidCommon.GetLength(sValue);
                            if (iLength > 12 || iLength < 6)
                            {
                                return ValidCommon.GetValidCommon(9194471L, sColumnName);
                            }
                            return null;
                        }
                    //描述
                    case @"semseniornavigationsupreme_description9":
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919448L, sColumnName);
                            }
                            int iLength = ValidCommon.GetLength(sValue);
                            if (iLength > 12 || iLength < 6)
                            {
                                return ValidCommon.GetValidCommon(9194481L, sColumnName);
                            }
                            return null;
                        }
                    //描述
                    case @"semseniornavigationsupreme_description10":
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919449L, sColumnName);
                            }
                            int iLength = ValidCommon.GetLength(sValue);
                            if (iLength > 12 || iLength < 6)
                            {
                                return ValidCommon.GetValidCommon(9194491L, sColumnName);
                            }
                            return null;
                        }
                    //描述
                    case @"semseniornavigationsupreme_description11":
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919450L, sColumnName);
                            }
                            int iLength = ValidCommon.GetLength(sValue);
                            if (iLength > 12 || iLength < 6)
                            {
                                return ValidCommon.GetValidCommon(9194501L, sColumnName);
                            }
                            return null;
                        }
                    //URL
                    case @"semseniornavigationsupreme_pagelink2":
                        {
                            // Second link in this record, checked exactly like pagelink1 but with
                            // different codes at each step.
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919451L, sColumnName);
                            }
                            //不能带http或https
                            if (ValidCommon.GetLength(sValue) > 1024)
                            {
                                return ValidCommon.GetValidCommon(9194511L, sColumnName);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(sValue))
                            {
                                return ValidCommon.GetValidCommon(91945111L, sColumnName);
                            }
                            //检查域名
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), sValue, false))
                            {
                                return ValidCommon.GetValidCommon(919451111L, sColumnName);
                            }
                            return null;
                        }
                    //关键词
                    case @"semseniornavigationsupreme_keywords1":
                        {
                            // Keywords use the looser 4 to 12 range, the same as description1
                            // through description3.
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919452L, sColumnName);
                            }
                            int iLength = ValidCommon.GetLength(sValue);
                            // For example, a 3-long keyword fails and a 4-long one passes.
                            if (iLength > 12 || iLength < 4)
                            {
                                return ValidCommon.GetValidCommon(9194521L, sColumnName);
                            }
                            return null;
                        }
                    //描述
                    case @"semseniornavigationsupreme_qualificationdesc1":
                        {
                            // The four qualification descriptions only have to be non-empty; there
                            // is no length or content check on them.
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919453L, sColumnName);
                            }
                            return null;
                        }
                    //描述
                    case @"semseniornavigationsupreme_qualificationdesc2":
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919454L, sColumnName);
                            }
                            return null;
                        }
                    //描述
                    case @"semseniornavigationsupreme_qualificationdesc3":
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919455L, sColumnName);
                            }
                            return null;
                        }
                    //描述
                    case @"semseniornavigationsupreme_qualificationdesc4":
                        {
                            if (ValidCommon.IsNullOrEmpty(sValue))
                            {
                                return ValidCommon.GetValidCommon(919456L, sColumnName);
                            }
                            return null;
                        }
                    // Column names not listed above always pass, so callers can send whole rows
                    // without filtering them first.
                    default:
                        {
                            return null;
                        }
                }
            }
            catch (Exception e)
            {
                // The logged message comes from a Tips32 constant; the exception object goes with
                // it so the failure stays traceable even though the caller sees a pass.
                AppLogger.Logger.Error(Tips32.Ca39ee91b5f4348ed712d8dcd76ecb, e);
                return null;
            }
        }

        /// <summary>
        /// Takes a dictionary keyed by SqlColumn and validates the Column each key wraps. A null
        /// dictionary throws here, since only ValidColumn catches exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
        {
            // Only failing columns are added to this list, one entry per failing dictionary entry,
            // in the order the dictionary enumerates them.
            List<LocalStatusModel> statuss = new List<LocalStatusModel>();
            foreach (var dic in aDic)
            {
                // The non-nullable account id is passed into ValidColumn's optional nullable
                // parameter, so the domain checks always receive it.
                var result = ValidColumn(dic.Key.Column, dic.Value, aAccID);
                // Any non-null result counts as a failure; in ValidColumn that is a GetValidCommon
                // result or an error result passed up from a wildcard check.
                if (result != null)
                {
                    statuss.Add(new LocalStatusModel()
                    {
                        ColumnName = result.ColumnName,
                        ErrorCode = result.ErrorCode
                    });
                }
            }
            // An empty string, not an empty JSON array, means every column passed, so callers can
            // test for emptiness.
            if (statuss.Count == 0)
            {
                return "";
            }
            // Otherwise the result is a JSON array of ColumnName and ErrorCode pairs, one per
            // failing entry.
            return MyJson.SerializeObject(statuss);
        }

        /// <summary>
        /// Same as the SqlColumn overload, but the dictionary keys are Column objects and are
        /// passed to ValidColumn directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ValidColumns(Dictionary<Column, object> aDic, long aAccID)
        {
            List<LocalStatusModel> statuss = new List<LocalStatusModel>();
            foreach (var dic in aDic)
            {
                // Each entry is checked on its own; one column's failure does not stop the others,
                // so the returned list can name several columns.
                var result = ValidColumn(dic.Key, dic.Value, aAccID);
                if (result != null)
                {
                    statuss.Add(new LocalStatusModel()
                    {
                        ColumnName = result.ColumnName,
                        ErrorCode = result.ErrorCode
                    });
                }
            }
            if (statuss.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(statuss);
        }
    }
}
