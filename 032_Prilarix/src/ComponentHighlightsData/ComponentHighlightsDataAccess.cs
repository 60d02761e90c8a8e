/*
 * Builds and runs query-builder commands on the ComponentHighlightsEditor table, and builds
 * parameter sets for the Tag table, through static methods that share no state. Values read from a
 * DataReaderItem row are copied into insert or update parameters, while the id to write is passed
 * separately, so a row can be copied under a new ComponentID. Methods that take a DBIndex run
 * their command at once and return a count or a reader. The Create, Build and Select methods only
 * return commands or parameters for the caller to run. EditorTag is written as 1 on insert, 0 on
 * update from a row, and 3 for id lists.
 */
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.LanmeNia;
using System.Linq;
using CommandX = Prilarix.Data.V3.Command;
using Prilarix.HuiChuan;
using static Prilarix.Data.V3.HuiChuan; // the tables (ComponentHighlightsEditor, ComponentList, Tag ...) are HuiChuan's static members

namespace ComponentHighlightsData
{
    /// <summary>
    /// The class has no fields, so its methods can be called independently and in any order.
    /// </summary>
    internal class ComponentHighlightsDataAccess
    {
        /// <summary>
        /// 生成查询Tag表的参数
        /// </summary>
        /// <param name="item">当前记录项</param>
        /// <param name="aTagType">类型</param>
        /// <returns>生成好的参数列表</returns>
        public static Parameter[] BuildTagFilter(DataReaderItem item, ETagType aTagType)
        {
            // Apart from the fixed values, the filter comes from the editor row: its ComponentID
            // is matched to Tag.Id as a string, and its LocalStatus and Repeat become the Tag
            // status filters.
            return new Parameter[]
            {
                Tag.Id == (string)item[ComponentHighlightsEditor.ComponentID],
                Tag.DataTypes == 57,
                Tag.Tags == (int)aTagType,
                Tag.LocalStatus == (string)item[ComponentHighlightsEditor.LocalStatus],
                Tag.RepeatStatus == (string)item[ComponentHighlightsEditor.Repeat],
                Tag.GroupID == 0,
                Tag.PlanID == 0,
            };
        }

        /// <summary>
        /// 生成关联Tag表和组件编辑表的命令
        /// </summary>
        /// <param name="aSqlColumns">附加字段</param>
        /// <returns>生成好的命令</returns>
        public static CommandX SelectHighlightsWithComponents(List<SqlColumn> aSqlColumns)
        {
            CommandX aComm = ComponentHighlightsEditor.Select(aSqlColumns.ToArray());
            // The inner join keeps only editor rows whose ComponentID has a matching ComponentId
            // in ComponentList; the command is returned without running.
            aComm.InnerJoin(ComponentList, new ColumnPair(ComponentHighlightsEditor.ComponentID, ComponentList.ComponentId));
            return aComm;
        }

        /// <summary>
        /// 更新组件编辑表的编辑标记
        /// </summary>
        /// <param name="UpdateList">主键的列表</param>
        /// <returns>更新的数量</returns>
        public static int SetEditorTagForIds(DBIndex index, List<long> UpdateList)
        {
            CommandX aCommand = ComponentHighlightsEditor.Update(ComponentHighlightsEditor.EditorTag == 3);
            // The whole id list goes in as one array on ComponentID, so this one command covers
            // every id in UpdateList, and only EditorTag is changed.
            aCommand.WhereBuilder = ComponentHighlightsEditor.ComponentID == UpdateList.ToArray();
            return aCommand.ExecuteNonQuery(index);
        }

        /// <summary>
        /// 删除组件编辑表的记录
        /// </summary>
        /// <param name="index">数据库连接</param>
        /// <param name="UpdateList">主键值的列表</param>
        /// <returns>删除的数量</returns>
        public static int DeleteHighlightsByIds(DBIndex index, List<long> UpdateList)
        {
            // The id list is passed as one array, as in the EditorTag update, but here the
            // condition is given straight to Delete instead of through WhereBuilder.
            CommandX aCommand = ComponentHighlightsEditor.Delete(ComponentHighlightsEditor.ComponentID == UpdateList.ToArray());
            return aCommand.ExecuteNonQuery(index);
        }

        /// <summary>
        /// 插入组件编辑表的记录
        /// </summary>
        /// <param name="index">数据库连接</param>
        /// <param name="item">组件编辑表的查询结果</param>
        /// <param name="aID">指定的ID</param>
        /// <param name="aSetEditor">指定的编辑器类型</param>
        /// <returns>插入的数量</returns>
        public static int InsertHighlightFromReader(DBIndex index, DataReaderItem item, long aID, string aSetEditor)
        {
            // A null aSetEditor keeps the row's LocalStatus, and any other string replaces it.
            CommandX aCommand = ComponentHighlightsEditor.Insert(BuildHighlightParameters(item, aID, aSetEditor));
            return aCommand.ExecuteNonQuery(index);
        }

