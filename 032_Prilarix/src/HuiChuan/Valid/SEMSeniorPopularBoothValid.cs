/*
 * Validates one ad format's field values, column by column, and returns a ValidResult with an
 * error code for the first broken rule, or null when the value passes. ValidColumn switches on the
 * lower-cased column name. A title gets wild checks and a stripped-length range, and short text
 * fields get plain length ranges. URL and image fields get emptiness, length, header and domain
 * checks, and a few single-element fields only need to be non-empty. The two ValidColumns
 * overloads run ValidColumn over every dictionary entry and serialize the failures to JSON. No
 * state is shared between calls.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Diagnostics;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 高级版_热门展位
    /// </summary>
    public class SEMSeniorPopularBoothValid
    {
        /// <summary>
        /// Cases that end in break fall through to the final return of result. Cases that fail
        /// return early with the code from GetValidCommon. A column name with no case returns null
        /// and so passes.
        /// </summary>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            try
            {
                // Starting from null matters because most cases end with break and never assign
                // result, so the final return yields null for a passing value.
                ValidResult result = null;

                // A null value becomes the empty string, so every case's emptiness check reports
                // it instead of ToString throwing.
                string value = aValue == null ? "" : aValue.ToString();
                string name = aColumn.Name;

                // The switch compares against lower-case literals, so "Title" and "TITLE" both
                // reach the title case.
                string lTemp = name.ToLower();

                switch (lTemp)
                {
                    case "title":
                        #region TITLE验证
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(909241, name);

                            string lValue = value;

                            // A wild check may return a non-null result whose IsError is false;
                            // only an error result ends validation here.
                            result = ValidCommon.TitleWildValid(lValue, name);
                            if (result != null) if (result.IsError) return result;

                            result = ValidCommon.TitleRegionWildValid(lValue, name);
                            if (result != null) if (result.IsError) return result;

                            // Length is measured after these three transforms run in this order,
                            // not on the raw text the user typed.
                            lValue = ValidCommon.GetStringExcludeRegion(lValue);
                            lValue = ValidCommon.GetStringExcludeBrackets(lValue);
                            lValue = ValidCommon.GetPunctuationString(lValue);

                            int lLength = ValidCommon.GetLength(lValue);
                            // This title range is narrower than in other formats: stripped lengths
                            // 16 to 32 inclusive pass, while 15 or 33 gives 919373.
                            if (lLength > 32 || lLength < 16)
                                return result = ValidCommon.GetValidCommon(919373, name);

                            // Resetting is required because the wild checks above may have left a
                            // non-error result in result. Without it, the final return would hand
                            // that result to ValidColumns, which would record the title as failed.
                            result = null;
                            break;
                        }
                        #endregion
                    case "mobileplatforminitiatedurl517":
                        #region URL验证
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(9020009, name);
                            // The prefix test is case-insensitive because the value is
                            // lower-cased, so this field is rejected with 9020024 whenever it
                            // carries an http or https scheme.
                            if (value.ToLower().StartsWith("http://") || value.ToLower().StartsWith("https://"))
                                return result = ValidCommon.GetValidCommon(9020024, name);

                            // MyConvert.ToLong turns the optional account id into the long that
                            // DomainValid takes; this field uses DomainValid's default third
                            // argument.
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), value))
                                return result = ValidCommon.GetValidCommon(9020019, name);

                            break;
                        }
                        #endregion
                    case "mobileplatforminitiatedlandingpageurl518":
                        #region URL验证
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(9020010, name);

                            // The length limit is tested before the header and domain checks, so
                            // an overlong URL always reports 9020011 first.
                            if (ValidCommon.GetLength(value) > 1024)
                                return result = ValidCommon.GetValidCommon(9020011, name);

                            if (!ValidCommon.CheckURLHttpHeader(value))
                                return result = ValidCommon.GetValidCommon(9020007, name);

                            // DomainValid gets false as its third argument here and in the image
                            // URL cases below, unlike the scheme-less field above.
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), value, false))
                                return result = ValidCommon.GetValidCommon(9020020, name);

                            break;
                        }
                        #endregion
                    case "lzcylineiv4":
                        #region text验证
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(919361, name);

                            // GetLength runs on the raw value, with no stripping as for the title.
                            // Lengths 4 to 12 pass, so 3 or 13 gives 9193611.
                            int lLength = ValidCommon.GetLength(value);
                            if (lLength > 12 || lLength < 4)
                                return result = ValidCommon.GetValidCommon(9193611, name);

                            break;
                        }
                        #endregion
                    case "lzcyline2iv3":
                        #region text验证
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(919362, name);

                            int lLength = ValidCommon.GetLength(value);
                            // This line allows two more than the field above: lengths 4 to 14
                            // pass, and 15 gives 9193621.
                            if (lLength > 14 || lLength < 4)
                                return result = ValidCommon.GetValidCommon(9193621, name);

                            break;
                        }
                        #endregion
                    case "lzimageiv2":
                        #region URL验证
                        {
                            // Image fields follow the same four steps as the landing-page URL
                            // (empty, over 1024, header, domain), each step with its own error
                            // code.
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(919363, name);

                            if (ValidCommon.GetLength(value) > 1024)
                                return result = ValidCommon.GetValidCommon(9193631, name);

                            if (!ValidCommon.CheckURLHttpHeader(value))
                                return result = ValidCommon.GetValidCommon(91936311, name);

                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), value, false))
                                return result = ValidCommon.GetValidCommon(919363111, name);

                            break;
                        }
                        #endregion
                    case "lyx4ivcy":
                        #region text验证
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(919364, name);

                            int lLength = ValidCommon.GetLength(value);
                            // Same 4 to 12 range as the first text field, reported with 9193641.
                            if (lLength > 12 || lLength < 4)
                                return result = ValidCommon.GetValidCommon(9193641, name);

                            break;
                        }
                        #endregion
                    case "yx3jyline2":
                        #region text验证
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(919365, name);

                            int lLength = ValidCommon.GetLength(value);
                            // Lengths 4 to 14 pass; 3 or 15 gives 9193651.
                            if (lLength > 14 || lLength < 4)
                                return result = ValidCommon.GetValidCommon(9193651, name);

                            break;
                        }
                        #endregion
                    case "yximagev2":
                        #region URL验证
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(919366, name);

                            if (ValidCommon.GetLength(value) > 1024)
                                return result = ValidCommon.GetValidCommon(9193661, name);

                            if (!ValidCommon.CheckURLHttpHeader(value))
                                return result = ValidCommon.GetValidCommon(91936611, name);

                            // Only a value that passed the length and header checks reaches this
                            // domain check, which reports 919366111.
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), value, false))
                                return result = ValidCommon.GetValidCommon(919366111, name);

                            break;
                        }
                        #endregion
                    case "msylineiv3":
                        #region text验证
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(919367, name);

                            int lLength = ValidCommon.GetLength(value);
                            // Lengths 4 to 12 pass, with 9193671 on failure.
                            if (lLength > 12 || lLength < 4)
                                return result = ValidCommon.GetValidCommon(9193671, name);

                            break;
                        }
                        #endregion
                    case "msy2line2":
                        #region text验证
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(919368, name);

                            int lLength = ValidCommon.GetLength(value);
                            // Lengths 4 to 14 pass, with 9193681 on failure.
                            if (lLength > 14 || lLength < 4)
                                return result = ValidCommon.GetValidCommon(9193681, name);

                            break;
                        }
                        #endregion
                    case "msyimagev2":
                        #region URL验证
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(919369, name);

                            if (ValidCommon.GetLength(value) > 1024)
                                return result = ValidCommon.GetValidCommon(9193691, name);

                            if (!ValidCommon.CheckURLHttpHeader(value))
                                return result = ValidCommon.GetValidCommon(91936911, name);

                            // The last of the image URL checks; a value passing all four leaves
                            // result null.
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), value, false))
                                return result = ValidCommon.GetValidCommon(919369111, name);

                            break;
                        }
                        #endregion
                    case "lzimageandyximage":
                        #region 单元素验证
                        {
                            // These single-element fields are only checked for being non-empty; no
                            // length, header or domain rule applies.
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(919370, name);

                            break;
                        }
                        #endregion
                    case "lyxjimage":
                        #region 单元素验证
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(919371, name);

                            break;
                        }
                        #endregion
                    case "mysxjimage":
                        #region 单元素验证
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                                return result = ValidCommon.GetValidCommon(919372, name);

                            break;
                        }
                        #endregion
                    // Unknown column names reach here with result still null, so they pass.
                    default:
                        {
                            break;
                        }
                }

                // result is null at this point for every passing case, since failures have already
                // returned.
                return result;
            }
            catch (Exception ex)
            {
                // An exception is logged and becomes null, which ValidColumns treats as a pass, so
                // the column adds no entry to the error list.
                AppLogger.Logger.Error("Validd", ex);
                return null;
            }
        }

        /// <summary>
        /// Takes the Column inside each SqlColumn key; otherwise it behaves like the Column
        /// overload below.
        /// </summary>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
        {
            var lValidLog = new List<LocalStatusModel>();
            foreach (var item in aDic)
            {
                // The same account id goes to every column, though only the URL and image cases
                // use it.
                var result = ValidColumn(item.Key.Column, item.Value, aAccID);
                // Any non-null result counts as a failure; only its column name and error code are
                // kept.
                if (result != null)
                {
                    lValidLog.Add(new LocalStatusModel
                    {
                        ColumnName = result.ColumnName,
                        ErrorCode = result.ErrorCode,
                    });
                }
            }

            // With no failures the return is the empty string rather than an empty JSON array.
            if (lValidLog.Count == 0)
                return "";

            return MyJson.SerializeObject(lValidLog);
        }

        /// <summary>
        /// Iterates in the dictionary's own order, so the JSON list follows that order, with at
        /// most one entry per column.
        /// </summary>
        public static string ValidColumns(Dictionary<Column, object> aDic, long aAccID)
        {
            var lValidLog = new List<LocalStatusModel>();
            foreach (var item in aDic)
            {
                var result = ValidColumn(item.Key, item.Value, aAccID);
                if (result != null)
                {
                    lValidLog.Add(new LocalStatusModel
                    {
                        ColumnName = result.ColumnName,
                        ErrorCode = result.ErrorCode,
                    });
                }
            }

            // Same empty-string result as the other overload when every column passes.
            if (lValidLog.Count == 0)
                return "";

            return MyJson.SerializeObject(lValidLog);
        }

    }
}
