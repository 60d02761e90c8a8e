/*
 * Validates the values of ad-creative columns one at a time and reports failures as numeric error
 * codes tied to the column name. ValidColumn picks a rule set by the lower-cased column name and
 * returns the first failing check as a ValidResult, or null when the value passes or the column
 * has no rules. The two ValidColumns overloads run ValidColumn over every dictionary entry with
 * the same account id and gather the failures into a JSON list. An exception inside ValidColumn is
 * logged and treated as a pass.
 */
using System;
using System.Collections.Generic;

using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Valid
{
	#region SEMSeniorSupremeValid
	public class SEMSeniorSupremeValid
	{
		#region public ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
		/// <summary>
		/// Returns the result of the first failed check for this column, so later checks for the
		/// same field never run once one fails; null means valid. The optional account id is only
		/// used by the URL fields, where it goes through MyConvert.ToLong before the domain check.
		/// </summary>
		public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
		{
			try
			{
				string columnName = aColumn.Name;
				// A null value becomes the empty string, so it hits the same required-field check
				// as an empty one instead of throwing on ToString.
				string value = aValue == null ? "" : aValue.ToString();

				// Only the switch key is lower-cased: a case constant containing any upper-case
				// letter can never match, while the error results still carry the column name in
				// its original case.
				switch (columnName.ToLower())
				{
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_C_TITLE: //【创意名称】
						#region 【创意名称】
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015001L, columnName);
							}
							else
							{
								string valueWorking = value;
								// Both wildcard checks see the raw text, before any of it is
								// removed for the length count below.
								ValidResult validResult = ValidCommon.TitleWildValid(valueWorking, columnName);
								if (validResult != null && validResult.IsError == true)
								{
									return validResult;
								}
								ValidResult regionResult = ValidCommon.TitleRegionWildValid(valueWorking, columnName);
								if (regionResult != null && regionResult.IsError)
								{
									return regionResult;
								}
								// The three ValidCommon transforms run in this order on the
								// working copy, and only their output is measured, so the stored
								// value itself is not changed.
								valueWorking = ValidCommon.GetStringExcludeRegion(valueWorking);
								valueWorking = ValidCommon.GetStringExcludeBrackets(valueWorking);
								valueWorking = ValidCommon.GetPunctuationString(valueWorking);
								var len = ValidCommon.GetLength(valueWorking);


								// The allowed range is 16 to 32 inclusive: a measured length of 15
								// or 33 returns 10150011, while 16 and 32 pass.
								if (len > 32 
									|| len < 16)
								{
									return ValidCommon.GetValidCommon(10150011L, columnName);
								}

								return null;
							}
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_C_DESC: //【创意描述】
						#region 【创意描述】
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015002L, columnName);
							}
							else
							{
								string valueWorking = value;
								// Same pipeline as the title, using the description variants of
								// the two wildcard checks.
								ValidResult validResult = ValidCommon.DescWildValid(valueWorking, columnName);
								if (validResult != null && validResult.IsError == true)
								{
									return validResult;
								}
								ValidResult regionResult = ValidCommon.DescRegionWildValid(valueWorking, columnName);
								if (regionResult != null && regionResult.IsError)
								{
									return regionResult;
								}
								valueWorking = ValidCommon.GetStringExcludeRegion(valueWorking);
								valueWorking = ValidCommon.GetStringExcludeBrackets(valueWorking);
								valueWorking = ValidCommon.GetPunctuationString(valueWorking);
								var len = ValidCommon.GetLength(valueWorking);

								// Description bounds are 16 to 136 inclusive; 137 or 15 returns
								// 10150021.
								if (len > 136 
									|| len < 16)
								{
									return ValidCommon.GetValidCommon(10150021L, columnName);
								}

								return null;
							}
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_COMMUNITY_LANDING_URL: //【站外组件落地页URL】
						#region 【站外组件落地页URL】
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(9020009L , columnName);
							}
							else
							{
								// Both sides are compared lower-cased, so the two prefix constants
								// must themselves be lower-case to ever reject anything; a match
								// returns 9020024 before any domain lookup.
								if (value.ToLower().StartsWith(SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_COMMUNITY_LANDING_URL_SHORT_VIDEO_DY)
									|| value.ToLower().StartsWith(SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_COMMUNITY_LANDING_URL_SHORT_VIDEO_KS))
								{
									return ValidCommon.GetValidCommon(9020024L, columnName);
								}
								// This field passes true as the third DomainValid argument, while
								// the jump URL, button and call fields pass false.
								if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), value, true))
								{
									return ValidCommon.GetValidCommon(9020019L, columnName);
								}
								return null;
							}
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_INTELLIGENT_JUMP_URL: //【网页跳转URL】
						#region 【网页跳转URL】
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(9020010L, columnName);
							}
							else
							{
								// The checks run in the order length cap, then HTTP header, then
								// domain, so a value over 1024 reports 9020011 even if its header
								// is also wrong.
								if (ValidCommon.GetLength(value) > 1024)
								{
									return ValidCommon.GetValidCommon(9020011L, columnName);
								}
								if (!ValidCommon.CheckURLHttpHeader(value))
								{
									return ValidCommon.GetValidCommon(9020007L, columnName);
								}
								if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), value, false))
								{
									return ValidCommon.GetValidCommon(9020020L, columnName);
								}
								return null;
							}
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_COMMUNITY_DOWNLOAD_LANDING_URL: //【站外组件下载落地页URL】
						#region 【站外组件下载落地页URL】
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015003L, columnName);
							}
							else
							{
								// Bounds are 4 to 12 inclusive: a length of 3 or 13 returns
								// 10150031, and 4 or 12 passes.
								var len = ValidCommon.GetLength(value);
								if (len > 12 
									|| len < 4)
								{
									return ValidCommon.GetValidCommon(10150031L, columnName);
								}
								return null;
							}
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_SECONDARY_LANDING_PAGE_URL: //【二跳落地页URL】
						#region 【二跳落地页URL】
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015004L, columnName);
							}
							else
							{
								// Same 4 to 12 inclusive range as the download landing URL, with
								// its own codes.
								var len = ValidCommon.GetLength(value);
								if (len > 12 
									|| len < 4)
								{
									return ValidCommon.GetValidCommon(10150041L, columnName);
								}
								return null;
							}
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_PC_URL: //【分享链接URL】
						#region 【分享链接URL】
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015005L, columnName);
							}
							else
							{
								// Same 4 to 12 inclusive range, with its own codes.
								var len = ValidCommon.GetLength(value);
								if (len > 12 
									|| len < 4)
								{
									return ValidCommon.GetValidCommon(10150051L, columnName);
								}
								return null;
							}
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_DOWNLOAD_LANDING_URL: //【下载引导落地页URL】
						#region 【下载引导落地页URL】
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015006L, columnName);
							}
							else
							{
								// Same 4 to 12 inclusive range, with its own codes.
								var len = ValidCommon.GetLength(value);
								if (len > 12 
									|| len < 4)
								{
									return ValidCommon.GetValidCommon(10150061L, columnName);
								}
								return null;
							}
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_DOWNLOAD_BUTTON_TEXT: //【下载按钮文字】
						#region 【下载按钮文字】
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015007L, columnName);
							}
							else
							{
								// Range 4 to 32 inclusive; 33 returns 10150071.
								if (ValidCommon.GetLength(value) > 32 
									|| ValidCommon.GetLength(value) < 4)
								{
									return ValidCommon.GetValidCommon(10150071L, columnName);
								}
								return null;
							}
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_BUTTON_TEXT: //【按钮文字】
						#region 【按钮文字】
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015008L, columnName);
							}
							else
							{
								// Runs the same three checks as the jump URL, in the same order,
								// but reports its own codes.
								if (ValidCommon.GetLength(value) > 1024)
								{
									return ValidCommon.GetValidCommon(10150081L, columnName);
								}
								if (!ValidCommon.CheckURLHttpHeader(value))
								{
									return ValidCommon.GetValidCommon(101500811L, columnName);
								}
								if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), value, false))
								{
									return ValidCommon.GetValidCommon(1015008111L, columnName);
								}
								return null;
							}
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_PC_URL_TEXT: //【分享链接文案】
						#region 【分享链接文案】
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015009L, columnName);
							}
							else
							{
								// Range 4 to 12 inclusive; 13 returns 10150091.
								if (ValidCommon.GetLength(value) > 12 
									|| ValidCommon.GetLength(value) < 4)
								{
									return ValidCommon.GetValidCommon(10150091L, columnName);
								}
								return null;
							}
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_REVISE_OPEN_NAME: //【修改开户名】
						#region 【修改开户名】
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015010L, columnName);
							}
							else
							{
								// Range 4 to 32 inclusive.
								if (ValidCommon.GetLength(value) > 32 
									|| ValidCommon.GetLength(value) < 4)
								{
									return ValidCommon.GetValidCommon(10150101L, columnName);
								}
								return null;
							}
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_CALL_PHONE: //【呼话】
						#region 【呼话】
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015011L, columnName);
							}
							else
							{
								// Same length, header and domain sequence as the jump URL, with
								// its own codes.
								if (ValidCommon.GetLength(value) > 1024)
								{
									return ValidCommon.GetValidCommon(10150111L, columnName);
								}
								if (!ValidCommon.CheckURLHttpHeader(value))
								{
									return ValidCommon.GetValidCommon(101501111L, columnName);
								}
								if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), value, false))
								{
									return ValidCommon.GetValidCommon(1015011111L, columnName);
								}
								return null;
							}
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_CALL_PHONE_TEXT: //【呼话按钮文字】
						#region 【呼话按钮文字】
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015012L, columnName);
							}
							else
							{
								// Narrowest text range in this method: 4 to 8 inclusive, so 9
								// returns 10150121.
								if (ValidCommon.GetLength(value) > 8 
									|| ValidCommon.GetLength(value) < 4)
								{
									return ValidCommon.GetValidCommon(10150121L, columnName);
								}
								return null;
							}
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_POP_URL: //【弹窗卡片URL】
						#region 【弹窗卡片URL】
						{
							// For this field only presence is checked; any non-empty text passes.
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015013L, columnName);
							}
							return null;
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_GROUP_CHAT_QR_CODE_URL: //【企业微信群聊组件二维码URL】
						#region 【企业微信群聊组件二维码URL】
						{
							// Only presence is checked; any non-empty text passes.
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015014L, columnName);
							}
							return null;
						}
					#endregion
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_EXTEND_FIELD_1:
						{
							// The two extension fields are only required to be non-empty, each
							// with its own code.
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015015L, columnName);
							}
							return null;
						}
					case SEMOEMSenior.SHORT_VIDEO_SENIOR_SUPREME_EXTEND_FIELD_2:
						{
							if (ValidCommon.IsNullOrEmpty(value))
							{
								return ValidCommon.GetValidCommon(1015016L, columnName);
							}
							return null;
						}
					// A column not listed above falls through to the final return null and is
					// treated as valid.
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				// After logging, control reaches the return below, so a check that throws counts
				// as a pass rather than an error.
				AppLogger.Logger.Error("ValidColumn", ex);
			}
			return null;
		}
		#endregion
		#region public string ValidColumns(Dictionary<SqlColumn, object> aDic)
		/// <summary>
		/// Overload for SqlColumn keys; it validates the Column each key wraps and otherwise
		/// matches the Column-keyed version.
		/// </summary>
		public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
		{
			// Collects one entry per failing column; passing columns add nothing, so the list
			// order follows the dictionary enumeration.
			List<LocalStatusModel> retList = new List<LocalStatusModel>();
			foreach (var item in aDic)
			{
				var validResult = ValidColumn(item.Key.Column, item.Value, aAccID);
				if (validResult != null)
				{
					retList.Add(new LocalStatusModel
					{
						ColumnName = validResult.ColumnName,
						ErrorCode = validResult.ErrorCode
					});
				}
			}
			// Callers get an empty string, not an empty JSON array, when every column passes.
			if (retList.Count == 0)
			{
				return "";
			}
			return MyJson.SerializeObject(retList);
		}
		#endregion

		#region public string ValidColumns(Dictionary<Column, object> aDic)
		/// <summary>
		/// Overload for Column keys; each key is passed straight to ValidColumn with the same
		/// account id.
		/// </summary>
		public static string ValidColumns(Dictionary<Column, object> aDic, long aAccID)
		{
			List<LocalStatusModel> retList = new List<LocalStatusModel>();
			foreach (var item in aDic)
			{
				var validResult = ValidColumn(item.Key, item.Value, aAccID);
				if (validResult != null)
				{
					retList.Add(new LocalStatusModel
					{
						ColumnName = validResult.ColumnName,
						ErrorCode = validResult.ErrorCode
					});
				}
			}
			// An empty string means no failures; otherwise the result is the serialized list of
			// column name and error code pairs.
			if (retList.Count == 0)
			{
				return "";
			}
			return MyJson.SerializeObject(retList);
		}
		#endregion
	}
	#endregion
}
