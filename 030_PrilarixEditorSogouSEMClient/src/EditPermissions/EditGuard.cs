/*
 * Decides whether a plan, group or keyword edit may go ahead, and writes a progress log row for
 * each refusal. Each CanEdit method first checks the caller's error flag. It then asks
 * DataStatementManager whether the platform, account and item id are writable. On either refusal
 * it builds a result through PermissionHelper, with code -6 or -2, and passes the single item to
 * the matching Log method. The three Log methods share one shape: for each item and each result
 * entry, they turn the code into a message and append a five-column row to a new Progress log.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Editor.SogouSEM.Helper;
using QuaveNor;
using QuaveNor.SEM.Model;
using QuaveNor.Ellanix;
using Logging;
using System;
using System.Collections.Generic;
using Helper = Prilarix.Editor.SogouSEM.Helper;
using Model = Prilarix.Editor.SogouSEM.Model;

namespace EditPermissions
{
	internal class EditGuard
	{
		/// <summary>
		/// Returns true only when hasError is false and the write check passes. The error flag is
		/// tested first, so a flagged item is logged with -6 and never reaches CanWrite. PlanId and
		/// PlatId are read with .Value, so both must be set.
		/// </summary>
		internal static bool CanEditPlan(PlanEdit item, bool hasError)
		{
			if (hasError)
			{
				Model.Result result = PermissionHelper.GetResult(item.PlanId.Value, -6);
				EditGuard.LogPlanFailures(new List<PlanEdit>
				{
					item
				}, result);
				return false;
			}
			// PlatId is cast to EPlatform and wrapped as a nullable to match CanWrite. A false
			// answer is recorded as code -2.
			if (!DataStatementManager.CanWrite(new EPlatform?((EPlatform)item.PlatId.Value), item.AccountId, item.PlanId))
			{
				Model.Result result2 = PermissionHelper.GetResult(item.PlanId.Value, -2);
				EditGuard.LogPlanFailures(new List<PlanEdit>
				{
					item
				}, result2);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes one row for each pair of item and result entry, so two items and a result with
		/// three entries give six rows.
		/// </summary>
		internal static void LogPlanFailures(List<PlanEdit> list, Model.Result result)
		{
			Progress progress = new Progress();
			try
			{
				foreach (PlanEdit planEdit in list)
				{
					foreach (Model.Result.Data data in result.data)
					{
						// Codes -6, -2, -3, -4 and -5 map to fixed resource messages. Any other
						// code is looked up for the item's platform through ErrorManager, with an
						// empty string as the default.
						string s = (data.code == -6L) ? Helper.Resource.EChinese0084 : ((data.code == -2L) ? Helper.Resource.EChinese0070 : ((data.code == -3L) ? Helper.Resource.EChinese0094 : ((data.code == -4L) ? Helper.Resource.FormWindow0009 : ((data.code == -5L) ? Helper.Resource.EChinese0410 : ErrorManager.GetErrorMessage((EPlatform)planEdit.PlatId.Value, data.code, "")))));
						// The row columns are, in order: platform binder data, account id, plan
						// id, numeric code and message.
						progress.WriteLog(new string[]
						{
							((EPlatform)planEdit.PlatId.Value).GetAttachBinderData(),
							planEdit.AccountId.ToString(),
							planEdit.PlanId.ToString(),
							data.code.ToString(),
							s
						});
					}
				}
			}
			catch (Exception innerException)
			{
				// Any failure while building or writing rows is logged to LogHub and swallowed, so
				// callers of the CanEdit methods still receive their false result.
				LogHub.Logger.Error(Helper.Resource.EChinese0147, innerException);
			}
		}

		/// <summary>
		/// Runs the same two checks as CanEditPlan, keyed on GroupId for both the write check and
		/// the result.
		/// </summary>
		internal static bool CanEditGroup(GroupEdit item, bool hasError)
		{
			if (hasError)
			{
				Model.Result result = PermissionHelper.GetResult(item.GroupId.Value, -6);
				EditGuard.LogGroupFailures(new List<GroupEdit>
				{
					item
				}, result);
				return false;
			}
			if (!DataStatementManager.CanWrite(new EPlatform?((EPlatform)item.PlatId.Value), item.AccountId, item.GroupId))
			{
				Model.Result result2 = PermissionHelper.GetResult(item.GroupId.Value, -2);
				EditGuard.LogGroupFailures(new List<GroupEdit>
				{
					item
				}, result2);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Uses the same code mapping and row shape as LogPlanFailures, with the group's PlanId
		/// filling the third column.
		/// </summary>
		internal static void LogGroupFailures(List<GroupEdit> list, Model.Result result)
		{
			Progress progress = new Progress();
			try
			{
				foreach (GroupEdit groupEdit in list)
				{
					foreach (Model.Result.Data data in result.data)
					{
						string s = (data.code == -6L) ? Helper.Resource.EChinese0084 : ((data.code == -2L) ? Helper.Resource.EChinese0070 : ((data.code == -3L) ? Helper.Resource.EChinese0094 : ((data.code == -4L) ? Helper.Resource.FormWindow0009 : ((data.code == -5L) ? Helper.Resource.EChinese0410 : ErrorManager.GetErrorMessage((EPlatform)groupEdit.PlatId.Value, data.code, "")))));
						progress.WriteLog(new string[]
						{
							((EPlatform)groupEdit.PlatId.Value).GetAttachBinderData(),
							groupEdit.AccountId.ToString(),
							groupEdit.PlanId.ToString(),
							data.code.ToString(),
							s
						});
					}
				}
			}
			catch (Exception innerException)
			{
				LogHub.Logger.Error(Helper.Resource.EChinese0231, innerException);
			}
		}

		/// <summary>
		/// Runs the same two checks, keyed on KeywordId.
		/// </summary>
		internal static bool CanEditKeyword(KeywordEdit item, bool hasError)
		{
			if (hasError)
			{
				Model.Result result = PermissionHelper.GetResult(item.KeywordId.Value, -6);
				EditGuard.LogKeywordFailures(new List<KeywordEdit>
				{
					item
				}, result);
				return false;
			}
			if (!DataStatementManager.CanWrite(new EPlatform?((EPlatform)item.PlatId.Value), item.AccountId, item.KeywordId))
			{
				Model.Result result2 = PermissionHelper.GetResult(item.KeywordId.Value, -2);
				EditGuard.LogKeywordFailures(new List<KeywordEdit>
				{
					item
				}, result2);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Uses the same row shape, with the keyword's PlanId filling the third column.
		/// </summary>
		internal static void LogKeywordFailures(List<KeywordEdit> list, Model.Result result)
		{
			Progress progress = new Progress();
			try
			{
				foreach (KeywordEdit keywordEdit in list)
				{
					foreach (Model.Result.Data data in result.data)
					{
						string s = (data.code == -6L) ? Helper.Resource.EChinese0084 : ((data.code == -2L) ? Helper.Resource.EChinese0070 : ((data.code == -3L) ? Helper.Resource.EChinese0094 : ((data.code == -4L) ? Helper.Resource.FormWindow0009 : ((data.code == -5L) ? Helper.Resource.EChinese0410 : ErrorManager.GetErrorMessage((EPlatform)keywordEdit.PlatId.Value, data.code, "")))));
						progress.WriteLog(new string[]
						{
							((EPlatform)keywordEdit.PlatId.Value).GetAttachBinderData(),
							keywordEdit.AccountId.ToString(),
							keywordEdit.PlanId.ToString(),
							data.code.ToString(),
							s
						});
					}
				}
			}
			catch (Exception innerException)
			{
				LogHub.Logger.Error(Helper.Resource.EChinese0231, innerException);
			}
		}

		internal delegate string TextFormatter(params object[] objs);
	}
}
