/*
 * Reads and changes SEMSeniorHunter rows for one account: single-row lookups, delete,
 * delete-and-re-add, updating one column, and bulk word edits. Each operation first maps the
 * account id to a DBIndex through Helper.DBKeyHelper.GetDBIndex, and every query and command then
 * runs against that index. The bulk methods split the id list with ListSplitHelper using
 * AppConfig.TaskCount and handle the chunks in Parallel.ForEach. They read the rows of each chunk
 * through IdeaDataReader, check aProgress.IsCancel before each chunk and each row, and build
 * per-row commands. Success counts are kept per chunk and merged with Interlocked, and exceptions
 * are logged through AppLogger rather than rethrown.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Common;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Newtonsoft.Json;
using static Prilarix.HuiChuan.Common.BCommandHelper;
using System.Text;
using log4net;
using Prilarix.SDKV3.Ellanix;
using QuaveNor.v3;
using DataAccess;
using Diagnostics;



namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

   public partial class BSEMHunter
    {
        private static string EditTaskTitle;

        #region 写入数据


        #endregion

        #region 查询SeniorHunter


        /// <summary>
        /// Builds a select of the requested columns on SEMSeniorHunter, filtered by IdeaId equal to
        /// SeniorHunterId, and returns the reader without reading it, so the caller decides when
        /// rows are fetched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectList(int plat, long accId, long SeniorHunterId, params SqlColumn[] columns)
        {
            var _Index = Helper.DBKeyHelper.GetDBIndex(accId);
            var _Command = HuiChuan.SEMSeniorHunter.Select(columns);
            _Command.WhereBuilder = HuiChuan.SEMSeniorHunter.IdeaId == SeniorHunterId;
            return _Command.ExecuteDataReader(_Index);
        }

        /// <summary>
        /// Reads one column of one row as a scalar. An accId of 0 returns null before any query is
        /// built, and a DBNull result is also turned into null, so callers get null in both cases
        /// and cannot tell them apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetSeniorHunter(int plat, long accId, long SeniorHunterId, SqlColumn column)
        {
            if (accId == 0)
            {
                return null;
            }
            var _Index = Helper.DBKeyHelper.GetDBIndex(accId);
            var _Command = HuiChuan.SEMSeniorHunter.Select(new SqlColumn[] { column });
            _Command.WhereBuilder = HuiChuan.SEMSeniorHunter.IdeaId == SeniorHunterId;
            var _Result = _Command.ExecuteScalar(_Index);
            if (_Result == DBNull.Value)
            {
                return null;
            }
            else
            {
                return _Result;
            }
        }

        /// <summary>
        /// Queries the SEMSeniorHunterEditor table, not SEMSeniorHunter, with all columns. The
        /// whole result is copied into a list and only the first item is returned. The method
        /// returns null when Read yields null or no rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aSeniorHunterId)
        {
            var _Index = Helper.DBKeyHelper.GetDBIndex(aAccId);
            var _Command = HuiChuan.SEMSeniorHunterEditor.Select();
            _Command.WhereBuilder = HuiChuan.SEMSeniorHunterEditor.IdeaId == aSeniorHunterId;
            var _Result = _Command.ExecuteDataReader(_Index).Read();
            var _Items = _Result?.ToList();
            if (_Items != null && _Items.Count > 0)
            {
                return _Items.First();
            }
            else
            {
                return null;
            }

        }

        #endregion
        #region 复制seniorhunter


        #endregion
        #region 删除

        /// <summary>
        /// Marks the given ids as deleted and returns how many rows had their command batch
        /// succeed. Ids are processed in parallel chunks, and an exception anywhere ends the call
        /// with whatever count had been merged so far.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteSeniorHunter(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Count;
                }
                DBIndex _Index = Helper.DBKeyHelper.GetDBIndex(acc);
                // These are the columns IdeaDelete reads from each row, plus CutExtraColumns.
                var _NeedColumn = new List<SqlColumn>(){
                        HuiChuan.SEMSeniorHunterEditor.EditorTag,
                        HuiChuan.SEMSeniorHunterEditor.IdeaId,
                        HuiChuan.SEMSeniorHunterEditor.LocalStatus,
                        HuiChuan.SEMSeniorHunterEditor.RepeatTag
                    };
                _NeedColumn.AddRange(CutExtraColumns);

                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (_IdList) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    int count = 0;

                    // Both the non-deleted and the deleted filters are passed, so rows already in
                    // the Deleted state are read and processed again.
                    List<EItemStatFilter> _StatusList = new List<EItemStatFilter>() { EItemStatFilter.AllButDeleted, EItemStatFilter.Deleted };

                    var _Reader = IdeaDataReader(acc, _Index, _StatusList, null, _IdList, _NeedColumn.ToArray());

                    var _DataReaderRead = _Reader.Read();
                    foreach (DataReaderItem _Tmp in _DataReaderRead)
                    {

                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        long ElementId = (long)_Tmp[HuiChuan.Idea.IdeaId];
                        var commands = new List<Command>();
                        // Each row gets a fresh local id from AddMaterialID for the Idea type,
                        // which is handed to IdeaDelete.
                        long Id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                        // IdeaDelete appends its commands to the list. The lambda supplies the
                        // delete on SEMSeniorHunterEditor built from its second argument, and
                        // CreateTagInsert supplies the tag insert.
                        BCommandHelper.IdeaDelete(commands, Id, _Tmp, (x, y) => HuiChuan.SEMSeniorHunterEditor.Delete(y), SemIdeaQueries.CreateTagInsert);
                        long state = (long)EItemStatFilter.Deleted;
                        // After the commands from IdeaDelete, an update sets the state of the same
                        // IdeaId to Deleted, so the row's commands end with the state change.
                        Command command2 = HuiChuan.SEMSeniorHunterEditor.Update(new Parameter[]{
                        HuiChuan.SEMSeniorHunter.State==state});
                        command2.WhereBuilder = HuiChuan.SEMSeniorHunterEditor.IdeaId == ElementId;
                        commands.Add(command2);
                        // All commands for one row run in a single ExecuteNonQuery call on the
                        // index. A row counts only when Result is true.
                        var aaa = _Index.ExecuteNonQuery(commands);
                        count += aaa.Result ? 1 : 0;
                    }
                    // The local count is merged once per chunk. A cancel inside the row loop
                    // returns before this line, so rows already handled in that chunk are left out
                    // of the returned total.
                    System.Threading.Interlocked.Add(ref _Count, count);
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                });
                return _Count;
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside Parallel.ForEach reach this point wrapped in an
                // AggregateException, and the partial count is still returned.
                AppLogger.Logger.Error("删除", ex);
                return _Count;
            }
        }
        #endregion

        #region 关于修改 

        /// <summary>
        /// For every non-deleted row in the list, queues a delete of the editor row and then a
        /// re-add under the row's PlanId and PlanDetailId with the row's Title. Rows run in
        /// parallel inside parallel chunks, and the return value is the number of rows whose
        /// commands were issued without an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddSeniorHunter(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                //大任务分解为小任务
                var _MicTaskList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                DBIndex _Index = Helper.DBKeyHelper.GetDBIndex(acc);

                // BaseColumns and CutExtraColumns together provide the fields that IdeaDelete and
                // IdeaDeleteAddByParent read, including PlanId, PlanDetailId and Title.
                var _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(BaseColumns);
                _NeedColumns.AddRange(CutExtraColumns);
                Parallel.ForEach(_MicTaskList, (w) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    int count = 0;
                    try
                    {
                        var Reader = IdeaDataReader(acc, _Index, new List<EItemStatFilter>() { EItemStatFilter.AllButDeleted }, null, w, _NeedColumns.ToArray());
                        // Rows within a chunk also run concurrently, so the chunk's count is
                        // raised with Interlocked.Increment rather than with a plain addition.
                        Parallel.ForEach(Reader.Read(), (r) =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            var _Commands = new List<Command>();
                            long _SeniorHunterID = (long)r[HuiChuan.SEMSeniorHunterEditor.IdeaId];
                            // The delete and the re-add each take their own id from AddMaterialID,
                            // so every row uses two ids.
                            long Id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                            Command _Command = HuiChuan.SEMSeniorHunterEditor.Delete();
                            _Command.WhereBuilder = HuiChuan.SEMSeniorHunterEditor.IdeaId == _SeniorHunterID;
                            // The lambda ignores its arguments and returns the delete command
                            // prebuilt above for this IdeaId.
                            IdeaDelete(_Commands, Id, r, (x, y) => _Command, SemIdeaQueries.CreateTagInsert);
                            var _Id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                            IdeaDeleteAddByParent(_Commands, _Id, (long)r[HuiChuan.IdeaList.PlanId], (long)r[HuiChuan.IdeaList.PlanDetailId], r,
                                SemIdeaQueries.CreateIdeaInsert, SemIdeaQueries.CreateTagInsert,
                                (string)r[HuiChuan.SEMSeniorHunter.Title], 10127);
                            // When the list grows beyond AppConfig.LargeTaskCount, it is executed
                            // and cleared first. The call below then runs whatever remains.
                            if (_Commands.Count > AppConfig.LargeTaskCount)
                            {
                                ExCommandNoProgress(_Index, _Commands);
                                _Commands.Clear();
                            }
                            //发起请求
                            ExCommandNoProgress(_Index, _Commands);

                            // The count rises once the commands have been sent.
                            // ExCommandNoProgress returns nothing that is checked here, so only an
                            // exception keeps a row from being counted.
                            System.Threading.Interlocked.Increment(ref count);
                        });
                        System.Threading.Interlocked.Add(ref _SuccessCount, count);
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Logger.Error(ReportText._78130, ex);
                    }
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ReportText._78138, ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// Sets aColumn to aValue on each listed row, tags it with BTag.Modify and stores a
        /// LocalStatus, then returns the number of updates whose Result was true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Prilarix.Common.Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // The value is validated once for the whole call, and the resulting string is
                // written as LocalStatus on every updated row.
                string valid = SEMHunterValid.ValidColumn(aColumn, aValue, accId);
                var _Index = Helper.DBKeyHelper.GetDBIndex(accId);
                //大任务分解为小任务
                var _MicTaskList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(_MicTaskList, (w) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    int count = 0;
                    // A null status filter is passed, and only aColumn is requested from the
                    // reader.
                    var _Reader = IdeaDataReader(accId, _Index, null, null, w, aColumn);

                    foreach (DataReaderItem r in _Reader.Read())
                    {
                        //发起请求
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        Command _Command = HuiChuan.SEMSeniorHunterEditor.Update(aColumn == aValue, BTag.Modify,
                            HuiChuan.SEMSeniorHunterEditor.LocalStatus == valid);
                        _Command.WhereBuilder = HuiChuan.SEMSeniorHunterEditor.IdeaId == (long)r[HuiChuan.SEMSeniorHunterEditor.IdeaId];
                        var a = _Command.Execute(_Index).Result ? 1 : 0;
                        count += a;
                    }
                    System.Threading.Interlocked.Add(ref _SuccessCount, count);
                });
                // A cancel seen after all chunks finish returns 0, even when some rows were
                // already updated.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ReportText._78141, ex);
                // Any exception also returns 0 rather than the partial count.
                return 0;
            }
        }

        /// <summary>
        /// Applies a common word edit to each row and saves it with EditorTag set to IsModified and
        /// State set to AllButDeleted. The update results are not counted and the method returns
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommonOld(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // If aEditMode is not a WordCommonEditModel, the cast yields null and reading
                // Columns below throws. The catch block then logs that exception.
                WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // MergeColumns combines the columns the edit model needs with the columns read for
                // each row.
                List<SqlColumn> _Columns = MergeColumns(wordCommonEditModel.Columns);

                var _Index = Helper.DBKeyHelper.GetDBIndex(acc);
                //大任务分解为小任务
                List<List<long>> _MicTaskList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // At most four chunks run at the same time.
                Parallel.ForEach(_MicTaskList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (w) =>
                 {
                     if (aProgress != null && aProgress.IsCancel)
                     {
                         return;
                     }
                     var _Reader = IdeaDataReader(acc, _Index, null, null, w, _Columns.ToArray());
                     foreach (var item in _Reader.Read())
                     {
                         if (aProgress != null && aProgress.IsCancel)
                         {
                             return;
                         }
                         var _LocalStatus = (string)item[HuiChuan.SEMSeniorHunterEditor.LocalStatus];
                         ParameterArray _ParameterArray = new ParameterArray();
                         // ApplyWordCommonEdit fills the parameter array by reference from the
                         // row, its LocalStatus and the model. The two fixed parameters after it
                         // are added to every update.
                         ApplyWordCommonEdit(acc, _LocalStatus, item, wordCommonEditModel, ref _ParameterArray);
                         _ParameterArray.Add(HuiChuan.SEMSeniorHunterEditor.EditorTag, ETagType.IsModified, false);
                         _ParameterArray.Add(HuiChuan.SEMSeniorHunterEditor.State, EItemStatFilter.AllButDeleted, false);
                         Command _Command = HuiChuan.SEMSeniorHunterEditor.Update(_ParameterArray.ToArray());
                         _Command.WhereBuilder = HuiChuan.SEMSeniorHunterEditor.IdeaId == (long)item[HuiChuan.SEMSeniorHunterEditor.IdeaId];
                         // The result of the update is read but not used, so failed updates go
                         // unreported.
                         var a1 = _Command.Execute(_Index).Result;

                     }
                 });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ReportText._78144, ex);
            }
        }



        /// <summary>
        /// Works the same way as WordEditCommonOld but uses WordDeleteEditModel and
        /// ApplyWordDeleteEdit, which takes no account id. Each row is again saved with EditorTag
        /// set to IsModified and State set to AllButDeleted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDeleteOld(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {

            try
            {
                // A null result from this cast makes the Columns access throw, and the catch block
                // logs it under a different report text.
                WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _Columns = MergeColumns(wordDeleteEditModel.Columns);

                var _Index = Helper.DBKeyHelper.GetDBIndex(acc);
                //大任务分解为小任务
                List<List<long>> _MicTaskList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_MicTaskList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (w) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var _Reader = IdeaDataReader(acc, _Index, null, null, w, _Columns.ToArray());
                    foreach (var item in _Reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        var _LocalStatus = (string)item[HuiChuan.SEMSeniorHunterEditor.LocalStatus];
                        ParameterArray _ParameterArray = new ParameterArray();
                        // ApplyWordDeleteEdit builds the changed fields from the row's LocalStatus
                        // and the model before the fixed tag and state parameters are appended.
                        ApplyWordDeleteEdit(_LocalStatus, item, wordDeleteEditModel, ref _ParameterArray);
                        _ParameterArray.Add(HuiChuan.SEMSeniorHunterEditor.EditorTag, ETagType.IsModified, false);
                        _ParameterArray.Add(HuiChuan.SEMSeniorHunterEditor.State, EItemStatFilter.AllButDeleted, false);
                        Command _Command = HuiChuan.SEMSeniorHunterEditor.Update(_ParameterArray.ToArray());
                        _Command.WhereBuilder = HuiChuan.SEMSeniorHunterEditor.IdeaId == (long)item[HuiChuan.SEMSeniorHunterEditor.IdeaId];
                        var a1 = _Command.Execute(_Index).Result;

                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ReportText._78143, ex);
            }
        }
        #endregion
    }
}
