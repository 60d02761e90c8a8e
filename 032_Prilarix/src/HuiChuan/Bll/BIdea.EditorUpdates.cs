/*
 * Batch operations on an account's locally stored ideas: re-adding ideas fetched from the server
 * feed, bulk-editing one column, restoring edited ideas, and copying or moving ideas between
 * accounts. Each operation resolves the account's database with DBKeyHelper.GetDBIndex, splits the
 * id list with ListSplitHelper using AppConfig.TaskCount, and runs the pieces through
 * Parallel.ForEach. The loops check aProgress.IsCancel before and during the work, and most of
 * them advance aProgress under CopyLock or PasteLock. Edits keep per-column validation errors as a
 * JSON list in IdeaBigPicEditor.LocalStatus. The methods catch exceptions and log them with the
 * Resource.IdeaEditError template, so callers get only a count or nothing back.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Diagnostics;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Bll
{
	/// <summary>
	/// 创意业务
	/// </summary>
	public partial class BIdea
	{
	    #region 删除

	    /// <summary>
	    /// Rebuilds local ideas from the server copy. For each local idea id that has a PlanList
	    /// row, it fetches the feed idea and builds an IdeaResult. When that result holds an old or
	    /// a succeeded entry, it deletes the local rows and re-adds them: an offline editor
	    /// snapshot plus one mobile editor row per succeeded server idea. It returns how many ideas
	    /// were re-added, including any counted before an exception stopped the run.
	    /// </summary>
	    public static int DeleteReAddIdea(long acc, List<long> list, Progress aProgress)
	    {
	        int _SuccessCount = 0;
	        try
	        {
	            // A cancelled progress returns 0 at once, before any database work.
	            if (aProgress != null && aProgress.IsCancel)
	            {
	                return _SuccessCount;
	            }
	            // Each batch from the split runs on its own parallel worker, and every worker
	            // shares the same DBIndex and column list.
	            var _List = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
	            DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
	            // The full column set (EditorColumns plus ExtraColumns) is needed so the row read
	            // before deletion can rebuild the offline, big-pic, mobile, PC and pub editor
	            // models.
	            List<SqlColumn> _NeedColumns = new List<SqlColumn>();
	            _NeedColumns.AddRange(EditorColumns);
	            _NeedColumns.AddRange(ExtraColumns);
	            Parallel.ForEach(_List, item =>
	            {
	                // This list gathers the offline snapshots for one 1000-id chunk and is flushed
	                // after each chunk.
	                var _MyList = new List<MIdeaOfflineEditor>();
	                // Ceiling division into chunks of at most 1000 ids. For example, 2500 ids give
	                // conCount1 = 2 and conCount2 = 500, which becomes 3 chunks with 500 ids in
	                // the last; 2000 ids give exactly 2 full chunks; an empty batch gives 0
	                // chunks.
	                var conCount1 = item.Count / 1000;
                    var conCount2 = item.Count % 1000;
                    if (conCount2 > 0)
                    {
                        conCount1++;
                    }
                    for (var i = 0; i < conCount1; i++)
                    {
                        // Cancellation is checked once per chunk, and the worker returns without
                        // flushing anything for that chunk.
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        var aList = new List<long>();
                        var count = 1000;
                        // Only the final chunk uses the remainder size. All earlier chunks take
                        // 1000 ids.
                        if (i==(conCount1-1) && conCount2 > 0)
                        {
                            count = conCount2;
                        }
                        for (var j = 0; j < count; j++)
                        {
                            // The offset i*1000 + j walks the batch in order. In the example
                            // above, chunk 2 reads item[2000] through item[2499].
                            aList.Add(item[i*1000 + j]);
                        }
                        // The inner join on PlanList limits the chunk to ideas that have a
                        // plan-list row. Ids without one are skipped silently and are not counted.
                        var _Command = new Command(_Index).Select(IdeaBigPicEditor.IdeaId);
                        _Command.InnerJoin(PlanList, new ColumnPair(IdeaBigPicEditor.IdeaId, PlanList.IdeaId));
                        _Command.WhereBuilder = IdeaBigPicEditor.IdeaId == aList.ToArray();
                        foreach (var _Item in _Command.ExecuteDataReader(_Index).Read())
                        {
                            // This break leaves only the row loop. The pending offline snapshots
                            // for the chunk are still flushed below.
                            if (aProgress != null && aProgress.IsCancel == true)
                            {
                                break;
                            }
                            // The idea comes from the server feed for this account. A null result
                            // skips the row with no local change.
                            Idea _Idea = BIdeaFeed.GetIdea(acc, _Item[IdeaBigPicEditor.IdeaId]);
                            if (_Idea != null)
                            {
                                // The result's SucceedOld and SucceedList decide whether the local
                                // copy is replaced.
                                IdeaResult _Result = IdeaResult.Create(_Idea, acc, ELocalMateriayType.None);
                                var _Command1 = new Command(_Index).Select(_NeedColumns);
                                _Command1.InnerJoin(IdeaBigPicEditor);
                                _Command1.WhereBuilder = IdeaBigPicEditor.IdeaId == _Item[IdeaBigPicEditor.IdeaId];
                                // The full editor row is read before any delete, because the
                                // snapshots and the new mobile rows are built from it.
                                var _Item1 = _Command1.ExecuteDataReaderAndClose(_Index);

                                // Local data is removed only when the result reports an old entry
                                // or at least one succeeded entry. Otherwise the local idea stays
                                // untouched.
                                if (_Result.SucceedOld != null || _Result.SucceedList.Count > 0)
                                {
                                    // The local id comes from the row's IdeaStatistics.IdeaId,
                                    // with 0 as the default when it does not convert.
                                    int _LocalID = MyConvert.ToInt(_Item1[IdeaStatistics.IdeaId], 0);
                                    // Statistics, tags, list rows and editor rows are all deleted
                                    // by the same local id. A later step in the chain that fails
                                    // leaves the earlier deletions in place.
                                    BIdeaStatistics.DeleteByLocalId(_Index, _LocalID);
                                    BTag.DeleteTag(_Index, _LocalID, ELocalMateriayType.Idea, true, aProgress);
                                    BIdeaList.Delete(_Index, _LocalID);
                                    BIdeaBigPicEditor.Delete(_Index, _LocalID, aProgress);
                                    // The count is taken as soon as the deletions finish, so the
                                    // later inserts failing would not undo it.
                                    _SuccessCount += 1;

                                    // Records an Add tag for the idea's plan, keyed by the local
                                    // id that was just deleted.
                                    BTagIC.Instance.Insert(acc, new[] { _Item1[IdeaBigPicEditor.PlanId].ToLong() },
                                        IdeaBigPicEditor.GetType(), new[] { IdeaBigPicEditor.EditorTag }, new[] { (int)ETagType.Add },
                                        new[] { _LocalID }, IdeaBigPicEditor.GetType(), null, null);

                                    var _List1 = new List<MIdeaMobileEditor>();
                                    // The snapshot keeps the deleted row's data under its local
                                    // id, built from the row read before the delete.
                                    var _MIdeaOfflineEditor = new MIdeaOfflineEditor
                                    {
                                        LocalId = _LocalID,
                                        IdeaBigPicEditor = IdeaBigPicEditor.SimpleCreate(_Item1),
                                        MIdeaMobileEditor = IdeaMobileEdit.SimpleCreate(_Item1),
                                        MIdeaPCEditor = IdeaPCEdit.SimpleCreate(_Item1),
                                        MIdeaPubEditor = IdeaPubEdit.SimpleCreate(_Item1),
                                    };
                                    _MyList.Add(_MIdeaOfflineEditor);

                                    // Each succeeded server result produces its own mobile editor
                                    // row, Add tag and id mapping. The loop index i1 goes to
                                    // BLocalIDMapping.Insert as the position within the result.
                                    for(var i1 =0;i1< _Result.SucceedList.Count;i1++)
                                    {
                                        var _Result1 = _Result.SucceedList[i1];
                                        // Every copy starts from the same pre-delete row and then
                                        // takes the server idea, plan and unit ids of this result.
                                        MIdeaMobileEditor _MIdeaMobileEditor1 = IdeaMobileEdit.SimpleCreate(_Item1);
                                        _MIdeaMobileEditor1.IdeaId = _Result1.ServerIdeaId;
                                        _MIdeaMobileEditor1.PlanId = _Result1.ServerPlanId;
                                        _MIdeaMobileEditor1.UnitId = _Result1.ServerUnitId;
                                        _List1.Add(_MIdeaMobileEditor1);
                                        BTagIC.Instance.Insert(acc, new[] { _Item[IdeaBigPicEditor.PlanId].ToLong() },
                                        IdeaBigPicEditor.GetType(), new[] { IdeaBigPicEditor.EditorTag }, new[] { (int)ETagType.Add },
                                        new[] { _Result1.ServerIdeaId.ToInt() }, IdeaBigPicEditor.GetType(), null, null);
                                        // The _Old* fields on the shared result are overwritten
                                        // before each mapping insert, so the i1-th call sees the
                                        // i1-th server ids. After the loop they hold the last
                                        // succeeded entry.
                                        _Result._OldIdeaId = _Result1.ServerIdeaId;
                                        _Result._OldPlanId = _Result1.ServerPlanId;
                                        _Result._OldUnitId = _Result1.ServerUnitId;
                                        BLocalIDMapping.Insert(acc, _LocalID, ELocalMateriayType.Idea, _Result, i1);
                                    }
                                    // The mobile editor rows for one idea are inserted together
                                    // once all its succeeded results are processed.
                                    BIdeaEditorFactory.Insert(_Index, _List1);
                                }
                            }
                        }
                        // The snapshots are flushed per chunk and the list is cleared, so the next
                        // chunk of the same worker starts empty.
                        if (_MyList != null && _MyList.Count > 0)
                        {
                            BIdeaOfflineEditor.Insert(_Index, _MyList);
                            _MyList.Clear();
                        }
                    }
	            });
	            return _SuccessCount;
	        }
	        catch (Exception ex)
	        {
	            // The exception message is substituted for {ErrorMsg} in the resource template
	            // before logging.
	            AppLogger.Logger.Error(Resource.IdeaEditError.Replace("{ErrorMsg}", ex.Message), ex);
	            return _SuccessCount;
	        }
	    }
        #endregion

        /// <summary>
        /// 批量修改创意（内部修改不算提交，需要记录异常）
        /// </summary>
        /// <param name="accId">账户Id</param>
        /// <param name="aId">本地创意Id集合</param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
		{
		    // Validates once for the column and value, then for each listed idea writes the value
		    // and updates that idea's per-column error entry in LocalStatus. A non-null
		    // ValidResult means the value failed and its ErrorCode is recorded. A null result
		    // clears any earlier error for that column.
		    try
		    {
		        // A cancelled progress returns 0 before validation runs.
		        if (aProgress != null && aProgress.IsCancel)
		        {
		            return 0;
		        }
		        ValidResult _Valid = IdeaValid.ValidColumn(aColumn, aValue, accId);
		        DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
		        List<List<long>> _List = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
		        var _SuccessCount = 0;
		        Parallel.ForEach(_List, aIdeaIDs =>
		        {
		            // Only LocalStatus, Industry and LogoId are selected. The idea id used for the
		            // update comes from the joined select command.
		            var _Command = BIdeaBigPicEditor.GetJoinSelectCommand(new List<SqlColumn>() { IdeaBigPicEditor.LocalStatus, IdeaBigPicEditor.Industry, IdeaMobileEdit.LogoId });
		            _Command.WhereBuilder = IdeaBigPicEditor.IdeaId == aIdeaIDs.ToArray();
		            foreach (DataReaderItem DR in _Command.ExecuteDataReader(_Index).Read())
		            {
		                if (aProgress != null)
		                {
		                    if (aProgress.IsCancel == true)
		                    {
		                        break;
		                    }
		                    // The progress value is read, incremented and written back under
		                    // CopyLock, so concurrent workers do not lose steps.
		                    lock (CopyLock)
		                    {
		                        int i1 = MyConvert.ToInt(aProgress.Value);
		                        Interlocked.Increment(ref i1);
		                        aProgress.SetValue(i1);
		                    }
		                }

		                // An idea whose LogoId is 0 or negative is logged and skipped. It is
		                // neither updated nor counted, but it has already advanced the progress.
		                if ((long)DR[IdeaBigPicEditor.LogoId] <= 0)
                        {
                            AppLogger.Logger.Error(string.Concat("修改物料Id为", aColumn.Name, "，为空的创意ID为：", DR[IdeaBigPicEditor.IdeaId].ToStr(), ",移动用户昵称ID为：", DR[IdeaBigPicEditor.LogoId].ToStr(), ",请检查创意是否添加LogId值："));
                            continue;
                        }

		                // A blank or unparsable LocalStatus yields an empty list, so the find
		                // below returns null and no earlier error is kept.
		                List<LocalStatusModel> _UpDataList = DR[IdeaBigPicEditor.LocalStatus].ToStr().ToJsonObject<List<LocalStatusModel>>() ?? new List<LocalStatusModel>();
		                LocalStatusModel _OldLocalStatusModel = _UpDataList.Find(item => item.ColumnName == aColumn.Name);
		                // For example, LocalStatus holds one entry for this column and the new
		                // value passes validation: the entry is removed, the list is empty, and
		                // LocalStatus is written as null. If validation fails, the existing
		                // entry's ErrorCode is replaced, or a new entry is added.
		                if (_Valid != null)
		                {
		                    if (_OldLocalStatusModel == null)
		                    {
		                        _OldLocalStatusModel = new LocalStatusModel();
		                        _UpDataList.Add(_OldLocalStatusModel);
		                    }
		                    _OldLocalStatusModel.ColumnName = aColumn.Name;
		                    _OldLocalStatusModel.ErrorCode = _Valid.ErrorCode;
		                }
		                else
		                {
		                    if (_OldLocalStatusModel != null)
		                    {
		                        _UpDataList.Remove(_OldLocalStatusModel);
		                    }
		                }

		                // One statement sets both the edited column and LocalStatus for the idea.
		                // An empty error list stores null instead of an empty JSON array.
		                Command _UpDataCommand = new Command(_Index).Update(
		                    aColumn == aValue,
		                    IdeaBigPicEditor.LocalStatus == (_UpDataList.Count > 0 ? MyJson.SerializeObject(_UpDataList) : null));
		                _UpDataCommand.WhereBuilder = IdeaBigPicEditor.IdeaId == DR[IdeaBigPicEditor.IdeaId];
		                _UpDataCommand.ExecuteNonQuery(_Index);
		                _SuccessCount += 1;
		            }
		        });
		        // A cancellation seen after the parallel loop returns 0, even though rows written
		        // before it stay updated.
		        if (aProgress != null && aProgress.IsCancel)
		        {
		            return 0;
		        }
		        return _SuccessCount;
		    }
		    catch (Exception ex)
		    {
		        AppLogger.Logger.Error(Resource.IdeaEditError.Replace("{ErrorMsg}", ex.Message), ex);
		        return 0;
		    }
		}

	    /// <summary>
		/// 批量修改创意（内部修改不算提交，需要记录异常）
		/// </summary>
		/// <param name="accId">账户Id</param>
		/// <param name="aId">本地创意Id集合</param>
		/// <param name="aColumn"></param>
		/// <param name="aValue"></param>
		/// <param name="aProgress"></param>
		/// <returns></returns>
		public static int UpdataPubEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // Works like UpdataEditor, with extra handling for some columns. ClickMonitorUrl can
            // be replaced by a value derived from the row, and Label merges the new labels into
            // the stored list instead of overwriting it. Every other column is written as given.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                ValidResult _Valid = IdeaValid.ValidColumn(aColumn, aValue, accId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> _List = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                var _SuccessCount = 0;
                Parallel.ForEach(_List, aIdeaIDs =>
                {
                    // The URL and Label columns are selected in addition to the status columns, so
                    // the switch below can read the current row values.
                    var _Command = BIdeaBigPicEditor.GetJoinSelectCommand(new List<SqlColumn>() { IdeaBigPicEditor.MaterialUrl, IdeaBigPicEditor.Label,IdeaBigPicEditor.ClickMonitorUrl,IdeaBigPicEditor.ShowMonitorUrl, IdeaBigPicEditor.LocalStatus, IdeaBigPicEditor.Industry, IdeaMobileEdit.LogoId });
                    _Command.WhereBuilder = IdeaBigPicEditor.IdeaId == aIdeaIDs.ToArray();
                    foreach (DataReaderItem DR in _Command.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel == true)
                            {
                                break;
                            }
                            lock (CopyLock)
                            {
                                int i1 = MyConvert.ToInt(aProgress.Value);
                                Interlocked.Increment(ref i1);
                                aProgress.SetValue(i1);
                            }
                        }

                        // As in UpdataEditor, rows with a non-positive LogoId are logged and
                        // skipped without an update or a count.
                        if ((long)DR[IdeaBigPicEditor.LogoId] <= 0)
                        {
                            AppLogger.Logger.Error(string.Concat("修改物料Id为", aColumn.Name, "，为空的创意ID为：", DR[IdeaBigPicEditor.IdeaId].ToStr(), ",移动用户昵称ID为：", DR[IdeaBigPicEditor.LogoId].ToStr(), ",请检查创意是否添加LogId值："));
                            continue;
                        }

                        List<LocalStatusModel> _UpDataList = DR[IdeaBigPicEditor.LocalStatus].ToStr().ToJsonObject<List<LocalStatusModel>>() ?? new List<LocalStatusModel>();
                        LocalStatusModel _OldLocalStatusModel = _UpDataList.Find(item => item.ColumnName == aColumn.Name);
                        if (_Valid != null)
                        {
                            if (_OldLocalStatusModel == null)
                            {
                                _OldLocalStatusModel = new LocalStatusModel();
                                _UpDataList.Add(_OldLocalStatusModel);
                            }
                            _OldLocalStatusModel.ColumnName = aColumn.Name;
                            _OldLocalStatusModel.ErrorCode = _Valid.ErrorCode;
                        }
                        else
                        {
                            if (_OldLocalStatusModel != null)
                            {
                                _UpDataList.Remove(_OldLocalStatusModel);
                            }
                        }

                        // The branch is chosen by column name. Each branch replaces _Command with
                        // an update statement that also writes LocalStatus, and the WHERE clause
                        // is attached after the switch.
                        switch (aColumn.Name)
                        {
                            case nameof(IdeaBigPicEditor.ClickMonitorUrl):
                                {
                                    // When getPackageName returns a non-blank value for the row
                                    // text, that value goes into the ClickMonitorUrl,
                                    // ShowMonitorUrl and MaterialUrl columns together. A blank
                                    // result writes aValue to the edited column only.
                                    var package = getPackageName(DR.Text());
                                    if (string.IsNullOrWhiteSpace(package))
                                    {
                                        _Command = new Command(_Index).Update(
                                            aColumn == aValue,
                                            IdeaBigPicEditor.LocalStatus == (_UpDataList.Count > 0 ? MyJson.SerializeObject(_UpDataList) : null));
                                    }
                                    else
                                    {
                                        _Command = new Command(_Index).Update(
                                            IdeaBigPicEditor.ClickMonitorUrl == package,
                                            IdeaBigPicEditor.ShowMonitorUrl == package,
                                            IdeaBigPicEditor.MaterialUrl == package,
                                            IdeaBigPicEditor.LocalStatus == (_UpDataList.Count > 0 ? MyJson.SerializeObject(_UpDataList) : null));
                                    }
                                }

                                break;
                            case nameof(IdeaBigPicEditor.Label):
                                // The stored labels are parsed as a JSON string list, and an empty
                                // or unparsable value starts from an empty list.
                                var label = DR[IdeaBigPicEditor.Label].ToStr().ToJsonObject<List<string>>() ?? new List<string>();
                                // IndexOf is -1 when the marker is absent, and 0 when aValue
                                // begins with it. Both cases take the else branch, which
                                // comma-splits the whole value.
                                var sIndex = aValue.ToStr().IndexOf("#@NewLabel:");
                                string labelStr;
                                // With the marker after the first character, the text before it is
                                // merged with the existing labels and deduplicated, and the text
                                // after it is appended unmerged. For example, aValue
                                // "x#@NewLabel:y" splits into ["x", "y"]; "x" is added to the
                                // existing labels and deduplicated, then ",y" is appended.
                                if (sIndex>0)
                                {
                                    var labelArray = aValue.ToStr().Split(new[] { "#@NewLabel:" }, StringSplitOptions.RemoveEmptyEntries);
                                    
                                    label.AddRange(labelArray[0].Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                                    labelStr = label.Distinct().ToList().ToString(",");
                                    // Only labelArray[1] is appended. Any text after a second
                                    // marker is ignored.
                                    if (labelArray.Length>1)
                                    {
                                        labelStr += ","+labelArray[1];
                                    }
                                    // The label string is split on commas again, so the column
                                    // receives an array of non-empty entries rather than the
                                    // joined string.
                                    _Command = new Command(_Index).Update(
                                        aColumn == labelStr.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries),
                                        IdeaBigPicEditor.LocalStatus == (_UpDataList.Count > 0 ? MyJson.SerializeObject(_UpDataList) : null));
                                }
                                else
                                {
                                    // Without a usable marker, every comma-separated entry of
                                    // aValue is merged into the existing labels and duplicates are
                                    // dropped.
                                    label.AddRange(aValue.ToStr().Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                                    labelStr = label.Distinct().ToList().ToString(",");
                                    _Command = new Command(_Index).Update(
                                        aColumn == labelStr.Split(new[] { "," },StringSplitOptions.RemoveEmptyEntries),
                                        IdeaBigPicEditor.LocalStatus == (_UpDataList.Count > 0 ? MyJson.SerializeObject(_UpDataList) : null));
                                }
                                break;
                            default:
                                _Command = new Command(_Index).Update(
                                    aColumn == aValue,
                                    IdeaBigPicEditor.LocalStatus == (_UpDataList.Count > 0 ? MyJson.SerializeObject(_UpDataList) : null));
                                break;
                        }
                        // The chosen update is limited to the current idea id before it runs.
                        _Command.WhereBuilder = IdeaBigPicEditor.IdeaId == DR[IdeaBigPicEditor.IdeaId];
                        _Command.ExecuteNonQuery(_Index);
                        _SuccessCount += 1;
                    }
                });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Resource.IdeaEditError.Replace("{ErrorMsg}", ex.Message), ex);
                return 0;
            }
        }

	    /// <summary>
		/// 批量还原创意
		/// </summary>
		/// <param name="acc">账户Id</param>
		/// <param name="list">本地创意Id集合</param>
		/// <param name="aProgress"></param>
		/// <returns></returns>
		public static int RestoreIdeaOld(long acc, List<long> list, Progress aProgress = null)
        {
            // Restores ideas to their edited state. An idea that has no material id in
            // IdeaStatistics is deleted through BIdea.DeleteIdea. Every other idea gets EditorTag
            // set to Modify and its LocalStatus errors cleared. The return value counts only the
            // restored ideas, not the deleted ones.
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aIdeaIds =>
                {
                    // A null batch from the split is skipped.
                    if (aIdeaIds == null)
                    {
                        return;
                    }

                    Command _Command = new Command(_Index).Select(IdeaBigPicEditor.IdeaId, IdeaStatistics.MaterialId);
                    // The left join keeps ideas that have no IdeaStatistics row, and their
                    // MaterialId is then handled by the zero check below.
                    _Command.LeftJoin(IdeaStatistics, new ColumnPair(IdeaBigPicEditor.IdeaId, IdeaStatistics.IdeaId));
                    _Command.WhereBuilder = IdeaBigPicEditor.IdeaId == aIdeaIds.ToArray();
                    foreach (DataReaderItem DR in _Command.ExecuteDataReader(_Index).Read())
                    {

                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel == true)
                            {
                                break;
                            }
                            lock (CopyLock)
                            {
                                int i1 = MyConvert.ToInt(aProgress.Value);
                                Interlocked.Increment(ref i1);
                                aProgress.SetValue(i1);
                            }
                        }

                        // A material id that converts to 0 sends the idea to deletion, which
                        // reuses the same progress object, and then moves on without counting it.
                        if (MyConvert.ToInt(DR[IdeaStatistics.MaterialId]) == 0)
                        {
                            BIdea.DeleteIdea(acc, new List<long> { DR[IdeaBigPicEditor.IdeaId].ToLong() }, aProgress);
                            continue;
                        }
                        // Setting LocalStatus to null drops every recorded column error along with
                        // the tag change.
                        Command _UpdateCommand = new Command(_Index).Update(
                            IdeaBigPicEditor.EditorTag == ETagType.Modify,
                            IdeaBigPicEditor.LocalStatus == null);
                        _UpdateCommand.WhereBuilder = IdeaBigPicEditor.IdeaId == DR[IdeaBigPicEditor.IdeaId];
                        _UpdateCommand.ExecuteNonQuery(_Index);

                        _SuccessCount += 1;
                    }
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Resource.IdeaEditError.Replace("{ErrorMsg}", ex.Message), ex);
                return _SuccessCount;
            }
        }


        #region 复制

        /// <summary>
        /// Dispatches a paste by its type: Copy duplicates the source ideas into the target plans
        /// and units, and Cut moves them. Any other CopyCutPasteType value does nothing.
        /// </summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    CutIdea(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }

        }

        /// <summary>
        /// 复制创意
        /// </summary>
        /// <param name="aTargetAcc">目标账户Id</param>
        /// <param name="targetPlans">目标计划中创意计划Id</param>
        /// <param name="sourceDic">账户Id，Ids字典</param>
        /// <param name="aProgress">进度</param>
        private static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // For each source account, loads every source idea from the feed and creates one copy
            // per target plan and unit pair, each with a fresh local id from AddMaterialID. It
            // then writes the copies and their id links to the target account's database.
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // Cancellation is checked once per source account, and a cancelled run returns
                // before the next account starts.
                foreach (long _SourceAcc in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAcc);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[_SourceAcc], AppConfig.TaskCount), (itemList) =>
                    {
                        // Full ideas are fetched from the feed one id at a time for this batch,
                        // before any copy is built.
                        var ideaBigPicEditor = itemList.Select(idea => BIdeaFeed.GetIdeaFull(_SourceAcc, idea)).ToList();
                        var ideaEditor = new List<IdeaMobileEditor>();
                        var listLink = new List<long>();
                        foreach (var aIdea in ideaBigPicEditor)
                        {
                            // Progress advances once for each source idea and again for each unit
                            // it is copied to, all under PasteLock.
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel == true)
                                {
                                    break;
                                }

                                lock (PasteLock)
                                {
                                    int i1 = MyConvert.ToInt(aProgress.Value);
                                    Interlocked.Increment(ref i1);
                                    aProgress.SetValue(i1);
                                }
                            }
                            foreach (long aTargetPlanID in targetPlans.Keys)
                            {


                                // Plans whose unit list is null or empty get no copies.
                                if (targetPlans[aTargetPlanID] != null && targetPlans[aTargetPlanID].Count > 0)
                                {
                                    foreach (long aTargetUnitID in targetPlans[aTargetPlanID])
                                    {
                                        if (aProgress != null)
                                        {
                                            // This break leaves only the unit loop for the current
                                            // plan. The plan loop goes on, and the idea loop
                                            // checks cancellation again at its next idea.
                                            if (aProgress.IsCancel == true)
                                            {
                                                break;
                                            }

                                            lock (PasteLock)
                                            {
                                                int i1 = MyConvert.ToInt(aProgress.Value);
                                                Interlocked.Increment(ref i1);
                                                aProgress.SetValue(i1);
                                            }
                                        }

                                        // Each copy is built from the source idea and then moved
                                        // to the target plan and unit.
                                        var mobile = new IdeaMobileEditor(aIdea)
                                        {
                                            PlanId = aTargetPlanID,
                                            UnitId = aTargetUnitID
                                        };
                                        long _AddID = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                                        mobile.LocalIdeaId = _AddID;
                                        ideaEditor.Add(mobile);
                                        // listLink grows by five values per copy, in this order:
                                        // new local id, the copy's LogoId, the source idea's
                                        // LogoId, target account, target plan. For example, 2
                                        // ideas copied into one plan with 3 units give 6 copies
                                        // and 30 values.
                                        listLink.Add(_AddID);
                                        listLink.Add(mobile.LogoId);

                                        long[] Parameter000 = {

                                            MyConvert.ToLong(aIdea.IdeaBigPicEditor.LogoId),
                                            MyConvert.ToLong(aTargetAcc),

                                            MyConvert.ToLong(aTargetPlanID),
                                        };
                                        listLink.AddRange(Parameter000);
                                    }
                                }
                            }
                        }
                        // The big-pic, PC and mobile tables receive the fetched source ideas,
                        // while the pub and list tables receive the per-unit copies. A failure
                        // here is logged for this batch only, and the other batches keep going.
                        try
                        {
                            BIdeaBigPicEditor.Copy(_TargetIndex, ideaBigPicEditor);
                            BIdeaPCEdit.Copy(_TargetIndex, ideaBigPicEditor);
                            BIdeaMobileEdit.Copy(_TargetIndex, ideaBigPicEditor);
                            BIdeaPubEdit.Copy(_TargetIndex, ideaEditor);
                            BIdeaList.Copy(_TargetIndex, ideaEditor);
                            // The flattened link array is passed in one call, so the five-value
                            // grouping above must stay in step with what
                            // BLocalIDIC.Instance.Insert expects.
                            BLocalIDIC.Instance.Insert(aTargetAcc, listLink.ToArray());
                        }
                        catch (Exception ex)
                        {
                            AppLogger.Logger.Error(Resource.IdeaEditError.Replace("{ErrorMsg}", ex.Message), ex);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Resource.IdeaEditError.Replace("{ErrorMsg}", ex.Message), ex);
            }
        }

        /// <summary>
        /// 移动创意
        /// </summary>
        /// <param name="aTargetAcc">目标账户Id</param>
        /// <param name="targetPlans">目标账户计划Id</param>
        /// <param name="sourceDic">账户Id，Ids字典</param>
        /// <param name="aProgress">进度</param>
        private static void CutIdea(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Moves ideas from each source account to the target. PasteIdeaRow collects the
            // target-side commands for each source row, and these run first. Afterwards, ideas
            // tagged Add are removed from the source, and every other idea is marked Delete and
            // gets a Delete tag row.
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // One select command is built for EditorColumns and reused, with its WHERE clause
                // replaced for each source account.
                var _Command = BIdeaBigPicEditor.GetJoinSelectCommand(EditorColumns);
                foreach (long _SourceAcc in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAcc);
                    _Command.WhereBuilder = IdeaBigPicEditor.IdeaId == sourceDic[_SourceAcc].ToArray();
                    DataReader _DataReader = _Command.ExecuteDataReader(_SourceIndex);

                    List<long> deleteList = new List<long>();
                    List<long> updataList = new List<long>();
                    List<Parameters> parametersUpdata = new List<Parameters>();
                    List<Command> ics = new List<Command>();
                    foreach (DataReaderItem _DataReaderItem in _DataReader.Read())
                    {
                        // A cancellation during reading returns at once, so the commands collected
                        // for this account are never executed.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // The row's EditorTag decides its fate in the source account: Add rows are
                        // queued for removal, and any other tag is queued to be marked Delete
                        // along with a tag parameter.
                        if ((int)_DataReaderItem[IdeaBigPicEditor.EditorTag] == (int)ETagType.Add)
                        {
                            deleteList.Add((long)_DataReaderItem[IdeaBigPicEditor.IdeaId]);
                        }
                        else
                        {
                            updataList.Add((long)_DataReaderItem[IdeaBigPicEditor.IdeaId]);
                            parametersUpdata.Add(BIdeaBigPicEditor.GetEditorTagParameter(_DataReaderItem, ETagType.Delete));
                        }

                        // PasteIdeaRow receives the command list and adds to it the commands that
                        // place this row in the target plans.
                        PasteIdeaRow(aTargetAcc, _DataReaderItem, targetPlans, ics, aProgress);
                    }

                    // All collected target commands run in one call on the target database, before
                    // any source-side change.
                    if (ics.Count > 0)
                    {
                        Operation.ExecuteNonQuery(_TargetIndex, ics.ToArray());
                    }

                    if (updataList.Count > 0)
                    {
                        // The marked ideas get EditorTag set to Delete in a single update, and
                        // then the matching tag rows are inserted from the collected parameters.
                        Command _CommandCount = IdeaBigPicEditor
                            .Update(new[] { IdeaBigPicEditor.EditorTag == ETagType.Delete, });

                        _CommandCount.WhereBuilder = IdeaBigPicEditor.IdeaId == updataList.ToArray();
                        _CommandCount.ExecuteNonQuery(_SourceIndex);

                        Tag.Insert(parametersUpdata.ToArray()).ExecuteNonQuery(_SourceIndex);
                    }

                    // Ideas tagged Add lose their editor rows, tags and list rows in the source
                    // account. No progress is passed for the tag deletion.
                    if (deleteList.Count > 0)
                    {
                        BIdeaBigPicEditor.Delete(_SourceIndex, deleteList);
                        BTag.DeleteTag(_SourceIndex, deleteList, ELocalMateriayType.Idea, true, null);
                        BIdeaList.Delete(_SourceIndex, deleteList);
                    }
                }

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Resource.IdeaEditError.Replace("{ErrorMsg}", ex.Message), ex);
            }
        }

        #endregion
    }
}
