/*
 * Nested worker types that copy, move, delete and edit goods-card component rows, one batch of
 * component IDs at a time. Each worker is filled through public fields and exposes one method
 * taking a List<long>, which reads the matching rows from a DBIndex through
 * ComponentGoodsCardEditor and writes through ComponentEditors.EditorQueries, BTag, BComponentList
 * and BCommandHelper. The copy workers give each row a new ID from AddMaterialID and build three
 * insert commands for it: card, component list and tag. When the source and target accounts
 * differ, they rewrite the picture path, binding and level. Progress is checked for cancel and
 * advanced under locks, and shared counters are updated with Interlocked or lock.
 */
namespace Prilarix.HuiChuan.Bll
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using Prilarix.HuiChuan.Common;
    using static QuaveNor.Ellanix.Account;
    using Prilarix.ExControl;
    using Prilarix.HuiChuan.Model;
    using Prilarix.HuiChuan.Helper;
    using static Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    /// <summary>
    /// 作品卡的业务处理类
    /// </summary>
    public partial class BComponentGoodsCard
    {
        /// <summary>
        /// Instance is one shared object whose IsLocalStatusColumn fits the Func&lt;Parameter,
        /// bool&gt; shape of the static ColumnPredicate slot.
        /// </summary>
        [Serializable]
        private sealed class ColumnFilterCache
        {
            public static readonly ColumnFilterCache Instance = new ColumnFilterCache();

            public static Func<Parameter, bool> ColumnPredicate;

            internal bool IsLocalStatusColumn(Parameter a)
            {
                // Matching is by column name only, so any Parameter whose column has LocalStatus's
                // name matches, whatever table the column belongs to.
                return a.Column.Name.Equals(ComponentGoodsCardEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Captures one account ID so MatchesAccount can serve as a predicate over AccItem values,
        /// matching items whose Aid equals acc.
        /// </summary>
        private sealed class AccountMatcher
        {
            public long acc;

            internal bool MatchesAccount(AccItem a)
            {
                return a.Aid == acc;
            }
        }

        /// <summary>
        /// Run settings that ComponentCopier instances point to: the target account and index that
        /// receive rows, the progress to report to, and one select Command whose WhereBuilder each
        /// copier overwrites with its own batch.
        /// </summary>
        private sealed class InsertContext
        {
            public long aTargetAccount;
            public Progress aProgress;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Copies cards from the source account and index held here into the target described by
        /// Context; the columns read are those of the select command stored in Context.
        /// </summary>
        private sealed class ComponentCopier
        {
            public long _SourceAccount;
            public DBIndex _SourceIndex;
            public InsertContext Context;

            /// <summary>
            /// 将来源账号的作品卡插入到目标账号下
            /// </summary>
            internal void CopyComponents(List<long> ids)
            {
                // One CopyValues, and so one override dictionary, serves every row of this call;
                // cross-account rows overwrite the same three keys each time, and same-account
                // copies leave it empty.
                var values = new CopyValues();
                values.Owner = this;
                // This sets the filter on the shared command, so it holds the latest batch of
                // whichever copier sharing this Context ran last.
                Context._SelectCommand.WhereBuilder = ComponentGoodsCardEditor.ComponentID == ids.ToArray();
                string imagePath = "";
                values.keyValuePairs = new Dictionary<SqlColumn, object>();
                var reader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                var x = new List<Command>();
                foreach (var item in reader.Read())
                {
                    var row = new CopyRow();
                    row.Batch = values;
                    row.item = item;
                    // Every copied card gets a new ID allocated in the target account, even when
                    // source and target are the same account.
                    row._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // Only cross-account copies change values: the first picture's path is
                    // converted from the source account to the target, and the card is bound at
                    // account level to the target account.
                    if (_SourceAccount != Context.aTargetAccount)
                    {
                        imagePath = BTag.ConvertImagePath(Context.aTargetAccount, _SourceAccount, (string)row.item[ComponentGoodsCardEditor.Image_url_picture_1]);
                        row.Batch.keyValuePairs[ComponentGoodsCardEditor.Image_url_picture_1] = imagePath;
                        row.Batch.keyValuePairs[ComponentGoodsCardEditor.ComponentBindings] = Context.aTargetAccount;
                        row.Batch.keyValuePairs[ComponentGoodsCardEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }
                    // Three commands per row in the order card, component list, tag; the list and
                    // tag rows use the new ID, and the tag is an Add carrying the source row's
                    // LocalStatus.
                    x.Add(BCommandHelper.GetInsertCommand(ComponentGoodsCardEditor, row.BuildGoodsCardInsert));
                    x.Add(BCommandHelper.GetInsertCommand(ComponentList, row.BuildListInsert));
                    x.Add(BCommandHelper.GetInsertCommand(Tag, row.BuildTagInsert));

                    // 防止内存溢出
                    if (x.Count >= 10000)
                    {
                        // The list grows by three per row, so the first flush comes at 10002
                        // commands, that is 3334 rows; x.Count / 3 hands that row count to
                        // ExCommand.
                        BCommandHelper.ExCommand(Context._TargetIndex, x, Context.aProgress, ImportHeaderText, x.Count / 3);
                        x.Clear();
                    }
                }
                // Runs what is left after the loop; with no rows, or a row count that is a
                // multiple of 3334, the list passed here is empty.
                BCommandHelper.ExCommand(Context._TargetIndex, x, Context.aProgress, ImportHeaderText, x.Count / 3);
            }
        }

        /// <summary>
        /// Per-call holder that links every CopyRow to the copier that made it and to the single
        /// override dictionary.
        /// </summary>
        private sealed class CopyValues
        {
            public Dictionary<SqlColumn, object> keyValuePairs;
            public ComponentCopier Owner;
        }

        /// <summary>
        /// One source row plus its new ID; the three Build methods supply the Parameter arrays for
        /// the insert commands and reach the target account through Batch.Owner.Context.
        /// </summary>
        private sealed class CopyRow
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public CopyValues Batch;

            internal Parameter[] BuildGoodsCardInsert()
            {
                // Passes null as the third argument, where TagSyncRow passes an empty string,
                // together with the batch-wide override dictionary.
                return ComponentEditors.EditorQueries.BuildEditorValues(item, _NewComponentID, null, Batch.keyValuePairs);
            }

            internal Parameter[] BuildListInsert()
            {
                return BComponentList.GetParameter(_NewComponentID, EComponentType.GoodsCard, Batch.Owner.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagInsert()
            {
                return ComponentEditors.EditorQueries.BuildTagFilter(_NewComponentID, ETagType.Add, (string)item[ComponentGoodsCardEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// Same run settings as InsertContext, used by PasteCutSourceState for copies that also
        /// update the source account.
        /// </summary>
        private sealed class PasteCutState
        {
            public Progress aProgress;
            public long aTargetAccount;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class PasteCutSourceState
        {
            public long _SourceAccount;
            public DBIndex _SourceIndex;
            public PasteCutState Context;

            /// <summary>
            /// 复制作品卡到目标账号，并更新原账号的同步状态与标签
            /// </summary>
            internal void SyncComponentTags(List<long> ids)
            {
                // Cancel is checked only here, before reading; once the rows are being read, this
                // method goes on to the end of the batch.
                if (Context.aProgress != null && Context.aProgress.IsCancel)
                {
                    return;
                }
                var x = new List<Command>();
                Context._SelectCommand.WhereBuilder = ComponentGoodsCardEditor.ComponentID == ids.ToArray();
                var reader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                var _TagParameters = new List<Parameters>();
                var list = new List<long>();
                var _Images = new List<long>();
                foreach (var item in reader.Read())
                {
                    var row = new TagSyncRow();
                    row.Owner = this;
                    row.item = item;
                    row._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // Source rows whose EditorTag is 1 are collected for hard deletion, and all
                    // other rows are collected to be marked removed, with a Delete tag record
                    // keyed by the original ID and LocalStatus; both kinds are still copied below.
                    if ((int)row.item[ComponentGoodsCardEditor.EditorTag] == 1)
                    {
                        _Images.Add((long)row.item[ComponentGoodsCardEditor.ComponentID]);
                    }
                    else
                    {
                        list.Add((long)row.item[ComponentGoodsCardEditor.ComponentID]);
                        _TagParameters.Add(ComponentEditors.EditorQueries.BuildTagFilter((long)row.item[ComponentGoodsCardEditor.ComponentID], ETagType.Delete, (string)row.item[ComponentGoodsCardEditor.LocalStatus]));
                    }
                    string imagePath = "";
                    // Unlike ComponentCopier, each row gets its own dictionary, so same-account
                    // rows use an empty one and no row sees another row's overrides.
                    row.keyValuePairs = new Dictionary<SqlColumn, object>();
                    if (_SourceAccount != Context.aTargetAccount)
                    {
                        imagePath = BTag.ConvertImagePath(Context.aTargetAccount, _SourceAccount, (string)row.item[ComponentGoodsCardEditor.Image_url_picture_1]);
                        row.keyValuePairs[ComponentGoodsCardEditor.Image_url_picture_1] = imagePath;
                        row.keyValuePairs[ComponentGoodsCardEditor.ComponentBindings] = Context.aTargetAccount;
                        row.keyValuePairs[ComponentGoodsCardEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }
                    x.Add(BCommandHelper.GetInsertCommand(ComponentGoodsCardEditor, row.BuildGoodsCardValues));
                    x.Add(BCommandHelper.GetInsertCommand(ComponentList, row.BuildListParams));
                    x.Add(BCommandHelper.GetInsertCommand(Tag, row.BuildTagRowParams));

                    // 防止内存溢出
                    if (x.Count >= 10000)
                    {
                        // Same chunking as the copier: the first flush comes at 10002 commands,
                        // which is 3334 rows, but with the export header text.
                        BCommandHelper.ExCommand(Context._TargetIndex, x, Context.aProgress, ExportHeaderText, x.Count / 3);
                        x.Clear();
                    }
                }
                BCommandHelper.ExCommand(Context._TargetIndex, x, Context.aProgress, ExportHeaderText, x.Count / 3);
                // Source-side changes come only after every insert batch has been handed to
                // ExCommand; rows not tagged 1 are marked removed and get Delete tag records in
                // the source index.
                if (list.Count > 0)
                {
                    ComponentEditors.EditorQueries.MarkEditorsRemovedAlt(_SourceIndex, list);
                    //添加记录到原账号标签表
                    BTag.InsertTag(_SourceIndex, _TagParameters);
                }

                // Rows tagged 1 are removed from the source card table outright, together with
                // their tags.
                if (_Images.Count > 0)
                {
                    ComponentEditors.EditorQueries.DeleteComponentRows(_SourceIndex, _Images);
                    BTag.DeleteTag(_SourceIndex, _Images, ELocalMateriayType.ComponentGoodsCard, true, null);
                }
            }
        }

        /// <summary>
        /// Per-row data for PasteCutSourceState; its Build methods mirror CopyRow but use the row's
        /// own override dictionary.
        /// </summary>
        private sealed class TagSyncRow
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public Dictionary<SqlColumn, object> keyValuePairs;
            public PasteCutSourceState Owner;

            internal Parameter[] BuildGoodsCardValues()
            {
                // Passes an empty string as the third argument, where CopyRow passes null.
                return ComponentEditors.EditorQueries.BuildEditorValues(item, _NewComponentID, "", keyValuePairs);
            }

            internal Parameter[] BuildListParams()
            {
                return BComponentList.GetParameter(_NewComponentID, EComponentType.GoodsCard, Owner.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagRowParams()
            {
                return ComponentEditors.EditorQueries.BuildTagFilter(_NewComponentID, ETagType.Add, (string)item[ComponentGoodsCardEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// Deletes one batch of IDs in _Index and adds the number of affected cards to _Count,
        /// which other batches may update at the same time.
        /// </summary>
        private sealed class ComponentSyncTask
        {
            public Progress aProgress;
            public int _Count;
            public DBIndex _Index;
            public string _Lock;

            /// <summary>
            /// 删除作品卡：待新增的直接删除，其它改为待删除
            /// </summary>
            internal void SyncComponentIds(List<long> ids)
            {
                // Any exception is logged and swallowed, so a failed batch does not reach the
                // caller.
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var tb = ComponentGoodsCardEditor;
                    var select = tb.Select(new SqlColumn[] { tb.EditorTag, tb.ComponentID, tb.LocalStatus });
                    // The filter uses the ids argument of this batch.
                    select.WhereBuilder = tb.ComponentID == ids.ToArray();
                    var reader = select.ExecuteDataReader(_Index);
                    var addIds = new List<long>();
                    var updateIds = new List<long>();
                    var tagParameters = new List<Parameters>();
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            // Progress moves by one per row read, under a lock around the
                            // read-modify-write of aProgress.Value; a cancel seen mid-loop returns
                            // before any delete, so this batch's rows stay unchanged.
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (SyncLockText)
                            {
                                int i = MyConvert.ToInt(aProgress.Value, 0);
                                i++;
                                aProgress.SetValue(i);
                            }
                        }
                        // EditorTag is read as a string and converted with 0 as fallback. Example:
                        // one Delete, two Add and three other rows add 1 here, then
                        // DeleteComponentRows's count for the two, then MarkEditorsRemovedAlt's
                        // count for the three.
                        ETagType magType = (ETagType)MyConvert.ToInt((string)item[tb.EditorTag], 0);
                        if (magType == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                        }
                        else if (magType == ETagType.Add)
                        {
                            addIds.Add((long)item[tb.ComponentID]);
                        }
                        else
                        {
                            updateIds.Add((long)item[tb.ComponentID]);
                            tagParameters.Add(ComponentEditors.EditorQueries.BuildTagFilter((long)item[tb.ComponentID], ETagType.Delete, (string)item[tb.LocalStatus]));
                        }
                    }
                    if (addIds != null && addIds.Count > 0)
                    {
                        // Cards tagged Add are removed from the card table, the component list and
                        // the tag table, with the tag delete filtered to the same IDs.
                        int tips = ComponentEditors.EditorQueries.DeleteComponentRows(_Index, addIds);
                        lock (_Lock)
                        {
                            _Count += tips;
                        }
                        BComponentList.Delete(_Index, addIds);
                        BTag.DeleteTag(_Index, addIds, ELocalMateriayType.ComponentGoodsCard, false, Tag.Id == addIds.ToArray());
                    }
                    if (updateIds != null && updateIds.Count > 0)
                    {
                        int tips = ComponentEditors.EditorQueries.MarkEditorsRemovedAlt(_Index, updateIds);
                        lock (_Lock)
                        {
                            _Count += tips;
                        }
                        // When fewer rows were marked than requested, an error is logged, but
                        // Delete tag records are still inserted for every ID in the batch.
                        if (updateIds != null && tips < updateIds.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, tagParameters);
                    }
                }
                catch (Exception ex)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(127314), ex);
                }
            }
        }

        /// <summary>
        /// Re-creates cards under new IDs within one account, then deletes the originals;
        /// _SuccessCount counts cards whose card row was inserted.
        /// </summary>
        private sealed class CopyComponentsTask
        {
            public Progress aProgress;
            public long acc;
            public int _SuccessCount;

            /// <summary>
            /// 在同一账号下复制作品卡，并删除原记录
            /// </summary>
            internal void CopyComponentsForAccount(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var db = DBKeyHelper.GetDBIndex(acc);
                    var select = ComponentGoodsCardEditor.Select(SelectColumns.ToArray());
                    // With null or empty ids, the query runs with no ID filter.
                    if (ids != null && ids.Count > 0)
                    {
                        select.WhereBuilder = ComponentGoodsCardEditor.ComponentID == ids.ToArray();
                    }
                    var _CopiedIDs = new List<long>();
                    foreach (var item in select.ExecuteDataReader(db).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        long _NewComponentID = AddMaterialID.GetAddID(acc, ELocalMateriayType.ComponentIdea);
                        // A failed insert is logged and the card is skipped, so no tag or list row
                        // is added for it and its original is kept.
                        if (ComponentEditors.EditorQueries.InsertEditorRow(db, item, _NewComponentID, null) <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184482), item[ComponentGoodsCardEditor.ComponentID]));
                            continue;
                        }
                        // From here the original counts as copied and will be deleted, even if the
                        // tag or list insert below fails; those failures are only logged.
                        Interlocked.Increment(ref _SuccessCount);
                        _CopiedIDs.Add((long)item[ComponentGoodsCardEditor.ComponentID]);
                        // The new card gets an Add tag that carries the original's LocalStatus.
                        if (BTag.InsertTag(db, _NewComponentID, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentGoodsCard, (string)item[ComponentGoodsCardEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184256), item[ComponentGoodsCardEditor.ComponentID]));
                        }
                        if (BComponentList.Insert(db, _NewComponentID, EComponentType.GoodsCard) <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184288), item[ComponentAndroidAppEditor.ComponentID]));
                        }
                    }
                    // The originals that were copied are deleted only after the loop finishes; a
                    // cancel during the loop returns before this point, which leaves the copies
                    // made so far next to their originals.
                    BComponentGoodsCard.Delete(acc, _CopiedIDs, null);
                    // Progress moves by the batch size, not by cards copied, so skipped rows still
                    // count toward completion.
                    if (aProgress != null)
                    {
                        lock (ReAddLockText)
                        {
                            int i = MyConvert.ToInt(aProgress.Value, 0);
                            i += ids.Count;
                            aProgress.SetValue(i);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184342), ex);
                }
            }
        }

        /// <summary>
        /// Applies one WordCommonEditModel edit to each card of a batch in a single account's
        /// index.
        /// </summary>
        private sealed class ApplyEditsTask
        {
            public Progress aProgress;
            public long acc;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;

            /// <summary>
            /// 批量修改作品卡素材中的图片路径
            /// </summary>
            internal void ApplyWordEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var tb = ComponentGoodsCardEditor;
                foreach (var item in ComponentEditors.EditorQueries.QueryEditors(_Index, _Columns.ToArray(), tb.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var bindItems = new ParameterArray();
                    string localStatus = (string)item[tb.LocalStatus];
                    // WordEditCommon fills bindItems through ref; a row for which it returns false
                    // gets no write and no tag change.
                    if (WordEditCommon(acc, localStatus, item, wordCommonEditModel, ref bindItems))
                    {
                        string cardUrl = ResolveParameterValue(localStatus, bindItems);
                        // With NeedBackup, the new values go to InsertMaterialParameters instead
                        // of updating the card row, and no tag is touched here.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            InsertMaterialParameters(_Index, bindItems, (long)item[tb.ComponentID], cardUrl);
                        }
                        else
                        {
                            // A card whose EditorTag is 0 gets EditorTag 2 written along with the
                            // update; any other tag is kept.
                            if ((int)item[tb.EditorTag] == 0)
                            {
                                bindItems.Add(tb.EditorTag, 2, false);
                            }
                            ComponentEditors.EditorQueries.UpdateEditors(_Index, tb.ComponentID == (string)item[tb.ComponentID], new Parameters[] { bindItems });
                            // The tag step uses the row as read, so when HasNoEditorTag is false,
                            // UpdateTag receives the old EditorTag and Repeat, for example 0 for a
                            // card just set to 2.
                            if (HasNoEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentEditors.EditorQueries.BuildTagFilter((long)item[tb.ComponentID], ETagType.Update, cardUrl));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[tb.ComponentID], ELocalMateriayType.ComponentGoodsCard, (int)item[tb.EditorTag], cardUrl, (long)item[tb.Repeat]);
                            }
                        }
                    }
                }
                // Progress moves by the batch size once the loop is done. A cancel inside the loop
                // returns before this point, and since there is no try/catch here, an exception
                // passes to the caller.
                if (aProgress != null)
                {
                    lock (WordEditLockText)
                    {
                        int i = MyConvert.ToInt(aProgress.Value, 0);
                        i += list.Count;
                        aProgress.SetValue(i);
                    }
                }
            }
        }
    }
}
