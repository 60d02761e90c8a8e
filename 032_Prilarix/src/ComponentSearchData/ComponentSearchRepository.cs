/*
 * Builds and runs data-layer commands for the ComponentSeacherThreePicEditor table: parameter
 * arrays for inserts and tag rows, and select, update and delete commands. Some are executed at
 * once against a DBIndex, and others are returned unexecuted so callers can batch them. Row values
 * come from a DataReaderItem. Insert parameters read editor-table columns, while the two update
 * builders read ComponentSeacherThreePic columns, copying the source table's content into the
 * editor row. EditorTag carries the row state: inserts write 1, refreshes from the source write 0,
 * and the two id-list updates write 3. All members are static and hold no state, so calls need no
 * particular order.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using System.Linq;

namespace ComponentSearchData
{
    /// <summary>
    /// 物料库_优画赛事3图物料
    /// </summary>
    internal class ComponentSearchRepository
    {
        /// <summary>
        /// Builds the Tag row for one editor item. Id is the item's ComponentID cast to string, and
        /// RepeatStatus takes the item's Repeat column. DataTypes, GroupID and PlanID are fixed at
        /// 58, 0 and 0. Each read is an explicit string cast, so the reader must supply string or
        /// null values for these columns.
        /// </summary>
        public static Parameter[] BuildTagParameters(DataReaderItem item, Prilarix.HuiChuan.ETagType tagType)
        {
            return new Parameter[]
            {
                HuiChuan.Tag.Id == (string)item[HuiChuan.ComponentSeacherThreePicEditor.ComponentID],
                HuiChuan.Tag.DataTypes == 58,
                HuiChuan.Tag.Tags == (int)tagType,
                HuiChuan.Tag.LocalStatus == (string)item[HuiChuan.ComponentSeacherThreePicEditor.LocalStatus],
                HuiChuan.Tag.RepeatStatus == (string)item[HuiChuan.ComponentSeacherThreePicEditor.Repeat],
                HuiChuan.Tag.GroupID == 0,
                HuiChuan.Tag.PlanID == 0
            };
        }

        /// <summary>
        /// Returns an unexecuted select of the given columns from the editor table, inner-joined to
        /// ComponentList on ComponentID = ComponentId, so editor rows with no matching
        /// ComponentList row drop out. ToArray copies the list, so later changes to columns do not
        /// reach the command.
        /// </summary>
        public static Command SelectComponentsJoined(List<SqlColumn> columns)
        {
            var aCommand = HuiChuan.ComponentSeacherThreePicEditor.
                 Select(columns.ToArray());
            aCommand.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentSeacherThreePicEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
            return aCommand;
        }
        /// <summary>
        /// 更新的sql语句-标记
        /// </summary>
        public static int MarkEditorTagByIds(DBIndex index, List<long> ids)
        {
            // Writes EditorTag 3. ProcessPendingComponents sends rows with any tag other than 0 or
            // 1 down its refresh-from-source path.
            var aCommand = HuiChuan.ComponentSeacherThreePicEditor.Update
               (
                   HuiChuan.ComponentSeacherThreePicEditor.EditorTag == 3
               );
            // Comparing the column with an array matches rows whose ComponentID is any of the ids,
            // so the whole list is handled in one statement whose affected-row count is returned.
            aCommand.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == ids.ToArray();
            return aCommand.ExecuteNonQuery(index);
        }

        /// <summary>
        /// 删除sql语句
        /// </summary>
        public static int DeleteComponents(DBIndex index, List<long> ids)
        {
            // Deletes every editor row whose ComponentID is in ids and returns the affected count.
            // ProcessPendingComponents logs a count of 0 or less.
            var aCommand = HuiChuan.ComponentSeacherThreePicEditor.Delete(HuiChuan.ComponentSeacherThreePicEditor.ComponentID == ids.ToArray());
            return aCommand.ExecuteNonQuery(index);
        }

        /// <summary>
        /// Inserts and runs one editor row built by BuildInsertParameters. A null localStatus keeps
        /// the item's own LocalStatus, and any other value replaces it.
        /// </summary>
        public static int InsertComponent(DBIndex index, DataReaderItem item, long componentId, string localStatus)
        {
            var aCommand = HuiChuan.ComponentSeacherThreePicEditor.Insert
                (
                  BuildInsertParameters(item, componentId, localStatus)
                );
            return aCommand.ExecuteNonQuery(index);
        }
        /// <summary>
        /// Same parameters as InsertComponent, but the command is returned unexecuted so a caller
        /// can run several together in one call.
        /// </summary>
        public static Command CreateInsertCommand(DataReaderItem item, long componentId,string localStatus = null)
        {
            var aCommand = HuiChuan.ComponentSeacherThreePicEditor.Insert
                (
                  BuildInsertParameters(item, componentId, localStatus)
                );
            return aCommand;
        }

        /// <summary>
        /// 插入sql语句参数
        /// </summary>
        public static Parameter[] BuildInsertParameters(DataReaderItem item, long componentId,string localStatus = null)
        {
            // The item must have been read with editor-table columns, since every value here,
            // LocalStatus included, is looked up by a ComponentSeacherThreePicEditor column.
            var aLocalStatus = (string)item[HuiChuan.ComponentSeacherThreePicEditor.LocalStatus];
            // Only null keeps the item's value; any non-null argument replaces it.
            if (localStatus != null)
            {
                aLocalStatus = localStatus;
            }         
            // ComponentID comes from the argument, not the item, so one source row can be copied
            // under a new id. EditorTag and Status are fixed at 1, and ProcessPendingComponents
            // deletes editor rows whose EditorTag is 1.
            Parameter[] parmes = new Parameter[] {
                HuiChuan.ComponentSeacherThreePicEditor.ComponentID == componentId,
                HuiChuan.ComponentSeacherThreePicEditor.ImageUrl1 == (string)item[HuiChuan.ComponentSeacherThreePicEditor.ImageUrl1],
                HuiChuan.ComponentSeacherThreePicEditor.ImageUrl2 == (string)item[HuiChuan.ComponentSeacherThreePicEditor.ImageUrl2],
                HuiChuan.ComponentSeacherThreePicEditor.ImageUrl3 == (string)item[HuiChuan.ComponentSeacherThreePicEditor.ImageUrl3],
                HuiChuan.ComponentSeacherThreePicEditor.Url1 == (string)item[HuiChuan.ComponentSeacherThreePicEditor.Url1],
                HuiChuan.ComponentSeacherThreePicEditor.Url2 == (string)item[HuiChuan.ComponentSeacherThreePicEditor.Url2],
                HuiChuan.ComponentSeacherThreePicEditor.Url3 == (string)item[HuiChuan.ComponentSeacherThreePicEditor.Url3],
                HuiChuan.ComponentSeacherThreePicEditor.Title1 == (string)item[HuiChuan.ComponentSeacherThreePicEditor.Title1],
                HuiChuan.ComponentSeacherThreePicEditor.Title2 == (string)item[HuiChuan.ComponentSeacherThreePicEditor.Title2],
                HuiChuan.ComponentSeacherThreePicEditor.Title3 == (string)item[HuiChuan.ComponentSeacherThreePicEditor.Title3],
                HuiChuan.ComponentSeacherThreePicEditor.Describe1 == (string)item[HuiChuan.ComponentSeacherThreePicEditor.Describe1],
                HuiChuan.ComponentSeacherThreePicEditor.Describe2 == (string)item[HuiChuan.ComponentSeacherThreePicEditor.Describe2],
                HuiChuan.ComponentSeacherThreePicEditor.Describe3 == (string)item[HuiChuan.ComponentSeacherThreePicEditor.Describe3],
                HuiChuan.ComponentSeacherThreePicEditor.ComponentBindings == (string)item[HuiChuan.ComponentSeacherThreePicEditor.ComponentBindings],
                HuiChuan.ComponentSeacherThreePicEditor.ComponentLevel == (string)item[HuiChuan.ComponentSeacherThreePicEditor.ComponentLevel],
                HuiChuan.ComponentSeacherThreePicEditor.NegativeReason == (string)item[HuiChuan.ComponentSeacherThreePicEditor.NegativeReason],
                HuiChuan.ComponentSeacherThreePicEditor.Pause == (string)item[HuiChuan.ComponentSeacherThreePicEditor.Pause],
                HuiChuan.ComponentSeacherThreePicEditor.Repeat == (string)item[HuiChuan.ComponentSeacherThreePicEditor.Repeat],
                HuiChuan.ComponentSeacherThreePicEditor.EditorTag == 1,
                HuiChuan.ComponentSeacherThreePicEditor.Status == 1,
                HuiChuan.ComponentSeacherThreePicEditor.LocalStatus == aLocalStatus,
            };           
            return parmes;
        }

        /// <summary>
        /// 更新sql语句参数
        /// </summary>
        public static int UpdateComponentFromReader(DBIndex index,DataReaderItem item, long componentId)
        {
            // Copies image URLs, bindings, level, negative reason, pause and status from a
            // ComponentSeacherThreePic row into the editor row. Unlike CreateUpdateCommand, it
            // leaves titles, descriptions and link URLs unchanged. Pause and Status are parsed
            // from the source strings with MyConvert.ToShort, with 0 as its second argument.
            var aCommand = HuiChuan.ComponentSeacherThreePicEditor.Update
                (
                    HuiChuan.ComponentSeacherThreePicEditor.ImageUrl1 == (string)item[HuiChuan.ComponentSeacherThreePic.ImageUrl1],
                    HuiChuan.ComponentSeacherThreePicEditor.ImageUrl2 == (string)item[HuiChuan.ComponentSeacherThreePic.ImageUrl2],
                    HuiChuan.ComponentSeacherThreePicEditor.ImageUrl3 == (string)item[HuiChuan.ComponentSeacherThreePic.ImageUrl3],
                    HuiChuan.ComponentSeacherThreePicEditor.ComponentBindings == (string)item[HuiChuan.ComponentSeacherThreePic.ComponentBindings],
                    HuiChuan.ComponentSeacherThreePicEditor.ComponentLevel == (string)item[HuiChuan.ComponentSeacherThreePic.ComponentLevel],
                    HuiChuan.ComponentSeacherThreePicEditor.NegativeReason == (string)item[HuiChuan.ComponentSeacherThreePic.NegativeReason],
                    HuiChuan.ComponentSeacherThreePicEditor.Pause == MyConvert.ToShort((string)item[HuiChuan.ComponentSeacherThreePic.Pause], 0),
                    HuiChuan.ComponentSeacherThreePicEditor.EditorTag == 0,
                    HuiChuan.ComponentSeacherThreePicEditor.LocalStatus == "",     
                    HuiChuan.ComponentSeacherThreePicEditor.Status == MyConvert.ToShort((string)item[HuiChuan.ComponentSeacherThreePic.Status], 0)
                );
            // Restricts the write to the editor row whose ComponentID is componentId. The
            // EditorTag 0 written above is the state that ProcessPendingComponents counts as
            // success without further work.
            aCommand.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == componentId;
            return aCommand.ExecuteNonQuery(index);
        }

        /// <summary>
        /// Builds, without running, the full refresh of one editor row from a
        /// ComponentSeacherThreePic row. It covers every content column, titles, descriptions and
        /// link URLs included, and resets EditorTag to 0. ProcessPendingComponents collects these
        /// commands and executes them in one batch.
        /// </summary>
        public static Command CreateUpdateCommand(DataReaderItem item, long componentId)
        {
           var aCommand = HuiChuan.ComponentSeacherThreePicEditor.Update
                (
                    HuiChuan.ComponentSeacherThreePicEditor.ImageUrl1 == (string)item[HuiChuan.ComponentSeacherThreePic.ImageUrl1],
                    HuiChuan.ComponentSeacherThreePicEditor.ImageUrl2 == (string)item[HuiChuan.ComponentSeacherThreePic.ImageUrl2],
                    HuiChuan.ComponentSeacherThreePicEditor.ImageUrl3 == (string)item[HuiChuan.ComponentSeacherThreePic.ImageUrl3],
                    HuiChuan.ComponentSeacherThreePicEditor.Title1 == (string)item[HuiChuan.ComponentSeacherThreePic.Title1],
                    HuiChuan.ComponentSeacherThreePicEditor.Title2 == (string)item[HuiChuan.ComponentSeacherThreePic.Title2],
                    HuiChuan.ComponentSeacherThreePicEditor.Title3 == (string)item[HuiChuan.ComponentSeacherThreePic.Title3],
                    HuiChuan.ComponentSeacherThreePicEditor.Describe1 == (string)item[HuiChuan.ComponentSeacherThreePic.Describe1],
                    HuiChuan.ComponentSeacherThreePicEditor.Describe2 == (string)item[HuiChuan.ComponentSeacherThreePic.Describe2],
                    HuiChuan.ComponentSeacherThreePicEditor.Describe3 == (string)item[HuiChuan.ComponentSeacherThreePic.Describe3],
                    HuiChuan.ComponentSeacherThreePicEditor.Url1 == (string)item[HuiChuan.ComponentSeacherThreePic.Url1],
                    HuiChuan.ComponentSeacherThreePicEditor.Url2 == (string)item[HuiChuan.ComponentSeacherThreePic.Url2],
                    HuiChuan.ComponentSeacherThreePicEditor.Url3 == (string)item[HuiChuan.ComponentSeacherThreePic.Url3],
                    HuiChuan.ComponentSeacherThreePicEditor.ComponentBindings == (string)item[HuiChuan.ComponentSeacherThreePic.ComponentBindings],
                    HuiChuan.ComponentSeacherThreePicEditor.ComponentLevel == (string)item[HuiChuan.ComponentSeacherThreePic.ComponentLevel],
                    HuiChuan.ComponentSeacherThreePicEditor.NegativeReason == (string)item[HuiChuan.ComponentSeacherThreePic.NegativeReason],
                    HuiChuan.ComponentSeacherThreePicEditor.Pause == MyConvert.ToShort((string)item[HuiChuan.ComponentSeacherThreePic.Pause], 0),
                    HuiChuan.ComponentSeacherThreePicEditor.EditorTag == 0,
                    HuiChuan.ComponentSeacherThreePicEditor.LocalStatus == "",
                    HuiChuan.ComponentSeacherThreePicEditor.Status == MyConvert.ToShort((string)item[HuiChuan.ComponentSeacherThreePic.Status], 0)
                );
            aCommand.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == componentId;

            return aCommand;
        }

        /// <summary>
        /// With params, a call with no trailing arguments gives an empty, non-null array, which is
        /// then assigned as Parameters. Only an explicit null skips the assignment.
        /// </summary>
        public static void UpdateComponents(DBIndex index, WhereBuilder whereBuilder, params Parameters[] aParameters)
        {
            //更新
            var aUpdateCommand = HuiChuan.ComponentSeacherThreePicEditor.
                Update();
            //赋值
            if (aParameters != null)
            {
                aUpdateCommand.Parameters = aParameters;
            }
            //条件
            if (whereBuilder != null)
            {
                // A null whereBuilder leaves the condition as Update() created it. The
                // affected-row count from ExecuteNonQuery is not returned to the caller.
                aUpdateCommand.WhereBuilder = whereBuilder;
            }
            //执行
            aUpdateCommand.ExecuteNonQuery(index);
        }

        /// <summary>
        /// Runs the select at once and returns the DataReader. columns is passed through as given,
        /// null included, as BuildParametersFromComponent does. whereBuilder is optional.
        /// </summary>
        public static DataReader SelectComponents(DBIndex index, SqlColumn[] columns, WhereBuilder whereBuilder = null)
        {
            var aCommand = HuiChuan.ComponentSeacherThreePicEditor.Select
                    (
                        columns
                    );
            if (whereBuilder != null)
            {
                aCommand.WhereBuilder = whereBuilder;
            }
            var reader = aCommand.ExecuteDataReader(index);
            return reader;

        }
        /// <summary>
        /// Copies one editor row under a new id. It reads the row whose ComponentID is sourceId and
        /// builds insert parameters that carry componentId and the row's own LocalStatus.
        /// </summary>
        public static Parameter[] BuildParametersFromComponent(DBIndex index,long sourceId, long componentId)
        {
            var aReader = SelectComponents(index, null, HuiChuan.ComponentSeacherThreePicEditor.ComponentID == sourceId);
            // First() throws InvalidOperationException when no row matches sourceId. When several
            // rows match, only the first is used.
            var aReaderItem = aReader.Read().ToArray().First();
           return BuildInsertParameters(aReaderItem,componentId);
        }

        /// <summary>
        /// Builds a Tag row from a plain id instead of a reader item. RepeatStatus is fixed at 0
        /// and localStatus is optional, while PlanID, GroupID and DataTypes match
        /// BuildTagParameters.
        /// </summary>
        public static Parameter[] BuildTagParameterSet(long id,Prilarix.HuiChuan.ETagType tagType,string localStatus="")
        {
            return new Parameter[] {
                HuiChuan.Tag.Id == id,
                HuiChuan.Tag.PlanID == 0,
                HuiChuan.Tag.GroupID == 0,
                HuiChuan.Tag.DataTypes == 58,
                HuiChuan.Tag.Tags == (int)tagType,
                HuiChuan.Tag.LocalStatus == localStatus,
                HuiChuan.Tag.RepeatStatus == 0
            };
        }

        /// <summary>
        /// 更新的sql语句-标记
        /// </summary>
        public static int ResetEditorTagByIds(DBIndex index, List<long> ids)
        {
            // Writes EditorTag 3 for every listed id, the same change MarkEditorTagByIds makes,
            // and returns the affected-row count.
            var aCommand = HuiChuan.ComponentSeacherThreePicEditor.Update
               (
                   HuiChuan.ComponentSeacherThreePicEditor.EditorTag == 3
               );
            aCommand.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == ids.ToArray();
            return aCommand.ExecuteNonQuery(index);
        }

        /// <summary>
        /// Calls BuildInsertParameters with localStatus left at null, so the item's own LocalStatus
        /// is stored. Otherwise it matches InsertComponent.
        /// </summary>
        public static int InsertComponentWithoutStatus(DBIndex index, DataReaderItem item, long componentId)
        {
            var aCommand = HuiChuan.ComponentSeacherThreePicEditor.Insert
                (
                  BuildInsertParameters(item, componentId)
                );
            return aCommand.ExecuteNonQuery(index);
        }
    }
}
