/*
 * Builds and runs SQL against a component editor table: selects, inserts, updates, tag-only
 * updates and hard deletes keyed by component id. BuildComponentValues is the shared core. It
 * turns one reader row plus optional overrides into a full column-value list, which
 * InsertComponent, InsertComponentWithStatus, CreateInsertCommand and LoadComponentValues all
 * reuse. CreateUpdateFromReader works the other way, writing a row read with main-table columns
 * over an editor row and resetting its editor-only markers. Methods that return a Command leave
 * execution to the caller; methods taking a DBIndex execute at once. The tag parameter arrays
 * target a separate tag table, with group and plan ids fixed at zero.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ComponentGoodsWindowData {
    /// <summary>
    /// Every member is static and no fields are kept, so calls share no state and can run in any
    /// order; each call builds a fresh command.
    /// </summary>
    internal class ComponentGoodsQueries {
        #region SqlTag

        /// <summary>
        /// 查询标签
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagFilter(DataReaderItem a, ETagType b) => new Parameter[] {
                Tag.Id == (string)a[ComponentGoodsWindowEditor.ComponentID],
                Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentGoodsWindow,
                Tag.Tags == (int)b,
                Tag.LocalStatus == (string)a[ComponentGoodsWindowEditor.LocalStatus],
                Tag.RepeatStatus == (string)a[ComponentGoodsWindowEditor.Repeat],
                Tag.GroupID == 0,
                Tag.PlanID == 0,
            };

        #endregion

        #region common

        /// <summary>
        /// 查询组件
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command SelectEditorWithComponents(List<SqlColumn> a) {
            // List<T>.ToArray is an instance call, so a null column list throws
            // NullReferenceException here.
            var cmd = ComponentGoodsWindowEditor.Select(a.ToArray());
            // The inner join keeps only editor rows whose ComponentID has a matching ComponentId
            // in ComponentList; editor rows with no list entry drop out of the result.
            cmd.InnerJoin(
                ComponentList,
                new ColumnPair(ComponentGoodsWindowEditor.ComponentID,
                   ComponentList.ComponentId)
            );
            // The command is returned unexecuted, so the caller can add a filter and choose the
            // database before running it.
            return cmd;
        }

        #endregion

        #region del

        /// <summary>
        /// 删除组件
        /// </summary>
        /// <param name="db"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int MarkComponentsDeleted(DBIndex db, List<long> a) {
            // This is a soft delete: only EditorTag is set to Delete, and the row and its other
            // columns stay. DeleteComponentsByIds is the method that removes rows.
            var cmd = ComponentGoodsWindowEditor.Update(
                 ComponentGoodsWindowEditor.EditorTag
                    == (int)Prilarix.HuiChuan.ETagType.Delete
             );
            // The filter is built from the whole id list at once, so one statement marks every
            // listed component; a null list throws NullReferenceException at ToArray.
            cmd.WhereBuilder = ComponentGoodsWindowEditor.ComponentID == a.ToArray();
            // ExecuteNonQuery returns the affected-row count; ids that match no row add nothing,
            // so the count can be lower than the list length.
            return cmd.ExecuteNonQuery(db);
        }

        /// <summary>
        /// 永久删除组件
        /// </summary>
        /// <param name="db"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteComponentsByIds(DBIndex db, List<long> a) => ComponentGoodsWindowEditor.Delete(
            ComponentGoodsWindowEditor.ComponentID == a.ToArray()).ExecuteNonQuery(db);

        #endregion

        #region edit

        /// <summary>
        /// 新增编辑区
        /// </summary>
        /// <param name="db"></param>
        /// <param name="item"></param>
        /// <param name="aComponentId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertComponentWithStatus(DBIndex db, DataReaderItem item, long aComponentId, string aLocalStatus, Dictionary<SqlColumn, object> aContrast = null) => ComponentGoodsWindowEditor.Insert(
            BuildComponentValues(item, aComponentId, aLocalStatus, aContrast)).ExecuteNonQuery(db);

        /// <summary>
        /// 获取编辑区
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildComponentValues(DataReaderItem a, long b, string aLocalStatus = null, Dictionary<SqlColumn, object> aContrast = null) {
            // When no overrides are passed this stays null, and every override lookup below checks
            // for null first, so all values come from the reader row.
            Dictionary<Column, object> contrast = null;
            if (aContrast != null) {
                // Re-keys the overrides from SqlColumn to its Column so they can be looked up with
                // the editor column members; if two SqlColumns share one Column, ToDictionary
                // throws ArgumentException.
                contrast = aContrast.ToDictionary(pair => pair.Key.Column, pair => pair.Value);
            }
            // The default local status comes from the row itself.
            var localStatus = (string)a[ComponentGoodsWindowEditor.LocalStatus];
            // Only null means "keep the row's value"; an empty string is a real override. For
            // example, InsertComponent passes null and keeps the row's status, while a caller
            // passing "" writes an empty status.
            if (aLocalStatus != null) {
                localStatus = aLocalStatus;
            }
            // One variable receives every TryGetValue result below; it is read only in the branch
            // where that lookup succeeded, so its initial value never reaches a column.
            object value = "";
            // Only ComponentLevel, ComponentBindings and the four Image_url_picture columns can be
            // overridden. The text and link columns, Pause, Status, NegativeReason and Repeat
            // always come from the row, EditorTag is always set to Update, and no Image_id_picture
            // column is written. ComponentID comes from b, not the row, so a row can be copied
            // under another id. Example: overrides {ComponentLevel: "3"} give ComponentLevel =
            // MyConvert.ToInt("3", 0), while the images keep the row's values.
            return new Parameter[] {
                 ComponentGoodsWindowEditor.ComponentID == b,
                ComponentGoodsWindowEditor.ComponentTemplateId == (string)a[ComponentGoodsWindowEditor.ComponentTemplateId],
                ComponentGoodsWindowEditor.ComponentLevel == (contrast != null && contrast.TryGetValue(ComponentGoodsWindowEditor.ComponentLevel, out value)
                            ? MyConvert.ToInt(value, 0) : (int)a[ComponentGoodsWindowEditor.ComponentLevel]),
                ComponentGoodsWindowEditor.ComponentBindings == (
                        contrast!=null && contrast.TryGetValue(ComponentGoodsWindowEditor.ComponentBindings, out value)?
                    MyConvert.ToString( value):(string)a[ComponentGoodsWindowEditor.ComponentBindings]),
                        ComponentGoodsWindowEditor.Text_text_1 == (string)a[ComponentGoodsWindowEditor.Text_text_1],
                        ComponentGoodsWindowEditor.Text_text_2 == (string)a[ComponentGoodsWindowEditor.Text_text_2],
                        ComponentGoodsWindowEditor.Url_link_1 == (string)a[ComponentGoodsWindowEditor.Url_link_1],
                        ComponentGoodsWindowEditor.Text_text_3 == (string)a[ComponentGoodsWindowEditor.Text_text_3],
                        ComponentGoodsWindowEditor.Text_text_4 == (string)a[ComponentGoodsWindowEditor.Text_text_4],
                        ComponentGoodsWindowEditor.Url_link_2 == (string)a[ComponentGoodsWindowEditor.Url_link_2],
                        ComponentGoodsWindowEditor.Text_text_5 == (string)a[ComponentGoodsWindowEditor.Text_text_5],
                        ComponentGoodsWindowEditor.Text_text_6 == (string)a[ComponentGoodsWindowEditor.Text_text_6],
                        ComponentGoodsWindowEditor.Url_link_3 == (string)a[ComponentGoodsWindowEditor.Url_link_3],
                        ComponentGoodsWindowEditor.Text_text_7 == (string)a[ComponentGoodsWindowEditor.Text_text_7],
                        ComponentGoodsWindowEditor.Text_text_8 == (string)a[ComponentGoodsWindowEditor.Text_text_8],
                        ComponentGoodsWindowEditor.Url_link_4 == (string)a[ComponentGoodsWindowEditor.Url_link_4],
                        ComponentGoodsWindowEditor.Image_url_picture_1 == (
                        contrast!=null && contrast.TryGetValue(ComponentGoodsWindowEditor.Image_url_picture_1, out value)?
                    MyConvert.ToString(value):(string)a[ComponentGoodsWindowEditor.Image_url_picture_1]),
                        ComponentGoodsWindowEditor.Image_url_picture_2 == (
                        contrast!=null && contrast.TryGetValue(ComponentGoodsWindowEditor.Image_url_picture_2, out value)?
                    MyConvert.ToString(value):(string)a[ComponentGoodsWindowEditor.Image_url_picture_2]),
                        ComponentGoodsWindowEditor.Image_url_picture_3 == (
                        contrast!=null && contrast.TryGetValue(ComponentGoodsWindowEditor.Image_url_picture_3, out value)?
                    MyConvert.ToString(value):(string)a[ComponentGoodsWindowEditor.Image_url_picture_3]),
                        ComponentGoodsWindowEditor.Image_url_picture_4 == (
                        contrast!=null && contrast.TryGetValue(ComponentGoodsWindowEditor.Image_url_picture_4, out value)?
                    MyConvert.ToString(value):(string)a[ComponentGoodsWindowEditor.Image_url_picture_4]),
                ComponentGoodsWindowEditor.Pause == (string)a[ComponentGoodsWindowEditor.Pause],
                ComponentGoodsWindowEditor.Status == (string)a[ComponentGoodsWindowEditor.Status],
                ComponentGoodsWindowEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Update,
                ComponentGoodsWindowEditor.NegativeReason == (string)a[ComponentGoodsWindowEditor.NegativeReason],
                ComponentGoodsWindowEditor.LocalStatus == localStatus,
                ComponentGoodsWindowEditor.Repeat == (string)a[ComponentGoodsWindowEditor.Repeat],
            };
        }

        /// <summary>
        /// 更新编辑区
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CreateUpdateFromReader(DataReaderItem a, long b) {
            // Values are read through ComponentGoodsWindow columns but written to
            // ComponentGoodsWindowEditor columns, so the reader must come from a query on the main
            // table. Unlike BuildComponentValues, this also copies the four Image_id_picture
            // columns and leaves Repeat untouched. Pause and Status are cast to string and then
            // converted with MyConvert.ToShort. EditorTag returns to Default and LocalStatus is
            // set to an empty string.
            var cmd = ComponentGoodsWindowEditor.Update(
                    //主表
                ComponentGoodsWindowEditor.ComponentID == (string)a[ComponentGoodsWindow.ComponentID],
                ComponentGoodsWindowEditor.ComponentTemplateId == (string)a[ComponentGoodsWindow.ComponentTemplateId],
                ComponentGoodsWindowEditor.ComponentLevel == (string)a[ComponentGoodsWindow.ComponentLevel],
                ComponentGoodsWindowEditor.ComponentBindings == (string)a[ComponentGoodsWindow.ComponentBindings],
                ComponentGoodsWindowEditor.Text_text_1 == (string)a[ComponentGoodsWindow.Text_text_1],
                ComponentGoodsWindowEditor.Text_text_2 == (string)a[ComponentGoodsWindow.Text_text_2],
                ComponentGoodsWindowEditor.Url_link_1 == (string)a[ComponentGoodsWindow.Url_link_1],
                ComponentGoodsWindowEditor.Text_text_3 == (string)a[ComponentGoodsWindow.Text_text_3],
                ComponentGoodsWindowEditor.Text_text_4 == (string)a[ComponentGoodsWindow.Text_text_4],
                ComponentGoodsWindowEditor.Url_link_2 == (string)a[ComponentGoodsWindow.Url_link_2],
                ComponentGoodsWindowEditor.Text_text_5 == (string)a[ComponentGoodsWindow.Text_text_5],
                ComponentGoodsWindowEditor.Text_text_6 == (string)a[ComponentGoodsWindow.Text_text_6],
                ComponentGoodsWindowEditor.Url_link_3 == (string)a[ComponentGoodsWindow.Url_link_3],
                ComponentGoodsWindowEditor.Text_text_7 == (string)a[ComponentGoodsWindow.Text_text_7],
                ComponentGoodsWindowEditor.Text_text_8 == (string)a[ComponentGoodsWindow.Text_text_8],
                ComponentGoodsWindowEditor.Url_link_4 == (string)a[ComponentGoodsWindow.Url_link_4],
                ComponentGoodsWindowEditor.Image_url_picture_1 == (string)a[ComponentGoodsWindow.Image_url_picture_1],
                ComponentGoodsWindowEditor.Image_id_picture_1 == (string)a[ComponentGoodsWindow.Image_id_picture_1],
                ComponentGoodsWindowEditor.Image_url_picture_2 == (string)a[ComponentGoodsWindow.Image_url_picture_2],
                ComponentGoodsWindowEditor.Image_id_picture_2 == (string)a[ComponentGoodsWindow.Image_id_picture_2],
                ComponentGoodsWindowEditor.Image_url_picture_3 == (string)a[ComponentGoodsWindow.Image_url_picture_3],
                ComponentGoodsWindowEditor.Image_id_picture_3 == (string)a[ComponentGoodsWindow.Image_id_picture_3],
                ComponentGoodsWindowEditor.Image_url_picture_4 == (string)a[ComponentGoodsWindow.Image_url_picture_4],
                ComponentGoodsWindowEditor.Image_id_picture_4 == (string)a[ComponentGoodsWindow.Image_id_picture_4],
                ComponentGoodsWindowEditor.NegativeReason == (string)a[ComponentGoodsWindow.NegativeReason],
                ComponentGoodsWindowEditor.Pause == MyConvert.ToShort((string)a[ComponentGoodsWindow.Pause]),
                ComponentGoodsWindowEditor.Status == MyConvert.ToShort((string)a[ComponentGoodsWindow.Status]),
                ComponentGoodsWindowEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
                //编辑表独有的字段重置
                ComponentGoodsWindowEditor.LocalStatus == ""
            );
            // The row to overwrite is chosen by b, while the ComponentID written comes from the
            // reader row; if the two differ, the row's id changes to the reader's value.
            cmd.WhereBuilder = ComponentGoodsWindowEditor.ComponentID == b;
            // Returned unexecuted; the caller runs it against its chosen database.
            return cmd;
        }

        /// <summary>
        /// 组件编辑器修改数据
        /// </summary>
        /// <param name="aParameters"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateWithParameters(DBIndex db, WhereBuilder aWhereBuilder, params Parameters[] aParameters) {
            // Starts an update with no assignments, so every written value comes from aParameters.
            var cmd = ComponentGoodsWindowEditor.Update();
            // Through params, a call with no extra arguments yields an empty array rather than
            // null, so this check skips only an explicit null; an empty array is still assigned.
            if (aParameters != null) {
                cmd.Parameters = aParameters;
            }
            // When aWhereBuilder is null, no filter is set here and the command keeps whatever
            // where clause it starts with.
            if (aWhereBuilder != null) {
                cmd.WhereBuilder = aWhereBuilder;
            }
            // The affected-row count is discarded, so callers cannot tell whether any row matched.
            cmd.ExecuteNonQuery(db);
        }

        #endregion

        #region query

        /// <summary>
        /// 获取编辑区数据
        /// </summary>
        /// <param name="db"></param>
        /// <param name="aColumns"></param>
        /// <param name="aWhere"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectColumnsReader(DBIndex db, SqlColumn[] aColumns, WhereBuilder aWhere = null) {
            // The column array goes to Select unchanged; LoadComponentValues passes null here.
            var cmd = ComponentGoodsWindowEditor.Select(aColumns);
            // When aWhere is null, no filter is added here.
            if (aWhere != null) {
                cmd.WhereBuilder = aWhere;
            }
            // The reader is returned for the caller to consume; nothing here reads or closes it.
            return cmd.ExecuteDataReader(db);
        }

        /// <summary>
        /// 编辑区含有的数据
        /// </summary>
        /// <param name="db"></param>
        /// <param name="componentId"></param>
        /// <param name="componentLevel"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] LoadComponentValues(DBIndex db, long componentId, long componentLevel) {
            // Filters by componentId alone and passes a null column list through.
            var reader = SelectColumnsReader(db,null, ComponentGoodsWindowEditor.ComponentID == componentId);
            // Reads all matching rows into an array before one is picked.
            var dataArray = reader.Read().ToArray();
            // First throws InvalidOperationException when no row has this componentId; when
            // several rows match, only the first is used.
            var firstData = dataArray.First();
            // componentLevel is passed as BuildComponentValues' second argument, so it becomes the
            // ComponentID value in the result, while ComponentLevel comes from the row. Example:
            // componentId 5 with componentLevel 2 yields ComponentID == 2. With no status or
            // overrides given, every other value is the row's own.
            return BuildComponentValues(firstData, componentLevel);
        }

        /// <summary>
        /// 获取查重历史作品的参数
        /// </summary>
        /// <param name="componentId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagValues(long componentId, ETagType type,string aLocalStatus="") => new Parameter[] {
                Tag.Id == componentId,
                Tag.PlanID == 0,
                Tag.GroupID == 0,
                Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentGoodsWindow,
                Tag.Tags == (int)type,
                Tag.LocalStatus == aLocalStatus,
                Tag.RepeatStatus == 0
            };

        #endregion

        #region 修改本地线上标记

        /// <summary>
        /// 删除组件
        /// </summary>
        /// <param name="db"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SetEditorTagForIdList(DBIndex db, List<long> a) {
            // Sets EditorTag to Delete for the listed ids, the same statement
            // MarkComponentsDeleted builds; no other column is touched.
            var cmd = ComponentGoodsWindowEditor.Update(
                 ComponentGoodsWindowEditor.EditorTag
                    == (int)Prilarix.HuiChuan.ETagType.Delete
             );
            // The whole id list becomes the filter; a null list throws NullReferenceException at
            // ToArray.
            cmd.WhereBuilder = ComponentGoodsWindowEditor.ComponentID == a.ToArray();
            // Returns the row count that ExecuteNonQuery reports.
            return cmd.ExecuteNonQuery(db);
        }

        #endregion

        #region 修改操作快捷sql

        /// <summary>
        /// 新增编辑区
        /// </summary>
        /// <param name="db"></param>
        /// <param name="item"></param>
        /// <param name="aComponentId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertComponent(DBIndex db, DataReaderItem item, long aComponentId, Dictionary<SqlColumn, object> aContrast = null) => ComponentGoodsWindowEditor.Insert(
            BuildComponentValues(item, aComponentId, null, aContrast)).ExecuteNonQuery(db);

        /// <summary>
        /// 新增编辑区
        /// </summary>
        /// <param name="item"></param>
        /// <param name="aComponentId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CreateInsertCommand(DataReaderItem item, long aComponentId, string aLocalStatus=null, Dictionary<SqlColumn, object> aContrast = null) => ComponentGoodsWindowEditor.Insert(
            BuildComponentValues(item, aComponentId, aLocalStatus, aContrast));

        #endregion
    }
}
