/*
 * Runs bulk operations on the editor rows of one account, keyed by idea id: single-value lookup,
 * copying rows to delimited text, deletion, delete-then-re-add, column updates, and entry points
 * for word and URL edits. Each bulk method resolves the account's database with
 * DBKeyHelper.GetDBIndex, splits the ids into chunks of AppConfig.TaskCount and runs the chunks
 * with Parallel.ForEach. Inside a chunk, rows are read, commands are queued into a local list
 * through BCommandHelper, and the list is executed and cleared whenever it grows past
 * AppConfig.LargeTaskCount, with one last execution at the end of the chunk. Progress cancellation
 * is checked before any work starts, and exceptions are logged with a localized message instead of
 * being thrown to the caller.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Bll
{
	using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

	public partial class BSEMSeniorCardSubChain
	{
		/// <summary>
		/// Columns that DeleteReAddSEMSeniorCardSubChain reads, together with CommonColumns, so
		/// that each deleted row can be rebuilt from its old title, states, pause reason and
		/// creative id.
		/// </summary>
		private static List<SqlColumn> BaseColumns = new List<SqlColumn>
		{HuiChuan.SEMSeniorCardSubChainEditor.ParentState, HuiChuan.SEMSeniorCardSubChainEditor.State, HuiChuan.SEMSeniorCardSubChainEditor.PauseReason, HuiChuan.SEMSeniorCardSubChainEditor.Title, HuiChuan.SEMSeniorCardSubChainEditor.HuiChuanCreativeId, HuiChuan.EditorPlanHuiChuan.PlanId, HuiChuan.EditorPlanHuiChuan.TemplateType};

		private static List<SqlColumn> DetailColumns;

		/// <summary>
		/// Appended to the column list of both DeleteSEMSeniorCardSubChain and
		/// DeleteReAddSEMSeniorCardSubChain; the State column read here is the one the delete
		/// grouping tests.
		/// </summary>
		private static List<SqlColumn> CommonColumns = new List<SqlColumn>
		{
			HuiChuan.SEMSeniorCardSubChainEditor.Length,
			HuiChuan.SEMSeniorCardSubChainEditor.State,
			HuiChuan.SEMSeniorCardSubChainEditor.ParentState,
			HuiChuan.SEMSeniorCardSubChainEditor.HuiChuanCreativeId,
			HuiChuan.SEMSeniorCardSubChainEditor.PauseReason,
			HuiChuan.SEMSeniorCardSubChainEditor.PlanId,
			HuiChuan.EditorPlanHuiChuan.TemplateType
		};

		/// <summary>
		/// Serves as both the SELECT list and the output order in Copy, so adding a column here
		/// also adds a field to every copied line.
		/// </summary>
		public static List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {
            HuiChuan.Plan.ShowName,
            HuiChuan.EditorPlanHuiChuan.TemplateType,
            HuiChuan.EditorPlanHuiChuan.PlanName,
            HuiChuan.SEMSeniorCardSubChainEditor.Title,
            HuiChuan.SEMSeniorCardSubChainEditor.Path,
            HuiChuan.SEMSeniorCardSubChainEditor.PauseReason,
        };

		private static List<SqlColumn> DefaultColumns;

		/// <summary>
		/// Passed as the label to every BCommandHelper execute and progress call in this class;
		/// ReportMessage is the label used while Copy reports progress.
		/// </summary>
		private static string ExecuteMessage = "BSEMSeniorCardSubChain";

		private static string ReportMessage = "BSEMSeniorCardSubChain";

		private static string DefaultText;

		private static string CommandName;

		private static string SeparatorText;

		private static string ExecuteTag;

		private static SqlColumn[] ColumnArray;

		/// <summary>
		/// Maps each column's nameof key to the column that is shown for it.
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> DisplayColumn
			= new Dictionary<string, SqlColumn>
		{
			{ nameof(HuiChuan.EditorPlanHuiChuan.TemplateType), HuiChuan.EditorPlanHuiChuan.TemplateType },
			{ nameof(HuiChuan.EditorPlanHuiChuan.PlanName), HuiChuan.EditorPlanHuiChuan.PlanName },
            { nameof(HuiChuan.SEMSeniorCardSubChainEditor.Title), HuiChuan.SEMSeniorCardSubChainEditor.Title },
			{ nameof(HuiChuan.SEMSeniorCardSubChainEditor.Path), HuiChuan.SEMSeniorCardSubChainEditor.Path},
			{ nameof(HuiChuan.SEMSeniorCardSubChainEditor.State), HuiChuan.SEMSeniorCardSubChainEditor.State},
			{ nameof(HuiChuan.SEMSeniorCardSubChainEditor.ParentState), HuiChuan.SEMSeniorCardSubChainEditor.ParentState},
            { nameof(HuiChuan.SEMSeniorCardSubChainEditor.PauseReason), HuiChuan.SEMSeniorCardSubChainEditor.PauseReason},
			
		};

		/// <summary>
		/// Uses both the raw state codes and their text forms, plus region, transient data, length
		/// and mobile URL columns.
		/// </summary>
		public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
		{
			HuiChuan.EditorPlanHuiChuan.TemplateType,
			HuiChuan.EditorPlanHuiChuan.PlanName,
			HuiChuan.SEMSeniorCardSubChainEditor.Title,
			HuiChuan.SEMSeniorCardSubChainEditor.Path,
            HuiChuan.SEMSeniorCardSubChainEditor.RegionType,
            HuiChuan.SEMSeniorCardSubChainEditor.TransientData,
			HuiChuan.SEMSeniorCardSubChainEditor.Length,
			HuiChuan.SEMSeniorCardSubChainEditor.StateText_V3,
			HuiChuan.SEMSeniorCardSubChainEditor.State,
			HuiChuan.SEMSeniorCardSubChainEditor.ParentStateText,
			HuiChuan.SEMSeniorCardSubChainEditor.ParentState,
			HuiChuan.SEMSeniorCardSubChainEditor.PauseReason,
			HuiChuan.SEMSeniorCardSubChainEditor.HuiChuanCreativeId,
			HuiChuan.SEMSeniorCardSubChainEditor.MobileUrl,
		};

		/// <summary>
		/// Uses text columns (TemplateTypeText, RegionTypeText, StateText) where the display and
		/// report lists hold raw codes, so exported values are readable rather than numeric.
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> ExportColumn
			= new Dictionary<string, SqlColumn>
		{
			{ nameof(HuiChuan.EditorPlanHuiChuan.TemplateTypeText), HuiChuan.EditorPlanHuiChuan.TemplateTypeText },
			{ nameof(HuiChuan.EditorPlanHuiChuan.PlanName), HuiChuan.EditorPlanHuiChuan.PlanName },
            { nameof(HuiChuan.SEMSeniorCardSubChainEditor.Title), HuiChuan.SEMSeniorCardSubChainEditor.Title },
			{ nameof(HuiChuan.SEMSeniorCardSubChainEditor.Path), HuiChuan.SEMSeniorCardSubChainEditor.Path},
            { nameof(HuiChuan.SEMSeniorCardSubChainEditor.RegionTypeText), HuiChuan.SEMSeniorCardSubChainEditor.RegionTypeText},
            { nameof(HuiChuan.SEMSeniorCardSubChainEditor.TransientData), HuiChuan.SEMSeniorCardSubChainEditor.TransientData},
			{ nameof(HuiChuan.SEMSeniorCardSubChainEditor.Length), HuiChuan.SEMSeniorCardSubChainEditor.Length},
			{ nameof(HuiChuan.SEMSeniorCardSubChainEditor.StateText), HuiChuan.SEMSeniorCardSubChainEditor.StateText},
			{ nameof(HuiChuan.SEMSeniorCardSubChainEditor.ParentStateText), HuiChuan.SEMSeniorCardSubChainEditor.ParentStateText},
			
		};




		/// <summary>
		/// Reads one column of one idea from the SEMSeniorCardSubChain table, which is not the
		/// editor table that the other methods use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object GetSEMSeniorCardSubChain(int plat, long accId, long SEMSeniorCardSubChainId, SqlColumn column)
		{
			// An account id of zero means no account, so the database is not queried and the
			// result is null.
			if (accId == 0)
			{
				return null;
			}
			var aDBIndex = DBKeyHelper.GetDBIndex(accId);
			var command = HuiChuan.SEMSeniorCardSubChain.Select(column);
			command.WhereBuilder =
				HuiChuan.SEMSeniorCardSubChain.IdeaId == SEMSeniorCardSubChainId;
			object value = command.ExecuteScalar(aDBIndex);
			// A database NULL comes back as DBNull.Value and is mapped to null, so callers only
			// need a null check.
			return value == DBNull.Value ? null : value;
		}

		/// <summary>
		/// Returns the first editor row whose idea id matches, or null when none does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
		{
			var aDBIndex = DBKeyHelper.GetDBIndex(aAccId);
			var command = HuiChuan.SEMSeniorCardSubChainEditor.Select();
			command.WhereBuilder =
				HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == aId;
			// Read may return null, and that case gives the same null result as an empty result
			// set.
			var items = command.ExecuteDataReader(aDBIndex).Read();
			if (items != null)
			{
				return items.ToList().Cast<DataReaderItem?>().FirstOrDefault();
			}
			return null;
		}

		#region 复制
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
		{
			StringBuilder strFilterForMaxWordCountd = new StringBuilder();
			try
			{
				// Cancelling before the query returns an empty builder, whereas cancelling inside
				// the row loop below returns null, so callers have to handle both.
				if (aProgress is not null && aProgress.IsCancel) { return strFilterForMaxWordCountd; }
				var aDBIndex = DBKeyHelper.GetDBIndex(acc);
				var command = HuiChuan.SEMSeniorCardSubChainEditor.Select(mCopyColumn.ToArray());
				command.WhereBuilder =
					HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == list.ToArray();
				var items = command.ExecuteDataReader(aDBIndex).Read();
				// The account name is taken from the in-memory AccountList; if the account is not
				// listed it is null, and StringBuilder appends nothing for a null string.
				var accName = AppConfig.AccountList.Find(a => a.AId == acc)?.AName;
				foreach (var item in items)
				{
					if (aProgress is not null && aProgress.IsCancel) { return null; }
					BCommandHelper.ReportProgress(aProgress, 1, ReportMessage);
					// Each row becomes one new line holding the account name and then every
					// mCopyColumn value, each followed by the separator message 26018, so each
					// line also ends with a separator.
					strFilterForMaxWordCountd.AppendLine();
					strFilterForMaxWordCountd.Append(accName);
					strFilterForMaxWordCountd.Append(StringResources.StringLookup.GetMessage(26018));
					foreach (var columnItem in mCopyColumn)
					{
						strFilterForMaxWordCountd.Append(FormatColumnValue(columnItem, item));
						strFilterForMaxWordCountd.Append(StringResources.StringLookup.GetMessage(26018));
					}
				}
				return strFilterForMaxWordCountd;
			}
			catch (Exception ex)
			{
				// Any failure is logged and whatever text was built so far is returned.
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
				return strFilterForMaxWordCountd;
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		static string FormatColumnValue(SqlColumn a, DataReaderItem item)
		{ 
			// The column name is lowercased before the comparison, so only a lowercase lookup
			// message can match; a matching column shows its pause description from
			// CommonTypeManager instead of the raw value.
			if(a.Name.ToLower() == StringResources.StringLookup.GetMessage(25744))
				return CommonTypeManager.GetPauseDesc(item[a.Name]);
            return item[a.Name].ToString();
        }


		#endregion

		#region 删除V3



		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int DeleteSEMSeniorCardSubChain(long acc, List<long> list, Progress aProgress = null)
		{
			// The total of BCommandHelper.DeleteIdea results added up across all chunks.
			int _Count = 0;
			try
			{
				// Cancellation is only checked here; once the parallel loop starts, it is left to
				// BCommandHelper to react to aProgress.
				if (aProgress is not null && aProgress.IsCancel)
				{
					return _Count;
				}
				DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

				// EditorTag, LocalStatus and State drive the grouping below, and IdeaId identifies
				// each row for the delete commands.
				List<SqlColumn> _NeedColumn = new List<SqlColumn>
				{
					HuiChuan.SEMSeniorCardSubChainEditor.EditorTag,
					HuiChuan.SEMSeniorCardSubChainEditor.IdeaId,
					HuiChuan.SEMSeniorCardSubChainEditor.LocalStatus,
					HuiChuan.SEMSeniorCardSubChainEditor.RepeatTag,
				};
				_NeedColumn.AddRange(CommonColumns);
				// Chunks run on separate threads, and each one has its own command list, so no
				// command list is shared between threads.
				List<List<long>> sublist = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
				Parallel.ForEach(sublist, ls =>
				{
					List<Command> commands = new List<Command>();

					var command = HuiChuan.SEMSeniorCardSubChainEditor.Select(_NeedColumn.ToArray());
					command.WhereBuilder =
						HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == ls.ToArray();

					var items = command.ExecuteDataReader(_Index).Read();
					// The key is true only when EditorTag equals ETagType.Type1 and at least one
					// of these holds: State is New, Draft or Deleted, or LocalStatus equals
					// BLocalStatus.Fiels_LocalStatus[102]. The && joins the tag test to the whole
					// bracketed OR, so a row with another tag is always false. For example, a
					// Type1 row in Draft is true, while a Type1 row with any other state and a
					// different local status is false.
					var groupClick = items.GroupBy(c => (long)c[HuiChuan.SEMSeniorCardSubChainEditor.EditorTag.Name] == (short)ETagType.Type1 && ((int)c[HuiChuan.SEMSeniorCardSubChainEditor.State.Name] == (int)EState.New || (int)c[HuiChuan.SEMSeniorCardSubChainEditor.State.Name] == (int)EState.Draft ||
					(int)c[HuiChuan.SEMSeniorCardSubChainEditor.State.Name] == (int)EState.Deleted || c[HuiChuan.SEMSeniorCardSubChainEditor.LocalStatus.Name].ToString() == BLocalStatus.Fiels_LocalStatus[102]));
					foreach (var item in groupClick)
					{
						switch (item.Key)
						{
							// Rows in the true group get the delete command from all three builder
							// slots, with handler type Delete.
							case true:
								_Count += BCommandHelper.DeleteIdea(commands, acc, aProgress, ExecuteMessage, item, GetCommandHuiChuan.GetDeleteCommand, GetCommandHuiChuan.GetDeleteCommand, GetCommandHuiChuan.GetDeleteCommand, EHandlerType.Delete);
								break;

							// Every other row gets status commands from three separate builders,
							// with handler type Delete_AlreadyExited_Ordinary.
							case false:
								_Count += BCommandHelper.DeleteIdea(commands, acc, aProgress, ExecuteMessage, item, GetCommandHuiChuan.GetStatusCommand, GetCommandHuiChuan.GetVStatusCommand, GetCommandHuiChuan.GetWStatusCommand, EHandlerType.Delete_AlreadyExited_Ordinary);
								break;
						}
						// Flushing once the list passes LargeTaskCount keeps the list bounded for
						// large chunks; after the flush, the list is cleared so the commands are
						// not run a second time.
						if (commands.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteMessage);
							commands.Clear();
						}
					}
					// The rest of the queued commands are executed without a progress report; this
					// runs even when the list is empty.
					BCommandHelper.ExCommandNoProgress(_Index, commands);
				});
				return _Count;
			}
			catch (Exception ex)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(135858), ex);
				return _Count;
			}
		}
		#endregion

		#region delete 后 再添加

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int DeleteReAddSEMSeniorCardSubChain(long acc, List<long> list, Progress aProgress)
		{
			int _SuccessCount = 0;
			try
			{
				if (aProgress is not null && aProgress.IsCancel) { return _SuccessCount; }
				// The id list is chunked the same way as in the delete path, and each chunk reads
				// its rows with BaseColumns plus CommonColumns.
				List<List<long>> subList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
				DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
				List<SqlColumn> _NeedColumns = new List<SqlColumn>();
				_NeedColumns.AddRange(BaseColumns);
				_NeedColumns.AddRange(CommonColumns);
				Parallel.ForEach(subList, ls =>
				{
					List<Command> commands = new List<Command>();
					var command = HuiChuan.SEMSeniorCardSubChainEditor.Select(_NeedColumns.ToArray());
					command.WhereBuilder =
						HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == ls.ToArray();
					var items = command.ExecuteDataReader(_Index).Read();
					foreach (var item in items)
					{
						// This return leaves only the current chunk's lambda, so the final
						// ExCommand for that chunk is skipped; other chunks go on until they reach
						// their own check.
						if (aProgress is not null && aProgress.IsCancel) { return; }
						// The template type is read again from EditorPlanHuiChuan for each row's
						// plan, and one AddSEMSeniorCardSubChain call is made for each plan row
						// returned. No matching plan row means nothing is queued for that idea.
						var commandS = HuiChuan.EditorPlanHuiChuan.Select(HuiChuan.EditorPlanHuiChuan.TemplateType);
						commandS.WhereBuilder = HuiChuan.EditorPlanHuiChuan.PlanId == (long)item[HuiChuan.SEMSeniorCardSubChainEditor.PlanId];
						var times = commandS.ExecuteDataReader(_Index).Read();
						foreach (var times3 in times)
						{
							// AddSEMSeniorCardSubChain appends its commands to the chunk's list
							// and returns the count added to _SuccessCount; the row's old state,
							// parent state, creative id and pause reason are carried over into the
							// new entry.
							_SuccessCount += BCommandHelper.AddSEMSeniorCardSubChain(acc, (long)item[HuiChuan.SEMSeniorCardSubChainEditor.PlanId], (long)item[HuiChuan.SEMSeniorCardSubChainEditor.GroupId],
							item[HuiChuan.SEMSeniorCardSubChainEditor.Title].ToString(),
							 (ETemplateType)times3[HuiChuan.EditorPlanHuiChuan.TemplateType.Name],
							 item[HuiChuan.SEMSeniorCardSubChainEditor.Path].ToString(),
							 (long)item[HuiChuan.SEMSeniorCardSubChainEditor.State], (long)item[HuiChuan.SEMSeniorCardSubChainEditor.ParentState],
							 (long)item[HuiChuan.SEMSeniorCardSubChainEditor.HuiChuanCreativeId], item[HuiChuan.SEMSeniorCardSubChainEditor.PauseReason].ToString(), commands
							 );
						}
						if (commands.Count > AppConfig.LargeTaskCount)
						{
							// A third of the queued command count is passed as the progress
							// amount, here and again at the end of the chunk.
							BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteMessage, commands.Count / 3);
							commands.Clear();
						}
					}
					BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteMessage, commands.Count / 3);
				});
				return _SuccessCount;
			}
			catch (Exception ex)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(135916), ex);
				return _SuccessCount;
			}
		}

		#endregion

		#region UpdataColumn
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
		{
			try
			{
				if (aProgress is not null && aProgress.IsCancel) { return 0; }
				// Validation runs once for the whole batch, before any rows are read.
				var _Valid = SEMSeniorCardSubChainValid.ValidColumn(aColumn, aValue, accId);
				var _Index = DBKeyHelper.GetDBIndex(accId);
				List<List<long>> aList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
				int _SuccessCount = 0;
				Parallel.ForEach(aList, ls =>
				{
					List<Command> commands = new List<Command>();
					Command? command = null;
					// Only LocalStatus and IdeaId are needed, because
					// BCommandHelper.UpdateIdeaColumn builds each row's update from the idea id,
					// the target column and value, and the current local status.
					command = HuiChuan.SEMSeniorCardSubChainEditor.Select(HuiChuan.SEMSeniorCardSubChainEditor.LocalStatus, HuiChuan.SEMSeniorCardSubChainEditor.IdeaId);
					command.WhereBuilder =
						HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == ls.ToArray();
					var items = command.ExecuteDataReader(_Index).Read();
					foreach (var item in items)
					{
						// Here break only ends the row loop, so the commands already queued for
						// this chunk are still executed by the ExCommand after the loop.
						if (aProgress is not null && aProgress.IsCancel) { break; }
						long aIdea = (long)item[HuiChuan.SEMSeniorCardSubChainEditor.IdeaId];
						string aLocalStatus = (string)item[HuiChuan.SEMSeniorCardSubChainEditor.LocalStatus];
						_SuccessCount += BCommandHelper.UpdateIdeaColumn(commands, aIdea, aColumn, aValue, aLocalStatus);
						if (commands.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteMessage, commands.Count / 3);
							commands.Clear();
						}
					}

					BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteMessage, commands.Count / 3);
				});
				// A cancellation noticed after all chunks finish reports 0, even though some
				// chunks may already have run their update commands.
				if (aProgress is not null && aProgress.IsCancel) { return 0; }
				return _SuccessCount;
			}
			catch (Exception ex)
			{
				// On any exception the method logs the error and reports 0 updated rows, whatever
				// was executed before the failure.
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
				return 0;
			}
		}
		#endregion

		#region WordCommon
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
		{
			try
			{
				// If aEditMode is not a WordCommonEditModel, the as cast gives null and reading
				// Columns throws; the catch below logs that error.
				var wordCommonEditModel = aEditMode as WordCommonEditModel;
				if (aProgress is not null && aProgress.IsCancel) { return; }
				MergeDefaultColumns(wordCommonEditModel.Columns);
#pragma warning disable CS8602 // 解引用可能出现空引用。
				var aDBIndex = DBKeyHelper.GetDBIndex(acc);
				List<List<long>> aVList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
				ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
				Parallel.ForEach(aVList,
					new ParallelOptions { MaxDegreeOfParallelism = 4 },
					ad =>
					{
					});
#pragma warning restore CS8602 // 解引用可能出现空引用。
			}
			catch (Exception ex)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
			}
		}
		#endregion

		#region WordDelete
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
		{
			try
			{
				// aEditMode must be a WordDeleteEditModel; any other type turns into a null
				// reference on Columns, which ends in the logged catch.
				var wordDeleteEditModel = aEditMode as WordDeleteEditModel;
				if (aProgress is not null && aProgress.IsCancel) { return; }
				MergeDefaultColumns(wordDeleteEditModel.Columns);
#pragma warning disable CS8602 // 解引用可能出现空引用。
				var aDBIndex = DBKeyHelper.GetDBIndex(acc);
				List<List<long>> aVList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
				ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
				Parallel.ForEach(aVList,
					new ParallelOptions { MaxDegreeOfParallelism = 4 },
					ad =>
					{
					});
#pragma warning restore CS8602 // 解引用可能出现空引用。
			}
			catch (Exception ex)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
			}
		}
		#endregion

		#region WordReplace
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
		{
			try
			{
				// aEditMode must be a WordReplaceEditModel; otherwise the Columns access throws
				// and the error is logged below.
				var wordReplaceEditModel = aEditMode as WordReplaceEditModel;
				if (aProgress is not null && aProgress.IsCancel) { return; }
				MergeDefaultColumns(wordReplaceEditModel.Columns);
				// The search pattern is built from FindString and the ROpt options before any
				// database work, so any exception from building it is logged by this method's
				// catch.
				Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
#pragma warning disable CS8602 // 解引用可能出现空引用。
				var aDBIndex = DBKeyHelper.GetDBIndex(acc);
				List<List<long>> aVList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
				ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
				Parallel.ForEach(aVList,
					new ParallelOptions { MaxDegreeOfParallelism = 4 },
					ad =>
					{
					});
#pragma warning restore CS8602 // 解引用可能出现空引用。
			}
			catch (Exception ex)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
			}
		}
		#endregion

		#region WordInsert
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
		{
			try
			{
				// aEditMode must be a WordInsertEditModel; any other type fails on the Columns
				// access and is handled by the catch.
				var wordInsertEditModel = aEditMode as WordInsertEditModel;
				if (aProgress is not null && aProgress.IsCancel) { return; }
				MergeDefaultColumns(wordInsertEditModel.Columns);
#pragma warning disable CS8602 // 解引用可能出现空引用。
				var aDBIndex = DBKeyHelper.GetDBIndex(acc);
				List<List<long>> aVList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
				ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
				Parallel.ForEach(aVList,
					new ParallelOptions { MaxDegreeOfParallelism = 4 },
					ad =>
					{
					});
#pragma warning restore CS8602 // 解引用可能出现空引用。
			}
			catch (Exception ex)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
			}
		}
		#endregion

		#region Url修改
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
		{
			try
			{
				if (aProgress is not null && aProgress.IsCancel) { return; }
				// The merged column list from MergeDefaultColumns is kept in aColumn; a null
				// aModel throws here and is logged by the catch.
				var aColumn = MergeDefaultColumns(aModel.Columns);
#pragma warning disable CS8602 // 解引用可能出现空引用。
				var aDBIndex = DBKeyHelper.GetDBIndex(acc);
				List<List<long>> aVList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
				ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
				Parallel.ForEach(aVList,
					new ParallelOptions { MaxDegreeOfParallelism = 4 },
					ad =>
					{
					});
#pragma warning restore CS8602 // 解引用可能出现空引用。
			}
			catch (Exception ex)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
			}
		}
		#endregion
	}
}