        /// <summary>
        /// 生成插入组件编辑表记录的命令
        /// </summary>
        /// <param name="item">组件编辑表的查询结果</param>
        /// <param name="aID">指定的ID</param>
        /// <param name="aSetEditor">指定的编辑器类型</param>
        /// <returns>插入命令</returns>
        public static CommandX CreateInsertHighlight(DataReaderItem item, long aID, string aSetEditor = null)
        {
            // The parameters are the same as in InsertHighlightFromReader, but the command is
            // returned without running, so the caller picks the DBIndex and when to execute it.
            CommandX aCommand = ComponentHighlightsEditor.Insert(BuildHighlightParameters(item, aID, aSetEditor));
            return aCommand;
        }

        /// <summary>
        /// 获取添加编辑表命令的参数
        /// </summary>
        /// <param name="item">组件编辑表的查询结果</param>
        /// <param name="aID">指向的ID</param>
        /// <param name="aSetEditor">直接设置编辑器类型</param>
        /// <returns>参数数组</returns>
        public static Parameter[] BuildHighlightParameters(DataReaderItem item, long aID, string aSetEditor = null)
        {
            // The editor value starts as the row's own LocalStatus and is replaced only when
            // aSetEditor is not null, so an empty string still replaces it. Example: with row
            // LocalStatus "a", a null aSetEditor gives "a" and "b" gives "b".
            string aEditor = (string)item[ComponentHighlightsEditor.LocalStatus];
            if (aSetEditor != null)
            {
                aEditor = aSetEditor;
            }

            // The new record takes aID as its ComponentID instead of the row's, copies six content
            // columns as strings, and sets EditorTag and Status to 1 whatever the row held.
            return new Parameter[]
            {
                ComponentHighlightsEditor.ComponentID == aID,
                ComponentHighlightsEditor.ImageUrl == (string)item[ComponentHighlightsEditor.ImageUrl],
                ComponentHighlightsEditor.ComponentBindings == (string)item[ComponentHighlightsEditor.ComponentBindings],
                ComponentHighlightsEditor.ComponentLevel == (string)item[ComponentHighlightsEditor.ComponentLevel],
                ComponentHighlightsEditor.NegativeReason == (string)item[ComponentHighlightsEditor.NegativeReason],
                ComponentHighlightsEditor.Pause == (string)item[ComponentHighlightsEditor.Pause],
                ComponentHighlightsEditor.Repeat == (string)item[ComponentHighlightsEditor.Repeat],
                ComponentHighlightsEditor.EditorTag == 1,
                ComponentHighlightsEditor.Status == 1,
                ComponentHighlightsEditor.LocalStatus == aEditor
            };
        }

        /// <summary>
        /// 修改组件编辑表的默认值
        /// </summary>
        /// <param name="index">数据库连接</param>
        /// <param name="item">组件编辑表的查询结果</param>
        /// <returns>修改的数量</returns>
        public static int UpdateHighlightFromReader(DBIndex index, DataReaderItem item, long aID)
        {
            // Values are read by ComponentHighlights columns, not ComponentHighlightsEditor ones,
            // so item must carry those columns; Pause and Status go through MyConvert.ToShort,
            // EditorTag is reset to 0 and LocalStatus to an empty string.
            CommandX aCommand = ComponentHighlightsEditor.Update(
                ComponentHighlightsEditor.ImageUrl == (string)item[ComponentHighlights.ImageUrl],
                ComponentHighlightsEditor.ComponentBindings == (string)item[ComponentHighlights.ComponentBindings],
                ComponentHighlightsEditor.ComponentLevel == (string)item[ComponentHighlights.ComponentLevel],
                ComponentHighlightsEditor.NegativeReason == (string)item[ComponentHighlights.NegativeReason],
                ComponentHighlightsEditor.Pause == MyConvert.ToShort((string)item[ComponentHighlights.Pause]),
                ComponentHighlightsEditor.EditorTag == 0,
                ComponentHighlightsEditor.LocalStatus == "",
                ComponentHighlightsEditor.Status == MyConvert.ToShort((string)item[ComponentHighlights.Status])
            );
            aCommand.WhereBuilder = ComponentHighlightsEditor.ComponentID == aID;
            return aCommand.ExecuteNonQuery(index);
        }

        /// <summary>
        /// 生成修改组件编辑表默认值的命令
        /// </summary>
        /// <param name="item">组件编辑表的查询结果</param>
        /// <returns>修改命令</returns>
        public static CommandX CreateUpdateHighlight(DataReaderItem item, long aID)
        {
            // Builds the same update as UpdateHighlightFromReader, limited to ComponentID aID, but
            // returns it without running.
            CommandX aCommand = ComponentHighlightsEditor.Update(
                ComponentHighlightsEditor.ImageUrl == (string)item[ComponentHighlights.ImageUrl],
                ComponentHighlightsEditor.ComponentBindings == (string)item[ComponentHighlights.ComponentBindings],
                ComponentHighlightsEditor.ComponentLevel == (string)item[ComponentHighlights.ComponentLevel],
                ComponentHighlightsEditor.NegativeReason == (string)item[ComponentHighlights.NegativeReason],
                ComponentHighlightsEditor.Pause == MyConvert.ToShort((string)item[ComponentHighlights.Pause]),
                ComponentHighlightsEditor.EditorTag == 0,
                ComponentHighlightsEditor.LocalStatus == "",
                ComponentHighlightsEditor.Status == MyConvert.ToShort((string)item[ComponentHighlights.Status])
            );
            aCommand.WhereBuilder = ComponentHighlightsEditor.ComponentID == aID;
            return aCommand;
        }

