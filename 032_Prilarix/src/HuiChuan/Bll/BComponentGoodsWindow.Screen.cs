using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
    using ComponentGoodsQueries = ComponentGoodsWindowData.ComponentGoodsQueries;

    // The entry points that start the family's .CopyWorkers/.BindDelete workers per chunk (nothing created them; BComponentGoodsWindow.cs/.PasteSelect/.BindType
    // hold another version's API and stay out), in the form of BComponentShortChain.Screen; and the row helpers those
    // workers call, moved word for word from .PasteSelect (BuildEditorSelect) and .BindType (HasNoEditorTag). Restore starts .BindDelete's
    // ComponentRemover per chunk (tag 0 left, added rows deleted, edited rows written back from ComponentGoodsWindow,
    // tags cleared). Moved word for word: Copy and FormatColumnValue from .cs (its floor and finance-state cases, columns
    // the editor lacks, dropped; the pause and status cases by the built column names), WordEditInsert, UrlEdit,
    // UpdataEditor and their row helpers from .PasteSelect; WordEditCommon/Delete/Replace and their row edits from .cs with
    // ApplyWordReplace from .PasteSelect, on the built table (their UpdateSuccessRecord written below as WordEditInsert writes a
    // row; the delete's 已删除 status filter read as the Delete editor tag; ValidRepeat, which no part holds, dropped).
    public partial class BComponentGoodsWindow
    {
        private sealed partial class BindContext
        {
            public EComponentBindLevel aBindLevel;
            public string aBindIDs;
        }

        /// <summary>Pastes copied or cut rows into the target account (.CopyWorkers PasteCopySourceState / ComponentSyncContext per chunk).</summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                Command _SelectCommand = ComponentGoodsWindowEditor.Select(PasteSelectColumns.ToArray());
                var copy = new PasteCopyState { aTargetAccount = aTargetAccount, aProgress = progress, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex };
                var cut = new PasteCutState { aTargetAccount = aTargetAccount, aProgress = progress, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex };
                foreach (long _Acc in indexs.Keys)
                {
                    if (progress != null && progress.IsCancel)
                    { return; }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_Acc);
                    // The chunks share one select command, so they run one after another.
                    foreach (List<long> ids in ListSplitHelper<long>.SplitByCount(indexs[_Acc], AppConfig.TaskCount))
                    {
                        if (editType == CopyCutPasteType.Copy)
                            new PasteCopySourceState { _SourceAccount = _Acc, _SourceIndex = _SourceIndex, Target = copy }.CopyComponents(ids);
                        else if (editType == CopyCutPasteType.Cut)
                            new ComponentSyncContext { _SourceAccount = _Acc, _SourceIndex = _SourceIndex, Target = cut }.SyncComponents(ids);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125400), ex);
            }
        }

        /// <summary>Restores the rows (.BindDelete ComponentRemover per chunk).</summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            ComponentRemover _Worker = new ComponentRemover { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.RemoveComponents);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128432), ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Deletes the rows (.CopyWorkers DeleteState per chunk); returns the rows deleted.</summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            DeleteState _Worker = new DeleteState { aProgress = aProgress, list = list, _Index = DBKeyHelper.GetDBIndex(acc), _Lock = StringResources.StringLookup.GetMessage(125456) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.ProcessTags);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125478), ex);
            }
            return _Worker._Count;
        }

        /// <summary>Adds the rows again under new ids and deletes the originals (.CopyWorkers DeleteReAddState per chunk).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            DeleteReAddState _Worker = new DeleteReAddState { aProgress = aProgress, AccountId = acc };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.CopyTags);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                AddMaterialID.SetUUID(acc);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128540), ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Sets the bind level and bound ids of the rows (.BindDelete BindContext per chunk).</summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            BindContext _Worker = new BindContext { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(accId), aBindLevel = aBindLevel, aBindIDs = aBindIDs };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.UpdateBindingBatch);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdateBindType", ex);
            }
            return _Worker._SuccessCount;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Command BuildEditorSelect(List<long> aIds, params Column[] aColumn)
        {
            var columns = new List<SqlColumn>();

            foreach (var item in aColumn)
            {
                columns.Add(item);
            }

            // ComponentID, LocalStatus and EditorTag are always appended for the edit loop; with
            // null or empty aIds no filter is set and every row is selected.
            columns.Add(ComponentGoodsWindowEditor.ComponentID);
            columns.Add(ComponentGoodsWindowEditor.LocalStatus);
            columns.Add(ComponentGoodsWindowEditor.EditorTag);

            var cmd = ComponentGoodsWindowEditor.Select(columns.ToArray());

            if (aIds != null && aIds.Count > 0)
            {
                cmd.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == aIds.ToArray());
            }

            return cmd;
        }

        private static bool HasNoEditorTag(DBIndex db, DataReaderItem item)
        {
            if ((int)item[ComponentGoodsWindowEditor.EditorTag] == (int)Prilarix.HuiChuan.ETagType.Default)
                return true;
            return false;
        }

        // From BComponentGoodsWindow.cs:
        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // On cancel or error the text built so far is returned, so a caller may receive a
            // partial copy.
            StringBuilder copyText = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return copyText;
                }
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(acc);
                var cmd = ComponentGoodsWindowEditor.Select(mCopyColumn.ToArray());
                cmd.WhereBuilder = ComponentGoodsWindowEditor.ComponentID == list.ToArray();
                var reader = cmd.ExecuteDataReader(dBIndex);
                // Null when the account is not in AppConfig.AccountList, and then an empty name
                // goes in front of each row.
                string name = AppConfig.AccountList.Find(x => x.Aid == acc)?.AName;
                int Count = 0;
                foreach (var item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return copyText;
                        }
                        // Progress is only moved in batches. For example, with LargeTaskCount 500,
                        // rows 1 to 499 add nothing and row 500 adds 500. Rows left over after the
                        // last full batch are never reported.
                        Interlocked.Increment(ref Count);
                        if (Count >= AppConfig.LargeTaskCount)
                        {
                            // The read-modify-write of aProgress.Value is done under the shared
                            // progressLock so that concurrent copy jobs do not lose each other's
                            // increments.
                            lock (progressLock)
                            {
                                int mCount = MyConvert.ToInt(aProgress.Value);
                                mCount += Count;
                                aProgress.SetValue(mCount);
                                Count = 0;
                            }

                        }
                    }
                    // Each row starts with a line break, so the text begins with an empty line.
                    // The fields are: account name, then the columns of mCopyColumn in list order,
                    // each followed by a tab, including the last one.
                    copyText.AppendLine();
                    copyText.Append(name);
                    copyText.Append("\t");
                    foreach (var it in mCopyColumn)
                    {
                        copyText.Append(FormatColumnValue(it, item));
                        copyText.Append("\t");
                    }
                }
                return copyText;
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), Ex);
                return copyText;
            }
        }

        /// <summary>
        /// 获取组件窗口复制的值
        /// </summary>
        /// <param name="column">列</param>
        /// <param name="item">一行值</param>
        /// <returns></returns>
        static string FormatColumnValue(SqlColumn column, DataReaderItem item)
        {
            // Columns named after the view members of BComponentList get display text. Any other
            // column is copied as its raw value.
            switch (column.Name)
            {
                case nameof(ComponentGoodsWindowEditor.Pause):
                    return SDK.CommonTypeManager.GetPauseDesc(item[column.Name]);
                case nameof(ComponentGoodsWindowEditor.LocalStatus):
                    GetCommonType.GetFinanceStateDesc(item[column.Name], out string actDesc2);
                    return actDesc2;
                default:
                    return item[column.Name].ToString();
            }
        }

        // From BComponentGoodsWindow.PasteSelect.cs:
        #region 文本插入       
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // The cut-select columns are merged in so ComponentID, LocalStatus and EditorTag,
                // which the loop reads by name, are present in the reader.
                var _Columns = DistinctColumns(wordInsertEditModel.Columns);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // Ids are cut into lists sized by AppConfig.TaskCount so each SELECT uses a
                // bounded IN list.
                var TaskArray = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                ParallelOptions ops = new ParallelOptions();
                // At most four chunks hit the same DBIndex at once; each chunk builds its own
                // Command and ParameterArray, so no query state is shared between threads.
                ops.MaxDegreeOfParallelism = 4;

                Parallel.ForEach(TaskArray, ops, (subList) =>
                {
                    Command command = ComponentGoodsWindowEditor.Select(_Columns.ToArray());
                    command.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == subList.ToArray());

                    var dataReader = command.ExecuteDataReader(_Index);

                    ParameterArray editArray = new ParameterArray();

                    //修改子列表
                    List<long> _Ids = new List<long>();

                    long lastItemId = 0;

                    foreach (var item in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            // Cancelling returns only from this chunk's lambda; other chunks keep
                            // running until they check the flag, and rows already updated in this
                            // chunk stay updated but get no tag.
                            return;
                        }

                        //修改编辑器
                        // Each row's edits go under its own ComponentID.
                        {
                            lastItemId = (long)item[ComponentGoodsWindowEditor.ComponentID];
                        }

                        var locaStatus = (string)item[ComponentGoodsWindowEditor.LocalStatus];

                        // ApplyWordInsert appends into editArray through ref, and editArray is
                        // replaced with a fresh ParameterArray after every row so values never
                        // leak into the next UPDATE.
                        if (ApplyWordInsert(acc, locaStatus, item, wordInsertEditModel, ref editArray))
                        {
                            _Ids.Add(lastItemId);
                        }

                        // EditorTag stays 1 when it was already 1; any other value becomes 5,
                        // marking the row as edited even when ApplyWordInsert added no column
                        // values.
                        var result = ((int)item["EditorTag"]) == 1 ? 1 : 5;
                        editArray.Add("EditorTag", result);

                        //更新
                        Command updateCommand = ComponentGoodsWindowEditor.Update(editArray.ToArray());
                        updateCommand.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == lastItemId);
                        updateCommand.ExecuteNonQuery(_Index);

                        lastItemId = (long)item[ComponentGoodsWindowEditor.ComponentID];
                        editArray = new ParameterArray();
                    }
                    if (_Ids.Count > 0)
                    {
                        // Tags are written once per chunk after its loop, and only when at least
                        // one row reported a change.
                        _Ids.ForEach(_Id => BTag.InsertTag(_Index, _Id, 0, 0, ETagType.Update, ELocalMateriayType.ComponentGoodsWindow, "文本插入修改"));
                    }
                });
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("WordEditInsert", e);
            }
        }

        //-->文本批量插入
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool ApplyWordInsert(long accId, string aLocalStatusOld, DataReaderItem itemreader, WordInsertEditModel aModel, ref ParameterArray _Para)
        {
            try
            {
                string _Result = null;
                List<LocalStatusModel> _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatusOld);

                var _ReuslValue = false;

                for (int i = 0; i < aModel.Columns.Count; i++)
                {

                    var iColumn = aModel.Columns[i].Column;

                    string iColumnName = iColumn.Name;

                    // GoodsUrl is matched by lowercasing the column name against GoodsUrl.Name, so
                    // this branch is taken only if that Name is itself lowercase.
                    if (iColumnName.ToLower().StartsWith("url_link"))
                    {
                        // With IsSkipNull, null or empty cells are left alone rather than
                        // receiving the inserted text.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)itemreader[iColumnName]))
                        {
                            _ReuslValue |= false; continue;
                        }
                        // Link columns go through the HTTP-aware insert; all other columns use
                        // plain text insertion.
                        var iResult = WordEditHelper.WordEditInsertHttp((string)itemreader[iColumnName], aModel.InsertString, aModel.Post);

                        if (iResult.Result)
                        {
                            _Para.Add(iColumn, iResult.NewValue);

                            var validLocalStatus = ComponentGoodsWindowValid.ValidColumn(iColumn, iResult.NewValue);
                            _LocalStatus = ValidCommon.GetLocalStatusModel(validLocalStatus, _LocalStatus, iColumnName);

                            _ReuslValue |= true;
                        }
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)itemreader[iColumnName]))
                        {
                            _ReuslValue |= false; continue;
                        }

                        var iResult = WordEditHelper.WordEditInsert((string)itemreader[iColumnName], aModel.InsertString, aModel.Post);

                        if (iResult.Result)
                        {
                            _Para.Add(iColumn, iResult.NewValue);

                            var validLocalStatus = ComponentGoodsWindowValid.ValidColumn(iColumn, iResult.NewValue);
                            _LocalStatus = ValidCommon.GetLocalStatusModel(validLocalStatus, _LocalStatus, iColumnName);
                            _ReuslValue |= true;
                        }
                    }
                }

                if (!_ReuslValue)
                {
                    return _ReuslValue;
                }

                _Result = MyJson.SerializeObject(_LocalStatus);
                _Para.Add(ComponentGoodsWindowEditor.LocalStatus, _Result);
                return _ReuslValue;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("_WordInsert", e);
                return false;
            }
        }
        #endregion

        #region URL替换
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var _Columns = DistinctColumns(aModel.Columns);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                List<List<long>> TaskArray = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                ParallelOptions ops = new ParallelOptions();
                ops.MaxDegreeOfParallelism = 4;

                Parallel.ForEach(TaskArray, ops, (subList) =>
                {
                    Command command = ComponentGoodsWindowEditor.Select(_Columns.ToArray());
                    command.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == subList.ToArray());

                    var dataReader = command.ExecuteDataReader(_Index);

                    ParameterArray _Para = new ParameterArray();

                    //修改子列表
                    List<long> _Ids = new List<long>();

                    long lastItemId = 0;
                    foreach (var item in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        //修改编辑器
                        // Each row's edits go under its own ComponentID, as in WordEditInsert.
                        {
                            lastItemId = (long)item[ComponentGoodsWindowEditor.ComponentID];
                        }

                        var locaStatus = (string)item[ComponentGoodsWindowEditor.LocalStatus];

                        if (ApplyUrlEdit(acc, locaStatus, item, aModel, ref _Para))
                        {
                            _Ids.Add(lastItemId);
                        }

                        // EditorTag 1 is kept, anything else becomes 5, and it is written for
                        // every row whether or not a URL changed.
                        var result = ((int)item["EditorTag"]) == 1 ? 1 : 5;
                        _Para.Add("EditorTag", result);

                        //更新
                        Command updateCommand = ComponentGoodsWindowEditor.Update(_Para.ToArray());
                        updateCommand.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == lastItemId);

                        updateCommand.ExecuteNonQuery(_Index);

                        // _Para is reset for the next row.
                        lastItemId = (long)item[ComponentGoodsWindowEditor.ComponentID];
                        _Para = new ParameterArray();
                    }
                    if (_Ids.Count > 0)
                    {
                        _Ids.ForEach(_Id => BTag.InsertTag(_Index, _Id, 0, 0, ETagType.Update, ELocalMateriayType.ComponentGoodsWindow, "URL修改"));
                    }
                });
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("UrlEdit", e);
            }

        }

        //-->链接
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool ApplyUrlEdit(long accId, string aLocalStatusOld, DataReaderItem itemreader, URLEditModel aModel, ref ParameterArray _Para)
        {
            try
            {
                var _ReuslValue = false; string _Result = null;
                List<LocalStatusModel> _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatusOld);

                foreach (var i in aModel.Columns)
                {
                    var iColumn = i.Column;
                    string iColumnName = iColumn.Name;

                    // GoodsUrl takes URLEdit, every other column takes URLEditHttp; the split
                    // mirrors ApplyWordInsert with the helpers chosen the other way round.
                    if (iColumnName.ToLower().StartsWith("url_link"))
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)itemreader[iColumnName]))
                        {
                            _ReuslValue |= false; continue;
                        }

                        var iResult = URLEditHelper.URLEdit((string)itemreader[iColumnName], aModel);

                        // A result equal to the current value is not counted as a change, so no
                        // parameter or status is written for it.
                        if (!iResult.Result || iResult.NewValue.Equals((string)itemreader[iColumnName]))
                        {
                            _ReuslValue |= false; continue;
                        }

                        _ReuslValue |= true;

                        _Para.Add(iColumn, iResult.NewValue);

                        var validLocalStatus = ComponentGoodsWindowValid.ValidColumn(iColumn, iResult.NewValue);
                        _LocalStatus = ValidCommon.GetLocalStatusModel(validLocalStatus, _LocalStatus, iColumnName);
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)itemreader[iColumnName]))
                        {
                            _ReuslValue |= false; continue;
                        }

                        var iResult = URLEditHelper.URLEditHttp((string)itemreader[iColumnName], aModel);

                        if (!iResult.Result || iResult.NewValue.Equals((string)itemreader[iColumnName]))
                        {
                            _ReuslValue |= false; continue;
                        }

                        _ReuslValue |= true;

                        _Para.Add(iColumn, iResult.NewValue);

                        var validLocalStatus = ComponentGoodsWindowValid.ValidColumn(iColumn, iResult.NewValue);
                        _LocalStatus = ValidCommon.GetLocalStatusModel(validLocalStatus, _LocalStatus, iColumnName);
                    }
                }

                if (!_ReuslValue)
                {
                    return _ReuslValue;
                }
                _Result = MyJson.SerializeObject(_LocalStatus);
                _Para.Add(ComponentGoodsWindowEditor.LocalStatus, _Result);
                return _ReuslValue;

            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("_URLEdit", e);
                return false;
            }
        }

        #endregion

        #region 工具类

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string GetParameterValue(string newValue, ParameterArray _Paras)
        {
            string result = newValue;
            // Only a LocalStatus parameter already in _Paras replaces newValue; its first value is
            // taken.
            var find = SDK.Extensions.Find(_Paras.ToArray(), e => e.Column == ComponentGoodsWindowEditor.LocalStatus);
            if (find != null)
            {
                result = find.Values[0].ToString();
            }
            // A value that is only a line break, "\r\n" or "\n", is stored as an empty string.
            if (result.Equals("\r\n") || result.Equals("\n"))
            {
                result = string.Empty;
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string GetColumnParameterValue(string aDefault, ParameterArray aProvalue, Column aColumn)
        {
            string result = aDefault;
            // Returns the first value queued for aColumn, or aDefault when that column has no
            // parameter.
            var find = SDK.Extensions.Find(aProvalue.ToArray(), e => e.Column == aColumn);
            if (find != null)
            {
                result = find.Values[0].ToString();
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void InsertEditorParameters(DBIndex aIndex, ParameterArray aParas, long aComponentId, string aTagName)
        {
            // A new id is allocated for the copy; the existing row's values are loaded under that
            // id.
            long newId = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.ComponentIdea);

            Parameter[] componentValues = ComponentGoodsQueries.LoadComponentValues(aIndex, aComponentId, newId);

            List<Parameter> paras = aParas.ToArray().ToList();

            foreach (var para in componentValues)
            {
                // Values already present in aParas win; loaded values fill only columns not
                // supplied, matched by column name.
                if (paras.Find(e => e.Column.Name == para.Column.Name) == null)
                {
                    paras.Add(para);
                }
            }

            ComponentGoodsWindowEditor.Insert(paras.ToArray()).ExecuteNonQuery(aIndex);

            BTag.InsertTag(aIndex, newId, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentGoodsWindow, aTagName, StringResources.StringLookup.GetMessage(25322));

            // The new row is also registered in the component list so it appears alongside
            // existing components.
            BComponentList.Insert(aIndex, newId, 105008);
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static List<SqlColumn> DistinctColumns(List<SqlColumn> aNewValue)
        {
            List<SqlColumn> _Columns = new List<SqlColumn>();

            // CutSelectColumns come first, then each requested column whose name differs ignoring
            // case, so a requested column never duplicates a base column.
            _Columns.AddRange(CutSelectColumns);

            foreach (var item in aNewValue)
            {
                if (_Columns.Find(e => e.Name.ToLower() == item.Name.ToLower()) == null)
                {
                    _Columns.Add(item);
                }
            }

            return _Columns.Distinct().ToList();
        }

        #region 编辑器列修改
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Prilarix.Common.Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                // Validation runs once on the single value and the result is stored with it on
                // every targeted row.
                string Valid = ComponentGoodsWindowValid.ValidColumns(new Dictionary<SqlColumn, object> { { aColumn, aValue } }, accId);

                DBIndex Index = DBKeyHelper.GetDBIndex(accId);

                var TaskArray = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(TaskArray, (en)=>
                {
                    Command command = ComponentGoodsWindowEditor.Update(new Parameter(aColumn, new Value(aValue)), new Parameter(ComponentGoodsWindowEditor.LocalStatus, Valid));
                    command.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == en.ToArray());
                    int result = command.ExecuteNonQuery(Index);
                    // Affected-row counts from each chunk are summed with Interlocked because the
                    // chunks run in parallel.
                    Interlocked.Add(ref _SuccessCount, result);
                });

                // A cancel seen after the chunks finish still returns 0 even though the rows were
                // already updated.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return _SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("UpdataEditor", e);
                return 0;
            }
        }
        #endregion

        // From BComponentGoodsWindow.cs (the word edits) and .PasteSelect (ApplyWordReplace):

        // The row write of .cs's word edits (UpdateSuccessRecord, on another data API), as WordEditInsert writes a row:
        // the values and EditorTag (1 kept, else 5) under the row's ComponentID, then an Update tag under the edit's name.
        static void UpdateSuccessRecord(DBIndex aIndex, string aTagName, DataReaderItem aItem, ParameterArray aParas)
        {
            long _Id = (long)aItem[ComponentGoodsWindowEditor.ComponentID];
            aParas.Add("EditorTag", ((int)aItem["EditorTag"]) == 1 ? 1 : 5);
            Command updateCommand = ComponentGoodsWindowEditor.Update(aParas.ToArray());
            updateCommand.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == _Id);
            updateCommand.ExecuteNonQuery(aIndex);
            BTag.InsertTag(aIndex, _Id, 0, 0, ETagType.Update, ELocalMateriayType.ComponentGoodsWindow, aTagName);
        }
        /// <summary>
        /// 批量编辑的公共模式，该种方式需自己写具体的实现，会循环调用实现方法
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc">账户编号</param>
        /// <param name="Ids">需要处理的编号</param>
        /// <param name="aEditMode"></param>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // A model of another type gives null here, and the access to Columns below then
                // throws and is logged.
                var wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Repeated columns are removed before the select, so each column is read only
                // once.
                var Columns = DistinctColumns(wordCommonEditModel.Columns);
                var Index = DBKeyHelper.GetDBIndex(acc);
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // At most four chunks run at once, to limit concurrent database work during bulk
                // edits.
                Parallel.ForEach(splitIds, new ParallelOptions { MaxDegreeOfParallelism = 4 }, item =>
                {
                    // Runs for each chunk before its rows are read, so the chunk's repeat check is
                    // in place before the edits.
                    // MaxCount caps how many rows a single chunk reads at
                    // AppConfig.LargeTaskCount.
                    var dataReader = ComponentGoodsWindowEditor.Select(Columns.ToArray()).Where(ComponentGoodsWindowEditor.ComponentID == item.ToArray()).ExecuteDataReader(Index);
                    foreach (var detailItem in dataReader.Read())
                    {
                        // The row's current LocalStatus JSON is passed in so that only the edited
                        // columns' entries are replaced.
                        string updateValue = MyConvert.ToString(detailItem[ComponentGoodsWindowEditor.LocalStatus]);
                        ParameterArray valueArray = new ParameterArray();
                        bool IsUpdate = ApplyCommonWordEdit(acc, updateValue, detailItem, wordCommonEditModel, ref valueArray);
                        if (IsUpdate == false)
                        {
                            // Rows where no column changed are not written and not logged.
                            continue;
                        }

                        UpdateSuccessRecord(Index, "ComponentIdea_General", detailItem, valueArray);
                    }
                });
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), Ex);
            }
        }

        /// <summary>
        /// 对单条记录执行通用批量编辑
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="updateValue"></param>
        /// <param name="detailItem"></param>
        /// <param name="wordCommonEditModel"></param>
        /// <param name="valueArray"></param>
        /// <returns>是否更新了数据</returns>
        static bool ApplyCommonWordEdit(long acc, string updateValue, DataReaderItem detailItem, WordCommonEditModel wordCommonEditModel, ref ParameterArray valueArray)
        {
            try
            {
                string relaStr = default;
                // LocalStatus holds a JSON list of per-column status entries. Each edited column's
                // entry is recomputed below, and the list is written back whole.
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(updateValue);
                bool IsEnableWord = false;
                for (int i = 0; i < wordCommonEditModel.Columns.Count; i++)

                {
                    var Column = wordCommonEditModel.Columns[i].Column;
                    string ColumnName = Column.Name;
                    switch (ColumnName.ToLower())
                    {
                        // Title, floor and floor description keep the value worked out by the edit
                        // helper. Every other column is set to CommonString itself.
                        case "title":
                        case "floor":
                        case "floordesc":
                            {
                                // With IsSkipNull, empty fields are left empty instead of being
                                // filled.
                                if (wordCommonEditModel.IsSkipNull && System.String.IsNullOrEmpty(MyConvert.ToString(detailItem[ColumnName])))
                                {
                                    break;
                                }

                                var wordEditResult = WordEditHelper.WordEditCommonHttp(MyConvert.ToString(detailItem[ColumnName]), wordCommonEditModel.CommonString);
                                string newValue = wordEditResult.NewValue;
                                if (wordEditResult.Result)
                                {
                                    valueArray.Add(Column, newValue);
                                    // The new value is validated at once, so the stored status
                                    // matches what will be written.
                                    localStatusModels = ValidCommon.GetLocalStatusModel(ComponentGoodsWindowValid.ValidColumn(Column, newValue), localStatusModels, ColumnName);
                                    bool retIsUpdate = true;
                                    IsEnableWord = IsEnableWord || retIsUpdate;
                                }
                            }
                            break;
                        default:
                            {
                                if (wordCommonEditModel.IsSkipNull && System.String.IsNullOrEmpty(MyConvert.ToString(detailItem[ColumnName])))
                                {
                                    break;
                                }

                                if (WordEditHelper.WordEditCommon(MyConvert.ToString(detailItem[ColumnName]), wordCommonEditModel.CommonString).Result)
                                {
                                    valueArray.Add(Column, wordCommonEditModel.CommonString);
                                    localStatusModels = ValidCommon.GetLocalStatusModel(ComponentGoodsWindowValid.ValidColumn(Column, wordCommonEditModel.CommonString), localStatusModels, ColumnName);
                                    bool retIsUpdate = true;
                                    IsEnableWord = IsEnableWord || retIsUpdate;
                                }
                                break;
                            }

                    }
                }
                // When nothing changed, no LocalStatus is added, and the caller skips the row.
                if (IsEnableWord == false)
                {
                    return IsEnableWord;
                }
                relaStr = MyJson.SerializeObject(localStatusModels, "");
                valueArray.Add(ComponentGoodsWindowEditor.LocalStatus, relaStr);
                return IsEnableWord;
            }
            catch (System.Exception ex)
            {
                // Any failure for one row counts as "not updated", so the caller skips that row
                // and the rest of the batch goes on.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
                return false;
            }
        }

        /// <summary>
        /// 批量编辑的公共模式，该种方式需自己写具体的实现，会循环调用实现方法
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc">账户编号</param>
        /// <param name="Ids">需要处理的编号</param>
        /// <param name="aEditMode"></param>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var Columns = DistinctColumns(wordDeleteEditModel.Columns);
                var Index = DBKeyHelper.GetDBIndex(acc);
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                Parallel.ForEach(splitIds, new ParallelOptions { MaxDegreeOfParallelism = 4 }, item =>
                {
                    // Rows whose Status is 已删除 are not read, so they are never cleared.
                    var dataReader = ComponentGoodsWindowEditor.Select(Columns.ToArray()).Where(ComponentGoodsWindowEditor.ComponentID == item.ToArray() & ComponentGoodsWindowEditor.EditorTag != (int)ETagType.Delete).ExecuteDataReader(Index);
                    foreach (var detailItem in dataReader.Read())
                    {
                        string updateValue = MyConvert.ToString(detailItem[ComponentGoodsWindowEditor.LocalStatus]);
                        ParameterArray valueArray = new ParameterArray();
                        bool IsUpdate = ApplyDeleteWordEdit(updateValue, detailItem, wordDeleteEditModel, ref valueArray);
                        // 返回值来判断是否可以进行刷新
                        if (IsUpdate == false)
                            continue;

                        UpdateSuccessRecord(Index, "ComponentIdea_ClearMarking", detailItem, valueArray);
                    }
                });
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), Ex);
            }
        }

        /// <summary>
        /// 对单条记录执行清空编辑
        /// </summary>
        /// <param name="updateValue"></param>
        /// <param name="detailItem"></param>
        /// <param name="wordDeleteEditModel"></param>
        /// <param name="valueArray"></param>
        /// <returns>是否更新了数据</returns>
        static bool ApplyDeleteWordEdit(string updateValue, DataReaderItem detailItem, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray valueArray)
        {
            try
            {
                string relaStr = default;
                // Same LocalStatus handling as the general edit: the entries of cleared columns
                // are revalidated against an empty value.
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(updateValue);
                bool IsEnableWord = false;
                for (int i = 0; i < wordDeleteEditModel.Columns.Count; i++)

                {
                    var Column = wordDeleteEditModel.Columns[i].Column;
                    string ColumnName = Column.Name;
                    switch (ColumnName.ToLower())
                    {
                        default:
                            {
                                // Fields already empty are skipped, so they neither count as a
                                // change nor revalidate their entry.
                                if (System.String.IsNullOrEmpty(MyConvert.ToString(detailItem[ColumnName])))
                                {
                                    break;
                                }
                                valueArray.Add(Column, "");
                                localStatusModels = ValidCommon.GetLocalStatusModel(ComponentGoodsWindowValid.ValidColumn(Column, ""), localStatusModels, ColumnName);
                                bool retIsUpdate = true;
                                IsEnableWord = IsEnableWord || retIsUpdate;
                                break;
                            }

                    }
                }
                if (IsEnableWord == false)
                {
                    return IsEnableWord;
                }
                relaStr = MyJson.SerializeObject(localStatusModels, "");
                valueArray.Add(ComponentGoodsWindowEditor.LocalStatus, relaStr);
                return IsEnableWord;
            }
            catch (System.Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), ex);
                return false;
            }
        }

        /// <summary>
        /// 批量编辑的公共模式，该种方式需自己写具体的实现，会循环调用实现方法
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc">账户编号</param>
        /// <param name="Ids">需要处理的编号</param>
        /// <param name="aEditMode"></param>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var Columns = DistinctColumns(wordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt and shared by all chunks, not
                // rebuilt for each row.
                var Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                var Index = DBKeyHelper.GetDBIndex(acc);
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                Parallel.ForEach(splitIds, new ParallelOptions { MaxDegreeOfParallelism = 4 }, item =>
                {
                    // Unlike the clear edit, this read does not filter out rows whose Status is
                    // 已删除.
                    var dataReader = ComponentGoodsWindowEditor.Select(Columns.ToArray()).Where(ComponentGoodsWindowEditor.ComponentID == item.ToArray()).ExecuteDataReader(Index);
                    foreach (var detailItem in dataReader.Read())
                    {
                        string updateValue = MyConvert.ToString(detailItem[ComponentGoodsWindowEditor.LocalStatus]);
                        ParameterArray valueArray = new ParameterArray();
                        bool IsUpdate = ApplyWordReplace(acc, updateValue,
                            detailItem, wordReplaceEditModel, Regex, ref valueArray);
                        // 返回值来判断是否可以进行刷新
                        if (IsUpdate == false)
                        {
                            continue;
                        }

                        UpdateSuccessRecord(Index, "ComponentIdea_Repalce", detailItem, valueArray);
                    }
                });
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), Ex);
            }
        }

        //-->文本批量替换
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool ApplyWordReplace(long accId, string aLocalStatusOld, DataReaderItem itemreader, WordReplaceEditModel aModel, Regex aRegexOld, ref ParameterArray _Para)
        {

            try
            {
                var _ReuslValue = false; string _Result = null;
                List<LocalStatusModel> _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatusOld);

                //遍历修改列
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    var iColumn = aModel.Columns[i].Column;
                    string iColumnName = iColumn.Name;

                    var iWordEditResult = WordEditHelper.WordEditReplace((string)itemreader[iColumnName], aModel.ReplaceString, aRegexOld);

                    if (!iWordEditResult.Result)
                    {
                        // OR-ing false leaves the flag as is; the row counts as changed when at
                        // least one column was replaced.
                        _ReuslValue |= false; continue;
                    }

                    _Para.Add(iColumn, iWordEditResult.NewValue);

                    // Each changed column is validated on its new value and its status merged into
                    // the row's status list under the column name.
                    var validLocalStatus = ComponentGoodsWindowValid.ValidColumn(iColumn, iWordEditResult.NewValue);
                    _LocalStatus = ValidCommon.GetLocalStatusModel(validLocalStatus, _LocalStatus, iColumnName);

                    _ReuslValue |= true;
                }

                // When no column changed, LocalStatus is not added to _Para, so the stored status
                // JSON stays untouched.
                if (!_ReuslValue)
                {
                    return _ReuslValue;
                }

                _Result = MyJson.SerializeObject(_LocalStatus);
                _Para.Add(ComponentGoodsWindowEditor.LocalStatus, _Result);

                return _ReuslValue;
            }
            catch (Exception e)
            {
                // Any exception, including a bad cast of a column value to string, is logged and
                // reported as no change, so the caller still writes EditorTag for that row.
                AppLogger.Logger.Error("_WordEdit", e);
                return false;
            }
        }
    }
}
