/*
 * Nested worker classes of BSEMSeniorHotspot that run batch operations on senior hotspot editor
 * rows, each keyed by a list of IdeaId values. A caller fills a worker's public fields and then
 * calls its method, possibly several times with different id lists. Each method checks for
 * cancellation, selects the rows for its ids, and turns each row into database commands in a
 * shared list. The list is flushed through BCommandHelper.ExCommand whenever it grows past
 * AppConfig.LargeTaskCount, and once more at the end. Counters and the ConcurrentBag of plan ids
 * live on the worker instance, so all calls on one instance add to the same totals.
 */
namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorHotspot
    {
        /// <summary>
        /// Holds one shared instance, so IsLocalStatusColumn can be passed as a Func&lt;Parameter,
        /// bool&gt; without building a new object.
        /// </summary>
        [System.Serializable]
        private sealed class FilterCache
        {
            /// <summary>
            /// Built once in the static constructor and never replaced afterwards.
            /// </summary>
            public static readonly BSEMSeniorHotspot.FilterCache Instance;

            /// <summary>
            /// Static delegate slot with the same signature as IsLocalStatusColumn, shared by every
            /// caller of this class.
            /// </summary>
            public static System.Func<Prilarix.Data.V3.Parameter, bool> Filter;

            static FilterCache()
            {
                Instance = new BSEMSeniorHotspot.FilterCache();
            }

            /// <summary>
            /// True only when the parameter's column name equals the LocalStatus column name under
            /// string.Equals, an ordinal, case-sensitive comparison. A null parameter, column or
            /// name throws NullReferenceException.
            /// </summary>
            internal bool IsLocalStatusColumn(Prilarix.Data.V3.Parameter a)
            {
                return a.Column.Name.Equals(Data.V3.HuiChuan.SEMSeniorHotspotEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Predicate holder: AccountId is set first, and Matches can then be passed wherever an
        /// AccItem filter is expected.
        /// </summary>
        private sealed class AccountFilter
        {
            public long AccountId;

            /// <summary>
            /// Compares the item's Aid with AccountId by exact value; an unset AccountId is 0 and
            /// matches only items whose Aid is 0.
            /// </summary>
            internal bool Matches(QuaveNor.Ellanix.Account.AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        #region 删除

        /// <summary>
        /// Shared state for deleting hotspot rows in batches; _Count accumulates across every
        /// DeleteIdeas call on the same instance.
        /// </summary>
        private sealed class DeleteContext
        {
            /// <summary>
            /// Optional; when null, no cancellation is checked, and the progress helper receives
            /// null.
            /// </summary>
            public Prilarix.Common.Progress aProgress;

            /// <summary>
            /// Changed with Interlocked.Increment for rows already marked deleted, and with +=
            /// under a lock for bulk results, so it can be read once all calls have finished.
            /// </summary>
            public int _Count;

            public System.Collections.Generic.List<Prilarix.Data.V3.SqlColumn> _NeedColumn;

            public Prilarix.Data.V3.DBIndex _Index;

            /// <summary>
            /// Sorts the selected rows by their editor tag. Example: ids 1, 2 and 3 with tags
            /// Delete, Add and 0. Row 1 only raises _Count. Row 2 is removed outright, together
            /// with its idea-list entry and tags. Row 3 goes through ResetEditorTagForIds, and its
            /// tag parameters, built for ETagType.Delete, are inserted again. Every exception is
            /// logged and swallowed, so writes made before a failure stay, and the caller sees no
            /// error.
            /// </summary>
            internal void DeleteIdeas(System.Collections.Generic.List<long> ids)
            {
                try
                {
                    // Returning here leaves _Count unchanged and runs no query.
                    if (aProgress is not null && aProgress.IsCancel) { return; }
                    var cb = HotspotSync.HotspotDataAccess.BuildSelectWithIdeas(_NeedColumn);
                    // The whole id list becomes one IdeaId filter; ids must not be null, because
                    // ToArray is called on it.
                    cb.WhereBuilder = (Prilarix.Data.V3.WhereBuilder)(Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId == ids.ToArray());
                    var insertIds = new System.Collections.Generic.List<long>();
                    var deleteIds = new System.Collections.Generic.List<long>();
                    var deleteTaglist = new System.Collections.Generic.List<Prilarix.Data.V3.Parameters>();
                    foreach (var dr in cb.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress is not null && aProgress.IsCancel) { return; }
                        // One progress step per row read, including rows skipped below, so
                        // progress tracks rows read and not rows changed.
                        Prilarix.HuiChuan.Common.BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorHotspot.DefaultText);
                        // EditorTag is read as a string and converted to an int before the cast;
                        // the second argument 0 is passed to MyConvert.ToInt.
                        var tag = (Prilarix.HuiChuan.ETagType)Prilarix.Common.MyConvert.ToInt((string)dr[Data.V3.HuiChuan.SEMSeniorHotspotEditor.EditorTag], 0);
                        if(tag == ETagType.Delete)
                        {
                            //已删除，无需再添加
                            System.Threading.Interlocked.Increment(ref _Count);
                            // Already marked deleted, so the row needs no write but still counts
                            // toward _Count.
                            continue;
                        }
                        if(tag == ETagType.Add)
                        {
                            // Rows tagged Add are collected for a hard delete, because they carry
                            // no earlier delete mark to restore.
                            insertIds.Add((long)dr[Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId]);
                            continue;
                        }
                        deleteIds.Add((long)dr[Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId]);
                        // The tag parameters are built from the current reader row while it is
                        // still positioned there, with ETagType.Delete as the tag to write back
                        // later.
                        deleteTaglist.Add((Prilarix.Data.V3.Parameters)HotspotSync.HotspotDataAccess.BuildTagFilter(dr, ETagType.Delete));
                    }
                    // Checked after reading, before any write, so a cancel at this point leaves
                    // the database untouched.
                    if (aProgress is not null && aProgress.IsCancel) { return; }
                    // Order: hotspot rows are removed first, and then the idea-list entries and
                    // the tags of the same ids.
                    if(insertIds is not null && insertIds.Count > 0)
                    {
                        var rcount = HotspotSync.HotspotDataAccess.DeleteByIds(_Index, insertIds);
                        // += is not atomic, so it runs under a lock on the shared DefaultText
                        // object.
                        lock (BSEMSeniorHotspot.DefaultText) { _Count += rcount; }
                        //删除想法库与标签
                        BSEMIdeaList.Delete(_Index, insertIds);
                        //删除添加的想法关联的标签
                        BTag.DeleteTag(_Index, insertIds, Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorHotspot, true, null);
                    }
                    // A cancel here returns after the Add rows are already gone but before the
                    // Delete marks are applied, so the batch is left half done.
                    if (aProgress is not null && aProgress.IsCancel) { return; }
                    if (deleteIds is not null && deleteIds.Count > 0)
                    {
                        // The returned row count is added to _Count. When it is below the number
                        // of ids, for example 3 of 5, error 120124 is logged, yet the tags are
                        // still inserted again for all 5.
                        var rcount = HotspotSync.HotspotDataAccess.ResetEditorTagForIds(_Index, deleteIds);
                        lock (BSEMSeniorHotspot.DefaultText) { _Count += rcount; }
                        if (deleteIds != null && rcount < deleteIds.Count)
                        {
                            // 本地删除的行数不等于应删除的数量

                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        //重新插入标签
                        Prilarix.HuiChuan.Bll.BTag.InsertTag(_Index, deleteTaglist);
                    }
                }
                catch (System.Exception ex)
                {
                    // Message 136982 is logged along with the exception; nothing is rethrown.
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(136982), ex);
                }
            }
        }

        #endregion

        /// <summary>
        /// Copies hotspot rows into new ideas with freshly issued ids, then deletes the source
        /// hotspot rows for the same ids.
        /// </summary>
        private sealed class CopyIdeasWorker
        {
            public Prilarix.Common.Progress aProgress;

            public long AccountId;

            /// <summary>
            /// Raised with Interlocked for each row queued, before its commands run, so it counts
            /// rows queued and not confirmed inserts.
            /// </summary>
            public int _SuccessCount;

            public System.Collections.Generic.List<Prilarix.Data.V3.SqlColumn> _NeedColumns;

            public Prilarix.Data.V3.DBIndex _Index;

            /// <summary>
            /// When ids is null or empty, no IdeaId filter is set, so every row the base select
            /// returns is copied, and the same null or empty list is then passed to
            /// DeleteSEMSeniorHotspot.
            /// </summary>
            internal void CopyIdeas(System.Collections.Generic.List<long> ids)
            {
                if (aProgress is not null && aProgress.IsCancel)
                {
                    return;
                }

                var cb = HotspotSync.HotspotDataAccess.BuildSelectWithIdeas(_NeedColumns);
                // A non-empty list limits the select to those ids.
                if (ids != null && ids.Count > 0)
                {
                    cb.WhereBuilder = (Prilarix.Data.V3.WhereBuilder)(Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId == ids.ToArray());
                }
                var sr = cb.ExecuteDataReader(_Index);
                var cbList = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
                foreach (var item in sr.Read())
                {
                    if (aProgress is not null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // A new idea id is issued per row for this account and for material type Idea;
                    // SetUUID below runs once after every batch is written.
                    var newId = Prilarix.HuiChuan.Common.AddMaterialID.GetAddID(AccountId, Prilarix.HuiChuan.Model.ELocalMateriayType.Idea);
                    string title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.Title];
                    // Appends this row's commands to cbList, with the delegates that build the
                    // idea insert and the tag insert.
                    Prilarix.HuiChuan.Common.BCommandHelper.IdeaDeleteAdd(cbList, newId,
                        item,
                        HotspotSync.HotspotDataAccess.CreateInsertForIdea,
                        HotspotSync.HotspotDataAccess.InsertTagForIdea,
                        title);

                    System.Threading.Interlocked.Increment(ref _SuccessCount);
                    // Flushes once the list passes LargeTaskCount. The last argument is
                    // cbList.Count / 3 with integer division, so 301 queued commands pass 100.
                    if (cbList.Count > AppConfig.LargeTaskCount)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, cbList, aProgress, BSEMSeniorHotspot.DefaultText, cbList.Count / 3);
                        cbList.Clear();
                    }
                }
                // Final flush of the rows left over; it is also called when the list is empty.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, cbList, aProgress, BSEMSeniorHotspot.DefaultText, cbList.Count / 3);
                //将想法批量添加的AddId进行反写
                Prilarix.HuiChuan.Common.AddMaterialID.SetUUID(AccountId);
                // A cancel here keeps the copies already written and also the original hotspot
                // rows.
                if (aProgress is not null && aProgress.IsCancel)
                {
                    return;
                }
                // Source rows are deleted only after every copy batch and SetUUID have run.
                BSEMSeniorHotspot.DeleteSEMSeniorHotspot(AccountId, ids, null);
            }
        }

        #region 批量修改

        /// <summary>
        /// Sets one column to one value on many hotspot rows, skipping rows whose value is already
        /// equal, and rebuilding each row's local status from a validation result.
        /// </summary>
        private sealed class ColumnEditWorker
        {
            public Prilarix.Common.Progress aProgress;

            public Prilarix.Data.V3.Column aColumn;

            public object aValue;

            public Prilarix.Data.V3.DBIndex _Index;

            /// <summary>
            /// Validation result that is merged into each row's local status JSON for the edited
            /// column.
            /// </summary>
            public Prilarix.HuiChuan.Common.ValidResult _Valid;

            /// <summary>
            /// Raised by half the command count of each flush, not per row.
            /// </summary>
            public int _SuccessCount;

            /// <summary>
            /// Selects aColumn for the ids, queues one update per changed row, and flushes in
            /// batches like the other workers.
            /// </summary>
            internal void EditColumnValues(System.Collections.Generic.List<long> ids)
            {
                if (aProgress is not null && aProgress.IsCancel)
                {
                    return;
                }

                var sr = BSEMSeniorHotspot.BuildIdeaSelectCommand(aColumn, ids).ExecuteDataReader(_Index);
                var cbList = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
                foreach (var item in sr.Read())
                {
                    if (aProgress is not null && aProgress.IsCancel)
                    {
                        return;
                    }
                    //检查修改的值与原值是否相同
                    var oldidvalue = item[aColumn];
                    // Skipped only when both the old and the new value are non-null and CheckValue
                    // finds them equal; a null on either side always produces an update. A skipped
                    // row still reports one progress step.
                    if (oldidvalue.Value is not null && aValue is not null && Prilarix.HuiChuan.Bll.BTag.CheckValue(aColumn, oldidvalue, aValue))
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ReportProgress(aProgress, 1, Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.CommandTag);
                        continue;
                    }
                    // LocalStatus holds a JSON list of LocalStatusModel entries, which is
                    // deserialized so that the validation result can be merged into it.
                    var localstaus = Prilarix.Common.MyJson.Deserialize<System.Collections.Generic.List<Prilarix.HuiChuan.Common.LocalStatusModel>>((string)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.LocalStatus]);

                    // The new status JSON is built from _Valid, the current entries and the edited
                    // column's name.
                    var alertstaus = Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.BuildValidationStatusJson(_Valid, localstaus, aColumn.Name);
                    var cb = Data.V3.HuiChuan.SEMSeniorHotspotEditor.Update();
                    // One parameter set carries the new value, the row's current editor tag and
                    // the new status.
                    cb.Parameters = new[] { Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.BuildHotspotParameters(aColumn, aValue, (int)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.EditorTag], alertstaus, null) };
                    cb.WhereBuilder = (Prilarix.Data.V3.WhereBuilder)(Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId == (string)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
                    // A tag of 0 marks an unedited row and is raised to Update. Add or Delete tags
                    // are kept, so a locally added row stays an add.
                    var tag = (int)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.EditorTag];
                    if (tag == 0)
                    {
                        tag = (int)ETagType.Update;
                    }
                    var id = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId];
                    Prilarix.HuiChuan.Common.BCommandHelper.IdeaEdit(cbList, cb, id, item, (ETagType)tag, alertstaus, HotspotSync.HotspotDataAccess.InsertTagForIdea);
                    if (cbList.Count > AppConfig.LargeTaskCount)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, cbList, aProgress, BSEMSeniorHotspot.CommandTag, cbList.Count / 2);
                        // Assumes two commands per row. A flush of 7 commands adds 3, because of
                        // integer division.
                        _SuccessCount += (cbList.Count / 2);
                        cbList.Clear();
                    }
                }
                // Final flush, followed by the same half-count addition for the rows left over.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, cbList, aProgress, BSEMSeniorHotspot.CommandTag, cbList.Count / 2);
                _SuccessCount += (cbList.Count / 2);
            }
        }
        #endregion

        #region 添加关键词

        /// <summary>
        /// Applies a keyword add edit to each selected row and records the plan id of every row
        /// that changed.
        /// </summary>
        private sealed class WordCommonEditContext
        {
            public Prilarix.Common.Progress aProgress;

            public long AccountId;

            public Prilarix.Data.V3.DBIndex _Index;

            public Prilarix.ExControl.WordCommonEditModel wordCommonEditModel;

            /// <summary>
            /// Collects plan ids from concurrent calls; ConcurrentBag keeps duplicates, so one plan
            /// can appear once per changed row.
            /// </summary>
            public System.Collections.Concurrent.ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Per row: the edit is applied to a fresh parameter array, and when it reports a
            /// change, either backup insert commands or update commands are queued. Batches are
            /// flushed past LargeTaskCount.
            /// </summary>
            internal void ApplyWordCommonEdits(System.Collections.Generic.List<long> list)
            {
                if (aProgress is not null && aProgress.IsCancel)
                {
                    return;
                }

                var cl = new System.Collections.Generic.List<Prilarix.Data.V3.SqlColumn>();
                // The base hotspot columns plus the extra columns, so that plan id, group id,
                // title, local status and editor tag can all be read from each row.
                cl.AddRange(Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.HotspotColumns);
                cl.AddRange(Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.ExtraColumns);
                var sr = HotspotSync.HotspotDataAccess.SelectHotspots(_Index, cl.ToArray(), (Prilarix.Data.V3.WhereBuilder)(Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId == list.ToArray()));
                var cbList = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
                foreach (var item in sr.Read())
                {
                    if (aProgress is not null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // A new array for each row, filled by ApplyWordEdit through ref.
                    var pa = new Prilarix.Data.V3.ParameterArray();

                    var localstaus = (string)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.LocalStatus];
                    // False means this row has nothing to change: no plan id is recorded, and no
                    // command is queued.
                    if (!Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.ApplyWordEdit(AccountId, localstaus, item, wordCommonEditModel, ref pa))
                    {
                        continue;
                    }
                    var planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                    var groupId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                    _ParentIds.Add(planId);
                    //拼接新本地状态
                    var alertstaus = Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.GetColumnParamValue((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.Title], pa, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
                    // An empty remark is passed to the backup path.
                    string remark = "";
                    // Derived from the row's current local status and the new parameters, and
                    // handed to whichever path below runs.
                    string oldpaStr = Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.GetParamValue(localstaus, pa);
                    // With NeedBackup, the change goes through BuildInsertCommands with the
                    // account id; otherwise it goes through IdeaWordEdit with the update-where and
                    // tag-insert delegates.
                    if (wordCommonEditModel.NeedBackup)
                    {
                        Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.BuildInsertCommands(AccountId, cbList, pa, item, alertstaus, remark, oldpaStr);
                    }
                    else
                    {
                        var tag = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.EditorTag];
                        // Unlike ColumnEditWorker, the Update tag is also written into pa, so the
                        // queued update itself stores the new tag.
                        if ((int)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.EditorTag] == 0)
                        {
                            pa.Add(Data.V3.HuiChuan.SEMSeniorHotspotEditor.EditorTag, (int?)(int)ETagType.Update, false);
                            tag = ETagType.Update;
                        }
                        string title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.Title];
                        Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(cbList,
                             (long)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId],
                            item,
                            pa,
                            tag,
                            oldpaStr,
                            HotspotSync.HotspotDataAccess.CreateUpdateWhereIdea,
                            HotspotSync.HotspotDataAccess.InsertTagForIdea, title);
                    }
                    // Same flush rule and cbList.Count / 3 argument as the copy worker.
                    if (cbList.Count > AppConfig.LargeTaskCount)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, cbList, aProgress, BSEMSeniorHotspot.CommandTag, cbList.Count / 3);
                        cbList.Clear();
                    }
                }
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, cbList, aProgress, BSEMSeniorHotspot.CommandTag, cbList.Count / 3);
            }
        }

        #endregion
        #region 删除关键词

        /// <summary>
        /// Same flow as WordCommonEditContext, but the change comes from ApplyWordDelete, which
        /// takes no account id.
        /// </summary>
        private sealed class WordDeleteEditContext
        {
            public Prilarix.Common.Progress aProgress;

            public long AccountId;

            public Prilarix.Data.V3.DBIndex _Index;

            public Prilarix.ExControl.WordDeleteEditModel wordDeleteEditModel;

            public System.Collections.Concurrent.ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Selects the rows for the list, applies the delete model to each, and queues the
            /// backup or update commands for the rows that changed.
            /// </summary>
            internal void ApplyWordDeletes(System.Collections.Generic.List<long> list)
            {
                if (aProgress is not null && aProgress.IsCancel)
                {
                    return;
                }

                var cl = new System.Collections.Generic.List<Prilarix.Data.V3.SqlColumn>();
                cl.AddRange(Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.HotspotColumns);
                cl.AddRange(Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.ExtraColumns);

                var sr = HotspotSync.HotspotDataAccess.SelectHotspots(_Index, cl.ToArray(), (Prilarix.Data.V3.WhereBuilder)(Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId == list.ToArray()));
                var cbList = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
                foreach (var item in sr.Read())
                {
                    if (aProgress is not null && aProgress.IsCancel)
                    {
                        return;
                    }

                    var pa = new Prilarix.Data.V3.ParameterArray();
                    var localstaus = (string)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.LocalStatus];
                    // Rows for which ApplyWordDelete returns false get no commands and add no plan
                    // id.
                    if (!Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.ApplyWordDelete(localstaus, item, wordDeleteEditModel, ref pa))
                    {
                        continue;
                    }
                    var planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                    var groupId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                    _ParentIds.Add(planId);
                    //拼接新本地状态
                    var alertstaus = Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.GetColumnParamValue((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.Title], pa, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
                    string remark = "";
                    string oldpaStr = Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.GetParamValue(localstaus, pa);
                    // NeedBackup picks between the backup inserts and the tagged update, as in the
                    // add path.
                    if (wordDeleteEditModel.NeedBackup)
                    {
                        Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.BuildInsertCommands(AccountId, cbList, pa, item, alertstaus, remark, oldpaStr);
                    }
                    else
                    {
                        var tag = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.EditorTag];
                        // An untagged row gets EditorTag Update in pa before IdeaWordEdit runs.
                        if ((int)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.EditorTag] == 0)
                        {
                            pa.Add(Data.V3.HuiChuan.SEMSeniorHotspotEditor.EditorTag, (int?)(int)ETagType.Update, false);
                            tag = ETagType.Update;
                        }
                        string title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.Title];
                        Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(cbList,
                             (long)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId],
                            item,
                            pa,
                            tag,
                            oldpaStr,
                            HotspotSync.HotspotDataAccess.CreateUpdateWhereIdea,
                            HotspotSync.HotspotDataAccess.InsertTagForIdea, title);
                    }
                    if (cbList.Count > AppConfig.LargeTaskCount)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, cbList, aProgress, BSEMSeniorHotspot.CommandTag, cbList.Count / 3);
                        cbList.Clear();
                    }
                }
                // Flushes whatever remains after the last row.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, cbList, aProgress, BSEMSeniorHotspot.CommandTag, cbList.Count / 3);
            }
        }

        #endregion

        #region 替换关键词

        /// <summary>
        /// Same flow as the other word edits, driven by a replace model and a shared Regex.
        /// </summary>
        private sealed class WordReplaceEditContext
        {
            public Prilarix.Common.Progress aProgress;

            public long AccountId;

            public Prilarix.Data.V3.DBIndex _Index;

            public Prilarix.ExControl.WordReplaceEditModel wordReplaceEditModel;

            /// <summary>
            /// A single Regex passed to every ApplyWordReplace call; Regex instances may be used
            /// from several threads for matching.
            /// </summary>
            public System.Text.RegularExpressions.Regex _Regex;

            public System.Collections.Concurrent.ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Applies the replace to each selected row, records the plan ids and queues commands
            /// in batches.
            /// </summary>
            internal void ApplyWordReplaces(System.Collections.Generic.List<long> list)
            {
                if (aProgress is not null && aProgress.IsCancel)
                {
                    return;
                }

                var cl = new System.Collections.Generic.List<Prilarix.Data.V3.SqlColumn>();
                cl.AddRange(Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.HotspotColumns);
                cl.AddRange(Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.ExtraColumns);
                var sr = HotspotSync.HotspotDataAccess.SelectHotspots(_Index, cl.ToArray(), (Prilarix.Data.V3.WhereBuilder)(Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId == list.ToArray()));
                var cbList = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
                foreach (var item in sr.Read())
                {
                    if (aProgress is not null && aProgress.IsCancel)
                    {
                        return;
                    }

                    var pa = new Prilarix.Data.V3.ParameterArray();
                    var ch = (string)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.LocalStatus];
                    // False means the replace changed nothing in this row, so it is skipped.
                    if (!Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.ApplyWordReplace(AccountId, ch, item, wordReplaceEditModel, _Regex, ref pa))
                    {
                        continue;
                    }

                    var planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                    var groupId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                    _ParentIds.Add(planId);
                    //拼接新本地状态
                    var alertstaus = Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.GetColumnParamValue((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.Title], pa, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
                    string remark = "";
                    // Uses the same LocalStatus text that was read into ch above.
                    string oldpaStr = Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.GetParamValue((string)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.LocalStatus], pa);
                    if (wordReplaceEditModel.NeedBackup)
                    {
                        Prilarix.HuiChuan.Bll.BSEMSeniorHotspot.BuildInsertCommands(AccountId, cbList, pa, item, alertstaus, remark, oldpaStr);
                    }
                    else
                    {
                        var tag = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.EditorTag];
                        // An EditorTag of 0 is raised to Update, both in pa and in the tag handed
                        // to IdeaWordEdit.
                        if ((int)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.EditorTag] == 0)
                        {
                            pa.Add(Data.V3.HuiChuan.SEMSeniorHotspotEditor.EditorTag, (int?)(int)ETagType.Update, false);
                            tag = ETagType.Update;
                        }
                        string title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.Title];
                        Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(cbList,
                             (long)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId],
                            item,
                            pa,
                            tag,
                            oldpaStr,
                            HotspotSync.HotspotDataAccess.CreateUpdateWhereIdea,
                            HotspotSync.HotspotDataAccess.InsertTagForIdea,
                            title);
                    }
                    if (cbList.Count > AppConfig.LargeTaskCount)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, cbList, aProgress, BSEMSeniorHotspot.CommandTag, cbList.Count / 3);
                        cbList.Clear();
                    }
                }
                // Final flush, using the same cbList.Count / 3 argument.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, cbList, aProgress, BSEMSeniorHotspot.CommandTag, cbList.Count / 3);
            }
        }

        #endregion

        #region 插入关键词

        private sealed partial class WordInsertBatch
        {
            /// <summary>
            /// Fields for the keyword insert batch, with the same roles as in the other word-edit
            /// contexts: progress and cancellation, account id, target database, edit model, and
            /// the plan ids collected.
            /// </summary>
            public Prilarix.Common.Progress aProgress;

            public long AccountId;

            public Prilarix.Data.V3.DBIndex _Index;

            public Prilarix.ExControl.WordInsertEditModel wordInsertEditModel;

            /// <summary>
            /// Plan ids of changed rows gather here from concurrent calls, and duplicates are kept.
            /// </summary>
            public System.Collections.Concurrent.ConcurrentBag<long> _ParentIds;
        }
        #endregion
    }
}