        /// <summary>
        /// 修改组件编辑表的默认值
        /// </summary>
        /// <param name="index">数据库连接</param>
        /// <param name="aWhere">更改什么值的条件</param>
        /// <param name="aParameters">值</param>
        public static void UpdateHighlights(DBIndex index, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            CommandX aCommand = ComponentHighlightsEditor.Update();
            // With params, a call that passes no values gets an empty array rather than null, so
            // this check only skips an explicit null argument.
            if (aParameters != null)
            {
                aCommand.Parameters = aParameters;
            }
            // When aWhere is null, no filter is added here, and the command keeps whatever
            // Update() gave it.
            if (aWhere != null)
            {
                aCommand.WhereBuilder = aWhere;
            }

            // The affected count is discarded, so callers cannot learn how many records changed.
            aCommand.ExecuteNonQuery(index);
        }

        /// <summary>
        /// 查询组件编辑表的记录
        /// </summary>
        /// <param name="index">数据库连接</param>
        /// <param name="aSqlColumns">字段</param>
        /// <param name="where">查询条件</param>
        /// <returns>查询的结果</returns>
        public static DataReader ReadHighlights(DBIndex index, SqlColumn[] aSqlColumns, WhereBuilder where = null)
        {
            CommandX aCommand = ComponentHighlightsEditor.Select(aSqlColumns);
            // Without a where, no filter is set here; the reader is returned for the caller to
            // read.
            if (where != null)
            {
                aCommand.WhereBuilder = where;
            }

            return aCommand.ExecuteDataReader(index);
        }

        /// <summary>
        /// 获取组件编辑值的参数
        /// </summary>
        /// <param name="index">数据库连接</param>
        /// <param name="ID">记录项的ID</param>
        /// <returns>参数的数组</returns>
        public static Parameter[] BuildHighlightParametersById(DBIndex index, long ID, long aID)
        {
            // ID picks the source row and aID becomes the ComponentID in the result. Because First
            // takes the first row read, a record with ComponentID equal to ID must exist. No
            // editor value is passed, so LocalStatus stays the row's own.
            return BuildHighlightParameters(ReadHighlights(index, null, ComponentHighlightsEditor.ComponentID == ID).Read().First(), aID);
        }

        /// <summary>
        /// 获取关联Tag表和组件编辑表的参数
        /// </summary>
        /// <param name="aID">组件ID参数</param>
        /// <param name="aTagType">标签类型参数</param>
        /// <param name="aLocalStatus">编辑器类型</param>
        /// <returns>参数的数组</returns>
        public static Parameter[] BuildTagParameters(long aID, ETagType aTagType, string aLocalStatus = "")
        {
            // Unlike BuildTagFilter, the id comes from aID and the local status from aLocalStatus,
            // which is empty by default. RepeatStatus is fixed at 0, while DataTypes 57 and the
            // zero PlanID and GroupID are the same.
            return new Parameter[]
            {
                Tag.Id == aID,
                Tag.PlanID == 0,
                Tag.GroupID == 0,
                Tag.DataTypes == 57,
                Tag.Tags == (int)aTagType,
                Tag.LocalStatus == aLocalStatus,
                Tag.RepeatStatus == 0
            };
        }

        /// <summary>
        /// 更新组件编辑表的编辑标记
        /// </summary>
        /// <param name="index">数据库连接</param>
        /// <param name="UpdateList">主键的列表</param>
        /// <returns>更新的数量</returns>
        public static int SetEditorTagForIdList(DBIndex index, List<long> UpdateList)
        {
            // Builds the same update as SetEditorTagForIds, setting EditorTag to 3 for every
            // ComponentID in the list.
            CommandX aCommand = ComponentHighlightsEditor.Update(ComponentHighlightsEditor.EditorTag == 3);
            aCommand.WhereBuilder = ComponentHighlightsEditor.ComponentID == UpdateList.ToArray();
            return aCommand.ExecuteNonQuery(index);
        }

        /// <summary>
        /// 插入组件编辑表的记录,编辑器类型取自查询结果
        /// </summary>
        /// <param name="index">数据库连接</param>
        /// <param name="item">组件编辑表的查询结果</param>
        /// <param name="aID">指定的ID</param>
        /// <returns>插入的数量</returns>
        public static int InsertHighlightWithoutStatus(DBIndex index, DataReaderItem item, long aID)
        {
            // Passing null keeps the row's LocalStatus, which is the same as calling
            // InsertHighlightFromReader with a null aSetEditor.
            CommandX aCommand = ComponentHighlightsEditor.Insert(BuildHighlightParameters(item, aID, null));
            return aCommand.ExecuteNonQuery(index);
        }
    }
}
