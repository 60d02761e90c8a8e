/*
 * Checks record field values by column name and reports which fail. ValidColumn lowercases the
 * column name, compares it against strings fetched by numeric id from
 * StringResources.StringLookup, and applies that branch's rules through ValidCommon. The rules are
 * emptiness, length ranges, URL header and account domain checks. It returns a ValidResult for the
 * first failing rule, or null when the value passes or no branch matches. The two ValidColumns
 * overloads run ValidColumn over every dictionary entry and gather the failures. They return the
 * failures as a JSON list, or an empty string when nothing failed.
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
	/// <summary>
	/// Has only static methods, so it keeps no state between calls and needs no call order.
	/// </summary>
	public class SEMSeniorWindowValid
	{
		/// <summary>
		/// Branches are tried in order and only the first matching name is checked; within a branch
		/// the checks return early, so at most one error is reported per column. When aAccID is
		/// null, domain checks get the fallback value given to MyConvert.ToLong, which is 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
		{
			try
			{
				string name = aColumn.Name;
				// A null value becomes an empty string, so it reaches the emptiness check instead
				// of throwing on ToString.
				string text = ((aValue == null) ? "" : aValue.ToString());
				// Only the name is lowered; the value keeps its case, except in the prefix test,
				// which lowers its own copy.
				string text2 = name.ToLower();
				string text3 = text2;
				if (text3 == StringResources.StringLookup.GetMessage(4434))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(909241L, name);
					}
					string aTitle = text;
					// Both wildcard checks run on the raw text, before the stripping below removes
					// the region and bracket parts they inspect.
					ValidResult validResult = ValidCommon.TitleWildValid(aTitle, name);
					if (validResult?.IsError ?? false)
					{
						return validResult;
					}
					ValidResult validResult2 = ValidCommon.TitleRegionWildValid(aTitle, name);
					if (validResult2?.IsError ?? false)
					{
						return validResult2;
					}
					// Length is measured only after region, brackets and punctuation are stripped.
					// A remainder of 15 or 33 fails with 919397; 16 through 32 passes.
					aTitle = ValidCommon.GetStringExcludeRegion(aTitle);
					aTitle = ValidCommon.GetStringExcludeBrackets(aTitle);
					aTitle = ValidCommon.GetPunctuationString(aTitle);
					int length = ValidCommon.GetLength(aTitle);
					if (length > 32 || length < 16)
					{
						return ValidCommon.GetValidCommon(919397L, name);
					}
					return null;
				}
				if (text3 == StringResources.StringLookup.GetMessage(4506))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(9020009L, name);
					}
					// This prefix test runs before the domain check, so a matching prefix reports
					// 9020024 even if the domain would also fail.
					if (text.ToLower().StartsWith(StringResources.StringLookup.GetMessage(4372)) || text.ToLower().StartsWith(StringResources.StringLookup.GetMessage(4390)))
					{
						return ValidCommon.GetValidCommon(9020024L, name);
					}
					// This branch passes true as the third DomainValid argument; the URL branches
					// below pass false.
					if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), text, true))
					{
						return ValidCommon.GetValidCommon(9020019L, name);
					}
					return null;
				}
				// The checks run in this order: empty, length over 1024, URL header, then domain.
				// For example, a 1025-length value fails with 9020011 before its header is looked
				// at.
				if (text3 == StringResources.StringLookup.GetMessage(3716))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(9020010L, name);
					}
					if (ValidCommon.GetLength(text) > 1024)
					{
						return ValidCommon.GetValidCommon(9020011L, name);
					}
					if (!ValidCommon.CheckURLHttpHeader(text))
					{
						return ValidCommon.GetValidCommon(9020007L, name);
					}
					if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), text, false))
					{
						return ValidCommon.GetValidCommon(9020020L, name);
					}
					return null;
				}
				// Allowed length is 4 to 12 inclusive, so a length of 3 or 13 fails with 9193811.
				if (text3 == StringResources.StringLookup.GetMessage(6086))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919381L, name);
					}
					int length2 = ValidCommon.GetLength(text);
					if (length2 > 12 || length2 < 4)
					{
						return ValidCommon.GetValidCommon(9193811L, name);
					}
					return null;
				}
				// Allowed length here is 4 to 14 inclusive. This branch differs from the one above
				// only in its upper bound and error codes.
				if (text3 == StringResources.StringLookup.GetMessage(7016))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919382L, name);
					}
					int length3 = ValidCommon.GetLength(text);
					if (length3 > 14 || length3 < 4)
					{
						return ValidCommon.GetValidCommon(9193821L, name);
					}
					return null;
				}
				// The same three-branch pattern repeats below: 4–12 length, 4–14 length, then URL
				// checks. Each copy has its own error codes, so a rule change has to be made in
				// every copy.
				if (text3 == StringResources.StringLookup.GetMessage(6238))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919383L, name);
					}
					if (ValidCommon.GetLength(text) > 1024)
					{
						return ValidCommon.GetValidCommon(9193831L, name);
					}
					if (!ValidCommon.CheckURLHttpHeader(text))
					{
						return ValidCommon.GetValidCommon(91938311L, name);
					}
					if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), text, false))
					{
						return ValidCommon.GetValidCommon(919383111L, name);
					}
					return null;
				}
				if (text3 == StringResources.StringLookup.GetMessage(6266))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919384L, name);
					}
					int length4 = ValidCommon.GetLength(text);
					if (length4 > 12 || length4 < 4)
					{
						return ValidCommon.GetValidCommon(9193841L, name);
					}
					return null;
				}
				if (text3 == StringResources.StringLookup.GetMessage(7042))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919385L, name);
					}
					int length5 = ValidCommon.GetLength(text);
					if (length5 > 14 || length5 < 4)
					{
						return ValidCommon.GetValidCommon(9193851L, name);
					}
					return null;
				}
				if (text3 == StringResources.StringLookup.GetMessage(6418))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919386L, name);
					}
					if (ValidCommon.GetLength(text) > 1024)
					{
						return ValidCommon.GetValidCommon(9193861L, name);
					}
					if (!ValidCommon.CheckURLHttpHeader(text))
					{
						return ValidCommon.GetValidCommon(91938611L, name);
					}
					if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), text, false))
					{
						return ValidCommon.GetValidCommon(919386111L, name);
					}
					return null;
				}
				if (text3 == StringResources.StringLookup.GetMessage(6690))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919387L, name);
					}
					int length6 = ValidCommon.GetLength(text);
					if (length6 > 12 || length6 < 4)
					{
						return ValidCommon.GetValidCommon(9193871L, name);
					}
					return null;
				}
				if (text3 == StringResources.StringLookup.GetMessage(8004))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919388L, name);
					}
					int length7 = ValidCommon.GetLength(text);
					if (length7 > 14 || length7 < 4)
					{
						return ValidCommon.GetValidCommon(9193881L, name);
					}
					return null;
				}
				if (text3 == StringResources.StringLookup.GetMessage(7218))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919389L, name);
					}
					if (ValidCommon.GetLength(text) > 1024)
					{
						return ValidCommon.GetValidCommon(9193891L, name);
					}
					if (!ValidCommon.CheckURLHttpHeader(text))
					{
						return ValidCommon.GetValidCommon(91938911L, name);
					}
					if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), text, false))
					{
						return ValidCommon.GetValidCommon(919389111L, name);
					}
					return null;
				}
				if (text3 == StringResources.StringLookup.GetMessage(8030))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919390L, name);
					}
					int length8 = ValidCommon.GetLength(text);
					if (length8 > 12 || length8 < 4)
					{
						return ValidCommon.GetValidCommon(9193901L, name);
					}
					return null;
				}
				if (text3 == StringResources.StringLookup.GetMessage(8058))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919391L, name);
					}
					int length9 = ValidCommon.GetLength(text);
					if (length9 > 14 || length9 < 4)
					{
						return ValidCommon.GetValidCommon(9193911L, name);
					}
					return null;
				}
				if (text3 == StringResources.StringLookup.GetMessage(8084))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919392L, name);
					}
					if (ValidCommon.GetLength(text) > 1024)
					{
						return ValidCommon.GetValidCommon(9193921L, name);
					}
					if (!ValidCommon.CheckURLHttpHeader(text))
					{
						return ValidCommon.GetValidCommon(91939211L, name);
					}
					if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), text, false))
					{
						return ValidCommon.GetValidCommon(919392111L, name);
					}
					return null;
				}
				// These last four branches only require a non-empty value; any length is accepted.
				if (text3 == StringResources.StringLookup.GetMessage(1934))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919393L, name);
					}
					return null;
				}
				if (text3 == StringResources.StringLookup.GetMessage(1952))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919394L, name);
					}
					return null;
				}
				if (text3 == StringResources.StringLookup.GetMessage(1970))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919395L, name);
					}
					return null;
				}
				if (text3 == StringResources.StringLookup.GetMessage(1988))
				{
					if (ValidCommon.IsNullOrEmpty(text))
					{
						return ValidCommon.GetValidCommon(919396L, name);
					}
					return null;
				}
				// A column name that matches no branch is not validated and counts as passing.
				return null;
			}
			catch (Exception ex)
			{
				// Any exception is logged, and control falls through to the final return null. A
				// value whose check throws is therefore not reported as an error.
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(2322), ex);
			}
			return null;
		}

		/// <summary>
		/// Overload for SqlColumn keys: unwraps each key's Column and otherwise works like the
		/// Column-keyed overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
		{
			List<LocalStatusModel> list = new List<LocalStatusModel>();
			foreach (KeyValuePair<SqlColumn, object> item in aDic)
			{
				// The account id is always passed here, so domain checks never use the null
				// fallback.
				ValidResult validResult = ValidColumn(item.Key.Column, item.Value, aAccID);
				if (validResult != null)
				{
					// Only the column name and error code are kept; other ValidResult data is
					// dropped.
					list.Add(new LocalStatusModel
					{
						ColumnName = validResult.ColumnName,
						ErrorCode = validResult.ErrorCode
					});
				}
			}
			// An empty string, not an empty JSON array, signals that every entry passed.
			if (list.Count == 0)
			{
				return "";
			}
			// Errors appear in the JSON in the dictionary's enumeration order, one per failing
			// entry.
			return MyJson.SerializeObject(list, "");
		}

		/// <summary>
		/// Same as the SqlColumn overload, but the key is already the Column passed to ValidColumn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ValidColumns(Dictionary<Column, object> aDic, long aAccID)
		{
			List<LocalStatusModel> list = new List<LocalStatusModel>();
			foreach (KeyValuePair<Column, object> item in aDic)
			{
				ValidResult validResult = ValidColumn(item.Key, item.Value, aAccID);
				if (validResult != null)
				{
					list.Add(new LocalStatusModel
					{
						ColumnName = validResult.ColumnName,
						ErrorCode = validResult.ErrorCode
					});
				}
			}
			// As above, an empty string means every entry passed.
			if (list.Count == 0)
			{
				return "";
			}
			return MyJson.SerializeObject(list, "");
		}
	}
}
