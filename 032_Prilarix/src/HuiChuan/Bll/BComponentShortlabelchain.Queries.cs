/*
 * Reverts local edits to short-label-chain components and provides the query helpers that this
 * revert and other callers build on. DeleteByIds reads the EditorTag of each editor row in the
 * requested ids. Rows tagged Insert are deleted outright, and the other tagged rows are rewritten
 * from the ComponentShortlabelchain table through CreateUpdateCommand, which resets their tag to
 * None. ComponentQueries holds no state: it builds parameter arrays and commands against the
 * editor and Tag tables and runs them on the DBIndex it is given. _Index must be set before
 * DeleteByIds runs, and aProgress may be left null.
 */
#region Prilarix.HuiChuan.Bll.BComponentShortlabelchain
using System.Linq;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using ComponentData3;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
using EComponentEditorTag = Prilarix.HuiChuan.ETagType;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// Prilarix.HuiChuan.Bll.BComponentShortlabelchain : 业务逻辑实现
    /// </summary>
    public partial class BComponentShortlabelchain
    {
        private sealed partial class ComponentDeleter
        {
            /// <summary>
            /// May be null, and every use checks for that first. IsCancel stops DeleteByIds early,
            /// and Value is advanced by each batch's count.
            /// </summary>
            public Prilarix.Common.Progress aProgress;
            /// <summary>
            /// Database handle passed to every query, delete and update that DeleteByIds runs.
            /// </summary>
            public Prilarix.Data.V3.DBIndex _Index;
            /// <summary>
            /// Running total of handled components. It is changed only through Interlocked, so
            /// several DeleteByIds calls on one instance can add to it at the same time without
            /// losing counts.
            /// </summary>
            public int _SuccessCount;
            /// <summary>
            /// Reports results only through _SuccessCount and aProgress. A null or empty ids list
            /// leaves the first query unfiltered, so every editor row is examined.
            /// </summary>
            internal void DeleteByIds(List<long> ids)
            {
                #region 所有组件对象
                {

                    // Cancellation is checked before any query runs, so a run cancelled here
                    // touches nothing.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    //以本地组件为基准，收集本地删除的组件，
                    //查询有效记录
                    var cmda = HuiChuan.ComponentShortlabelchainEditor.Select(HuiChuan.ComponentShortlabelchainEditor.ComponentID,
                        HuiChuan.ComponentShortlabelchainEditor.EditorTag);
                    // Without this filter the select covers the whole editor table.
                    if (ids != null && ids.Count > 0)
                    {
                        cmda.WhereBuilder = HuiChuan.ComponentShortlabelchainEditor.ComponentID == ids.ToArray();
                    }
                    var dra = cmda.ExecuteDataReader(_Index);
                    // Built here but filtered and run only when rows needing restore are found. It
                    // reads EditColumns from ComponentList with the matching
                    // ComponentShortlabelchain row joined in.
                    var cmdb = HuiChuan.ComponentList.Select(EditColumns.ToArray());
                    cmdb.LeftJoin(HuiChuan.ComponentShortlabelchain, new ColumnPair(HuiChuan.ComponentList.ComponentId, HuiChuan.ComponentShortlabelchain.ComponentID));
                    List<long> editidsa = new List<long>();
                    List<long> editidsb = new List<long>();
                    int batchSuccess = 0;
                    // Sorts each row by its EditorTag: None counts as already done, Insert goes to
                    // editidsa for deletion, and any other tag goes to editidsb for restore.
                    // Example: tags None, Insert and Update give batchSuccess 1, one id in
                    // editidsa and one id in editidsb.
                    foreach (var item in dra.Read())
                    {
                        // Returning here drops the collected ids before any delete or update has
                        // run. The batch leaves the database unchanged, but None rows already
                        // counted stay in _SuccessCount.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        if ((int)item[HuiChuan.ComponentShortlabelchainEditor.EditorTag] == (int)EComponentEditorTag.None)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            batchSuccess++;
                            continue;
                        }
                        else if ((int)item[HuiChuan.ComponentShortlabelchainEditor.EditorTag] == (int)EComponentEditorTag.Insert)
                        {
                            editidsa.Add((long)item[HuiChuan.ComponentShortlabelchainEditor.ComponentID]);
                            continue;
                        }
                        editidsb.Add((long)item[HuiChuan.ComponentShortlabelchainEditor.ComponentID]);
                    }
                    int CountInsert = 0;
                    if (editidsa.Count > 0)
                    {
                        #region 删除――本地新增的组件
                        // Removes the editor rows of components that exist only locally. The
                        // affected-row count it returns becomes this step's success count.
                        CountInsert = ComponentQueries.DeleteComponentsByIds(_Index, editidsa);
                        // A non-positive count is only logged; the BComponentList delete and the
                        // count update still run.
                        if (CountInsert <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error("删除――替换的待确认组件失败");

                        }
                        // Removes the same ids through BComponentList as well, so the list rows go
                        // together with the editor rows.
                        BComponentList.Delete(_Index, editidsa);
                        Interlocked.Add(ref _SuccessCount, CountInsert);
                        batchSuccess += CountInsert;
                        #endregion

                    }
                    int CountUpdate = 0;
                    if (editidsb.Count > 0)
                    {
                        Prilarix.Data.V3.DataReader drt;
                        {
                            // Restricts the joined read to the components whose editor rows must
                            // be rewritten from ComponentShortlabelchain.
                            cmdb.WhereBuilder = HuiChuan.ComponentShortlabelchain.ComponentID == editidsb.ToArray();
                            drt = cmdb.ExecuteDataReader(_Index);
                        }
                        List<Command> cmdList = new List<Command>();
                        foreach (var item in drt.Read())
                        {
                            // Each command overwrites the editor row with the stored values and
                            // sets EditorTag to None and LocalStatus to empty. A null command is
                            // skipped.
                            var cmd_02 = ComponentQueries.CreateUpdateCommand(item, (long)item[HuiChuan.ComponentShortlabelchain.ComponentID]);
                            if (cmd_02 != null)
                            {
                                cmdList.Add(cmd_02);
                            }
                        }
                        if (cmdList.Count > 0)
                        {
                            // All restore commands run in one ExecuteNonQuery call, and its total
                            // affected-row count is added to both counters.
                            CountUpdate = Operation.ExecuteNonQuery(_Index, cmdList.ToArray());
                            Interlocked.Add(ref _SuccessCount, CountUpdate);
                            batchSuccess += CountUpdate;
                        }
                        // Locking PauseDescText makes the read, add and write on aProgress.Value
                        // one step, so two batches can't overwrite each other's increments.
                        lock (PauseDescText)
                        {
                            // Adds only this batch's own count to the progress value already shown,
                            // so the bar accumulates across batches. Example: progress 40, with 3
                            // untagged, 2 deleted and 5 restored gives 50. This step runs only
                            // when at least one edited component exists. It is skipped when
                            // aProgress is null.
                            if (aProgress != null)
                            {
                                int success = aProgress.Value.ToInt(0);
                                success += batchSuccess;
                                aProgress.SetValue(success);
                            }
                        }
                    }
                    // Removes the tags of the requested ids on every path that isn't cancelled,
                    // including when no edited rows were found.
                    BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentShortlabelchain, true, null);
                    #endregion
                }
            }
        }
    }
}
namespace ComponentData3
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    /// <summary>
    /// Each method works only on the DBIndex or reader row it is handed and keeps nothing between
    /// calls.
    /// </summary>
    class ComponentQueries
    {
        /// <summary>
        /// Builds Tag-row values from an editor row. The row's ComponentID becomes the tag Id,
        /// LocalStatus and Repeat are copied, the type is ComponentShortlabelchain, and GroupID and
        /// PlanID are fixed at 0. The row must contain the ComponentID, LocalStatus and Repeat
        /// columns.
        /// </summary>
        public static Parameter[] BuildTagParameters(DataReaderItem item, ETagType TagsType)
        {
            return new Parameter[] 
                               { 
                               Prilarix.Data.V3.HuiChuan.Tag.Id==item[HuiChuan.ComponentShortlabelchainEditor.ComponentID] ,
                               Prilarix.Data.V3.HuiChuan.Tag.DataTypes==(int)ELocalMateriayType.ComponentShortlabelchain,
                               Prilarix.Data.V3.HuiChuan.Tag.Tags==(int)TagsType,
                               Prilarix.Data.V3.HuiChuan.Tag.LocalStatus==item[HuiChuan.ComponentShortlabelchainEditor.LocalStatus],
                               Prilarix.Data.V3.HuiChuan.Tag.RepeatStatus==item[HuiChuan.ComponentShortlabelchainEditor.Repeat] ,
                               Prilarix.Data.V3.HuiChuan.Tag.GroupID==0,
                               Prilarix.Data.V3.HuiChuan.Tag.PlanID==0,
                               };
        }
        /// <summary>
        /// The inner join keeps only editor rows whose ComponentID has a matching ComponentList
        /// row.
        /// </summary>
        public static Command SelectComponentsJoined(List<SqlColumn> cmdColumns)
        {
            Command cmdb = HuiChuan.ComponentShortlabelchainEditor.Select(cmdColumns.ToArray());
            cmdb.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentShortlabelchainEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
            return cmdb;
        }
        /// <summary>
        /// Sets EditorTag to Update for each listed id and returns the affected-row count.
        /// UpdateEditorTagForIds runs the same update.
        /// </summary>
        public static int UpdateEditorTagByIds(DBIndex aIndex, List<long> list)
        {
            var cmd = HuiChuan.ComponentShortlabelchainEditor.Update(HuiChuan.ComponentShortlabelchainEditor.EditorTag == (int)EComponentEditorTag.Update);
            cmd.WhereBuilder = HuiChuan.ComponentShortlabelchainEditor.ComponentID == list.ToArray();

            return cmd.ExecuteNonQuery(aIndex);

        }
        /// <summary>
        /// Deletes editor rows by id and returns the affected-row count, which DeleteByIds treats
        /// as its success count.
        /// </summary>
        public static int DeleteComponentsByIds(DBIndex aIndex, List<long> list)
        {
            return HuiChuan.ComponentShortlabelchainEditor.Delete(HuiChuan.ComponentShortlabelchainEditor.ComponentID == list.ToArray()).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Inserts a copy of item under ComponentID. A non-null LocalStatus replaces the row's own
        /// value.
        /// </summary>
        public static int InsertComponent(DBIndex aIndex, DataReaderItem item, long ComponentID, string LocalStatus, Dictionary<SqlColumn, object> aupdate = null)
        {
            return HuiChuan.ComponentShortlabelchainEditor.Insert(BuildComponentParameters(item, ComponentID, LocalStatus, aupdate)).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Copies every editor column from item but writes ComponentID as given and EditorTag as
        /// Insert. Only ComponentLevel and ComponentBindings can be overridden through aupdate.
        /// Example: aupdate holding ComponentLevel with the value "3" gives level 3 through
        /// ToInt(0), while the bindings still come from item.
        /// </summary>
        public static Parameter[] BuildComponentParameters(DataReaderItem item, long ComponentID, string LocalStatus = null, Dictionary<SqlColumn, object> aupdate = null)
        {
            Dictionary<Column, object> aDictionary = null;
            if (aupdate != null)
            {
                // Rekeys the overrides by Column so they can be matched against the editor
                // columns. If two SqlColumns share the same Column, ToDictionary throws.
                aDictionary = aupdate.ToDictionary(p => p.Key.Column, p => p.Value);
            }
            // The row's own LocalStatus is the default. A non-null argument replaces it, and null
            // keeps the row's value.
            string ELocalStatus = item[HuiChuan.ComponentShortlabelchainEditor.LocalStatus];
            if (LocalStatus != null)
            {
                ELocalStatus = LocalStatus;
            }
            object output = "";

            return new Parameter[] 
                               { 
                               HuiChuan.ComponentShortlabelchainEditor.ComponentID== ComponentID, 
                               HuiChuan.ComponentShortlabelchainEditor.ComponentTemplateId==item[HuiChuan.ComponentShortlabelchainEditor.ComponentTemplateId],
                               HuiChuan.ComponentShortlabelchainEditor.ComponentLevel==(aDictionary!=null&&aDictionary.TryGetValue(HuiChuan.ComponentShortlabelchainEditor.ComponentLevel, out output)? output.ToInt(0):(int)item[HuiChuan.ComponentShortlabelchainEditor.ComponentLevel]),
                               HuiChuan.ComponentShortlabelchainEditor.ComponentBindings==(aDictionary!=null&&aDictionary.TryGetValue(HuiChuan.ComponentShortlabelchainEditor.ComponentBindings, out output)? MyConvert.ToString(output):(string)item[HuiChuan.ComponentShortlabelchainEditor.ComponentBindings]),
                                HuiChuan.ComponentShortlabelchainEditor.Text_text_1==item[HuiChuan.ComponentShortlabelchainEditor.Text_text_1],
                               HuiChuan.ComponentShortlabelchainEditor.Text_link_1==item[HuiChuan.ComponentShortlabelchainEditor.Text_link_1],
                               HuiChuan.ComponentShortlabelchainEditor.Url_link_1==item[HuiChuan.ComponentShortlabelchainEditor.Url_link_1],
                               HuiChuan.ComponentShortlabelchainEditor.Text_link_2==item[HuiChuan.ComponentShortlabelchainEditor.Text_link_2],
                               HuiChuan.ComponentShortlabelchainEditor.Url_link_2==item[HuiChuan.ComponentShortlabelchainEditor.Url_link_2],
                               HuiChuan.ComponentShortlabelchainEditor.Text_link_3==item[HuiChuan.ComponentShortlabelchainEditor.Text_link_3],
                               HuiChuan.ComponentShortlabelchainEditor.Url_link_3== item[HuiChuan.ComponentShortlabelchainEditor.Url_link_3],
                               HuiChuan.ComponentShortlabelchainEditor.Pause==item[HuiChuan.ComponentShortlabelchainEditor.Pause],
                               HuiChuan.ComponentShortlabelchainEditor.Status==item[HuiChuan.ComponentShortlabelchainEditor.Status],
                               HuiChuan.ComponentShortlabelchainEditor.EditorTag==(int)EComponentEditorTag.Insert,
                               HuiChuan.ComponentShortlabelchainEditor.NegativeReason==item[HuiChuan.ComponentShortlabelchainEditor.NegativeReason],
                               HuiChuan.ComponentShortlabelchainEditor.LocalStatus==ELocalStatus,
                               HuiChuan.ComponentShortlabelchainEditor.Repeat==item[HuiChuan.ComponentShortlabelchainEditor.Repeat],

                               };
        }
        /// <summary>
        /// Reads from a ComponentShortlabelchain row and writes into the editor row, so the editor
        /// row returns to the stored values with EditorTag None and LocalStatus empty. Pause and
        /// Status are read as strings and converted with MyConvert.ToShort using a default of 0.
        /// The WHERE uses aComponentID while the written ComponentID comes from item; DeleteByIds
        /// passes the same value for both.
        /// </summary>
        public static Command CreateUpdateCommand(DataReaderItem item, long aComponentID)
        {
            var cmd = HuiChuan.ComponentShortlabelchainEditor.Update(
                  HuiChuan.ComponentShortlabelchainEditor.ComponentID == item[HuiChuan.ComponentShortlabelchain.ComponentID],
                  HuiChuan.ComponentShortlabelchainEditor.ComponentTemplateId == item[HuiChuan.ComponentShortlabelchain.ComponentTemplateId],
                  HuiChuan.ComponentShortlabelchainEditor.ComponentLevel == item[HuiChuan.ComponentShortlabelchain.ComponentLevel],
                  HuiChuan.ComponentShortlabelchainEditor.ComponentBindings == item[HuiChuan.ComponentShortlabelchain.ComponentBindings],
                  HuiChuan.ComponentShortlabelchainEditor.Text_text_1 == item[HuiChuan.ComponentShortlabelchain.Text_text_1],
                  HuiChuan.ComponentShortlabelchainEditor.Text_link_1 == item[HuiChuan.ComponentShortlabelchain.Text_link_1],
                  HuiChuan.ComponentShortlabelchainEditor.Url_link_1 == item[HuiChuan.ComponentShortlabelchain.Url_link_1],
                  HuiChuan.ComponentShortlabelchainEditor.Text_link_2 == item[HuiChuan.ComponentShortlabelchain.Text_link_2],
                  HuiChuan.ComponentShortlabelchainEditor.Url_link_2 == item[HuiChuan.ComponentShortlabelchain.Url_link_2],
                  HuiChuan.ComponentShortlabelchainEditor.Text_link_3 == item[HuiChuan.ComponentShortlabelchain.Text_link_3],
                  HuiChuan.ComponentShortlabelchainEditor.Url_link_3 == item[HuiChuan.ComponentShortlabelchain.Url_link_3],
                  HuiChuan.ComponentShortlabelchainEditor.NegativeReason == item[HuiChuan.ComponentShortlabelchain.NegativeReason],
                  HuiChuan.ComponentShortlabelchainEditor.Pause == MyConvert.ToShort((string)item[HuiChuan.ComponentShortlabelchain.Pause], 0),
                  HuiChuan.ComponentShortlabelchainEditor.Status == MyConvert.ToShort((string)item[HuiChuan.ComponentShortlabelchain.Status], 0),
                  HuiChuan.ComponentShortlabelchainEditor.EditorTag == (int)EComponentEditorTag.None,
                  HuiChuan.ComponentShortlabelchainEditor.LocalStatus == ""
                      );
            cmd.WhereBuilder = HuiChuan.ComponentShortlabelchainEditor.ComponentID == aComponentID;
            return cmd;
        }
        /// <summary>
        /// Runs an update on the editor table with the given values and filter. Null arguments
        /// leave the command as Update() built it, and the affected-row count is discarded.
        /// </summary>
        public static void UpdateWhere(DBIndex aIndex, WhereBuilder aWhereBuilder, params Parameters[] aParameters)
        {
            Command aCommand = HuiChuan.ComponentShortlabelchainEditor.Update();
            if (aParameters != null)
            {
                aCommand.Parameters = aParameters;
            }
            if (aWhereBuilder != null)
            {
                aCommand.WhereBuilder = aWhereBuilder;
            }
            aCommand.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// A null aWhereBuilder leaves the select without a filter.
        /// </summary>
        public static DataReader SelectComponents(DBIndex aIndex, SqlColumn[] columns, WhereBuilder aWhereBuilder = null)
        {
            Command cmd = HuiChuan.ComponentShortlabelchainEditor.Select(columns);
            if (aWhereBuilder != null)
            {
                cmd.WhereBuilder = aWhereBuilder;
            }
            return cmd.ExecuteDataReader(aIndex);
        }
        /// <summary>
        /// Loads the editor row of aComponentID and builds insert values that copy it under
        /// ComponentID, keeping its LocalStatus and tagging it Insert. First throws
        /// InvalidOperationException when no row matches.
        /// </summary>
        public static Parameter[] GetComponentParameters(DBIndex aIndex, long aComponentID, long ComponentID)
        {
            var item = SelectComponents(aIndex, null, HuiChuan.ComponentShortlabelchainEditor.ComponentID == aComponentID).Read().ToArray().First();
            return BuildComponentParameters(item, ComponentID, null, null);
        }
        /// <summary>
        /// Tag values keyed by the given id, with PlanID, GroupID and RepeatStatus fixed at 0 and
        /// LocalStatus defaulting to an empty string.
        /// </summary>
        public static Parameter[] BuildTagParametersById(long TemplateID, ETagType TagType, string LocalStatus = "")
        {
            return new Parameter[] 
                               { 
                               Prilarix.Data.V3.HuiChuan.Tag.Id==TemplateID ,
                               Prilarix.Data.V3.HuiChuan.Tag.PlanID==0,
                               Prilarix.Data.V3.HuiChuan.Tag.GroupID==0,
                               Prilarix.Data.V3.HuiChuan.Tag.DataTypes==(int)ELocalMateriayType.ComponentShortlabelchain,
                               Prilarix.Data.V3.HuiChuan.Tag.Tags==(int)TagType,
                               Prilarix.Data.V3.HuiChuan.Tag.LocalStatus==LocalStatus,
                               Prilarix.Data.V3.HuiChuan.Tag.RepeatStatus==0
                               };
        }
        public static int UpdateEditorTagForIds(DBIndex aIndex, List<long> list)
        {
            var cmd = HuiChuan.ComponentShortlabelchainEditor.Update(HuiChuan.ComponentShortlabelchainEditor.EditorTag == (int)EComponentEditorTag.Update);
            cmd.WhereBuilder = HuiChuan.ComponentShortlabelchainEditor.ComponentID == list.ToArray();

            int scount = cmd.ExecuteNonQuery(aIndex);
            return scount;
        }
        /// <summary>
        /// Same as InsertComponent, but LocalStatus always comes from item.
        /// </summary>
        public static int InsertComponentDefault(DBIndex aIndex, DataReaderItem item, long ComponentID, Dictionary<SqlColumn, object> aupdate = null)
        {
            return HuiChuan.ComponentShortlabelchainEditor.Insert(BuildComponentParameters(item, ComponentID, null, aupdate)).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Returns the insert command without running it, so the caller can run it later or batch
        /// it like the restore commands.
        /// </summary>
        public static Command CreateInsertCommand(DataReaderItem item, long ComponentID, string LocalStatus = null, Dictionary<SqlColumn, object> aupdate = null)
        {
            return HuiChuan.ComponentShortlabelchainEditor.Insert(BuildComponentParameters(item, ComponentID, LocalStatus, aupdate));
        }
    }
}
#endregion
