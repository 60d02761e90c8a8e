/*
 * Per-batch workers for bulk word edits, URL edits, deletes, copies and cuts of card sub-chain
 * editor rows. Each context object is filled with its state (progress, database index, account,
 * shared collections) before its method is called with one batch of idea ids. The method reads the
 * matching editor rows, turns each row into database commands and runs them in chunks, checking
 * for cancellation before the read and again for each row. Plan ids of edited rows go into a
 * shared ConcurrentBag. The small matcher classes each hold one captured value and compare column
 * names for use as predicates.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Diagnostics;
using SemCardSync;
using HuiChuanTables = Prilarix.Data.V3.HuiChuan;
namespace Prilarix.HuiChuan.Bll
{
	public partial class BSEMSeniorCardSubChain
	{
		private sealed partial class WordInsertContext
		{
			/// <summary>
			/// Reads editor rows for the given idea ids and applies the word insert edit to each
			/// one; rows for which ApplyInsertEdit returns false are skipped and produce no
			/// commands.
			/// </summary>
			internal void ProcessWordEdits(List<long> list)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				// Base columns come first, then common columns, so the reader exposes both sets
				// for the edit and for building commands.
				List<SqlColumn> headcolumns = new List<SqlColumn>();
				headcolumns.AddRange(BSEMSeniorCardSubChain.BaseColumns);
				headcolumns.AddRange(BSEMSeniorCardSubChain.CommonColumns);
				DataReader reader = CardSubChainQueries.SelectPages(_Index, headcolumns.ToArray(), HuiChuanTables.SEMSeniorCardSubChainEditor.IdeaId == list.ToArray());
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem item in reader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					ParameterArray rowParameters = new ParameterArray();
					string localstatus = (string)item[HuiChuanTables.SEMSeniorCardSubChainEditor.LocalStatus];
					if (!BSEMSeniorCardSubChain.ApplyInsertEdit(AccountId, localstatus, item, wordInsertEditModel, ref rowParameters))
					{
						continue;
					}
					long planId = (long)item[HuiChuanTables.IdeaList.PlanId];
					long item2 = (long)item[HuiChuanTables.IdeaList.GroupId];
					// The plan id is recorded only for rows the edit actually changed.
					_ParentIds.Add(planId);
					string logtitle = BSEMSeniorCardSubChain.GetColumnValue((string)item[HuiChuanTables.SEMSeniorCardSubChainEditor.Title], rowParameters, HuiChuanTables.IdeaList.Title);
					string logdetailsubtitle = "";
					string oldtitle = BSEMSeniorCardSubChain.GetParameterValue(localstatus, rowParameters);
					// With NeedBackup, commands are built by BuildInsertCommands; otherwise the
					// row is updated by idea id and tagged through IdeaWordEdit.
					if (wordInsertEditModel.NeedBackup)
					{
						BSEMSeniorCardSubChain.BuildInsertCommands(AccountId, commands, rowParameters, item, logtitle, logdetailsubtitle, oldtitle);
					}
					else
					{
						ETagType eTagType = (ETagType)((int)item[HuiChuanTables.SEMSeniorCardSubChainEditor.EditorTag]);
						// A stored EditorTag of 0 is rewritten to 2 and treated as Update; any
						// other stored tag is passed on as its own ETagType, so a row already
						// tagged 1 keeps tag 1.
						if ((int)item[HuiChuanTables.SEMSeniorCardSubChainEditor.EditorTag] == 0)
						{
							rowParameters.Add(HuiChuanTables.SEMSeniorCardSubChainEditor.EditorTag, new int?(2), false);
							eTagType = ETagType.Update;
						}
						string logicname = (string)item[HuiChuanTables.SEMSeniorCardSubChainEditor.Title];
						BCommandHelper.IdeaWordEdit(commands, (long)item[HuiChuanTables.SEMSeniorCardSubChainEditor.IdeaId], item, rowParameters, eTagType, oldtitle, new Func<long, ParameterArray, Command>(CardSubChainQueries.UpdateByIdeaId), new Func<long, DataReaderItem, ETagType, string, Command>(CardSubChainQueries.InsertTag), logicname);
					}
					// Commands are flushed once the list passes LargeTaskCount, which bounds
					// memory; the last argument is the integer count divided by 3, so 301 pending
					// commands give 100.
					if (commands.Count > AppConfig.LargeTaskCount)
					{
						BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorCardSubChain.CommandName, new int?(commands.Count / 3));
						commands.Clear();
					}
				}
				// Runs whatever is left after the loop, including a list that may be empty.
				BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorCardSubChain.CommandName, new int?(commands.Count / 3));
			}
		}

		/// <summary>
		/// Holds the state for one URL edit job; the caller sets every field before calling
		/// ProcessUrlEdits.
		/// </summary>
		private sealed class UrlEditContext
		{
			public Progress aProgress;

			public long AccountId;

			public URLEditModel aModel;

			public DBIndex _Index;

			/// <summary>
			/// Columns to read; unlike the word edit, the caller supplies this list.
			/// </summary>
			public List<SqlColumn> _Columns;

			public ConcurrentBag<long> _ParentIds;

			/// <summary>
			/// Reads editor rows for the batch and applies the URL edit; only rows where
			/// ApplyUrlEdit returns true record their plan id and produce commands.
			/// </summary>
			internal void ProcessUrlEdits(List<long> list)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				DataReader reader = CardSubChainQueries.SelectPages(_Index, _Columns.ToArray(), HuiChuanTables.SEMSeniorCardSubChainEditor.IdeaId == list.ToArray());
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem item in reader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					ParameterArray rowParameters = new ParameterArray();
					string localstatus = (string)item[HuiChuanTables.SEMSeniorCardSubChainEditor.LocalStatus];
					bool is2 = BSEMSeniorCardSubChain.ApplyUrlEdit(AccountId, localstatus, item, aModel, ref rowParameters);

					if (is2)
					{
						long planId = (long)item[HuiChuanTables.IdeaList.PlanId];
						long item2 = (long)item[HuiChuanTables.IdeaList.GroupId];
						_ParentIds.Add(planId);
						string logtitle = BSEMSeniorCardSubChain.GetParameterValue(localstatus, rowParameters);
						ETagType eTagType = (ETagType)((int)item[HuiChuanTables.SEMSeniorCardSubChainEditor.EditorTag]);
						// As in the word edit, an EditorTag of 0 becomes 2 and the row is treated
						// as Update.
						if ((int)item[HuiChuanTables.SEMSeniorCardSubChainEditor.EditorTag] == 0)
						{
							rowParameters.Add(HuiChuanTables.SEMSeniorCardSubChainEditor.EditorTag, new int?(2), false);
							eTagType = ETagType.Update;
						}
						BCommandHelper.IdeaUrlEdit(commands, (long)item[HuiChuanTables.SEMSeniorCardSubChainEditor.IdeaId], item, rowParameters, eTagType, logtitle, new Func<long, ParameterArray, Command>(CardSubChainQueries.UpdateByIdeaId), new Func<long, DataReaderItem, ETagType, string, Command>(CardSubChainQueries.InsertTag));
						if (commands.Count > AppConfig.LargeTaskCount)
						{
							// Here the integer count is divided by 2 rather than 3, so 301 pending
							// commands give 150.
							BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorCardSubChain.CommandName, new int?(commands.Count / 2));
							commands.Clear();
						}
					}
				}
				BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorCardSubChain.CommandName, new int?(commands.Count / 2));
			}
		}

		/// <summary>
		/// Predicate holder that matches a SqlColumn by name; Equals on strings is ordinal and
		/// case-sensitive.
		/// </summary>
		private sealed class SqlColumnNameMatcher
		{
			public SqlColumn item;

			internal bool MatchesName(SqlColumn a)
			{
				return a.Name.Equals(item.Name);
			}
		}

		/// <summary>
		/// Matches a Parameter whose column name equals the captured column's name.
		/// </summary>
		private sealed class ColumnNameMatcher
		{
			public Column aColumn;

			internal bool MatchesColumnName(Parameter a)
			{
				return a.Column.Name.Equals(aColumn.Name);
			}
		}

		/// <summary>
		/// Matches a Parameter whose column name equals the captured parameter's column name.
		/// </summary>
		private sealed class ParameterColumnMatcher
		{
			public Parameter para;

			internal bool MatchesParameterColumn(Parameter a)
			{
				return a.Column.Name.Equals(para.Column.Name);
			}
		}

		/// <summary>
		/// Compares exactly as ParameterColumnMatcher does, by column name.
		/// </summary>
		private sealed class ParameterNameMatcher
		{
			public Parameter para;

			internal bool MatchesParameterName(Parameter a)
			{
				return a.Column.Name.Equals(para.Column.Name);
			}
		}

		/// <summary>
		/// Holds the state for deleting editor rows; _SuccessCount adds up the rows deleted across
		/// the batches it handles.
		/// </summary>
		private sealed class DeleteIdeasContext
		{
			public Progress aProgress;

			public int _SuccessCount;

			public DBIndex _Index;

			/// <summary>
			/// Splits the batch by EditorTag and handles each group differently: 0 only reports
			/// progress, 1 deletes the rows, any other tag restores the row from the main table.
			/// </summary>
			internal void DeleteIdeas(List<long> ids)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				Command command = HuiChuanTables.SEMSeniorCardSubChainEditor.Select(new SqlColumn[]
				{
					HuiChuanTables.SEMSeniorCardSubChainEditor.IdeaId,
					HuiChuanTables.SEMSeniorCardSubChainEditor.EditorTag
				});
				// With null or empty ids no filter is set, so the select reads every editor row.
				if (ids != null && ids.Count > 0)
				{
					command.WhereBuilder = (HuiChuanTables.SEMSeniorCardSubChainEditor.IdeaId == ids.ToArray());
				}
				DataReader reader = command.ExecuteDataReader(_Index);
				// The restore query reads IdeaList left-joined to the main sub-chain table; its
				// filter is set later, only if there are rows to restore.
				Command asecommand = HuiChuanTables.IdeaList.Select(BSEMSeniorCardSubChain.DetailColumns.ToArray());
				asecommand.LeftJoin(HuiChuanTables.SEMSeniorCardSubChain, new ColumnPair[]
				{
					new ColumnPair(HuiChuanTables.IdeaList.IdeaId, HuiChuanTables.SEMSeniorCardSubChain.IdeaId)
				});
				List<long> ideaaddids = new List<long>();
				List<long> ideaupids = new List<long>();
				foreach (DataReaderItem item in reader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					if ((int)item[HuiChuanTables.SEMSeniorCardSubChainEditor.EditorTag] == 0)
					{
						// Tag 0 rows have no local change, so they count as one step of progress
						// and nothing is deleted.
						BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorCardSubChain.SeparatorText);
					}
					else
					{
						if ((int)item[HuiChuanTables.SEMSeniorCardSubChainEditor.EditorTag] == 1)
						{
							ideaaddids.Add((long)item[HuiChuanTables.SEMSeniorCardSubChainEditor.IdeaId]);
						}
						else
						{
							ideaupids.Add((long)item[HuiChuanTables.SEMSeniorCardSubChainEditor.IdeaId]);
						}
					}
				}
				if (ideaaddids.Count > 0)
				{
					// A count of zero or less is logged, but the idea list rows are still deleted
					// and progress still advances by that count.
					int count = CardSubChainQueries.DeleteByIdeaIds(_Index, ideaaddids);
					if (count <= 0)
					{
						AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
					}
					BSEMIdeaList.Delete(_Index, ideaaddids);
					BCommandHelper.ReportProgress(aProgress, count, BSEMSeniorCardSubChain.SeparatorText);
					// Only deletions of tag 1 rows add to _SuccessCount; restored rows do not.
					_SuccessCount += count;
				}
				if (ideaupids.Count > 0)
				{
					asecommand.WhereBuilder = (HuiChuanTables.SEMSeniorCardSubChain.IdeaId == ideaupids.ToArray());
					DataReader main = asecommand.ExecuteDataReader(_Index);
					List<Command> commands = new List<Command>();
					foreach (DataReaderItem item2 in main.Read())
					{
						if (aProgress != null && aProgress.IsCancel)
						{
							return;
						}
						// Each joined row becomes an update command keyed by the main table's idea
						// id, rewriting the editor row from the main data.
						Command command2 = CardSubChainQueries.CreateUpdateFromRow(item2, (long)item2[HuiChuanTables.SEMSeniorCardSubChain.IdeaId]);
						commands.Add(command2);
						if (commands.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorCardSubChain.SeparatorText, null);
							commands.Clear();
						}
					}
					if (commands.Count > 0)
					{
						BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorCardSubChain.SeparatorText, null);
					}
				}
				// Tags are removed for the ids exactly as passed in, not only for the rows read
				// above.
				BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorCardSubChain, true, null);
			}
		}

		/// <summary>
		/// Target-side state shared by the copy workers: progress, target account, target plan map
		/// and target database index.
		/// </summary>
		private sealed class CopyContext
		{
			public Progress _Progress;

			public long aTargetAcc;

			public Dictionary<long, List<long>> targetPlans;

			public DBIndex _TargetIndex;
		}

		/// <summary>
		/// One copy worker; it reads from the source index and writes through the shared target
		/// context.
		/// </summary>
		private sealed class CopyPlansContext
		{
			public long item;

			public DBIndex _SourceIndex;

			public CopyContext TargetContext;

			/// <summary>
			/// Reads base columns for the batch from the source and builds copy commands per row;
			/// every command is collected first and run in a single call at the end.
			/// </summary>
			internal void CopyPlans(List<long> ids)
			{
				Command _SelectCommand = HuiChuanTables.SEMSeniorCardSubChainEditor.Select(BSEMSeniorCardSubChain.BaseColumns.ToArray());
				_SelectCommand.WhereBuilder = (HuiChuanTables.SEMSeniorCardSubChainEditor.IdeaId == ids.ToArray());
				DataReader reader = _SelectCommand.ExecuteDataReader(_SourceIndex);
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem row in reader.Read())
				{
					if (TargetContext._Progress != null && TargetContext._Progress.IsCancel)
					{
						return;
					}
					BSEMSeniorCardSubChain.CopyCardCommands(TargetContext.aTargetAcc, item, row, TargetContext.targetPlans, commands, TargetContext._Progress);
				}
				BCommandHelper.ExCommand(TargetContext._TargetIndex, commands, TargetContext._Progress, BSEMSeniorCardSubChain.ExecuteTag, new int?(commands.Count / 3));
			}
		}

		/// <summary>
		/// Target-side state for a cut; the select command is held here and shared by the source
		/// workers.
		/// </summary>
		private sealed class CutContext
		{
			public Progress _Progress;

			public long aTargetAcc;

			public Dictionary<long, List<long>> targetPlans;

			public Command _SelectCommand;

			public DBIndex _TargetIndex;
		}

		/// <summary>
		/// One cut worker; the two id lists and the tag list collect what the caller must later
		/// remove or retag on the source side.
		/// </summary>
		private sealed class CutSourceContext
		{
			public long item;

			public DBIndex _SourceIndex;

			public List<long> _DeleteAddId;

			public List<long> _UpdateId;

			public List<Parameters> _UpdateTags;

			public CutContext SelectContext;

			internal void UpdatePlans(List<long> ids)
			{
				// The shared select command's filter is replaced for each batch before it runs.
				SelectContext._SelectCommand.WhereBuilder = (HuiChuanTables.SEMSeniorCardSubChainEditor.IdeaId == ids.ToArray());
				DataReader reader = SelectContext._SelectCommand.ExecuteDataReader(_SourceIndex);
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem row in reader.Read())
				{
					if (SelectContext._Progress != null && SelectContext._Progress.IsCancel)
					{
						return;
					}
					// Rows with tag 1 are queued for deletion; all others are queued for update
					// with Delete tag parameters; every row is copied to the target either way.
					if ((int)row[HuiChuanTables.SEMSeniorCardSubChainEditor.EditorTag] == 1)
					{
						_DeleteAddId.Add((long)row[HuiChuanTables.IdeaList.IdeaId]);
					}
					else
					{
						_UpdateId.Add((long)row[HuiChuanTables.IdeaList.IdeaId]);
						_UpdateTags.Add((Parameters)CardSubChainQueries.BuildTagParameters(row, ETagType.Delete));
					}
					BSEMSeniorCardSubChain.CopyCardCommands(SelectContext.aTargetAcc, item, row, SelectContext.targetPlans, commands, SelectContext._Progress);
				}
				BCommandHelper.ExCommand(SelectContext._TargetIndex, commands, SelectContext._Progress, BSEMSeniorCardSubChain.ExecuteTag, new int?(commands.Count / 3));
			}
		}

		/// <summary>
		/// Holds a column name for predicates over LocalStatusModel; both methods compare with the
		/// same ordinal string equality.
		/// </summary>
		private sealed class ColumnValidationState
		{
			public string ValidColumn;

			internal bool MatchesValidColumn(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}

			internal bool MatchesValidColumnAlt(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}
		}
	}
}
