/*
 * These worker objects each take a batch of idea ids and act on the senior Android detail editor
 * tables. Shared settings such as progress, database index, columns, account and target column are
 * set as public fields before the worker method runs. DeleteState reverts or removes edited ideas,
 * IdeaCopyWorker copies rows into new idea materials and then deletes the originals, and
 * IdeaUpdateWorker writes one column value into the matching rows. The worker methods check the
 * progress cancel flag between steps and return early, so their counters can reflect partial work.
 * FilterCache supplies predicates that are cached in static delegate fields on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using SemAndroidDetailSync;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BSEMSeniorAndroidDetail
	{
		[Serializable]
		private sealed class FilterCache
		{
			/// <summary>
			/// Single shared instance whose methods back the static delegate fields below; those
			/// fields stay null until code such as the LibTypeFilter lookup assigns them with ??
			/// and reuses them afterwards.
			/// </summary>
			public static readonly FilterCache DefaultInstance = new FilterCache();

			public static Predicate<Parameter> FindIdPredicate;

			public static Predicate<Parameter> ParameterNamePredicateAlt;

			public static Func<MaterialLibRelationVo, bool> LibTypeFilter;

			public static Func<MaterialLibRelationVo, bool> LibTypeFilterAlt;

			public static Func<Parameter, bool> ParameterNameFilter;

			internal bool IsIdeaIdColumn(Parameter parameter)
			{
				// Uses string ==, so the column name must match the looked-up resource text
				// exactly, ordinal and case-sensitive.
				return parameter.Column.Name == StringResources.StringLookup.GetMessage(32088);
			}

			internal bool IsIdeaIdColumnAlt(Parameter parameter)
			{
				return parameter.Column.Name == StringResources.StringLookup.GetMessage(32088);
			}

			internal bool IsLibTypeTwo(MaterialLibRelationVo relation)
			{
				// True only for LibType exactly 2; the update worker keeps a row only if at least
				// one of its relations passes this.
				return relation.LibType == 2;
			}

			internal bool IsLibTypeTwoAlt(MaterialLibRelationVo relation)
			{
				return relation.LibType == 2;
			}

			internal bool IsLocalStatusColumn(Parameter parameter)
			{
				return parameter.Column.Name.Equals(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus.Name);
			}
		}

		private sealed class AccountFilter
		{
			public long AccountId;

			/// <summary>
			/// AccountId must be set before this is used as a predicate; with the default 0 it
			/// matches only items whose Aid is 0.
			/// </summary>
			internal bool MatchesAccount(AccItem item)
			{
				return item.Aid == AccountId;
			}
		}

		private sealed class DeleteState
		{
			public Progress aProgress;

			public int _Count;

			public List<SqlColumn> _NeedColumn;

			public DBIndex _Index;

			/// <summary>
			/// Reads each id's row and sorts it by editor tag. Delete-tagged rows are only counted.
			/// Add-tagged rows are physically deleted, along with their idea-list and tag records.
			/// Any other tag has its editor tag updated and gets a Delete tag record inserted.
			/// Exceptions are logged and not rethrown, so the caller sees only _Count.
			/// </summary>
			internal void SyncIdeaTags(List<long> ids)
			{
				try
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					Command command = SemAndroidDetailQueries.SelectIdeasJoined(_NeedColumn);
					command.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId == ids.ToArray();
					List<long> addedIds = new List<long>();
					List<long> editedIds = new List<long>();
					List<Parameters> tagParameters = new List<Parameters>();
					foreach (DataReaderItem item in command.ExecuteDataReader(_Index).Read())
					{
						if (aProgress != null && aProgress.IsCancel)
						{
							return;
						}
						BCommandHelper.ReportProgress(aProgress, 1, DefaultTitle);
						// The tag column is read as text and converted to ETagType, with 0 passed
						// as the conversion default.
						ETagType tag = (ETagType)MyConvert.ToInt((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag], 0);
						if (tag == ETagType.Delete)
						{
							// Atomic increment; rows already tagged Delete count toward the total
							// without any further write.
							Interlocked.Increment(ref _Count);
						}
						else if (tag == ETagType.Add)
						{
							addedIds.Add((long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId]);
						}
						else
						{
							editedIds.Add((long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId]);
							// Tag parameters are built from the row as read here, with
							// ETagType.Delete as the tag for the record inserted later.
							tagParameters.Add(SemAndroidDetailQueries.BuildTagParameters(item, ETagType.Delete));
						}
					}
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					// The deleted row count is added to _Count before the related idea-list and
					// tag rows are removed.
					if (addedIds != null && addedIds.Count > 0)
					{
						int deleted = SemAndroidDetailQueries.DeleteByIds(_Index, addedIds);
						lock (DefaultTitle)
						{
							_Count += deleted;
						}
						BSEMIdeaList.Delete(_Index, addedIds);
						BTag.DeleteTag(_Index, addedIds, ELocalMateriayType.SEMSeniorAndroidDetail, true, null);
					}
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					if (editedIds != null && editedIds.Count > 0)
					{
						int updated = SemAndroidDetailQueries.UpdateEditorTagByIds(_Index, editedIds);
						lock (DefaultTitle)
						{
							_Count += updated;
						}
						// Fewer updated rows than collected ids only logs an error; the tag
						// records are still inserted below.
						if (editedIds != null && updated < editedIds.Count)
						{
							Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
						}
						BTag.InsertTag(_Index, tagParameters);
					}
				}
				catch (Exception ex)
				{
					// Steps that finished before the exception have already run against the
					// database and are not undone here.
					Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(137576), ex);
				}
			}
		}

		private sealed class IdeaCopyWorker
		{
			public Progress aProgress;

			public long AccountId;

			public int _SuccessCount;

			public List<SqlColumn> _NeedColumns;

			public DBIndex _Index;

			/// <summary>
			/// Each read row gets a new idea id for the account, and its delete-and-add commands
			/// are queued. The queue is flushed whenever it grows past AppConfig.LargeTaskCount,
			/// and once more at the end. SetUUID then runs for the account, and the source rows are
			/// deleted.
			/// </summary>
			internal void CopyIdeasToMaterials(List<long> ids)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				Command command = SemAndroidDetailQueries.SelectIdeasJoined(_NeedColumns);
				// With null or empty ids no filter is set, so every joined row is copied.
				if (ids != null && ids.Count > 0)
				{
					command.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId == ids.ToArray();
				}
				DataReader reader = command.ExecuteDataReader(_Index);
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem item in reader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					long newId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
					string title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Title];
					BCommandHelper.IdeaDeleteAdd(commands, newId, item, SemAndroidDetailQueries.CreateInsertDetailFromIdea, SemAndroidDetailQueries.CreateTagInsertFromReader, title);
					// Counts rows queued, not commands confirmed as executed.
					Interlocked.Increment(ref _SuccessCount);
					if (commands.Count > AppConfig.LargeTaskCount)
					{
						// The reported amount is a third of the queued commands, for example 301
						// commands give 100.
						BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultTitle, commands.Count / 3);
						// Clearing after the flush keeps those commands from running again in the
						// final flush.
						commands.Clear();
					}
				}
				BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultTitle, commands.Count / 3);
				AddMaterialID.SetUUID(AccountId);
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				// A cancel after copying leaves the original rows in place.
				DeleteSeniorAndroidDetail(AccountId, ids, null);
			}
		}

		private sealed class IdeaUpdateWorker
		{
			public Progress aProgress;

			public Column aColumn;

			public object aValue;

			public DBIndex _Index;

			public ValidResult _Valid;

			public int _SuccessCount;

			/// <summary>
			/// Rows whose current value already equals aValue, per BTag.CheckValue, only report
			/// progress. For the column named by resource 2278, rows whose relation JSON fails to
			/// parse or has no LibType 2 entry are skipped. Remaining rows go through the plan and
			/// column-name test below.
			/// </summary>
			internal void UpdateEditedIdeas(List<long> ids)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				DataReader reader = BuildIdeaStatusQuery(aColumn, ids).ExecuteDataReader(_Index);
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem item in reader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					object current = item[aColumn];
					// If either value is null the equality check is skipped and the row goes
					// straight to the plan test.
					if (current != null && aValue != null)
					{
						if (aColumn.Name == StringResources.StringLookup.GetMessage(2278))
						{
							MaterialLibRelationVo[] relations = MyJson.Deserialize<MaterialLibRelationVo[]>(current);
							if (relations == null)
							{
								continue;
							}
							if (QuaveNor.Extensions.Find(relations, FilterCache.LibTypeFilter ?? (FilterCache.LibTypeFilter = FilterCache.DefaultInstance.IsLibTypeTwo)) == null)
							{
								continue;
							}
						}
						if (BTag.CheckValue(aColumn, current, aValue))
						{
							BCommandHelper.ReportProgress(aProgress, 1, DefaultName);
							continue;
						}
					}
					Command planCommand = Prilarix.Data.V3.HuiChuan.PlanEditor.Select(new SqlColumn[] { Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId });
					planCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId == (string)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId] & Prilarix.Data.V3.HuiChuan.PlanEditor.Type == (Value)4;
					// An update is queued when the row's plan is not found exactly once among type
					// 4 plans, or the column is outside the prefix group and two named columns, or
					// it is one of the four listed names; otherwise the row is left unchanged.
					if (planCommand.ExecuteCount(_Index) != 1
						|| (!aColumn.Name.StartsWith(StringResources.StringLookup.GetMessage(134080))
							&& aColumn.Name != StringResources.StringLookup.GetMessage(32088)
							&& aColumn.Name != StringResources.StringLookup.GetMessage(2278))
						|| aColumn.Name == StringResources.StringLookup.GetMessage(6044)
						|| aColumn.Name == StringResources.StringLookup.GetMessage(6664)
						|| aColumn.Name == StringResources.StringLookup.GetMessage(6628)
						|| aColumn.Name == StringResources.StringLookup.GetMessage(6646))
					{
						List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus]);
						string localStatus = BuildLocalStatus(_Valid, statusList, aColumn.Name);
						Command updateCommand = Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Update();
						// The update parameters use the stored EditorTag; only the tag record
						// below maps 0 to 2.
						updateCommand.Parameters = new Parameters[] { BuildColumnParameters(aColumn, aValue, (int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag], localStatus, null) };
						updateCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId == (string)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId];
						int editorTag = (int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag];
						if (editorTag == 0)
						{
							editorTag = 2;
						}
						long ideaId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId];
						BCommandHelper.IdeaEdit(commands, updateCommand, ideaId, item, (ETagType)editorTag, localStatus, SemAndroidDetailQueries.CreateTagInsertFromReader);
						if (commands.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultName, commands.Count / 2);
							// Success is counted as half the flushed commands, for example 11
							// commands add 5.
							_SuccessCount += commands.Count / 2;
							commands.Clear();
						}
					}
				}
				// Final flush of whatever is left, counted with the same halving rule.
				BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultName, commands.Count / 2);
				_SuccessCount += commands.Count / 2;
			}
		}

		private sealed partial class AndroidRelationUpdater
		{
			public Progress aProgress;

			public AndroidAndIOSAppModel AppInfo;

			public DBIndex _Index;

			public int _SuccessCount;
		}
	}
}
