/*
 * Builds and runs query-builder commands against the ComponentGoodsContentDetailsEditor table, and
 * the parameter sets for matching Tag records. Copying a row into the editor table always goes
 * through BuildComponentParameters, whether the row comes from the caller's reader or is read back
 * by id in BuildParametersFromId. Methods that take a DBIndex execute at once and return
 * ExecuteNonQuery's result, a reader or nothing. The others return an unexecuted Command or a
 * Parameter array for the caller to run or combine. The class holds no state, so every call builds
 * a fresh command and calls can run in any order.
 */
namespace ComponentGoodsContent
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using Prilarix.HuiChuan;
    using static Prilarix.Data.V3.HuiChuan;

    internal class ComponentGoodsContentDataAccess
    {
        /// <summary>
        /// Builds a tag filter whose id, local status and repeat status come from an editor row,
        /// with group and plan fixed at 0. The data type code 0x43 is the same one
        /// BuildTagParameters writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagFilter(DataReaderItem item, ETagType tagType)
        {
            return new Parameter[] { Tag.Id == (string) item[ComponentGoodsContentDetailsEditor.ComponentID], Tag.DataTypes == 0x43, Tag.Tags == ((int) tagType), Tag.LocalStatus == (string) item[ComponentGoodsContentDetailsEditor.LocalStatus], Tag.RepeatStatus == (string) item[ComponentGoodsContentDetailsEditor.Repeat], Tag.GroupID == 0, Tag.PlanID == 0 };
        }

        /// <summary>
        /// Returns the select without running it. The inner join on ComponentID =
        /// ComponentList.ComponentId keeps only editor rows that have a matching ComponentList row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command SelectEditorWithComponents(System.Collections.Generic.List<SqlColumn> columns)
        {
            Command command = ComponentGoodsContentDetailsEditor.Select(columns.ToArray<SqlColumn>());
            command.InnerJoin(ComponentList, new ColumnPair[] { new ColumnPair(ComponentGoodsContentDetailsEditor.ComponentID, ComponentList.ComponentId) });
            return command;
        }

        /// <summary>
        /// Sets EditorTag to 3 on every editor row whose ComponentID is in the list, turning the
        /// list into an array for a single condition, and returns ExecuteNonQuery's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateEditorTagForIds(DBIndex db, System.Collections.Generic.List<long> componentIds)
        {
            Command command = ComponentGoodsContentDetailsEditor.Update(new Parameter[] { ComponentGoodsContentDetailsEditor.EditorTag == 3 });
            command.WhereBuilder = (WhereBuilder) (ComponentGoodsContentDetailsEditor.ComponentID == componentIds.ToArray<long>());
            return command.ExecuteNonQuery(db);
        }

        /// <summary>
        /// Deletes editor rows by ComponentID, using the same array condition as the EditorTag
        /// updates, and returns ExecuteNonQuery's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteByIds(DBIndex db, System.Collections.Generic.List<long> componentIds)
        {
            return ComponentGoodsContentDetailsEditor.Delete((WhereBuilder) (ComponentGoodsContentDetailsEditor.ComponentID == componentIds.ToArray<long>())).ExecuteNonQuery(db);
        }

        /// <summary>
        /// Inserts a copy of the row under componentId; a non-null localStatus replaces the row's
        /// own local status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertComponent(DBIndex db, DataReaderItem item, long componentId, string localStatus, Dictionary<SqlColumn, object> overrides = null)
        {
            return ComponentGoodsContentDetailsEditor.Insert(BuildComponentParameters(item, componentId, localStatus, overrides)).ExecuteNonQuery(db);
        }

        /// <summary>
        /// Maps a source row onto insert parameters for a new editor row under componentId.
        /// Overrides are honoured only for ComponentLevel, ComponentBindings and the two image
        /// URLs, and any other key is ignored. EditorTag is always 1. Example: overrides
        /// {ComponentLevel: "2"} gives ComponentLevel 2, and with no overrides the row's int value
        /// is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildComponentParameters(DataReaderItem item, long componentId, string localStatus = null, Dictionary<SqlColumn, object> overrides = null)
        {
            // One out-variable is shared by all four TryGetValue lookups. Each conditional reads
            // it only right after its own successful lookup, so its starting value is never used.
            object overrideValue = "";
            Dictionary<Column, object> overrideColumns = null;
            // The caller keys overrides by SqlColumn, but lookups use the table's Column members,
            // so the keys are rewritten to pair.Key.Column. ToDictionary throws if two SqlColumns
            // map to the same Column.
            if (overrides != null)
            {
                overrideColumns = overrides.ToDictionary<KeyValuePair<SqlColumn, object>, Column, object>(pair => pair.Key.Column, pair => pair.Value);
            }
            // Null localStatus keeps the row's value. An empty string is not null, so it replaces
            // it.
            string status = (string) item[ComponentGoodsContentDetailsEditor.LocalStatus];
            if (localStatus != null)
            {
                status = localStatus;
            }
            // ComponentLevel is converted with MyConvert.ToInt using 0 as the fallback; the other
            // overrides go through MyConvert.ToString.
            return new Parameter[] { 
                ComponentGoodsContentDetailsEditor.ComponentID == componentId, ComponentGoodsContentDetailsEditor.ComponentTemplateId == (string) item[ComponentGoodsContentDetailsEditor.ComponentTemplateId], ComponentGoodsContentDetailsEditor.ComponentLevel == ((overrideColumns != null && overrideColumns.TryGetValue(ComponentGoodsContentDetailsEditor.ComponentLevel, out overrideValue)) ? MyConvert.ToInt(overrideValue, 0) : ((int) item[ComponentGoodsContentDetailsEditor.ComponentLevel])), ComponentGoodsContentDetailsEditor.ComponentBindings == ((overrideColumns != null && overrideColumns.TryGetValue(ComponentGoodsContentDetailsEditor.ComponentBindings, out overrideValue)) ? MyConvert.ToString(overrideValue) : (string) item[ComponentGoodsContentDetailsEditor.ComponentBindings]), ComponentGoodsContentDetailsEditor.Text_text_1 == (string) item[ComponentGoodsContentDetailsEditor.Text_text_1], ComponentGoodsContentDetailsEditor.Text_text_2 == (string) item[ComponentGoodsContentDetailsEditor.Text_text_2], ComponentGoodsContentDetailsEditor.Url_link_1 == (string) item[ComponentGoodsContentDetailsEditor.Url_link_1], ComponentGoodsContentDetailsEditor.Text_text_3 == (string) item[ComponentGoodsContentDetailsEditor.Text_text_3], ComponentGoodsContentDetailsEditor.Text_text_4 == (string) item[ComponentGoodsContentDetailsEditor.Text_text_4], ComponentGoodsContentDetailsEditor.Url_link_2 == (string) item[ComponentGoodsContentDetailsEditor.Url_link_2], ComponentGoodsContentDetailsEditor.Image_url_picture_1 == ((overrideColumns != null && overrideColumns.TryGetValue(ComponentGoodsContentDetailsEditor.Image_url_picture_1, out overrideValue)) ? MyConvert.ToString(overrideValue) : (string) item[ComponentGoodsContentDetailsEditor.Image_url_picture_1]), ComponentGoodsContentDetailsEditor.Image_url_picture_2 == ((overrideColumns != null && overrideColumns.TryGetValue(ComponentGoodsContentDetailsEditor.Image_url_picture_2, out overrideValue)) ? MyConvert.ToString(overrideValue) : (string) item[ComponentGoodsContentDetailsEditor.Image_url_picture_2]), ComponentGoodsContentDetailsEditor.Pause == (string) item[ComponentGoodsContentDetailsEditor.Pause], ComponentGoodsContentDetailsEditor.Status == (string) item[ComponentGoodsContentDetailsEditor.Status], 
                ComponentGoodsContentDetailsEditor.EditorTag == 1, ComponentGoodsContentDetailsEditor.NegativeReason == (string) item[ComponentGoodsContentDetailsEditor.NegativeReason], ComponentGoodsContentDetailsEditor.LocalStatus == status, ComponentGoodsContentDetailsEditor.Repeat == (string) item[ComponentGoodsContentDetailsEditor.Repeat]
             };
        }

        /// <summary>
        /// Builds, without running, an update that copies a ComponentGoodsContentDetails row into
        /// the editor row with componentId, image ids included. It resets EditorTag to 0 and
        /// LocalStatus to an empty string. Pause and Status arrive as strings and are parsed to
        /// short with 0 as the fallback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CreateUpdateCommand(DataReaderItem item, long componentId)
        {
            Command command = ComponentGoodsContentDetailsEditor.Update(new Parameter[] { ComponentGoodsContentDetailsEditor.ComponentID == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.ComponentID], ComponentGoodsContentDetailsEditor.ComponentTemplateId == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.ComponentTemplateId], ComponentGoodsContentDetailsEditor.ComponentLevel == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.ComponentLevel], ComponentGoodsContentDetailsEditor.ComponentBindings == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.ComponentBindings], ComponentGoodsContentDetailsEditor.Text_text_1 == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.Text_text_1], ComponentGoodsContentDetailsEditor.Text_text_2 == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.Text_text_2], ComponentGoodsContentDetailsEditor.Url_link_1 == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.Url_link_1], ComponentGoodsContentDetailsEditor.Text_text_3 == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.Text_text_3], ComponentGoodsContentDetailsEditor.Text_text_4 == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.Text_text_4], ComponentGoodsContentDetailsEditor.Url_link_2 == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.Url_link_2], ComponentGoodsContentDetailsEditor.Image_url_picture_1 == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.Image_url_picture_1], ComponentGoodsContentDetailsEditor.Image_id_picture_1 == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.Image_id_picture_1], ComponentGoodsContentDetailsEditor.Image_url_picture_2 == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.Image_url_picture_2], ComponentGoodsContentDetailsEditor.Image_id_picture_2 == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.Image_id_picture_2], 
                ComponentGoodsContentDetailsEditor.NegativeReason == (string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.NegativeReason], ComponentGoodsContentDetailsEditor.Pause == MyConvert.ToShort((string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.Pause], 0), ComponentGoodsContentDetailsEditor.Status == MyConvert.ToShort((string) item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetails.Status], 0), ComponentGoodsContentDetailsEditor.EditorTag == 0, ComponentGoodsContentDetailsEditor.LocalStatus == ""
             });
            // The row is selected by the componentId argument, while the ComponentID value written
            // comes from the item, so the two may differ.
            command.WhereBuilder = (WhereBuilder) (ComponentGoodsContentDetailsEditor.ComponentID == componentId);
            return command;
        }

        /// <summary>
        /// Runs an update whose SET list and WHERE clause are both supplied by the caller. Nothing
        /// is returned, so the caller cannot read ExecuteNonQuery's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateWithParameters(DBIndex db, WhereBuilder where, params Parameters[] aParameters)
        {
            // The command starts with no parameters, and the caller's array replaces that list
            // only when it is not null.
            Command command = ComponentGoodsContentDetailsEditor.Update(Array.Empty<Parameter>());
            if (aParameters != null)
            {
                command.Parameters = aParameters;
            }
            // ReferenceEquals tests for null by reference, bypassing any == overload the query
            // types define. A null where leaves the WhereBuilder as Update created it.
            if (!ReferenceEquals(where, null))
            {
                command.WhereBuilder = where;
            }
            command.ExecuteNonQuery(db);
        }

        /// <summary>
        /// Returns an open reader over the editor table for the caller to consume. A null where
        /// leaves the command's WhereBuilder as Select created it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectReader(DBIndex db, SqlColumn[] columns, WhereBuilder where = null)
        {
            Command command = ComponentGoodsContentDetailsEditor.Select(columns);
            if (!ReferenceEquals(where, null))
            {
                command.WhereBuilder = where;
            }
            return command.ExecuteDataReader(db);
        }

        /// <summary>
        /// Reads the editor row for sourceId, takes the first match, and rebuilds its parameters
        /// under componentId with no local status change or overrides. First throws
        /// InvalidOperationException when no row has that id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildParametersFromId(DBIndex db, long sourceId, long componentId)
        {
            return BuildComponentParameters(SelectReader(db, null, (WhereBuilder) (ComponentGoodsContentDetailsEditor.ComponentID == sourceId)).Read().ToArray<DataReaderItem>().First<DataReaderItem>(), componentId, null, null);
        }

        /// <summary>
        /// Builds tag insert values for one id: plan, group and repeat status are 0, the data type
        /// code is 0x43, and the local status defaults to an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagParameters(long id, ETagType tagType, string localStatus = "")
        {
            return new Parameter[] { Tag.Id == id, Tag.PlanID == 0, Tag.GroupID == 0, Tag.DataTypes == 0x43, Tag.Tags == ((int) tagType), Tag.LocalStatus == localStatus, Tag.RepeatStatus == 0 };
        }

        /// <summary>
        /// Does the same as UpdateEditorTagForIds: sets EditorTag to 3 for every listed ComponentID
        /// and returns ExecuteNonQuery's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateEditorTagForIdList(DBIndex db, System.Collections.Generic.List<long> componentIds)
        {
            Command command = ComponentGoodsContentDetailsEditor.Update(new Parameter[] { ComponentGoodsContentDetailsEditor.EditorTag == 3 });
            command.WhereBuilder = (WhereBuilder) (ComponentGoodsContentDetailsEditor.ComponentID == componentIds.ToArray<long>());
            return command.ExecuteNonQuery(db);
        }

        /// <summary>
        /// Inserts a copy of the row under componentId, keeping the row's own local status but
        /// applying any overrides.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertComponentFromReader(DBIndex db, DataReaderItem item, long componentId, Dictionary<SqlColumn, object> overrides = null)
        {
            return ComponentGoodsContentDetailsEditor.Insert(BuildComponentParameters(item, componentId, null, overrides)).ExecuteNonQuery(db);
        }

        /// <summary>
        /// Returns the same insert that InsertComponent runs, unexecuted, so the caller chooses
        /// when and on which DBIndex to execute it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CreateInsertCommand(DataReaderItem item, long componentId, string localStatus = null, Dictionary<SqlColumn, object> overrides = null)
        {
            return ComponentGoodsContentDetailsEditor.Insert(BuildComponentParameters(item, componentId, localStatus, overrides));
        }
    }
}
