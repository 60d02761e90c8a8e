/*
 * Copies, soft-deletes and restores Android-app component records across account databases. Every
 * public method splits its ID list into chunks of AppConfig.TaskCount and works through them in
 * order, with a cancel check per chunk. Each chunk reads the matching editor rows and builds or
 * runs commands for up to three tables: the editor table, the component list and the Tag table.
 * New records get fresh IDs from AddMaterialID. An optional Progress is advanced as chunks or rows
 * finish.
 */
using ComponentData2;
using Diagnostics;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.ExControl.Tools;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
    public partial class BComponentAndroidApp
    {
        #region 导出到账户
        /// <summary>
        /// Inserts, into the target account, a copy of each selected editor row under a new ID,
        /// plus its component-list entry and an Add tag. Source rows are left untouched.
        /// </summary>
        public static void LeadToAcc(long aSourceAccount, List<long> aSourceIDs, long aTargetAccount, Progress aProgress = null)
        {
            DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
            if (aProgress != null)
            {
                aProgress.SetMaximum(aSourceIDs.Count);
                aProgress.SetMsg("导入素材中...", false);
            }
            Command _SelectCommand = ComponentAndroidAppEditor.Select();
            // When both accounts are the same, the target DBIndex is reused instead of being
            // looked up twice.
            DBIndex _SourceIndex = aSourceAccount == aTargetAccount ? _TargetIndex : DBKeyHelper.GetDBIndex(aSourceAccount);
            // List.ForEach runs the chunks one after another on this thread, so reassigning
            // WhereBuilder on the one shared select command per chunk affects only that chunk.
            ListSplitHelper<long>.SplitByCount(aSourceIDs, AppConfig.TaskCount).ForEach(delegate (List<long> ids)
            {
                if (aProgress != null)
                {
                    // Returning only leaves the delegate for this chunk; ForEach still calls it
                    // for the remaining chunks, and each of them returns here too once cancel is
                    // set.
                    if (aProgress.IsCancel)
                        return;
                }
                // Comparing the ID column with an array acts as a set-membership filter, so one
                // query reads the whole chunk.
                _SelectCommand.WhereBuilder = ComponentAndroidAppEditor.ComponentID == ids.ToArray();
                DataReader dataReader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> list = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    string apppic = (string)item[ComponentAndroidAppEditor.Apppic];
                    long appid = (long)item[ComponentAndroidAppEditor.Appid];
                    long channelid = (long)item[ComponentAndroidAppEditor.Channelid];
                    var materialLibRelations = (string)item[ComponentAndroidAppEditor.MaterialLibRelations];
                    int level = (int)item[ComponentAndroidAppEditor.ComponentLevel];
                    string bindings = (string)item[ComponentAndroidAppEditor.ComponentBindings];
                    // 换号导入
                    if (aTargetAccount != aSourceAccount)
                    {
                        // Copying across accounts rewrites the image path for the target account.
                        // It clears app, channel and material-library links, resets the level to 1
                        // and replaces the bindings, so the copy keeps nothing tied to the source
                        // account.
                        apppic = BTag.ConvertImagePath(aTargetAccount, aSourceAccount, apppic);
                        appid = 0;
                        channelid = 0;
                        materialLibRelations = null;
                        level = 1;
                        bindings = "\\\\CompAppDownLoadPath:"+ aTargetAccount + "\\\\";//换帐户后重新设置下载路径
                    }
                    Dictionary<SqlColumn, object> dicValue = new Dictionary<SqlColumn, object>();
                    dicValue.Add(ComponentAndroidAppEditor.Apppic, apppic);
                    dicValue.Add(ComponentAndroidAppEditor.Appid, appid);
                    dicValue.Add(ComponentAndroidAppEditor.Channelid, channelid);
                    dicValue.Add(ComponentAndroidAppEditor.MaterialLibRelations, materialLibRelations);
                    dicValue.Add(ComponentAndroidAppEditor.ComponentLevel, level);
                    dicValue.Add(ComponentAndroidAppEditor.ComponentBindings, bindings);
                    // The new ID is declared inside the loop, so each row's insert lambdas capture
                    // their own ID and their own item.
                    long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // Each source row yields exactly three insert commands: the editor row built
                    // from the reader with the overrides in dicValue, the component-list row with
                    // type code 105050, and an Add tag carrying the source row's LocalStatus.
                    list.Add(BCommandHelper.GetInsertCommand(ComponentAndroidAppEditor, () => ComponentQueries.BuildComponentValues(item, _NewComponentID, null, dicValue)));
                    list.Add(BCommandHelper.GetInsertCommand(ComponentList, () => BComponentList.GetParameter(_NewComponentID, 105050, aTargetAccount)));
                    list.Add(BCommandHelper.GetInsertCommand(Tag, () => ComponentQueries.BuildTagValues(_NewComponentID, ETagType.Add, (string)item[ComponentAndroidAppEditor.LocalStatus])));
                    // Since each row adds three commands, the first flush happens at 10002
                    // commands, that is 3334 rows. The count passed on is rows, not commands
                    // (10002 / 3 = 3334).
                    if (list.Count >= 10000)//10000条一批
                    {
                        BCommandHelper.ExCommand(_TargetIndex, list, aProgress, targetLabel, list.Count / 3);//一条插入3行
                        list.Clear();
                    }
                }
                // Flushes the rows left after the last full batch. If the chunk produced no
                // commands, it is called with an empty list and a count of 0.
                BCommandHelper.ExCommand(_TargetIndex, list, aProgress, targetLabel, list.Count / 3);//一条插入3行

            });
        }
        #endregion

        #region 同步到草稿箱
        /// <summary>
        /// Works like LeadToAcc, copying each row to the target with a new ID, a component-list
        /// entry and an Add tag. It also changes the source after each chunk: rows whose EditorTag
        /// is 1 are deleted, and every other row is re-marked and given a Delete tag.
        /// </summary>
        public static void CopyToDraft(long aSourceAccount, List<long> aSourceIDs, long aTargetAccount, Progress aProgress = null)
        {
            DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
            if (aProgress != null)
            {
                aProgress.SetMaximum(aSourceIDs.Count);
                aProgress.SetMsg("导入素材中...", false);
            }
            Command _SelectCommand = ComponentAndroidAppEditor.Select();
            // Unlike LeadToAcc, the source index is always looked up separately, even when the
            // accounts are equal.
            DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(aSourceAccount);
            ListSplitHelper<long>.SplitByCount(aSourceIDs, AppConfig.TaskCount).ForEach(delegate (List<long> ids)
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                        return;
                }
                List<Command> list = new List<Command>();
                _SelectCommand.WhereBuilder = ComponentAndroidAppEditor.ComponentID == ids.ToArray();
                DataReader ch = _SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Parameters> list1 = new List<Parameters>();
                List<long> list2 = new List<long>();
                List<long> list3 = new List<long>();
                foreach (DataReaderItem item in ch.Read())
                {
                    // The new ID is taken for every row before the EditorTag branch, so both kinds
                    // of source row get a copy in the target.
                    long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // The branch only decides what happens to the source row after the copy. IDs
                    // in list3 are deleted outright, while IDs in list2 are re-marked and get
                    // Delete tag parameters collected in list1.
                    if ((int)item[ComponentAndroidAppEditor.EditorTag] == 1)
                    {
                        list3.Add((long)item[ComponentAndroidAppEditor.ComponentID]);
                    }
                    else
                    {
                        list2.Add((long)item[ComponentAndroidAppEditor.ComponentID]);
                        list1.Add((Parameters)ComponentQueries.BuildTagValues((long)item[ComponentAndroidAppEditor.ComponentID], ETagType.Delete, (string)item[ComponentAndroidAppEditor.LocalStatus]));
                    }
                    {
                        string apppic = (string)item[ComponentAndroidAppEditor.Apppic];
                        long appid = (long)item[ComponentAndroidAppEditor.Appid];
                        long channelid = (long)item[ComponentAndroidAppEditor.Channelid];
                        var materialLibRelations = (string)item[ComponentAndroidAppEditor.MaterialLibRelations];
                        int level = (int)item[ComponentAndroidAppEditor.ComponentLevel];
                        string bindings = (string)item[ComponentAndroidAppEditor.ComponentBindings];
                        // 换号导入
                        if (aTargetAccount != aSourceAccount)
                        {
                            apppic = BTag.ConvertImagePath(aTargetAccount, aSourceAccount, apppic);
                            appid = 0;
                            channelid = 0;
                            materialLibRelations = null;
                            level = 1;
                            bindings = "\\\\CompAppDownLoadPath:" + aTargetAccount + "\\\\";//换帐户后重新设置下载路径
                        }
                        Dictionary<SqlColumn, object> dicValue = new Dictionary<SqlColumn, object>();
                        dicValue.Add(ComponentAndroidAppEditor.Apppic, apppic);
                        dicValue.Add(ComponentAndroidAppEditor.Appid, appid);
                        dicValue.Add(ComponentAndroidAppEditor.Channelid, channelid);
                        dicValue.Add(ComponentAndroidAppEditor.MaterialLibRelations, materialLibRelations);
                        dicValue.Add(ComponentAndroidAppEditor.ComponentLevel, level);
                        dicValue.Add(ComponentAndroidAppEditor.ComponentBindings, bindings);
                        // An empty string is passed here where LeadToAcc passes null. The override
                        // values are otherwise built exactly as in LeadToAcc.
                        list.Add(BCommandHelper.GetInsertCommand(ComponentAndroidAppEditor, () => ComponentQueries.BuildComponentValues(item, _NewComponentID, "", dicValue)));
                        list.Add(BCommandHelper.GetInsertCommand(ComponentList, () => BComponentList.GetParameter(_NewComponentID, 105050, aTargetAccount)));
                        list.Add(BCommandHelper.GetInsertCommand(Tag, () => ComponentQueries.BuildTagValues(_NewComponentID, ETagType.Add, (string)item[ComponentAndroidAppEditor.LocalStatus])));
                        if (list.Count >= 10000)
                        {
                            BCommandHelper.ExCommand(_TargetIndex, list, aProgress, materialLabel, list.Count / 3);
                            list.Clear();
                        }
                    }
                }
                // All inserts for the chunk are executed before any source row is changed, so each
                // source row is only marked or removed after its copy was sent.
                BCommandHelper.ExCommand(_TargetIndex, list, aProgress, materialLabel, list.Count / 3);
                // For the source rows that are kept, the EditorTag is set for the IDs and the
                // Delete tags built in the row loop are inserted.
                if (list2.Count > 0)
                {
                    ComponentQueries.SetEditorTagForIdList(_SourceIndex, list2);
                    BTag.InsertTag(_SourceIndex, list1);
                }
                // Source rows with EditorTag 1 lose both their editor record and their tags. The
                // final flag passed to DeleteTag is true here, whereas NDelete passes false.
                if (list3.Count > 0)
                {
                    ComponentQueries.DeleteComponentsByIds(_SourceIndex, list3);
                    BTag.DeleteTag(_SourceIndex, list3, ELocalMateriayType.ComponentAndroidApp, true, null);
                }
            });
        }
        #endregion

        #region 删除
        /// <summary>
        /// Returns how many rows were removed or marked deleted. Rows already tagged Delete count
        /// without any change, Add-tagged rows are deleted physically, and all other rows are
        /// re-marked with a Delete tag. Example: a chunk with 2 Delete, 3 Add and 4 other rows adds
        /// 2, plus the number actually deleted (at most 3), plus the number actually updated (at
        /// most 4).
        /// </summary>
        public static int NDelete(long acc, List<long> list, Progress aProgress = null)
        {
            int _Count = 0;
            DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
            // A new GUID string gives a lock object that only this call's delegates share. It
            // guards the additions of the deleted and updated counts to _Count.
            string _Lock = Guid.NewGuid().ToString();
            ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount).ForEach(delegate (List<long> ids)
            {
                try
                {
                    // Each chunk's body sits in its own try, so an exception is logged and the
                    // following chunks still run. The count from earlier chunks is kept.
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    Command cmd = ComponentAndroidAppEditor.Select(new SqlColumn[] { ComponentAndroidAppEditor.EditorTag, ComponentAndroidAppEditor.ComponentID, ComponentAndroidAppEditor.LocalStatus });
                    cmd.WhereBuilder = ComponentAndroidAppEditor.ComponentID == ids.ToArray();
                    DataReader dr = cmd.ExecuteDataReader(_Index);
                    List<long> adds = new List<long>();
                    List<long> updates = new List<long>();
                    List<Parameters> tags = new List<Parameters>();
                    foreach (DataReaderItem item in dr.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                                return;
                            // Progress moves by one per row read. The current value is read,
                            // incremented on a local copy and written back while holding
                            // localStatusJson.
                            lock (localStatusJson)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }
                        // A missing or non-numeric EditorTag converts to 0 and is then handled by
                        // whichever branch 0 falls into.
                        ETagType tagType = (ETagType)MyConvert.ToInt(item[ComponentAndroidAppEditor.EditorTag], 0);
                        if (tagType == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tagType == ETagType.Add)
                        {
                            // Rows still tagged Add are only collected here. A cancel later in
                            // this chunk returns before these IDs are deleted, even though
                            // progress has already counted them.
                            adds.Add((long)item[ComponentAndroidAppEditor.ComponentID]);
                        }
                        else
                        {
                            // The Delete tag keeps the row's current LocalStatus, built the same
                            // way CopyToDraft does for kept source rows.
                            updates.Add((long)item[ComponentAndroidAppEditor.ComponentID]);
                            tags.Add((Parameters)ComponentQueries.BuildTagValues((long)item[ComponentAndroidAppEditor.ComponentID], ETagType.Delete, (string)item[ComponentAndroidAppEditor.LocalStatus]));
                        }
                    }
                    // Physically deleting Add rows also removes their component-list entries and
                    // their tags, selected by Tag.Id among the same IDs.
                    if (adds != null && adds.Count > 0)
                    {
                        int deleted = ComponentQueries.DeleteComponentsByIds(_Index, adds);
                        lock (_Lock)
                        {
                            _Count += deleted;
                        }
                        BComponentList.Delete(_Index, adds);
                        BTag.DeleteTag(_Index, adds, ELocalMateriayType.ComponentAndroidApp, false, Tag.Id == adds.ToArray());
                    }
                    if (updates != null && updates.Count > 0)
                    {
                        int updated = ComponentQueries.SetEditorTagForIdList(_Index, updates);
                        lock (_Lock)
                        {
                            _Count += updated;
                        }
                        // When fewer rows were updated than requested, an error is logged, but the
                        // Delete tags for the whole group are still inserted.
                        if (updates != null && updated < updates.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, tags);
                    }
                }
                catch (Exception ex)
                {
                    // The error covers the whole chunk. Rows of that chunk that were not processed
                    // before the exception are not counted.
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126288), ex);
                }
            });
            return _Count;
        }
        #endregion

        #region 回收站_恢复删除
        /// <summary>
        /// 回收站恢复删除
        /// </summary>
        public static void NCancelDel(long acc, List<long> aids, Progress aProgress = null)
        {
            // This count is incremented for each row whose insert succeeds. It is never
            // returned.
            int _SuccessCount = 0;
            // Restores components from the recycle bin. Each row is reinserted under a new ID with
            // an Add tag and a component-list entry, then the chunk's original records are passed
            // to Delete.
            ListSplitHelper<long>.SplitByCount(aids, AppConfig.TaskCount).ForEach(delegate (List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    // The DBIndex is looked up again for every chunk, although acc does not
                    // change.
                    DBIndex index = DBKeyHelper.GetDBIndex(acc);
                    Command aCommand = ComponentAndroidAppEditor.Select(PasteSelectColumns.ToArray());
                    // IDs whose reinsert failed are collected so that the later Delete call gets
                    // the chunk's IDs minus these. An original whose copy could not be written is
                    // therefore kept.
                    List<long> failedIds = new List<long>();
                    // If a chunk were null or empty, no filter would be set and the select would
                    // run over the whole table.
                    if (ids != null && ids.Count > 0)
                    {
                        aCommand.WhereBuilder = ComponentAndroidAppEditor.ComponentID == ids.ToArray();
                    }
                    foreach (DataReaderItem item in aCommand.ExecuteDataReader(index).Read())
                    {
                        // Returning here also skips the Delete call for this chunk, so rows
                        // already copied in it keep their originals and progress is not advanced
                        // for it.
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        // Each row is reinserted under a new ID rather than its old ComponentID.
                        long addid = AddMaterialID.GetAddID(acc, ELocalMateriayType.ComponentIdea);
                        //更新组件正常记录
                        if (ComponentQueries.InsertComponentFromReader(index, item, addid, null) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format("组件-添加记录失败(ComponentID:{0})", item[ComponentAndroidAppEditor.ComponentID]));
                            failedIds.Add((long)item[ComponentAndroidAppEditor.ComponentID]);
                            continue;
                        }
                        // Only the reinsert decides success. A later failure to insert the Add tag
                        // or the 105050 component-list entry is logged, but the row still counts
                        // and its original is still deleted.
                        Interlocked.Increment(ref _SuccessCount);
                        //更新标签
                        if (BTag.InsertTag(index, addid, 0, 0, ETagType.Add, ELocalMateriayType.ComponentAndroidApp, (string)item[ComponentAndroidAppEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format("组件-删除回收站记录的标签失败(ComponentID:{0})", item[ComponentAndroidAppEditor.ComponentID]));
                        }
                        //更新素材列表
                        if (BComponentList.Insert(index, addid, 105050) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format("组件-更新素材列表失败(ComponentID:{0})", item[ComponentAndroidAppEditor.ComponentID]));
                        }
                    }
                    //删除组件记录
                    Delete(acc, failedIds.Count == 0 ? ids : ids.Except(failedIds).ToList(), null);
                    if (aProgress != null)
                    {
                        // Progress advances by the whole chunk size, including failed rows, while
                        // holding editorTag.
                        lock (editorTag)
                        {
                            int aTempCount = MyConvert.ToInt(aProgress.Value, 0);
                            aTempCount += ids.Count;
                            aProgress.SetValue(aTempCount);
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184342), ex);
                }
            });
        }
        #endregion
    }
}
