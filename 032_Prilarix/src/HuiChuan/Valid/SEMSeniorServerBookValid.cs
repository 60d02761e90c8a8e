/*
 * Checks the fields of a service-book record one column at a time. ValidColumn picks a rule set by
 * the lower-cased column name and returns the first failing check's error result. It returns null
 * when the value passes or the column has no rules. Title and description go through ValidCommon's
 * wildcard and region checks, then have regions, bracketed text and punctuation removed before
 * their length is measured. URL fields are checked for presence, length, scheme and the account's
 * domains. The two ValidColumns overloads run ValidColumn over a dictionary and join every error
 * into one JSON string, or return an empty string when none is found.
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
	/// SEM寻医服务手册校验
	/// </summary>
	public class SEMSeniorServerBookValid
	{
		/// <summary>
		/// 单个字段验证
		/// </summary>
		/// <param name="aColumn"></param>
		/// <param name="aValue"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
		{
			try
			{
				string name = aColumn.Name;
				// A null value becomes an empty string, so it fails each field's first emptiness
				// check instead of throwing on ToString.
				string value = aValue == null ? "" : aValue.ToString();
				// Lower-casing makes the column match case-insensitive; names not listed reach
				// default and are accepted with no checks.
				switch (name.ToLower())
				{
					case "picture_title":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(1011801, name);
						}
						string title = value;
						// The wildcard and region checks run on the raw title before any
						// stripping. Their result is returned only when flagged IsError, so a
						// non-null result without IsError lets validation go on.
						ValidResult controlValid = ValidCommon.TitleWildValid(title, name);
						if (controlValid != null && controlValid.IsError)
						{
							return controlValid;
						}
						ValidResult controlValidRegion = ValidCommon.TitleRegionWildValid(title, name);
						if (controlValidRegion != null && controlValidRegion.IsError)
						{
							return controlValidRegion;
						}
						// 4.不允许出现地区；
						title = ValidCommon.GetStringExcludeRegion(title);
						// 6.去掉括号以及括号之间字符
						title = ValidCommon.GetStringExcludeBrackets(title);
						// 7.标题只去掉：标点符号以及空格；
						title = ValidCommon.GetPunctuationString(title);
						// Length is taken after stripping, so the bounds apply to the remaining
						// text: a stripped length of 15 or 33 returns 10118011, while 16 and 32
						// pass.
						int titleValue = ValidCommon.GetLength(title);
						if (titleValue > 32 || titleValue < 16)
						{
							return ValidCommon.GetValidCommon(10118011, name);
						}
						else
						{
							return null;
						}
					case "picture_url":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(9020009, name);
						}
						// Unlike the other URL fields, which must pass CheckURLHttpHeader,
						// picture_url must not start with an http: or https: scheme, compared
						// case-insensitively.
						if (value.ToLower().StartsWith("http:") || value.ToLower().StartsWith("https:"))
						{
							return ValidCommon.GetValidCommon(9020024, name);
						}
						// The optional account id is converted with MyConvert.ToLong using 0 as
						// the fallback. The true flag here differs from the false flag passed for
						// the mobile and pc URL fields.
						if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), value, true))
						{
							return ValidCommon.GetValidCommon(9020019, name);
						}
						else
						{
							return null;
						}
					case "picture_mobile_url":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(9020010, name);
						}
						// Checks run in order: presence, a cap of 1024, the header check, then the
						// account's domain check; the first failure's code is returned.
						if (ValidCommon.GetLength(value) > 1024)
						{
							return ValidCommon.GetValidCommon(9020011, name);
						}
						if (!ValidCommon.CheckURLHttpHeader(value))
						{
							return ValidCommon.GetValidCommon(9020007, name);
						}
						if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), value, false))
						{
							return ValidCommon.GetValidCommon(9020020, name);
						}
						else
						{
							return null;
						}
					case "picture_desc":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(1011802, name);
						}
						string desc = value;
						// Descriptions get the same raw wildcard and region checks as titles, each
						// returned only when IsError.
						ValidResult controlDescValid = ValidCommon.DescWildValid(desc, name);
						if (controlDescValid != null && controlDescValid.IsError)
						{
							return controlDescValid;
						}
						ValidResult controlDescValidRegion = ValidCommon.DescRegionWildValid(desc, name);
						if (controlDescValidRegion != null && controlDescValidRegion.IsError)
						{
							return controlDescValidRegion;
						}
						desc = ValidCommon.GetStringExcludeRegion(desc);
						// 去掉括号以及括号之间字符
						desc = ValidCommon.GetStringExcludeBrackets(desc);
						// 显示有效文案长度，只去掉：标点符号以及空格
						desc = ValidCommon.GetPunctuationString(desc);
						int descValue = ValidCommon.GetLength(desc);
						// After the same stripping as titles, a description may measure from 16 to
						// 136, so a stripped length of 137 returns 10118021.
						if (descValue > 136 || descValue < 16)
						{
							return ValidCommon.GetValidCommon(10118021, name);
						}
						else
						{
							return null;
						}
					case "picture_pc_name":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(1011803, name);
						}
						int pcNameLength = ValidCommon.GetLength(value);
						// Name, tel and robot name fields are measured without stripping. The pc
						// name and both tel fields allow 4 to 20. The mobile name and both robot
						// names allow 4 to 8.
						if (pcNameLength > 20 || pcNameLength < 4)
						{
							return ValidCommon.GetValidCommon(10118031, name);
						}
						else
						{
							return null;
						}
					case "picture_mobile_name":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(1011804, name);
						}
						int mobileNameLength = ValidCommon.GetLength(value);
						if (mobileNameLength > 8 || mobileNameLength < 4)
						{
							return ValidCommon.GetValidCommon(10118041, name);
						}
						else
						{
							return null;
						}
					// The pc URL and the second mobile and pc URLs repeat the mobile URL rules,
					// each with its own error codes.
					case "picture_pc_url":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(1011805, name);
						}
						if (ValidCommon.GetLength(value) > 1024)
						{
							return ValidCommon.GetValidCommon(10118051, name);
						}
						if (!ValidCommon.CheckURLHttpHeader(value))
						{
							return ValidCommon.GetValidCommon(101180511, name);
						}
						if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), value, false))
						{
							return ValidCommon.GetValidCommon(1011805111, name);
						}
						else
						{
							return null;
						}
					case "picture_pc_tel":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(1011806, name);
						}
						int pcTelLength = ValidCommon.GetLength(value);
						if (pcTelLength > 20 || pcTelLength < 4)
						{
							return ValidCommon.GetValidCommon(10118061, name);
						}
						else
						{
							return null;
						}
					case "picture_pc_robotname":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(1011807, name);
						}
						int pcRobotNameLength = ValidCommon.GetLength(value);
						if (pcRobotNameLength > 8 || pcRobotNameLength < 4)
						{
							return ValidCommon.GetValidCommon(10118071, name);
						}
						else
						{
							return null;
						}
					case "picture_mobile_url2":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(1011808, name);
						}
						if (ValidCommon.GetLength(value) > 1024)
						{
							return ValidCommon.GetValidCommon(10118081, name);
						}
						if (!ValidCommon.CheckURLHttpHeader(value))
						{
							return ValidCommon.GetValidCommon(101180811, name);
						}
						if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), value, false))
						{
							return ValidCommon.GetValidCommon(1011808111, name);
						}
						else
						{
							return null;
						}
					case "picture_mobile_tel":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(1011809, name);
						}
						int mobileTelLength = ValidCommon.GetLength(value);
						if (mobileTelLength > 20 || mobileTelLength < 4)
						{
							return ValidCommon.GetValidCommon(10118091, name);
						}
						else
						{
							return null;
						}
					case "picture_mobile_robotname":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(1011810, name);
						}
						int mobileRobotNameLength = ValidCommon.GetLength(value);
						if (mobileRobotNameLength > 8 || mobileRobotNameLength < 4)
						{
							return ValidCommon.GetValidCommon(10118101, name);
						}
						else
						{
							return null;
						}
					case "picture_pc_url2":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(1011811, name);
						}
						if (ValidCommon.GetLength(value) > 1024)
						{
							return ValidCommon.GetValidCommon(10118111, name);
						}
						if (!ValidCommon.CheckURLHttpHeader(value))
						{
							return ValidCommon.GetValidCommon(101181111, name);
						}
						if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), value, false))
						{
							return ValidCommon.GetValidCommon(1011811111, name);
						}
						else
						{
							return null;
						}
					case "picture_data_from":
						// picture_data_from is only required to be non-empty.
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(1011812, name);
						}
						else
						{
							return null;
						}
					default:
						return null;
				}

			}
			catch (Exception ex)
			{
				// Any exception, for example from a null aColumn, is logged and falls through to
				// return null, which ValidColumns reads as no error for that column.
				AppLogger.Logger.Error("校验SEM寻医优质标题图集出现异常", ex);
			}
			return null;
		}

		/// <summary>
		/// 多个字段验证，主要是可以前端在调用自动化，错误提示会消失等问题
		/// </summary>
		/// <param name="aDic"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
		{
			// Every column is validated, not just until the first failure, so the JSON holds one
			// entry per failing column, in the dictionary's enumeration order.
			List<LocalStatusModel> errorList = new List<LocalStatusModel>();
			foreach (KeyValuePair<SqlColumn, object> item in aDic)
			{
				// The SqlColumn key is unwrapped to its Column, so both overloads apply the same
				// rules.
				ValidResult result = ValidColumn(item.Key.Column, item.Value, aAccID);
				if (result != null)
				{
					errorList.Add(new LocalStatusModel { ColumnName = result.ColumnName, ErrorCode = result.ErrorCode });
				}
			}
			// An empty string, not an empty JSON array, signals that all columns passed.
			if (errorList.Count == 0)
			{
				return "";
			}
			return MyJson.SerializeObject(errorList, "");
		}

		/// <summary>
		/// 多个字段验证，主要是可以前端在调用自动化，错误提示会消失等问题
		/// </summary>
		/// <param name="aDic"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ValidColumns(Dictionary<Column, object> aDic, long aAccID)
		{
			List<LocalStatusModel> errorList = new List<LocalStatusModel>();
			foreach (var item in aDic)
			{
				// Same as the SqlColumn overload, but keyed directly by Column.
				ValidResult result = ValidColumn(item.Key, item.Value, aAccID);
				if (result != null)
				{
					errorList.Add(new LocalStatusModel { ColumnName = result.ColumnName, ErrorCode = result.ErrorCode });
				}
			}
			if (errorList.Count == 0)
			{
				return "";
			}
			return MyJson.SerializeObject(errorList, "");
		}
	}
}
