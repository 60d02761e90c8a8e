/*
 * Builds and runs Prilarix data-layer commands for the goods-card editor table, plus two builders
 * of Tag field values. BuildEditorValues is the core: it turns one reader row into the full editor
 * field list under a new component id, and the insert helpers and LoadEditorValuesById all pass
 * through it. CreateEditorUpdateFromCard goes the other way, overwriting an editor row from a
 * ComponentGoodsCard row. Every member is static and holds no state. The EditorTag column carries
 * the shared convention: inserts write 1, the overwrite from the card writes 0, and the two mark
 * methods write 3.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using System.Collections.Generic;
using System.Linq;
using Tables = Prilarix.Data.V3.HuiChuan;

namespace ComponentEditors {
    /// <summary>
    /// 数据中心数据库操作的原子化方法
    /// </summary>
    internal class EditorQueries {

        #region 构建查询参数
        /// <summary>
        /// 构建插入SComponentGoodsCardEditor的参数
        /// </summary>
        /// <param name="aDataReaderItem"></param>
        /// <param name="aComponentID"></param>
        /// <param name="aLocalStatus"></param>
        /// <param name="aDataList"></param>
        /// <returns></returns>
        public static Parameter[] BuildEditorValues(DataReaderItem aDataReaderItem, long aComponentID ,
            string aLocalStatus=null, Dictionary<SqlColumn, object> aDataList = null) {
            // The row's own LocalStatus is the default. It is replaced below only when
            // aLocalStatus is non-null, so an empty string still overrides it while null keeps the
            // row value.
            string aLocalStatus2 = (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.LocalStatus];
            Dictionary<Column, object> keyValues = null;
            if (aDataList != null) {
                // Re-keys the overrides by their underlying Column so TryGetValue below can look
                // them up with the table's Column fields. ToDictionary throws ArgumentException if
                // two SqlColumn keys share one Column. Only ComponentLevel, ComponentBindings and
                // Image_url_picture_1 are looked up, so any other entry in aDataList has no
                // effect.
                keyValues = aDataList.ToDictionary(a => a.Key.Column, a => a.Value);
            }
            if (aLocalStatus != null) {
                aLocalStatus2 = aLocalStatus;
            }
            // Shared out-variable for every TryGetValue below. Its initial value is never read,
            // because each use is guarded by a successful lookup.
            object aa = "";
            // Field list for one editor row. The id is always aComponentID and EditorTag is always
            // 1; every other column is copied from the reader row unless an override applies.
            // Example: with aDataList mapping ComponentLevel to "2", the level becomes
            // MyConvert.ToInt("2", 0) = 2. Without that entry the reader value is unboxed with
            // (int), which throws if the column is null or not an int. The string casts pass a
            // null column through as null but throw on a non-string value.
            return new Parameter[] {
                        Tables.ComponentGoodsCardEditor.ComponentID == aComponentID, //组合id
                        Tables.ComponentGoodsCardEditor.ComponentTemplateId == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.ComponentTemplateId], //组合模板id
                        Tables.ComponentGoodsCardEditor.ComponentLevel ==  (keyValues != null && keyValues.TryGetValue(Tables.ComponentGoodsCardEditor.ComponentLevel, out aa) ? MyConvert.ToInt(aa, 0) : (int)aDataReaderItem[Tables.ComponentGoodsCardEditor.ComponentLevel]), //组合层级
                        Tables.ComponentGoodsCardEditor.ComponentBindings == (keyValues != null && keyValues.TryGetValue(Tables.ComponentGoodsCardEditor.ComponentBindings, out aa) ? MyConvert.ToString(aa) : (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.ComponentBindings]), //绑定数据key
                        Tables.ComponentGoodsCardEditor.Text_text_1 == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Text_text_1], //文本内容
                        Tables.ComponentGoodsCardEditor.Text_text_2 == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Text_text_2], //文本内容备用2
                        Tables.ComponentGoodsCardEditor.Text_text_3 == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Text_text_3], //文本内容备用3
                        Tables.ComponentGoodsCardEditor.Text_text_4 == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Text_text_4], //文本内容备用4
                        Tables.ComponentGoodsCardEditor.Text_text_5 == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Text_text_5], //文本内容备用5
                        Tables.ComponentGoodsCardEditor.Text_text_6 == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Text_text_6], //文本内容备用6
                        Tables.ComponentGoodsCardEditor.Text_text_7 == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Text_text_7], //文本内容备用7
                        Tables.ComponentGoodsCardEditor.Text_text_8 == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Text_text_8], //文本内容备用8
                        Tables.ComponentGoodsCardEditor.Text_text_9 == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Text_text_9], //文本内容备用9
                        Tables.ComponentGoodsCardEditor.Url_link_1 == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Url_link_1], //跳转到页面地址
                        //图片url
                        Tables.ComponentGoodsCardEditor.Image_url_picture_1 == (keyValues != null && keyValues.TryGetValue(Tables.ComponentGoodsCardEditor.Image_url_picture_1, out aa) ? MyConvert.ToString(aa) : (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Image_url_picture_1]),
                        Tables.ComponentGoodsCardEditor.Image_id_picture_1 == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Image_id_picture_1], //图片id
                        Tables.ComponentGoodsCardEditor.Pause == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Pause], //暂停下载
                        Tables.ComponentGoodsCardEditor.Status == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Status], //状态
                        Tables.ComponentGoodsCardEditor.EditorTag == 1, //编辑器标记
                        Tables.ComponentGoodsCardEditor.NegativeReason == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.NegativeReason], //负面理由
                        Tables.ComponentGoodsCardEditor.LocalStatus == aLocalStatus2, //应用中状态
                        Tables.ComponentGoodsCardEditor.Repeat == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Repeat], //使用次数
            };
        }


        /// <summary>
        /// 构建SComponentGoodsCard的UpdateComponentGoodsCardEditor参数
        /// </summary>
        /// <param name="aDataReaderItem"></param>
        /// <param name="aComponentID"></param>
        /// <returns></returns>
        public static Command CreateEditorUpdateFromCard(DataReaderItem aDataReaderItem, long aComponentID) {

            // Overwrites the editor row with the card row's values, taking the card's own
            // ComponentID column for the id. Pause and Status are parsed to short with 0 as the
            // fallback, EditorTag is reset to 0 and LocalStatus is cleared. All values are read
            // from the ComponentGoodsCard columns of the reader item.
            Command cmd = Tables.ComponentGoodsCardEditor.Update(new Parameter[] {
                        Tables.ComponentGoodsCardEditor.ComponentID == (string)aDataReaderItem[Tables.ComponentGoodsCard.ComponentID], //组合id
                        Tables.ComponentGoodsCardEditor.ComponentTemplateId == (string)aDataReaderItem[Tables.ComponentGoodsCard.ComponentTemplateId], //组合模板id
                        Tables.ComponentGoodsCardEditor.ComponentLevel ==  (string)aDataReaderItem[Tables.ComponentGoodsCard.ComponentLevel], //组合层级
                        Tables.ComponentGoodsCardEditor.ComponentBindings == (string)aDataReaderItem[Tables.ComponentGoodsCard.ComponentBindings], //绑定数据key

                        Tables.ComponentGoodsCardEditor.Text_text_1 == (string)aDataReaderItem[Tables.ComponentGoodsCard.Text_text_1],
                        Tables.ComponentGoodsCardEditor.Text_text_2 == (string)aDataReaderItem[Tables.ComponentGoodsCard.Text_text_2],
                        Tables.ComponentGoodsCardEditor.Text_text_3 == (string)aDataReaderItem[Tables.ComponentGoodsCard.Text_text_3],
                        Tables.ComponentGoodsCardEditor.Text_text_4 == (string)aDataReaderItem[Tables.ComponentGoodsCard.Text_text_4],
                        Tables.ComponentGoodsCardEditor.Text_text_5 == (string)aDataReaderItem[Tables.ComponentGoodsCard.Text_text_5],
                        Tables.ComponentGoodsCardEditor.Text_text_6 == (string)aDataReaderItem[Tables.ComponentGoodsCard.Text_text_6],
                        Tables.ComponentGoodsCardEditor.Text_text_7 == (string)aDataReaderItem[Tables.ComponentGoodsCard.Text_text_7],
                        Tables.ComponentGoodsCardEditor.Text_text_8 == (string)aDataReaderItem[Tables.ComponentGoodsCard.Text_text_8],
                        Tables.ComponentGoodsCardEditor.Text_text_9 == (string)aDataReaderItem[Tables.ComponentGoodsCard.Text_text_9],
                        Tables.ComponentGoodsCardEditor.Url_link_1 == (string)aDataReaderItem[Tables.ComponentGoodsCard.Url_link_1], //跳转到页面地址
                        Tables.ComponentGoodsCardEditor.Image_url_picture_1 == (string)aDataReaderItem[Tables.ComponentGoodsCard.Image_url_picture_1],
                        Tables.ComponentGoodsCardEditor.Image_id_picture_1 == (string)aDataReaderItem[Tables.ComponentGoodsCard.Image_id_picture_1], //图片id

                        Tables.ComponentGoodsCardEditor.NegativeReason == (string)aDataReaderItem[Tables.ComponentGoodsCard.NegativeReason], //负面理由
                        Tables.ComponentGoodsCardEditor.Pause == MyConvert.ToShort((string)aDataReaderItem[Tables.ComponentGoodsCard.Pause], 0), //暂停下载
                        Tables.ComponentGoodsCardEditor.Status == MyConvert.ToShort((string)aDataReaderItem[Tables.ComponentGoodsCard.Status], 0), //状态
                        Tables.ComponentGoodsCardEditor.EditorTag == 0, //编辑器标记
                        Tables.ComponentGoodsCardEditor.LocalStatus == string.Empty
            });
            // The WHERE uses the aComponentID argument, not the id read from the row, so the
            // caller decides which editor row is overwritten. The command is only built here, not
            // executed.
            cmd.WhereBuilder = Tables.ComponentGoodsCardEditor.ComponentID == aComponentID;
            return cmd;
        }
        #endregion

        /// <summary>
        /// 解析填充参数 - 根据组件ID查询组件数据并构建插入参数
        /// </summary>
        /// <param name="dbIndex">数据库索引</param>
        /// <param name="aComponentID">组件ID</param>
        /// <param name="aNewComponentID">新组件ID</param>
        /// <returns>构建好的参数数组</returns>
        public static Parameter[] LoadEditorValuesById(DBIndex dbIndex, long aComponentID, long aNewComponentID) {
            // 查询组件数据
            DataReader rd = QueryEditors(dbIndex, null, Tables.ComponentGoodsCardEditor.ComponentID == aComponentID);
            // First throws InvalidOperationException when no editor row has aComponentID. If
            // several rows match, only the first one read is used, after ToArray has read the
            // whole result.
            var rdItem = rd.Read().ToArray().First();

            // 构建插入参数
            return BuildEditorValues(rdItem, aNewComponentID, null, null);
        }

        #region 执行数据库操作

        /// <summary>
        /// 返回插入组合卡编辑器数据的sql
        /// </summary>
        /// <param name="aDataReaderItem"></param>
        /// <param name="aNewComponentId"></param>
        /// <param name="aLocalStatus"></param>
        /// <param name="aDataList"></param>
        /// <returns></returns>
        public static Command CreateEditorInsert(DataReaderItem aDataReaderItem, long aNewComponentId, string aLocalStatus = null, Dictionary<SqlColumn, object> aDataList = null) {
            // Builds the insert without running it, so callers can batch it with other commands. A
            // null aLocalStatus keeps the source row's LocalStatus.
            return Tables.ComponentGoodsCardEditor.Insert(
                  BuildEditorValues(aDataReaderItem, aNewComponentId, aLocalStatus, aDataList));
        }

        /// <summary>
        /// 插入组合卡编辑器数据
        /// </summary>
        /// <param name="dBIndex"></param>
        /// <param name="aDataReaderItem"></param>
        /// <param name="aNewComponentId"></param>
        /// <param name="aDataList"></param>
        /// <returns></returns>
        public static int InsertEditorRow(DBIndex dBIndex, DataReaderItem aDataReaderItem, long aNewComponentId, Dictionary<SqlColumn, object> aDataList = null) {
            // Builds and runs the insert at once, keeping the source row's LocalStatus, and
            // returns the affected-row count.
            return Tables.ComponentGoodsCardEditor
                .Insert(
                  EditorQueries.BuildEditorValues(aDataReaderItem, aNewComponentId, null, aDataList))
                .ExecuteNonQuery(dBIndex);
        }

        /// <summary>
        /// Works like InsertEditorRow but passes aLocalStatus on, so any non-null value, even an
        /// empty string, replaces the source row's LocalStatus.
        /// </summary>
        public static int InsertEditorRowWithStatus(DBIndex aDBIndex, DataReaderItem aDataReaderItem,
            long aComponentID, string aLocalStatus, Dictionary<SqlColumn, object> aDataList = null) {
            return Tables.ComponentGoodsCardEditor
                .Insert(
                  EditorQueries.BuildEditorValues(aDataReaderItem, aComponentID, aLocalStatus, aDataList))
                .ExecuteNonQuery(aDBIndex);
        }


        /// <summary>
        /// 从数据中心删除组合
        /// </summary>
        /// <param name="dBIndex"></param>
        /// <param name="aIds"></param>
        public static int DeleteComponentRows(DBIndex dBIndex, List<long> aIds) {
            // Hard-deletes every editor row whose ComponentID is in aIds. The sync worker logs an
            // error when the returned count is zero or less.
            return Tables.ComponentGoodsCardEditor
                .Delete(Tables.ComponentGoodsCardEditor.ComponentID == aIds.ToArray())
                .ExecuteNonQuery(dBIndex);
        }

        /// <summary>
        /// 将组合卡的编辑器标记设为3
        /// </summary>
        /// <param name="dBIndex"></param>
        /// <param name="aIds"></param>
        public static int MarkEditorsRemoved(DBIndex dBIndex, List<long> aIds) {
            // Soft removal: the rows stay in the table with EditorTag 3. The sync worker later
            // sends such rows to the overwrite-from-card branch rather than to deletion.
            var cmd = Tables.ComponentGoodsCardEditor
                 .Update(Tables.ComponentGoodsCardEditor.EditorTag == 3);
            cmd.WhereBuilder = Tables.ComponentGoodsCardEditor.ComponentID == aIds.ToArray();
            // Returns the number of rows marked.
            return cmd.ExecuteNonQuery(dBIndex);
        }

        /// <summary>
        /// 将组合卡的编辑器标记设为3
        /// </summary>
        /// <param name="dBIndex"></param>
        /// <param name="aIds"></param>
        public static int MarkEditorsRemovedAlt(DBIndex dBIndex, List<long> aIds) {
            // Issues the same statement as MarkEditorsRemoved: EditorTag is set to 3 for every
            // ComponentID in aIds, and the affected-row count is returned.
            var cmd = Tables.ComponentGoodsCardEditor
                 .Update(Tables.ComponentGoodsCardEditor.EditorTag == 3);
            cmd.WhereBuilder = Tables.ComponentGoodsCardEditor.ComponentID == aIds.ToArray();
            return cmd.ExecuteNonQuery(dBIndex);
        }

        /// <summary>
        /// 根据条件更新组合卡编辑器表字段
        /// </summary>
        /// <param name="dbIndex">数据库索引</param>
        /// <param name="whereBuilder">WHERE条件（为空则更新全表）</param>
        /// <param name="aParameters">要更新的字段及值</param>
        public static void UpdateEditors(DBIndex dbIndex,
            WhereBuilder whereBuilder,
            params Parameters[] aParameters) {
            // Starts with no values. Fields and filter are attached only when given, and the
            // affected-row count from the execution is discarded.
            Command cmd = Tables.ComponentGoodsCardEditor.Update();

            // 设置要更新的字段
            if (aParameters != null) {
                cmd.Parameters = aParameters;
            }

            // 设置WHERE条件（按需更新）
            if (whereBuilder != null) {
                cmd.WhereBuilder = whereBuilder;
            }

            // 执行更新
            cmd.ExecuteNonQuery(dbIndex);
        }

        /// <summary>
        /// 查询组合卡编辑器数据
        /// </summary>
        /// <param name="dbIndex">数据库索引</param>
        /// <param name="columns">要查询的列</param>
        /// <param name="whereBuilder">WHERE条件（可为null）</param>
        /// <returns>数据读取器</returns>
        public static DataReader QueryEditors(DBIndex dbIndex,
            SqlColumn[] columns,
            WhereBuilder whereBuilder = null) {
            // Selects the given columns; LoadEditorValuesById passes null here. The filter is
            // attached only when supplied, so a null whereBuilder leaves the select unfiltered.
            Command cmd = Tables.ComponentGoodsCardEditor.Select(columns);

            if (whereBuilder != null) {
                cmd.WhereBuilder = whereBuilder;
            }

            // The reader is returned unread, and callers iterate it with Read().
            return cmd.ExecuteDataReader(dbIndex);
        }

        /// <summary>
        /// 查询组合卡编辑器并关联组合列表
        /// </summary>
        /// <param name="aColumns">要查询的列</param>
        /// <returns></returns>
        public static Command SelectJoinedEditors(List<SqlColumn> aColumns) {
            // Only builds the joined select and does not run it. The inner join keeps just the
            // editor rows whose ComponentID matches a ComponentList ComponentId, and the caller
            // executes the command.
            Command cmd = Tables.ComponentGoodsCardEditor.Select(aColumns.ToArray());
            cmd.InnerJoin(Tables.ComponentList, new ColumnPair(Tables.ComponentGoodsCardEditor.ComponentID, Tables.ComponentList.ComponentId));
            return cmd;
        }

        #endregion


        /// <summary>
        /// Builds Tag field values for one component with plan 0, group 0, repeat status 0, the
        /// given tag type and DataTypes 66. The default empty aLocalStatus is written as it is.
        /// </summary>
        public static Parameter[] BuildTagFilter(long aComponentId, ETagType atag, string aLocalStatus="") {
            return new Parameter[] {
                Tables.Tag.Id == aComponentId, //组合id
                Tables.Tag.PlanID==0,
                Tables.Tag.GroupID == 0,
                Tables.Tag.DataTypes == 66,
                Tables.Tag.Tags == (int)atag,
                Tables.Tag.LocalStatus == aLocalStatus,
                Tables.Tag.RepeatStatus == 0 //使用次数
            };
        }

        /// <summary>
        /// Builds the same kind of Tag values, but id, LocalStatus and RepeatStatus come from an
        /// editor-table reader item, each cast to string. Plan and group are still 0.
        /// </summary>
        public static Parameter[] BuildTagFilterFromItem(DataReaderItem aDataReaderItem, ETagType atag) {
            return new Parameter[] {
                Tables.Tag.Id == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.ComponentID], //组合id
                Tables.Tag.DataTypes == 66,
                Tables.Tag.Tags == (int)atag,
                Tables.Tag.LocalStatus == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.LocalStatus],
                Tables.Tag.RepeatStatus == (string)aDataReaderItem[Tables.ComponentGoodsCardEditor.Repeat], //使用次数
                Tables.Tag.GroupID == 0,
                Tables.Tag.PlanID == 0
            };
        }

    }
}
