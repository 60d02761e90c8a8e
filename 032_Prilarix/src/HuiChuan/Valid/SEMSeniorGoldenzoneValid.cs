/*
 * Checks candidate field values for one ad format, column by column, and reports each failing
 * column with a numeric error code. ValidColumn picks a rule by the column's lower-cased name.
 * Most rules only reject empty text or bound its length. The title and description rules first run
 * shared pattern checks and strip parts of the text before counting bytes, and the two URL rules
 * also check a prefix and the account's domains. Both ValidColumns overloads run ValidColumn over
 * every column/value pair and gather what it reports into one JSON string, or return an empty
 * string when nothing was reported.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Diagnostics;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// Holds only static members and keeps no fields, so nothing carries over between calls and
    /// columns may be checked in any order.
    /// </summary>
    public class SEMSeniorGoldenzoneValid
    {
        #region 单项校验
        /// <summary>
        /// 单项校验
        /// </summary>
        /// <param name = "aColumn" > 栏位 </ param >
        /// < param name="aValue">值</param>
        /// <returns>校验结果，如果校验通过，返回null</returns>
        public static ValidResult ValidColumn(Prilarix.Data.V3.Column aColumn, object aValue, long? aAccID = null)
        {
            // All the rules sit in one try block, so an exception from a ValidCommon helper, or
            // from reading Name on a null aColumn, is logged and the column comes back as null,
            // the same value a passing column gets. Each case returns at its first failing check,
            // so a column yields at most one result.
            try
            {
                // aName keeps the caller's casing and is what goes into the error results; only
                // the switch compares against the lower-cased copy, so "Title" and "TITLE" both
                // reach the "title" rule.
                string aName = aColumn.Name;
                switch (aName.ToLower())
                {
                    case "title":
                        {
                            // Every case first turns the boxed value into text with
                            // MyConvert.ToString and tests that text, never the raw object.
                            string aTitle = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(aTitle))
                            {
                                return ValidCommon.GetValidCommon(909336, aName);
                            }
                            // A non-null result whose IsError is false is ignored here and
                            // checking goes on. An error result is returned as it is, not replaced
                            // by this column's own codes, and it stops the length check from
                            // running.
                            ValidResult aWildResult = ValidCommon.TitleWildValid(aTitle, aName);
                            if (aWildResult != null && aWildResult.IsError) return aWildResult;
                            ValidResult aRegionWildValid = ValidCommon.TitleRegionWildValid(aTitle, aName);
                            if (aRegionWildValid != null && aRegionWildValid.IsError) return aRegionWildValid;
                            // The length limit applies to the text left after three ValidCommon
                            // transforms, run in this order with each feeding the next, so
                            // whatever they remove does not count toward the limit.
                            string aTitleStringExcludeRegion = ValidCommon.GetStringExcludeRegion(aTitle);
                            aTitleStringExcludeRegion = ValidCommon.GetStringExcludeBrackets(aTitleStringExcludeRegion);
                            aTitleStringExcludeRegion = ValidCommon.GetPunctuationString(aTitleStringExcludeRegion);
                            // Counts bytes, not characters, using Encoding.Default. A character
                            // that encodes to two bytes counts twice, and the same title can count
                            // differently on runtimes whose default encoding differs.
                            int titleLength = Encoding.Default.GetByteCount(aTitleStringExcludeRegion);
                            // The accepted range is 16 to 34 bytes inclusive. For example, 15
                            // bytes fails, 16 and 34 pass, and 35 fails with code 909337.
                            if (titleLength > 34 || titleLength < 16)
                            {
                                return ValidCommon.GetValidCommon(909337, aName);
                            }
                        }
                        break;
                    case "description":
                        {
                            string aDescrption = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(aDescrption))
                            {
                                return ValidCommon.GetValidCommon(909338, aName);
                            }
                            // Follows the title pipeline step for step: the description's own two
                            // pattern checks, the same three transforms, then a byte count, with
                            // different codes and bounds.
                            ValidResult aWildResult = ValidCommon.DescWildValid(aDescrption, aName);
                            if (aWildResult != null && aWildResult.IsError) return aWildResult;
                            ValidResult aRegionWildValid = ValidCommon.DescRegionWildValid(aDescrption, aName);
                            if (aRegionWildValid != null && aRegionWildValid.IsError) return aRegionWildValid;
                            string aDescStringExcludeRegion = ValidCommon.GetStringExcludeRegion(aDescrption);
                            aDescStringExcludeRegion = ValidCommon.GetStringExcludeBrackets(aDescStringExcludeRegion);
                            aDescStringExcludeRegion = ValidCommon.GetPunctuationString(aDescStringExcludeRegion);
                            int aDescriptionStringLength =
                                Encoding.Default.GetByteCount(aDescStringExcludeRegion);
                            // The accepted range is 40 to 72 bytes inclusive. If every character
                            // encodes to two bytes, 20 characters give 40 bytes and pass, while 19
                            // give 38 and fail with 909339.
                            if (aDescriptionStringLength > 72 ||
                                aDescriptionStringLength < 40)
                            {
                                return ValidCommon.GetValidCommon(909339, aName);
                            }
                        }
                        break;
                    case "destinationurl":
                        {
                            string val = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(val))
                            {
                                return ValidCommon.GetValidCommon(909340, aName);
                            }
                            //检验长度
                            int validLength = ValidCommon.GetLength(val);
                            if (validLength < 4 ||
                                validLength > 8)
                            {
                                // In this case and the later length checks, the length failure
                                // passes null instead of aName as the second argument to
                                // GetValidCommon, while the empty-value failure passes aName.
                                return ValidCommon.GetValidCommon(909341, null);
                            }
                        }
                        break;
                    case "displayurl":
                        {
                            string val = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(val))
                            {
                                return ValidCommon.GetValidCommon(909342, aName);
                            }
                            //检验长度
                            int validLength = ValidCommon.GetLength(val);
                            // The display URL bound is 6 to 8 inclusive, narrower than the 4 to 8
                            // used for destinationurl, so a length of 4 or 5 passes there but
                            // fails here.
                            if (validLength < 6 ||
                                validLength > 8)
                            {
                                return ValidCommon.GetValidCommon(909343, null);
                            }
                        }
                        break;
                    case "mobiledestinationurl":
                        {
                            // The mobile destination only has to be non-empty; it has no length
                            // bound.
                            if (ValidCommon.IsNullOrEmpty(MyConvert.ToString(aValue)))
                            {
                                return ValidCommon.GetValidCommon(909344, aName);
                            }
                        }
                        break;
                    case "mobiledisplayurl":
                        {
                            string val = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(val))
                            {
                                return ValidCommon.GetValidCommon(909345, aName);
                            }
                            //检验长度
                            int validLength = ValidCommon.GetLength(val);
                            if (validLength < 6 ||
                                validLength > 8)
                            {
                                return ValidCommon.GetValidCommon(909346, null);
                            }
                        }
                        break;
                    case "mobiledescription":
                        {
                            if (ValidCommon.IsNullOrEmpty(MyConvert.ToString(aValue)))
                            {
                                return ValidCommon.GetValidCommon(909347, aName);
                            }
                        }
                        break;
                    case "destinationurlkashensusuffix":
                        {
                            // Same shape as displayurl: non-empty, then a GetLength of 6 to 8
                            // inclusive, each failure with its own code.
                            string val = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(val))
                            {
                                return ValidCommon.GetValidCommon(909348, aName);
                            }
                            //检验长度
                            int validLength = ValidCommon.GetLength(val);
                            if (validLength < 6 ||
                                validLength > 8)
                            {
                                return ValidCommon.GetValidCommon(909349, null);
                            }
                        }
                        break;
                    case "mobiledestinationurlkashensusuffix":
                        {
                            // Only presence is checked for this column.
                            if (ValidCommon.IsNullOrEmpty(MyConvert.ToString(aValue)))
                            {
                                return ValidCommon.GetValidCommon(909350, aName);
                            }
                        }
                        break;
                    case "destinationurlnosuffix":
                        {
                            // Applies the same 4 to 8 bound as destinationurl but reports
                            // different codes, so results for the two columns stay distinct.
                            string val = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(val))
                            {
                                return ValidCommon.GetValidCommon(9093401, aName);
                            }
                            //检验长度
                            int validLength = ValidCommon.GetLength(val);
                            if (validLength < 4 ||
                                validLength > 8)
                            {
                                return ValidCommon.GetValidCommon(9093411, null);
                            }
                        }
                        break;
                    case "mobiledestinationurlnosuffix":
                        {
                            string val = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(val))
                            {
                                return ValidCommon.GetValidCommon(9093421, aName);
                            }
                            //检验长度
                            int validLength = ValidCommon.GetLength(val);
                            // This mobile variant uses 6 to 8, not the 4 to 8 of its desktop
                            // counterpart above.
                            if (validLength < 6 ||
                                validLength > 8)
                            {
                                return ValidCommon.GetValidCommon(9093431, null);
                            }
                        }
                        break;
                    case "titleddd":
                        {
                            // Presence only; no length or pattern check.
                            if (ValidCommon.IsNullOrEmpty(MyConvert.ToString(aValue)))
                            {
                                return ValidCommon.GetValidCommon(9093441, aName);
                            }
                        }
                        break;
                    case "titleddl":
                        {
                            string aTitle = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(aTitle))
                            {
                                return ValidCommon.GetValidCommon(9093451, aName);
                            }
                            int aLength = ValidCommon.GetLength(aTitle);
                            // The bounds are written upper first, but the accepted range is still
                            // 6 to 8 inclusive.
                            if (aLength > 8 || aLength < 6)
                            {
                                return ValidCommon.GetValidCommon(9093461, null);
                            }
                            // This break sits inside the braces, unlike the other cases, and has
                            // the same effect of leaving the switch after the checks pass.
                            break;
                        }
                    case "descriptionx1":
                        {
                            if (ValidCommon.IsNullOrEmpty(MyConvert.ToString(aValue)))
                            {
                                return ValidCommon.GetValidCommon(9093471, aName);
                            }
                        }
                        break;
                    case "mobiledescriptionx1":
                        {
                            string aTitle = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(aTitle))
                            {
                                return ValidCommon.GetValidCommon(9093481, aName);
                            }
                            int validLength = ValidCommon.GetLength(aTitle);
                            // Length 6 to 8 inclusive; 5 or 9 fails with 9093491.
                            if (validLength < 6 || validLength > 8)
                            {
                                return ValidCommon.GetValidCommon(9093491, null);
                            }
                        }
                        break;
                    case "destinationurlsuffixx1":
                        {
                            // Presence only.
                            if (ValidCommon.IsNullOrEmpty(MyConvert.ToString(aValue)))
                            {
                                return ValidCommon.GetValidCommon(9093501, aName);
                            }
                        }
                        break;
                    case "titlev1":
                        {
                            string aTitle = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(aTitle))
                            {
                                return ValidCommon.GetValidCommon(90934011, aName);
                            }
                            int validLength = ValidCommon.GetLength(aTitle);
                            // titlev1 accepts 4 to 8, while titlev2, titlev3 and titlev4 below
                            // require 6 to 8, so a length of 4 or 5 passes only here.
                            if (validLength < 4 || validLength > 8)
                            {
                                return ValidCommon.GetValidCommon(90934111, null);
                            }
                        }
                        break;
                    case "titlev2":
                        {
                            string aTitle = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(aTitle))
                            {
                                return ValidCommon.GetValidCommon(90934211, aName);
                            }
                            int validLength = ValidCommon.GetLength(aTitle);
                            // titlev2, titlev3 and titlev4 share the 6 to 8 rule; each reports its
                            // own pair of codes.
                            if (validLength < 6 || validLength > 8)
                            {
                                return ValidCommon.GetValidCommon(90934311, null);
                            }
                        }
                        break;
                    case "titlev2x1":
                        {
                            // The x1 companions of the numbered titles only have to be non-empty.
                            if (ValidCommon.IsNullOrEmpty(MyConvert.ToString(aValue)))
                            {
                                return ValidCommon.GetValidCommon(90934411, aName);
                            }
                        }
                        break;
                    case "titlev3":
                        {
                            string aTitle = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(aTitle))
                            {
                                return ValidCommon.GetValidCommon(90934511, aName);
                            }
                            int validLength = ValidCommon.GetLength(aTitle);
                            if (validLength < 6 || validLength > 8)
                            {
                                return ValidCommon.GetValidCommon(90934611, null);
                            }
                        }
                        break;
                    case "titlev3x1":
                        {
                            if (ValidCommon.IsNullOrEmpty(MyConvert.ToString(aValue)))
                            {
                                return ValidCommon.GetValidCommon(90934711, aName);
                            }
                        }
                        break;
                    case "titlev4":
                        {
                            string aTitle = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(aTitle))
                            {
                                return ValidCommon.GetValidCommon(90934811, aName);
                            }
                            int validLength = ValidCommon.GetLength(aTitle);
                            if (validLength < 6 || validLength > 8)
                            {
                                return ValidCommon.GetValidCommon(90934911, null);
                            }
                        }
                        break;
                    case "titlev4x1":
                        {
                            if (ValidCommon.IsNullOrEmpty(MyConvert.ToString(aValue)))
                            {
                                return ValidCommon.GetValidCommon(90935011, aName);
                            }
                        }
                        break;
                    case "promotionkey":
                        {
                            // Uses the framework's string.IsNullOrEmpty, not the ValidCommon
                            // helper used everywhere else. The framework check treats a string of
                            // spaces as non-empty.
                            if (string.IsNullOrEmpty(MyConvert.ToString(aValue)))
                            {
                                return ValidCommon.GetValidCommon(909335, aName);
                            }
                        }
                        break;
                    case "finalurl":
                        {
                            string aVal = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(aVal))
                            {
                                return ValidCommon.GetValidCommon(909333, aName);
                            }
                            // The checks run in a fixed order: empty, then longer than 36, then
                            // placeholder prefix, then domain. An over-long value that also starts
                            // with the placeholder is therefore reported with 909334, not 9020024.
                            if (ValidCommon.GetLength(aVal) > 36)
                            {
                                return ValidCommon.GetValidCommon(909334, aName);
                            }
                            // Lower-casing first makes the prefix test case-insensitive, so
                            // "${LpUrl}/a" is rejected. Both forms are listed because "${lpurl}"
                            // does not begin with "{lpurl}".
                            if (aVal.ToLower().StartsWith("${lpurl}") ||
                                aVal.ToLower().StartsWith("{lpurl}"))
                            {
                                return ValidCommon.GetValidCommon(9020024, aName);
                            }
                            // Reads aAccID.Value, so this rule needs an account id; both
                            // ValidColumns overloads always pass one. The third argument is true
                            // here and false in destinationurlns, the only difference in how the
                            // two rules call DomainValid.
                            if (!ValidCommon.DomainValid(aAccID.Value, aVal, true))
                            {
                                return ValidCommon.GetValidCommon(9020019, aName);
                            }
                        }
                        break;
                    case "destinationurlns":
                        {
                            string aVal = MyConvert.ToString(aValue);
                            if (ValidCommon.IsNullOrEmpty(aVal))
                            {
                                return ValidCommon.GetValidCommon(909332, aName);
                            }
                            // Only an upper bound applies: a GetLength of exactly 1024 passes and
                            // 1025 fails.
                            if (ValidCommon.GetLength(aVal) > 1024)//长度校验
                            {
                                return ValidCommon.GetValidCommon(9020011, aName);
                            }
                            // The header check runs before the domain check, so a value that fails
                            // it never reaches DomainValid.
                            if (!ValidCommon.CheckURLHttpHeader(aVal))//校验http
                            {
                                return ValidCommon.GetValidCommon(9020007, aName);
                            }
                            // Only a value that is non-empty, within length and passes the header
                            // check is checked against the account's domains.
                            if (!ValidCommon.DomainValid(aAccID.Value, aVal, false))
                            {
                                return ValidCommon.GetValidCommon(9020020, aName);
                            }
                        }
                        break;
                    default:
                        // Column names with no case here pass without any check.
                        return null;
                }
            }
            catch (Exception ex)
            {
                // Only the exception is logged; the caller receives null for this column.
                AppLogger.Logger.Error("校验出错", ex);
                return null;
            }
            // Reached when a case's checks all pass and it breaks out of the switch.
            return null;
        }
        #endregion
        #region 多项校验
        /// <summary>
        /// 多项校验
        /// </summary>
        /// <param name="aDic">key:列名,value:新值</param>
        /// <returns>如果校验通过 返回字符串为""</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static string ValidColumns(Dictionary<Prilarix.Data.V3.SqlColumn, object> aDic, long aAccID)
        {
            // Results are collected in the dictionary's enumeration order, which is also their
            // order in the JSON.
            List<LocalStatusModel> aResList = new List<LocalStatusModel>();
            foreach (KeyValuePair<Prilarix.Data.V3.SqlColumn, object> aKvp in aDic)
            {
                // The SqlColumn key is unwrapped to its Column, so this overload applies exactly
                // the rules of the Column-keyed one.
                ValidResult aResult = SEMSeniorGoldenzoneValid.ValidColumn(aKvp.Key.Column, aKvp.Value, aAccID);
                // Any non-null result is kept whether or not IsError is set, and only its
                // ColumnName and ErrorCode are copied into the output.
                if (aResult != null)
                {
                    aResList.Add(new LocalStatusModel { ColumnName = aResult.ColumnName, ErrorCode = aResult.ErrorCode });
                }
            }
            // An empty dictionary, or one where every column passes, gives "" rather than an empty
            // JSON list, so callers can test for "" alone.
            if (aResList.Count == 0)
            {
                return "";
            }
            // Otherwise the failures are serialized as one JSON list of ColumnName/ErrorCode
            // entries.
            return MyJson.SerializeObject(aResList, "");
        }
        /// <summary>
        /// 多项校验
        /// </summary>
        /// <param name="aDic">key:列名,value:新值</param>
        /// <returns>如果校验通过 返回字符串为""</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static string ValidColumns(Dictionary<Prilarix.Data.V3.Column, object> aDic, long aAccID)
        {
            // Same flow as the SqlColumn overload, except the key is already a Column and goes
            // straight to ValidColumn.
            List<LocalStatusModel> aResList = new List<LocalStatusModel>();
            foreach (KeyValuePair<Prilarix.Data.V3.Column, object> aKvp in aDic)
            {
                // aAccID is always supplied here, so the finalurl and destinationurlns rules can
                // read its value.
                ValidResult aResult = SEMSeniorGoldenzoneValid.ValidColumn(aKvp.Key, aKvp.Value, aAccID);
                if (aResult != null)
                {
                    aResList.Add(new LocalStatusModel { ColumnName = aResult.ColumnName, ErrorCode = aResult.ErrorCode });
                }
            }
            if (aResList.Count == 0)
            {
                // As in the other overload, "" means no column reported a result.
                return "";
            }
            // The list holds one entry per reporting column, in the dictionary's enumeration
            // order.
            return MyJson.SerializeObject(aResList, "");
        }
        #endregion
    }
}
