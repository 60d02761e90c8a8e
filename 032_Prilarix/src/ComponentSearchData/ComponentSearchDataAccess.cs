/*
 * Builds and runs SQL commands against the ComponentSearchBigPicEditor table through the Prilarix
 * query builder. Comparing a column with == produces a value that serves either as a SET or INSERT
 * value or as a WHERE condition. Rows arrive as DataReaderItem and are copied into value arrays,
 * with BuildInsertValues shared by every insert path and by BuildValuesFromFirstRow. Some methods
 * execute at once against a DBIndex and return the affected row count, while others return the
 * unexecuted command for the caller to run. The Tag parameter arrays describe a submission record
 * keyed by component id, data type and tag type, with plan and group ids fixed at 0.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using AbstractCommand = Prilarix.Data.V3.Command;

namespace ComponentSearchData
{
    internal class ComponentSearchDataAccess
    {
        #region PrivateMethods
        /// <summary>
        /// Builds Tag values from an editor row. Component id, local status and repeat status are
        /// cast to string from the row, while data type is fixed to ComponentSearchBigPic and plan
        /// and group ids to 0. Unlike BuildTagSearchParameters, the id and repeat status here are
        /// taken from the row rather than passed in or fixed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagFilter(DataReaderItem data, ETagType tagType)
        {
            var parameters = new Parameter[] {
                Tag.Id == (string)data[ComponentSearchBigPicEditor.ComponentID],
                Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentSearchBigPic,
                Tag.Tags == (int)tagType,
                Tag.LocalStatus == (string)data[ComponentSearchBigPicEditor.LocalStatus],
                Tag.RepeatStatus == (string)data[ComponentSearchBigPicEditor.Repeat],
                Tag.GroupID == 0,
                Tag.PlanID == 0
            };

            return parameters;
        }

        /// <summary>
        /// The column list is turned into an array for Select. The command comes back without a
        /// WHERE clause and is not executed, so the caller adds conditions and runs it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AbstractCommand BuildJoinedSelect(List<SqlColumn> columns)
        {
            var aCommand = ComponentSearchBigPicEditor.Select(columns.ToArray());
            //加上 inner join ComponentList，过滤componentId，以保证一致性
            aCommand.InnerJoin(ComponentList, new ColumnPair(ComponentSearchBigPicEditor.ComponentID, ComponentList.ComponentId));
            return aCommand;
        }

        /// <summary>
        /// 修改数据状态为提交状态
        /// </summary>
        /// <param name="aDB">数据库链接</param>
        /// <param name="ids">要修改的ID</param>
        /// <returns>修改的行数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SetEditorTagByIds(DBIndex aDB, List<long> ids)
        {
            // This only marks rows by setting EditorTag to the Delete value, which leaves them in
            // the table. Every row whose ComponentID appears in ids is affected, and the return
            // value is the affected row count.
            var aCommand = ComponentSearchBigPicEditor.Update(ComponentSearchBigPicEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete);
            aCommand.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == ids.ToArray();
            return aCommand.ExecuteNonQuery(aDB);
        }

        /// <summary>
        /// 删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteByIds(DBIndex aDB, List<long> ids)
        {
            // Unlike SetEditorTagByIds, this removes the rows outright, meaning every row whose
            // ComponentID is in ids.
            var aCommand = ComponentSearchBigPicEditor.Delete(ComponentSearchBigPicEditor.ComponentID == ids.ToArray());
            return aCommand.ExecuteNonQuery(aDB);
        }

        /// <summary>
        /// 插入组件记录
        /// </summary>
        /// <param name="aDB">数据库链接</param>
        /// <param name="data">数据</param>
        /// <param name="componentId">创意编号</param>
        /// <param name="aLocalState">本地状态</param>
        /// <returns>插入的行数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertRowWithStatus(DBIndex aDB, DataReaderItem data, long componentId, string aLocalState)
        {
            // The insert runs immediately. If aLocalState is null, the row's own LocalStatus is
            // kept.
            var aCommand = ComponentSearchBigPicEditor.Insert(BuildInsertValues(data, componentId, aLocalState));
            return aCommand.ExecuteNonQuery(aDB);
        }

        /// <summary>
        /// 通过组件创建提交记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AbstractCommand BuildInsertCommand(DataReaderItem data, long componentId, string aLocalState = null)
        {
            // Same values as InsertRowWithStatus, but the command is returned unexecuted. With the
            // default null state, the row's LocalStatus is used.
            return ComponentSearchBigPicEditor.Insert(BuildInsertValues(data, componentId, aLocalState));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildInsertValues(DataReaderItem data, long componentId, string aLocalState = null)
        {
            // Only null falls back to the row's value. For example, if the row holds "A", passing
            // null writes "A", while passing any other string, including an empty one, writes that
            // string.
            var aLocalStatus = (string)data[ComponentSearchBigPicEditor.LocalStatus];
            if (aLocalState != null)
            {
                aLocalStatus = aLocalState;
            }

            // componentId replaces the row's own id, so one row can be copied under another id.
            // EditorTag is always set to Add and Status to Enable, whatever the source row holds.
            // Pause and Repeat are copied as strings.
            return new Parameter[] {
                ComponentSearchBigPicEditor.ComponentID == componentId,
                ComponentSearchBigPicEditor.ImageUrl == (string)data[ComponentSearchBigPicEditor.ImageUrl],
                ComponentSearchBigPicEditor.ComponentBindings == (string)data[ComponentSearchBigPicEditor.ComponentBindings],
                ComponentSearchBigPicEditor.ComponentLevel == (string)data[ComponentSearchBigPicEditor.ComponentLevel],
                ComponentSearchBigPicEditor.NegativeReason == (string)data[ComponentSearchBigPicEditor.NegativeReason],
                ComponentSearchBigPicEditor.Pause == (string)data[ComponentSearchBigPicEditor.Pause],
                ComponentSearchBigPicEditor.Repeat == (string)data[ComponentSearchBigPicEditor.Repeat],
                ComponentSearchBigPicEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add,
                ComponentSearchBigPicEditor.Status == (int)Prilarix.HuiChuan.Common.EComponentStatus.Enable,
                ComponentSearchBigPicEditor.LocalStatus == aLocalStatus
            };
        }

        /// <summary>
        /// Values are read using ComponentSearchBigPic columns but written to editor columns. Pause
        /// and Status go through MyConvert.ToShort and are stored as int. EditorTag returns to
        /// Default and LocalStatus is cleared to "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateFromReaderById(DBIndex aDB, DataReaderItem data, long componentId)
        {
            var aCommand = ComponentSearchBigPicEditor.Update(
                ComponentSearchBigPicEditor.ImageUrl == (string)data[ComponentSearchBigPic.ImageUrl],
                ComponentSearchBigPicEditor.ComponentBindings == (string)data[ComponentSearchBigPic.ComponentBindings],
                ComponentSearchBigPicEditor.ComponentLevel == (string)data[ComponentSearchBigPic.ComponentLevel],
                ComponentSearchBigPicEditor.NegativeReason == (string)data[ComponentSearchBigPic.NegativeReason],
                ComponentSearchBigPicEditor.Pause == (int)MyConvert.ToShort((string)data[ComponentSearchBigPic.Pause], 0),
                ComponentSearchBigPicEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
                ComponentSearchBigPicEditor.LocalStatus == "",
                ComponentSearchBigPicEditor.Status == (int)MyConvert.ToShort((string)data[ComponentSearchBigPic.Status], 0)
            );
            // This limits the update to one component. Without it the update would carry no
            // condition.
            aCommand.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == componentId;
            return aCommand.ExecuteNonQuery(aDB);
        }

        /// <summary>
        /// 更新数据,以推互通提交状态更新
        /// </summary>
        /// <param name="data">查询出来的组件数据</param>
        /// <param name="componentID">组件ID</param>
        /// <returns>AbstractCommand</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AbstractCommand BuildUpdateCommand(DataReaderItem data, long componentID)
        {
            // Same SET list as UpdateFromReaderById, so changes to one should be mirrored in the
            // other. This version returns the command unexecuted, with its WHERE clause already
            // set.
            var aCommand = ComponentSearchBigPicEditor.Update(
                ComponentSearchBigPicEditor.ImageUrl == (string)data[ComponentSearchBigPic.ImageUrl],
                ComponentSearchBigPicEditor.ComponentBindings == (string)data[ComponentSearchBigPic.ComponentBindings],
                ComponentSearchBigPicEditor.ComponentLevel == (string)data[ComponentSearchBigPic.ComponentLevel],
                ComponentSearchBigPicEditor.NegativeReason == (string)data[ComponentSearchBigPic.NegativeReason],
                ComponentSearchBigPicEditor.Pause == (int)MyConvert.ToShort((string)data[ComponentSearchBigPic.Pause], 0),
                ComponentSearchBigPicEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
                ComponentSearchBigPicEditor.LocalStatus == "",
                ComponentSearchBigPicEditor.Status == (int)MyConvert.ToShort((string)data[ComponentSearchBigPic.Status], 0)
            );
            aCommand.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == componentID;
            return aCommand;
        }

        /// <summary>
        /// 执行更新数据  如果where条件为null则从Parameters获取，如果 Parameters 为null，则 aCommand.Parameters 为null
        /// </summary>
        /// <param name="aDB">DB库实例</param>
        /// <param name="where">Where构造器</param>
        /// <param name="aParameters">值参数数组</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateWithParameters(DBIndex aDB, WhereBuilder where, params Parameters[] aParameters)
        {
            // Starts with an empty SET list and replaces it only when aParameters is not null.
            // Because aParameters is a params array, a call with no value arguments passes an
            // empty array rather than null, and that empty array is still assigned.
            var aCommand = ComponentSearchBigPicEditor.Update();
            if (aParameters != null)
            {
                aCommand.Parameters = aParameters;
            }

            // A null where leaves the command without a condition, and the result of
            // ExecuteNonQuery is discarded.
            if (where != null)
            {
                aCommand.WhereBuilder = where;
            }

            aCommand.ExecuteNonQuery(aDB);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(DBIndex aDB, SqlColumn[] columns, WhereBuilder where = null)
        {
            // columns may be null, as BuildValuesFromFirstRow passes. The where clause is applied
            // only when given.
            var aCommand = ComponentSearchBigPicEditor.Select(columns);
            if (where != null)
            {
                aCommand.WhereBuilder = where;
            }

            return aCommand.ExecuteDataReader(aDB);
        }

        /// <summary>
        /// 通过组件编辑表查询包含的编辑参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildValuesFromFirstRow(DBIndex dB, long aComponentId, long aPlanId)
        {
            // Every matching row is read into an array and only the first is used. First throws
            // InvalidOperationException when no row matches the id. aPlanId fills
            // BuildInsertValues' componentId argument, so it becomes the ComponentID of the
            // returned values, and LocalStatus comes from the row.
            var aRow = BuildInsertValues(SelectRows(dB, null, ComponentSearchBigPicEditor.ComponentID == aComponentId).Read().ToArray().First(), aPlanId);
            return aRow;
        }

        /// <summary>
        /// 创建提交状态查询条件列表
        /// </summary>
        /// <param name="aComponentId">创意图片ID</param>
        /// <param name="aTagType">修改原因</param>
        /// <param name="aLocalState">本地状态</param>
        /// <returns>查询条件列表</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagSearchParameters(long aComponentId, ETagType aTagType, string aLocalState = "")
        {
            // All keys come from the arguments. RepeatStatus is fixed at 0, and LocalStatus
            // defaults to "" when not given.
            var parameters = new Parameter[] {
                Tag.Id == aComponentId,
                Tag.PlanID == 0,
                Tag.GroupID == 0,
                Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentSearchBigPic,
                Tag.Tags == (int)aTagType,
                Tag.LocalStatus == aLocalState,
                Tag.RepeatStatus == 0
            };

            return parameters;
        }

        /// <summary>
        /// 修改数据状态为提交状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SetEditorTagForIds(DBIndex aDB, List<long> ids)
        {
            // Does the same as SetEditorTagByIds: it marks rows with the Delete tag and returns
            // the count.
            var aCommand = ComponentSearchBigPicEditor.Update(ComponentSearchBigPicEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete);
            aCommand.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == ids.ToArray();
            return aCommand.ExecuteNonQuery(aDB);
        }

        /// <summary>
        /// 插入组件记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertRow(DBIndex aDB, DataReaderItem data, long componentId)
        {
            // Inserts immediately, keeping the row's own LocalStatus because no state is passed.
            var r = ComponentSearchBigPicEditor.Insert(BuildInsertValues(data, componentId));
            return r.ExecuteNonQuery(aDB);
        }

        #endregion
    }
}
