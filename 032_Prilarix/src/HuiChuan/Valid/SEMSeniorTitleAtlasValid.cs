/*
 * Checks the fields of a title-atlas record the same way as the service-book checks. ValidColumn
 * chooses rules by lower-cased column name and returns the first failing check's error result or
 * null. The ValidColumns overloads gather every error into one JSON string. Title and description
 * use the same wildcard, region, stripping and length checks. picture_url and picture_mobile_url
 * reuse the same URL rules and error codes. The remaining fields are held to shorter lengths or to
 * presence only, with this class's own codes.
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
	/// SEM寻医优质标题图集校验
	/// </summary>
	public class SEMSeniorTitleAtlasValid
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
				// A null value becomes an empty string, so it fails each field's emptiness check
				// rather than throwing.
				string value = aValue == null ? "" : aValue.ToString();
				// The match is case-insensitive, and columns not listed pass with no checks.
				switch (name.ToLower())
				{
					case "picture_title":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(919429, name);
						}
						string title = value;
						// Wildcard and region checks run on the unstripped title and stop
						// validation only when their result is flagged IsError.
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
						// Bounds apply after region, bracket and punctuation removal: a stripped
						// length of 15 returns 9194291, while 16 through 32 pass.
						int titleValue = ValidCommon.GetLength(title);
						if (titleValue > 32 || titleValue < 16)
						{
							return ValidCommon.GetValidCommon(9194291, name);
						}
						else
						{
							return null;
						}
					case "picture_desc":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(919430, name);
						}
						string desc = value;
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
						// Descriptions allow a stripped length of 16 to 136.
						if (descValue > 136 || descValue < 16)
						{
							return ValidCommon.GetValidCommon(9194301, name);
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
						// picture_url must not carry an http: or https: scheme, compared
						// case-insensitively.
						if (value.ToLower().StartsWith("http:") || value.ToLower().StartsWith("https:"))
						{
							return ValidCommon.GetValidCommon(9020024, name);
						}
						// A null account id goes to MyConvert.ToLong with 0 as the fallback. The
						// true flag differs from the false flag used for picture_mobile_url.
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
						// The mobile URL checks run in order: a cap of 1024, the header check,
						// then the account's domain check.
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
					case "picture_pc_url":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(919431, name);
						}
						// picture_pc_url here is checked only for presence and a length of 4 to
						// 12, with no header or domain check, so a 13-character value returns
						// 9194311.
						int pcValue = ValidCommon.GetLength(value);
						if (pcValue > 12 || pcValue < 4)
						{
							return ValidCommon.GetValidCommon(9194311, name);
						}
						else
						{
							return null;
						}
					case "picture_mobile_tel":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(919432, name);
						}
						int mobileTelValue = ValidCommon.GetLength(value);
						// Both tel fields use the same 4 to 12 bounds as picture_pc_url, each with
						// its own codes.
						if (mobileTelValue > 12 || mobileTelValue < 4)
						{
							return ValidCommon.GetValidCommon(9194321, name);
						}
						else
						{
							return null;
						}
					case "picture_pc_tel":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(919433, name);
						}
						int pcTelValue = ValidCommon.GetLength(value);
						if (pcTelValue > 12 || pcTelValue < 4)
						{
							return ValidCommon.GetValidCommon(9194331, name);
						}
						else
						{
							return null;
						}
					case "picture_pc_robotname":
						// Robot names and picture_data_from only need to be non-empty.
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(919434, name);
						}
						else
						{
							return null;
						}
					case "picture_mobile_robotname":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(919435, name);
						}
						else
						{
							return null;
						}
					case "picture_data_from":
						if (ValidCommon.IsNullOrEmpty(value))
						{
							return ValidCommon.GetValidCommon(919436, name);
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
				// An exception is logged and the method returns null, which the ValidColumns
				// overloads count as a pass.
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
			// All columns are checked, so each failing column adds one entry.
			List<LocalStatusModel> errorList = new List<LocalStatusModel>();
			foreach (KeyValuePair<SqlColumn, object> item in aDic)
			{
				// The SqlColumn key is unwrapped to its Column before validation.
				ValidResult result = ValidColumn(item.Key.Column, item.Value, aAccID);
				if (result != null)
				{
					errorList.Add(new LocalStatusModel { ColumnName = result.ColumnName, ErrorCode = result.ErrorCode });
				}
			}
			// An empty string, not an empty JSON array, means no column failed.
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
