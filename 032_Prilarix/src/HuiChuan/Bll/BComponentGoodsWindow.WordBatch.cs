/*
 * Applies batch edits to component goods window rows selected by ID: common word edits, replace,
 * delete and insert of words, URL changes, setting one column, binding to a platform, and removing
 * local configuration. Each method splits the IDs into chunks of 1000, reads the matching rows one
 * chunk at a time, and checks for cancellation before each chunk and before each row. For the word
 * and URL edits, an Apply helper fills a ParameterArray for each row. That array is then either
 * stored through InsertEditorParameters when a backup is requested, or written straight to the
 * row, followed by inserting or updating the row's tag record through BTag. Progress is reported
 * on the shared Progress object under a lock on CopyStatusText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text.RegularExpressions;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Model;
using ComponentGoodsWindowData;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentGoodsWindow
    {
        #region 批量编辑

        /// <summary>
        /// 批量通用编辑
        /// </summary>
        public static void WordBatchCommonEdit(List<long> Ids, WordCommonEditModel wordCommonEditModel, Progress aProgress)
        {
            // Nothing is read or written when the ID list is null or empty or no edit model is
            // given, and the progress object is left untouched.
            if (Ids == null || Ids.Count <= 0 || wordCommonEditModel == null) return;

            // A fresh index is created for each batch, and WriteLog is switched off before any
            // query runs on it, so every read and update below goes through this non-logging
            // index.
            DBIndex _Index = ComponentGoodsWindowEditor.CreateIndex();
            _Index.WriteLog = false;

            // The list is built as a new copy of ComponentGoodsWindowEditor.All, so adding
            // NeedRepeat here does not change the shared All collection.
            List<SqlColumn> _Columns = new List<SqlColumn>(ComponentGoodsWindowEditor.All);
            _Columns.Add(ComponentGoodsWindowEditor.NeedRepeat);

            // TotalCount is the number of IDs requested, not the number of rows found, so the bar
            // can end below the total when some IDs have no row.
            if (aProgress != null)
            {
                aProgress.TotalCount = Ids.Count;
                aProgress.SetValue(0);
            }

            // The account value is read once per batch and handed to ApplyCommonWordEdit for every
            // row.
            long _Acc = MachineInfo.Acc;

            // For example, 2500 IDs give three chunks of 1000, 1000 and 500, so each chunk takes
            // one SELECT with an IN-style condition instead of one query per ID.
            List<List<long>> _ChunkId = BeanTool.splitList(Ids, 1000);
            foreach (var list in _ChunkId)
            {
                // Cancellation is checked before the next chunk is queried, and the method simply
                // returns. Rows already updated in earlier chunks keep their changes, because
                // nothing here rolls them back.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // Rows come back with every editor column plus NeedRepeat. IDs in the chunk that
                // have no row are skipped without notice.
                foreach (DataReaderItem _Item in ComponentGoodsQueries.SelectColumnsReader(_Index, _Columns.ToArray(), ComponentGoodsWindowEditor.ComponentID == list.ToArray()).Read())
                {
                    // A per-row check lets a cancel take effect in the middle of a chunk of up to
                    // 1000 rows, not only between chunks.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray _ParameterArray = new ParameterArray();
                    // LocalStatus is read once and used both by the edit helper and, further down,
                    // to build the JSON stored with the tag.
                    string _LocalStatus = (string)_Item[ComponentGoodsWindowEditor.LocalStatus];

                    // The helper adds the changed columns to the array through ref and returns
                    // false when the row needs no change. In that case the row gets no update,
                    // backup or tag work at all.
                    if (ApplyCommonWordEdit(_Acc, _LocalStatus, _Item, wordCommonEditModel, ref _ParameterArray))
                    {
                        // The JSON is built before EditorTag is added below, so the string
                        // reflects only the edited columns.
                        string _Json = GetParameterValue(_LocalStatus, _ParameterArray);
                        // With NeedBackup set, the row itself is not updated here. The parameters
                        // and JSON go to InsertEditorParameters instead, and no tag record is
                        // touched.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            InsertEditorParameters(_Index, _ParameterArray, (long)_Item[ComponentGoodsWindowEditor.ComponentID], _Json);
                        }
                        else
                        {
                            // Only an EditorTag of 0 is changed, to 2. Any other value the row
                            // already holds is kept unchanged by this update.
                            if ((int)_Item[ComponentGoodsWindowEditor.EditorTag] == 0)
                            {
                                _ParameterArray.Add(ComponentGoodsWindowEditor.EditorTag, 2);
                            }
                            // The update is limited to the single row whose ComponentID matches
                            // the row just read.
                            ComponentGoodsQueries.UpdateWithParameters(_Index, ComponentGoodsWindowEditor.ComponentID == (string)(_Item[ComponentGoodsWindowEditor.ComponentID]), _ParameterArray);

                            // When HasNoEditorTag is true, a new tag of type Update is inserted
                            // with the JSON. Otherwise the existing tag is updated below.
                            if (HasNoEditorTag(_Index, _Item))
                            {
                                BTag.InsertTag(_Index, ComponentGoodsQueries.BuildTagValues((long)_Item[ComponentGoodsWindowEditor.ComponentID], ETagType.Update, _Json));
                            }
                            else
                            {
                                // The update receives the EditorTag as it was when the row was
                                // read, before the change to 2 above, together with the row's
                                // Repeat value.
                                BTag.UpdateTag(_Index, (long)_Item[ComponentGoodsWindowEditor.ComponentID], ELocalMateriayType.ComponentGoodsWindow, (int)_Item[ComponentGoodsWindowEditor.EditorTag], _Json, (long)_Item[ComponentGoodsWindowEditor.Repeat]);
                            }

                        }
                    }
                }
                // Progress advances by the chunk size after the whole chunk is done. With 2500 IDs
                // it moves 0, 1000, 2000, 2500, even if some IDs returned no row.
                if (aProgress != null)
                {
                    // The current value is read, increased and written back inside one lock, so
                    // two updates taken under the same lock cannot overwrite each other's step.
                    lock (CopyStatusText)
                    {
                        int i = MyConvert.ToInt(aProgress.Value, 0);
                        i += list.Count;
                        aProgress.SetValue(i);
                    }
                }
            }
        }
        /// <summary>
        /// 批量替换
        /// </summary>
        public static void WordBatchReplace(List<long> Ids, WordReplaceEditModel wordReplaceEditModel, Progress aProgress)
        {
            // Same guard as the other batch methods: a null or empty ID list or a null replace
            // model ends the call before any work.
            if (Ids == null || Ids.Count <= 0 || wordReplaceEditModel == null) return;

            DBIndex _Index = ComponentGoodsWindowEditor.CreateIndex();
            _Index.WriteLog = false;

            List<SqlColumn> _Columns = new List<SqlColumn>(ComponentGoodsWindowEditor.All);
            _Columns.Add(ComponentGoodsWindowEditor.NeedRepeat);

            if (aProgress != null)
            {
                aProgress.TotalCount = Ids.Count;
                aProgress.SetValue(0);
            }

            long _Acc = MachineInfo.Acc;
            // The regex stays null when IsRegex is false, and ApplyWordReplace is given that null
            // for every row.
            Regex _Regex = null;
            if (wordReplaceEditModel.IsRegex)
            {
                // The pattern is compiled once for the whole batch. An invalid or null SearchText
                // makes the Regex constructor throw before any row is read or changed.
                _Regex = new Regex(wordReplaceEditModel.SearchText);
            }

            List<List<long>> _ChunkId = BeanTool.splitList(Ids, 1000);
            foreach (var list in _ChunkId)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                foreach (DataReaderItem _Item in ComponentGoodsQueries.SelectColumnsReader(_Index, _Columns.ToArray(), ComponentGoodsWindowEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray _ParameterArray = new ParameterArray();

                    // Besides the account value and the row, the replace helper gets the shared
                    // compiled regex. A false result leaves the row untouched.
                    if (ApplyWordReplace(_Acc, (string)_Item[ComponentGoodsWindowEditor.LocalStatus],_Item, wordReplaceEditModel, _Regex, ref _ParameterArray))
                    {
                        string _Json = GetParameterValue((string)_Item[ComponentGoodsWindowEditor.LocalStatus], _ParameterArray);
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            InsertEditorParameters(_Index, _ParameterArray, (long)_Item[ComponentGoodsWindowEditor.ComponentID], _Json);
                        }
                        else
                        {
                            // As in the common edit, an EditorTag of 0 becomes 2 on this update
                            // and other values stay.
                            if ((int)_Item[ComponentGoodsWindowEditor.EditorTag] == 0)
                            {
                                _ParameterArray.Add(ComponentGoodsWindowEditor.EditorTag, 2);
                            }
                            ComponentGoodsQueries.UpdateWithParameters(_Index, ComponentGoodsWindowEditor.ComponentID == (string)(_Item[ComponentGoodsWindowEditor.ComponentID]), _ParameterArray);

                            if (HasNoEditorTag(_Index, _Item))
                            {
                                BTag.InsertTag(_Index, ComponentGoodsQueries.BuildTagValues((long)_Item[ComponentGoodsWindowEditor.ComponentID], ETagType.Update, _Json));
                            }
                            else
                            {
                                // Unlike the common, delete and insert batches, the last argument
                                // here is the constant 0, not the row's Repeat value.
                                BTag.UpdateTag(_Index, (long)_Item[ComponentGoodsWindowEditor.ComponentID], ELocalMateriayType.ComponentGoodsWindow, (int)_Item[ComponentGoodsWindowEditor.EditorTag], _Json, 0);
                            }

                        }
                    }
                }
                // Progress advances once per finished chunk by the number of IDs in it.
                if (aProgress != null)
                {
                    lock (CopyStatusText)
                    {
                        int i = MyConvert.ToInt(aProgress.Value, 0);
                        i += list.Count;
                        aProgress.SetValue(i);
                    }
                }
            }

        }
        /// <summary>
        /// 批量删除
        /// </summary>
        public static void WordBatchDelete(List<long> Ids, WordDeleteEditModel wordDeleteEditModel, Progress aProgress)
        {
            // The delete-word batch needs no account value, so MachineInfo.Acc is not read here.
            if (Ids == null || Ids.Count <= 0 || wordDeleteEditModel == null) return;

            DBIndex _Index = ComponentGoodsWindowEditor.CreateIndex();
            _Index.WriteLog = false;

            List<SqlColumn> _Columns = new List<SqlColumn>(ComponentGoodsWindowEditor.All);
            _Columns.Add(ComponentGoodsWindowEditor.NeedRepeat);

            if (aProgress != null)
            {
                aProgress.TotalCount = Ids.Count;
                aProgress.SetValue(0);
            }

            List<List<long>> _ChunkId = BeanTool.splitList(Ids, 1000);
            foreach (var list in _ChunkId)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                foreach (DataReaderItem _Item in ComponentGoodsQueries.SelectColumnsReader(_Index, _Columns.ToArray(), ComponentGoodsWindowEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray _ParameterArray = new ParameterArray();

                    // ApplyDeleteWordEdit takes the row's LocalStatus, the row and the model, and
                    // reports through its return value whether anything changed.
                    if (ApplyDeleteWordEdit((string)_Item[ComponentGoodsWindowEditor.LocalStatus],_Item, wordDeleteEditModel, ref _ParameterArray))
                    {
                        string _Json = GetParameterValue((string)_Item[ComponentGoodsWindowEditor.LocalStatus], _ParameterArray);
                        // With NeedBackup set, only InsertEditorParameters runs, and neither the
                        // row nor its tag is updated.
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            InsertEditorParameters(_Index, _ParameterArray, (long)_Item[ComponentGoodsWindowEditor.ComponentID], _Json);
                        }
                        else
                        {
                            if ((int)_Item[ComponentGoodsWindowEditor.EditorTag] == 0)
                            {
                                _ParameterArray.Add(ComponentGoodsWindowEditor.EditorTag, 2);
                            }
                            ComponentGoodsQueries.UpdateWithParameters(_Index, ComponentGoodsWindowEditor.ComponentID == (string)(_Item[ComponentGoodsWindowEditor.ComponentID]), _ParameterArray);

                            if (HasNoEditorTag(_Index, _Item))
                            {
                                BTag.InsertTag(_Index, ComponentGoodsQueries.BuildTagValues((long)_Item[ComponentGoodsWindowEditor.ComponentID], ETagType.Update, _Json));
                            }
                            else
                            {
                                // The tag update passes the row's Repeat value, as the common and
                                // insert batches do.
                                BTag.UpdateTag(_Index, (long)_Item[ComponentGoodsWindowEditor.ComponentID], ELocalMateriayType.ComponentGoodsWindow, (int)_Item[ComponentGoodsWindowEditor.EditorTag], _Json, (long)_Item[ComponentGoodsWindowEditor.Repeat]);
                            }

                        }
                    }
                }

                if (aProgress != null)
                {
                    lock (CopyStatusText)
                    {
                        int i = MyConvert.ToInt(aProgress.Value, 0);
                        i += list.Count;
                        aProgress.SetValue(i);
                    }
                }
            }

        }
        /// <summary>
        /// 批量插入
        /// </summary>
        public static void WordBatchInsert(List<long> Ids, WordInsertEditModel wordInsertEditModel, Progress aProgress)
        {
            // Same early return as the other batches when there are no IDs or no insert model.
            if (Ids == null || Ids.Count <= 0 || wordInsertEditModel == null) return;

            DBIndex _Index = ComponentGoodsWindowEditor.CreateIndex();
            _Index.WriteLog = false;

            List<SqlColumn> _Columns = new List<SqlColumn>(ComponentGoodsWindowEditor.All);
            _Columns.Add(ComponentGoodsWindowEditor.NeedRepeat);

            if (aProgress != null)
            {
                aProgress.TotalCount = Ids.Count;
                aProgress.SetValue(0);
            }

            long _Acc = MachineInfo.Acc;

            List<List<long>> _ChunkId = BeanTool.splitList(Ids, 1000);
            foreach (var list in _ChunkId)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                foreach (DataReaderItem _Item in ComponentGoodsQueries.SelectColumnsReader(_Index, _Columns.ToArray(), ComponentGoodsWindowEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray _ParameterArray = new ParameterArray();

                    // ApplyWordInsert receives the account value read once above and fills the
                    // parameters for this row.
                    if (ApplyWordInsert(_Acc, (string)_Item[ComponentGoodsWindowEditor.LocalStatus],_Item, wordInsertEditModel, ref _ParameterArray))
                    {
                        string _Json = GetParameterValue((string)_Item[ComponentGoodsWindowEditor.LocalStatus], _ParameterArray);
                        if (wordInsertEditModel.NeedBackup)
                        {
                            InsertEditorParameters(_Index, _ParameterArray, (long)_Item[ComponentGoodsWindowEditor.ComponentID], _Json);
                        }
                        else
                        {
                            if ((int)_Item[ComponentGoodsWindowEditor.EditorTag] == 0)
                            {
                                _ParameterArray.Add(ComponentGoodsWindowEditor.EditorTag, 2);
                            }
                            ComponentGoodsQueries.UpdateWithParameters(_Index, ComponentGoodsWindowEditor.ComponentID == (string)(_Item[ComponentGoodsWindowEditor.ComponentID]), _ParameterArray);

                            if (HasNoEditorTag(_Index, _Item))
                            {
                                BTag.InsertTag(_Index, ComponentGoodsQueries.BuildTagValues((long)_Item[ComponentGoodsWindowEditor.ComponentID], ETagType.Update, _Json));
                            }
                            else
                            {
                                // The existing tag is updated with the EditorTag read before this
                                // batch's change and the row's Repeat value.
                                BTag.UpdateTag(_Index, (long)_Item[ComponentGoodsWindowEditor.ComponentID], ELocalMateriayType.ComponentGoodsWindow, (int)_Item[ComponentGoodsWindowEditor.EditorTag], _Json, (long)_Item[ComponentGoodsWindowEditor.Repeat]);
                            }

                        }
                    }
                }
                if (aProgress != null)
                {
                    lock (CopyStatusText)
                    {
                        int i = MyConvert.ToInt(aProgress.Value, 0);
                        i += list.Count;
                        aProgress.SetValue(i);
                    }
                }
            }
        }
        /// <summary>
        /// 修改链接
        /// </summary>
        public static void WordBatchModifyUrl(List<long> Ids, URLEditModel aModel, Progress aProgress)
        {

            // The URL batch follows the same chunked read, but it has no backup option: every
            // changed row is written directly.
            if (Ids == null || Ids.Count <= 0 || aModel == null) return;

            DBIndex _Index = ComponentGoodsWindowEditor.CreateIndex();
            _Index.WriteLog = false;
            List<SqlColumn> _Columns = new List<SqlColumn>(ComponentGoodsWindowEditor.All);
            _Columns.Add(ComponentGoodsWindowEditor.NeedRepeat);

            if (aProgress != null)
            {
                aProgress.TotalCount = Ids.Count;
                aProgress.SetValue(0);
            }
            long _Acc = MachineInfo.Acc;
            List<List<long>> _ChunkId = BeanTool.splitList(Ids, 1000);
            foreach (var list in _ChunkId)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                foreach (DataReaderItem _Item in ComponentGoodsQueries.SelectColumnsReader(_Index, _Columns.ToArray(), ComponentGoodsWindowEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray _ParameterArray = new ParameterArray();

                    // Only rows for which ApplyUrlEdit returns true are updated and tagged.
                    if (ApplyUrlEdit(_Acc, (string)_Item[ComponentGoodsWindowEditor.LocalStatus],_Item, aModel, ref _ParameterArray))
                    {
                        string _Json = GetParameterValue((string)_Item[ComponentGoodsWindowEditor.LocalStatus], _ParameterArray);

                        // No NeedBackup check happens here, so this write always runs for a
                        // changed row.
                        if ((int)_Item[ComponentGoodsWindowEditor.EditorTag] == 0)
                        {
                            _ParameterArray.Add(ComponentGoodsWindowEditor.EditorTag, 2);
                        }
                        ComponentGoodsQueries.UpdateWithParameters(_Index, ComponentGoodsWindowEditor.ComponentID == (string)(_Item[ComponentGoodsWindowEditor.ComponentID]), _ParameterArray);

                        if (HasNoEditorTag(_Index, _Item))
                        {
                            BTag.InsertTag(_Index, ComponentGoodsQueries.BuildTagValues((long)_Item[ComponentGoodsWindowEditor.ComponentID], ETagType.Update, _Json));
                        }
                        else
                        {
                            // As in the replace batch, 0 is passed in place of the row's Repeat
                            // value.
                            BTag.UpdateTag(_Index, (long)_Item[ComponentGoodsWindowEditor.ComponentID], ELocalMateriayType.ComponentGoodsWindow, (int)_Item[ComponentGoodsWindowEditor.EditorTag], _Json, 0);
                        }
                    }
                }
                if (aProgress != null)
                {
                    lock (CopyStatusText)
                    {
                        int i = MyConvert.ToInt(aProgress.Value, 0);
                        i += list.Count;
                        aProgress.SetValue(i);
                    }
                }
            }

        }
        /// <summary>
        /// 编辑指定字段
        /// </summary>
        public static void WordBatchEdit(List<long> Ids, Column aColumn, object aValue, Progress aProgress)
        {
            // Only a missing column stops the call. A null aValue is allowed, and it always goes
            // to the write branch, because the equality check below needs both values to be
            // non-null.
            if (Ids == null || Ids.Count <= 0 || aColumn == null) return;
            DBIndex _Index = ComponentGoodsWindowEditor.CreateIndex();
            _Index.WriteLog = false;
            if (aProgress != null)
            {
                aProgress.TotalCount = Ids.Count;
                aProgress.SetValue(0);
            }
            // _Valid is never changed in this method, so every row's local status JSON is built
            // with ValidResult.None.
            ValidResult _Valid = ValidResult.None;
            int _SuccessCount = 0;
            List<List<long>> _ChunkId = BeanTool.splitList(Ids, 1000);
            foreach (var list in _ChunkId)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // BuildEditorSelect is asked for the target column for this chunk. The loop then
                // reads ComponentID, LocalStatus and EditorTag from each row as well.
                DataReader _DataReader = BuildEditorSelect(list, new Column[] { aColumn }).ExecuteDataReader(_Index);
                // One update command is created per chunk and reused for each row, with its
                // parameters and WHERE condition replaced before every execution.
                Command _Command = ComponentGoodsWindowEditor.Update();
                foreach (DataReaderItem _Item in _DataReader.Read())
                {
                    // Unlike the word batches, progress here advances by one for each row read,
                    // before that row is handled.
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }
                        lock (CopyStatusText)
                        {
                            int i = MyConvert.ToInt(aProgress.Value, 0);
                            System.Threading.Interlocked.Increment(ref i);
                            aProgress.SetValue(i);
                        }
                    }

                    object value = _Item[aColumn];
                    // When the stored value and the new value are both present and BTag.CheckValue
                    // accepts them, the row counts as a success and is not written.
                    if (value != null && aValue != null && BTag.CheckValue(aColumn, value, aValue))
                    {
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                    }
                    else
                    {
                        // The row's LocalStatus JSON is turned back into a list so
                        // BuildLocalStatusJson can produce the new status that names this column.
                        List<LocalStatusModel> _LocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>((string)_Item[ComponentGoodsWindowEditor.LocalStatus]);
                        string _Json = BuildLocalStatusJson(_Valid, _LocalStatusModels, aColumn.Name);

                        // CreateEditorParameters gets the new value, the row's current EditorTag
                        // and the status JSON, and the result replaces any parameters left from
                        // the previous row.
                        _Command.Parameters = new Parameters[]
                        {
                            CreateEditorParameters(aColumn, aValue, (int)_Item[ComponentGoodsWindowEditor.EditorTag], _Json)
                        };
                        _Command.WhereBuilder = ComponentGoodsWindowEditor.ComponentID == (string)(_Item[ComponentGoodsWindowEditor.ComponentID]);

                        // A row counts as a success here only when the update reports at least one
                        // affected row.
                        if (_Command.ExecuteNonQuery(_Index) > 0)
                        {
                            System.Threading.Interlocked.Increment(ref _SuccessCount);
                        }

                        if (HasNoEditorTag(_Index, _Item))
                        {
                            // The tag is inserted through the overload with explicit zero
                            // arguments, type Update, this material type and the new status JSON.
                            BTag.InsertTag(_Index, (long)(_Item[ComponentGoodsWindowEditor.ComponentID]), 0, 0, ETagType.Update, ELocalMateriayType.ComponentGoodsWindow, _Json, null);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)(_Item[ComponentGoodsWindowEditor.ComponentID]), ELocalMateriayType.ComponentGoodsWindow, (int)_Item[ComponentGoodsWindowEditor.EditorTag], _Json, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 关联聚水潭编辑
        /// </summary>
        /// <param name="aBindLevel">关联级别</param>
        /// <param name="aBindIDs">WNTID</param>
        /// <returns>成功数量</returns>
        public static int AssociateComponentGoodsWindowEdit(List<long> Ids ,EComponentBindLevel aBindLevel , string aBindIDs , Progress aProgress)
        {
            // An empty or null ID list gives a success count of 0. No null check is made on
            // aBindIDs.
            if (Ids == null || Ids.Count <= 0) return 0;
            DBIndex _Index = ComponentGoodsWindowEditor.CreateIndex();
            _Index.WriteLog = false;
            if (aProgress != null)
            {
                aProgress.TotalCount = Ids.Count;
                aProgress.SetValue(0);
            }

            int _SuccessCount = 0;
            List<List<long>> _ChunkId = BeanTool.splitList(Ids, 1000);
            foreach (var list in _ChunkId)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    // On cancellation the count of rows handled so far is returned, and rows
                    // already updated keep their binding.
                    return _SuccessCount;
                }

                // Only the four columns needed for the binding are read, and each chunk uses the
                // SELECT and WHERE builder directly.
                DataReader _DataReader = ComponentGoodsWindowEditor.SELECT(_Index, ComponentGoodsWindowEditor.ComponentID, ComponentGoodsWindowEditor.EditorTag, ComponentGoodsWindowEditor.Repeat, ComponentGoodsWindowEditor.NeedRepeat).WHERE(ComponentGoodsWindowEditor.ComponentID == list.ToArray()).ExecuteDataReader(_Index);
                foreach (DataReaderItem _Item in _DataReader.Read())
                {
                    #region 进度
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return _SuccessCount;
                        }
                        lock (CopyStatusText)
                        {
                            int i = MyConvert.ToInt(aProgress.Value, 0);
                            System.Threading.Interlocked.Increment(ref i);
                            aProgress.SetValue(i);
                        }
                    }
                    #endregion

                    // The bind model holds the same level and IDs for every row, so each row
                    // stores identical JSON.
                    BindModel _Ids = new BindModel();
                    _Ids.ComponentTable = aBindLevel;
                    _Ids.Ids = aBindIDs;

                    string _En;
                    string _State;
                    string _Detail;
                    // An operation log entry with the row's ComponentID is written before the
                    // platform sync is tried.
                    BConstant.WriteOperateLog("批量编辑", "关联聚水潭", "下架窗设计", string.Format("{0}", (long)(_Item[ComponentGoodsWindowEditor.ComponentID])));
                    string _Json = MyJson.Serialize(_Ids);

                    // NeedRepeat is turned into an int, defaulting to 0, and cast to
                    // ETagIsAdvance. When the sync returns false or gives an empty state, the
                    // state falls back to Await and the detail is taken from the first out value.
                    if (!SyncPlatformTag(_Index, EPlatformType.JuShuiTan, (long)(_Item[ComponentGoodsWindowEditor.ComponentID]), ELocalMateriayType.ComponentGoodsWindow, null, null, _Json, (ETagIsAdvance)(MyConvert.ToInt(_Item[ComponentGoodsWindowEditor.NeedRepeat], 0)), out _En, out _State, out _Detail) || string.IsNullOrEmpty(_State))
                    {
                        _State = ETagState.Await;
                        _Detail = _En;
                    }

                    // The count grows for every row read, whether the sync succeeded or fell back.
                    System.Threading.Interlocked.Increment(ref _SuccessCount);

                    ParameterArray _ParameterArray = new ParameterArray();
                    // The binding IDs, the level as an int and the JSON are written to every row,
                    // whatever its EditorTag.
                    _ParameterArray.Add(ComponentGoodsWindowEditor.ComponentBindings, aBindIDs).Add(ComponentGoodsWindowEditor.ComponentLevel, (int)aBindLevel).Add(ComponentGoodsWindowEditor.BindConfig, _Json);
                    // A null or 0 EditorTag becomes 2 and LocalStatus gets the detail. A tag of 2
                    // gets only the new LocalStatus, and any other tag keeps both columns
                    // unchanged.
                    if (_Item[ComponentGoodsWindowEditor.EditorTag] == null || (int)_Item[ComponentGoodsWindowEditor.EditorTag] == 0)
                    {
                        _ParameterArray.Add(ComponentGoodsWindowEditor.EditorTag, 2).Add(ComponentGoodsWindowEditor.LocalStatus, _Detail);
                    }
                    else if ((int)_Item[ComponentGoodsWindowEditor.EditorTag] == 2)
                    {
                        _ParameterArray.Add(ComponentGoodsWindowEditor.LocalStatus, _Detail);
                    }

                    // Each row is updated on its own, with its ComponentID as the condition.
                    ComponentGoodsWindowEditor.UPDATE(_Index, ComponentGoodsWindowEditor.ComponentID == (long)(_Item[ComponentGoodsWindowEditor.ComponentID]), _ParameterArray).ExecuteNonQuery(_Index);
                }
            }
            // The result is the number of rows read, not the number of successful syncs.
            return _SuccessCount;
        }
        /// <summary>
        /// 删除下架窗配置
        /// </summary>
        public static void DeleteComponentGoodsWindowConfig(List<long> Ids, DBIndex aIndex, Progress aProgress)
        {
            // This method works on the caller's index, so it neither creates its own nor changes
            // that index's WriteLog setting.
            if (Ids == null || Ids.Count <= 0) return;

            if (aProgress != null)
            {
                aProgress.TotalCount = Ids.Count;
                aProgress.SetValue(0);
            }
            List<List<long>> _ChunkId = BeanTool.splitList(Ids, 1000);
            foreach (var list in _ChunkId)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // Only ComponentID, EditorTag and Repeat are read, since no edit helper is
                // involved.
                foreach (DataReaderItem _Item in ComponentGoodsWindowEditor.SELECT(aIndex, ComponentGoodsWindowEditor.ComponentID, ComponentGoodsWindowEditor.EditorTag, ComponentGoodsWindowEditor.Repeat).WHERE(ComponentGoodsWindowEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // An operation log entry is written for each row before it is deleted or
                    // marked.
                    BConstant.WriteOperateLog("批量删除", "删除本地配置", "下架窗设计", string.Format("{0}", (long)(_Item[ComponentGoodsWindowEditor.ComponentID])));
                    // A row with EditorTag 0 is removed outright. Any other row is kept, and its
                    // EditorTag is set to 3.
                    if ((int)(_Item[ComponentGoodsWindowEditor.EditorTag]) == 0)
                    {
                        ComponentGoodsWindowEditor.DELETE(aIndex, ComponentGoodsWindowEditor.ComponentID == (string)(_Item[ComponentGoodsWindowEditor.ComponentID])).ExecuteNonQuery(aIndex);
                    }
                    else
                    {
                        ParameterArray _ParameterArray = new ParameterArray();
                        _ParameterArray.Add(ComponentGoodsWindowEditor.EditorTag, 3);
                        ComponentGoodsWindowEditor.UPDATE(aIndex, ComponentGoodsWindowEditor.ComponentID == (string)(_Item[ComponentGoodsWindowEditor.ComponentID]), _ParameterArray).ExecuteNonQuery(aIndex);
                    }

                    // The tag work uses the row as read before the delete or mark. A new tag of
                    // type Delete is inserted with no JSON, or the existing tag is updated with
                    // null JSON and the row's Repeat value.
                    if (HasNoEditorTag(aIndex, _Item))
                    {
                        BTag.InsertTag(aIndex, (long)(_Item[ComponentGoodsWindowEditor.ComponentID]), 0, 0, ETagType.Delete, ELocalMateriayType.ComponentGoodsWindow, null, null);
                    }
                    else
                    {
                        BTag.UpdateTag(aIndex, (long)(_Item[ComponentGoodsWindowEditor.ComponentID]), ELocalMateriayType.ComponentGoodsWindow, (int)_Item[ComponentGoodsWindowEditor.EditorTag], null, (long)_Item[ComponentGoodsWindowEditor.Repeat]);
                    }
                }
                // Progress moves by the chunk size once all rows in the chunk have been handled.
                if (aProgress != null)
                {
                    lock (CopyStatusText)
                    {
                        int i = MyConvert.ToInt(aProgress.Value, 0);
                        i += list.Count;
                        aProgress.SetValue(i);
                    }
                }
            }
        }
        #endregion
    }
}
