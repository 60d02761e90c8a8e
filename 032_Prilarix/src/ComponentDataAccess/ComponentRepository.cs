/*
 * Builds and runs commands against the ComponentIosAppDetailEditor table through the
 * Command/Parameter query builder: selects (optionally inner-joined with ComponentList), inserts,
 * updates, deletes and edit-tag marking. Every insert path goes through BuildComponentParameters,
 * which copies a source row into a parameter array under a new id, lets an override dictionary
 * replace a few columns, and fixes EditorTag at 1. The marking methods set EditorTag to 3 for a
 * list of ids, and CopyDetailToEditor writes a detail-table row back with EditorTag 0. Two helpers
 * build Tag parameter arrays with data type 74 and zero plan and group ids. Some methods execute
 * at once against the given DBIndex and return the affected count; SelectJoinedComponents,
 * CopyDetailToEditor and CreateInsertCommand only return a Command for the caller to run.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common;
using Prilarix.HuiChuan;

namespace ComponentDataAccess
{
    /// <summary>
    /// Has only static methods and no fields, so calls share no state beyond the database reached
    /// through the DBIndex each caller passes.
    /// </summary>
    internal class ComponentRepository
    {
        /// <summary>
        /// 构建标签查询参数
        /// </summary>
        public static Parameter[] BuildTagFilterParameters(DataReaderItem aCompRDI, ETagType aTag)
        {
            // Id, local status and repeat status come from the row's editor columns, while data
            // type, group and plan are fixed values. BuildTagParameters differs by taking the id
            // and local status as arguments and fixing repeat status at 0.
            Parameter[] pms = new Parameter[]
            {
                Tag.Id == (string)aCompRDI[ComponentIosAppDetailEditor.ComponentID],
                Tag.DataTypes == 74,
                Tag.Tags == (int)aTag,
                Tag.LocalStatus == (string)aCompRDI[ComponentIosAppDetailEditor.LocalStatus],
                Tag.RepeatStatus == (string)aCompRDI[ComponentIosAppDetailEditor.Repeat],
                Tag.GroupID == 0,
                Tag.PlanID == 0
            };
            return pms;
        }

        public static Command SelectJoinedComponents(List<SqlColumn> aCompColumn)
        {

            Command cmd = ComponentIosAppDetailEditor.Select(aCompColumn.ToArray());

            // An inner join keeps only editor rows whose ComponentID has a matching
            // ComponentList.ComponentId, so editor rows with no list entry are dropped from the
            // result.
            cmd.InnerJoin(ComponentList, new ColumnPair(ComponentIosAppDetailEditor.ComponentID, ComponentList.ComponentId));

            return cmd;
        }

        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery; a null list throws on ToArray
        /// before any command runs.
        /// </summary>
        public static int MarkComponentsEdited(DBIndex aDBIndex, List<long> aCompIDList)
        {
            Command cmd = ComponentIosAppDetailEditor.Update(new Parameter[]{
                ComponentIosAppDetailEditor.EditorTag == 3
            });
            // The id array is compared in a single condition, so one UPDATE covers the whole list
            // rather than one statement per id.
            cmd.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == aCompIDList.ToArray();
            return cmd.ExecuteNonQuery(aDBIndex);
        }

        public static int DeleteComponentsByIds(DBIndex aDBIndex, List<long> aCompIDList)
        {

            // The delete filter compares ComponentID against the whole id array, so a single
            // statement removes every listed row.
            Command cmd = ComponentIosAppDetailEditor.Delete(ComponentIosAppDetailEditor.ComponentID == aCompIDList.ToArray());
            return cmd.ExecuteNonQuery(aDBIndex);
        }

        /// <summary>
        /// A null aLocalstatus keeps the source row's local status; aFetchParms may replace the
        /// level, bindings and picture columns before the row is inserted.
        /// </summary>
        public static int InsertComponent(DBIndex aDBIndex, DataReaderItem aCompRDI, long aItemID, string aLocalstatus, Dictionary<SqlColumn, object> aFetchParms = null)
        {
            return ComponentIosAppDetailEditor.Insert(BuildComponentParameters(aCompRDI, aItemID, aLocalstatus, aFetchParms)).ExecuteNonQuery(aDBIndex);
        }


        /// <summary>
        /// Copies one editor row into insert parameters under the id aItemID, so a row can be
        /// duplicated under a new id while the source is left unchanged.
        /// </summary>
        public static Parameter[] BuildComponentParameters(DataReaderItem aCompRDI, long aItemID, string aLocalstatus = null, Dictionary<SqlColumn, object> aFetchParms = null)
        {
            Dictionary<Column, object> fetchParms = null;

            // Keys are mapped from SqlColumn to their Column so TryGetValue can be called with the
            // editor's column objects below; two entries with the same Column make ToDictionary
            // throw.
            if (aFetchParms != null)
                fetchParms = aFetchParms.ToDictionary(v => v.Key.Column, v => v.Value);

            // Reused as the out target of every TryGetValue below; each call overwrites it before
            // it is read.
            object val = "";


            string ls = (string)aCompRDI[ComponentIosAppDetailEditor.LocalStatus];
            // Any non-null argument wins, including an empty string: source "2" with null stays
            // "2", but with "" it becomes "".
            if (aLocalstatus != null)
            {
                ls = aLocalstatus;
            }


            // Only ComponentLevel, ComponentBindings and Pic1img to Pic6img can be overridden,
            // each through MyConvert.ToString; the rest are copied from the row. For example,
            // overrides holding only Pic2img change that one picture and keep the row's other
            // five. EditorTag is always 1 here, whatever the source holds.
            Parameter[] pms = new Parameter[]{
            ComponentIosAppDetailEditor.ComponentID == aItemID,
            ComponentIosAppDetailEditor.ComponentTemplateId == (string)aCompRDI[ComponentIosAppDetailEditor.ComponentTemplateId],
            ComponentIosAppDetailEditor.ComponentLevel == (fetchParms!=null && fetchParms.TryGetValue(ComponentIosAppDetailEditor.ComponentLevel,out val)? MyConvert.ToString(val) :(string)aCompRDI[ComponentIosAppDetailEditor.ComponentLevel]),
            ComponentIosAppDetailEditor.ComponentBindings == (fetchParms!=null && fetchParms.TryGetValue(ComponentIosAppDetailEditor.ComponentBindings,out val)? MyConvert.ToString(val) :(string)aCompRDI[ComponentIosAppDetailEditor.ComponentBindings]),
            ComponentIosAppDetailEditor.Pic1img == (fetchParms!=null && fetchParms.TryGetValue(ComponentIosAppDetailEditor.Pic1img,out val)? MyConvert.ToString(val) :(string)aCompRDI[ComponentIosAppDetailEditor.Pic1img]),
ComponentIosAppDetailEditor.Pic2img == (fetchParms!=null && fetchParms.TryGetValue(ComponentIosAppDetailEditor.Pic2img,out val)? MyConvert.ToString(val) :(string)aCompRDI[ComponentIosAppDetailEditor.Pic2img]),
ComponentIosAppDetailEditor.Pic3img == (fetchParms!=null && fetchParms.TryGetValue(ComponentIosAppDetailEditor.Pic3img,out val)? MyConvert.ToString(val) :(string)aCompRDI[ComponentIosAppDetailEditor.Pic3img]),
ComponentIosAppDetailEditor.Pic4img == (fetchParms!=null && fetchParms.TryGetValue(ComponentIosAppDetailEditor.Pic4img,out val)? MyConvert.ToString(val) :(string)aCompRDI[ComponentIosAppDetailEditor.Pic4img]),
ComponentIosAppDetailEditor.Pic5img == (fetchParms!=null && fetchParms.TryGetValue(ComponentIosAppDetailEditor.Pic5img,out val)? MyConvert.ToString(val) :(string)aCompRDI[ComponentIosAppDetailEditor.Pic5img]),
ComponentIosAppDetailEditor.Pic6img == (fetchParms!=null && fetchParms.TryGetValue(ComponentIosAppDetailEditor.Pic6img,out val)? MyConvert.ToString(val) :(string)aCompRDI[ComponentIosAppDetailEditor.Pic6img]),
ComponentIosAppDetailEditor.Appname == (string)aCompRDI[ComponentIosAppDetailEditor.Appname],
ComponentIosAppDetailEditor.Desc == (string)aCompRDI[ComponentIosAppDetailEditor.Desc],
ComponentIosAppDetailEditor.Tag1 == (string)aCompRDI[ComponentIosAppDetailEditor.Tag1],
ComponentIosAppDetailEditor.Tag2 == (string)aCompRDI[ComponentIosAppDetailEditor.Tag2],
ComponentIosAppDetailEditor.Longdesc == (string)aCompRDI[ComponentIosAppDetailEditor.Longdesc],
ComponentIosAppDetailEditor.Appid == (string)aCompRDI[ComponentIosAppDetailEditor.Appid],
ComponentIosAppDetailEditor.Apppic == (string)aCompRDI[ComponentIosAppDetailEditor.Apppic],
ComponentIosAppDetailEditor.Appdownloadurl == (string)aCompRDI[ComponentIosAppDetailEditor.Appdownloadurl],
ComponentIosAppDetailEditor.MaterialLibRelations == (string)aCompRDI[ComponentIosAppDetailEditor.MaterialLibRelations],
ComponentIosAppDetailEditor.Pause == (string)aCompRDI[ComponentIosAppDetailEditor.Pause],
ComponentIosAppDetailEditor.Status == (string)aCompRDI[ComponentIosAppDetailEditor.Status],
ComponentIosAppDetailEditor.EditorTag == 1,
ComponentIosAppDetailEditor.NegativeReason == (string)aCompRDI[ComponentIosAppDetailEditor.NegativeReason],
ComponentIosAppDetailEditor.LocalStatus == ls,
ComponentIosAppDetailEditor.Repeat  == (string)aCompRDI[ComponentIosAppDetailEditor.Repeat],
};

            return pms;
        }


        /// <summary>
        /// 从组件表复制数据回编辑表,editortag标记为0
        /// </summary>
        public static Command CopyDetailToEditor(DataReaderItem aCompRDI, long aItemID)
        {
            // Values are read with ComponentIosAppDetail columns but written to editor columns;
            // Pause and Status go through MyConvert.ToShort with 0 as the second argument,
            // EditorTag becomes 0 and LocalStatus is cleared to "". The command is returned
            // unexecuted.
            Command cmd = ComponentIosAppDetailEditor.Update(new Parameter[]{
            ComponentIosAppDetailEditor.ComponentID == (string)aCompRDI[ComponentIosAppDetail.ComponentID],
            ComponentIosAppDetailEditor.ComponentTemplateId == (string)aCompRDI[ComponentIosAppDetail.ComponentTemplateId],
            ComponentIosAppDetailEditor.ComponentLevel == (string)aCompRDI[ComponentIosAppDetail.ComponentLevel],
            ComponentIosAppDetailEditor.ComponentBindings == (string)aCompRDI[ComponentIosAppDetail.ComponentBindings],
            ComponentIosAppDetailEditor.Pic1img == (string)aCompRDI[ComponentIosAppDetail.Pic1img],
ComponentIosAppDetailEditor.Pic2img == (string)aCompRDI[ComponentIosAppDetail.Pic2img],
ComponentIosAppDetailEditor.Pic3img == (string)aCompRDI[ComponentIosAppDetail.Pic3img],
ComponentIosAppDetailEditor.Pic4img == (string)aCompRDI[ComponentIosAppDetail.Pic4img],
ComponentIosAppDetailEditor.Pic5img == (string)aCompRDI[ComponentIosAppDetail.Pic5img],
ComponentIosAppDetailEditor.Pic6img == (string)aCompRDI[ComponentIosAppDetail.Pic6img],
ComponentIosAppDetailEditor.Appname == (string)aCompRDI[ComponentIosAppDetail.Appname],
ComponentIosAppDetailEditor.Desc == (string)aCompRDI[ComponentIosAppDetail.Desc],
ComponentIosAppDetailEditor.Tag1 == (string)aCompRDI[ComponentIosAppDetail.Tag1],
ComponentIosAppDetailEditor.Tag2 == (string)aCompRDI[ComponentIosAppDetail.Tag2],
ComponentIosAppDetailEditor.Longdesc == (string)aCompRDI[ComponentIosAppDetail.Longdesc],
ComponentIosAppDetailEditor.Appid == (string)aCompRDI[ComponentIosAppDetail.Appid],
ComponentIosAppDetailEditor.Apppic == (string)aCompRDI[ComponentIosAppDetail.Apppic],
ComponentIosAppDetailEditor.Appdownloadurl == (string)aCompRDI[ComponentIosAppDetail.Appdownloadurl],
ComponentIosAppDetailEditor.MaterialLibRelations == (string)aCompRDI[ComponentIosAppDetail.MaterialLibRelations],
ComponentIosAppDetailEditor.NegativeReason == (string)aCompRDI[ComponentIosAppDetail.NegativeReason],
              ComponentIosAppDetailEditor.Pause == MyConvert.ToShort((string)aCompRDI[ComponentIosAppDetail.Pause], 0),
            ComponentIosAppDetailEditor.Status == MyConvert.ToShort((string)aCompRDI[ComponentIosAppDetail.Status], 0),
  ComponentIosAppDetailEditor.EditorTag == 0,
  ComponentIosAppDetailEditor.LocalStatus == "",
            });
            // The row is chosen by aItemID while ComponentID is set from the source row, so when
            // the two differ the matched editor row takes the source's id.
            cmd.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == aItemID;
            return cmd;
        }

        /// <summary>
        /// Unlike the other writers this discards the ExecuteNonQuery count, so callers cannot tell
        /// how many rows changed.
        /// </summary>
        public static void UpdateComponents(DBIndex aDBIndex, WhereBuilder aWhere, params Parameters[] aParameters)
        {

            Command cmd = ComponentIosAppDetailEditor.Update();

            // A null aParameters or aWhere leaves the command as Update() created it instead of
            // assigning null.
            if (aParameters != null)
            {
                cmd.Parameters = aParameters;
            }

            if (aWhere != null)
            {
                cmd.WhereBuilder = aWhere;
            }

            cmd.ExecuteNonQuery(aDBIndex);

        }

        /// <summary>
        /// The reader is returned open and unread; the caller consumes it.
        /// </summary>
        public static DataReader SelectComponents(DBIndex aDBIndex, SqlColumn[] aCols, WhereBuilder aWhere = null)
        {

            Command cmd = ComponentIosAppDetailEditor.Select(aCols);
            if (aWhere != null)
                cmd.WhereBuilder = aWhere;

            return cmd.ExecuteDataReader(aDBIndex);

        }


        public static Parameter[] BuildComponentParametersById(DBIndex aDBIndex, long aCompID, long aNewID)
        {
            // Selects the row with aCompID, takes the first result and copies it under aNewID with
            // no local status or overrides; First throws InvalidOperationException when no row
            // matches.
            return BuildComponentParameters(SelectComponents(aDBIndex, null, ComponentIosAppDetailEditor.ComponentID == aCompID).Read().ToArray().First(), aNewID, null, null);
        }

        public static Parameter[] BuildTagParameters(long aItemID, ETagType aTag, string aLocalstatus = "")
        {
            return new Parameter[]
            {
                Tag.Id == aItemID,
                Tag.PlanID == 0,
                Tag.GroupID == 0,
                Tag.DataTypes == 74,
                Tag.Tags == (int)aTag,
                Tag.LocalStatus == aLocalstatus,
                Tag.RepeatStatus == 0
            };
        }

        /// <summary>
        /// Performs the same EditorTag 3 update as MarkComponentsEdited and likewise returns the
        /// affected count.
        /// </summary>
        public static int MarkComponentsEditedList(DBIndex aDBIndex, List<long> aCompIDList)
        {
            Command cmd = ComponentIosAppDetailEditor.Update(new Parameter[]{
                ComponentIosAppDetailEditor.EditorTag == 3
            });
            cmd.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == aCompIDList.ToArray();
            return cmd.ExecuteNonQuery(aDBIndex);
        }

        public static int InsertComponentFromOverrides(DBIndex aDBIndex, DataReaderItem aCompRDI, long aItemID, Dictionary<SqlColumn, object> aFetchParms = null)
        {

            // Passes null for local status, so the inserted row keeps the source row's value while
            // overrides still apply.
            return ComponentIosAppDetailEditor.Insert(BuildComponentParameters(aCompRDI, aItemID, null, aFetchParms)).ExecuteNonQuery(aDBIndex);


        }

        /// <summary>
        /// Same parameters as InsertComponent, but the command is returned unexecuted so the caller
        /// decides when and against which DBIndex it runs.
        /// </summary>
        public static Command CreateInsertCommand(DataReaderItem aCompRDI, long aItemID, string aLocalstatus = null, Dictionary<SqlColumn, object> aFetchParms = null)
        {
            return ComponentIosAppDetailEditor.Insert(BuildComponentParameters(aCompRDI, aItemID, aLocalstatus, aFetchParms));
        }

    }

}
