/*
 * Builds and runs commands against the ComponentAndroidAppDetailEditor table, and builds parameter
 * arrays for Tag rows, as static helpers that share no state. The core is
 * BuildComponentParameters, which turns one editor-table row into a full column list for an insert
 * and lets a caller replace a fixed subset of columns and the LocalStatus value. The three insert
 * methods and BuildParametersById all go through it. Other helpers set EditorTag for a list of
 * ids, remove rows by id, copy a ComponentAndroidAppDetail row onto an editor row, or run plain
 * selects and updates. Methods returning a Command leave execution to the caller, while each
 * method taking a DBIndex executes its command at once.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.HuiChuan;

namespace AppDetailData
{
    /// <summary>
    /// Each of the fourteen methods carries NoInlining, so the JIT keeps every one as its own frame
    /// rather than folding it into its caller.
    /// </summary>
    internal class AppDetailQueries
    {
        /// <summary>
        /// Builds the filter that matches the Tag rows belonging to one editor row. Id comes from
        /// the row's ComponentID read as a string, and LocalStatus and RepeatStatus come from the
        /// row's LocalStatus and Repeat values. DataTypes is pinned to 72, Tags to the integer
        /// value of tagType, and GroupID and PlanID to 0. The row must hold strings in those three
        /// columns, or the casts throw InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagCriteria(DataReaderItem item, ETagType tagType)
        {
            return new Parameter[]
                {
                        (Tag.Id== (string)item[ComponentAndroidAppDetailEditor.ComponentID]),
                        (Tag.DataTypes== 72),
                        (Tag.Tags==(int)tagType),
                        Tag.LocalStatus==(string)item[ComponentAndroidAppDetailEditor.LocalStatus],
                        Tag.RepeatStatus==(string)item[ComponentAndroidAppDetailEditor.Repeat],
                        Tag.GroupID==0,
                       Tag.PlanID==0
                };
        }
        /// <summary>
        /// Creates a select of the given columns from the editor table, inner-joined to
        /// ComponentList on ComponentID = ComponentId, so editor rows with no ComponentList entry
        /// are left out; the command is returned unexecuted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command SelectJoinedComponents(List<SqlColumn> columns)
        {
            Command command = ComponentAndroidAppDetailEditor.Select(columns.ToArray());
            // The join is added after Select has built the command, so it modifies the same
            // command object that is returned.
            command.InnerJoin(ComponentList, new ColumnPair[] { new ColumnPair(ComponentAndroidAppDetailEditor.ComponentID, ComponentList.ComponentId) });
            
            return command;
        }
        /// <summary>
        /// Sets EditorTag to 3 on every editor row whose ComponentID is in ids and returns the
        /// count that ExecuteNonQuery reports; the rows themselves stay in the table, unlike
        /// DeleteByIds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int MarkIdsAsDeleted(DBIndex database, List<long> ids)
        {
            Command commandUpdate = ComponentAndroidAppDetailEditor.Update(new Parameter[]
            {
                ComponentAndroidAppDetailEditor.EditorTag == 3
            });
            // The whole id list becomes one WhereBuilder, so all ids are handled by a single
            // update statement.
            commandUpdate.WhereBuilder = ComponentAndroidAppDetailEditor.ComponentID == ids.ToArray<long>();
            return commandUpdate.ExecuteNonQuery(database);
        }
        /// <summary>
        /// Removes the editor rows whose ComponentID is in ids with one delete command, executed at
        /// once, and returns the count that ExecuteNonQuery reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteByIds(DBIndex database, List<long> ids)
        {
            return ComponentAndroidAppDetailEditor.Delete(ComponentAndroidAppDetailEditor.ComponentID == ids.ToArray<long>()).ExecuteNonQuery(database);
        }
        /// <summary>
        /// Inserts a copy of item under componentId, with localStatus and overrides applied as
        /// BuildComponentParameters describes; a null localStatus keeps the item's own value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertComponent(DBIndex database, DataReaderItem item, long componentId, string localStatus, Dictionary<SqlColumn, object> overrides = null)
        {
            return ComponentAndroidAppDetailEditor.Insert(BuildComponentParameters(item, componentId, localStatus, overrides)).ExecuteNonQuery(database);
        }
        /// <summary>
        /// Returns one Parameter per editor column, filled from item, for inserting that row again
        /// under componentId. ComponentID is always the argument, EditorTag is always 1, and
        /// LocalStatus is localStatus when that is not null. Exactly thirteen columns can be
        /// replaced through overrides: ComponentLevel, ComponentBindings, Pic1img to Pic6img,
        /// Appid, Channelid, Apppackagename, Apppic and MaterialLibRelations. Any other key in
        /// overrides is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildComponentParameters(DataReaderItem item, long componentId, string localStatus = null, Dictionary<SqlColumn, object> overrides = null)
        {

            // The lookup stays null when overrides is null, and each overridable column then
            // checks for null before calling TryGetValue.
            Dictionary<Column, object> dictionary = null;
            if (overrides != null)
            {
                // Re-keys the overrides by the underlying Column so lookups with the editor's
                // column fields match. Two SqlColumns with the same Column make ToDictionary throw
                // ArgumentException.
                dictionary = overrides.ToDictionary((KeyValuePair<SqlColumn, object> pair) => pair.Key.Column, (KeyValuePair<SqlColumn, object> pair) => pair.Value);
            }
            string text2 = (string)item[ComponentAndroidAppDetailEditor.LocalStatus];
            // Only null falls back to the item's value, so an empty string passed as localStatus
            // is written as an empty LocalStatus.
            if (localStatus != null)
            {
                text2 = localStatus;
            }
            // obj is shared by every TryGetValue in the array below, and each successful lookup
            // overwrites it before it is read, so its starting value is never used.
            object obj = "";
            // For example, overrides holding {Appid: 5} make the Appid parameter
            // MyConvert.ToString(5) while Channelid and every other column still come from item.
            // Overridden values go through MyConvert.ToString; item values are cast with (string),
            // which throws if a column is not a string.
            return new Parameter[]
            {
                (ComponentAndroidAppDetailEditor.ComponentID == componentId),
                ComponentAndroidAppDetailEditor.ComponentTemplateId==(string)item[ComponentAndroidAppDetailEditor.ComponentTemplateId],
                ComponentAndroidAppDetailEditor.ComponentLevel==((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppDetailEditor.ComponentLevel, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppDetailEditor.ComponentLevel])),
                ComponentAndroidAppDetailEditor.ComponentBindings==((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppDetailEditor.ComponentBindings, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppDetailEditor.ComponentBindings])),
                        ComponentAndroidAppDetailEditor.Pic1img == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppDetailEditor.Pic1img, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppDetailEditor.Pic1img])),
                        ComponentAndroidAppDetailEditor.Pic2img == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppDetailEditor.Pic2img, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppDetailEditor.Pic2img])),
                        ComponentAndroidAppDetailEditor.Pic3img == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppDetailEditor.Pic3img, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppDetailEditor.Pic3img])),
                        ComponentAndroidAppDetailEditor.Pic4img == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppDetailEditor.Pic4img, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppDetailEditor.Pic4img])),
                        ComponentAndroidAppDetailEditor.Pic5img == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppDetailEditor.Pic5img, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppDetailEditor.Pic5img])),
                        ComponentAndroidAppDetailEditor.Pic6img == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppDetailEditor.Pic6img, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppDetailEditor.Pic6img])),
                        ComponentAndroidAppDetailEditor.Desc==(string)item[ComponentAndroidAppDetailEditor.Desc],
                        ComponentAndroidAppDetailEditor.Tag1==(string)item[ComponentAndroidAppDetailEditor.Tag1],
                        ComponentAndroidAppDetailEditor.Tag2==(string)item[ComponentAndroidAppDetailEditor.Tag2],
                        ComponentAndroidAppDetailEditor.Longdesc==(string)item[ComponentAndroidAppDetailEditor.Longdesc],
                        ComponentAndroidAppDetailEditor.Appid == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppDetailEditor.Appid, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppDetailEditor.Appid])),
                        ComponentAndroidAppDetailEditor.Channelid == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppDetailEditor.Channelid, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppDetailEditor.Channelid])),
                        ComponentAndroidAppDetailEditor.Apppackagename == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppDetailEditor.Apppackagename, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppDetailEditor.Apppackagename])),
                        ComponentAndroidAppDetailEditor.Appname == (string)item[ComponentAndroidAppDetailEditor.Appname],
                        ComponentAndroidAppDetailEditor.Apppic == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppDetailEditor.Apppic, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppDetailEditor.Apppic])),
                        ComponentAndroidAppDetailEditor.Appdownloadurl == (string)item[ComponentAndroidAppDetailEditor.Appdownloadurl],
                        ComponentAndroidAppDetailEditor.Appdetailurl == (string)item[ComponentAndroidAppDetailEditor.Appdetailurl],
                        ComponentAndroidAppDetailEditor.Appversionname == (string)item[ComponentAndroidAppDetailEditor.Appversionname],
                        ComponentAndroidAppDetailEditor.Appdeveloper == (string)item[ComponentAndroidAppDetailEditor.Appdeveloper],
                        ComponentAndroidAppDetailEditor.Appprivacy==(string)item[ComponentAndroidAppDetailEditor.Appprivacy],
                        ComponentAndroidAppDetailEditor.Apppermission==(string)item[ComponentAndroidAppDetailEditor.Apppermission],
                ComponentAndroidAppDetailEditor.MaterialLibRelations==((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppDetailEditor.MaterialLibRelations, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppDetailEditor.MaterialLibRelations])),
                        ComponentAndroidAppDetailEditor.Pause==(string)item[ComponentAndroidAppDetailEditor.Pause],
                        ComponentAndroidAppDetailEditor.Status==(string)item[ComponentAndroidAppDetailEditor.Status],
                        ComponentAndroidAppDetailEditor.EditorTag==1,
                        ComponentAndroidAppDetailEditor.NegativeReason==(string)item[ComponentAndroidAppDetailEditor.NegativeReason],
                        ComponentAndroidAppDetailEditor.LocalStatus==text2,
                        ComponentAndroidAppDetailEditor.Repeat==(string)item[ComponentAndroidAppDetailEditor.Repeat]
            };
        }
        /// <summary>
        /// Builds, without executing, an update that overwrites the editor row whose ComponentID
        /// equals componentId with the values of a ComponentAndroidAppDetail row. That includes
        /// ComponentID itself, so the row takes the detail row's id. EditorTag is reset to 0 and
        /// LocalStatus to the empty string. Repeat is not in the list, so it keeps its current
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CopyFromAppDetail(DataReaderItem detailItem, long componentId)
        {
            // Pause and Status arrive as strings and are turned into shorts by MyConvert.ToShort,
            // with 0 as the fallback argument; every other column is copied as a string.
            Command commandUpdate = ComponentAndroidAppDetailEditor.Update(new Parameter[]
            {
                ComponentAndroidAppDetailEditor.ComponentID==(string)detailItem[ComponentAndroidAppDetail.ComponentID],
                ComponentAndroidAppDetailEditor.ComponentTemplateId==(string)detailItem[ComponentAndroidAppDetail.ComponentTemplateId],
                ComponentAndroidAppDetailEditor.ComponentLevel==(string)detailItem[ComponentAndroidAppDetail.ComponentLevel],
                ComponentAndroidAppDetailEditor.ComponentBindings==(string)detailItem[ComponentAndroidAppDetail.ComponentBindings],
                ComponentAndroidAppDetailEditor.Pic1img==(string)detailItem[ComponentAndroidAppDetail.Pic1img],
                ComponentAndroidAppDetailEditor.Pic2img==(string)detailItem[ComponentAndroidAppDetail.Pic2img],
                ComponentAndroidAppDetailEditor.Pic3img==(string)detailItem[ComponentAndroidAppDetail.Pic3img],
                ComponentAndroidAppDetailEditor.Pic4img==(string)detailItem[ComponentAndroidAppDetail.Pic4img],
                ComponentAndroidAppDetailEditor.Pic5img==(string)detailItem[ComponentAndroidAppDetail.Pic5img],
                ComponentAndroidAppDetailEditor.Pic6img==(string)detailItem[ComponentAndroidAppDetail.Pic6img],
                ComponentAndroidAppDetailEditor.Desc==(string)detailItem[ComponentAndroidAppDetail.Desc],
                ComponentAndroidAppDetailEditor.Tag1==(string)detailItem[ComponentAndroidAppDetail.Tag1],
                ComponentAndroidAppDetailEditor.Tag2==(string)detailItem[ComponentAndroidAppDetail.Tag2],
                ComponentAndroidAppDetailEditor.Longdesc==(string)detailItem[ComponentAndroidAppDetail.Longdesc],
                ComponentAndroidAppDetailEditor.Appid==(string)detailItem[ComponentAndroidAppDetail.Appid],
                ComponentAndroidAppDetailEditor.Channelid==(string)detailItem[ComponentAndroidAppDetail.Channelid],
                ComponentAndroidAppDetailEditor.Appname==(string)detailItem[ComponentAndroidAppDetail.Appname],
                ComponentAndroidAppDetailEditor.Apppackagename==(string)detailItem[ComponentAndroidAppDetail.Apppackagename],
                ComponentAndroidAppDetailEditor.Apppic==(string)detailItem[ComponentAndroidAppDetail.Apppic],
                ComponentAndroidAppDetailEditor.Appdownloadurl==(string)detailItem[ComponentAndroidAppDetail.Appdownloadurl],
                ComponentAndroidAppDetailEditor.Appdetailurl==(string)detailItem[ComponentAndroidAppDetail.Appdetailurl],
                ComponentAndroidAppDetailEditor.Appversionname==(string)detailItem[ComponentAndroidAppDetail.Appversionname],
                ComponentAndroidAppDetailEditor.Appdeveloper==(string)detailItem[ComponentAndroidAppDetail.Appdeveloper],
                ComponentAndroidAppDetailEditor.Appprivacy==(string)detailItem[ComponentAndroidAppDetail.Appprivacy],
                ComponentAndroidAppDetailEditor.Apppermission==(string)detailItem[ComponentAndroidAppDetail.Apppermission],
                ComponentAndroidAppDetailEditor.MaterialLibRelations==(string)detailItem[ComponentAndroidAppDetail.MaterialLibRelations],
                ComponentAndroidAppDetailEditor.NegativeReason==(string)detailItem[ComponentAndroidAppDetail.NegativeReason],
                ComponentAndroidAppDetailEditor.Pause==MyConvert.ToShort((string)detailItem[ComponentAndroidAppDetail.Pause], 0),
                ComponentAndroidAppDetailEditor.Status==MyConvert.ToShort((string)detailItem[ComponentAndroidAppDetail.Status], 0),
                ComponentAndroidAppDetailEditor.EditorTag==0,
                ComponentAndroidAppDetailEditor.LocalStatus==""
            });
            // The filter uses the componentId argument, not the new ComponentID set above, so it
            // finds the row by its id before the update.
            commandUpdate.WhereBuilder = (ComponentAndroidAppDetailEditor.ComponentID == componentId);
            return commandUpdate;
        }
        /// <summary>
        /// Runs an update on the editor table with caller-supplied parameter groups and filter, and
        /// discards the affected-row count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateWhere(DBIndex database, WhereBuilder where, params Parameters[] aParameters)
        {
            // The command starts with an empty parameter list, and the caller's groups then
            // replace that list as a whole.
            Command commandUpdate = ComponentAndroidAppDetailEditor.Update(new Parameter[0]);
            // With params, aParameters is an empty array rather than null when no groups are
            // passed, so this branch is skipped only when null is passed explicitly.
            if (aParameters != null)
            {
                commandUpdate.Parameters = aParameters;
            }
            // A null where leaves the WhereBuilder that Update produced untouched.
            if (where != null)
            {
                commandUpdate.WhereBuilder = where;
            }
            commandUpdate.ExecuteNonQuery(database);
        }
        /// <summary>
        /// Executes a select of the given columns from the editor table and returns the DataReader
        /// to the caller; the filter is applied only when where is not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectReader(DBIndex database, SqlColumn[] columns, WhereBuilder where = null)
        {
            Command command = ComponentAndroidAppDetailEditor.Select(columns);
            if (where != null)
            {
                command.WhereBuilder = where;
            }
            return command.ExecuteDataReader(database);
        }
        /// <summary>
        /// Reads the editor row with ComponentID equal to sourceId and turns it into insert
        /// parameters under newId, with no LocalStatus change and no overrides.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildParametersById(DBIndex database, long sourceId, long newId)
        {

            // Every matching row is read into an array and First takes the first one, so when no
            // row matches First throws InvalidOperationException. A null column list is passed
            // straight to Select.
            return BuildComponentParameters(SelectReader(database, null, (ComponentAndroidAppDetailEditor.ComponentID == sourceId)).Read().ToArray<DataReaderItem>().First<DataReaderItem>(), newId, null, null);
        }
        /// <summary>
        /// Builds the parameters for a new Tag row for componentId. It uses the same DataTypes 72,
        /// zero GroupID and PlanID and tagType value as BuildTagCriteria, but RepeatStatus is
        /// always 0 and LocalStatus defaults to the empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildNewTagParameters(long componentId, ETagType tagType, string localStatus = "")
        {
            return new Parameter[]
            {
                (Tag.Id == componentId),
                (Tag.PlanID == 0),
                (Tag.GroupID == 0),
                (Tag.DataTypes == 72),
                (Tag.Tags == (int)tagType),
                Tag.LocalStatus == localStatus,
                Tag.RepeatStatus==0
            };
        }
        /// <summary>
        /// Builds and runs the same EditorTag = 3 update over ids as MarkIdsAsDeleted and returns
        /// the count that ExecuteNonQuery reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int MarkIdsAsDeletedCopy(DBIndex database, List<long> ids)
        {
            Command commandUpdate = ComponentAndroidAppDetailEditor.Update(new Parameter[]
            {
                ComponentAndroidAppDetailEditor.EditorTag == 3
            });
            commandUpdate.WhereBuilder = ComponentAndroidAppDetailEditor.ComponentID == ids.ToArray<long>();
            return commandUpdate.ExecuteNonQuery(database);
        }
        /// <summary>
        /// Inserts a copy of item under componentId with overrides applied, passing a null
        /// localStatus so the row keeps the item's own LocalStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertComponentNoStatus(DBIndex database, DataReaderItem item, long componentId, Dictionary<SqlColumn, object> overrides = null)
        {
            return ComponentAndroidAppDetailEditor.Insert(BuildComponentParameters(item, componentId, null, overrides)).ExecuteNonQuery(database);
        }
        /// <summary>
        /// Builds the same insert as InsertComponent but returns it unexecuted, so the caller
        /// chooses the database and when it runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command PrepareInsert(DataReaderItem item, long componentId, string localStatus = null, Dictionary<SqlColumn, object> overrides = null)
        {
            return ComponentAndroidAppDetailEditor.Insert(BuildComponentParameters(item, componentId, localStatus, overrides));
        }
    }
}
