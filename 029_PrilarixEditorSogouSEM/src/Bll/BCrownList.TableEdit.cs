/*
 * Exports, deletes, copies and edits rows of the crown-list editor table, keeping a tag record
 * beside each changed row. Every method runs one select and handles rows one at a time in the
 * ExecuteDataReader callback, calling BTag.Report with a running counter first and returning false
 * when it fails. The row's tag decides its treatment. Most methods queue commands in one list,
 * call BTag.ExequteCommand with a threshold of 10000 after each row, and call it with 0 once the
 * reader ends, which sends whatever is left.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownList
	{
		/// <summary>
		/// Builds one line per selected row of account acc: the account name, empty when acc is not
		/// in accounts, then every column in mCopyColumns, with StringTable entry 19838 after the
		/// name and after each cell. When Title is true a row adds only a line break. Each line
		/// begins with its break, so the result starts with an empty line, and with no rows it is
		/// an empty string.
		/// </summary>
		public static string GetCopyText(DBIndex _Index, List<long> adIDs, long acc, List<QuaveNor.Ellanix.V4.Account.AccItem> accounts, bool Title, Progress aProgress = null)
		{
			var account = accounts.Find(e => MyConvert.ToLong(e.Aid, 0L) == acc);
			var _Builder = new StringBuilder();
			string _AccountName = account == null ? string.Empty : account.AccountName;
			var i = 0;
			GetSelectCommand(WhereFilter.AND(Sem.CrownListEditor.Id == adIDs, Sem.CrownListEditor.GlobalId == acc)).ExecuteDataReader(_Index, item =>
			{
				i++;
				if (!BTag.Report(aProgress, BCrownList.CopyProgressText, ref i, 10000)) return false;
				if (Title)
				{
					_Builder.AppendLine();
					return true;
				}
				_Builder.AppendLine();
				_Builder.Append(_AccountName);
				_Builder.Append(StringTable.Get(19838));
				foreach (SqlColumn column in BCrownList.mCopyColumns)
				{
					_Builder.Append(BCrownList.GetCellString(column, item));
					_Builder.Append(StringTable.Get(19838));
				}
				return true;
			});
			return _Builder.ToString();
		}

		/// <summary>
		/// Deletes the rows in each id group, one join select per group, reading only the columns
		/// in _NeedColumn. With isBatch set, rows tagged Add are physically removed together with
		/// their advanced-style rows and tags. Rows not yet tagged Delete that reach the last
		/// branch are marked deleted and get a new Delete tag record. A failure in one group is
		/// logged, and the next group still runs.
		/// </summary>
		public static void DeleteByIds(DBIndex _Index, List<SqlColumn> _NeedColumn, List<List<long>> idGroups, bool isBatch, Progress aProgress = null)
		{
			idGroups.ForEach(ids =>
			{
				try
				{
					// Cancellation is checked once per group, so a cancel only prevents groups
					// that have not started yet.
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					Command command = BCrownListEditor.GetJoinSelectCommand(_NeedColumn);
					command.WhereBuilder = Sem.CrownListEditor.Id == ids.ToArray();
					// Each group has its own command list, so one group's leftovers are sent
					// before the next group starts.
					var commands = new List<Command>();
					var i = 0;
					command.ExecuteDataReader(_Index, item =>
					{
						i++;
						if (!BTag.Report(aProgress, BCrownList.ProgressText, ref i, 10000)) return false;
						var tagType = (ETagType)MyConvert.ToInt((string)item[Sem.CrownListEditor.Tag], 0);
						if (isBatch && tagType == ETagType.Add)
						{
							// These removal commands are only queued, not flushed. They go out
							// with a later row's threshold flush or with the flush after the
							// reader.
							commands.Add(BCrownListEditor.DeleteCommand(new List<long>() { (long)item[Sem.CrownListEditor.Id] }));
							commands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[Sem.CrownListEditor.Id] }));
							commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.CrownListEditor.Id] }, ELocalMateriayType.CrownList, true, null));
							return true;
						}
						// Rows already marked deleted are left alone, and outside batch mode
						// pending new rows are skipped instead of removed. In batch mode a new row
						// stops after its removal commands.
						if (tagType == ETagType.Delete || !isBatch && tagType == ETagType.Add)
						{
							return true;
						}
						commands.Add(BCrownListEditor.UpdateToDeleteCommand(new List<long>() { (long)item[Sem.CrownListEditor.Id] }));
						commands.Add(Sem.Tag.Insert(BCrownListEditor.GetEditorTagParameter(item, ETagType.Delete)));
						BTag.ExequteCommand(commands, _Index, 10000);
						return true;
					}, 10000, true);
					BTag.ExequteCommand(commands, _Index, 0);
					BTag.Report(aProgress, BCrownList.ProgressText, ref i, 0);
				}
				catch (Exception ex)
				{
					// An exception skips the final flush, so commands this group queued but had
					// not yet sent are dropped with the local list.
					LogHelper.Logger.Error((object)StringTable.Get(20), ex);
				}
			});
		}

		/// <summary>
		/// Retires every row of account acc. Rows tagged Delete stay as they are, rows tagged Add
		/// are physically deleted with their advanced-style rows and tags, and all other rows are
		/// marked deleted with a new Delete tag record. Progress uses a threshold of 100 here. Any
		/// exception ends the whole call after logging and skips the last flush.
		/// </summary>
		public static void DeleteAllCreate(DBIndex _Index, long acc, Progress aProgress = null)
		{
			try
			{
				var commands = new List<Command>();
				var i = 0;
				Sem.CrownListEditor.GetCommand(Sem.CrownListEditor.GlobalId == acc).ExecuteDataReader(_Index, item =>
				{
					i++;
					if (!BTag.Report(aProgress, BCrownList.ProgressText, ref i, 100)) return false;
					var tagType = (ETagType)MyConvert.ToInt((string)item[Sem.CrownListEditor.Tag], 0);
					if (tagType == ETagType.Delete)
					{
						return true;
					}
					if (tagType == ETagType.Add)
					{
						commands.Add(BCrownListEditor.DeleteCommand(new List<long>() { (long)item[Sem.CrownListEditor.Id] }));
						commands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[Sem.CrownListEditor.Id] }));
						commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.CrownListEditor.Id] }, ELocalMateriayType.CrownList, true, null));
					}
					else
					{
						commands.Add(BCrownListEditor.UpdateToDeleteCommand(new List<long>() { (long)item[Sem.CrownListEditor.Id] }));
						commands.Add(Sem.Tag.Insert(BCrownListEditor.GetEditorTagParameter(item, ETagType.Delete)));
					}
					// Commands are sent when the threshold is reached; the call after the reader
					// sends whatever is left.
					BTag.ExequteCommand(commands, _Index, 10000);
					return true;
				});
				BTag.ExequteCommand(commands, _Index, 0);
			}
			catch (Exception ex)
			{
				LogHelper.Logger.Error((object)StringTable.Get(20), ex);
			}
		}

		/// <summary>
		/// Same removal as the overload above, but an exception inside a row stops the reader
		/// instead of being swallowed for the whole call.
		/// </summary>
		public static void DeleteAllCreate(DBIndex _Index, long acc, out List<long> planIds, out List<long> groupIds, Progress aProgress = null)
		{
			var planIdList = new List<long>();
			var groupIdList = new List<long>();
			var commands = new List<Command>();
			var i = 0;
			Sem.CrownListEditor.GetCommand(Sem.CrownListEditor.GlobalId == acc).ExecuteDataReader(_Index, item =>
			{
				try
				{
					i++;
					if (!BTag.Report(aProgress, BCrownList.ProgressText, ref i, 10000)) return false;
					var tagType = (ETagType)MyConvert.ToInt((string)item[Sem.CrownListEditor.Tag], 0);
					if (tagType == ETagType.Delete)
					{
						return true;
					}
					if (tagType == ETagType.Add)
					{
						commands.Add(BCrownListEditor.DeleteCommand(new List<long>() { (long)item[Sem.CrownListEditor.Id] }));
						commands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[Sem.CrownListEditor.Id] }));
						commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.CrownListEditor.Id] }, ELocalMateriayType.CrownList, true, null));
					}
					else
					{
						commands.Add(BCrownListEditor.UpdateToDeleteCommand(new List<long>() { (long)item[Sem.CrownListEditor.Id] }));
						commands.Add(Sem.Tag.Insert(BCrownListEditor.GetEditorTagParameter(item, ETagType.Delete)));
					}
					if (BTag.ExequteCommand(commands, _Index, 10000))
					{
						planIdList = planIdList.Distinct().ToList();
						groupIdList = groupIdList.Distinct().ToList();
					}
					return true;
				}
				catch (Exception ex)
				{
					LogHelper.Logger.Error((object)StringTable.Get(20), ex);
					// Returning false ends the reader, but the flush after it still runs. Commands
					// queued before the failure are therefore sent, including any the failing row
					// queued before throwing.
					return false;
				}
			});
			BTag.ExequteCommand(commands, _Index, 0);
			planIds = planIdList;
			groupIds = groupIdList;
		}

		/// <summary>
		/// Copies crown-list rows of account item.Aid under item.NewGroupId and item.NewCampaignId.
		/// Each copy gets a fresh id from AddMaterialID.GetAddID, an Add tag record carrying the
		/// source row's local and repeat status, and an advanced-style row under the new group and
		/// plan. Nothing happens when item.FindId is 0.
		/// </summary>
		public static void CopyAdd(DBIndex _Index, List<long> adGroupActiveCards, QuaveNor.Ellanix.V4.Account.AccItem item, Progress aProgress = null)
		{
			{
				long aNewGroupId = MyConvert.ToLong(item.NewGroupId, 0L);
				long aNewPlanId = MyConvert.ToLong(item.NewCampaignId, 0L);
				long acc = MyConvert.ToLong(item.Aid, 0L);
				if (item.FindId == 0)
				{
					return;
				}
				Command command;
				// CopyAdSizeInfo picks the source rows. ECopyType.Current limits them to the ids
				// in adGroupActiveCards, and any other value takes every row of the account.
				// Without CopyAdSizeInfo, the ids are used through Sem.CrownListEditor.GetCommand
				// instead of GetSelectCommand.
				if (!string.IsNullOrEmpty(item.CopyAdSizeInfo))
				{
					var idtype = (ECopyType)MyConvert.ToInt(item.CopyAdSizeInfo, 0);
					command = idtype == ECopyType.Current ? GetSelectCommand(WhereFilter.AND(Sem.CrownListEditor.Id == adGroupActiveCards, Sem.CrownListEditor.GlobalId == (long)acc)) : GetSelectCommand(Sem.CrownListEditor.GlobalId == acc);
				}
				else
				{
					command = Sem.CrownListEditor.GetCommand(WhereFilter.AND(Sem.CrownListEditor.Id == adGroupActiveCards, Sem.CrownListEditor.GlobalId == (long)acc));
				}
				var commands = new List<Command>();
				var i = 0;

				command.ExecuteDataReader(_Index, row =>
				{
					i++;
					if (!BTag.Report(aProgress, BCrownList.ProgressText, ref i, 10000)) return false;
					if ((int)row[Sem.CrownListEditor.Tag] == 1)
					{
						return true;
					}
					long aId = Prilarix.Editor.SogouSEM.Common.AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
					commands.Add(Sem.CrownListEditor.Insert(BCrownListEditor.GetEditorInsertParameter(row, aId, "")));
					commands.Add(BTag.InsertTagCommand(aId, aNewGroupId, aNewPlanId, ETagType.Add, ELocalMateriayType.CrownList, (string)row[Sem.CrownListEditor.LocalStatus], (string)row[Sem.CrownListEditor.RepeatStatus]));
					commands.Add(Sem.AdvancedStylesList.Insert(BAdvancedStylesList.GetParameter(aId, aNewGroupId, aNewPlanId)));
					BTag.ExequteCommand(commands, _Index, 10000);
					return true;
				});
				BTag.ExequteCommand(commands, _Index, 0);
			}
		}

		/// <summary>
		/// Writes aValue into aColumn for each row whose id is in adIDs; the select has no account
		/// filter. A row is skipped when both values are non-null and BTag.CheckPara returns true,
		/// and with either value null the row is always written. Each written row gets a rebuilt
		/// local status, a tag record and an editor update that includes _Status.
		/// </summary>
		public static void UpdateValue(DBIndex _Index, List<long> adIDs, Column aColumn, object aValue, long accId, int? _Status, out List<long> GroupIds, out List<long> PlanIds, Progress aProgress = null)
		{
			var _ParentIds = new ConcurrentBag<long>();
			var groupIds = new List<long>();
			var planIds = new List<long>();
			var commands = new List<Command>();
			var _comcount = 0;
			GetSelectCommand(Sem.CrownListEditor.Id == adIDs).ExecuteDataReader(_Index, item =>
			{
				_comcount++;
				if (!BTag.Report(aProgress, BCrownList.ProgressText, ref _comcount, 10000)) return false;
				object olditem = item[aColumn];
				object newitem = aValue;
				if (olditem != null && aValue != null)
				{
					// The column named by StringTable entry 2952 runs the same CheckPara test but
					// also records the row's group id in _ParentIds.
					if (aColumn.Name == StringTable.Get(2952))
					{
						if (BTag.CheckPara(aColumn, aValue, olditem)) return true;
						_ParentIds.Add((long)item[Sem.AdvancedStylesList.GroupId]);
					}
					else if (BTag.CheckPara(aColumn, aValue, olditem))
					{
						return true;
					}
				}
				// The status list comes from the row's LocalStatus JSON. The BuildLocalStatus
				// result is kept only when aColumn is Pause.
				var statusList = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Sem.CrownListEditor.LocalStatus]);
				string localStatus = BCrownList.BuildLocalStatus(null, statusList, aColumn.Name);
				// For any other column, the status is what CrownListValid.ValidModel returns for a
				// model holding the new value. It is serialized, read back as a LocalStatusModel
				// list and serialized again, ignoring nulls.
				if (aColumn.Name != Sem.CrownListEditor.Pause.Name)
				{
					// A null aValue, which the check above allows, is passed on as an empty string.
					localStatus = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownListValid.ValidModel(BCrownList.ToCrownModel(item, aColumn, Convert.ToString(aValue)), accId), "")), "");
				}
				// When NeedTagUpdate is false, the row's current tag is written back unchanged
				// into both the tag record and the update, and no ids are collected.
				bool needUpdate = BCrownList.NeedTagUpdate(_Index, item);
				var tagType = (ETagType)(int)item[Sem.CrownListEditor.Tag];
				if (needUpdate)
				{
					tagType = ETagType.Update;
					groupIds.Add((long)item[Sem.AdvancedStylesList.GroupId]);
					planIds.Add((long)item[Sem.AdvancedStylesList.PlanId]);
				}
				commands.Add(Sem.Tag.Insert(BTag.GetParameter((long)item[Sem.CrownListEditor.Id], (long)item[Sem.AdvancedStylesList.GroupId], (long)item[Sem.AdvancedStylesList.PlanId], tagType, ELocalMateriayType.CrownList, localStatus, (string)item[Sem.CrownListEditor.RepeatStatus])));
				commands.Add(Sem.CrownListEditor.Update(BCrownList.UpdateParameters(aColumn, newitem, (int)tagType, localStatus, _Status), Sem.CrownListEditor.Id == (string)item[Sem.AdvancedStylesList.Id]));
				// The id lists are deduplicated only when a threshold flush returns true, so ids
				// added after the last such flush can repeat in the out lists.
				if (BTag.ExequteCommand(commands, _Index, 10000))
				{
					groupIds = groupIds.Distinct().ToList();
					planIds = planIds.Distinct().ToList();
				}
				return true;
			});
			BTag.ExequteCommand(commands, _Index, 0);
			GroupIds = groupIds;
			PlanIds = planIds;
		}

		/// <summary>
		/// Applies a common word edit to each row of account acc whose id is in adGroupActiveCards;
		/// a false result from UpdateParameterBuilder skips the row. Rows tagged Normal move to
		/// Update and add their plan and group ids to the out lists. Those lists are never
		/// deduplicated, so a group with several edited rows appears several times.
		/// </summary>
		public static void ToUpdate(DBIndex _Index, ExControl.WordCommonEditModel wordCommonEditModel, List<long> adGroupActiveCards, long acc, out List<long> GroupIds, out List<long> PlanIds, Progress aProgress = null)
		{
			var _ParentIds = new ConcurrentBag<long>();
			var planIdList = new List<long>();
			var groupIdList = new List<long>();
			var commands = new List<Command>();
			var i = 0;
			GetSelectCommand(WhereFilter.AND(Sem.CrownListEditor.Id == adGroupActiveCards, Sem.CrownListEditor.GlobalId == acc)).ExecuteDataReader(_Index, item =>
			{
				i++;
				if (!BTag.Report(aProgress, BCrownList.ProgressText, ref i, 10000)) return false;
				ParameterArray parameters = new ParameterArray();
				if (!UpdateParameterBuilder(acc, item, wordCommonEditModel, ref parameters)) return true;
				var planId = (long)item[Sem.AdvancedStylesList.PlanId];
				var groupId = (long)item[Sem.AdvancedStylesList.GroupId];
				_ParentIds.Add(groupId);
				string localStatus = GetLocalStatus((string)item[Sem.CrownListEditor.LocalStatus], parameters);
				if (wordCommonEditModel.NeedBackup)
				{
					// BackupTable is called directly with the database index, so a backed-up row
					// adds nothing to the command list.
					BackupTable(_Index, parameters, (long)item[Sem.CrownListEditor.Id], localStatus, planId, groupId);
				}
				else
				{
					int tagType = (int)item[Sem.CrownListEditor.Tag];
					if ((int)item[Sem.CrownListEditor.Tag] == (int)ETagType.Normal)
					{
						// The Tag parameter is added only for Normal rows, so other rows keep
						// their tag in the update, and the tag record gets that same value.
						parameters.Add(Sem.CrownListEditor.Tag, (int?)ETagType.Update, false);
						tagType = (int)ETagType.Update;
						planIdList.Add(planId);
						groupIdList.Add(groupId);
					}
					commands.Add(BCrownListEditor.UpdateCommand(Sem.CrownListEditor.Id == (string)item[Sem.CrownListEditor.Id], parameters));
					commands.Add(BTag.TagCommand(BCrownListEditor.GetEditorTagParameter((long)item[Sem.CrownListEditor.Id], planId, groupId, (ETagType)tagType, localStatus, 0L)));
				}
				BTag.ExequteCommand(commands, _Index, 10000);
				return true;
			});
			BTag.ExequteCommand(commands, _Index, 0);
			PlanIds = planIdList;
			GroupIds = groupIdList;
		}
		/// <summary>
		/// Replaces OldWord with NewWord in the NewColumn value of each row of account acc whose id
		/// is in adIDs, using the model's regex and evaluator. Rows whose value is null are
		/// skipped, and a value that is not a string makes the cast throw. A row is written even
		/// when the replacement leaves its text unchanged.
		/// </summary>
		public static void ToUpdate(DBIndex _Index, ExControl.WordReplaceEditModel wordReplaceEditModel, List<long> adIDs, long acc, Progress aProgress = null)
		{
			var _Regex = wordReplaceEditModel.GetRegex();
			var _ParentIds = new List<long>();
			var PlanIds = new List<long>();
			var GroupIds = new List<long>();
			var commands = new List<Command>();
			var i = 0;
			GetSelectCommand(WhereFilter.AND(Sem.CrownListEditor.Id == adIDs, Sem.CrownListEditor.GlobalId == acc)).ExecuteDataReader(_Index, item =>
			{
				i++;
				if (!BTag.Report(aProgress, BCrownList.ProgressText, ref i, 10000)) return false;
				object olditem = item[wordReplaceEditModel.NewColumn];
				if (olditem == null) return true;
				object newitem = _Regex.Replace((string)olditem,
				ExControl.WordReplaceEditModel.RegexReplaceMatchEvaluator(wordReplaceEditModel.OldWord, wordReplaceEditModel.NewWord));
				long planId = (long)item[Sem.AdvancedStylesList.PlanId];
				long groupId = (long)item[Sem.AdvancedStylesList.GroupId];
				_ParentIds.Add(groupId);
				string localStatus = BTag.GetLocalStatus((string)item[Sem.CrownListEditor.LocalStatus], wordReplaceEditModel.NewColumn, newitem);
				if (wordReplaceEditModel.NeedBackup)
				{
					// BackupTable receives the old value, not the replaced one, together with the
					// new local status.
					BackupTable(_Index, wordReplaceEditModel.NewColumn, olditem, (long)item[Sem.CrownListEditor.Id], localStatus, planId, groupId);
				}
				else
				{
					int tagType = (int)item[Sem.CrownListEditor.Tag];
					if (tagType == (int)ETagType.Normal)
					{
						tagType = (int)ETagType.Update;
						PlanIds.Add(planId);
						GroupIds.Add(groupId);
					}
					commands.Add(Sem.CrownListEditor.Update(outParameterArray(wordReplaceEditModel.NewColumn, newitem, localStatus, 0, tagType), WhereFilter.AND(Sem.CrownListEditor.Id == (string)item[Sem.AdvancedStylesList.Id])));
					commands.Add(Sem.Tag.Insert(BCrownListEditor.GetEditorTagParameter((long)item[Sem.CrownListEditor.Id], planId, groupId, (ETagType)tagType, localStatus, 0)));
				}
				BTag.ExequteCommand(commands, _Index, 10000);
				return true;
			});
			BTag.ExequteCommand(commands, _Index, 0);
		}

		/// <summary>
		/// Replaces each row whose id is in adIDs with a fresh copy; the select has no account
		/// filter and rows tagged 1 or 3 are skipped. The old row gets an update built from Tag ==
		/// 3 and a Delete tag record. A copy under a new id gets an Add tag record and an
		/// advanced-style row under the same group and plan.
		/// </summary>
		public static void ToUpdate(DBIndex _Index, List<long> adIDs, long acc, out List<long> GroupIds, out List<long> PlanIds, Progress aProgress = null)
		{
			var planIds = new List<long>();
			GroupIds = new List<long>();
			var commands = new List<Command>();
			var i = 0;
			GetSelectCommand(Sem.CrownListEditor.Id == adIDs).ExecuteDataReader(_Index, item =>
			{
				i++;
				if (!BTag.Report(aProgress, BCrownList.ProgressText, ref i, 10000)) return false;
				if ((int)item[Sem.CrownListEditor.Tag] == 1 || (int)item[Sem.CrownListEditor.Tag] == 3)
					return true;
				long aId = Prilarix.Editor.SogouSEM.Common.AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
				commands.Add(BCrownListEditor.UpdateCommand(Sem.CrownListEditor.Id == (string)item[Sem.CrownListEditor.Id], Sem.CrownListEditor.Tag == 3));
				commands.Add(Sem.Tag.Insert(BCrownListEditor.GetEditorTagParameter(item, ETagType.Delete, (long)item[Sem.CrownListEditor.Id])));
				commands.Add(Sem.CrownListEditor.Insert(BCrownListEditor.GetEditorInsertParameter(item, aId, "")));
				commands.Add(BTag.InsertTagCommand(aId, (long)item[Sem.AdvancedStylesList.GroupId], (long)item[Sem.AdvancedStylesList.PlanId], ETagType.Add, ELocalMateriayType.CrownList, (string)item[Sem.CrownListEditor.LocalStatus], (string)item[Sem.CrownListEditor.RepeatStatus]));
				commands.Add(BAdvancedStylesList.InsertCommand(aId, (long)item[Sem.AdvancedStylesList.GroupId], (long)item[Sem.AdvancedStylesList.PlanId]));
				planIds.Add((long)item[Sem.AdvancedStylesList.PlanId]);
				if (BTag.ExequteCommand(commands, _Index, 10000))
				{
					planIds = planIds.Distinct().ToList();
				}
				return true;
			});
			BTag.ExequteCommand(commands, _Index, 0);
			PlanIds = planIds;
		}

		/// <summary>
		/// Removes words from each row of account acc whose id is in adIDs, following the same
		/// steps as the common-edit ToUpdate except that DeleteParameterBuilder builds the
		/// parameters. Rows tagged Normal become Update, and their ids, not deduplicated, go to the
		/// out lists.
		/// </summary>
		public static void ToDeleteWord(DBIndex _Index, ExControl.WordDeleteEditModel wordDeleteEditModel, List<long> adIDs, long acc, out List<long> GroupIds, out List<long> PlanIds, Progress aProgress = null)
		{
			var _ParentIds = new ConcurrentBag<long>();
			var planIdList = new List<long>();
			var groupIdList = new List<long>();
			var commands = new List<Command>();
			var i = 0;
			GetSelectCommand(WhereFilter.AND(Sem.CrownListEditor.Id == adIDs, Sem.CrownListEditor.GlobalId == acc)).ExecuteDataReader(_Index, item =>
			{
				i++;
				if (!BTag.Report(aProgress, BCrownList.ProgressText, ref i, 10000)) return false;
				ParameterArray parameters = new ParameterArray();
				if (!DeleteParameterBuilder(acc, item, wordDeleteEditModel, ref parameters)) return true;
				var planId = (long)item[Sem.AdvancedStylesList.PlanId];
				var groupId = (long)item[Sem.AdvancedStylesList.GroupId];
				_ParentIds.Add(groupId);
				string localStatus = GetLocalStatus((string)item[Sem.CrownListEditor.LocalStatus], parameters);
				if (wordDeleteEditModel.NeedBackup)
				{
					BackupTable(_Index, parameters, (long)item[Sem.CrownListEditor.Id], localStatus, planId, groupId);
				}
				else
				{
					int tagType = (int)item[Sem.CrownListEditor.Tag];
					if ((int)item[Sem.CrownListEditor.Tag] == (int)ETagType.Normal)
					{
						parameters.Add(Sem.CrownListEditor.Tag, (int?)ETagType.Update, false);
						tagType = (int)ETagType.Update;
						planIdList.Add(planId);
						groupIdList.Add(groupId);
					}
					commands.Add(BCrownListEditor.UpdateCommand(Sem.CrownListEditor.Id == (string)item[Sem.CrownListEditor.Id], parameters));
					// The last argument is the row's RepeatStatus read as a long, where the
					// common-edit overload passes 0.
					commands.Add(Sem.Tag.Insert(BCrownListEditor.GetEditorTagParameter((long)item[Sem.CrownListEditor.Id], planId, groupId, (ETagType)tagType, localStatus, (long)item[Sem.CrownListEditor.RepeatStatus])));
				}
				BTag.ExequteCommand(commands, _Index, 10000);
				return true;
			});
			BTag.ExequteCommand(commands, _Index, 0);
			PlanIds = planIdList;
			GroupIds = groupIdList;
		}
	}
}
