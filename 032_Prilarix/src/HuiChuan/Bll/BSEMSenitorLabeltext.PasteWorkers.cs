/*
 * Nested worker and state classes that edit, restore, copy and move label-text idea rows, one list
 * of idea ids per call. Each worker reads the rows for its ids from a DBIndex and checks the
 * Progress cancel flag before the read and again for each row. It collects Command objects and
 * hands them to BCommandHelper.ExCommand, sometimes in slices once the list passes
 * AppConfig.LargeTaskCount and then once more at the end. The edit workers add the plan id of
 * every changed row to a shared _ParentIds collection, and the small matcher classes each hold one
 * value to compare column names against.
 */
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using SemIdeaSync;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BSEMSenitorLabeltext
	{
		private sealed partial class LabelWordInsertWorker
		{
			/// <summary>
			/// Only rows for which ApplyWordInsert returns true get commands; the others are
			/// skipped silently. A cancel inside the loop returns at once, so commands queued since
			/// the last flush are never executed.
			/// </summary>
			internal void ApplyWordInserts(List<long> list)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				// BaseColumns come first and EditorColumns second, so each row read carries both
				// sets for the edit helpers.
				List<SqlColumn> columns = new List<SqlColumn>();
				columns.AddRange(BaseColumns);
				columns.AddRange(EditorColumns);
				DataReader dataReader = IdeaQueryBuilder.SelectIdeas(_Index, columns.ToArray(), SEMSenitorLabeltextEditor.IdeaId == list.ToArray());
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem item in dataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					ParameterArray para = new ParameterArray();
					string status = (string)item[SEMSenitorLabeltextEditor.LocalStatus];
					if (ApplyWordInsert(AccountId, status, item, wordInsertEditModel, ref para))
					{
						long planId = (long)item[IdeaList.PlanId];
						_ = (long)item[IdeaList.GroupId];
						_ParentIds.Add(planId);
						// The title passed on is resolved from the stored editor title together
						// with para, looked up for the IdeaList.Title column.
						string title = FindParameterValueForColumn((string)item[SEMSenitorLabeltextEditor.Title], para, IdeaList.Title);
						// multiDesc1 is always the empty string on this path.
						string multiDesc1 = "";
						string editStatus = FindParameterValue((string)item[SEMSenitorLabeltextEditor.LocalStatus], para);
						// With NeedBackup set, commands come from BuildInsertCommands; otherwise
						// the row is edited in place through IdeaWordEdit using a tag type read
						// from the row.
						if (wordInsertEditModel.NeedBackup)
						{
							BuildInsertCommands(AccountId, commands, para, item, title, multiDesc1, editStatus);
						}
						else
						{
							ETagType eTagType = (ETagType)(int)item[SEMSenitorLabeltextEditor.EditorTag];
							// An EditorTag of 0 is written as 2 into para and passed on as
							// ETagType.Update; any other stored tag is cast to ETagType unchanged.
							if ((int)item[SEMSenitorLabeltextEditor.EditorTag] == 0)
							{
								para.Add(SEMSenitorLabeltextEditor.EditorTag, 2, false);
								eTagType = ETagType.Update;
							}
							string name = (string)item[SEMSenitorLabeltextEditor.Title];
							BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSenitorLabeltextEditor.IdeaId], item, para, eTagType, editStatus, IdeaQueryBuilder.CreateIdeaUpdate, IdeaQueryBuilder.InsertTagForPlan, name);
						}
						// Flushing once the list passes LargeTaskCount keeps it bounded; the last
						// argument uses integer division, so 301 commands give 100.
						if (commands.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(_Index, commands, aProgress, EditTitle, commands.Count / 3);
							commands.Clear();
						}
					}
				}
				// This final call runs even when commands is empty, in which case the count passed
				// is 0.
				BCommandHelper.ExCommand(_Index, commands, aProgress, EditTitle, commands.Count / 3);
			}
		}

		/// <summary>
		/// Follows the same read, check, edit and flush flow as the word-insert worker, but uses
		/// caller-supplied _Columns, ApplyUrlEdit, IdeaUrlEdit and a divisor of 2 for the progress
		/// count.
		/// </summary>
		private sealed class UrlEditWorker
		{
			public Progress aProgress;

			public long AccountId;

			public URLEditModel aModel;

			public DBIndex _Index;

			public List<SqlColumn> _Columns;

			/// <summary>
			/// A ConcurrentBag lets several workers add plan ids at the same time; duplicate ids
			/// are kept.
			/// </summary>
			public System.Collections.Concurrent.ConcurrentBag<long> _ParentIds;

			internal void ApplyUrlEdits(List<long> list)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				DataReader dataReader = IdeaQueryBuilder.SelectIdeas(_Index, _Columns.ToArray(), SEMSenitorLabeltextEditor.IdeaId == list.ToArray());
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem item in dataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					ParameterArray para = new ParameterArray();
					string status = (string)item[SEMSenitorLabeltextEditor.LocalStatus];
					if (ApplyUrlEdit(AccountId, status, item, aModel, ref para))
					{
						long planId = (long)item[IdeaList.PlanId];
						_ = (long)item[IdeaList.GroupId];
						_ParentIds.Add(planId);
						// The edit status is resolved from the status read from the row together
						// with para.
						string editStatus = FindParameterValue(status, para);
						ETagType eTagType = (ETagType)(int)item[SEMSenitorLabeltextEditor.EditorTag];
						if ((int)item[SEMSenitorLabeltextEditor.EditorTag] == 0)
						{
							para.Add(SEMSenitorLabeltextEditor.EditorTag, 2, false);
							eTagType = ETagType.Update;
						}
						BCommandHelper.IdeaUrlEdit(commands, (long)item[SEMSenitorLabeltextEditor.IdeaId], item, para, eTagType, editStatus, IdeaQueryBuilder.CreateIdeaUpdate, IdeaQueryBuilder.InsertTagForPlan);
						if (commands.Count > AppConfig.LargeTaskCount)
						{
							// Here the count divides by 2, so 201 commands give 100.
							BCommandHelper.ExCommand(_Index, commands, aProgress, EditTitle, commands.Count / 2);
							commands.Clear();
						}
					}
				}
				BCommandHelper.ExCommand(_Index, commands, aProgress, EditTitle, commands.Count / 2);
			}
		}

		/// <summary>
		/// Each matcher class holds one value and compares Name with case-sensitive ordinal string
		/// equality, for use as a predicate.
		/// </summary>
		private sealed class ColumnNameMatcher
		{
			public SqlColumn item;

			internal bool IsSameName(SqlColumn column)
			{
				return column.Name.Equals(item.Name);
			}
		}

		private sealed class ColumnParameterFilter
		{
			public Column aColumn;

			internal bool MatchesColumn(Parameter candidate)
			{
				return candidate.Column.Name.Equals(aColumn.Name);
			}
		}

		private sealed class InsertParameterFilter
		{
			public Parameter parameter;

			internal bool MatchesParameterColumn(Parameter candidate)
			{
				return candidate.Column.Name.Equals(parameter.Column.Name);
			}
		}

		/// <summary>
		/// Same comparison as InsertParameterFilter: the candidate's column name against the held
		/// parameter's column name.
		/// </summary>
		private sealed class ParameterNameMatcher
		{
			public Parameter parameter;

			internal bool MatchesParameterName(Parameter candidate)
			{
				return candidate.Column.Name.Equals(parameter.Column.Name);
			}
		}

		private sealed class RestoreState
		{
			public Progress aProgress;

			public int _SuccessCount;

			public DBIndex _Index;

			/// <summary>
			/// Rows are routed by EditorTag: 0 only advances progress, 1 is deleted from the idea
			/// tables, and any other value is rewritten from the joined SEMSenitorLabeltext data;
			/// afterwards the tag records for ids are removed.
			/// </summary>
			internal void DeleteTags(List<long> ids)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				Command command = SEMSenitorLabeltextEditor.Select(SEMSenitorLabeltextEditor.IdeaId, SEMSenitorLabeltextEditor.EditorTag);
				// With null or empty ids no filter is set, so every editor row is read.
				if (ids != null && ids.Count > 0)
				{
					command.WhereBuilder = (SEMSenitorLabeltextEditor.IdeaId == ids.ToArray());
				}
				DataReader dataReader = command.ExecuteDataReader(_Index);
				// The join command is built here but runs only when some rows carry a tag other
				// than 0 or 1.
				Command command2 = IdeaList.Select(IdeaOnlyColumns.ToArray());
				command2.LeftJoin(SEMSenitorLabeltext, new ColumnPair(IdeaList.IdeaId, SEMSenitorLabeltext.IdeaId));
				List<long> list = new List<long>();
				List<long> list2 = new List<long>();
				foreach (DataReaderItem item in dataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					if ((int)item[SEMSenitorLabeltextEditor.EditorTag] == 0)
					{
						BCommandHelper.ReportProgress(aProgress, 1, DeleteTitle);
					}
					else if ((int)item[SEMSenitorLabeltextEditor.EditorTag] == 1)
					{
						list.Add((long)item[SEMSenitorLabeltextEditor.IdeaId]);
					}
					else
					{
						list2.Add((long)item[SEMSenitorLabeltextEditor.IdeaId]);
					}
				}
				if (list.Count > 0)
				{
					// The returned count drives both progress and _SuccessCount; a result of zero
					// or less logs an error, but BSEMIdeaList.Delete still runs.
					int deleted = IdeaQueryBuilder.DeleteIdeas(_Index, list);
					if (deleted <= 0)
					{
						Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
					}
					BSEMIdeaList.Delete(_Index, list);
					BCommandHelper.ReportProgress(aProgress, deleted, DeleteTitle);
					_SuccessCount += deleted;
				}
				if (list2.Count > 0)
				{
					command2.WhereBuilder = (SEMSenitorLabeltext.IdeaId == list2.ToArray());
					DataReader dataReader2 = command2.ExecuteDataReader(_Index);
					List<Command> list3 = new List<Command>();
					foreach (DataReaderItem item2 in dataReader2.Read())
					{
						if (aProgress != null && aProgress.IsCancel)
						{
							return;
						}
						// One update command is built per joined row and flushed whenever the list
						// passes LargeTaskCount.
						Command item3 = IdeaQueryBuilder.CreateUpdateIdeaCommand(item2, (long)item2[SEMSenitorLabeltext.IdeaId]);
						list3.Add(item3);
						if (list3.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(_Index, list3, aProgress, DeleteTitle);
							list3.Clear();
						}
					}
					if (list3.Count > 0)
					{
						BCommandHelper.ExCommand(_Index, list3, aProgress, DeleteTitle);
					}
				}
				// The ids argument is passed as given, including null; this step is reached only
				// when no cancel occurred.
				BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorLabeltext, true);
			}
		}

		/// <summary>
		/// Settings shared by every CopyByIdsJob of one copy run.
		/// </summary>
		private sealed class CopyContext
		{
			public Progress _Progress;

			public long aTargetAcc;

			public Dictionary<long, List<long>> targetPlans;

			public DBIndex _TargetIndex;
		}

		private sealed class CopyByIdsJob
		{
			public long item;

			public DBIndex _SourceIndex;

			public CopyContext Context;

			/// <summary>
			/// All copy commands for ids are built by AppendCopyCommands and executed in a single
			/// call on the target index, with no intermediate flush; the progress count is
			/// list.Count / 3.
			/// </summary>
			internal void CopyTags(List<long> ids)
			{
				Command selectCommand = SEMSenitorLabeltextEditor.Select(BaseColumns.ToArray());
				selectCommand.WhereBuilder = (SEMSenitorLabeltextEditor.IdeaId == ids.ToArray());
				DataReader dataReader = selectCommand.ExecuteDataReader(_SourceIndex);
				List<Command> list = new List<Command>();
				foreach (DataReaderItem dataItem in dataReader.Read())
				{
					if (Context._Progress != null && Context._Progress.IsCancel)
					{
						return;
					}
					AppendCopyCommands(Context.aTargetAcc, item, dataItem, Context.targetPlans, list, Context._Progress);
				}
				BCommandHelper.ExCommand(Context._TargetIndex, list, Context._Progress, CommandTitle, list.Count / 3);
			}
		}

		private sealed class MoveContext
		{
			public Progress _Progress;

			public long aTargetAcc;

			public Dictionary<long, List<long>> targetPlans;

			/// <summary>
			/// The select command is shared, and each SplitTagUpdates call overwrites its
			/// WhereBuilder with its own ids.
			/// </summary>
			public Command _SelectCommand;

			public DBIndex _TargetIndex;
		}

		private sealed class CutSourceState
		{
			public long item;

			public DBIndex _SourceIndex;

			public List<long> _DeleteAddId;

			public List<long> _UpdateId;

			public List<Parameters> _UpdateTags;

			public MoveContext Context;

			/// <summary>
			/// Every row read is copied to the target account, whatever its tag; the tag only
			/// decides which source list receives its id.
			/// </summary>
			internal void SplitTagUpdates(List<long> ids)
			{
				Context._SelectCommand.WhereBuilder = (SEMSenitorLabeltextEditor.IdeaId == ids.ToArray());
				DataReader dataReader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
				List<Command> list = new List<Command>();
				foreach (DataReaderItem dataItem in dataReader.Read())
				{
					if (Context._Progress != null && Context._Progress.IsCancel)
					{
						return;
					}
					// Rows tagged 1 go to _DeleteAddId; the rest go to _UpdateId, with a
					// Delete-type tag filter added to _UpdateTags at the same position.
					if ((int)dataItem[SEMSenitorLabeltextEditor.EditorTag] == 1)
					{
						_DeleteAddId.Add((long)dataItem[IdeaList.IdeaId]);
					}
					else
					{
						_UpdateId.Add((long)dataItem[IdeaList.IdeaId]);
						_UpdateTags.Add(IdeaQueryBuilder.BuildTagFilter(dataItem, ETagType.Delete));
					}
					AppendCopyCommands(Context.aTargetAcc, item, dataItem, Context.targetPlans, list, Context._Progress);
				}
				BCommandHelper.ExCommand(Context._TargetIndex, list, Context._Progress, CommandTitle, list.Count / 3);
			}
		}

		/// <summary>
		/// Both methods perform the same comparison of ColumnName against ValidColumn, using string
		/// equality.
		/// </summary>
		private sealed class LocalStatusFilter
		{
			public string ValidColumn;

			internal bool IsValidColumn(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}

			internal bool IsValidLocalStatus(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}
		}
	}
}
