/*
 * Runs account-scoped operations on the hot-guide component rows in ComponentHotGuideEditor:
 * insert one row, export rows as delimited text, paste them into another account by copy or cut,
 * delete, delete and re-add, and apply bulk word edits. The bulk operations share one pattern.
 * Each checks the Progress for cancellation, resolves a DBIndex with DBKeyHelper, splits the id
 * list with ListSplitHelper using AppConfig.TaskCount, and runs a per-chunk method of a state
 * object through Parallel.ForEach. That state object carries the progress, database index and
 * counters that all chunks share, and its counters are read only after ForEach has returned.
 * Exceptions are logged through AppLogger and become a false, a zero, a partial count or partial
 * text; they are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BComponentHotGuide
	{
		/// <summary>
		/// Column list that CopyToTarget and CutToTarget pass to ComponentHotGuideEditor.Select to
		/// build the shared select command for every source chunk.
		/// </summary>
		private static List<SqlColumn> SelectColumns;

		private static List<SqlColumn> ReportColumns;

		private static List<SqlColumn> DetailColumns;

		/// <summary>
		/// Serves as both the select list and the output column order in Copy, so any change to it
		/// changes both the query and the layout of the exported text.
		/// </summary>
		public static List<SqlColumn> mCopyColumn;

		private static List<SqlColumn> BaseColumns;

		private static string ColumnNameKeyA;

		/// <summary>
		/// Lock object that Copy holds while it reads and advances the progress value.
		/// </summary>
		private static string CopyProgressLock;

		private static string ColumnNameKeyB;

		private static string ColumnNameKeyC;

		private static string ColumnNameKeyD;

		private static string ColumnNameKeyE;

		private static string ColumnNameKeyF;

		private static SqlColumn[] ColumnArray;

		public static readonly Dictionary<string, SqlColumn> DisplayColumn;

		public static List<SqlColumn> ColumnsReportDetails;

		public static readonly Dictionary<string, SqlColumn> ExportColumn;

		/// <summary>
		/// Runs worker.RemoveGuides on each chunk of ids against the account's database.
		/// Parallel.ForEach blocks until every chunk has finished, so the count returned afterwards
		/// includes all chunks. If the Progress is already cancelled it returns 0 at once, and
		/// after an exception it returns whatever count had been reached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int Restore(long acc, List<long> list, Progress aProgress)
		{
			HotGuideSyncWorker worker = new HotGuideSyncWorker();
			worker.aProgress = aProgress;
			worker._SuccessCount = 0;
			try
			{
				if (worker.aProgress != null && worker.aProgress.IsCancel)
				{
					return worker._SuccessCount;
				}
				worker._Index = DBKeyHelper.GetDBIndex(acc);
				Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), worker.RemoveGuides);
				return worker._SuccessCount;
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(129390), ex);
				return worker._SuccessCount;
			}
		}

		/// <summary>
		/// Takes a new id from AddMaterialID and builds a local-status string from
		/// ComponentHotGuideValid. It then makes three writes in order: an editor row with the
		/// caller's columns plus that id, EditorTag 1, Status 5 and the local status; a
		/// BComponentList row with code 105016; and an Add tag. A negative result from either
		/// insert returns false and skips the later writes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
		{
			try
			{
				long addID = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);
				string aLocalSatus = ComponentHotGuideValid.ValidColumns(aColumnDic);
				DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
				int total = 0;
				int succeeded = 0;
				ParameterArray parameterArray = BuildParameters(aColumnDic);
				List<Parameter> list = new List<Parameter>();
				Parameter[] parameters = parameterArray.ToArray();
				foreach (Parameter item in parameters)
				{
					list.Add(item);
				}
				// An empty column dictionary produces no parameters, so the method returns false
				// before any row is written, though the id from GetAddID has already been taken.
				if (list == null || list.Count == 0)
				{
					return false;
				}
				list.Add(ComponentHotGuideEditor.ComponentID == addID);
				list.Add(ComponentHotGuideEditor.EditorTag == (short)1);
				list.Add(ComponentHotGuideEditor.Status == 5);
				list.Add(ComponentHotGuideEditor.LocalStatus == aLocalSatus);
				if (ComponentHotGuideEditor.Insert(list.ToArray()).ExecuteNonQuery(dBIndex) < 0)
				{
					return false;
				}
				if (BComponentList.Insert(dBIndex, addID, 105016) < 0)
				{
					return false;
				}
				// The tag insert must return more than zero. If it returns zero, succeeded stays 0
				// against a total of 1 and the method returns false, even though both rows were
				// already inserted.
				if (BTag.InsertTag(dBIndex, addID, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentHotGuide, aLocalSatus) > 0)
				{
					Interlocked.Increment(ref succeeded);
				}
				total++;
				return succeeded == total;
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(129442), ex);
				return false;
			}
		}

		/// <summary>
		/// Passes each dictionary entry to BTag.GetParameter, which appends to the array through
		/// the ref argument, so the parameter order follows the dictionary's enumeration order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
		{
			ParameterArray parameterArray = new ParameterArray();
			foreach (KeyValuePair<SqlColumn, object> item in a)
			{
				BTag.GetParameter(item.Key.Column, item.Value, ref parameterArray);
			}
			return parameterArray;
		}

		/// <summary>
		/// Reads the listed ids using mCopyColumn and writes one line per row: a newline, the
		/// account name, the separator, then each formatted column value followed by the separator.
		/// A cancel returns the text built so far.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
		{
			AccountFilter accountFilter = new AccountFilter();
			accountFilter.AccountId = acc;
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return stringBuilder;
				}
				DBIndex dBIndex = DBKeyHelper.GetDBIndex(accountFilter.AccountId);
				Command command = ComponentHotGuideEditor.Select(mCopyColumn.ToArray());
				command.WhereBuilder = (WhereBuilder)(ComponentHotGuideEditor.ComponentID == list.ToArray());
				DataReader reader = command.ExecuteDataReader(dBIndex);
				// The null-conditional gives null when no configured account matches, and
				// StringBuilder.Append(null) adds nothing, so the line then starts directly with
				// the separator.
				string accountName = AppConfig.AccountList.Find(accountFilter.MatchesAccount)?.AName;
				int pending = 0;
				foreach (DataReaderItem item in reader.Read())
				{
					if (aProgress != null)
					{
						if (aProgress.IsCancel)
						{
							return stringBuilder;
						}
						Interlocked.Increment(ref pending);
						// Rows are counted in pending and added to the progress value in batches.
						// For example, with LargeTaskCount 50 and 120 rows, progress rises by 50
						// twice, and the last 20 rows are never reported.
						if (pending >= AppConfig.LargeTaskCount)
						{
							lock (CopyProgressLock)
							{
								int progressValue = MyConvert.ToInt(aProgress.Value);
								progressValue += pending;
								aProgress.SetValue(progressValue);
								pending = 0;
							}
						}
					}
					stringBuilder.AppendLine();
					stringBuilder.Append(accountName);
					stringBuilder.Append(StringResources.StringLookup.GetMessage(26018));
					foreach (SqlColumn item2 in mCopyColumn)
					{
						stringBuilder.Append(FormatColumnValue(item2, item));
						stringBuilder.Append(StringResources.StringLookup.GetMessage(26018));
					}
				}
				return stringBuilder;
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
				return stringBuilder;
			}
		}

		/// <summary>
		/// Chooses the display text by the column's name; any column not named in the branches
		/// below falls through to the raw value's ToString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string FormatColumnValue(SqlColumn aCol, DataReaderItem aValue)
		{
			string name = aCol.Name;
			if (name == StringResources.StringLookup.GetMessage(3916))
			{
				// The raw value is cast to string and parsed with a default of 0, so an unparsable
				// value is shown as 0 in the given format, while exactly -1 maps to a fixed text.
				double number = MyConvert.ToDouble((string)aValue[aCol.Name], 0d);
				if (number == -1d)
				{
					return StringResources.StringLookup.GetMessage(26010);
				}
				return number.ToString(StringResources.StringLookup.GetMessage(25998));
			}
			if (name == StringResources.StringLookup.GetMessage(25744))
			{
				return CommonTypeManager.GetPauseDesc(aValue[aCol.Name]);
			}
			if (name == StringResources.StringLookup.GetMessage(25850))
			{
				// Only three stored status values have their own mapping, and any other value
				// falls back to the same text as the first case.
				string status = aValue[aCol.Name].ToString();
				if (status == StringResources.StringLookup.GetMessage(125382))
				{
					return StringResources.StringLookup.GetMessage(240);
				}
				if (status == StringResources.StringLookup.GetMessage(125388))
				{
					return StringResources.StringLookup.GetMessage(248);
				}
				if (status == StringResources.StringLookup.GetMessage(125394))
				{
					return StringResources.StringLookup.GetMessage(262);
				}
				return StringResources.StringLookup.GetMessage(240);
			}
			if (name == StringResources.StringLookup.GetMessage(114286))
			{
				string result3;
				GetCommonType.GetFinanceStateDesc(aValue[aCol.Name], out result3);
				return result3;
			}
			return aValue[aCol.Name].ToString();
		}

		/// <summary>
		/// Dispatches on the edit type; any value other than Copy or Cut does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
		{
			try
			{
				switch (editType)
				{
				case CopyCutPasteType.Copy:
					CopyToTarget(aTargetAccount, indexs, progress);
					break;
				case CopyCutPasteType.Cut:
					CutToTarget(aTargetAccount, indexs, progress);
					break;
				}
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125400), ex);
			}
		}

		/// <summary>
		/// Builds one shared CopyContext holding the target index and select command, then creates
		/// a CopyBatch for each source account. Source accounts are handled one after another, and
		/// only the chunks within one account run in parallel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CopyToTarget(long aTargetAccount, Dictionary<long, List<long>> sourceIndex, Progress aProgress)
		{
			CopyContext copyContext = new CopyContext();
			copyContext.aTargetAccount = aTargetAccount;
			copyContext.aProgress = aProgress;
			try
			{
				copyContext._TargetIndex = DBKeyHelper.GetDBIndex(copyContext.aTargetAccount);
				copyContext._SelectCommand = ComponentHotGuideEditor.Select(SelectColumns.ToArray());
				foreach (long key in sourceIndex.Keys)
				{
					CopyBatch copyBatch = new CopyBatch();
					copyBatch.Context = copyContext;
					copyBatch._SourceIndex = DBKeyHelper.GetDBIndex(key);
					List<List<long>> list = ListSplitHelper<long>.SplitByCount(sourceIndex[key], AppConfig.TaskCount);
					copyBatch.keyValuePairs = new Dictionary<SqlColumn, object>();
					// When the source account differs from the target, the batch carries overrides
					// that bind the rows to the target account at account level. When they are the
					// same, the override dictionary stays empty.
					if (key != copyBatch.Context.aTargetAccount)
					{
						copyBatch.keyValuePairs[(SqlColumn)ComponentHotGuideEditor.ComponentBindings] =
							copyBatch.Context.aTargetAccount;
						copyBatch.keyValuePairs[(SqlColumn)ComponentHotGuideEditor.ComponentLevel] =
							EComponentBindLevel.Account;
					}
					Parallel.ForEach(list, copyBatch.RunCopy);
				}
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125414), ex);
			}
		}

		/// <summary>
		/// Follows the same shape as CopyToTarget but runs CutSourceContext.RunMove on each chunk.
		/// It checks for cancellation before each source account, so a cancel skips all remaining
		/// source accounts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CutToTarget(long aTargetAccount, Dictionary<long, List<long>> sourceIndex, Progress aProgress)
		{
			CutState cutState = new CutState();
			cutState.aProgress = aProgress;
			cutState.aTargetAccount = aTargetAccount;
			try
			{
				cutState._TargetIndex = DBKeyHelper.GetDBIndex(cutState.aTargetAccount);
				cutState._SelectCommand = ComponentHotGuideEditor.Select(SelectColumns.ToArray());
				foreach (long key in sourceIndex.Keys)
				{
					CutSourceContext cutSource = new CutSourceContext();
					cutSource.Context = cutState;
					if (cutSource.Context.aProgress != null && cutSource.Context.aProgress.IsCancel)
					{
						break;
					}
					cutSource._SourceIndex = DBKeyHelper.GetDBIndex(key);
					List<List<long>> list = ListSplitHelper<long>.SplitByCount(sourceIndex[key], AppConfig.TaskCount);
					Dictionary<SqlColumn, object> dictionary = new Dictionary<SqlColumn, object>();
					if (key != cutSource.Context.aTargetAccount)
					{
						dictionary[(SqlColumn)ComponentHotGuideEditor.ComponentBindings] =
							cutSource.Context.aTargetAccount;
						dictionary[(SqlColumn)ComponentHotGuideEditor.ComponentLevel] =
							EComponentBindLevel.Account;
					}
					Parallel.ForEach(list, cutSource.RunMove);
				}
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125436), ex);
			}
		}

		/// <summary>
		/// Runs deleteState.RunSync on each chunk against one account's database and returns the
		/// shared count. A cancel that happens while the chunks run makes the method return 0, even
		/// though some chunks may already have deleted rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int Delete(long acc, List<long> list, Progress aProgress = null)
		{
			DeleteState deleteState = new DeleteState();
			deleteState.aProgress = aProgress;
			deleteState.list = list;
			deleteState._Count = 0;
			try
			{
				if (deleteState.aProgress != null && deleteState.aProgress.IsCancel)
				{
					return 0;
				}
				deleteState._Index = DBKeyHelper.GetDBIndex(acc);
				List<List<long>> list2 = ListSplitHelper<long>.SplitByCount(deleteState.list, AppConfig.TaskCount);
				// The lock key is assigned before ForEach starts so that every chunk sees the same
				// value.
				deleteState._Lock = StringResources.StringLookup.GetMessage(125456);
				Parallel.ForEach(list2, deleteState.RunSync);
				if (deleteState.aProgress != null && deleteState.aProgress.IsCancel)
				{
					return 0;
				}
				return deleteState._Count;
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125478), ex);
				return deleteState._Count;
			}
		}

		/// <summary>
		/// Runs reAddState.RunReinsert on each chunk. This method resolves no DBIndex itself; the
		/// chunks work from the account id stored in the state object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
		{
			DeleteReAddState reAddState = new DeleteReAddState();
			reAddState.aProgress = aProgress;
			reAddState.AccountId = acc;
			reAddState._SuccessCount = 0;
			try
			{
				if (reAddState.aProgress != null && reAddState.aProgress.IsCancel)
				{
					return 0;
				}
				Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), reAddState.RunReinsert);
				if (reAddState.aProgress != null && reAddState.aProgress.IsCancel)
				{
					return 0;
				}
				// AddMaterialID.SetUUID runs only after every chunk has finished without a cancel.
				// A cancel at any point returns 0 and skips it.
				AddMaterialID.SetUUID(reAddState.AccountId);
				return reAddState._SuccessCount;
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(129486), ex);
				return reAddState._SuccessCount;
			}
		}

		/// <summary>
		/// The edit mode is cast with as, so an argument of another type leaves the model null. The
		/// Columns access then throws, and the catch logs the error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
		{
			UpdateContext updateContext = new UpdateContext();
			updateContext.aProgress = aProgress;
			updateContext.AccountId = acc;
			try
			{
				updateContext.wordCommonEditModel = (aEditMode as WordCommonEditModel);
				if (updateContext.aProgress != null && updateContext.aProgress.IsCancel)
				{
					return;
				}
				updateContext._Columns = MergeColumns(updateContext.wordCommonEditModel.Columns);
				updateContext._Index = DBKeyHelper.GetDBIndex(updateContext.AccountId);
				ParallelOptions parallelOptions = new ParallelOptions();
				// At most four chunks run at once, whatever the chunk count.
				parallelOptions.MaxDegreeOfParallelism = 4;
				Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), parallelOptions, updateContext.RunUpdate);
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
			}
		}

		/// <summary>
		/// For each selected column, checks the edit against the row's current value and records
		/// the new value and an updated local-status entry when the check accepts it. The
		/// serialized local-status list is added as a parameter only when at least one column
		/// changed, and the return value is true exactly in that case.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ApplyCommonEdit(long aID, string aLocalStatus, DataReaderItem item,
			WordCommonEditModel wordCommonEditModel, ref ParameterArray parameterArray)
		{
			bool changed = true;
			try
			{
				string localStatusJson = null;
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
				bool result = false;
				for (int i = 0; i < wordCommonEditModel.Columns.Count; i++)
				{
					Column column = wordCommonEditModel.Columns[i].Column;
					string name = column.Name;
					string lowerName = name.ToLower();
					// Three looked-up column names take the path below through WordEditCommonHttp
					// and use the NewValue it returns. Every other column is checked with
					// WordEditCommon and is written with CommonString unchanged.
					if (!(lowerName == StringResources.StringLookup.GetMessage(3716)) && !(lowerName == StringResources.StringLookup.GetMessage(6238)) && !(lowerName == StringResources.StringLookup.GetMessage(6418)))
					{
						// With IsSkipNull set, a column whose current value is null or empty is
						// left untouched and adds no local-status entry.
						if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
						{
							continue;
						}
						if (WordEditHelper.WordEditCommon((string)item[name], wordCommonEditModel.CommonString).Result)
						{
							parameterArray.Add(column, wordCommonEditModel.CommonString, false);
							list = ValidCommon.GetLocalStatusModel(ComponentHotGuideValid.ValidColumn(column, wordCommonEditModel.CommonString), list, name);
							// changed is always true, so any accepted column sets result to true.
							result |= changed;
						}
						continue;
					}
					if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
					{
						continue;
					}
					WordEditResult editResult = WordEditHelper.WordEditCommonHttp((string)item[name], wordCommonEditModel.CommonString);
					string aParam = editResult.NewValue;
					if (editResult.Result)
					{
						parameterArray.Add(column, aParam, false);
						list = ValidCommon.GetLocalStatusModel(ComponentHotGuideValid.ValidColumn(column, aParam), list, name);
						result |= changed;
					}
				}
				if (!result)
				{
					return result;
				}
				localStatusJson = MyJson.SerializeObject(list);
				parameterArray.Add(ComponentHotGuideEditor.LocalStatus, localStatusJson, false);
				return result;
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
				return false;
			}
		}

		/// <summary>
		/// Works like WordEditCommon but uses a WordDeleteEditModel and runs
		/// deleteContext.ApplyWordDelete on each chunk, with at most four chunks at once. A mode of
		/// another type throws inside the try and is logged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
		{
			DeleteContext deleteContext = new DeleteContext();
			deleteContext.aProgress = aProgress;
			deleteContext.Ids = Ids;
			try
			{
				deleteContext.wordDeleteEditModel = (aEditMode as WordDeleteEditModel);
				if (deleteContext.aProgress != null && deleteContext.aProgress.IsCancel)
				{
					return;
				}
				deleteContext._Columns = MergeColumns(deleteContext.wordDeleteEditModel.Columns);
				deleteContext._Index = DBKeyHelper.GetDBIndex(acc);
				ParallelOptions parallelOptions = new ParallelOptions();
				parallelOptions.MaxDegreeOfParallelism = 4;
				Parallel.ForEach(ListSplitHelper<long>.SplitByCount(deleteContext.Ids, AppConfig.TaskCount), parallelOptions, deleteContext.ApplyWordDelete);
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
			}
		}


		/// <summary>
		/// Builds the find regex once from FindString and ROpt before the loop, so all chunks of
		/// ApplyWordReplace share one regex along with the merged columns and the database index.
		/// At most four chunks run at once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
		{
			WordReplaceContext replaceContext = new WordReplaceContext();
			replaceContext.aProgress = aProgress;
			replaceContext.Accumulator = acc;
			replaceContext.Ids = Ids;
			try
			{
				replaceContext.wordReplaceEditModel = (aEditMode as WordReplaceEditModel);
				if (replaceContext.aProgress != null && replaceContext.aProgress.IsCancel)
				{
					return;
				}
				replaceContext._Columns = MergeColumns(replaceContext.wordReplaceEditModel.Columns);
				replaceContext._Regex = WordEditHelper.GetWordEditRegex(replaceContext.wordReplaceEditModel.FindString, replaceContext.wordReplaceEditModel.ROpt);
				replaceContext._Index = DBKeyHelper.GetDBIndex(replaceContext.Accumulator);
				ParallelOptions parallelOptions = new ParallelOptions();
				parallelOptions.MaxDegreeOfParallelism = 4;
				Parallel.ForEach(ListSplitHelper<long>.SplitByCount(replaceContext.Ids, AppConfig.TaskCount), parallelOptions, replaceContext.ApplyWordReplace);
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
			}
		}
	}
}
