/*
 * Copies crown common key editor rows between accounts and groups, and also rebuilds tag changes
 * and error-status JSON for those rows. Each copy gets a new material ID and three queued
 * commands: an editor insert, an advanced-styles link insert and a tag insert. These are written
 * to the target account's table index through BTag.ExequteCommand, called with 10000 while rows
 * are read and with 0 once reading ends. The transfer methods check Progress.IsCancel before and
 * during the read. They log and swallow exceptions, so a failure ends the copy early without
 * reaching the caller.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.SogouSEM.Bll
{
	public partial class BCrownCommonKey
	{
		/// <summary>
		/// Copies the single source row in reader once for each target group. targetGroups maps a
		/// plan ID to its group IDs, since each key is passed as the plan and each list item as the
		/// group. Null or empty lists are skipped, so {7:[1,2]} yields two copies and six commands,
		/// while {7:[]} yields none. sourceAccount selects the table index used for the image
		/// lookup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void TransferProperty(long aTargetAcc, DataReaderItem reader, Dictionary<long, List<long>> targetGroups, string typeFlag = "", long sourceAccount = 0L)
		{
			try
			{
				DBIndex num = DBKeyHelper.GetTableIndex(aTargetAcc);
				foreach (long key in targetGroups.Keys)
				{
					List<Command> list = new List<Command>();
					if (targetGroups[key] != null && targetGroups[key].Count != 0)
					{
						foreach (long item in targetGroups[key])
						{
							// A new ID is drawn for every target group, so copies of one row never
							// share an ID; this call passes ELocalMateriayType.Idea, unlike
							// TransferPropertyOne.
							long addID = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
							string text = reader[Sem.CrownCommonKeyEditor.PicOnlineUrl].ToString();
							// Online URLs with these prefixes are looked up in the source
							// account's image table so the copy carries the local file path
							// instead of the online URL; a URL with no matching row keeps its
							// online address.
							if (text.StartsWith("jy_image/") || text.StartsWith("api_image/"))
							{
								Command command = Sem.ImageInfoList.Select(Sem.ImageInfoList.LocalPath);
								command.WhereBuilder = Sem.ImageInfoList.OnLineUrl == text;
								text = command.ExecuteScalar(DBKeyHelper.GetTableIndex(sourceAccount))?.ToString() ?? text;
							}
							list.Add(Sem.CrownCommonKeyEditor.Insert(BCrownCommonKeyEditor.GetEditorInsertParameter(reader, addID, typeFlag, text)));
							list.Add(BAdvancedStylesList.InsertCommand(addID, item, key));
							// The repeat status is cast straight to string, so a non-string column
							// value throws here and is only logged by the catch below.
							list.Add(BTag.InsertTagCommand(addID, item, key, ETagType.Add, ELocalMateriayType.CrownCommonKey, typeFlag, (string)reader[Sem.CrownCommonKeyEditor.RepeatStatus]));
							// Called with 10000 after each group's commands are queued; the call
							// with 0 after the loop is made once per plan key.
							BTag.ExequteCommand(list, num, 10000);
						}
						BTag.ExequteCommand(list, num, 0);
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("TransferProperty failed", ex);
			}
		}

		/// <summary>
		/// For each source account in sourceGroups (account ID to editor IDs), reads those editor
		/// rows with all columns from that account's index and passes each row to TransferProperty
		/// along with the account. If targetGroups is empty, Keys.First() throws and the exception
		/// is logged, so nothing is copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void TransferProperty2(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetGroups, Dictionary<long, List<long>> sourceGroups)
		{
			try
			{
				if (_Progress != null && _Progress.IsCancel)
				{
					return;
				}
				DBKeyHelper.GetTableIndex(aTargetAcc);
				Command joinSelectCommand = BCrownCommonKeyEditor.GetJoinSelectCommand(mAllColumns);
				foreach (long sourceAccount in sourceGroups.Keys)
				{
					if (_Progress != null && _Progress.IsCancel)
					{
						break;
					}
					DBIndex _SourceIndex = DBKeyHelper.GetTableIndex(sourceAccount);
					// The same command object is reused for every account, so this assignment
					// replaces the previous account's ID filter rather than adding to it.
					joinSelectCommand.WhereBuilder = Sem.CrownCommonKeyEditor.Id == sourceGroups[sourceAccount].ToArray();
					List<Command> commands = new List<Command>();
					int i = 0;
					joinSelectCommand.ExecuteDataReader(_SourceIndex, delegate(DataReaderItem reader)
					{
						// Returning false stops the read for this account; the outer loop then
						// also breaks if the stop was caused by cancellation.
						if ((_Progress != null && _Progress.IsCancel) || targetGroups[targetGroups.Keys.First()].Count == 0)
						{
							return false;
						}
						TransferProperty(aTargetAcc, reader, targetGroups, "", sourceAccount);
						BTag.Report(_Progress, lxLw98n98V, ref i, 0);
						return true;
					}, 10000, true);
					BTag.ExequteCommand(commands, _SourceIndex, 0);
					BTag.Report(_Progress, lxLw98n98V, ref i, 0);
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("TransferProperty2 failed", ex);
			}
		}

		/// <summary>
		/// Reads every editor row linked to groupId in the target account and turns its stored Tag
		/// value into a direct tag change queued on the shared list, which is written once at the
		/// end. There is no try/catch here, so read or cast errors reach the caller. The Tag column
		/// must hold an int for the cast to ETagType.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateCounters(long aTargetAcc, long groupId, Progress _Progress)
		{
			DBIndex _Index = DBKeyHelper.GetTableIndex(aTargetAcc);
			Command joinSelectCommand = BCrownCommonKeyEditor.GetJoinSelectCommand(new List<SqlColumn>
			{
				Sem.AdvancedStylesList.GroupId,
				Sem.AdvancedStylesList.PlanId,
				Sem.CrownCommonKeyEditor.Id,
				Sem.CrownCommonKeyEditor.Tag
			});
			joinSelectCommand.WhereBuilder = Sem.AdvancedStylesList.GroupId == (Value)groupId;
			List<Command> commands = new List<Command>();
			int i = 0;
			joinSelectCommand.ExecuteDataReader(_Index, delegate(DataReaderItem reader)
			{
				int num = (int)reader[Sem.CrownCommonKeyEditor.Tag];
				new BTag
				{
					ItemId = (long)reader[Sem.CrownCommonKeyEditor.Id],
					ItemType = ELocalMateriayType.CrownCommonKey,
					TagType = (ETagType)num,
					IsDirectChange = true
				}.ExecuteTagChange(commands);
				BTag.Report(_Progress, XkNwJ525Uu, ref i, 0);
				return true;
			}, 10000, true);
			BTag.ExequteCommand(commands, _Index, 0);
			BTag.Report(_Progress, XkNwJ525Uu, ref i, 0);
		}

		/// <summary>
		/// Copies every editor row in the source group into newGroupId and newPlanId of the target
		/// account. Rows are read from the source index and written to the target index. Unlike
		/// TransferPropertyLocal, the online image URL is copied as is, and the tag is inserted
		/// with the flag "20".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TransferPropertyOne(Progress _Progress, long aSourceAccount, long sourceGroupId, long aTargetAcc, long newPlanId, long newGroupId)
		{
			try
			{
				if (_Progress != null && _Progress.IsCancel)
				{
					return;
				}
				DBIndex _Index = DBKeyHelper.GetTableIndex(aSourceAccount);
				DBIndex _TargetIndex = DBKeyHelper.GetTableIndex(aTargetAcc);
				Command command = Sem.AdvancedStylesList.Select(mAllColumns.ToArray());
				// The join starts from AdvancedStylesList, so only editor rows that have a link
				// row in the source group are read.
				command.InnerJoin(Sem.CrownCommonKeyEditor, new ColumnPair(Sem.AdvancedStylesList.Id, Sem.CrownCommonKeyEditor.Id));
				command.WhereBuilder = Sem.AdvancedStylesList.GroupId == (Value)sourceGroupId;
				List<Command> commands = new List<Command>();
				int i = 0;
				command.ExecuteDataReader(_Index, delegate(DataReaderItem reader)
				{
					if (_Progress != null && _Progress.IsCancel)
					{
						return false;
					}
					long addID2 = AddMaterialID.GetAddID(aTargetAcc);
					commands.Add(Sem.CrownCommonKeyEditor.Insert(BCrownCommonKeyEditor.GetEditorInsertParameter(reader, addID2)));
					commands.Add(BAdvancedStylesList.InsertCommand(addID2, newGroupId, newPlanId));
					commands.Add(BTag.InsertTagCommand(addID2, newGroupId, newPlanId, ETagType.Add, ELocalMateriayType.CrownCommonKey, "20"));
					BTag.ExequteCommand(commands, _TargetIndex, 10000);
					BTag.Report(_Progress, XkNwJ525Uu, ref i, 0);
					return true;
				}, 10000, true);
				BTag.ExequteCommand(commands, _TargetIndex, 0);
				BTag.Report(_Progress, XkNwJ525Uu, ref i, 0);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("Transfer crown common key failed", ex);
			}
		}

		/// <summary>
		/// Does the same group-to-group copy as TransferPropertyOne, but first resolves jy_image/
		/// and api_image/ URLs to their local path in the source account, and tags each copy with
		/// the flag "22".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TransferPropertyLocal(Progress _Progress, long sourceAccount, long sourcePlanId, long sourceGroupId, long aTargetAcc, long newPlanId, long newGroupId)
		{
			try
			{
				if (_Progress != null && _Progress.IsCancel)
				{
					return;
				}
				DBIndex _SourceIndex = DBKeyHelper.GetTableIndex(sourceAccount);
				DBIndex _TargetIndex = DBKeyHelper.GetTableIndex(aTargetAcc);
				Command command = Sem.AdvancedStylesList.Select(mAllColumns.ToArray());
				command.InnerJoin(Sem.CrownCommonKeyEditor, new ColumnPair(Sem.AdvancedStylesList.Id, Sem.CrownCommonKeyEditor.Id));
				command.WhereBuilder = Sem.AdvancedStylesList.GroupId == (Value)sourceGroupId;
				List<Command> _sourcecommands = new List<Command>();
				List<Command> _targetcommands = new List<Command>();
				int i = 0;
				command.ExecuteDataReader(_SourceIndex, delegate(DataReaderItem reader)
				{
					if (_Progress != null && _Progress.IsCancel)
					{
						return false;
					}
					long addID2 = AddMaterialID.GetAddID(aTargetAcc);
					string value = reader[Sem.CrownCommonKeyEditor.PicOnlineUrl].ToString();
					// As in the cross-account copy, the image path here is resolved from the
					// source account's image table.
					if (value.StartsWith("jy_image/") || value.StartsWith("api_image/"))
					{
						Command command2 = Sem.ImageInfoList.Select(Sem.ImageInfoList.LocalPath);
						command2.WhereBuilder = Sem.ImageInfoList.OnLineUrl == value;
						value = command2.ExecuteScalar(_SourceIndex)?.ToString() ?? value;
					}
					_targetcommands.Add(Sem.CrownCommonKeyEditor.Insert(BCrownCommonKeyEditor.GetEditorInsertParameter(reader, addID2, value)));
					_targetcommands.Add(BAdvancedStylesList.InsertCommand(addID2, newGroupId, newPlanId));
					_targetcommands.Add(BTag.InsertTagCommand(addID2, newGroupId, newPlanId, ETagType.Add, ELocalMateriayType.CrownCommonKey, "22"));
					BTag.ExequteCommand(_targetcommands, _TargetIndex, 10000);
					BTag.Report(_Progress, QiewKj9HQQ, ref i, 0);
					return true;
				}, 10000, true);
				BTag.ExequteCommand(_sourcecommands, _SourceIndex, 0);
				// This runs after a cancelled read as well, so the copies queued before the cancel
				// are still written to the target.
				BTag.ExequteCommand(_targetcommands, _TargetIndex, 0);
				BTag.Report(_Progress, QiewKj9HQQ, ref i, 0);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("Transfer crown common key failed", ex);
			}
		}

		/// <summary>
		/// Returns true only for a row whose Tag column is 0. The column must hold an int, or the
		/// cast throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool EditorStatusQuery(DBIndex index, DataReaderItem reader)
		{
			if ((int)reader[Sem.CrownCommonKeyEditor.Tag] == 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Replaces the status entry for ValidColumn and returns the list as JSON. Any existing
		/// entries for that column are removed, and a new one is added only when validResult is
		/// non-null. The caller's list is changed in place. Example: [{A,1},{B,2}] with a null
		/// result for column A becomes [{B,2}]. An empty or null list gives "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string MakeErrorJson(ValidResult validResult, List<LocalStatusModel> statusList, string ValidColumn)
		{
			if (validResult != null)
			{
				if (statusList == null)
				{
					statusList = new List<LocalStatusModel>();
				}
				else
				{
					statusList.RemoveAll((LocalStatusModel x) => x.ColumnName == ValidColumn);
				}
				statusList.Add(new LocalStatusModel
				{
					ColumnName = ValidColumn,
					ErrorCode = validResult.ErrorCode
				});
			}
			else if (statusList != null)
			{
				statusList.RemoveAll((LocalStatusModel x) => x.ColumnName == ValidColumn);
			}
			if (statusList == null || statusList.Count == 0)
			{
				return "";
			}
			return MyJson.SerializeObject(statusList);
		}

		/// <summary>
		/// Builds one status entry per non-null result, keeping each result's own column name. A
		/// null list, or a list holding only nulls, gives string.Empty instead of "[]".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string MakeErrorJson(List<ValidResult> validResults)
		{
			List<LocalStatusModel> list = new List<LocalStatusModel>();
			if (validResults == null)
			{
				return string.Empty;
			}
			foreach (ValidResult validResult in validResults)
			{
				if (validResult != null)
				{
					list.Add(new LocalStatusModel
					{
						ColumnName = validResult.ColumnName,
						ErrorCode = validResult.ErrorCode
					});
				}
			}
			if (list == null || list.Count == 0)
			{
				return string.Empty;
			}
			return MyJson.SerializeObject(list);
		}

		/// <summary>
		/// All joins are inner, so a row is returned only when its link row, group, group editor,
		/// plan and plan editor rows all exist. The filter on group ID and exselect is built by
		/// BTag.GetExWhere.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Command GetSelectWordCommand(List<SqlColumn> cols, long groupId, GetExSelectedModel exselect = null)
		{
			Command command = Sem.CrownCommonKeyEditor.Select(cols.ToArray());
			command.InnerJoin(Sem.AdvancedStylesList, new ColumnPair(Sem.CrownCommonKeyEditor.Id, Sem.AdvancedStylesList.Id));
			command.InnerJoin(Sem.GroupList, new ColumnPair(Sem.AdvancedStylesList.GroupId, Sem.GroupList.GroupId));
			command.InnerJoin(Sem.GroupEditor, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));
			command.InnerJoin(Sem.PlanList, new ColumnPair(Sem.AdvancedStylesList.PlanId, Sem.PlanList.PlanId));
			command.InnerJoin(Sem.PlanEditor, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
			command.WhereBuilder = BTag.GetExWhere(groupId, Sem.CrownCommonKeyEditor.Id, exselect);
			return command;
		}
	}
}
