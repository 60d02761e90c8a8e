/*
 * Applies batch edits to shortlabel-chain component rows: word deletion, word replacement, word
 * insertion, colour and link editing, setting one column to a value, and setting the level and
 * bindings. Each method splits the given IDs into chunks whose size comes from a per-operation
 * setting, reads the rows of each chunk, and decides per row what to change. A changed row is
 * written back and recorded as a tag, or, for the three word operations when backup is requested,
 * handed to InsertParameters. When a Progress is given, it is checked for cancellation before each
 * chunk and row. It is advanced inside a lock on DefaultValueText so that calls sharing one
 * Progress do not lose counts.
 */
using ComponentData3;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.BelnoDex;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentShortlabelchain
    {


        #region 按词删除

        /// <summary>
        /// Deletes words from the selected rows as described by wordDeleteEditModel. The per-row
        /// work is done by Worddelete_local_status, which fills parameters and returns true only
        /// when the row needs changing.
        /// </summary>
        public void 按词删除(Progress aProgress, List<long> Ids, DBIndex _Index, List<SqlColumn> _Columns, WordDeleteEditModel wordDeleteEditModel)
        {
            if (aProgress != null && aProgress.IsCancel == true) { return; }
            // The chunk size is read from the "词删除" setting through ToInt(50000). Ids.Group then
            // yields lists of at most that many IDs; for example, 120000 IDs with a size of 50000
            // give chunks of 50000, 50000 and 20000.
            var steps = Bll.BSettingXgxiaolu.GetValue(_Index, "词删除").ToInt(50000);
            foreach (var list in Ids.Group(steps))
            {
                if (aProgress != null && aProgress.IsCancel == true) { return; }
                // One query per chunk loads the requested columns for every ID in the list, so a
                // chunk costs a single read rather than one per ID.
                var results = ComponentQueries.SelectComponents(_Index, _Columns.ToArray(), ComponentShortlabelchainEditor.ComponentID == list.ToArray()).Read();
                foreach (var item in results)
                {
                    // Cancelling in the middle of a chunk returns at once. Rows already written
                    // stay written, and the progress value does not count the partial chunk.
                    if (aProgress != null && aProgress.IsCancel == true) { return; }
                    var parameters = new ParameterArray();
                    string local_status = (string)item[ComponentShortlabelchainEditor.LocalStatus];

                    if (Worddelete_local_status(local_status, item, wordDeleteEditModel, ref parameters) == true)
                    {
                        // The backup text is built from the row's status before the update,
                        // together with the new parameters. It is the same text passed to
                        // InsertParameters or to the tag calls below.
                        string sqlbackup = ResolveParameterValue(local_status, parameters);
                        // With NeedBackup set, the change goes to InsertParameters and the row
                        // itself is not updated here.
                        if (wordDeleteEditModel.NeedBackup == true)
                        {
                            InsertParameters(_Index, parameters, (long)item[ComponentShortlabelchainEditor.ComponentID], sqlbackup);
                        }
                        else
                        {
                            // A row whose EditorTag is 0 is marked 人工修改 in the same update. Rows
                            // that already carry a non-zero tag keep it.
                            if ((int)item[ComponentShortlabelchainEditor.EditorTag] == 0)
                            {
                                parameters.Add(ComponentShortlabelchainEditor.EditorTag, (int)EEditorStatus.人工修改);
                            }
                            ComponentQueries.UpdateWhere(_Index, ComponentShortlabelchainEditor.ComponentID == (string)item[ComponentShortlabelchainEditor.ComponentID], new Parameters[] { parameters });
                            // IsEditorTagClear picks between inserting a fresh Update tag and
                            // updating the existing tag. Here the update passes the row's Repeat
                            // value, whereas replacement and URL editing pass 0.
                            if (IsEditorTagClear(_Index, item) == true)
                            {
                                BTag.InsertTag(_Index, ComponentQueries.BuildTagParametersById((long)item[ComponentShortlabelchainEditor.ComponentID], ETagType.Update, sqlbackup));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[ComponentShortlabelchainEditor.ComponentID], ELocalMateriayType.ComponentShortlabelchain, (int)item[ComponentShortlabelchainEditor.EditorTag], sqlbackup, (long)item[ComponentShortlabelchainEditor.Repeat]);
                            }
                        }
                    }
                }
                // Progress grows by the chunk's ID count, not by the number of rows read or
                // changed. IDs with no matching row still count toward completion.
                if (aProgress != null)
                {
                    // Reading, adding to and storing the value is done under the lock because the
                    // three steps are not atomic. Without the lock, two calls could read the same
                    // value and one increment would be lost.
                    lock (DefaultValueText)
                    {
                        var Value = aProgress.Value.ToInt(0);
                        Value += list.Count;
                        aProgress.SetValue(Value);
                    }
                }
            }
        }

        #endregion


        #region 按词替换

        /// <summary>
        /// Replaces words in the selected rows by using wordReplaceEditModel and the supplied
        /// Regex. It follows the same chunk, backup and tag steps as 按词删除.
        /// </summary>
        public void 按词替换(Progress aProgress, List<long> Ids, DBIndex _Index, List<SqlColumn> _Columns, WordReplaceEditModel wordReplaceEditModel, Regex _Regex)
        {
            if (aProgress != null && aProgress.IsCancel == true) { return; }
            // The 采编时间控制 setting is read once per call and passed to ReplaceWordsInRow for every
            // row.
            var acc = BCommon.读取设置采编时间控制(_Index);
            var steps = Bll.BSettingXgxiaolu.GetValue(_Index, "词替换").ToInt(50000);
            foreach (var list in Ids.Group(steps))
            {
                if (aProgress != null && aProgress.IsCancel == true) { return; }
                var results = ComponentQueries.SelectComponents(_Index, _Columns.ToArray(), ComponentShortlabelchainEditor.ComponentID == list.ToArray()).Read();
                foreach (var item in results)
                {
                    if (aProgress != null && aProgress.IsCancel == true) { return; }
                    var parameters = new ParameterArray();
                    string local_status = (string)item[ComponentShortlabelchainEditor.LocalStatus];
                    if (ReplaceWordsInRow(acc, local_status, item, wordReplaceEditModel, _Regex, ref parameters) == true)
                    {
                        // The status is read again from the row rather than taken from
                        // local_status. Both hold the same value read from the row.
                        string sqlbackup = ResolveParameterValue((string)item[ComponentShortlabelchainEditor.LocalStatus], parameters);
                        if (wordReplaceEditModel.NeedBackup == true)
                        {
                            InsertParameters(_Index, parameters, (long)item[ComponentShortlabelchainEditor.ComponentID], sqlbackup);
                        }
                        else
                        {
                            if ((int)item[ComponentShortlabelchainEditor.EditorTag] == 0)
                            {
                                parameters.Add(ComponentShortlabelchainEditor.EditorTag, (int)EEditorStatus.人工修改);
                            }
                            ComponentQueries.UpdateWhere(_Index, ComponentShortlabelchainEditor.ComponentID == (string)item[ComponentShortlabelchainEditor.ComponentID], new Parameters[] { parameters });
                            if (IsEditorTagClear(_Index, item) == true)
                            {
                                BTag.InsertTag(_Index, ComponentQueries.BuildTagParametersById((long)item[ComponentShortlabelchainEditor.ComponentID], ETagType.Update, sqlbackup));
                            }
                            else
                            {
                                // The tag update passes 0 as the last argument instead of the
                                // row's Repeat value.
                                BTag.UpdateTag(_Index, (long)item[ComponentShortlabelchainEditor.ComponentID], ELocalMateriayType.ComponentShortlabelchain, (int)item[ComponentShortlabelchainEditor.EditorTag], sqlbackup, 0);
                            }
                        }
                    }
                }
                if (aProgress != null)
                {
                    lock (DefaultValueText)
                    {
                        var Value = aProgress.Value.ToInt(0);
                        Value += list.Count;
                        aProgress.SetValue(Value);
                    }
                }
            }
        }

        #endregion

        #region 按词插入


        /// <summary>
        /// Inserts words into the selected rows by using wordInsertEditModel. The setting for
        /// 采编时间控制 is read before the first cancellation check, so one settings read happens even
        /// when the call is already cancelled.
        /// </summary>
        public void 按词插入(Progress aProgress, List<long> Ids, DBIndex _Index, List<SqlColumn> _Columns, WordInsertEditModel wordInsertEditModel)
        {
            long acc = BCommon.读取设置采编时间控制(_Index);
            if (aProgress != null && aProgress.IsCancel == true) { return; }
            // The chunk size comes from the "词插入" setting, converted with ToInt(50000).
            var steps = Bll.BSettingXgxiaolu.GetValue(_Index, "词插入").ToInt(50000);
            foreach (var list in Ids.Group(steps))
            {
                if (aProgress != null && aProgress.IsCancel == true) { return; }
                var results = ComponentQueries.SelectComponents(_Index, _Columns.ToArray(), ComponentShortlabelchainEditor.ComponentID == list.ToArray()).Read();
                foreach (var item in results)
                {
                    if (aProgress != null && aProgress.IsCancel == true) { return; }
                    var parameters = new ParameterArray();
                    string local_status = (string)item[ComponentShortlabelchainEditor.LocalStatus];
                    // InsertWordsInRow receives the time-control value and fills parameters. A
                    // false result leaves the row untouched, with no update and no tag.
                    if (InsertWordsInRow(acc, local_status, item, wordInsertEditModel, ref parameters) == true)
                    {
                        string sqlbackup = ResolveParameterValue((string)item[ComponentShortlabelchainEditor.LocalStatus], parameters);
                        if (wordInsertEditModel.NeedBackup == true)
                        {
                            InsertParameters(_Index, parameters, (long)item[ComponentShortlabelchainEditor.ComponentID], sqlbackup);
                        }
                        else
                        {
                            if ((int)item[ComponentShortlabelchainEditor.EditorTag] == 0)
                            {
                                parameters.Add(ComponentShortlabelchainEditor.EditorTag, (int)EEditorStatus.人工修改);
                            }
                            ComponentQueries.UpdateWhere(_Index, ComponentShortlabelchainEditor.ComponentID == (string)item[ComponentShortlabelchainEditor.ComponentID], new Parameters[] { parameters });
                            if (IsEditorTagClear(_Index, item) == true)
                            {
                                BTag.InsertTag(_Index, ComponentQueries.BuildTagParametersById((long)item[ComponentShortlabelchainEditor.ComponentID], ETagType.Update, sqlbackup));
                            }
                            else
                            {
                                // Like deletion, the tag update passes the row's Repeat value.
                                BTag.UpdateTag(_Index, (long)item[ComponentShortlabelchainEditor.ComponentID], ELocalMateriayType.ComponentShortlabelchain, (int)item[ComponentShortlabelchainEditor.EditorTag], sqlbackup, (long)item[ComponentShortlabelchainEditor.Repeat]);
                            }
                        }
                    }
                }
                if (aProgress != null)
                {
                    lock (DefaultValueText)
                    {
                        var Value = aProgress.Value.ToInt(0);
                        Value += list.Count;
                        aProgress.SetValue(Value);
                    }
                }
            }
        }
        #endregion

        #region 按词变色和链接
        /// <summary>
        /// Applies the colour and link edits in aModel to the selected rows. Unlike the three word
        /// operations, it has no backup branch: every changed row is written directly and tagged.
        /// </summary>
        public void 按词变色和链接(Progress aProgress, List<long> Ids, DBIndex _Index, List<SqlColumn> _Columns, URLEditModel aModel)
        {
            long acc = BCommon.读取设置采编时间控制(_Index);
            if (aProgress != null && aProgress.IsCancel == true) { return; }
            // The chunk size uses the "字幕对齐改词变色和链接" setting key.
            var steps = Bll.BSettingXgxiaolu.GetValue(_Index, "字幕对齐改词变色和链接").ToInt(50000);
            foreach (var list in Ids.Group(steps))
            {
                if (aProgress != null && aProgress.IsCancel == true) { return; }
                var results = ComponentQueries.SelectComponents(_Index, _Columns.ToArray(), ComponentShortlabelchainEditor.ComponentID == list.ToArray()).Read();
                foreach (var item in results)
                {
                    if (aProgress != null && aProgress.IsCancel == true) { return; }
                    var parameters = new ParameterArray();
                    string local_status = (string)item[ComponentShortlabelchainEditor.LocalStatus];

                    // EditUrlsInRow takes the time-control value read at the start and decides
                    // whether this row changes.
                    if (EditUrlsInRow(acc, local_status, item, aModel, ref parameters) == true)
                    {
                        string sqlbackup = ResolveParameterValue(local_status, parameters);
                        if ((int)item[ComponentShortlabelchainEditor.EditorTag] == 0)
                        {
                            parameters.Add(ComponentShortlabelchainEditor.EditorTag, (int)EEditorStatus.人工修改);
                        }

                        ComponentQueries.UpdateWhere(_Index, ComponentShortlabelchainEditor.ComponentID == (string)item[ComponentShortlabelchainEditor.ComponentID], new Parameters[] { parameters });
                        if (IsEditorTagClear(_Index, item) == true)
                        {
                            BTag.InsertTag(_Index, ComponentQueries.BuildTagParametersById((long)item[ComponentShortlabelchainEditor.ComponentID], ETagType.Update, sqlbackup));
                        }
                        else
                        {
                            // The tag update passes 0 as the last argument.
                            BTag.UpdateTag(_Index, (long)item[ComponentShortlabelchainEditor.ComponentID], ELocalMateriayType.ComponentShortlabelchain, (int)item[ComponentShortlabelchainEditor.EditorTag], sqlbackup, 0);
                        }
                    }
                }
                if (aProgress != null)
                {
                    lock (DefaultValueText)
                    {
                        var Value = aProgress.Value.ToInt(0);
                        Value += list.Count;
                        aProgress.SetValue(Value);
                    }
                }
            }
        }
        #endregion

    #region 批量修改词相
