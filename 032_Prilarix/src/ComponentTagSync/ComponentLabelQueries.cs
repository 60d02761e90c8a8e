/*
 * Builds and runs data commands against the ComponentLongLabelEditor table, and prepares parameter
 * sets for the Tag table. Row-copying methods read columns from a DataReaderItem into Parameter
 * arrays. Those arrays are either executed at once against a DBIndex or returned as a Command for
 * the caller to run. BuildInsertParameters is shared by every insert path, and both tag helpers
 * pair an id with an ETagType under a fixed DataTypes value of 55. All members are static and keep
 * no state, so they can be called in any order.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using System.Collections.Generic;
using System.Linq;
using ETagType = Prilarix.HuiChuan.ETagType;

namespace ComponentTagSync
{
    /// <summary>
    /// 长标题推广
    /// </summary>
    internal class ComponentLabelQueries
    {
        /// <summary>
        /// 生成tag的参数
        /// </summary>
        /// <returns></returns>
        public static Parameter[] BuildTagFilterParameters(DataReaderItem drRow, ETagType tagType)
        {
            // Each == here builds a column/value Parameter rather than comparing. Id, LocalStatus
            // and RepeatStatus come from the editor row, while DataTypes, GroupID and PlanID are
            // fixed at 55, 0 and 0.
            return new Parameter[]
           {
                //id
                Tag.Id == (string)drRow[ComponentLongLabelEditor.ComponentID],
                Tag.DataTypes == 55,
                Tag.Tags == (int)tagType,
                Tag.LocalStatus == (string)drRow[ComponentLongLabelEditor.LocalStatus],
                Tag.RepeatStatus == (string)drRow[ComponentLongLabelEditor.Repeat],
                Tag.GroupID == 0,
                Tag.PlanID == 0
           };
        }

        /// <summary>
        /// 获取长标题查询命令
        /// </summary>
        /// <returns></returns>
        public static Command GetLongLabelRow(List<SqlColumn> Columns)
        {
            // The command is only built, not executed, so the caller can add conditions before
            // running it.
            var cmd = ComponentLongLabelEditor.Select(Columns.ToArray());
            // The inner join on ComponentID = ComponentId means only editor rows with a matching
            // ComponentList entry are returned.
            cmd.InnerJoin(ComponentList.Table, new ColumnPair(ComponentLongLabelEditor.ComponentID, ComponentList.ComponentId));
            return cmd;
        }

        /// <summary>
        /// 批量修改编辑状态
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public static int ResetEditorTags(DBIndex db, List<long> idList)
        {
            // Sets EditorTag to 3 on every matched row.
            var cmd = ComponentLongLabelEditor.Update(ComponentLongLabelEditor.EditorTag == 3);
            // The WHERE condition is built from the whole id array, so one statement covers every
            // listed component.
            cmd.WhereBuilder = ComponentLongLabelEditor.ComponentID == idList.ToArray();
            // Returns the affected row count reported by the database.
            return cmd.ExecuteNonQuery(db);
        }

        /// <summary>
        /// 删除所有
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public static int DeleteComponentsByIds(DBIndex db, List<long> idList)
        {
            // Removes the editor rows for all the given component ids in one statement and returns
            // the affected row count.
            return ComponentLongLabelEditor
                .Delete(ComponentLongLabelEditor.ComponentID == idList.ToArray())
                .ExecuteNonQuery(db);
        }

        /// <summary>
        /// 插入一行
        /// </summary>
        public static int InsertComponentLabel(DBIndex db, DataReaderItem row, long componentId, string aEditorTag) 
        {
            // Same parameters as CreateInsertCommand, but executed immediately and returning the
            // affected row count.
            return ComponentLongLabelEditor
                .Insert(BuildInsertParameters(row, componentId, aEditorTag))
                .ExecuteNonQuery(db);
        }

        /// <summary>
        /// 插入一行
        /// </summary>
        /// <returns></returns>
        public static Command CreateInsertCommand(DataReaderItem row, long componentId, string aEditorTag = null)
        {
            // Returns the unexecuted insert so the caller decides when and on which DBIndex to run
            // it.
            return ComponentLongLabelEditor
                .Insert(BuildInsertParameters(row, componentId, aEditorTag));
        }

        /// <summary>
        /// 获取插入参数
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static Parameter[] BuildInsertParameters(DataReaderItem row, long componentId, string aEditorTag = null)
        {
            // LocalStatus defaults to the source row's own value. For example, a row with
            // LocalStatus "2" and a null aEditorTag inserts "2".
            var editorTag = (string)row[ComponentLongLabelEditor.LocalStatus];
            // Only a non-null aEditorTag replaces the row's value, so passing "5" inserts "5"
            // whatever the row holds.
            if (aEditorTag != null)
            {
                editorTag = aEditorTag;
            }

            // The source row is indexed by ComponentLongLabelEditor columns, so it must come from
            // a reader over that table, as in GetEditorParameters. The ComponentID written is the
            // componentId argument, not the row's own id, which lets a row be copied under a new
            // id.
            return new Parameter[]
            {
                //组件ID
                ComponentLongLabelEditor.ComponentID == componentId,

                //标题
                ComponentLongLabelEditor.Label1 == (string)row[ComponentLongLabelEditor.Label1],

                //文字
                ComponentLongLabelEditor.Text1 == (string)row[ComponentLongLabelEditor.Text1],

                //链接
                ComponentLongLabelEditor.TargetUrl1 == (string)row[ComponentLongLabelEditor.TargetUrl1],

                //引擎组件绑定
                ComponentLongLabelEditor.ComponentBindings == (string)row[ComponentLongLabelEditor.ComponentBindings],

                //投放级别
                ComponentLongLabelEditor.ComponentLevel == (string)row[ComponentLongLabelEditor.ComponentLevel],

                //暂停原因
                ComponentLongLabelEditor.NegativeReason == (string)row[ComponentLongLabelEditor.NegativeReason],

                //暂停状态
                ComponentLongLabelEditor.Pause == (string)row[ComponentLongLabelEditor.Pause],

                //复制状态
                ComponentLongLabelEditor.Repeat == (string)row[ComponentLongLabelEditor.Repeat],

                //修改状态为：新增, 状态为推广
                ComponentLongLabelEditor.EditorTag == 1, ComponentLongLabelEditor.Status == 1,
                
                //修改状态
                ComponentLongLabelEditor.LocalStatus == editorTag,
            };
        }


        /// <summary>
        /// 更新一行
        /// </summary>
        /// <returns></returns>
        public static int Update(DBIndex db, DataReaderItem row, long componentId)
        {
            // Unlike the insert path, the row here is indexed by ComponentLongLabel columns. Pause
            // and Status are converted to short, EditorTag is reset to 0 and LocalStatus is
            // cleared to "".
            var cmd = ComponentLongLabelEditor
                .Update(new Parameter[]
                {
                    //标题
                    ComponentLongLabelEditor.Label1 == (string)row[ComponentLongLabel.Label1],

                    //文字
                    ComponentLongLabelEditor.Text1 == (string)row[ComponentLongLabel.Text1],

                    //链接
                    ComponentLongLabelEditor.TargetUrl1 == (string)row[ComponentLongLabel.TargetUrl1],

                    
                    //引擎组件绑定
                    ComponentLongLabelEditor.ComponentBindings == (string)row[ComponentLongLabel.ComponentBindings],

                    //投放级别
                    ComponentLongLabelEditor.ComponentLevel == (string)row[ComponentLongLabel.ComponentLevel],

                    //暂停原因
                    ComponentLongLabelEditor.NegativeReason ==(string)row[ComponentLongLabel.NegativeReason],

                    //暂停状态
                    ComponentLongLabelEditor.Pause == MyConvert.ToShort( (string)row[ComponentLongLabel.Pause]),

                    //修改状态
                    ComponentLongLabelEditor.EditorTag == 0,

                    //修改状态
                    ComponentLongLabelEditor.LocalStatus == "" ,

                    //组件状态
                    ComponentLongLabelEditor.Status == MyConvert.ToShort( (string)row[ComponentLongLabel.Status])
                });
            // Limits the update to the single component being synced.
            cmd.WhereBuilder = ComponentLongLabelEditor.ComponentID == componentId;
            // Returns the affected row count, which is 0 if no editor row has that ComponentID.
            return cmd.ExecuteNonQuery(db);
        }

        /// <summary>
        /// 更新命令
        /// </summary>
        /// <param name="aRow"></param>
        /// <param name="aComponentId"></param>
        /// <returns></returns>
        public static Command CreateUpdateCommand(DataReaderItem aRow, long aComponentId)
        {
            // Builds the same parameter set as Update but hands the Command back unexecuted. A
            // change to either method's column list has to be repeated in the other to keep them
            // in step.
            var cmd = ComponentLongLabelEditor
                .Update(new Parameter[]
                {
                    //标题
                    ComponentLongLabelEditor.Label1 == (string)aRow[ComponentLongLabel.Label1],

                    //文字
                    ComponentLongLabelEditor.Text1 == (string)aRow[ComponentLongLabel.Text1],

                    //链接
                    ComponentLongLabelEditor.TargetUrl1 == (string)aRow[ComponentLongLabel.TargetUrl1],


                    //引擎组件绑定
                    ComponentLongLabelEditor.ComponentBindings == (string)aRow[ComponentLongLabel.ComponentBindings],

                    //投放级别
                    ComponentLongLabelEditor.ComponentLevel == (string)aRow[ComponentLongLabel.ComponentLevel],

                    //暂停原因
                    ComponentLongLabelEditor.NegativeReason ==(string)aRow[ComponentLongLabel.NegativeReason],

                    //暂停状态
                    ComponentLongLabelEditor.Pause == MyConvert.ToShort( (string)aRow[ComponentLongLabel.Pause]),

                    //修改状态
                    ComponentLongLabelEditor.EditorTag == 0,

                    //修改状态
                    ComponentLongLabelEditor.LocalStatus == "" ,

                    //组件状态
                    ComponentLongLabelEditor.Status == MyConvert.ToShort( (string)aRow[ComponentLongLabel.Status])
                });
            // Targets only the row with aComponentId.
            cmd.WhereBuilder = ComponentLongLabelEditor.ComponentID == aComponentId;
            return cmd;
        }


        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="aDb"></param>
        /// <param name="aParameters"></param>
        /// <param name="aWhereBuilder"></param>
        public static void UpdateComponents(DBIndex aDb, WhereBuilder aWhereBuilder, params Parameters[] aParameters)
        {
            // Starts from a bare update; the caller supplies both the SET values and the filter.
            var cmd = ComponentLongLabelEditor.Update();
            // A params array is empty rather than null when no values are passed, so this branch
            // only skips an explicit null argument.
            if (aParameters != null)
            {
                cmd.Parameters = aParameters;
            }
            // With a null aWhereBuilder, the WhereBuilder is left as Update() created it.
            if (!(aWhereBuilder is null))
            {
                cmd.WhereBuilder = aWhereBuilder;
            }
            // The affected row count is discarded.
            cmd.ExecuteNonQuery(aDb);
        }

        
        /// <summary>
        /// 获取数据行
        /// </summary>
        /// <returns></returns>
        public static DataReader SelectComponents(DBIndex db, SqlColumn[] columns, WhereBuilder where=null) {
            // The columns array is passed through as given, including null from
            // GetEditorParameters.
            var cmd = ComponentLongLabelEditor.Select(columns);
            // A null filter keeps the command's default WhereBuilder.
            if (!(where is null))
            {
                cmd.WhereBuilder = where;
            }
            // The reader is returned to the caller, who must consume it.
            return cmd.ExecuteDataReader(db);
        }

        /// <summary>
        /// 获取编辑器参数
        /// </summary>
        /// <param name="aDb"></param>
        /// <param name="aComponentId"></param>
        /// <param name="aEditorId"></param>
        /// <returns></returns>
        public static Parameter[] GetEditorParameters(DBIndex aDb, long aComponentId, long aEditorId)
        {
            // Reads every editor row for aComponentId into an array before taking one.
            var datas = SelectComponents(aDb, null,
                        ComponentLongLabelEditor.ComponentID == aComponentId).Read().ToArray();

            // First throws InvalidOperationException when no row exists for aComponentId. When
            // several exist, only the first one read is used.
            var dr = datas.First();
            // Re-keys the copied row under aEditorId. The row keeps its own LocalStatus, while
            // EditorTag and Status are set to 1.
            return BuildInsertParameters(dr, aEditorId, null);
        }


        /// <summary>
        /// 获取tag参数
        /// </summary>
        /// <param name="aId"></param>
        /// <param name="aTagType"></param>
        /// <param name="aLocalTag"></param>
        /// <returns></returns>
        public static Parameter[] BuildTagInsertParameters(long aId, ETagType aTagType, string aLocalTag= "") 
        {
            // Mirrors BuildTagFilterParameters, but takes the id directly, fixes RepeatStatus at 0
            // and sets LocalStatus to aLocalTag, which defaults to "".
            return new Parameter[]
            {
                Tag.Id == aId,
                Tag.PlanID == 0,
                Tag.GroupID == 0,
                Tag.DataTypes == 55,
                Tag.Tags == (int)aTagType,
                Tag.LocalStatus == aLocalTag,
                Tag.RepeatStatus == 0
            };
        }

        /// <summary>
        /// 批量修改编辑状态
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public static int ResetEditorTagsForIds(DBIndex db, List<long> idList)
        {
            // Like ResetEditorTags, this sets EditorTag to 3 for every listed component id and
            // returns the affected row count.
            var cmd = ComponentLongLabelEditor.Update(ComponentLongLabelEditor.EditorTag == 3);
            cmd.WhereBuilder = ComponentLongLabelEditor.ComponentID == idList.ToArray();
            return cmd.ExecuteNonQuery(db);
        }

        /// <summary>
        /// 插入一行
        /// </summary>
        public static int InsertComponentLabelDefault(DBIndex db, DataReaderItem row, long componentId)
        {
            // Passes a null tag, so LocalStatus is copied from the row's own LocalStatus column.
            return ComponentLongLabelEditor
                .Insert(BuildInsertParameters(row, componentId, null))
                .ExecuteNonQuery(db);
        }
    }
}
