/*
 * Builds and runs the database commands for local editing of long-chain components against the
 * ComponentLongChainEditor table, which holds the locally edited copy of each component, plus
 * matching rows in the Tag table. Most helpers turn a reader row into a Parameter array. Insert
 * helpers wrap that array in an Insert command, which either runs at once or is returned
 * unexecuted so the caller can batch it. The EditorTag column carries the local change state: the
 * row-to-parameter builder always writes 1, BuildComponentUpdate resets it to 0, and the two mark
 * helpers write ETagType.Delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;

namespace ComponentLongChainData
{
    internal class ComponentLongChainQueries
    {
        #region 补丁

        public static Parameter[] BuildTagParameters(DataReaderItem aDataReaderItem, ETagType aTagType)
        {
            // The row must hold ComponentID, LocalStatus and Repeat as strings, or the casts
            // throw; the component ID goes into Tag.Id as a string, and plan and group stay 0
            // because the tag is keyed to the component alone.
            return new Parameter[]
          {
               //按ID与类型找
               Prilarix.Data.V3.HuiChuan.Tag.Id== (string)aDataReaderItem[HuiChuan.ComponentLongChainEditor.ComponentID],
               Prilarix.Data.V3.HuiChuan.Tag.DataTypes== (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentLongChain,
               Prilarix.Data.V3.HuiChuan.Tag.Tags== (int)aTagType,
               Prilarix.Data.V3.HuiChuan.Tag.LocalStatus== (string)aDataReaderItem[HuiChuan.ComponentLongChainEditor.LocalStatus],
               Prilarix.Data.V3.HuiChuan.Tag.RepeatStatus== (string)aDataReaderItem[ComponentLongChainEditor.Repeat],
               Prilarix.Data.V3.HuiChuan.Tag.GroupID== (long)0,
               Prilarix.Data.V3.HuiChuan.Tag.PlanID== (long)0,

           };
        }
        #endregion

        #region 批量删除
        /// <summary>
        /// 批量删除-之直接删除
        /// </summary>
        public static Command SelectEditorJoinedComponents(List<SqlColumn> aSqlColumns)
        {
            // The column list is copied to an array as given; the caller chooses which editor and
            // ComponentList columns it reads.
            Command command = HuiChuan.ComponentLongChainEditor.Select(aSqlColumns.ToArray());
            // The inner join drops editor rows whose ComponentID has no ComponentList entry with
            // the same ComponentId.
            command.InnerJoin(ComponentList, new ColumnPair(HuiChuan.ComponentLongChainEditor.ComponentID, ComponentList.ComponentId));
            return command;
        }
        /// <summary>
        /// 批量删除-标记本地数据为删除
        /// </summary>
        public static int MarkComponentsDeleted(DBIndex aIndex, List<long> aIDs)
        {
            // Only EditorTag changes, so the row keeps its data and is just flagged for deletion.
            Command command = HuiChuan.ComponentLongChainEditor.Update(
                  ComponentLongChainEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete
                  );
            // The whole ID list becomes one condition, so a single statement updates every listed
            // component.
            command.WhereBuilder = (HuiChuan.ComponentLongChainEditor.ComponentID == aIDs.ToArray());
            return command.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 批量删除-直接删除本地数据库
        /// </summary>
        public static int DeleteComponentsByIds(DBIndex aIndex, List<long> aIDs)
        {
            // Removes the editor rows outright and returns the affected row count; the batch step
            // treats a count of 0 or less as nothing deleted and logs it.
            return HuiChuan.ComponentLongChainEditor.Delete(HuiChuan.ComponentLongChainEditor.ComponentID == aIDs.ToArray()).ExecuteNonQuery(aIndex);
        }
        #endregion

        #region 新增-修改-删除

        /// <summary>
        /// 新增或修改-不同步-可执行修改--插入-全属性，
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aDataReaderItem"></param>
        /// <param name="aComponentID"></param>
        /// <param name="aEditorTag"></param>
        /// <param name="aParameterFormColumns"></param>
        /// <returns></returns>
        public static int InsertComponentWithTemplate(DBIndex aIndex, DataReaderItem aDataReaderItem, long aComponentID, string aEditorTag, Dictionary<SqlColumn, object?>? aParameterFormColumns = null)
        {
            // The aEditorTag argument ends up in the LocalStatus column, not in EditorTag, which
            // BuildComponentParameters always sets to 1.
            return HuiChuan.ComponentLongChainEditor.Insert(BuildComponentParameters(aDataReaderItem, aComponentID, aEditorTag, aParameterFormColumns)).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 获得同新增的参数-短参数
        /// </summary>
        /// <param name="aDataReaderItem"></param>
        /// <param name="aID"></param>
        /// <param name="aEditorTag"></param>
        /// <param name="aParameterFormColumns"></param>
        /// <returns></returns>
        public static Parameter[] BuildComponentParameters(DataReaderItem aDataReaderItem, long aID, string? aEditorTag = null, Dictionary<SqlColumn, object?>? aParameterFormColumns = null)
        {
            // Entries are re-keyed by their underlying Column so TryGetValue below can match
            // editor columns; two SqlColumns sharing one Column make ToDictionary throw, and only
            // ComponentLevel and ComponentBindings are ever looked up.
            Dictionary<Column, object?>? tParameterFormColumns = aParameterFormColumns?.ToDictionary(k => k.Key.Column, v => v.Value);
            // The row's LocalStatus is the default; a non-null aEditorTag replaces it.
            string tEditorTag = (string)aDataReaderItem[ComponentLongChainEditor.LocalStatus];
            if (aEditorTag != null)
            {
                tEditorTag = aEditorTag;
            }
            object? serValue = "";
            // Every other field is copied from the row by direct cast, so the row must carry these
            // editor columns with matching types. For example, overrides {ComponentLevel: "3"}
            // give level MyConvert.ToInt("3", 0), while a missing key falls back to the row's int
            // value.
            return new Parameter[]
                {
                    HuiChuan.ComponentLongChainEditor.ComponentID == aID,
                    ComponentLongChainEditor.ComponentTemplateId == (string)aDataReaderItem[ComponentLongChainEditor.ComponentTemplateId],
                    ComponentLongChainEditor.ComponentLevel == (tParameterFormColumns != null && tParameterFormColumns.TryGetValue(ComponentLongChainEditor.ComponentLevel, out serValue) ? MyConvert.ToInt(serValue, 0) : (int)aDataReaderItem[ComponentLongChainEditor.ComponentLevel]),
                    ComponentLongChainEditor.ComponentBindings == (tParameterFormColumns != null && tParameterFormColumns.TryGetValue(ComponentLongChainEditor.ComponentBindings, out serValue) ? MyConvert.ToString(serValue) : (string)aDataReaderItem[ComponentLongChainEditor.ComponentBindings]),
                    HuiChuan.ComponentLongChainEditor.Text == (string)aDataReaderItem[HuiChuan.ComponentLongChainEditor.Text],
                    HuiChuan.ComponentLongChainEditor.Click_url == (string)aDataReaderItem[HuiChuan.ComponentLongChainEditor.Click_url],
                    ComponentLongChainEditor.Pause == (string)aDataReaderItem[ComponentLongChainEditor.Pause],
                    ComponentLongChainEditor.Status == (string)aDataReaderItem[ComponentLongChainEditor.Status],
                    ComponentLongChainEditor.EditorTag == 1,
                    ComponentLongChainEditor.NegativeReason == (string)aDataReaderItem[ComponentLongChainEditor.NegativeReason],

                    ComponentLongChainEditor.LocalStatus == tEditorTag,
                    ComponentLongChainEditor.Repeat == (string)aDataReaderItem[ComponentLongChainEditor.Repeat],
                };
        }

        /// <summary>
        /// 新增或修改-可执行修改，保存SDK指令--修改本地-非全属性
        /// </summary>
        /// <param name="aDataReaderItem"></param>
        /// <param name="aComponentID"></param>
        /// <returns></returns>
        public static Command BuildComponentUpdate(DataReaderItem aDataReaderItem, long aComponentID)
        {
            // Values come from the synced ComponentLongChain row and overwrite the editor copy;
            // Pause and Status go through MyConvert.ToShort with 0 as fallback, and EditorTag 0
            // with an empty LocalStatus leaves the row with no pending change.
            Command item = HuiChuan.ComponentLongChainEditor.Update(

                  HuiChuan.ComponentLongChainEditor.ComponentID == (string)aDataReaderItem[ComponentLongChain.ComponentID],

                  ComponentLongChainEditor.ComponentTemplateId == (string)aDataReaderItem[ComponentLongChain.ComponentTemplateId],
                  ComponentLongChainEditor.ComponentLevel == (string)aDataReaderItem[ComponentLongChain.ComponentLevel],
                  ComponentLongChainEditor.ComponentBindings == (string)aDataReaderItem[ComponentLongChain.ComponentBindings],
                  HuiChuan.ComponentLongChainEditor.Text == (string)aDataReaderItem[ComponentLongChain.Text],
                  HuiChuan.ComponentLongChainEditor.Click_url == (string)aDataReaderItem[ComponentLongChain.Click_url],
                  ComponentLongChainEditor.NegativeReason == (string)aDataReaderItem[ComponentLongChain.NegativeReason],
                  ComponentLongChainEditor.Pause == MyConvert.ToShort((string)aDataReaderItem[ComponentLongChain.Pause], 0),
                  ComponentLongChainEditor.Status == MyConvert.ToShort((string)aDataReaderItem[ComponentLongChain.Status], 0),

                  ComponentLongChainEditor.EditorTag == 0,
                  ComponentLongChainEditor.LocalStatus == string.Empty
             );
            // The filter uses the caller's ID, while the ComponentID column itself is set from the
            // row, so both must name the same component.
            item.WhereBuilder = (HuiChuan.ComponentLongChainEditor.ComponentID == aComponentID);
            return item;
        }
        /// <summary>
        /// 组合更新
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aWhereBuilder"></param>
        /// <param name="aParameters"></param>
        public static void UpdateComponents(DBIndex aIndex, WhereBuilder aWhereBuilder, params Parameters[] aParameters)
        {
            // Starts with no parameters; a null aParameters leaves it that way.
            Command command = HuiChuan.ComponentLongChainEditor.Update(Array.Empty<Parameter>());

            if (aParameters != null)
            {
                command.Parameters = aParameters;
            }

            // With a null aWhereBuilder no filter is set here, so the statement is limited only by
            // whatever the command already carries.
            if (aWhereBuilder != null)
            {
                command.WhereBuilder = aWhereBuilder;
            }
            command.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 组合查询
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aSqlColumns"></param>
        /// <param name="aWhereBuilder"></param>
        /// <returns></returns>
        public static DataReader SelectComponents(DBIndex aIndex, SqlColumn[] aSqlColumns, WhereBuilder? aWhereBuilder = null)
        {
            // The column array goes straight to Select, and a null aWhereBuilder leaves the query
            // without a filter from this method.
            Command command = HuiChuan.ComponentLongChainEditor.Select(aSqlColumns);

            if (aWhereBuilder != null)
            {
                command.WhereBuilder = aWhereBuilder;
            }

            return command.ExecuteDataReader(aIndex);
        }






        /// <summary>
        /// 获得同组新增的参数
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aComponentID"></param>
        /// <param name="aNewComponentID"></param>
        /// <returns></returns>
        public static Parameter[] BuildComponentParametersById(DBIndex aIndex, long aComponentID, long aNewComponentID)
        {
            // Reads the stored editor row for aComponentID and copies it under aNewComponentID
            // with the row's own LocalStatus; First throws if no row matches.
            DataReaderItem logItem = SelectComponents(aIndex, null, (ComponentLongChainEditor.ComponentID == aComponentID)).Read().ToArray().First();
            Parameter[] Parameters = BuildComponentParameters(logItem, aNewComponentID);

            return Parameters;
        }
        #endregion

        #region 创意同步
        public static Parameter[] BuildTagParametersById(long aID, ETagType aTagType, string? aLocalStatus = "")
        {
            // Unlike BuildTagParameters, the ID stays numeric, RepeatStatus is fixed at 0, and
            // LocalStatus comes from the caller, defaulting to an empty string.
            return new Parameter[]
            {
                HuiChuan.Tag.Id== aID,//关键词
                HuiChuan.Tag.PlanID== 0,
                HuiChuan.Tag.GroupID== 0,
                HuiChuan.Tag.DataTypes== (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentLongChain,
                HuiChuan.Tag.Tags== (int)aTagType,
                HuiChuan.Tag.LocalStatus== aLocalStatus,
                HuiChuan.Tag.RepeatStatus== 0,
            };
        }
        #endregion

        #region 直接插入
        /// <summary>
        /// 直接执行修改-标记本地数据为删除
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aIDs"></param>
        /// <returns></returns>
        public static int MarkComponentsDeletedByIds(DBIndex aIndex, List<long> aIDs)
        {
            // Same statement as MarkComponentsDeleted: flags the listed IDs with ETagType.Delete
            // and returns the affected row count.
            Command command = HuiChuan.ComponentLongChainEditor.Update(
                ComponentLongChainEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete
            );
            command.WhereBuilder = (HuiChuan.ComponentLongChainEditor.ComponentID == aIDs.ToArray());
            return command.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 直接执行修改-之直接插入本地数据库-会进行EditorTag
        /// </summary>
        /// <param name="aIndex"></param>
        public static int InsertComponentRecord(DBIndex aIndex, DataReaderItem aDataReaderItem, long aID, Dictionary<SqlColumn, object?>? aParameterFormColumns = null)
        {
            // Passes null for aEditorTag, so LocalStatus keeps the row's value and EditorTag
            // becomes 1.
            return HuiChuan.ComponentLongChainEditor.Insert(
                BuildComponentParameters(aDataReaderItem, aID, null, aParameterFormColumns)).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 直接执行修改-之直接插入本地数据库--会进行EditorTag,不执行只为了SQL语句
        /// </summary>
        /// <param name="aDataReaderItem"></param>
        public static Command CreateComponentInsert(DataReaderItem aDataReaderItem, long aID, string? aEditorTag = null, Dictionary<SqlColumn, object?>? aParameterFormColumns = null)
        {
            // Not executed; the caller gets the Insert command, for example to run it later
            // together with other commands.
            return HuiChuan.ComponentLongChainEditor.Insert(
                BuildComponentParameters(aDataReaderItem, aID, aEditorTag, aParameterFormColumns));
        }
        #endregion
    }
}