/// <summary>
/// Sets aColumn to aValue on each selected row. A row whose current value already matches is
/// counted without being written.
/// </summary>
public void 批量修改词相(Progress aProgress, List<long> ids, DBIndex _Index, Column aColumn, object aValue, ValidResult _Valid)
        {
            if (aProgress != null && aProgress.IsCancel == true) { return; }
        // This method shares the "词相改词" chunk-size setting with 按词相改.
        var steps = Bll.BSettingXgxiaolu.GetValue(_Index, "词相改词").ToInt(50000);
        int _SuccessCount = 0;
        foreach (var list in ids.Group(steps))
        {
            if (aProgress != null && aProgress.IsCancel == true) { return; }
            // BuildSelectCommand is given only aColumn, yet later steps also read LocalStatus,
            // EditorTag and ComponentID from each row.
            var reader = BuildSelectCommand(list, new Column[] { aColumn }).ExecuteDataReader(_Index);
            // A single update command is built per chunk and reused. Its parameters and where
            // clause are replaced for each row before it runs.
            var command = ComponentShortlabelchainEditor.Update(Array.Empty<Parameter>());
            foreach (var item in reader.Read())
            {
                    // Unlike the other methods, progress here is advanced once per row read,
                    // before the row is processed, rather than once per chunk.
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel == true) { return; }
                        lock (DefaultValueText)
                        {
                            var Value = aProgress.Value.ToInt(0);
                            Value++;
                            aProgress.SetValue(Value);
                        }
                    }
                    var itemv = item[aColumn];
                    // A null current value or a null aValue never counts as a match. Such a row
                    // always takes the update path.
                    if (itemv != null && aValue != null && BTag.CheckValue(aColumn, itemv, aValue) == true)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    else
                    {
                        // The row's LocalStatus JSON is read as a list of LocalStatusModel.
                        // UpdateLocalStatus then applies _Valid for this column name and returns
                        // the backup text used by both the update and the tag.
                        var List = MyJson.Deserialize<List<LocalStatusModel>>((string)item[ComponentShortlabelchainEditor.LocalStatus]);
                        var sqlbackup = UpdateLocalStatus(_Valid, List, aColumn.Name);
                        // BuildEditorParameters receives the row's EditorTag, so the parameters
                        // depend on the row's current tag as well as the new value.
                        command.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, (int)item[ComponentShortlabelchainEditor.EditorTag], sqlbackup) };
                        command.WhereBuilder = ComponentShortlabelchainEditor.ComponentID == (string)item[ComponentShortlabelchainEditor.ComponentID];
                        // A write counts as a success only when the database reports at least one
                        // affected row.
                        if (command.ExecuteNonQuery(_Index) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        // The tag is written whether or not the update affected a row.
                        if (IsEditorTagClear(_Index, item) == true)
                        {
                            // This overload of InsertTag takes explicit arguments: two zero ids,
                            // the Update type, the material type and the backup text.
                            BTag.InsertTag(_Index, (long)item[ComponentShortlabelchainEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentShortlabelchain, sqlbackup, null);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)item[ComponentShortlabelchainEditor.ComponentID], ELocalMateriayType.ComponentShortlabelchain, (int)item[ComponentShortlabelchainEditor.EditorTag], sqlbackup, 0);
                        }
                    }
            }
        }
        }

        #endregion


        #region 按词相改

        /// <summary>
        /// Sets the component level and bindings on the selected rows. Updates and tags are
        /// collected into command lists and executed together once per chunk, instead of one round
        /// trip per row.
        /// </summary>
        public void 按词相改(Progress aProgress, List<long> ids, DBIndex _Index, EComponentBindLevel aBindLevel, string aBindIDs)
        {
            if (aProgress != null && aProgress.IsCancel) { return; }
            var steps = Bll.BSettingXgxiaolu.GetValue(_Index, "词相改词").ToInt(50000);
            int _SuccessCount = 0;
            foreach (var list in ids.Group(steps))
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                // Only ComponentBindings and ComponentLevel are named for the select. The loop
                // also reads EditorTag, LocalStatus and ComponentID from each row.
                var reader = BuildSelectCommand(list, new Column[] { ComponentShortlabelchainEditor.ComponentBindings, ComponentShortlabelchainEditor.ComponentLevel }).ExecuteDataReader(_Index);
                var updateCommands = new List<Command>();
                var tagCommands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    // A row is skipped only when both its level and its bindings already equal the
                    // requested values. If either differs, both are written.
                    if (BTag.CheckValue(ComponentShortlabelchainEditor.ComponentLevel, item[ComponentShortlabelchainEditor.ComponentLevel], (int)aBindLevel) == true
                        && BTag.CheckValue(ComponentShortlabelchainEditor.ComponentBindings, item[ComponentShortlabelchainEditor.ComponentBindings], aBindIDs) == true)
                    {
                        continue;
                    }
                    var para = new ParameterArray();
                    // BTag.GetParameter adds the level, then the bindings, to para; the final true
                    // argument is passed to both calls.
                    BTag.GetParameter(ComponentShortlabelchainEditor.ComponentLevel, (int)aBindLevel, ref para, true);
                    BTag.GetParameter(ComponentShortlabelchainEditor.ComponentBindings, aBindIDs, ref para, true);
                    if (((int)item[ComponentShortlabelchainEditor.EditorTag]) == 0) { para.Add(ComponentShortlabelchainEditor.EditorTag, (int)EEditorStatus.人工修改); }
                    updateCommands.Add(ComponentShortlabelchainEditor.Update(para, ComponentShortlabelchainEditor.ComponentID == (string)item[ComponentShortlabelchainEditor.ComponentID]));

                    // The tag stores the row's LocalStatus unchanged as its backup text, since
                    // this operation does not touch the status.
                    bool needDownload = IsEditorTagClear(_Index, item);
                    string localStatus = (string)item[ComponentShortlabelchainEditor.LocalStatus];
                    if (needDownload == true)
                    {
                        tagCommands.Add(BTag.InsertTagCommand((long)item[ComponentShortlabelchainEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentShortlabelchain, localStatus, null));
                    }
                    else
                    {
                        tagCommands.Add(BTag.UpdateTagCommand((long)item[ComponentShortlabelchainEditor.ComponentID], ELocalMateriayType.ComponentShortlabelchain, (int)item[ComponentShortlabelchainEditor.EditorTag], localStatus, 0));
                    }
                }
                // Updates for the chunk run before its tags. When nothing in a chunk needed
                // changing, both executions are skipped.
                if (updateCommands.Count > 0)
                {
                    // The affected count returned for the batch is added to the local success
                    // count under the same lock used for progress.
                    var count = Operation.ExecuteNonQuery(_Index, updateCommands.ToArray());
                    lock (DefaultValueText)
                    {
                        _SuccessCount += count;
                    }
                }
                if (tagCommands.Count > 0)
                {
                    Operation.ExecuteNonQuery(_Index, tagCommands.ToArray());
                }
                // Progress grows by the chunk's ID count after both batches have run, so a chunk
                // counts only once its commands have executed.
                if (aProgress != null)
                {
                    lock (DefaultValueText)
                    {
                        var Value = aProgress.Value.ToInt(0);
                        Value += list.Count;
                        aProgress.SetValue(Value);
                    }
                }
            }
        }

        #endregion

        }
    }
