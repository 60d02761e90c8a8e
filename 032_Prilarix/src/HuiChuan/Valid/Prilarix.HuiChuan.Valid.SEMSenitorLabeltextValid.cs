/*
 * Checks each label-text column value against rules chosen by its lowercased column name, and
 * reports the failures as a serialized list. ValidColumn runs the checks for one column in a fixed
 * order and returns the first failing ValidResult. It returns null when the value passes, the
 * column has no rule, or an exception is caught. The two ValidColumns overloads walk a dictionary
 * of columns to values and call ValidColumn for each with the same account id, collecting the
 * column name and error code of every failure. The URL-type columns pass the account id to
 * ValidCommon.DomainValid; the other columns are checked for presence and length, plus the
 * wildcard helpers for name and desc.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 优化师-标签文字校验
    /// </summary>
    public class SEMSenitorLabeltextValid
    {

        /// <summary>
        /// Order within each case matters: the first failing check decides the returned code, and
        /// the later checks are not run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Prilarix.HuiChuan.Common.ValidResult ValidColumn(Prilarix.Data.V3.Column aColumn, object aValue, System.Nullable<long> aAccID = default(System.Nullable<long>))
        {
            try
            {
                // Null becomes an empty string, so it fails the IsNullOrEmpty check that opens
                // every named case.
                string value = aValue == null ? "" : aValue.ToString();
                string columnName = aColumn.Name;
                // The match is case-insensitive, so "PcShow1" reaches the pcshow1 case, while the
                // reported name keeps the casing of columnName.
                string name = columnName.ToLower();
                switch (name)
                {
                    // name reuses the title wildcard helpers and the 16 to 70 range, with its own
                    // error codes.
                    case "name":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(909241, columnName);
                            }

                            string aString = value;
                            // A non-null status whose IsError is not set is ignored, and checking
                            // moves on to the region check.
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

                            // Length is measured only after the three transforms run in this
                            // order, so text they remove does not count toward the bounds.
                            aString = ValidCommon.GetStringExcludeRegion(aString);
                            aString = ValidCommon.GetStringExcludeBrackets(aString);
                            aString = ValidCommon.GetPunctuationString(aString);
                            var aStringLen = ValidCommon.GetLength(aString);
                            // Inclusive bounds: cleaned lengths of 16 through 70 pass, while 15
                            // and 71 both return code 909243.
                            if(aStringLen > 70 || aStringLen < 16)
                            {
                                return ValidCommon.GetValidCommon(909243, columnName);
                            }
                            return null;
                        }

                    case "desc":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(909242, columnName);
                            }
                            string aString = value;
                            // Uses the description wildcard helpers rather than the title ones
                            // used for name.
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
                            // Accepts 16 to 136 inclusive after cleaning; for example, 140 fails
                            // and 100 passes.
                            if (aStringLen > 136 || aStringLen < 16)
                            {
                                return ValidCommon.GetValidCommon(909244, columnName);
                            }
                            return null;
                        }
                    // Both display columns share the same prefix and domain rules and the same
                    // error codes.
                    case "pcshow1":
                    case "pcshow2":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(9020009, columnName);
                            }
                            if (value.ToLower().StartsWith("www.") || value.ToLower().StartsWith("http"))
                            {
                                return ValidCommon.GetValidCommon(9020024, columnName);
                            }
                            // true is passed here for the display columns, and false for the link
                            // columns below.
                            if (!ValidCommon.DomainValid(aAccID.ToLong(), value, true))
                            {
                                return ValidCommon.GetValidCommon(9020019, columnName);
                            }
                            return null;
                        }
                    // Runs emptiness, a 1024 cap, the header check and the domain check, in that
                    // order. A value over 1024 reports the cap code without reaching the header
                    // check.
                    case "url":
                    case "mobileurl":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(9020010, columnName);
                            }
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
                    // Nothing is stripped before GetLength here; appicon accepts 4 to 8 inclusive.
                    case "appicon":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(919351, columnName);
                            }
                            var valueLength = ValidCommon.GetLength(value);
                            if (valueLength > 8 || valueLength < 4)
                            {
                                return ValidCommon.GetValidCommon(9193511, columnName);
                            }
                            return null;
                        }
                    case "appname":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(919352, columnName);
                            }
                            var valueLength = ValidCommon.GetLength(value);
                            // Accepts 24 to 48 inclusive, so a value of length 23 or 49 fails.
                            if (valueLength > 48 || valueLength < 24)
                            {
                                return ValidCommon.GetValidCommon(9193521, columnName);
                            }
                            return null;
                        }
                    // pageid is checked like a URL, with emptiness, the 1024 cap, the header check
                    // and the domain check, each with its own code.
                    case "pageid":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(919353, columnName);
                            }
                            if (ValidCommon.GetLength(value) > 1024)
                            {
                                return ValidCommon.GetValidCommon(9193531, columnName);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(value))
                            {
                                return ValidCommon.GetValidCommon(91935311, columnName);
                            }
                            if (!ValidCommon.DomainValid(aAccID.ToLong(), value, false))
                            {
                                return ValidCommon.GetValidCommon(919353111, columnName);
                            }
                            return null;
                        }
                    // schemacontent and schemacontent_out use the same 4 to 8 range but different
                    // codes; the showname and url pairs work the same way.
                    case "schemacontent":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(919354, columnName);
                            }
                            var valueLength = ValidCommon.GetLength(value);
                            if (valueLength > 8 || valueLength < 4)
                            {
                                return ValidCommon.GetValidCommon(9193541, columnName);
                            }
                            return null;
                        }
                    // Accepts 24 to 48 inclusive after an emptiness check, with no stripping
                    // first.
                    case "schemashowname":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(919355, columnName);
                            }
                            var valueLength = ValidCommon.GetLength(value);
                            if (valueLength > 48 || valueLength < 24)
                            {
                                return ValidCommon.GetValidCommon(9193551, columnName);
                            }
                            return null;
                        }
                    // Runs the same four URL steps, passing false to DomainValid.
                    case "schemaurl":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(919356, columnName);
                            }
                            if (ValidCommon.GetLength(value) > 1024)
                            {
                                return ValidCommon.GetValidCommon(9193561, columnName);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(value))
                            {
                                return ValidCommon.GetValidCommon(91935611, columnName);
                            }
                            if (!ValidCommon.DomainValid(aAccID.ToLong(), value, false))
                            {
                                return ValidCommon.GetValidCommon(919356111, columnName);
                            }
                            return null;
                        }
                    // Mirrors schemacontent, with its own codes.
                    case "schemacontent_out":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(919357, columnName);
                            }
                            var valueLength = ValidCommon.GetLength(value);
                            if (valueLength > 8 || valueLength < 4)
                            {
                                return ValidCommon.GetValidCommon(9193571, columnName);
                            }
                            return null;
                        }
                    case "schemashowname_out":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(919358, columnName);
                            }
                            var valueLength = ValidCommon.GetLength(value);
                            if (valueLength > 48 || valueLength < 24)
                            {
                                return ValidCommon.GetValidCommon(9193581, columnName);
                            }
                            return null;
                        }
                    // Mirrors schemaurl step for step, with its own codes.
                    case "schemaurl_out":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(919359, columnName);
                            }
                            if (ValidCommon.GetLength(value) > 1024)
                            {
                                return ValidCommon.GetValidCommon(9193591, columnName);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(value))
                            {
                                return ValidCommon.GetValidCommon(91935911, columnName);
                            }
                            if (!ValidCommon.DomainValid(aAccID.ToLong(), value, false))
                            {
                                return ValidCommon.GetValidCommon(919359111, columnName);
                            }
                            return null;
                        }
                    // pause must be non-empty, and its content is not otherwise checked.
                    case "pause":
                        {
                            if (ValidCommon.IsNullOrEmpty(value))
                            {
                                return ValidCommon.GetValidCommon(919360, columnName);
                            }
                            return null;
                        }
                    // Unlisted columns produce no result, and therefore no error entry.
                    default:
                        {
                            return null;
                        }
                }
            }
            catch (Exception e)
            {
                // Logged with an empty message. Returning null means the column that threw is left
                // out of the error list.
                Diagnostics.AppLogger.Logger.Error("", e);
                return null;
            }
        }

        /// <summary>
        /// The SqlColumn keys are unwrapped to their Column before validation; the rest matches the
        /// Column overload.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ValidColumns(System.Collections.Generic.Dictionary<Prilarix.Data.V3.SqlColumn, object> aDic, long aAccID)
        {
            // Collects every failure rather than stopping at the first, and the entries follow
            // dictionary enumeration order.
            List<LocalStatusModel> errorList = new List<LocalStatusModel>();
            foreach (KeyValuePair<Prilarix.Data.V3.SqlColumn, object> element in aDic)
            {
                var status = SEMSenitorLabeltextValid.ValidColumn(element.Key.Column, element.Value, aAccID);
                // Any non-null ValidResult counts as a failure, and only its ColumnName and
                // ErrorCode reach the output.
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
            // An empty string means no column failed; otherwise the serialized list is returned.
            if (errorList.Count == 0)
            {
                return "";
            }
            return errorList.SerializeObject();
        }

        /// <summary>
        /// The Column keys go straight to ValidColumn with the shared account id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ValidColumns(System.Collections.Generic.Dictionary<Prilarix.Data.V3.Column, object> aDic, long aAccID)
        {
            List<LocalStatusModel> errorList = new List<LocalStatusModel>();
            foreach (KeyValuePair<Prilarix.Data.V3.Column, object> element in aDic)
            {
                var status = SEMSenitorLabeltextValid.ValidColumn(element.Key, element.Value, aAccID);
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
            // Returns an empty string when nothing failed, and the serialized failures otherwise.
            if (errorList.Count == 0)
            {
                return "";
            }
            return errorList.SerializeObject();
        }
    }
}
