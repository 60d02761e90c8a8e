/*
 * Looks up and batch-edits senior image-link ideas for one account, and sends every query to that
 * account's database through DBKeyHelper.GetDBIndex. The batch methods share one pattern. They
 * split the ids by AppConfig.TaskCount and run the chunks with Parallel.ForEach. Each chunk reads
 * its rows, checks cancellation and reports progress per row, queues Commands through
 * BCommandHelper, and executes the queue with ExCommandNoProgress. The word-edit and URL methods
 * skip any row whose material status is not Active and record it as an error on the edit model.
 * For the remaining rows they rewrite the chosen text columns and add one EditorTag parameter
 * before queuing the state update. Exceptions are caught per method, logged with a lookup message,
 * and turned into a default result.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using static QuaveNor.Ellanix.Account;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.BelnoDex;
using QuaveNor.v3;
using QuaveNor.Ellanix;
using Diagnostics;
using SemImgLinkEditor;

namespace Prilarix.HuiChuan.Bll;

using HuiChuan = Prilarix.Data.V3.HuiChuan;

public partial class BSEMSeniorImgLink
{


















	/// <summary>
	/// Reads one column of the SEMSeniorImgLink row whose IdeaId equals SeniorImgLinkId, from the
	/// database of accId. Callers only need to test for null: both a zero account and a database
	/// null come back as null. The plat argument is not read in this body.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static object GetSeniorImgLink(int plat, long accId, long SeniorImgLinkId, SqlColumn column)
	{
		// A zero account id returns before any database index is resolved or any query is sent.
		if (accId == 0L)
		{
			return null;
		}
		DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
		Command command = HuiChuan.SEMSeniorImgLink.Select(column);
		command.WhereBuilder = HuiChuan.SEMSeniorImgLink.IdeaId == SeniorImgLinkId;
		object obj = command.ExecuteScalar(dBIndex);
		// ExecuteScalar hands back DBNull for an empty cell, and it is mapped to null here.
		if (obj == DBNull.Value)
		{
			return null;
		}
		return obj;
	}

	/// <summary>
	/// Returns the first row of SEMSeniorImgLinkEditor with every column for the given IdeaId. It
	/// returns null when the reader yields no rows or when Read itself returns null.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static DataReaderItem? GetSelectedItem(long aAccId, long aSeniorImgLinkId)
	{
		DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccId);
		Command command = HuiChuan.SEMSeniorImgLinkEditor.Select();
		command.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == aSeniorImgLinkId;
		IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(dBIndex).Read();
		if (enumerable != null)
		{
			// Casting to the nullable type makes FirstOrDefault give null on an empty sequence
			// instead of a default item.
			return enumerable.Cast<DataReaderItem?>().FirstOrDefault();
		}
		return null;
	}

	/// <summary>
	/// Builds copy text for the given ids, one line per editor row. Each line is a line break, the
	/// account name and the separator text from message 26018, then every mCopyColumn value
	/// followed by the separator. For example, two rows and three copy columns give two lines, each
	/// with four separators. A cancel before the query returns the empty builder, but a cancel
	/// during the read returns null, so callers must handle both. An exception returns whatever
	/// text was built so far.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
	{
		StringBuilder stringBuilder = new StringBuilder();
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return stringBuilder;
			}
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(acc);
			// Only the columns in mCopyColumn are selected, in the same order the inner loop
			// writes them.
			Command command = HuiChuan.SEMSeniorImgLinkEditor.Select(mCopyColumn.ToArray());
			command.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == list.ToArray();
			DataReader dataReader = command.ExecuteDataReader(dBIndex);
			// If the account is not in AppConfig.AccountList, aName is null, and
			// StringBuilder.Append of a null string adds nothing, so the line starts with the
			// separator.
			string aName = AppConfig.AccountList.Find((AccItem m) => m.AccId == acc)?.AName;
			foreach (DataReaderItem item in dataReader.Read())
			{
				// Returning null here discards the rows already appended, unlike the early cancel
				// above, which returns the builder.
				if (aProgress != null && aProgress.IsCancel)
				{
					return null;
				}
				// One progress step per row read, reported before the row is written.
				BCommandHelper.ReportProgress(aProgress, 1, CopyProgressText);
				stringBuilder.AppendLine();
				stringBuilder.Append(aName);
				stringBuilder.Append(StringResources.StringLookup.GetMessage(26018));
				foreach (SqlColumn item2 in mCopyColumn)
				{
					stringBuilder.Append(ColumnText(item2, item));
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
	/// Formats one cell for Copy. The column whose lower-cased name equals message 25744 is shown
	/// through CommonTypeManager.GetPauseDesc, and every other column uses ToString. Only the
	/// column name is lower-cased, so the message text must already be lower case to match. A null
	/// cell throws on ToString, which Copy's handler logs.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string ColumnText(SqlColumn a, DataReaderItem b)
	{
		if (a.Name.ToLower() == StringResources.StringLookup.GetMessage(25744))
		{
			return CommonTypeManager.GetPauseDesc(b[a.Name]);
		}
		return b[a.Name].ToString();
	}

	/// <summary>
	/// Queues delete commands for each editor row in list, chunk by chunk in parallel. EditorTag is
	/// passed to the helpers as the material id. A row whose RepeatTag is 4 goes through
	/// IdeaAddDeleteShield with the insert-tag query; any other row goes through IdeaDelete.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int DeleteSeniorImgLink(long acc, List<long> list, Progress aProgress = null)
	{
		int _Count = 0;
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return _Count;
			}
			DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
			// These tag columns plus LinkColumns form the row handed to the BCommandHelper calls
			// together with ImageLinkQueries.InsertImgLinkFromReader.
			List<SqlColumn> _NeedColumn = new List<SqlColumn>
			{
				HuiChuan.SEMSeniorImgLinkEditor.EditorTag,
				HuiChuan.SEMSeniorImgLinkEditor.IdeaId,
				HuiChuan.SEMSeniorImgLinkEditor.LocalStatus,
				HuiChuan.SEMSeniorImgLinkEditor.RepeatTag
			};
			_NeedColumn.AddRange(LinkColumns);
			// Each chunk builds its own command list inside the delegate, so no list is shared
			// between threads; only the captured index and column list are read in common.
			Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), delegate(List<long> item)
			{
				List<Command> _lstCommand = new List<Command>();
				Command val2 = HuiChuan.SEMSeniorImgLinkEditor.Select(_NeedColumn.ToArray());
				val2.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == item;
				DataReader dataReader = val2.ExecuteDataReader(_Index);
				foreach (DataReaderItem item2 in dataReader.Read())
				{
					// Returning ends only this chunk's delegate and skips its final flush, so
					// commands queued since the last flush are not executed. Other chunks stop
					// when they reach their own check.
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					BCommandHelper.ReportProgress(aProgress, 1, StringResources.StringLookup.GetMessage(25764));
					DataReaderItem val = item2;
					int idMaterialsID = Convert.ToInt32(val[HuiChuan.SEMSeniorImgLinkEditor.EditorTag]);
					// Convert.ToInt32 turns a null RepeatTag into 0, which takes the plain delete
					// branch.
					if (Convert.ToInt32(val[HuiChuan.SEMSeniorImgLinkEditor.RepeatTag]) == 4)
					{
						BCommandHelper.IdeaAddDeleteShield(_lstCommand, idMaterialsID, val, ImageLinkQueries.InsertImgLinkFromReader, ImageLinkQueries.InsertTag);
					}
					else
					{
						BCommandHelper.IdeaDelete(_lstCommand, idMaterialsID, val, ImageLinkQueries.InsertImgLinkFromReader);
					}
					// The check runs after each row's commands are queued. If LargeTaskCount were
					// 100, the list would go out once it held 101 or more commands and then be
					// emptied for the next rows.
					if (_lstCommand.Count > AppConfig.LargeTaskCount)
					{
						BCommandHelper.ExCommandNoProgress(_Index, _lstCommand);
						_lstCommand.Clear();
					}
				}
				// Executes whatever the chunk queued after its last intermediate flush.
				BCommandHelper.ExCommandNoProgress(_Index, _lstCommand);
			});
			return _Count;
		}
		catch (Exception ex)
		{
			// Exceptions thrown inside the parallel delegates arrive here wrapped in an
			// AggregateException and are logged together.
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(137322), ex);
			return _Count;
		}
	}

	/// <summary>
	/// Replaces each SEMSeniorImgLink row with a new idea and deletes the old one. It reads from
	/// the SEMSeniorImgLink table, not the editor table, using KeyColumns plus LinkColumns. The
	/// returned count is the number of rows whose add and delete commands were queued, counted
	/// across all chunks. A cancel or exception returns the count reached so far.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int DeleteReAddSeniorImgLink(long acc, List<long> list, Progress aProgress)
	{
		int _SuccessCount = 0;
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return _SuccessCount;
			}
			// The list is split before the database index is resolved; both are computed once and
			// captured by every chunk.
			List<List<long>> source = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
			DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
			List<SqlColumn> _NeedColumns = new List<SqlColumn>();
			_NeedColumns.AddRange(KeyColumns);
			_NeedColumns.AddRange(LinkColumns);
			Parallel.ForEach(source, delegate(List<long> item)
			{
				List<Command> _lstCommand = new List<Command>();
				Command val = HuiChuan.SEMSeniorImgLink.Select(_NeedColumns.ToArray());
				val.WhereBuilder = HuiChuan.SEMSeniorImgLink.IdeaId == item;
				DataReader dataReader = val.ExecuteDataReader(_Index);
				foreach (DataReaderItem item2 in dataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					BCommandHelper.ReportProgress(aProgress, 1, StringResources.StringLookup.GetMessage(25764));
					DataReaderItem val2 = item2;
					// A fresh idea id is taken for each row before the add command is built, so
					// the new idea does not reuse the old IdeaId.
					long addID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
					string text = Convert.ToString(val2[HuiChuan.SEMSeniorImgLink.Title]);
					// The new idea keeps the old AdgroupId and Title and uses the SEMSeniorImgLink
					// template. It is queued ahead of the delete of the original in the same list.
					BCommandHelper.IdeaAdd(_lstCommand, addID, Convert.ToInt64(val2[HuiChuan.SEMSeniorImgLink.AdgroupId]), 0L, ETemplateType.SEMSeniorImgLink, text, "", null, ImageLinkQueries.InsertTag);
					// Here the original row is deleted by its IdeaId, whereas DeleteSeniorImgLink
					// passes EditorTag.
					BCommandHelper.IdeaDelete(_lstCommand, Convert.ToInt32(val2[HuiChuan.SEMSeniorImgLink.IdeaId]), val2, ImageLinkQueries.InsertImgLinkFromReader);
					if (_lstCommand.Count > AppConfig.LargeTaskCount)
					{
						BCommandHelper.ExCommandNoProgress(_Index, _lstCommand);
						_lstCommand.Clear();
					}
					// Incremented after the row's commands are queued, even if they are flushed
					// later at the end of the chunk.
					_SuccessCount++;
				}
				BCommandHelper.ExCommandNoProgress(_Index, _lstCommand);
			});
			return _SuccessCount;
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(137364), ex);
			return _SuccessCount;
		}
	}

	/// <summary>
	/// Sets aColumn to aValue on every editor row whose material status is Active. The value is
	/// validated once up front, and the validation text is reused for both the status check and the
	/// update. The result is the number of commands queued across chunks. A cancel seen after the
	/// parallel loop, or any exception, returns 0 instead.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
	{
		int retn = 0;
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return 0;
			}
			// Validated once for the whole batch; the resulting text feeds BTag.GetLocalProgStatus
			// and UpdataMateialBytag for every row.
			string _Valid = SEMImgLinkValid.ValidColumn(aColumn, aValue, accId);
			DBIndex index = DBKeyHelper.GetDBIndex(accId);
			List<List<long>> source = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
			retn = 0;
			Parallel.ForEach(source, delegate(List<long> item)
			{
				List<Command> _lstCommand = new List<Command>();
				// Only IdeaId, LocalStatus, EditorTag and RepeatTag are selected, so the row
				// passed to UpdataMateialBytag carries just these columns.
				Command command = HuiChuan.SEMSeniorImgLinkEditor.Select(HuiChuan.SEMSeniorImgLinkEditor.IdeaId, HuiChuan.SEMSeniorImgLinkEditor.LocalStatus, HuiChuan.SEMSeniorImgLinkEditor.EditorTag, HuiChuan.SEMSeniorImgLinkEditor.RepeatTag);
				command.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == item;
				DataReader dataReader = command.ExecuteDataReader(index);
				foreach (DataReaderItem item2 in dataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					BCommandHelper.ReportProgress(aProgress, 1, StringResources.StringLookup.GetMessage(25764));
					DataReaderItem val = item2;
					int num = Convert.ToInt32(val[HuiChuan.SEMSeniorImgLinkEditor.EditorTag]);
					// The status check receives the local progress status derived from the
					// validation text, the new value and this row's EditorTag. Rows that are not
					// Active are skipped without recording an error.
					if (BCommandHelper.GetMaterialsStatus(accId, ELocalMateriayType.Idea, (string)val[HuiChuan.SEMSeniorImgLinkEditor.LocalStatus], num, blnSearch: false, BTag.GetLocalProgStatus(accId, ELocalMateriayType.Idea, _Valid, aValue, num)) == MaterialsStatus.Active)
					{
						BCommandHelper.UpdataMateialBytag(_lstCommand, num, val, aColumn, aValue, ImageLinkQueries.InsertTag, ImageLinkQueries.InsertImgLinkFromReader, _Valid);
					}
				}
				// This method has no intermediate flush by LargeTaskCount, so each chunk's
				// commands all run in one call here.
				BCommandHelper.ExCommandNoProgress(index, _lstCommand);
				// Added after execution. A chunk that returned on cancel never reaches this line
				// and contributes nothing.
				retn += _lstCommand.Count;
			});
			// Any cancel seen once all chunks have ended makes the whole call report 0, even if
			// some chunks already executed.
			if (aProgress != null && aProgress.IsCancel)
			{
				return 0;
			}
			return retn;
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
			return 0;
		}
	}

	/// <summary>
	/// Applies a common word edit to Title, Desc, Height, Width and Url on each Active editor row,
	/// using WordEditHelper.ReplaceText with the model's per-column setting. If aEditMode is not a
	/// WordCommonEditModel, the as-cast gives null and the first member access throws, which the
	/// handler logs. At most four chunks run at once.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
	{
		try
		{
			WordCommonEditModel obj = aEditMode as WordCommonEditModel;
			if (aProgress != null && aProgress.IsCancel)
			{
				return;
			}
			// Called for its effect on the model's columns; the returned list is not kept here.
			MergeDistinctColumns(obj.Columns);
			DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
			List<List<long>> source = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
			ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
			Parallel.ForEach(source, new ParallelOptions
			{
				MaxDegreeOfParallelism = 4
			}, delegate(List<long> item)
			{
				List<Command> _lstCommand = new List<Command>();
				Command command = HuiChuan.SEMSeniorImgLinkEditor.Select(HuiChuan.SEMSeniorImgLinkEditor.IdeaId, HuiChuan.SEMSeniorImgLinkEditor.EditorTag, HuiChuan.SEMSeniorImgLinkEditor.RepeatTag, HuiChuan.SEMSeniorImgLinkEditor.LocalStatus, HuiChuan.SEMSeniorImgLinkEditor.Title, HuiChuan.SEMSeniorImgLinkEditor.Desc, HuiChuan.SEMSeniorImgLinkEditor.Height, HuiChuan.SEMSeniorImgLinkEditor.Width, HuiChuan.SEMSeniorImgLinkEditor.Url);
				command.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == item;
				DataReader dataReader = command.ExecuteDataReader(_Index);
				foreach (DataReaderItem item2 in dataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					BCommandHelper.ReportProgress(aProgress, 1, StringResources.StringLookup.GetMessage(25764));
					DataReaderItem item3 = item2;
					// The error entry is built for every row up front; its Desc is passed into the
					// status check and is only added to the model when the row is not Active.
					WordEditErrorModel wordEditErrorModel = new WordEditErrorModel((long)item3[HuiChuan.SEMSeniorImgLinkEditor.IdeaId], 0L);
					if (BCommandHelper.GetMaterialsStatus(_Index.AccountID, ELocalMateriayType.Idea, (string)item3[HuiChuan.SEMSeniorImgLinkEditor.LocalStatus], Convert.ToInt32(item3[HuiChuan.SEMSeniorImgLinkEditor.EditorTag]), blnSearch: false, search: false, wordEditErrorModel.Desc) != MaterialsStatus.Active)
					{
						obj.AddError(wordEditErrorModel);
						continue;
					}
					int num2 = Convert.ToInt32(item3[HuiChuan.SEMSeniorImgLinkEditor.EditorTag]);
					// A null RepeatTag counts as 0; any other value is unboxed to int and so must
					// be a boxed int.
					int num3 = (int)((item3[HuiChuan.SEMSeniorImgLinkEditor.RepeatTag] == null) ? 0 : item3[HuiChuan.SEMSeniorImgLinkEditor.RepeatTag]);
					string text = StringResources.StringLookup.GetMessage(26020);
					List<Parameter> list = new List<Parameter>();
					// Convert.ToInt32 above already turned a null EditorTag into 0. Such a row is
					// dropped here without an error entry and without an update.
					if (item3[HuiChuan.SEMSeniorImgLinkEditor.EditorTag] == null)
					{
						continue;
					}
					// A column is rewritten only when the model's Columns has its name as a key.
					// Each cell is cast to string, so Height and Width must also come back as
					// strings.
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Title.Name))
					{
						string aValue = WordEditHelper.ReplaceText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Title], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Title.Name]);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Title == aValue);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Desc.Name))
					{
						string aValue2 = WordEditHelper.ReplaceText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Desc], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Desc.Name]);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Desc == aValue2);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Height.Name))
					{
						string aValue3 = WordEditHelper.ReplaceText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Height], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Height.Name]);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Height == aValue3);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Width.Name))
					{
						string aValue4 = WordEditHelper.ReplaceText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Width], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Width.Name]);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Width == aValue4);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Url.Name))
					{
						string aValue5 = WordEditHelper.ReplaceText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Url], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Url.Name]);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Url == aValue5);
					}
					// Exactly one EditorTag parameter is added. With RepeatTag 0 it is 4 and the
					// state text becomes message 20096. With RepeatTag 3 the text stays message
					// 26020, so the next check adds 2 instead.
					if (num3 == 0)
					{
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag == 4);
						text = StringResources.StringLookup.GetMessage(20096);
					}
					if (text == StringResources.StringLookup.GetMessage(26020))
					{
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag == 2);
					}
					// The old EditorTag goes in as the material id, alongside the row, the chosen
					// state text and the new column values.
					BCommandHelper.UpdataMateialByState(_lstCommand, num2, item3, text, list, ImageLinkQueries.InsertTag, ImageLinkQueries.InsertImgLinkFromReader);
					// Each handled row's AdgroupId is collected in a thread-safe bag, since chunks
					// add to it in parallel.
					_ParentIds.Add(Convert.ToInt64(item3[HuiChuan.SEMSeniorImgLinkEditor.AdgroupId]));
				}
				BCommandHelper.ExCommandNoProgress(_Index, _lstCommand);
			});
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
		}
	}

	/// <summary>
	/// Same flow as WordEditCommon, but each selected column is cut with WordEditHelper.DelText
	/// using the WordDeleteEditModel's per-column setting. A model of another type makes the cast
	/// yield null, and the resulting exception is logged.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
	{
		try
		{
			WordDeleteEditModel obj = aEditMode as WordDeleteEditModel;
			if (aProgress != null && aProgress.IsCancel)
			{
				return;
			}
			MergeDistinctColumns(obj.Columns);
			DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
			List<List<long>> source = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
			ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
			Parallel.ForEach(source, new ParallelOptions
			{
				MaxDegreeOfParallelism = 4
			}, delegate(List<long> item)
			{
				List<Command> _lstCommand = new List<Command>();
				Command command = HuiChuan.SEMSeniorImgLinkEditor.Select(HuiChuan.SEMSeniorImgLinkEditor.IdeaId, HuiChuan.SEMSeniorImgLinkEditor.EditorTag, HuiChuan.SEMSeniorImgLinkEditor.RepeatTag, HuiChuan.SEMSeniorImgLinkEditor.LocalStatus, HuiChuan.SEMSeniorImgLinkEditor.Title, HuiChuan.SEMSeniorImgLinkEditor.Desc, HuiChuan.SEMSeniorImgLinkEditor.Height, HuiChuan.SEMSeniorImgLinkEditor.Width, HuiChuan.SEMSeniorImgLinkEditor.Url);
				command.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == item;
				DataReader dataReader = command.ExecuteDataReader(_Index);
				foreach (DataReaderItem item2 in dataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					BCommandHelper.ReportProgress(aProgress, 1, StringResources.StringLookup.GetMessage(25764));
					DataReaderItem item3 = item2;
					WordEditErrorModel wordEditErrorModel = new WordEditErrorModel((long)item3[HuiChuan.SEMSeniorImgLinkEditor.IdeaId], 0L);
					// Rows that are not Active are listed on the model as errors and left
					// unchanged.
					if (BCommandHelper.GetMaterialsStatus(_Index.AccountID, ELocalMateriayType.Idea, (string)item3[HuiChuan.SEMSeniorImgLinkEditor.LocalStatus], Convert.ToInt32(item3[HuiChuan.SEMSeniorImgLinkEditor.EditorTag]), blnSearch: false, search: false, wordEditErrorModel.Desc) != MaterialsStatus.Active)
					{
						obj.AddError(wordEditErrorModel);
						continue;
					}
					int num2 = Convert.ToInt32(item3[HuiChuan.SEMSeniorImgLinkEditor.EditorTag]);
					// RepeatTag decides the EditorTag parameter below: 0, including null, gives 4
					// with message 20096, and anything else gives 2.
					int num3 = (int)((item3[HuiChuan.SEMSeniorImgLinkEditor.RepeatTag] == null) ? 0 : item3[HuiChuan.SEMSeniorImgLinkEditor.RepeatTag]);
					string text = StringResources.StringLookup.GetMessage(26020);
					List<Parameter> list = new List<Parameter>();
					if (item3[HuiChuan.SEMSeniorImgLinkEditor.EditorTag] == null)
					{
						continue;
					}
					// DelText runs on the current cell text with the setting stored under the
					// column's name. Only columns named in the model are included in the update.
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Title.Name))
					{
						string aValue = WordEditHelper.DelText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Title], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Title.Name]);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Title == aValue);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Desc.Name))
					{
						string aValue2 = WordEditHelper.DelText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Desc], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Desc.Name]);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Desc == aValue2);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Height.Name))
					{
						string aValue3 = WordEditHelper.DelText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Height], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Height.Name]);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Height == aValue3);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Width.Name))
					{
						string aValue4 = WordEditHelper.DelText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Width], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Width.Name]);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Width == aValue4);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Url.Name))
					{
						string aValue5 = WordEditHelper.DelText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Url], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Url.Name]);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Url == aValue5);
					}
					// As in WordEditCommon, the two EditorTag branches exclude each other because
					// the state text is changed only in the first.
					if (num3 == 0)
					{
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag == 4);
						text = StringResources.StringLookup.GetMessage(20096);
					}
					if (text == StringResources.StringLookup.GetMessage(26020))
					{
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag == 2);
					}
					// All updates for the chunk collect in one list and run together at the end of
					// the delegate.
					BCommandHelper.UpdataMateialByState(_lstCommand, num2, item3, text, list, ImageLinkQueries.InsertTag, ImageLinkQueries.InsertImgLinkFromReader);
					_ParentIds.Add(Convert.ToInt64(item3[HuiChuan.SEMSeniorImgLinkEditor.AdgroupId]));
				}
				BCommandHelper.ExCommandNoProgress(_Index, _lstCommand);
			});
		}
		catch (Exception ex)
		{
			// A failure in any chunk surfaces here as one exception, after the other running
			// chunks finish.
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
		}
	}

	/// <summary>
	/// Same flow as WordEditCommon, but it finds and replaces text. One Regex is built from
	/// FindString and ROpt, and each selected column is rewritten with WordEditHelper.ReplaceText
	/// using that regex and the model's Replace text.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
	{
		try
		{
			WordReplaceEditModel obj = aEditMode as WordReplaceEditModel;
			if (aProgress != null && aProgress.IsCancel)
			{
				return;
			}
			MergeDistinctColumns(obj.Columns);
			// The regex is built once, before the parallel loop, and shared by every chunk; a .NET
			// Regex can be used from several threads for matching.
			Regex _Regex = WordEditHelper.GetWordEditRegex(obj.FindString, obj.ROpt);
			DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
			List<List<long>> source = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
			ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
			Parallel.ForEach(source, new ParallelOptions
			{
				MaxDegreeOfParallelism = 4
			}, delegate(List<long> item)
			{
				List<Command> _lstCommand = new List<Command>();
				Command command = HuiChuan.SEMSeniorImgLinkEditor.Select(HuiChuan.SEMSeniorImgLinkEditor.IdeaId, HuiChuan.SEMSeniorImgLinkEditor.EditorTag, HuiChuan.SEMSeniorImgLinkEditor.RepeatTag, HuiChuan.SEMSeniorImgLinkEditor.LocalStatus, HuiChuan.SEMSeniorImgLinkEditor.Title, HuiChuan.SEMSeniorImgLinkEditor.Desc, HuiChuan.SEMSeniorImgLinkEditor.Height, HuiChuan.SEMSeniorImgLinkEditor.Width, HuiChuan.SEMSeniorImgLinkEditor.Url);
				command.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == item;
				DataReader dataReader = command.ExecuteDataReader(_Index);
				foreach (DataReaderItem item2 in dataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					BCommandHelper.ReportProgress(aProgress, 1, StringResources.StringLookup.GetMessage(25764));
					DataReaderItem item3 = item2;
					WordEditErrorModel wordEditErrorModel = new WordEditErrorModel((long)item3[HuiChuan.SEMSeniorImgLinkEditor.IdeaId], 0L);
					if (BCommandHelper.GetMaterialsStatus(_Index.AccountID, ELocalMateriayType.Idea, (string)item3[HuiChuan.SEMSeniorImgLinkEditor.LocalStatus], Convert.ToInt32(item3[HuiChuan.SEMSeniorImgLinkEditor.EditorTag]), blnSearch: false, search: false, wordEditErrorModel.Desc) != MaterialsStatus.Active)
					{
						obj.AddError(wordEditErrorModel);
						continue;
					}
					int num2 = Convert.ToInt32(item3[HuiChuan.SEMSeniorImgLinkEditor.EditorTag]);
					// Unlike the other word edits, RepeatTag goes through Convert.ToInt32. A null
					// still becomes 0, and boxed numeric types other than int are also accepted.
					int num3 = Convert.ToInt32(item3[HuiChuan.SEMSeniorImgLinkEditor.RepeatTag]);
					string text = StringResources.StringLookup.GetMessage(26020);
					List<Parameter> list = new List<Parameter>();
					if (item3[HuiChuan.SEMSeniorImgLinkEditor.EditorTag] == null)
					{
						continue;
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Title.Name))
					{
						// The shared regex and replacement text apply to every column the model
						// names, with that column's own setting.
						string aValue = WordEditHelper.ReplaceText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Title], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Title.Name], _Regex, obj.Replace);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Title == aValue);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Desc.Name))
					{
						string aValue2 = WordEditHelper.ReplaceText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Desc], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Desc.Name], _Regex, obj.Replace);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Desc == aValue2);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Height.Name))
					{
						string aValue3 = WordEditHelper.ReplaceText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Height], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Height.Name], _Regex, obj.Replace);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Height == aValue3);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Width.Name))
					{
						string aValue4 = WordEditHelper.ReplaceText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Width], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Width.Name], _Regex, obj.Replace);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Width == aValue4);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Url.Name))
					{
						string aValue5 = WordEditHelper.ReplaceText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Url], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Url.Name], _Regex, obj.Replace);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Url == aValue5);
					}
					// The EditorTag parameter and state text follow RepeatTag exactly as in the
					// other word edits.
					if (num3 == 0)
					{
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag == 4);
						text = StringResources.StringLookup.GetMessage(20096);
					}
					if (text == StringResources.StringLookup.GetMessage(26020))
					{
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag == 2);
					}
					// Queued per row; nothing runs until the chunk's final ExCommandNoProgress.
					BCommandHelper.UpdataMateialByState(_lstCommand, num2, item3, text, list, ImageLinkQueries.InsertTag, ImageLinkQueries.InsertImgLinkFromReader);
					_ParentIds.Add(Convert.ToInt64(item3[HuiChuan.SEMSeniorImgLinkEditor.AdgroupId]));
				}
				BCommandHelper.ExCommandNoProgress(_Index, _lstCommand);
			});
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
		}
	}

	/// <summary>
	/// Same flow as WordEditCommon, but it inserts text. Each selected column gets obj.Text at
	/// obj.Position through WordEditHelper.InsertText.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
	{
		try
		{
			WordInsertEditModel obj = aEditMode as WordInsertEditModel;
			if (aProgress != null && aProgress.IsCancel)
			{
				return;
			}
			MergeDistinctColumns(obj.Columns);
			DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
			List<List<long>> source = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
			ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
			Parallel.ForEach(source, new ParallelOptions
			{
				MaxDegreeOfParallelism = 4
			}, delegate(List<long> item)
			{
				List<Command> _lstCommand = new List<Command>();
				Command command = HuiChuan.SEMSeniorImgLinkEditor.Select(HuiChuan.SEMSeniorImgLinkEditor.IdeaId, HuiChuan.SEMSeniorImgLinkEditor.EditorTag, HuiChuan.SEMSeniorImgLinkEditor.RepeatTag, HuiChuan.SEMSeniorImgLinkEditor.LocalStatus, HuiChuan.SEMSeniorImgLinkEditor.Title, HuiChuan.SEMSeniorImgLinkEditor.Desc, HuiChuan.SEMSeniorImgLinkEditor.Height, HuiChuan.SEMSeniorImgLinkEditor.Width, HuiChuan.SEMSeniorImgLinkEditor.Url);
				command.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == item;
				DataReader dataReader = command.ExecuteDataReader(_Index);
				foreach (DataReaderItem item2 in dataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					BCommandHelper.ReportProgress(aProgress, 1, StringResources.StringLookup.GetMessage(25764));
					DataReaderItem item3 = item2;
					// Non-Active rows get their error entry with the status description filled in
					// by GetMaterialsStatus.
					WordEditErrorModel wordEditErrorModel = new WordEditErrorModel((long)item3[HuiChuan.SEMSeniorImgLinkEditor.IdeaId], 0L);
					if (BCommandHelper.GetMaterialsStatus(_Index.AccountID, ELocalMateriayType.Idea, (string)item3[HuiChuan.SEMSeniorImgLinkEditor.LocalStatus], Convert.ToInt32(item3[HuiChuan.SEMSeniorImgLinkEditor.EditorTag]), blnSearch: false, search: false, wordEditErrorModel.Desc) != MaterialsStatus.Active)
					{
						obj.AddError(wordEditErrorModel);
						continue;
					}
					int num2 = Convert.ToInt32(item3[HuiChuan.SEMSeniorImgLinkEditor.EditorTag]);
					// Null RepeatTag is read as 0, which leads to the EditorTag 4 branch.
					int num3 = (int)((item3[HuiChuan.SEMSeniorImgLinkEditor.RepeatTag] == null) ? 0 : item3[HuiChuan.SEMSeniorImgLinkEditor.RepeatTag]);
					string text = StringResources.StringLookup.GetMessage(26020);
					List<Parameter> list = new List<Parameter>();
					if (item3[HuiChuan.SEMSeniorImgLinkEditor.EditorTag] == null)
					{
						continue;
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Title.Name))
					{
						// Position and Text come from the model and are the same for every row and
						// every column; only the per-column setting differs.
						string aValue = WordEditHelper.InsertText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Title], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Title.Name], obj.Position, obj.Text);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Title == aValue);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Desc.Name))
					{
						string aValue2 = WordEditHelper.InsertText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Desc], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Desc.Name], obj.Position, obj.Text);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Desc == aValue2);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Height.Name))
					{
						string aValue3 = WordEditHelper.InsertText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Height], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Height.Name], obj.Position, obj.Text);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Height == aValue3);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Width.Name))
					{
						string aValue4 = WordEditHelper.InsertText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Width], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Width.Name], obj.Position, obj.Text);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Width == aValue4);
					}
					if (obj.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Url.Name))
					{
						string aValue5 = WordEditHelper.InsertText((string)item3[HuiChuan.SEMSeniorImgLinkEditor.Url], obj.Columns[HuiChuan.SEMSeniorImgLinkEditor.Url.Name], obj.Position, obj.Text);
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.Url == aValue5);
					}
					// A row with RepeatTag 0 is marked with EditorTag 4 and message 20096; any
					// other row gets EditorTag 2 and keeps message 26020.
					if (num3 == 0)
					{
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag == 4);
						text = StringResources.StringLookup.GetMessage(20096);
					}
					if (text == StringResources.StringLookup.GetMessage(26020))
					{
						list.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag == 2);
					}
					BCommandHelper.UpdataMateialByState(_lstCommand, num2, item3, text, list, ImageLinkQueries.InsertTag, ImageLinkQueries.InsertImgLinkFromReader);
					_ParentIds.Add(Convert.ToInt64(item3[HuiChuan.SEMSeniorImgLinkEditor.AdgroupId]));
				}
				// Executes the chunk's queued updates; a chunk that returned on cancel never
				// reaches this call.
				BCommandHelper.ExCommandNoProgress(_Index, _lstCommand);
			});
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
		}
	}

	/// <summary>
	/// Rewrites only the Url column, with WordEditHelper.ReplaceUrl, on each Active editor row. The
	/// model's merged columns plus the status, tag, title, id and url columns are selected. Unlike
	/// the word edits, the row loop neither checks cancellation nor reports progress, so a cancel
	/// only takes effect before the split.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, Prilarix.ExControl.URLEditModel aModel)
	{
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return;
			}
			// The merged list is extended with the columns this method reads; a name already in
			// the merged list may then appear twice in the select.
			List<SqlColumn> _Columns = MergeDistinctColumns(aModel.Columns);
			_Columns.Add(HuiChuan.SEMSeniorImgLinkEditor.LocalStatus);
			_Columns.Add(HuiChuan.SEMSeniorImgLinkEditor.Title);
			_Columns.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag);
			_Columns.Add(HuiChuan.SEMSeniorImgLinkEditor.RepeatTag);
			_Columns.Add(HuiChuan.SEMSeniorImgLinkEditor.IdeaId);
			_Columns.Add(HuiChuan.SEMSeniorImgLinkEditor.Url);
			DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
			List<List<long>> source = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
			ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
			Parallel.ForEach(source, new ParallelOptions
			{
				MaxDegreeOfParallelism = 4
			}, delegate(List<long> item)
			{
				List<Command> list2 = new List<Command>();
				Command command = HuiChuan.SEMSeniorImgLinkEditor.Select(_Columns.ToArray());
				command.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == item;
				DataReader dataReader = command.ExecuteDataReader(_Index);
				foreach (DataReaderItem item2 in dataReader.Read())
				{
					DataReaderItem dataReaderItem = item2;
					WordEditErrorModel wordEditErrorModel = new WordEditErrorModel((long)dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.IdeaId], 0L);
					if (BCommandHelper.GetMaterialsStatus(_Index.AccountID, ELocalMateriayType.Idea, (string)dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.LocalStatus], Convert.ToInt32(dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.EditorTag]), blnSearch: false, search: false, wordEditErrorModel.Desc) != MaterialsStatus.Active)
					{
						aModel.AddError(wordEditErrorModel);
						continue;
					}
					int num2 = Convert.ToInt32(dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.EditorTag]);
					// RepeatTag is unboxed directly here, so it must hold a boxed int; a null cell
					// throws and ends the call through the handler.
					int num3 = (int)dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.RepeatTag];
					string text = StringResources.StringLookup.GetMessage(26020);
					List<Parameter> list3 = new List<Parameter>();
					// The Url is changed only when the model names it in Columns. Otherwise the
					// update carries just the EditorTag parameter.
					if (aModel.Columns.Keys.Contains(HuiChuan.SEMSeniorImgLinkEditor.Url.Name))
					{
						string aValue = WordEditHelper.ReplaceUrl((string)dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.Url], aModel.Columns[HuiChuan.SEMSeniorImgLinkEditor.Url.Name]);
						list3.Add(HuiChuan.SEMSeniorImgLinkEditor.Url == aValue);
					}
					// The EditorTag parameter and state text are chosen the same way as in the
					// word edits: 4 with message 20096 for RepeatTag 0, otherwise 2.
					if (num3 == 0)
					{
						list3.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag == 4);
						text = StringResources.StringLookup.GetMessage(20096);
					}
					if (text == StringResources.StringLookup.GetMessage(26020))
					{
						list3.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag == 2);
					}
					// Queued into the chunk's list2, which runs once at the end of the delegate.
					BCommandHelper.UpdataMateialByState(list2, num2, dataReaderItem, text, list3, ImageLinkQueries.InsertTag, ImageLinkQueries.InsertImgLinkFromReader);
					_ParentIds.Add(Convert.ToInt64(dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.AdgroupId]));
				}
				BCommandHelper.ExCommandNoProgress(_Index, list2);
			});
		}
		catch (Exception ex)
		{
			// Exceptions from any chunk reach this handler, and the method returns without a
			// result.
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
		}
	}
}
