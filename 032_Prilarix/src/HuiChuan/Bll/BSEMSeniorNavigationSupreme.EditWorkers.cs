/*
 * Nested worker classes of BSEMSeniorNavigationSupreme that apply bulk edits to stored ideas one
 * id batch at a time: delete, re-add under new ids, set a column value, and three word-level
 * edits. Each worker is configured through its public fields and then given a list of ids. Its
 * method reads the matching rows with a DataReader, turns each row into SQL Commands through
 * BCommandHelper and HuiChuanSql.IdeaSqlQueries, and runs them in chunks once the buffer passes
 * AppConfig.LargeTaskCount. The shared Progress is checked before the query and for every row, and
 * a cancel returns at once, leaving any chunks already run in place.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BSEMSeniorNavigationSupreme
	{
		/// <summary>
		/// Holds a parameter predicate that matches on the LocalStatus column name.
		/// </summary>
		[Serializable]
		private sealed class LocalStatusFilter
		{
			/// <summary>
			/// Single shared instance, so callers can bind MatchesLocalStatus as a delegate without
			/// creating a new filter.
			/// </summary>
			public static readonly BSEMSeniorNavigationSupreme.LocalStatusFilter Instance = new BSEMSeniorNavigationSupreme.LocalStatusFilter();

			/// <summary>
			/// Static slot for a delegate over Parameter; nothing in this class assigns it.
			/// </summary>
			public static Func<Parameter, bool> LocalStatusPredicate;

			/// <summary>
			/// Compares column names rather than Column instances, so any Parameter whose column
			/// has the LocalStatus name matches, whichever Column object it carries.
			/// </summary>
			internal bool MatchesLocalStatus(Parameter a)
			{
				return a.Column.Name.Equals(Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus.Name);
			}
		}

		/// <summary>
		/// Captures one account id so MatchesAccount can be used as a predicate over AccItem lists.
		/// </summary>
		private sealed class AccountIdFilter
		{
			public long AccountId;

			/// <summary>
			/// Exact equality on Aid; no other AccItem field is compared.
			/// </summary>
			internal bool MatchesAccount(AccItem a)
			{
				return a.Aid == this.AccountId;
			}
		}

		/// <summary>
		/// Handles a delete request for a batch of ideas, with an action chosen by each row's
		/// current editor tag. The number of rows affected builds up in _Count.
		/// </summary>
		private sealed class IdeaDeleteProcessor
		{
			public Progress aProgress;

			/// <summary>
			/// Running total of rows already tagged Delete, rows physically deleted and rows
			/// re-tagged. It is raised with Interlocked or under the lock on StatusText.
			/// </summary>
			public int _Count;

			public List<SqlColumn> _NeedColumn;

			public DBIndex _Index;

			/// <summary>
			/// Reads the rows, sorts their ids into "delete" and "re-tag" lists, then runs the two
			/// phases in that order. Example: tags Delete, Add, Add, Update give _Count +1 in the
			/// loop, +2 if DeleteByIds reports 2, then +1 if the tag update reports 1, for 4 in
			/// total.
			/// </summary>
			internal void ProcessDeletes(List<long> ids)
			{
				try
				{
					// Cancellation is checked before the query, per row and between phases. A
					// cancel after the delete phase leaves those deletions done while the re-tag
					// phase is skipped.
					if (this.aProgress != null && this.aProgress.IsCancel)
					{
						return;
					}
					Command command = HuiChuanSql.IdeaSqlQueries.SelectIdeasJoined(this._NeedColumn);
					// An empty ids list still builds an IN-style condition with no values; the
					// batch is expected to be non-empty.
					command.WhereBuilder = (Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == ids.ToArray());
					List<long> addedIds = new List<long>();
					List<long> restoreIds = new List<long>();
					List<Parameters> tagParameters = new List<Parameters>();
					// Progress advances by one per row read, whatever branch the row takes.
					foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(this._Index).Read())
					{
						if (this.aProgress != null && this.aProgress.IsCancel)
						{
							break;
						}
						BCommandHelper.ReportProgress(this.aProgress, 1, BSEMSeniorNavigationSupreme.StatusText);
						// EditorTag is read as a string and parsed, with 0 used when it cannot be
						// converted.
						ETagType eTagType = (ETagType)MyConvert.ToInt((string)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag], 0);
						// Rows already tagged Delete need no write; they are only counted.
						if (eTagType == ETagType.Delete)
						{
							Interlocked.Increment(ref this._Count);
						}
						else if (eTagType == ETagType.Add)
						{
							// Rows tagged Add are collected for physical removal from the idea
							// table, the idea list and the tag table.
							addedIds.Add((long)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId]);
						}
						else
						{
							// Any other tag goes to the re-tag list, together with a tag record
							// built for ETagType.Delete, to be inserted after the update.
							restoreIds.Add((long)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId]);
							tagParameters.Add((Parameters)HuiChuanSql.IdeaSqlQueries.BuildTagFilter(dataReaderItem, ETagType.Delete));
						}
					}
					// Checked again after the loop, because the loop's break on cancel falls
					// through to here.
					if (this.aProgress != null && this.aProgress.IsCancel)
					{
						return;
					}
					if (addedIds != null && addedIds.Count > 0)
					{
						// The returned row count, not the list size, is added to _Count.
						int deletedCount = HuiChuanSql.IdeaSqlQueries.DeleteByIds(this._Index, addedIds);
						lock (BSEMSeniorNavigationSupreme.StatusText)
						{
							this._Count += deletedCount;
						}
						BSEMIdeaList.Delete(this._Index, addedIds);
						BTag.DeleteTag(this._Index, addedIds, ELocalMateriayType.SEMSeniorNavigationSupreme, true, null);
					}
					if (this.aProgress != null && this.aProgress.IsCancel)
					{
						return;
					}
					if (restoreIds != null && restoreIds.Count > 0)
					{
						int updatedCount = HuiChuanSql.IdeaSqlQueries.UpdateEditorTagByIds(this._Index, restoreIds);
						lock (BSEMSeniorNavigationSupreme.StatusText)
						{
							this._Count += updatedCount;
						}
						// A shortfall means some rows were not updated. It is only logged, and the
						// tag records are still inserted for the whole list.
						if (restoreIds != null && updatedCount < restoreIds.Count)
						{
							Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
						}
						// Tag inserts run after the editor-tag update so both reflect the same
						// batch.
						BTag.InsertTag(this._Index, tagParameters);
					}
				}
				catch (Exception ex)
				{
					// Every failure in the method ends here and is logged, not rethrown. Callers
					// learn of partial work only through _Count.
					Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(139152), ex);
				}
			}
		}

		/// <summary>
		/// Copies each selected idea under a fresh id for the account, then removes the source rows
		/// for the given ids.
		/// </summary>
		private sealed class IdeaAddProcessor
		{
			public Progress aProgress;

			public long AccountId;

			/// <summary>
			/// Incremented once per row queued for copying, before its commands have been run.
			/// </summary>
			public int _SuccessCount;

			public List<SqlColumn> _NeedColumns;

			public DBIndex _Index;

			/// <summary>
			/// Commands are buffered and flushed when the buffer exceeds AppConfig.LargeTaskCount;
			/// the final flush runs whatever remains.
			/// </summary>
			internal void ProcessAdds(List<long> ids)
			{
				if (this.aProgress != null && this.aProgress.IsCancel)
				{
					return;
				}
				Command command = HuiChuanSql.IdeaSqlQueries.SelectIdeasJoined(this._NeedColumns);
				// With a null or empty ids list no filter is set, so the joined query reads every
				// row it covers.
				if (ids != null && ids.Count > 0)
				{
					command.WhereBuilder = (Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == ids.ToArray());
				}
				DataReader dataReader = command.ExecuteDataReader(this._Index);
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem dataReaderItem in dataReader.Read())
				{
					if (this.aProgress != null && this.aProgress.IsCancel)
					{
						return;
					}
					// A new id is drawn per row before its commands are built; SetUUID for the
					// account is called only after the final flush.
					long addID = AddMaterialID.GetAddID(this.AccountId, ELocalMateriayType.Idea);
					string title = (string)dataReaderItem[Prilarix.Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.Title];
					// IdeaDeleteAdd receives factory delegates for the idea insert with the new id
					// and for the tag insert, and appends the resulting commands to the buffer.
					BCommandHelper.IdeaDeleteAdd(commands, addID, dataReaderItem, new Func<long, DataReaderItem, string, Command>(HuiChuanSql.IdeaSqlQueries.CreateIdeaInsertWithId), new Func<long, DataReaderItem, ETagType, string, Command>(HuiChuanSql.IdeaSqlQueries.InsertTag), title);
					Interlocked.Increment(ref this._SuccessCount);
					// The progress count passed is commands.Count / 3, matching roughly three
					// commands per row; 300 buffered commands report 100.
					if (commands.Count > AppConfig.LargeTaskCount)
					{
						BCommandHelper.ExCommand(this._Index, commands, this.aProgress, BSEMSeniorNavigationSupreme.StatusText, new int?(commands.Count / 3));
						commands.Clear();
					}
				}
				// Runs the remaining buffer even when it is empty, so the call also occurs for a
				// zero-row read.
				BCommandHelper.ExCommand(this._Index, commands, this.aProgress, BSEMSeniorNavigationSupreme.StatusText, new int?(commands.Count / 3));
				// A cancel inside the row loop returns before this point, so SetUUID is skipped in
				// that case.
				AddMaterialID.SetUUID(this.AccountId);
				if (this.aProgress != null && this.aProgress.IsCancel)
				{
					return;
				}
				// The source rows are removed only after the copies are written and no cancel has
				// been seen. The same ids list, possibly null, is passed on.
				BSEMSeniorNavigationSupreme.DeleteSEMSeniorNavigationSupreme(this.AccountId, ids, null);
			}
		}

		/// <summary>
		/// Sets one column to one value across a batch of ideas, skipping rows whose value already
		/// matches.
		/// </summary>
		private sealed class IdeaUpdateProcessor
		{
			public Progress aProgress;

			public Column aColumn;

			public object aValue;

			public DBIndex _Index;

			/// <summary>
			/// Validation result used when rebuilding each row's local status JSON.
			/// </summary>
			public ValidResult _Valid;

			/// <summary>
			/// Raised by half the command count at each flush, which counts two commands per edited
			/// row; 10 commands add 5.
			/// </summary>
			public int _SuccessCount;

			internal void ProcessUpdates(List<long> ids)
			{
				if (this.aProgress != null && this.aProgress.IsCancel)
				{
					return;
				}
				// The select is built from the target column and the ids, so the row carries the
				// current value of that column.
				DataReader dataReader = BSEMSeniorNavigationSupreme.SelectIdeasWithEditor(this.aColumn, ids).ExecuteDataReader(this._Index);
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem dataReaderItem in dataReader.Read())
				{
					if (this.aProgress != null && this.aProgress.IsCancel)
					{
						return;
					}
					object currentValue = dataReaderItem[this.aColumn];
					// A row is skipped only when both values are non-null and CheckValue accepts
					// them. A null on either side always produces an update.
					if (currentValue != null && this.aValue != null && BTag.CheckValue(this.aColumn, currentValue, this.aValue))
					{
						BCommandHelper.ReportProgress(this.aProgress, 1, BSEMSeniorNavigationSupreme.ExecuteTag);
					}
					else
					{
						// The stored LocalStatus JSON is parsed, and a new status string is
						// produced from _Valid for this column's name.
						List<LocalStatusModel> localStatusList = MyJson.Deserialize<List<LocalStatusModel>>((string)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus]);
						string antiSearchFalse = BSEMSeniorNavigationSupreme.BuildLocalStatusJson(this._Valid, localStatusList, this.aColumn.Name);
						Command command = Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.Update(new Parameter[0]);
						// BuildEditorParameter receives the row's stored EditorTag, before the 0
						// mapping below.
						command.Parameters = new Parameters[]
						{
							BSEMSeniorNavigationSupreme.BuildEditorParameter(this.aColumn, this.aValue, (int)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag], antiSearchFalse, null)
						};
						command.WhereBuilder = (Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == (string)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
						int editorTag = (int)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag];
						// Tag 0 is passed on as 2, the value the word processors pair with
						// ETagType.Update.
						if (editorTag == 0)
						{
							editorTag = 2;
						}
						long ideaId = (long)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId];
						BCommandHelper.IdeaEdit(commands, command, ideaId, dataReaderItem, (ETagType)editorTag, antiSearchFalse, new Func<long, DataReaderItem, ETagType, string, Command>(HuiChuanSql.IdeaSqlQueries.InsertTag));
						// Flush threshold matches the other workers; the progress count here is
						// halved instead of divided by three.
						if (commands.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(this._Index, commands, this.aProgress, BSEMSeniorNavigationSupreme.ExecuteTag, new int?(commands.Count / 2));
							this._SuccessCount += commands.Count / 2;
							commands.Clear();
						}
					}
				}
				// Final flush and count for whatever is still buffered.
				BCommandHelper.ExCommand(this._Index, commands, this.aProgress, BSEMSeniorNavigationSupreme.ExecuteTag, new int?(commands.Count / 2));
				this._SuccessCount += commands.Count / 2;
			}
		}

		/// <summary>
		/// Applies a common word edit to a batch of ideas and collects the plan ids of the rows it
		/// changed.
		/// </summary>
		private sealed class WordCommonEditProcessor
		{
			public Progress aProgress;

			public long AccountId;

			public DBIndex _Index;

			public WordCommonEditModel wordCommonEditModel;

			/// <summary>
			/// Receives one plan id per changed row, so the same id can appear many times.
			/// </summary>
			public ConcurrentBag<long> _ParentIds;

			/// <summary>
			/// The flow matches the delete and replace word workers; only the Apply call and the
			/// edit model differ.
			/// </summary>
			internal void ProcessWordCommonEdits(List<long> list)
			{
				if (this.aProgress != null && this.aProgress.IsCancel)
				{
					return;
				}
				List<SqlColumn> columns = new List<SqlColumn>();
				columns.AddRange(BSEMSeniorNavigationSupreme.BaseColumns);
				columns.AddRange(BSEMSeniorNavigationSupreme.EditorColumns);
				// Selects the base and editor columns together, giving every value the Apply step
				// and the command builders read.
				DataReader dataReader = HuiChuanSql.IdeaSqlQueries.SelectReader(this._Index, columns.ToArray(), Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == list.ToArray());
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem dataReaderItem in dataReader.Read())
				{
					if (this.aProgress != null && this.aProgress.IsCancel)
					{
						return;
					}
					ParameterArray parameterArray = new ParameterArray();
					string statusJSON = (string)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus];
					// ApplyWordCommonEdit fills parameterArray by reference and returns false for
					// rows that need no change, which then produce no commands.
					if (BSEMSeniorNavigationSupreme.ApplyWordCommonEdit(this.AccountId, statusJSON, dataReaderItem, this.wordCommonEditModel, ref parameterArray))
					{
						long planId = (long)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
						long parentId = (long)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
						// The plan id is recorded before any command for the row exists, and stays
						// recorded even if a later cancel stops the flush.
						this._ParentIds.Add(planId);
						string aTitle = BSEMSeniorNavigationSupreme.GetColumnParameterValue((string)dataReaderItem[Prilarix.Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.Title], parameterArray, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
						string aMark = "";
						string validCloudStatus = BSEMSeniorNavigationSupreme.GetParameterValue(statusJSON, parameterArray);
						// With NeedBackup the edit goes through BuildInsertCommands with an empty
						// mark; otherwise the row is updated in place through IdeaWordEdit.
						if (this.wordCommonEditModel.NeedBackup)
						{
							BSEMSeniorNavigationSupreme.BuildInsertCommands(this.AccountId, commands, parameterArray, dataReaderItem, aTitle, aMark, validCloudStatus);
						}
						else
						{
							ETagType eTagType = (ETagType)(int)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag];
							// A row with tag 0 gets EditorTag 2 added to its update parameters and
							// is handled as ETagType.Update, so the write marks it as edited.
							if ((int)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag] == 0)
							{
								parameterArray.Add(Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag, 2, false);
								eTagType = ETagType.Update;
							}
							string localTitle = (string)dataReaderItem[Prilarix.Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.Title];
							BCommandHelper.IdeaWordEdit(commands, (long)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId], dataReaderItem, parameterArray, eTagType, validCloudStatus, new Func<long, ParameterArray, Command>(HuiChuanSql.IdeaSqlQueries.UpdateIdeaParameters), new Func<long, DataReaderItem, ETagType, string, Command>(HuiChuanSql.IdeaSqlQueries.InsertTag), localTitle);
						}
						// Flushes in chunks, reporting a third of the command count as progress.
						if (commands.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(this._Index, commands, this.aProgress, BSEMSeniorNavigationSupreme.ExecuteTag, new int?(commands.Count / 3));
							commands.Clear();
						}
					}
				}
				// Runs what remains in the buffer after the loop.
				BCommandHelper.ExCommand(this._Index, commands, this.aProgress, BSEMSeniorNavigationSupreme.ExecuteTag, new int?(commands.Count / 3));
			}
		}

		/// <summary>
		/// Applies a word-delete edit to a batch of ideas. It follows the same read, apply, buffer
		/// and flush path as the common edit worker.
		/// </summary>
		private sealed class WordDeleteProcessor
		{
			public Progress aProgress;

			public long AccountId;

			public DBIndex _Index;

			public WordDeleteEditModel wordDeleteEditModel;

			public ConcurrentBag<long> _ParentIds;

			/// <summary>
			/// Cancellation returns immediately, so rows past that point and the unflushed buffer
			/// are dropped.
			/// </summary>
			internal void ProcessWordDeletes(List<long> list)
			{
				if (this.aProgress != null && this.aProgress.IsCancel)
				{
					return;
				}
				List<SqlColumn> columns = new List<SqlColumn>();
				columns.AddRange(BSEMSeniorNavigationSupreme.BaseColumns);
				columns.AddRange(BSEMSeniorNavigationSupreme.EditorColumns);
				DataReader dataReader = HuiChuanSql.IdeaSqlQueries.SelectReader(this._Index, columns.ToArray(), Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == list.ToArray());
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem dataReaderItem in dataReader.Read())
				{
					if (this.aProgress != null && this.aProgress.IsCancel)
					{
						return;
					}
					ParameterArray parameterArray = new ParameterArray();
					string statusJSON = (string)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus];
					// Unlike the common and replace edits, this Apply call takes no account id.
					if (BSEMSeniorNavigationSupreme.ApplyWordDeleteEdit(statusJSON, dataReaderItem, this.wordDeleteEditModel, ref parameterArray))
					{
						long planId = (long)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
						long parentId = (long)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
						this._ParentIds.Add(planId);
						string aTitle = BSEMSeniorNavigationSupreme.GetColumnParameterValue((string)dataReaderItem[Prilarix.Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.Title], parameterArray, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
						string aMark = "";
						string validCloudStatus = BSEMSeniorNavigationSupreme.GetParameterValue(statusJSON, parameterArray);
						// NeedBackup on the delete model chooses between the backup insert path
						// and the in-place update path.
						if (this.wordDeleteEditModel.NeedBackup)
						{
							BSEMSeniorNavigationSupreme.BuildInsertCommands(this.AccountId, commands, parameterArray, dataReaderItem, aTitle, aMark, validCloudStatus);
						}
						else
						{
							ETagType eTagType = (ETagType)(int)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag];
							if ((int)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag] == 0)
							{
								parameterArray.Add(Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag, 2, false);
								eTagType = ETagType.Update;
							}
							string localTitle = (string)dataReaderItem[Prilarix.Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.Title];
							BCommandHelper.IdeaWordEdit(commands, (long)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId], dataReaderItem, parameterArray, eTagType, validCloudStatus, new Func<long, ParameterArray, Command>(HuiChuanSql.IdeaSqlQueries.UpdateIdeaParameters), new Func<long, DataReaderItem, ETagType, string, Command>(HuiChuanSql.IdeaSqlQueries.InsertTag), localTitle);
						}
						if (commands.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(this._Index, commands, this.aProgress, BSEMSeniorNavigationSupreme.ExecuteTag, new int?(commands.Count / 3));
							commands.Clear();
						}
					}
				}
				BCommandHelper.ExCommand(this._Index, commands, this.aProgress, BSEMSeniorNavigationSupreme.ExecuteTag, new int?(commands.Count / 3));
			}
		}

		/// <summary>
		/// Applies a word-replace edit, using a prepared Regex, to a batch of ideas and collects
		/// the plan ids of the rows it changed.
		/// </summary>
		private sealed class WordReplaceProcessor
		{
			public Progress aProgress;

			public long AccountId;

			public DBIndex _Index;

			public WordReplaceEditModel wordReplaceEditModel;

			/// <summary>
			/// Shared pattern handed unchanged to ApplyWordReplaceEdit for every row.
			/// </summary>
			public Regex _Regex;

			public ConcurrentBag<long> _ParentIds;

			/// <summary>
			/// Same structure as the other word workers, with the Regex passed to the Apply step.
			/// </summary>
			internal void ProcessWordReplaces(List<long> list)
			{
				if (this.aProgress != null && this.aProgress.IsCancel)
				{
					return;
				}
				List<SqlColumn> columns = new List<SqlColumn>();
				columns.AddRange(BSEMSeniorNavigationSupreme.BaseColumns);
				columns.AddRange(BSEMSeniorNavigationSupreme.EditorColumns);
				DataReader dataReader = HuiChuanSql.IdeaSqlQueries.SelectReader(this._Index, columns.ToArray(), Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == list.ToArray());
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem dataReaderItem in dataReader.Read())
				{
					if (this.aProgress != null && this.aProgress.IsCancel)
					{
						return;
					}
					ParameterArray parameterArray = new ParameterArray();
					string statusJSON = (string)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus];
					// The account id, the stored status JSON and the Regex all go to the Apply
					// step, which fills parameterArray when the row changes.
					if (BSEMSeniorNavigationSupreme.ApplyWordReplaceEdit(this.AccountId, statusJSON, dataReaderItem, this.wordReplaceEditModel, this._Regex, ref parameterArray))
					{
						long planId = (long)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
						long parentId = (long)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
						this._ParentIds.Add(planId);
						string aTitle = BSEMSeniorNavigationSupreme.GetColumnParameterValue((string)dataReaderItem[Prilarix.Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.Title], parameterArray, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
						string aMark = "";
						// Reads LocalStatus from the row again rather than reusing statusJSON;
						// both hold the same column value.
						string validCloudStatus = BSEMSeniorNavigationSupreme.GetParameterValue((string)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus], parameterArray);
						if (this.wordReplaceEditModel.NeedBackup)
						{
							BSEMSeniorNavigationSupreme.BuildInsertCommands(this.AccountId, commands, parameterArray, dataReaderItem, aTitle, aMark, validCloudStatus);
						}
						else
						{
							ETagType eTagType = (ETagType)(int)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag];
							if ((int)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag] == 0)
							{
								parameterArray.Add(Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag, 2, false);
								eTagType = ETagType.Update;
							}
							string localTitle = (string)dataReaderItem[Prilarix.Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.Title];
							BCommandHelper.IdeaWordEdit(commands, (long)dataReaderItem[Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId], dataReaderItem, parameterArray, eTagType, validCloudStatus, new Func<long, ParameterArray, Command>(HuiChuanSql.IdeaSqlQueries.UpdateIdeaParameters), new Func<long, DataReaderItem, ETagType, string, Command>(HuiChuanSql.IdeaSqlQueries.InsertTag), localTitle);
						}
						if (commands.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(this._Index, commands, this.aProgress, BSEMSeniorNavigationSupreme.ExecuteTag, new int?(commands.Count / 3));
							commands.Clear();
						}
					}
				}
				// Final flush of the remaining replace commands, again counting three commands per
				// row for progress.
				BCommandHelper.ExCommand(this._Index, commands, this.aProgress, BSEMSeniorNavigationSupreme.ExecuteTag, new int?(commands.Count / 3));
			}
		}
	}
}
