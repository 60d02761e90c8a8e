/*
 * Copies and moves iOS app component records from one account's database into another's, reverts
 * local changes, and builds select commands over the local and web tables. Copy and move page
 * through source component IDs with Search and read the full rows for each page. For each row they
 * take a new ID from the target account and queue three inserts: the editor row, a component-list
 * row and an Add tag. The inserts run on the target database in batches. A move also updates the
 * source afterwards, and Crud adds the rows it removes or resets to the shared _Count under _Lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ComponentData;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using static Prilarix.HuiChuan.Common.BCommandHelper;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentIosApp
    {
        #region Add
        /// <summary>
        /// 复制组件idea
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="iscopyTag"></param>
        /// <param name="aProgress"></param>
        public static void CopyComponentIdea(long aTargetAccount, bool iscopyTag, Prilarix.Common.Progress aProgress)
        {
            // The source is the logged-in session's account, while the target is passed in, so
            // both can be the same account; in that case the image path, level and bindings are
            // copied unchanged.
            long _SourceAccount = Prilarix.Data.V3.HuiChuan.LoginInfoService.LoginSession.GetAId();
            DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);
            DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);

            // One select command serves every page; each page overwrites WhereBuilder before
            // executing, so the command only ever filters by the current page's IDs.
            Command _SelectCommand = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor
                    .Select(SelectColumns.ToArray());
            // Search pages over the source account's component IDs, BATCH_SEARCH at a time, and
            // hands each page's ID list to the callback below.
            Search(
                _SourceAccount,
                null,
                new WordCommonList()
                {
                    PageSize = BATCH_SEARCH
                },
                new List<SqlColumn>() { Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID },
                ids =>
                {
                    _SelectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == ids.ToArray();
                    var vReader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                    List<Command> vCommands = new List<Command>();
                    foreach (var item in vReader.Read())
                    {
                        #region
                        // The new ID comes from the target account's allocator and is shared by
                        // the three inserts below, which keeps the editor, list and tag rows
                        // linked.
                        long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                        string vApppic = (string)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.Apppic];
                        int vLevel = (int)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentLevel];
                        string vBindings = (string)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentBindings];
                        // For a cross-account copy the image path is rewritten for the target, the
                        // level is reset to 1, and the bindings are rebuilt from two message
                        // strings around the target account number.
                        if (aTargetAccount != _SourceAccount)
                        {
                            vApppic = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, vApppic);
                            vLevel = 1;
                            vBindings = StringResources.StringLookup.GetMessage(8710) + aTargetAccount.ToString() + StringResources.StringLookup.GetMessage(8716);
                        }
                        Dictionary<SqlColumn, object> dic = new Dictionary<SqlColumn, object>();
                        dic.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.Apppic, vApppic);
                        dic.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentLevel, vLevel);
                        dic.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentBindings, vBindings);
                        // The parameters are built from the source row with the new ID, and the
                        // three values in dic replace the source's columns; the lambda defers
                        // building until the command needs them.
                        vCommands.Add(GetInsertCommand(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor, () =>
                         ComponentQueries.BuildComponentParameters(item,
                         _NewComponentID, null, dic)));
                        vCommands.Add(GetInsertCommand(Prilarix.Data.V3.HuiChuan.ComponentList,
                           () =>
                               BComponentList.GetParameter(_NewComponentID, (int)ECategoryType.ComponentIosApp, aTargetAccount)));
                        // The copy gets a fresh Add tag that carries over the source row's
                        // LocalStatus.
                        vCommands.Add(GetInsertCommand(Prilarix.Data.V3.HuiChuan.Tag,
                         () =>
                             ComponentQueries.BuildTagParameters(_NewComponentID, ETagType.Add, (string)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.LocalStatus])
                         ));

                        // Each row adds three commands, so the flush happens after 3334 rows
                        // (10002 commands), and Count / 3 reports that row count to the progress.
                        if (vCommands.Count >= 10000)
                        {
                            ExCommand(_TargetIndex, vCommands, aProgress, ReportTitle, vCommands.Count / 3);
                            vCommands.Clear();
                        }

                        #endregion
                    }
                    // The rest of the page's commands run here, after the loop, so rows left over
                    // after the last 10000-command flush are still written.
                    ExCommand(_TargetIndex, vCommands, aProgress, ReportTitle, vCommands.Count / 3);
                });
        }

        /// <summary>
        /// 移至创意idea
        /// </summary>
        public static void MoveToComponentIdea(long aSourceAccount, long aTargetAccount, Prilarix.Common.Progress aProgress)
        {
            DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(aSourceAccount);
            DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
            Command _SelectCommand = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor
                    .Select(SelectColumns.ToArray());

            Search(
                aSourceAccount,
                null,
                new WordCommonList()
                {
                    PageSize = BATCH_SEARCH
                },
                new List<SqlColumn>() { Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID },
                ids =>
                {
                    // Cancellation is checked only when a page starts, so a page already started
                    // is fully processed.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    List<Command> vCommands = new List<Command>();
                    _SelectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == ids.ToArray();
                    var vReader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                    // These lists are per page and drive the source-side changes once that page's
                    // target inserts have run.
                    List<Parameters> vAddTags = new List<Parameters>();
                    List<long> vAddIds = new List<long>();
                    List<long> vUpdateIds = new List<long>();
                    foreach (var item in vReader.Read())
                    {
                        #region
                        long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                        string vApppic = (string)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.Apppic];
                        int vLevel = (int)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentLevel];
                        string vBindings = (string)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentBindings];
                        if (aTargetAccount != aSourceAccount)
                        {
                            vApppic = BTag.ConvertImagePath(aTargetAccount, aSourceAccount, vApppic);
                            vLevel = 1;
                            vBindings = StringResources.StringLookup.GetMessage(8710) + aTargetAccount.ToString() + StringResources.StringLookup.GetMessage(8716);
                        }
                        Dictionary<SqlColumn, object> dic = new Dictionary<SqlColumn, object>();
                        dic.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.Apppic, vApppic);
                        dic.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentLevel, vLevel);
                        dic.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentBindings, vBindings);

                        // Rows whose EditorTag is 1 are removed from the source after the copy;
                        // all other rows stay and are marked, with a Delete tag for their original
                        // ID.
                        if ((int)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.EditorTag] == 1)
                        {
                            vUpdateIds.Add((long)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID]);
                        }
                        else
                        {
                            vAddIds.Add((long)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID]);
                            vAddTags.Add((Parameters)ComponentQueries.BuildTagParameters(
                                       (long)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID],
                                       ETagType.Delete, (string)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.LocalStatus]));
                        }
                        // Unlike the copy, which passes null to BuildComponentParameters, the move
                        // passes an empty string as the third argument.
                        vCommands.Add(GetInsertCommand(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor, () =>
                           ComponentQueries.BuildComponentParameters(item,
                           _NewComponentID, "", dic)));
                        vCommands.Add(GetInsertCommand(Prilarix.Data.V3.HuiChuan.ComponentList,
                           () =>
                               BComponentList.GetParameter(_NewComponentID, (int)ECategoryType.ComponentIosApp, aTargetAccount)));
                        vCommands.Add(GetInsertCommand(Prilarix.Data.V3.HuiChuan.Tag,
                         () =>
                             ComponentQueries.BuildTagParameters(_NewComponentID, ETagType.Add, (string)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.LocalStatus])
                         ));

                        if (vCommands.Count >= 10000)
                        {
                            ExCommand(_TargetIndex, vCommands, aProgress, ExportTitle, vCommands.Count / 3);
                            vCommands.Clear();
                        }

                        #endregion
                    }
                    // The target inserts run before any source change, so a row is written to the
                    // target before it is deleted or marked in the source.
                    ExCommand(_TargetIndex, vCommands, aProgress, ExportTitle, vCommands.Count / 3);
                    if (vAddIds.Count > 0)
                    {
                        // Rows that stay in the source get their EditorTag marked and a Delete tag
                        // inserted, using the parameters gathered in the loop.
                        ComponentQueries.MarkEditorTagByIdList(_SourceIndex, vAddIds);
                        BTag.InsertTag(_SourceIndex, vAddTags);
                    }
                    if (vUpdateIds.Count > 0)
                    {
                        // Rows with EditorTag 1 are deleted from the source together with their
                        // tags.
                        ComponentQueries.DeleteByIds(_SourceIndex, vUpdateIds);
                        BTag.DeleteTag(_SourceIndex, vUpdateIds, ELocalMateriayType.ComponentIosApp, true, null);
                    }
                }
            );

        }

        #endregion

        #region Delete
        #endregion

        #region CrudNoTag 无标签操作
        #endregion

        #region Crud无需同步，直接操作
        /// <summary>
        /// 关联素材库回退到不关联，需要本地删除
        /// </summary>
        public static void Crud(long acc, List<long> ids)
        {
            // Progress here is the class-level field, not a parameter; a cancelled run returns
            // before reading anything.
            if (Progress != null && Progress.IsCancel)
            {
                return;
            }
            DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
            Command vSelectCommand = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.Select(
                Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.EditorTag,
                Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID,
                Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.LocalStatus);
            // Only the editor tag, ID and local status are selected, because they are all this
            // method needs to decide between delete and reset.
            vSelectCommand.WhereBuilder= Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == ids.ToArray();
            DataReader vReader = vSelectCommand.ExecuteDataReader(_Index);
            List<long> vAddIds = new List<long>();
            List<long> vUpdateIds = new List<long>();
            //标记为未true，更新标签
            List<Parameters> vUpdateTrue = new List<Parameters>();
            foreach (DataReaderItem item in vReader.Read())
            {
                if (Progress != null)
                {
                    if (Progress.IsCancel)
                    {
                        return;
                    }
                    // The value is read, incremented and written back inside the lock on
                    // DefaultStatus, so each row adds exactly one even when callers in this method
                    // run concurrently.
                    lock (DefaultStatus)
                    {
                        var vValue = Prilarix.Common.MyConvert.ToInt(Progress.Value, 0);
                        Interlocked.Increment(ref vValue);
                        Progress.SetValue(vValue);
                    }
                }
                // An EditorTag that cannot be converted counts as 0. Rows tagged Add only exist
                // locally, so they are deleted outright. Every other row has its tag status reset
                // and gets a Delete tag.
                if ((ETagType)Prilarix.Common.MyConvert.ToInt(item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.EditorTag], 0) == ETagType.Add)
                {
                    vAddIds.Add((long)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID]);
                    continue;
                }
                vUpdateIds.Add((long)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID]);
                vUpdateTrue.Add(BTag.GetUpdateTagParam(
                    (long)item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID],
                    ETagType.Delete, item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.LocalStatus] as string));
            }
            if (vAddIds != null && vAddIds.Count > 0)
            {
                // Add rows are removed from both the editor table and the component list, and
                // their count is added to the shared _Count under _Lock.
                DeleteComponentIosApp(_Index, vAddIds);
                DeleteComponentList(_Index, vAddIds);
                lock (_Lock)
                {
                    _Count += vAddIds.Count;
                }
                // The tag delete is limited to tag rows whose Id is among the deleted component
                // IDs.
                BTag.DeleteTag(_Index, vAddIds, ELocalMateriayType.ComponentIosApp, false, Prilarix.Data.V3.HuiChuan.Tag.Id == vAddIds.ToArray());
            }
            if (vUpdateIds != null && vUpdateIds.Count > 0)
            {
                // UpdateComponentIosAppTagStatus returns how many rows it updated. That number,
                // not the number requested, goes into _Count. For example, 5 requested and 4
                // updated adds 4.
                var vAddCount = UpdateComponentIosAppTagStatus(_Index, vUpdateIds);
                lock (_Lock)
                {
                    _Count += vAddCount;
                }
                if (vUpdateIds != null && vAddCount < vUpdateIds.Count)
                {
                    // A shortfall is only logged; the Delete tags below are still inserted for
                    // every ID that was requested.
                    CodeTimer.Error("--UpdateComponentIosAppTagStatus33--");
                }
                BTag.InsertTag(_Index, vUpdateTrue);
            }
        }
        #endregion

        #region 创意
        public static void FindByCreative(long appid, ref string name, ref string imgPath, ref string pkgName)
        {
            // Multiple-app IDs are reduced to a single app ID before comparing, so the lookup
            // matches the stored form.
            appid = Prilarix.Data.V3.Huichuan.MultipleAppidHelper.ChangeToSingleAppid(appid);
            // Each record is a set of column/value pairs. The predicate takes the first pair whose
            // column is Appid and compares its value as long?, so a value that is not a long never
            // matches.
            var vAll = BComponentIosApp.GetList(p => p.FirstOrDefault(y => y.Key.Column.Name == Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.Appid.Name).Value as long? == appid);
            // Only the first match fills the ref outputs; if the list is null the callers' values
            // stay untouched.
            if (vAll != null && vAll[0] != null)
            {
                name = vAll[0].ComponentName;
                imgPath = vAll[0].Apppic;
                pkgName = vAll[0].PackageName;
            }
        }
        #endregion

        #region get by db
        /// <summary>
        /// Reads from the local editor table using OutputColumns; the overloads below add an ID
        /// filter or a row limit to this same base command.
        /// </summary>
        public static Command SelectCmd()
        {
            return Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.Select(OutputColumns.ToArray());
        }

        public static Command SelectCmd(IEnumerable<long> ids)
        {
            // The ID filter is joined with And, so the result keeps every column and option of the
            // base select.
            return SelectCmd().And(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == ids.ToArray());
        }

        public static Command SelectCmd(int size)
        {
            return SelectCmd().Top(size);
        }

        #endregion

        #region get by web
        /// <summary>
        /// The web variant selects OutputTableColumns from the ComponentIosApp table instead of the
        /// local editor table.
        /// </summary>
        public static Command SelectNetCmd()
        {
            return Prilarix.Data.V3.HuiChuan.ComponentIosApp.Select(OutputTableColumns.ToArray());
        }

        public static Command SelectNetCmd(int size)
        {
            // Top limits the web select to the given number of rows, in the same way as the local
            // overload above.
            return SelectNetCmd().Top(size);
        }
        #endregion
    }
}
