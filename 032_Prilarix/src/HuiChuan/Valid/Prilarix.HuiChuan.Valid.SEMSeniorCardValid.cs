/*
 * Validates card column values by column name and gathers the failures into a serialized list.
 * ValidColumn lowercases the column name and picks the matching rule set. It returns the
 * ValidResult of the first check that fails, or null when the value passes, the column has no
 * rule, or an exception is caught. The two ValidColumns overloads feed every dictionary entry
 * through ValidColumn with the same account id. They keep only the column name and error code of
 * each non-null result. For the URL-type columns, the account id is passed on to
 * ValidCommon.DomainValid.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 优化师-卡片属性校验
    /// </summary>
    public class SEMSeniorCardValid
    {
        /// <summary>
        /// Returns null for a passing value, for an unlisted column, or after a caught exception.
        /// Otherwise it returns the result of the first failed check, in the order the checks are
        /// written inside each case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Prilarix.HuiChuan.Common.ValidResult ValidColumn(Prilarix.Data.V3.Column aColumn, object aValue, System.Nullable<long> aAccID = default(System.Nullable<long>))
        {
            // Any exception from the ValidCommon helpers, or from a null aColumn when its Name is
            // read, ends in the catch below. The catch logs it and returns null, so the column
            // then reports no error.
            try
            {
                string columnName = aColumn.Name;
                // A null value becomes an empty string, so it takes the same path as an empty
                // value and fails the IsNullOrEmpty check that opens every named case.
                string value = aValue == null ? "" : aValue.ToString();
                // Matching uses the lowercased name, so "Title" and "TITLE" both reach the title
                // case, while columnName keeps the original casing for the reported result.
                string name = columnName.ToLower();
                switch (name)
                {
                    case "title":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(1013601, columnName);
                            }

                            string aString = value;
                            // Both wildcard checks run on the raw text before anything is
                            // stripped. A returned status is passed on only when IsError is set;
                            // otherwise checking continues.
                            var wildStatus = ValidCommon.TitleWildValid(aString, columnName);
                            if (wildStatus != null && wildStatus.IsError)
                            {
                                return wildStatus;
                            }

                            var wildRegionStatus = ValidCommon.TitleRegionWildValid(aString, columnName);
                            if (wildRegionStatus != null && wildRegionStatus.IsError)
                            {
                                return wildRegionStatus;
                            }

                            // The three transforms run in this order, and their output, not the
                            // raw text, is what gets measured. Text they remove therefore does not
                            // count toward the bounds.
                            aString = ValidCommon.GetStringExcludeRegion(aString);
                            aString = ValidCommon.GetStringExcludeBrackets(aString);
                            aString = ValidCommon.GetPunctuationString(aString);
                            var aStringLen = ValidCommon.GetLength(aString);
                            // Inclusive range of 16 to 70 as counted by GetLength: a cleaned
                            // length of 15 or 71 fails, while 16 and 70 pass.
                            if (aStringLen > 70 || aStringLen < 16)
                            {
                                return ValidCommon.GetValidCommon(10136011, columnName);
                            }
                            return null;
                        }
                    case "desc":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(1013602, columnName);
                            }
                            string aString = value;
                            // Follows the same sequence as title, but with the description
                            // wildcard helpers and a wider upper bound.
                            var wildStatus = ValidCommon.DescWildValid(aString, columnName);
                            if (wildStatus != null && wildStatus.IsError)
                            {
                                return wildStatus;
                            }

                            var wildRegionStatus = ValidCommon.DescRegionWildValid(aString, columnName);
                            if (wildRegionStatus != null && wildRegionStatus.IsError)
                            {
                                return wildRegionStatus;
                            }

                            aString = ValidCommon.GetStringExcludeRegion(aString);
                            aString = ValidCommon.GetStringExcludeBrackets(aString);
                            aString = ValidCommon.GetPunctuationString(aString);
                            var aStringLen = ValidCommon.GetLength(aString);
                            // Accepts 16 to 136 inclusive; for example, 137 fails while 136
                            // passes.
                            if (aStringLen > 136 || aStringLen < 16)
                            {
                                return ValidCommon.GetValidCommon(10136021, columnName);
                            }
                            return null;
                        }
                    case "showurl":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(9020009, columnName);
                            }
                            if (value.ToLower().StartsWith("www.") || value.ToLower().StartsWith("http"))
                            {
                                return ValidCommon.GetValidCommon(9020024, columnName);
                            }
                            // The display-URL check passes true as the third argument, while the
                            // link columns below pass false.
                            if (!ValidCommon.DomainValid(aAccID.ToLong(), value, true))
                            {
                                return ValidCommon.GetValidCommon(9020019, columnName);
                            }
                            return null;
                        }
                    // These three link columns share one rule set and one set of error codes.
                    case "destinationurl":
                    case "mobiledesturl":
                    case "trackingurl":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(9020010, columnName);
                            }
                            // The checks run in a fixed order, so a value longer than 1024 reports
                            // the length code even when its header is also invalid.
                            if (ValidCommon.GetLength(value) > 1024)
                            {
                                return ValidCommon.GetValidCommon(9020011, columnName);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(value))
                            {
                                return ValidCommon.GetValidCommon(9020007, columnName);
                            }
                            if (!ValidCommon.DomainValid(aAccID.ToLong(), value, false))
                            {
                                return ValidCommon.GetValidCommon(9020020, columnName);
                            }
                            return null;
                        }

                    // The short-text cases below differ only in their error codes and inclusive
                    // length bounds; appicon, for example, accepts 4 to 12.
                    case "appicon":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(1013603, columnName);
                            }
                            // GetLength is applied to the raw value here; unlike title and desc,
                            // nothing is stripped first.
                            var valueLength = ValidCommon.GetLength(value);
                            if (valueLength > 12 || valueLength < 4)
                            {
                                return ValidCommon.GetValidCommon(10136031, columnName);
                            }
                            return null;
                        }
                    case "appname":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(1013604, columnName);
                            }
                            var valueLength = ValidCommon.GetLength(value);
                            // appname and adlogo1desturl accept 16 to 32, while appbundle and
                            // adlogo2tip accept 4 to 32.
                            if (valueLength > 32 || valueLength < 16)
                            {
                                return ValidCommon.GetValidCommon(10136041, columnName);
                            }
                            return null;
                        }
                    case "appbundle":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(1013605, columnName);
                            }
                            var valueLength = ValidCommon.GetLength(value);
                            if (valueLength > 32 || valueLength < 4)
                            {
                                return ValidCommon.GetValidCommon(10136051, columnName);
                            }
                            return null;
                        }

                    // Runs the same four steps as the link columns above, but with its own error
                    // codes.
                    case "dplpageurl":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(1013606, columnName);
                            }
                            if (ValidCommon.GetLength(value) > 1024)
                            {
                                return ValidCommon.GetValidCommon(10136061, columnName);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(value))
                            {
                                return ValidCommon.GetValidCommon(101360611, columnName);
                            }
                            if (!ValidCommon.DomainValid(aAccID.ToLong(), value, false))
                            {
                                return ValidCommon.GetValidCommon(1013606111, columnName);
                            }
                            return null;
                        }
                    case "adlogo1tip":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(1013607, columnName);
                            }
                            var valueLength = ValidCommon.GetLength(value);
                            if (valueLength > 12 || valueLength < 4)
                            {
                                return ValidCommon.GetValidCommon(10136071, columnName);
                            }
                            return null;
                        }
                    // Only a 16 to 32 length check applies here. No header or domain check runs,
                    // unlike the adlogo2desturl case.
                    case "adlogo1desturl":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(1013608, columnName);
                            }
                            var valueLength = ValidCommon.GetLength(value);
                            if (valueLength > 32 || valueLength < 16)
                            {
                                return ValidCommon.GetValidCommon(10136081, columnName);
                            }
                            return null;
                        }
                    case "adlogo2tip":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(1013609, columnName);
                            }
                            var valueLength = ValidCommon.GetLength(value);
                            if (valueLength > 32 || valueLength < 4)
                            {
                                return ValidCommon.GetValidCommon(10136091, columnName);
                            }
                            return null;
                        }
                    // Runs emptiness, the 1024 cap, the header check and the domain check in
                    // order, each with its own code.
                    case "adlogo2desturl":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(1013610, columnName);
                            }
                            if (ValidCommon.GetLength(value) > 1024)
                            {
                                return ValidCommon.GetValidCommon(10136101, columnName);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(value))
                            {
                                return ValidCommon.GetValidCommon(101361011, columnName);
                            }
                            if (!ValidCommon.DomainValid(aAccID.ToLong(), value, false))
                            {
                                return ValidCommon.GetValidCommon(1013610111, columnName);
                            }
                            return null;
                        }
                    // The subtitles only need to be non-empty; no length bound is applied.
                    case "subtitle1":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(1013611, columnName);
                            }

                            return null;
                        }
                    case "subtitle2":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(1013612, columnName);
                            }

                            return null;
                        }

                    // Columns without a rule pass unchecked, so an unlisted or misspelled name
                    // produces no error.
                    default:
                        {
                            return null;
                        }
                }
            }
            catch (Exception e)
            {
                // Logged with an empty message. The null return means the caller records nothing
                // for this column.
                Diagnostics.AppLogger.Logger.Error("", e);
                return null;
            }
        }

        /// <summary>
        /// Keyed by SqlColumn, and only its Column is passed to ValidColumn; otherwise it is
        /// identical to the Column overload below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ValidColumns(System.Collections.Generic.Dictionary<Prilarix.Data.V3.SqlColumn, object> aDic, long aAccID)
        {
            // Every entry is checked, and one failure does not stop the loop. The list holds one
            // entry per failing column, in dictionary enumeration order.
            List<LocalStatusModel> errorList = new List<LocalStatusModel>();
            foreach (KeyValuePair<Prilarix.Data.V3.SqlColumn, object> element in aDic)
            {
                var status = ValidColumn(element.Key.Column, element.Value, aAccID);
                // Any non-null result is treated as an error, and only ColumnName and ErrorCode
                // are kept from it.
                if (status != null)
                {
                    LocalStatusModel messageStatus = new LocalStatusModel()
                    {
                        ColumnName = status.ColumnName,
                        ErrorCode = status.ErrorCode
                    };
                    errorList.Add(messageStatus);
                }
            }
            // An empty string, not an empty serialized list, signals that every column passed.
            if (errorList.Count == 0)
            {
                return "";
            }
            return errorList.SerializeObject();
        }

        /// <summary>
        /// Works like the SqlColumn overload, but the Column keys are passed straight through.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ValidColumns(System.Collections.Generic.Dictionary<Prilarix.Data.V3.Column, object> aDic, long aAccID)
        {
            List<LocalStatusModel> errorList = new List<LocalStatusModel>();
            foreach (KeyValuePair<Prilarix.Data.V3.Column, object> element in aDic)
            {
                var status = ValidColumn(element.Key, element.Value, aAccID);
                if (status != null)
                {
                    LocalStatusModel messageStatus = new LocalStatusModel()
                    {
                        ColumnName = status.ColumnName,
                        ErrorCode = status.ErrorCode
                    };
                    errorList.Add(messageStatus);
                }
            }
            if (errorList.Count == 0)
            {
                return "";
            }
            return errorList.SerializeObject();
        }
    }
}
