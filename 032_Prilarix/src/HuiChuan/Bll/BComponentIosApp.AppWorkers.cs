/*
 * Reverts or rewrites iOS app components in the editor table, one batch of component ids at a
 * time, for the BComponentIosApp workflow. Each worker reads the rows it needs through _Index,
 * compares them with target values and then updates, deletes or restores those rows, keeping a tag
 * record in step. Every worker returns at once when the shared Progress is cancelled, checks again
 * on each row, and adds finished rows to its own _SuccessCount. AppInfoState writes app details
 * and a single library relation, BindTypeContext sets bind level and bindings, and DeleteContext
 * discards editor edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using ComponentData;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using Tables = Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentIosApp
    {
        /// <summary>
        /// The cached filter the app sync hands to Find: the material library relation of type 3.
        /// </summary>
        private sealed class PredicateCache
        {
            /// <summary>
            /// Shared instance whose MatchesLibType3Copy method backs the cached delegate below.
            /// </summary>
            public static readonly PredicateCache Default = new PredicateCache();
            /// <summary>
            /// Left null until UpdateAppRelations first uses it, then assigned once so each later
            /// Find reuses the same delegate.
            /// </summary>
            public static Func<MaterialLibRelationVo, bool> LibTypeFilterB;

            /// <summary>
            /// Matches only relations whose LibType is 3, the same type that UpdateAppRelations
            /// writes back.
            /// </summary>
            internal bool MatchesLibType3Copy(MaterialLibRelationVo a)
            {
                return a.LibType == 3;
            }
        }

        private sealed partial class AppInfoState
        {
            /// <summary>
            /// Points each selected component at the current AppInfo, counting rows that already
            /// match as successes without writing to them.
            /// </summary>
            internal void UpdateAppRelations(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                ComponentEditorTable editorTable = Tables.ComponentIosAppEditor;
                // Only the relation, name and id columns are requested here, yet LocalStatus,
                // EditorTag and ComponentID are read from each row further down.
                DataReader reader = BuildSelectCommand(ids, new Column[] { Tables.ComponentIosAppEditor.MaterialLibRelations, Tables.ComponentIosAppEditor.Appname, Tables.ComponentIosAppEditor.Appid }).ExecuteDataReader(_Index);
                // One update command is reused for every row, and its parameters and where clause
                // are replaced on each pass.
                Command command = Tables.ComponentIosAppEditor.Update();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }
                        // Progress moves by one per row read, whether or not the row changes, and
                        // the lock keeps read-increment-set from interleaving across workers.
                        lock (LocalStatusKey)
                        {
                            int value = MyConvert.ToInt(aProgress.Value, 0);
                            value++;
                            aProgress.SetValue(value);
                        }
                    }
                    object relations = item[Tables.ComponentIosAppEditor.MaterialLibRelations];
                    if (relations != null && AppInfo != null)
                    {
                        // Stays 0 when no type-3 relation exists, so such a row only counts as
                        // matching if appKey is also 0.
                        long libId = 0L;
                        MaterialLibRelationVo relation = MyJson.Deserialize<MaterialLibRelationVo[]>(relations).Find(PredicateCache.LibTypeFilterB ?? (PredicateCache.LibTypeFilterB = PredicateCache.Default.MatchesLibType3Copy));
                        if (relation != null)
                        {
                            libId = relation.LibId;
                        }
                        // Example: a type-3 relation with LibId 42, appKey 42 and equal names
                        // means nothing is written; a LibId of 41 sends the row on to the update.
                        if (AppInfo.appKey == libId && AppInfo.appName == (string)item[Tables.ComponentIosAppEditor.Appname])
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                    }
                    // Error entries tied to the app are removed from the row's local status before
                    // it is saved again and passed to the tag.
                    string localStatus = ComponentIosAppValid.RemoveAppError(MyJson.Deserialize<List<LocalStatusModel>>((string)item[editorTable.LocalStatus]));
                    ParameterArray parameters = new ParameterArray();
                    parameters.Add(Tables.ComponentIosAppEditor.Appid, (long?)AppInfo.appKey, false);
                    parameters.Add(Tables.ComponentIosAppEditor.Appname, AppInfo.appName, false);
                    parameters.Add(Tables.ComponentIosAppEditor.Apppic, AppInfo.appLogo, false);
                    parameters.Add(Tables.ComponentIosAppEditor.Appdownloadurl, AppInfo.downloadUrl, false);
                    // Any existing relation list is replaced by a single type-3 entry at index 1
                    // that points at the current app.
                    MaterialLibRelationVo newRelation = new MaterialLibRelationVo() { LibType = 3, IndexInMaterial = 1, LibId = AppInfo.appKey };
                    string relationJson = MyJson.SerializeObject(new MaterialLibRelationVo[] { newRelation }, "");
                    // AddEditorParameters receives the row's current editor tag together with the
                    // cleaned status and the new relation JSON.
                    command.Parameters = new Parameters[] { AddEditorParameters(parameters, (int)item[editorTable.EditorTag], localStatus, relationJson) };
                    command.WhereBuilder = (WhereBuilder)(Tables.ComponentIosAppEditor.ComponentID == (string)item[Tables.ComponentIosAppEditor.ComponentID]);
                    if (command.ExecuteNonQuery(_Index) > 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    // HasZeroEditorTag decides between a new Update tag record and an update to
                    // the existing one.
                    if (HasZeroEditorTag(_Index, item))
                    {
                        BTag.InsertTag(_Index, (long)item[Tables.ComponentIosAppEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentIosApp, localStatus, null);
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[Tables.ComponentIosAppEditor.ComponentID], ELocalMateriayType.ComponentIosApp, (int)item[editorTable.EditorTag], localStatus, 0L);
                    }
                }
            }
        }

        /// <summary>
        /// Holds the target bind values and shared counters for a worker that applies one bind
        /// level and binding list to a batch of components.
        /// </summary>
        private sealed class BindTypeContext
        {
            public Progress aProgress;
            /// <summary>
            /// Target values that every selected row is compared against and, when different, set
            /// to.
            /// </summary>
            public EComponentBindLevel aBindLevel;
            public string aBindIDs;
            public DBIndex _Index;
            public int _SuccessCount;

            /// <summary>
            /// Despite its name, this method sets the level and bindings rather than emptying them:
            /// updates and tag writes are queued per row and sent as two batches after the loop.
            /// </summary>
            internal void ClearBindings(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                ComponentTable componentTable = Tables.ComponentIosAppEditor;
                ComponentEditorTable editorTable = Tables.ComponentIosAppEditor;
                DataReader reader = BuildSelectCommand(ids, new Column[] { componentTable.ComponentBindings, componentTable.ComponentLevel }).ExecuteDataReader(_Index);
                List<Command> updates = new List<Command>();
                List<Command> tags = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    // Returning here drops the commands queued so far, so a cancelled batch writes
                    // nothing.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    object level = item[componentTable.ComponentLevel];
                    // A row is skipped only when both level and bindings already equal the
                    // targets; skipped rows add nothing to _SuccessCount.
                    if (BTag.CheckValue(componentTable.ComponentLevel, level, (int)aBindLevel))
                    {
                        object bindings = item[componentTable.ComponentBindings];
                        if (BTag.CheckValue(componentTable.ComponentBindings, bindings, aBindIDs))
                        {
                            continue;
                        }
                    }
                    ParameterArray parameters = new ParameterArray();
                    BTag.GetParameter(componentTable.ComponentLevel, (int)aBindLevel, ref parameters, true);
                    BTag.GetParameter(componentTable.ComponentBindings, aBindIDs, ref parameters, true);
                    // An untouched row, tag 0, is marked with tag 2 so that it is recorded as
                    // edited.
                    if ((int)item[editorTable.EditorTag] == 0)
                    {
                        parameters.Add(editorTable.EditorTag, (int?)2, false);
                    }
                    updates.Add(Tables.ComponentIosAppEditor.Update((Parameters)parameters, (WhereBuilder)(Tables.ComponentIosAppEditor.ComponentID == (string)item[Tables.ComponentIosAppEditor.ComponentID])));
                    // Checked against the row as read, before the queued update changes its tag.
                    bool insertTag = HasZeroEditorTag(_Index, item);
                    string localStatus = (string)item[editorTable.LocalStatus];
                    if (insertTag)
                    {
                        tags.Add(BTag.InsertTagCommand((long)item[Tables.ComponentIosAppEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentIosApp, localStatus, null));
                    }
                    else
                    {
                        tags.Add(BTag.UpdateTagCommand((long)item[Tables.ComponentIosAppEditor.ComponentID], ELocalMateriayType.ComponentIosApp, (int)item[editorTable.EditorTag], localStatus, 0L));
                    }
                }
                // The success count grows by the rows the batch update affected, not by the number
                // of rows read.
                if (updates.Count > 0)
                {
                    int affected = Operation.ExecuteNonQuery(_Index, updates.ToArray());
                    lock (LocalStatusKey)
                    {
                        _SuccessCount += affected;
                    }
                }
                if (tags.Count > 0)
                {
                    Operation.ExecuteNonQuery(_Index, tags.ToArray());
                }
                // Progress moves by the full batch size once, including rows that were skipped.
                if (aProgress != null)
                {
                    lock (LocalStatusKey)
                    {
                        int value = MyConvert.ToInt(aProgress.Value, 0);
                        value += ids.Count;
                        aProgress.SetValue(value);
                    }
                }
            }
        }

        /// <summary>
        /// Carries the column name used by the two predicates below; both test the same equality.
        /// </summary>
        private sealed class ValidColumnContext
        {
            public string ValidColumn;

            internal bool IsValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool IsValidLocalStatus(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }

        /// <summary>
        /// State for a worker that discards editor edits, either deleting new components or
        /// restoring changed ones from the published table.
        /// </summary>
        private sealed class DeleteContext
        {
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            /// <summary>
            /// Sorts rows by editor tag: 0 is counted as already clean, 1 is deleted as newly
            /// added, and any other value is restored from the published copy.
            /// </summary>
            internal void DeleteComponents(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                ComponentEditorTable editorTable = Tables.ComponentIosAppEditor;
                Command select = Tables.ComponentIosAppEditor.Select(new SqlColumn[] { (SqlColumn)Tables.ComponentIosAppEditor.ComponentID, (SqlColumn)editorTable.EditorTag });
                // A null or empty id list leaves the select without a where clause, so every
                // editor row is processed.
                if (ids != null && ids.Count > 0)
                {
                    select.WhereBuilder = (WhereBuilder)(Tables.ComponentIosAppEditor.ComponentID == ids.ToArray());
                }
                DataReader reader = select.ExecuteDataReader(_Index);
                // Built ahead of the loop, but given its filter and run only if changed rows are
                // found.
                Command listSelect = Tables.ComponentList.Select(PasteColumns.ToArray());
                listSelect.LeftJoin(Tables.ComponentIosApp, new ColumnPair[] { new ColumnPair(Tables.ComponentList.ComponentId, Tables.ComponentIosApp.ComponentID) });
                List<long> addedIds = new List<long>();
                List<long> changedIds = new List<long>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if ((int)item[editorTable.EditorTag] == 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    else if ((int)item[editorTable.EditorTag] == 1)
                    {
                        addedIds.Add((long)item[Tables.ComponentIosAppEditor.ComponentID]);
                    }
                    else
                    {
                        changedIds.Add((long)item[Tables.ComponentIosAppEditor.ComponentID]);
                    }
                }
                if (addedIds.Count > 0)
                {
                    int deleted = ComponentQueries.DeleteByIds(_Index, addedIds);
                    // A delete that affects no rows is logged, and the component list rows and
                    // counting still go ahead.
                    if (deleted <= 0)
                    {
                        global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(184368));
                    }
                    BComponentList.Delete(_Index, addedIds);
                    // Rows deleted here are added to the count that tag-0 rows have already
                    // raised.
                    _SuccessCount += deleted;
                }
                if (changedIds.Count > 0)
                {
                    listSelect.WhereBuilder = (WhereBuilder)(Tables.ComponentIosApp.ComponentID == changedIds.ToArray());
                    DataReader originals = listSelect.ExecuteDataReader(_Index);
                    List<Command> restores = new List<Command>();
                    foreach (DataReaderItem original in originals.Read())
                    {
                        // Each published row becomes a command that copies it back over the editor
                        // row, and rows with no command are skipped.
                        Command restore = ComponentQueries.CopyIosAppToEditor(original, (long)original[Tables.ComponentIosApp.ComponentID]);
                        if (restore != null)
                        {
                            restores.Add(restore);
                        }
                    }
                    if (restores.Count > 0)
                    {
                        int restored = Operation.ExecuteNonQuery(_Index, restores.ToArray());
                        _SuccessCount += restored;
                    }
                    // Progress advances by the whole running _SuccessCount, and only when changed
                    // rows exist; example: 2 clean, 1 deleted and 3 restored from zero adds 6.
                    if (aProgress != null)
                    {
                        lock (ListLockKey)
                        {
                            int value = MyConvert.ToInt(aProgress.Value, 0);
                            value += _SuccessCount;
                            aProgress.SetValue(value);
                        }
                    }
                }
                // Tag records are removed using the original id list, including rows that were
                // already clean.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentIosApp, true, null);
            }
        }
    }
}
