/*
 * Validates record values one column at a time. ValidColumn lower-cases the column name and
 * compares it, in order, against strings from the message table, and the first match picks a
 * checker. Each checker returns a ValidResult carrying an error code and the column name, or null
 * when the value passes. The checkers rely on ValidCommon for emptiness, length, URL header and
 * domain tests. The two ValidColumns overloads run ValidColumn over a dictionary and serialize the
 * failures to JSON. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Valid
{
	public class SEMSeniorHotspotValid
	{
		/// <summary>
		/// Null means the value passed, the column name matched no branch, or a check threw and the
		/// catch below logged it, so callers cannot tell these cases apart.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
		{
			ValidResult result;
			try
			{
				string columnName = aColumn.Name;
				// A null value becomes the empty string, so each checker's emptiness test reports
				// it with that column's empty code instead of dereferencing null.
				string value = (aValue == null) ? "" : aValue.ToString();
				// Only the column name is lower-cased here; the looked-up strings are compared
				// exactly as returned, so they must already be lower case to ever match.
				string key = columnName.ToLower();

				if (key == StringResources.StringLookup.GetMessage(4434))
				{
					result = ValidTitle(value, columnName);
				}
				else if (key == StringResources.StringLookup.GetMessage(4486))
				{
					result = ValidDescription(value, columnName);
				}
				else if (key == StringResources.StringLookup.GetMessage(4506))
				{
					result = ValidDomain(value, columnName, aAccID);
				}
				else if (key == StringResources.StringLookup.GetMessage(3716))
				{
					// This URL branch uses its own code family, unlike the later URL branches; the
					// four codes go to ValidUrl as empty, over-length, header and domain failures,
					// in that order.
					result = ValidUrl(value, columnName, aAccID, 9020010L, 9020011L, 9020007L, 9020020L);
				}
				else if (key == StringResources.StringLookup.GetMessage(7068))
				{
					// The bounds are inclusive: for 4..8 a value of length 4 or 8 passes, while 3
					// or 9 gets the range code, here 10137031.
					result = ValidLengthRange(value, columnName, 1013703L, 10137031L, 4, 8);
				}
				else if (key == StringResources.StringLookup.GetMessage(7084))
				{
					result = ValidLengthRange(value, columnName, 1013704L, 10137041L, 4, 8);
				}
				else if (key == StringResources.StringLookup.GetMessage(7100))
				{
					result = ValidLengthRange(value, columnName, 1013705L, 10137051L, 4, 8);
				}
				else if (key == StringResources.StringLookup.GetMessage(6718))
				{
					// From here the length-only columns use 6..12 instead of 4..8.
					result = ValidLengthRange(value, columnName, 1013706L, 10137061L, 6, 12);
				}
				else if (key == StringResources.StringLookup.GetMessage(6752))
				{
					result = ValidLengthRange(value, columnName, 1013707L, 10137071L, 6, 12);
				}
				else if (key == StringResources.StringLookup.GetMessage(6786))
				{
					result = ValidLengthRange(value, columnName, 1013708L, 10137081L, 6, 12);
				}
				else if (key == StringResources.StringLookup.GetMessage(6238))
				{
					result = ValidUrl(value, columnName, aAccID, 1013709L, 10137091L, 101370911L, 1013709111L);
				}
				else if (key == StringResources.StringLookup.GetMessage(6854))
				{
					result = ValidLengthRange(value, columnName, 1013710L, 10137101L, 6, 12);
				}
				else if (key == StringResources.StringLookup.GetMessage(6888))
				{
					result = ValidLengthRange(value, columnName, 1013711L, 10137111L, 6, 12);
				}
				else if (key == StringResources.StringLookup.GetMessage(6922))
				{
					result = ValidLengthRange(value, columnName, 1013712L, 10137121L, 6, 12);
				}
				else if (key == StringResources.StringLookup.GetMessage(6418))
				{
					result = ValidUrl(value, columnName, aAccID, 1013713L, 10137131L, 101371311L, 1013713111L);
				}
				else if (key == StringResources.StringLookup.GetMessage(7116))
				{
					result = ValidLengthRange(value, columnName, 1013714L, 10137141L, 6, 12);
				}
				else if (key == StringResources.StringLookup.GetMessage(7150))
				{
					result = ValidLengthRange(value, columnName, 1013715L, 10137151L, 6, 12);
				}
				else if (key == StringResources.StringLookup.GetMessage(7184))
				{
					result = ValidLengthRange(value, columnName, 1013716L, 10137161L, 6, 12);
				}
				else if (key == StringResources.StringLookup.GetMessage(7218))
				{
					result = ValidUrl(value, columnName, aAccID, 1013717L, 10137171L, 101371711L, 1013717111L);
				}
				else if (key == StringResources.StringLookup.GetMessage(6612))
				{
					// This column is only checked for presence, so any non-empty value passes with
					// no length or format test.
					if (ValidCommon.IsNullOrEmpty(value))
					{
						result = ValidCommon.GetValidCommon(1013718L, columnName);
					}
					else
					{
						result = null;
					}
				}
				else
				{
					result = null;
				}
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(2322), ex);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Emptiness is checked first, then the two wildcard checks on the raw text. A wildcard
		/// result stops the method only when IsError is set; a non-error result is dropped.
		/// </summary>
		private static ValidResult ValidTitle(string value, string columnName)
		{
			if (ValidCommon.IsNullOrEmpty(value))
			{
				return ValidCommon.GetValidCommon(1013701L, columnName);
			}
			string text = value;
			ValidResult wildResult = ValidCommon.TitleWildValid(text, columnName);
			if (wildResult != null && wildResult.IsError)
			{
				return wildResult;
			}
			ValidResult regionResult = ValidCommon.TitleRegionWildValid(text, columnName);
			if (regionResult != null && regionResult.IsError)
			{
				return regionResult;
			}
			// The length is measured on the text after GetStringExcludeRegion,
			// GetStringExcludeBrackets and GetPunctuationString, not on the raw value, so a long
			// raw title can still fail as too short.
			text = ValidCommon.GetStringExcludeRegion(text);
			text = ValidCommon.GetStringExcludeBrackets(text);
			text = ValidCommon.GetPunctuationString(text);
			int length = ValidCommon.GetLength(text);
			// The transformed length must lie in 16..70 inclusive; for example, 15 or 71 returns
			// 10137011.
			if (length > 70 || length < 16)
			{
				return ValidCommon.GetValidCommon(10137011L, columnName);
			}
			return null;
		}

		/// <summary>
		/// Follows the same order and transforms as ValidTitle, with description-specific wildcard
		/// checks and a wider 16..136 bound.
		/// </summary>
		private static ValidResult ValidDescription(string value, string columnName)
		{
			if (ValidCommon.IsNullOrEmpty(value))
			{
				return ValidCommon.GetValidCommon(1013702L, columnName);
			}
			string text = value;
			ValidResult wildResult = ValidCommon.DescWildValid(text, columnName);
			if (wildResult != null && wildResult.IsError)
			{
				return wildResult;
			}
			ValidResult regionResult = ValidCommon.DescRegionWildValid(text, columnName);
			if (regionResult != null && regionResult.IsError)
			{
				return regionResult;
			}
			text = ValidCommon.GetStringExcludeRegion(text);
			text = ValidCommon.GetStringExcludeBrackets(text);
			text = ValidCommon.GetPunctuationString(text);
			int length = ValidCommon.GetLength(text);
			if (length > 136 || length < 16)
			{
				return ValidCommon.GetValidCommon(10137021L, columnName);
			}
			return null;
		}

		private static ValidResult ValidDomain(string value, string columnName, long? aAccID)
		{
			if (ValidCommon.IsNullOrEmpty(value))
			{
				return ValidCommon.GetValidCommon(9020009L, columnName);
			}
			// Values starting with either of two message-table prefixes are rejected with 9020024
			// before the domain check runs.
			if (value.ToLower().StartsWith(StringResources.StringLookup.GetMessage(4372)) || value.ToLower().StartsWith(StringResources.StringLookup.GetMessage(4390)))
			{
				return ValidCommon.GetValidCommon(9020024L, columnName);
			}
			// DomainValid receives the account id through MyConvert.ToLong with 0L as its second
			// argument. The flag is true here and false in ValidUrl.
			if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), value, true))
			{
				return ValidCommon.GetValidCommon(9020019L, columnName);
			}
			return null;
		}

		/// <summary>
		/// Only the first failing check is reported. The order is empty, length over 1024 via
		/// GetLength, HTTP header, then domain.
		/// </summary>
		private static ValidResult ValidUrl(string value, string columnName, long? aAccID, long emptyCode, long tooLongCode, long headerCode, long domainCode)
		{
			if (ValidCommon.IsNullOrEmpty(value))
			{
				return ValidCommon.GetValidCommon(emptyCode, columnName);
			}
			if (ValidCommon.GetLength(value) > 1024)
			{
				return ValidCommon.GetValidCommon(tooLongCode, columnName);
			}
			if (!ValidCommon.CheckURLHttpHeader(value))
			{
				return ValidCommon.GetValidCommon(headerCode, columnName);
			}
			if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), value, false))
			{
				return ValidCommon.GetValidCommon(domainCode, columnName);
			}
			return null;
		}

		private static ValidResult ValidLengthRange(string value, string columnName, long emptyCode, long rangeCode, int minLength, int maxLength)
		{
			if (ValidCommon.IsNullOrEmpty(value))
			{
				return ValidCommon.GetValidCommon(emptyCode, columnName);
			}
			// The length comes from ValidCommon.GetLength rather than string.Length, matching how
			// the other checkers measure.
			int length = ValidCommon.GetLength(value);
			if (length > maxLength || length < minLength)
			{
				return ValidCommon.GetValidCommon(rangeCode, columnName);
			}
			return null;
		}

		/// <summary>
		/// Validates the Column behind each SqlColumn key. Each failing entry adds one record with
		/// the result's column name and error code, and entries that pass or are unrecognized add
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
		{
			List<LocalStatusModel> list = new List<LocalStatusModel>();
			foreach (KeyValuePair<SqlColumn, object> kvp in aDic)
			{
				ValidResult validResult = SEMSeniorHotspotValid.ValidColumn(kvp.Key.Column, kvp.Value, new long?(aAccID));
				if (validResult != null)
				{
					list.Add(new LocalStatusModel
					{
						ColumnName = validResult.ColumnName,
						ErrorCode = validResult.ErrorCode
					});
				}
			}
			if (list.Count == 0)
			{
				// With no failures the result is an empty string, not an empty JSON array.
				return "";
			}
			return MyJson.SerializeObject(list, "");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ValidColumns(Dictionary<Column, object> aDic, long aAccID)
		{
			List<LocalStatusModel> list = new List<LocalStatusModel>();
			foreach (KeyValuePair<Column, object> kvp in aDic)
			{
				ValidResult validResult = SEMSeniorHotspotValid.ValidColumn(kvp.Key, kvp.Value, new long?(aAccID));
				if (validResult != null)
				{
					list.Add(new LocalStatusModel
					{
						ColumnName = validResult.ColumnName,
						ErrorCode = validResult.ErrorCode
					});
				}
			}
			if (list.Count == 0)
			{
				return "";
			}
			return MyJson.SerializeObject(list, "");
		}
	}
}
