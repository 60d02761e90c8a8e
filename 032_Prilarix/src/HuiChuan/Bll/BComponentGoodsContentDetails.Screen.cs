using ComponentGoodsContent;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.Data.V3.Huichuan;
using QuaveNor;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    // The entry points the 033 goods-content-details screen calls, each starting the family's .CopyWorkers/.EditWorkers/.BindDelete worker per chunk
    // (nothing created them; BComponentGoodsContentDetails.cs/.EditorData hold another version's API and stay out), in the form
    // of BComponentGoodsCard.Screen; Copy, FormatColumnValue and the row edits ApplyWordCommonEdit/ApplyWordDelete moved word for word from .cs, DistinctColumns,
    // BuildSelectCommand, GetParameterValueOrEmpty, InsertParametersAndTags and the row edits ReplaceWordsInLocalStatus/
    // InsertWordsInLocalStatus/ApplyUrlEditToLocalStatus from .EditorData, IsUnbound, UpdateLocalStatus and BuildUpdateParameters from .BindType.
    public partial class BComponentGoodsContentDetails
    {
        /// <summary>Restores the rows: new rows are removed, edited ones reverted to the synced data (.BindDelete DeleteContext per chunk).</summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            DeleteContext _Worker = new DeleteContext { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.DeleteComponentGoods);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("还原", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Pastes copied or cut rows into the target account (.CopyWorkers CopySourceContext / CutSourceState per chunk).</summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                // One select command per call, rebound with each chunk's ids, so the chunks run one after another.
                Command _SelectCommand = ComponentGoodsContentDetailsEditor.Select(PasteColumns.ToArray());
                CopyTargetContext _CopyContext = new CopyTargetContext { aTargetAccount = aTargetAccount, aProgress = progress, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex };
                CutState _CutContext = new CutState { aTargetAccount = aTargetAccount, aProgress = progress, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex };
                foreach (long _Acc in indexs.Keys)
                {
                    if (progress != null && progress.IsCancel)
                    { return; }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_Acc);
                    foreach (List<long> ids in ListSplitHelper<long>.SplitByCount(indexs[_Acc], AppConfig.TaskCount))
                    {
                        if (editType == CopyCutPasteType.Copy)
                        {
                            new CopySourceContext { _SourceAccount = _Acc, _SourceIndex = _SourceIndex, TargetContext = _CopyContext }.CopyComponentRows(ids);
                        }
                        else if (editType == CopyCutPasteType.Cut)
                        {
                            new CutSourceState { _SourceAccount = _Acc, _SourceIndex = _SourceIndex, TargetContext = _CutContext }.MoveComponentRows(ids);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("粘贴出现异常！", e);
            }
        }

        /// <summary>Deletes the rows (.CopyWorkers DeleteState).</summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            if (aProgress != null && aProgress.IsCancel)
            { return 0; }
            DeleteState _Worker = new DeleteState { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc), _Lock = "删除批量" };
            // The worker is handed the whole list, so one pass covers every id.
            _Worker.SyncComponentRows(list);
            return _Worker._Count;
        }

        /// <summary>Re-adds the rows under new ids and deletes the originals (.CopyWorkers AddTagContext per chunk).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            AddTagContext _Worker = new AddTagContext { aProgress = aProgress, AccountId = acc };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.AddGoodsContentTags);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Sets one column to a value (.EditWorkers ColumnValueUpdater per chunk).</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            ColumnValueUpdater _Worker = new ColumnValueUpdater { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = DBKeyHelper.GetDBIndex(accId), _Valid = ComponentGoodsContentDetailsValid.ValidColumn(aColumn, aValue) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.ProcessColumnUpdates);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentGoodsContentDetails.UpdataEditor", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Sets the binding level and bound ids (.EditWorkers/.BindDelete BindContext per chunk).</summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            BindContext _Worker = new BindContext { aProgress = aProgress, aBindLevel = aBindLevel, aBindIDs = aBindIDs, _Index = DBKeyHelper.GetDBIndex(accId) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.UpdateComponentBindings);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentGoodsContentDetails.UpdateBindType", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Common word edit (.CopyWorkers/.EditWorkers CommonEditBatch per chunk).</summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordCommonEditModel _Model = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                CommonEditBatch _Worker = new CommonEditBatch { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = DistinctColumns(_Model.Columns), wordCommonEditModel = _Model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessCommonEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditCommon", ex);
            }
        }

        /// <summary>Delete word edit (.EditWorkers DeleteEditBatch per chunk).</summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordDeleteEditModel _Model = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                DeleteEditBatch _Worker = new DeleteEditBatch { aProgress = aProgress, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = DistinctColumns(_Model.Columns), wordDeleteEditModel = _Model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessDeleteEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditDelete", ex);
            }
        }

        /// <summary>Replace word edit (.EditWorkers ReplaceEditBatch per chunk).</summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordReplaceEditModel _Model = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                // The regex is built once and shared by all chunks.
                ReplaceEditBatch _Worker = new ReplaceEditBatch { aProgress = aProgress, Accumulator = acc, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = DistinctColumns(_Model.Columns), wordReplaceEditModel = _Model, _Regex = WordEditHelper.GetWordEditRegex(_Model.FindString, _Model.ROpt) };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessReplaceEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditReplace", ex);
            }
        }

        /// <summary>Insert word edit (.EditWorkers InsertEditBatch per chunk).</summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordInsertEditModel _Model = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                InsertEditBatch _Worker = new InsertEditBatch { aProgress = aProgress, Accumulator = acc, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = DistinctColumns(_Model.Columns), wordInsertEditModel = _Model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessInsertEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditInsert", ex);
            }
        }

        /// <summary>Link edit (.EditWorkers UrlEditBatch per chunk).</summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                UrlEditBatch _Worker = new UrlEditBatch { aProgress = aProgress, Accumulator = acc, aModel = aModel, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = DistinctColumns(aModel.Columns) };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessUrlEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UrlEdit", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return sb;

                var _DBIndex = DBKeyHelper.GetDBIndex(acc);
                var _SelectCommand = ComponentGoodsContentDetailsEditor.Instance.Select(mCopyColumn.ToArray());
                _SelectCommand.WhereBuilder = ComponentGoodsContentDetailsEditor.ComponentID == list.ToArray();
                DataReader _DataReader = _SelectCommand.ExecuteDataReader(_DBIndex);
                // If the account is not in AppConfig.AccountList, the name is null and the first
                // column comes out empty.
                string aName = AppConfig.AccountList.Find(item => item.AccountGUID == acc)?.AName;
                int _Count = 0;
                // Each row starts with a line break, so the text begins with an empty line. A
                // separator follows every column, including the last.
                foreach (var aItem in _DataReader.Read())
                {
                    //循环中断
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return sb;
                        // Progress is pushed in batches of AppConfig.LargeTaskCount rows. A final
                        // batch below that size is never added. For example, with a batch of 100
                        // and 250 rows, progress grows by 200.
                        Interlocked.Increment(ref _Count);
                        if (_Count >= AppConfig.LargeTaskCount)
                        {
                            lock (progressLock)
                            {
                                int _Value = MyConvert.ToInt(aProgress.Value, 0);
                                _Value += _Count;
                                aProgress.SetValue(_Value);
                                _Count = 0;
                            }
                        }
                    }
                    //换行
                    sb.AppendLine();
                    sb.Append(aName);
                    sb.Append(StringResources.StringLookup.GetMessage(26018));
                    //输出数据
                    foreach (var aColumn in mCopyColumn)
                    {
                        sb.Append(FormatColumnValue(aColumn, aItem));
                        sb.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                }
                return sb;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return sb;
            }
        }
        /// <summary>
        /// 获得列值
        /// </summary>
        /// <param name="aColumn">列对象</param>
        /// <param name="aItem">数据项</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatColumnValue(SqlColumn aColumn, DataReaderItem aItem)
        {
            string _Name = aColumn.Name;
            // This column's text is parsed as a number, and -1 has its own display text. Text that
            // does not parse becomes 0 and is formatted like any other value.
            if (_Name == StringResources.StringLookup.GetMessage(3916))
            {
                double _SafeDays = MyConvert.ToDouble((string)aItem[aColumn.Name], 0d);
                if (_SafeDays == -1)
                    return StringResources.StringLookup.GetMessage(26010);
                return _SafeDays.ToString(StringResources.StringLookup.GetMessage(25998));
            }
            if (_Name == StringResources.StringLookup.GetMessage(25744))
                return CommonTypeManager.GetPauseDesc(aItem[aColumn.Name]);
            if (_Name == StringResources.StringLookup.GetMessage(25850))
            {
                string _Value = aItem[aColumn.Name].ToString();
                // Unknown values fall back to the same text as the first match.
                if (_Value == StringResources.StringLookup.GetMessage(125382))
                    return StringResources.StringLookup.GetMessage(240);
                if (_Value == StringResources.StringLookup.GetMessage(125388))
                    return StringResources.StringLookup.GetMessage(248);
                if (_Value == StringResources.StringLookup.GetMessage(125394))
                    return StringResources.StringLookup.GetMessage(262);

                return StringResources.StringLookup.GetMessage(240);
            }
            if (_Name == StringResources.StringLookup.GetMessage(114286))
            {
                GetCommonType.GetFinanceStateDesc(aItem[aColumn.Name], out string _State);
                return _State;
            }
            if (_Name == StringResources.StringLookup.GetMessage(120696) || _Name == StringResources.StringLookup.GetMessage(3866))
                return aItem[aColumn.Name].ToString();
            return aItem[aColumn.Name].ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<SqlColumn> DistinctColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> _Columns = new List<SqlColumn>();
            // BaseColumns come first and win on a name clash. A requested column with the same
            // name as a base column is dropped.
            _Columns.AddRange(BaseColumns);
            foreach (var item in aColumns)
            {
                // Duplicates are matched by column name, not by reference. Distinct below then
                // only removes identical objects left over.
                if (_Columns.Find(t => t.Column.Name == item.Column.Name) == null)
                {
                    _Columns.Add(item);
                }
            }
            return _Columns.Distinct().ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildSelectCommand(List<long> Ids, params Column[] aColumn)
        {
            List<SqlColumn> _Columns = new List<SqlColumn>();
            foreach (var item in aColumn)
            {
                _Columns.Add(item);
            }
            // ComponentID, LocalStatus and EditorTag are always appended after the requested
            // columns, so callers can rely on them being present.
            _Columns.Add(HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID);
            _Columns.Add(ComponentGoodsContentDetailsEditor.LocalStatus);
            _Columns.Add(ComponentGoodsContentDetailsEditor.EditorTag);
            var command = HuiChuan.ComponentGoodsContentDetailsEditor.Select(_Columns.ToArray());
            // With a null or empty id list no filter is set, and every row in the table is
            // selected.
            if (Ids != null && Ids.Count > 0)
                command.WhereBuilder = HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == Ids.ToArray();
            return command;
        }

        /// <summary>
        /// 批量清除执行
        /// </summary>
        /// <param name="aJson">本地状态</param>
        /// <param name="aItem">数据读取项</param>
        /// <param name="aParameterArray">参数集合</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyWordDelete(string aJson, DataReaderItem aItem, WordDeleteEditModel aModel, ref ParameterArray aParameterArray)
        {
            //返回值
            bool _OutResult = true;
            try
            {
                Column _SqlColumn;
                string _LocalStatusField = null;
                //获取本地状态对象
                var _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aJson);
                //输出结果
                var _OutReset = false;
                int _Count = aModel.Columns.Count;
                //循环替换列
                for (int i = 0; i < _Count; i++)
                {
                    _SqlColumn = aModel.Columns[i].Column;
                    var _Name = _SqlColumn.Name;

                    // Empty cells are always skipped here, whatever the model's IsSkipNull
                    // setting.
                    if ((string.IsNullOrEmpty((string)aItem[_Name])))
                        continue;
                    //添加到参数集合中.
                    aParameterArray.Add(_SqlColumn, "", false);
                    //添加到本地状态集合.
                    _LocalStatus = ValidCommon.GetLocalStatusModel(ComponentGoodsContentDetailsValid.ValidColumn(_SqlColumn, ""), _LocalStatus, _Name);
                    // _OutResult stays true, so any cleared column marks the row for update.
                    _OutReset |= _OutResult;
                }
                if (!_OutReset)
                    return _OutReset;
                //材料编辑无需处理状态
                _LocalStatusField = MyJson.SerializeObject(_LocalStatus, "");
                // The local status is written back only when at least one column was cleared.
                aParameterArray.Add(ComponentGoodsContentDetailsEditor.LocalStatus, _LocalStatusField, false);
                return _OutReset;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), ex);
                // An exception makes the caller skip the row.
                return false;
            }
        }
        /// <summary>
        /// 批量编辑执行
        /// </summary>
        /// <param name="aModel">替换模型</param>
        /// <param name="aItem">数据读取项</param>
        /// <param name="aParameterArray">参数集合</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyWordCommonEdit(long ID, string aJson, DataReaderItem aItem, WordCommonEditModel aModel, ref ParameterArray aParameterArray)
        {
            //返回值
            bool _OutResult = true;
            try
            {
                Column _SqlColumn;
                // The local status is stored as JSON and rewritten only when at least one column
                // changed.
                string _LocalStatusField = null;
                //获取本地状态对象
                var _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aJson);
                //新值
                string _NewValue;
                //输出结果
                WordEditResult _Result;
                // _OutResult is never changed from true, so this flag becomes true once any column
                // is accepted.
                var _OutReset = false;
                int _Count = aModel.Columns.Count;
                //循环替换列
                for (int i = 0; i < _Count; i++)
                {
                    _SqlColumn = aModel.Columns[i].Column;
                    var _Name = _SqlColumn.Name;
                    var _LowerName = _Name.ToLower();
                    //判断是否为链接
                    if (_LowerName == StringResources.StringLookup.GetMessage(3716)
                        || _LowerName == StringResources.StringLookup.GetMessage(6238)
                        || _LowerName == StringResources.StringLookup.GetMessage(6418))
                    {
                        // With IsSkipNull set, empty or null cells are left as they are.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[_Name]))
                            continue;
                        // Link columns go through the HTTP-specific edit, and its NewValue is what
                        // gets stored.
                        _Result = WordEditHelper.WordEditCommonHttp((string)aItem[_Name], aModel.CommonString);
                        _NewValue = _Result.NewValue;
                        if (_Result.Result)
                        {
                            //添加到参数集合中.
                            aParameterArray.Add(_SqlColumn, _NewValue, false);

                            //添加到本地状态集合.
                            _LocalStatus = ValidCommon.GetLocalStatusModel(ComponentGoodsContentDetailsValid.ValidColumn(_SqlColumn, _NewValue), _LocalStatus, _Name);
                            // Each accepted column also replaces its own entry in the local status
                            // list, using the validation of the new value.
                            _OutReset |= _OutResult;
                        }
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[_Name]))
                            continue;
                        // For other columns, only the success flag from the edit is used. The
                        // whole cell is replaced with CommonString.
                        if (WordEditHelper.WordEditCommon((string)aItem[_Name], aModel.CommonString).Result)
                        {
                            //添加到参数集合中.
                            aParameterArray.Add(_SqlColumn, aModel.CommonString, false);
                            //添加到本地状态集合.
                            _LocalStatus = ValidCommon.GetLocalStatusModel(ComponentGoodsContentDetailsValid.ValidColumn(_SqlColumn, aModel.CommonString), _LocalStatus, _Name);

                            _OutReset |= _OutResult;
                        }
                    }
                }

                // Returns false with no parameters added when no column changed. The caller then
                // skips the row.
                if (!_OutReset)
                    return _OutReset;
                //材料编辑无需处理状态
                _LocalStatusField = MyJson.SerializeObject(_LocalStatus, "");
                // The local status is added last, after every changed column.
                aParameterArray.Add(ComponentGoodsContentDetailsEditor.LocalStatus, _LocalStatusField, false);
                return _OutReset;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
                // Any exception, including JSON that cannot be read, skips the row and is logged.
                return false;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetParameterValueOrEmpty(string aValue, ParameterArray aParameters)
        {
            string _Value = aValue;
            // The pending LocalStatus parameter takes precedence over the passed-in value, so
            // callers see the status about to be written.
            Parameter _Parameter = aParameters.ToArray().Find(t => t.Column.Name == HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus.Name);
            if (_Parameter != null)
            {
                // Only the first value of the matching parameter is used.
                _Value = _Parameter.Values[0].ToString();
            }
            // Two sentinel status strings are normalised to empty.
            if (_Value.Equals(StringResources.StringLookup.GetMessage(125974)) || _Value.Equals(StringResources.StringLookup.GetMessage(125986)))
            {
                _Value = string.Empty;
            }
            return _Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InsertParametersAndTags(DBIndex aIndex, ParameterArray aParameters, long aId, string aName)
        {
            // A new local id is taken for the inserted record. The same id keys the row, its Add
            // tag and its ComponentList entry.
            long _AddId = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.ComponentIdea);
            Parameter[] _IdParameters = ComponentGoodsContentDataAccess.BuildParametersFromId(aIndex, aId, _AddId);
            List<Parameter> _Parameters = aParameters.ToArray().ToList();
            foreach (var para in _IdParameters)
            {
                // Caller-supplied parameters win. Id parameters are only added for columns the
                // caller did not set.
                if (_Parameters.Find(t => t.Column.Name == para.Column.Name) == null)
                {
                    _Parameters.Add(para);
                }
            }
            // The row is inserted before its tag and list entry.
            HuiChuan.ComponentGoodsContentDetailsEditor.Insert(_Parameters.ToArray()).ExecuteNonQuery(aIndex);
            BTag.InsertTag(aIndex, _AddId, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentGoodsContentDetails, aName, StringResources.StringLookup.GetMessage(25322));
            BComponentList.Insert(aIndex, _AddId, 105009);
        }

        /// <summary>
        /// 单元内容批量替换
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ReplaceWordsInLocalStatus(long acc, string aLocalStatus, DataReaderItem readerItem, WordReplaceEditModel aModel, Regex aReg, ref ParameterArray _Parameters)
        {
            bool _ResultBool = true;
            try
            {
                string _LocalStatus = null;
                List<LocalStatusModel> _localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool _Valid = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    var _p = aModel.Columns[i].Column;
                    var _name = _p.Name;
                    // The switch has only a default branch, so every selected column is replaced
                    // with the same regex and replacement string.
                    switch (_name.ToLower())
                    {
                        default:
                            WordEditResult _Result = WordEditHelper.WordEditReplace((string)readerItem[_name], aModel.ReplaceString, aReg);
                            // A column whose replacement reports no match is left out of both the
                            // update and the local status.
                            if (!_Result.Result)
                                continue;
                            _Parameters.Add(_p, _Result.NewValue);
                            _localStatusModels = ValidCommon.GetLocalStatusModel(ComponentGoodsContentDetailsValid.ValidColumn(_p, _Result.NewValue), _localStatusModels, (_name));
                            // _ResultBool is fixed at true here. _Valid therefore turns true as
                            // soon as one column's replacement succeeds, and stays true.
                            _Valid |= _ResultBool;
                            break;
                    }
                }
                if (!_Valid)
                {
                    return _Valid;
                }
                _LocalStatus = MyJson.SerializeObject(_localStatusModels);
                _Parameters.Add(HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus, _LocalStatus);
                return _Valid;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), ex);
                return false;
            }
        }

        /// <summary>
        /// 单元内容批量插入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool InsertWordsInLocalStatus(long acc, string aLocalStatus, DataReaderItem readerItem, WordInsertEditModel WordEditModel, ref ParameterArray _Parameters)
        {
            try
            {
                string _LocalStatus = null;
                List<LocalStatusModel> _localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool _ResultBool = false;
                for (int i = 0; i < WordEditModel.Columns.Count; i++)
                {
                    var _p = WordEditModel.Columns[i].Column;
                    var _name = _p.Name;
                    // The column whose lowercase name matches this message uses the HTTP-aware
                    // insert. All other columns use the plain insert, and both use the same
                    // InsertString and Post.
                    if (_name.ToLower().Equals(StringResources.StringLookup.GetMessage(3716)))
                    {
                        if (WordEditModel.IsSkipNull && string.IsNullOrEmpty((string)readerItem[_name]))
                        {
                            continue;
                        }
                        WordEditResult _Result = WordEditHelper.WordEditInsertHttp((string)readerItem[_name], WordEditModel.InsertString, WordEditModel.Post);
                        if (!_Result.Result)
                            continue;
                        _Parameters.Add(_p, _Result.NewValue);
                        _localStatusModels = ValidCommon.GetLocalStatusModel(ComponentGoodsContentDetailsValid.ValidColumn(_p, _Result.NewValue), _localStatusModels, (_name));
                        // The flag is set per changed column. The LocalStatus parameter is
                        // appended only when at least one column was modified.
                        _ResultBool = true;
                    }
                    else
                    {
                        if(WordEditModel.IsSkipNull && string.IsNullOrEmpty((string)readerItem[_name])){
                            continue;
                        }
                        WordEditResult _Result = WordEditHelper.WordEditInsert((string)readerItem[_name], WordEditModel.InsertString, WordEditModel.Post);
                        if (!_Result.Result)
                            continue;
                        _Parameters.Add(_p, _Result.NewValue);
                        _localStatusModels = ValidCommon.GetLocalStatusModel(ComponentGoodsContentDetailsValid.ValidColumn(_p, _Result.NewValue), _localStatusModels, (_name));
                        _ResultBool = true;
                    }
                }
                if (!_ResultBool)
                {
                    return _ResultBool;
                }
                _LocalStatus = MyJson.SerializeObject(_localStatusModels);
                _Parameters.Add(HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus, _LocalStatus);
                return _ResultBool;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), ex);
                return false;
            }
        }

        /// <summary>
        /// 单元内容URL批量修改
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyUrlEditToLocalStatus(long acc,string aLocalStatus,DataReaderItem readerItem,URLEditModel urlEditModel,ref ParameterArray _Parameters)
        {
            try
            {
                bool _ResultBool = false;
                List<LocalStatusModel> _localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                foreach (var item in urlEditModel.Columns)
                {
                    var _p = item.Column;
                    var _name = _p.Name;
                    // One column, picked by lowercase name, goes through URLEdit. Every other
                    // selected column goes through URLEditHttp, so the two kinds of URL columns
                    // are rewritten by different rules.
                    if (_name.ToLower() == StringResources.StringLookup.GetMessage(4506))
                    {
                        // With IsSkipNull set, null or empty cells keep their empty value and
                        // contribute nothing to the update.
                        if (urlEditModel.IsSkipNull && string.IsNullOrEmpty((string)readerItem[_name]))
                        {
                            continue;
                        }
                        URLEditResult _Result = URLEditHelper.URLEdit((string)readerItem[_name], urlEditModel);
                        // Unchanged values are skipped so a no-op rewrite neither adds a parameter
                        // nor marks the column in the local status.
                        if (_Result.Result && !_Result.NewValue.Equals((string)readerItem[_name]))
                        {
                            // This is only reached when the edit succeeded and actually changed
                            // the text. _ResultBool therefore becomes true only when at least one
                            // column really differs from the stored value.
                            _ResultBool = _Result.Result || _ResultBool;
                            _Parameters.Add(_p, _Result.NewValue);
                            _localStatusModels = ValidCommon.GetLocalStatusModel(ComponentGoodsContentDetailsValid.ValidColumn(_p, _Result.NewValue), _localStatusModels, _name);
                        }
                    } else
                    {
                        if (urlEditModel.IsSkipNull && string.IsNullOrEmpty((string)readerItem[_name]))
                        {
                            continue;
                        }
                        URLEditResult _Result = URLEditHelper.URLEditHttp((string)readerItem[_name], urlEditModel);
                        if (_Result.Result && !_Result.NewValue.Equals((string)readerItem[_name]))
                        {
                            _ResultBool = _Result.Result || _ResultBool;
                            _Parameters.Add(_p, _Result.NewValue);
                            _localStatusModels = ValidCommon.GetLocalStatusModel(ComponentGoodsContentDetailsValid.ValidColumn(_p, _Result.NewValue), _localStatusModels, _name);
                        }
                    }
                }
                // When no column changed, nothing is added for LocalStatus. The caller then issues
                // no UPDATE for this row.
                if (!_ResultBool)
                {
                    return _ResultBool;
                }
                // The status list is serialised once, after all columns have been folded in. Each
                // GetLocalStatusModel call returns the list carried into the next column.
                string _LocalStatus = MyJson.SerializeObject(_localStatusModels);
                _Parameters.Add(HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus, _LocalStatus);
                return _ResultBool;
            }
            catch (Exception ex)
            {
                // Any failure for this row is logged and reported as "no change". The caller then
                // skips the update, and one bad row does not stop the batch.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), ex);
                return false;
            }
        }

        /// <summary>
        /// 判断数据的编辑标记是否为零
        /// </summary>
        private static bool IsUnbound(DBIndex aIndex, DataReaderItem aItem)
        {
            if ((int)aItem[ComponentGoodsContentDetailsEditor.EditorTag] == 0)
                return true;
            return false;
        }

        /// <summary>
        /// 修改LocalStatus的值
        /// </summary>
        /// <param name="aaValidResult">需要添加或移除的验证结果。如果是null代表是移除。</param>
        /// <param name="aStatusModelList">原始的LocalStatus的值</param>
        /// <param name="aValidColumn">需要添加的列名</param>
        private static string UpdateLocalStatus(ValidResult aaValidResult, List<LocalStatusModel> aStatusModelList, string aValidColumn)
        {
            if (aaValidResult != null)
            {
                // The old entry for this column is removed before the new one is added, so each
                // column keeps at most one error code.
                if (aStatusModelList == null)
                {
                    aStatusModelList = new List<LocalStatusModel>();
                }
                else
                {
                    //清除指定的本地验证
                    aStatusModelList.RemoveAll(item => item.ColumnName == aValidColumn);
                }
                aStatusModelList.Add(new LocalStatusModel { ColumnName = aValidColumn, ErrorCode = aaValidResult.ErrorCode });
            }
            else
            {
                //清除指定的本地验证
                if (aStatusModelList != null)
                    aStatusModelList.RemoveAll(item => item.ColumnName == aValidColumn);
            }

            // An empty or null list is stored as an empty string, not as an empty JSON array.
            if (aStatusModelList == null || aStatusModelList.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(aStatusModelList);
        }

        private static Parameters BuildUpdateParameters(Column aColumn, object aaValue, int aEditorTag, string aLocalStatus = null)
        {
            ParameterArray tParameter = new ParameterArray();
            BTag.GetParameter(aColumn, aaValue, ref tParameter, true);
            // The tag is set to 2 only when it is currently 0, so an existing non-zero editor tag
            // is kept.
            if (aEditorTag == 0)
            {
                tParameter.Add(ComponentGoodsContentDetailsEditor.EditorTag, 2);
            }
            // LocalStatus is always written, so a null argument overwrites any stored value.
            tParameter.Add(ComponentGoodsContentDetailsEditor.LocalStatus, aLocalStatus);
            return tParameter;
        }
    }
}
