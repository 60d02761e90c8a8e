/*
 * Serves one account's records, keyed by IdeaId: it reads a single column or editor row, copies
 * rows out as delimited text, and runs bulk delete-and-re-add, field update, word edit and URL
 * edit operations. Every method first resolves the account's database through
 * DBKeyHelper.GetDBIndex. The bulk methods split the id list with ListSplitHelper using
 * AppConfig.TaskCount and give each chunk to a per-chunk handler through Parallel.ForEach. All
 * chunks share one Progress, and any counter or ConcurrentBag, passed to the handlers by ref.
 * Cancellation is checked through Progress.IsCancel before any work, and exceptions are logged and
 * turned into the partial or default result.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using log4net;

namespace Prilarix.HuiChuan.Bll;

/// <summary>
/// Sem定向精选
/// </summary>
public partial class BSEMSeniorSupreme
{
	#region 方法




	/// <summary>
	/// Returns the requested column for the row whose IdeaId matches, or null in two cases: a zero
	/// account id, and a database value of DBNull.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static object GetSEMSeniorSupreme(int plat, long accId, long SEMSeniorSupremeId, SqlColumn column)
	{
		// A zero account id returns before any database index is resolved or any query runs.
		if (accId == 0L)
		{
			return null;
		}
		DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
		Command command = Prilarix.Data.V3.HuiChuan.SEMSeniorSupreme.Select(column);
		command.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorSupreme.IdeaId == SEMSeniorSupremeId;
		object obj = command.ExecuteScalar(dBIndex);
		// DBNull is turned into plain null, so callers test only for null.
		if (!(obj == DBNull.Value))
		{
			return obj;
		}
		return null;
	}


	/// <summary>
	/// Runs one editor query filtered on IdeaId and keeps only the first row read, so if several
	/// rows match, all but one are dropped.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
	{
		DBIndex index = DBKeyHelper.GetDBIndex(aAccId);
		Command command = Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.Select();
		command.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.IdeaId == aId;
		// Returns null when the reader yields nothing or no row matches.
		var rows = command.ExecuteDataReader(index).Read()?.ToList();
		return rows != null && rows.Count > 0 ? rows[0] : null;
	}

	/// <summary>
	/// Writes one text line per matching editor row: a newline, then the account name, then the
	/// resource separator, then each mCopyColumn value in list order with the separator after it.
	/// With two columns a line is newline, name, S, v1, S, v2, S, where S is the separator.
	/// Progress advances by 1 for each row.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
	{
		long a = acc;
		StringBuilder stringBuilder = new StringBuilder();
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return stringBuilder;
			}
			DBIndex index = DBKeyHelper.GetDBIndex(a);
			Command command = Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.Select(mCopyColumn.ToArray());
			// All ids go to one query as a single array; this method does not split them into
			// chunks.
			command.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.IdeaId == list.ToArray();
			DataReader dataReader = command.ExecuteDataReader(index);
			// If no account in AppConfig.AccountList matches, text is null, and Append then adds
			// nothing, so the line starts straight with the separator.
			string text = AppConfig.AccountList.Find((AccItem x) => x.AccId == a)?.AName;
			foreach (DataReaderItem item in dataReader.Read())
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					// A cancel seen during the loop returns null, while a cancel seen before the
					// query returns the empty builder, so callers must handle both results.
					return null;
				}
				BCommandHelper.ReportProgress(aProgress, 1, ProgressText);
				stringBuilder.AppendLine();
				stringBuilder.Append(text);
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
			// When an exception is caught, the lines written so far are still returned.
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
			return stringBuilder;
		}
	}

	/// <summary>
	/// The column name is lower-cased and compared with resource message 25744. The matching column
	/// is rendered through CommonTypeManager.GetPauseDesc, and every other column through ToString.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string FormatColumnValue(SqlColumn column, DataReaderItem item)
	{
		if (column.Name.ToLower() == StringResources.StringLookup.GetMessage(25744))
		{
			return CommonTypeManager.GetPauseDesc(item[column.Name]);
		}
		return item[column.Name].ToString();
	}


	/// <summary>
	/// Each chunk handler gets the same combined column list and adds to SuccessCount by ref. The
	/// return value is the total after all chunks finish, or the count reached when an exception
	/// was caught.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int DeleteReAddSEMSeniorSupreme(long acc, List<long> list, Progress aProgress)
	{
		long a = acc;
		int SuccessCount = 0;
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return SuccessCount;
			}
			List<List<long>> CIds = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(a);
			List<SqlColumn> NeedColumns = new List<SqlColumn>();
			// The ideaColumns come before the EditorColumns in the list that every handler
			// receives.
			NeedColumns.AddRange(ideaColumns);
			NeedColumns.AddRange(EditorColumns);
			Parallel.ForEach(CIds, delegate(List<long> x)
			{
				DeleteSEMSeniorSupremeReAddHandle(dBIndex, a, NeedColumns, x, ref aProgress, ref SuccessCount);
			});
			return SuccessCount;
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142396), ex);
			return SuccessCount;
		}
	}

	/// <summary>
	/// The value is validated once, before any chunk runs. Both the validation result and the raw
	/// value then go to every handler.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
	{
		long aaccId = accId;
		Column aaColumn = aColumn;
		object aaValue = aValue;
		Progress aaProgress = aProgress;
		try
		{
			if (aaProgress != null && aaProgress.IsCancel)
			{
				return 0;
			}
			object _Valid = SEMSeniorSupremeValid.ValidColumn(aaColumn, aaValue, aaccId);
			DBIndex _Index = DBKeyHelper.GetDBIndex(aaccId);
			List<List<long>> cIds = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
			int _SuccessCount = 0;
			Parallel.ForEach(cIds, delegate(List<long> x)
			{
				UpdataEditorHandle(_Valid, _Index, x, ref aaProgress, ref _SuccessCount, aaValue, aaColumn);
			});
			// A cancel seen after the parallel run returns 0, whatever count the handlers reached.
			if (aaProgress != null && aaProgress.IsCancel)
			{
				return 0;
			}
			return _SuccessCount;
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
			return 0;
		}
	}

	/// <summary>
	/// The edit mode is cast with as. A model of another type gives null, the Columns access then
	/// throws, and the exception is caught and logged with nothing edited.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
	{
		long aacc = acc;
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return;
			}
			WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
			MergeColumns(wordCommonEditModel.Columns);
			DBIndex _Index = DBKeyHelper.GetDBIndex(aacc);
			List<List<long>> cIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
			// The ConcurrentBag lets handlers on parallel threads add ids at the same time. It is
			// not read here after the run.
			ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
			// At most four chunks run at once, however many chunks the split produces.
			Parallel.ForEach(cIds, new ParallelOptions
			{
				MaxDegreeOfParallelism = 4
			}, delegate(List<long> x)
			{
				WordReplaceCommonHandle(_Index, aacc, wordCommonEditModel, _ParentIds, x, ref aProgress);
			});
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
		}
	}

	/// <summary>
	/// Follows the same steps as WordEditCommon, but with a WordDeleteEditModel and the delete
	/// handler.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
	{
		long aacc = acc;
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return;
			}
			WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
			MergeColumns(wordDeleteEditModel.Columns);
			DBIndex _Index = DBKeyHelper.GetDBIndex(aacc);
			List<List<long>> cIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
			ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
			Parallel.ForEach(cIds, new ParallelOptions
			{
				MaxDegreeOfParallelism = 4
			}, delegate(List<long> x)
			{
				WordReplaceDeleteHandle(_Index, aacc, wordDeleteEditModel, _ParentIds, x, ref aProgress);
			});
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
		}
	}

	/// <summary>
	/// Follows the same steps as WordEditCommon, but with a WordReplaceEditModel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
	{
		long aacc = acc;
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return;
			}
			WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
			MergeColumns(wordReplaceEditModel.Columns);
			// The regex is built once from FindString and ROpt and shared by every chunk.
			System.Text.RegularExpressions.Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
			DBIndex _Index = DBKeyHelper.GetDBIndex(aacc);
			List<List<long>> cIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
			ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
			Parallel.ForEach(cIds, new ParallelOptions
			{
				MaxDegreeOfParallelism = 4
			}, delegate(List<long> x)
			{
				WordReplaceReplaceHandle(_Index, aacc, wordReplaceEditModel, _Regex, _ParentIds, x, ref aProgress);
			});
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
		}
	}

	/// <summary>
	/// Follows the same steps as WordEditCommon, but with a WordInsertEditModel and the insert
	/// handler.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
	{
		long aacc = acc;
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return;
			}
			WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
			MergeColumns(wordInsertEditModel.Columns);
			DBIndex _Index = DBKeyHelper.GetDBIndex(aacc);
			List<List<long>> cIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
			ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
			Parallel.ForEach(cIds, new ParallelOptions
			{
				MaxDegreeOfParallelism = 4
			}, delegate(List<long> x)
			{
				WordReplaceInsertHandle(_Index, aacc, wordInsertEditModel, _ParentIds, x, ref aProgress);
			});
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
		}
	}

	/// <summary>
	/// Takes a typed model, so no cast is needed, and keeps the column list that MergeColumns
	/// returns to pass to each handler.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
	{
		long aacc = acc;
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return;
			}
			List<SqlColumn> _Columns = MergeColumns(aModel.Columns);
			DBIndex _Index = DBKeyHelper.GetDBIndex(aacc);
			List<List<long>> cIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
			ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
			Parallel.ForEach(cIds, new ParallelOptions
			{
				MaxDegreeOfParallelism = 4
			}, delegate(List<long> x)
			{
				UrlEditHandle(_Columns, _Index, aacc, aModel, _ParentIds, x, ref aProgress);
			});
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
		}
	}

	#endregion

	#region 成员


	/// <summary>
	/// Because these fields are static, every caller and thread of this class shares them.
	/// </summary>
	private static List<SqlColumn> ListColumns;
	private static SqlColumn[] ColumnCache;

	#endregion
}
