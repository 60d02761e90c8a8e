/*
 * Batch workers for senior hotspot rows: each takes a list of idea ids, reads the matching rows
 * and turns them into database commands that BCommandHelper.ExCommand runs in chunks. The word
 * insert and URL edit workers let a helper rewrite each row's local status JSON into parameters,
 * and they add the plan ids they touch to a shared bag. The delete worker handles rows by
 * EditorTag value, and the copy and cut workers write rows to a target account; the cut worker
 * also records which source rows to delete or update. Every worker checks Progress.IsCancel before
 * its query and again per row. The small predicate classes each hold one column or parameter and
 * compare by name.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BSEMSeniorHotspot
	{
		private sealed partial class WordInsertBatch
		{
			/// <summary>
			/// Reads hotspot columns plus the extra columns for the ids in list. ApplyWordInsert
			/// builds a parameter set from each row's local status JSON, and only rows it accepts
			/// lead to commands; rejected rows add nothing.
			/// </summary>
			internal void AddWordInsertCommands(List<long> list)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				List<SqlColumn> _Columns = new List<SqlColumn>();
				_Columns.AddRange(BSEMSeniorHotspot.HotspotColumns);
				_Columns.AddRange(BSEMSeniorHotspot.ExtraColumns);
				// The where clause matches IdeaId against the whole id array, so one query covers
				// the batch.
				DataReader dataReader = HotspotSync.HotspotDataAccess.SelectHotspots(_Index, _Columns.ToArray(), SEMSeniorHotspotEditor.IdeaId == list.ToArray());
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem item in dataReader.Read())
				{
					// A cancel inside the loop returns without running the commands queued since
					// the last flush.
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					ParameterArray ParameterArray = new ParameterArray();
					string json = (string)item[SEMSeniorHotspotEditor.LocalStatus];
					// ApplyWordInsert fills ParameterArray through ref. Only a true result adds
					// the row's plan id to _ParentIds and queues commands.
					if (BSEMSeniorHotspot.ApplyWordInsert(AccountId, json, item, wordInsertEditModel, ref ParameterArray))
					{
						long planId = (long)item[IdeaList.PlanId];
						_ = (long)item[IdeaList.GroupId];
						_ParentIds.Add(planId);
						string str = BSEMSeniorHotspot.GetColumnParamValue((string)item[SEMSeniorHotspotEditor.Title], ParameterArray, IdeaList.Title);
						string str2 = "";
						string empty = BSEMSeniorHotspot.GetParamValue((string)item[SEMSeniorHotspotEditor.LocalStatus], ParameterArray);
						// With NeedBackup set, BuildInsertCommands receives the new title and
						// status values. Otherwise IdeaWordEdit edits the row in place and gets
						// the row's Title as its unique code.
						if (wordInsertEditModel.NeedBackup)
						{
							BSEMSeniorHotspot.BuildInsertCommands(AccountId, commands, ParameterArray, item, str, str2, empty);
						}
						else
						{
							ETagType tagType = (ETagType)(int)item[SEMSeniorHotspotEditor.EditorTag];
							// A row with EditorTag 0 gets EditorTag 2 written into its parameters
							// and is handled as ETagType.Update. Any other tag value is cast to
							// ETagType unchanged.
							if ((int)item[SEMSeniorHotspotEditor.EditorTag] == 0)
							{
								ParameterArray.Add(SEMSeniorHotspotEditor.EditorTag, (int?)2, false);
								tagType = ETagType.Update;
							}
							string uniqueCode = (string)item[SEMSeniorHotspotEditor.Title];
							BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorHotspotEditor.IdeaId], item, ParameterArray, tagType, empty, HotspotSync.HotspotDataAccess.CreateUpdateWhereIdea, HotspotSync.HotspotDataAccess.InsertTagForIdea, uniqueCode);
						}
						// Flushing once the list exceeds LargeTaskCount caps the size of each
						// execution. The last argument is a third of the command count, so 31
						// commands give 10.
						if (commands.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorHotspot.CommandTag, commands.Count / 3);
							commands.Clear();
						}
					}
				}
				// Runs the remainder. The list can be empty here when no row applied or when a
				// flush just cleared it.
				BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorHotspot.CommandTag, commands.Count / 3);
			}
		}

		private sealed class UrlEditBatch
		{
			public Progress aProgress;

			public long AccountId;

			public URLEditModel aModel;

			public DBIndex _Index;

			public List<SqlColumn> _Columns;

			/// <summary>
			/// A ConcurrentBag lets several workers add at the same time. It keeps duplicates, so
			/// it holds one entry per applied row.
			/// </summary>
			public ConcurrentBag<long> _ParentIds;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void AddUrlEditCommands(List<long> list)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				// Unlike the word insert worker, this one reads whatever column set was put in
				// _Columns.
				DataReader dataReader = HotspotSync.HotspotDataAccess.SelectHotspots(_Index, _Columns.ToArray(), SEMSeniorHotspotEditor.IdeaId == list.ToArray());
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem item in dataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					ParameterArray ParameterArray = new ParameterArray();
					string json = (string)item[SEMSeniorHotspotEditor.LocalStatus];
					// The same json string is passed to ApplyUrlEdit and, on success, to
					// GetParamValue.
					if (BSEMSeniorHotspot.ApplyUrlEdit(AccountId, json, item, aModel, ref ParameterArray))
					{
						long planId = (long)item[IdeaList.PlanId];
						_ = (long)item[IdeaList.GroupId];
						_ParentIds.Add(planId);
						string empty = BSEMSeniorHotspot.GetParamValue(json, ParameterArray);
						ETagType tagType = (ETagType)(int)item[SEMSeniorHotspotEditor.EditorTag];
						if ((int)item[SEMSeniorHotspotEditor.EditorTag] == 0)
						{
							ParameterArray.Add(SEMSeniorHotspotEditor.EditorTag, (int?)2, false);
							tagType = ETagType.Update;
						}
						BCommandHelper.IdeaUrlEdit(commands, (long)item[SEMSeniorHotspotEditor.IdeaId], item, ParameterArray, tagType, empty, HotspotSync.HotspotDataAccess.CreateUpdateWhereIdea, HotspotSync.HotspotDataAccess.InsertTagForIdea);
						if (commands.Count > AppConfig.LargeTaskCount)
						{
							// Here the count argument is half the command count, so 40 commands
							// give 20.
							BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorHotspot.CommandTag, commands.Count / 2);
							commands.Clear();
						}
					}
				}
				BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorHotspot.CommandTag, commands.Count / 2);
			}
		}

		private sealed class ColumnDedupHolder
		{
			public SqlColumn item;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool MatchesColumnName(SqlColumn a)
			{
				// string.Equals is ordinal and case-sensitive, so names that differ only in case
				// do not match.
				return a.Name.Equals(item.Name);
			}
		}

		private sealed class ColumnNameFilter
		{
			public Column aColumn;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool MatchesColumnOf(Parameter a)
			{
				// Compares the parameter's column name with the stored column's name, ordinal and
				// case-sensitive.
				return a.Column.Name.Equals(aColumn.Name);
			}
		}

		private sealed class ExecParamDedup
		{
			public Parameter para;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool MatchesParameterColumn(Parameter a)
			{
				return a.Column.Name.Equals(para.Column.Name);
			}
		}

		private sealed class CommandParamDedup
		{
			public Parameter para;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool MatchesTargetParameterColumn(Parameter a)
			{
				return a.Column.Name.Equals(para.Column.Name);
			}
		}

		private sealed class DeleteHotspotBatch
		{
			public Progress aProgress;

			public int _SuccessCount;

			public DBIndex _Index;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void DeleteHotspots(List<long> ids)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				// Only IdeaId and EditorTag are read. If ids is null or empty, no where clause is
				// set and every row is read.
				Command command = SEMSeniorHotspotEditor.Select(SEMSeniorHotspotEditor.IdeaId, SEMSeniorHotspotEditor.EditorTag);
				if (ids != null && ids.Count > 0)
				{
					command.WhereBuilder = SEMSeniorHotspotEditor.IdeaId == ids.ToArray();
				}
				DataReader dataReader = command.ExecuteDataReader(_Index);
				// The joined query is built up front but runs only when some rows have a tag other
				// than 0 and 1.
				Command command2 = IdeaList.Select(EditorColumns.ToArray());
				command2.LeftJoin(SEMSeniorHotspot, new ColumnPair(IdeaList.IdeaId, SEMSeniorHotspot.IdeaId));
				List<long> list = new List<long>();
				List<long> list2 = new List<long>();
				foreach (DataReaderItem item in dataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					// Rows with tag 0 are left unchanged and each advances progress by one.
					if ((int)item[SEMSeniorHotspotEditor.EditorTag] == 0)
					{
						BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorHotspot.NoteText);
						continue;
					}
					if ((int)item[SEMSeniorHotspotEditor.EditorTag] == 1)
					{
						list.Add((long)item[SEMSeniorHotspotEditor.IdeaId]);
						continue;
					}
					list2.Add((long)item[SEMSeniorHotspotEditor.IdeaId]);
				}
				if (list.Count > 0)
				{
					// DeleteByIds returns the count removed. A result of zero or less is logged as
					// an error, but the idea list rows are still deleted and progress still
					// advances by num.
					int num = HotspotSync.HotspotDataAccess.DeleteByIds(_Index, list);
					if (num <= 0)
					{
						Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
					}
					BSEMIdeaList.Delete(_Index, list);
					BCommandHelper.ReportProgress(aProgress, num, BSEMSeniorHotspot.NoteText);
					// _SuccessCount accumulates across calls on the same instance.
					_SuccessCount += num;
				}
				if (list2.Count > 0)
				{
					// Rows with any other tag are reread through the join. CreateUpdateFromReader
					// builds one update per joined row, keyed by its IdeaId.
					command2.WhereBuilder = SEMSeniorHotspot.IdeaId == list2.ToArray();
					DataReader dataReader2 = command2.ExecuteDataReader(_Index);
					List<Command> list3 = new List<Command>();
					foreach (DataReaderItem item2 in dataReader2.Read())
					{
						if (aProgress != null && aProgress.IsCancel)
						{
							return;
						}
						Command item = HotspotSync.HotspotDataAccess.CreateUpdateFromReader(item2, (long)item2[SEMSeniorHotspot.IdeaId]);
						list3.Add(item);
						if (list3.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(_Index, list3, aProgress, BSEMSeniorHotspot.NoteText);
							list3.Clear();
						}
					}
					if (list3.Count > 0)
					{
						BCommandHelper.ExCommand(_Index, list3, aProgress, BSEMSeniorHotspot.NoteText);
					}
				}
				// Tags are removed for ids exactly as passed, including tag 0 rows and a null
				// list. This step is skipped only when a cancel returns early above.
				BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorHotspot, true, null);
			}
		}

		/// <summary>
		/// Settings shared by copy workers: the target account, the target database and the target
		/// plan map handed to CopyHotspotRows.
		/// </summary>
		private sealed class CopyContext
		{
			public Progress _Progress;

			public long aTargetAcc;

			public Dictionary<long, List<long>> targetPlans;

			public DBIndex _TargetIndex;
		}

		private sealed class CopyItemState
		{
			public long item;

			public DBIndex _SourceIndex;

			public CopyContext Context;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void CopyToTarget(List<long> ids)
			{
				Command command = SEMSeniorHotspotEditor.Select(BSEMSeniorHotspot.HotspotColumns.ToArray());
				command.WhereBuilder = SEMSeniorHotspotEditor.IdeaId == ids.ToArray();
				DataReader dataReader = command.ExecuteDataReader(_SourceIndex);
				List<Command> list = new List<Command>();
				foreach (DataReaderItem dataReaderItem in dataReader.Read())
				{
					if (Context._Progress != null && Context._Progress.IsCancel)
					{
						return;
					}
					// CopyHotspotRows appends its commands to list. The same item value is passed
					// for every row.
					BSEMSeniorHotspot.CopyHotspotRows(Context.aTargetAcc, item, dataReaderItem, Context.targetPlans, list, Context._Progress);
				}
				// All commands for this id batch run on the target database in one call, with no
				// LargeTaskCount flushing. A cancel before this point skips it entirely.
				BCommandHelper.ExCommand(Context._TargetIndex, list, Context._Progress, BSEMSeniorHotspot.ExecuteTag, list.Count / 3);
			}
		}

		private sealed class CutState
		{
			public Progress _Progress;

			public long aTargetAcc;

			public Dictionary<long, List<long>> targetPlans;

			public DBIndex _TargetIndex;

			/// <summary>
			/// One command object shared through the context. Each call overwrites its
			/// WhereBuilder, so after a call the command carries that call's id filter.
			/// </summary>
			public Command _SelectCommand;
		}

		private sealed class CutItemState
		{
			public long item;

			public DBIndex _SourceIndex;

			public List<long> _DeleteAddId;

			public List<long> _UpdateId;

			public List<Parameters> _UpdateTags;

			public CutState Context;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void UpdateTagsForIds(List<long> ids)
			{
				// The select runs against the source database, and the copies are written to
				// Context._TargetIndex.
				Context._SelectCommand.WhereBuilder = SEMSeniorHotspotEditor.IdeaId == ids.ToArray();
				DataReader dataReader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
				List<Command> list = new List<Command>();
				foreach (DataReaderItem dataReaderItem in dataReader.Read())
				{
					if (Context._Progress != null && Context._Progress.IsCancel)
					{
						return;
					}
					// Rows with EditorTag 1 go to _DeleteAddId. Every other row goes to _UpdateId
					// along with a tag filter of type Delete. Rows of both kinds are copied to the
					// target.
					if ((int)dataReaderItem[SEMSeniorHotspotEditor.EditorTag] == 1)
					{
						_DeleteAddId.Add((long)dataReaderItem[IdeaList.IdeaId]);
					}
					else
					{
						_UpdateId.Add((long)dataReaderItem[IdeaList.IdeaId]);
						_UpdateTags.Add(HotspotSync.HotspotDataAccess.BuildTagFilter(dataReaderItem, ETagType.Delete));
					}
					BSEMSeniorHotspot.CopyHotspotRows(Context.aTargetAcc, item, dataReaderItem, Context.targetPlans, list, Context._Progress);
				}
				BCommandHelper.ExCommand(Context._TargetIndex, list, Context._Progress, BSEMSeniorHotspot.ExecuteTag, list.Count / 3);
			}
		}

		private sealed class ColumnStatusFilter
		{
			public string ValidColumn;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool IsValidLocalStatus(LocalStatusModel e)
			{
				// An exact string comparison of the model's column name with ValidColumn.
				return e.ColumnName == ValidColumn;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool IsValidLocalStatusAlt(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}
		}
	}
}
