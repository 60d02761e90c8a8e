/*
 * Static helpers that build and run commands against the ComponentServiceBookingEditor table, plus
 * parameter arrays for Tag rows of the ComponentServiceBooking material type.
 * BuildBookingParameters is the shared core. The insert helpers and GetBookingParameters all copy
 * a source row through it under a caller-chosen component id, with EditorTag set to Add. Other
 * helpers set EditorTag to Delete or Default, or delete rows by id list. Methods that take a
 * DBIndex execute right away and return the affected-row count. The others return an unexecuted
 * Command so callers can batch it.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Model;

namespace ComponentBookingOps
{
    class BookingCommands
    {
        /// <summary>
        /// Builds Tag parameters from an editor row. The id, LocalStatus and RepeatStatus are read
        /// as strings from the row, and GroupID and PlanID are fixed at 0.
        /// </summary>
        public static Parameter[] BuildTagParameters(DataReaderItem a, ETagType b)
        {
            return new[] { Tag.Id == (string)a[ComponentServiceBookingEditor.ComponentID], Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentServiceBooking, Tag.Tags == (int)b, Tag.LocalStatus == (string)a[ComponentServiceBookingEditor.LocalStatus], Tag.RepeatStatus == (string)a[ComponentServiceBookingEditor.Repeat], Tag.GroupID == 0, Tag.PlanID == 0 };
        }
        /// <summary>
        /// Inner-joins ComponentList on component id, so editor rows with no matching ComponentList
        /// row are left out of the result; the command is returned unexecuted.
        /// </summary>
        public static Command SelectWithComponentList(List<SqlColumn> a)
        {
            var aCommand = ComponentServiceBookingEditor.Select(a.ToArray());
            aCommand.InnerJoin(ComponentList, new ColumnPair(ComponentServiceBookingEditor.ComponentID, ComponentList.ComponentId));
            return aCommand;
        }
        /// <summary>
        /// Sets EditorTag to Delete on every editor row whose ComponentID is in b and returns the
        /// affected-row count.
        /// </summary>
        public static int MarkEditorTagSynced(DBIndex a, List<long> b)
        {
            var aCommand = ComponentServiceBookingEditor.Update(ComponentServiceBookingEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete);
            aCommand.WhereBuilder = (ComponentServiceBookingEditor.ComponentID == b.ToArray());
            return aCommand.ExecuteNonQuery(a);
        }
        /// <summary>
        /// Removes editor rows whose ComponentID is in b and returns the number deleted.
        /// </summary>
        public static int DeleteByComponentIds(DBIndex a, List<long> b)
        {
            return ComponentServiceBookingEditor.Delete(ComponentServiceBookingEditor.ComponentID == b.ToArray()).ExecuteNonQuery(a);
        }
        /// <summary>
        /// Inserts a copy of row b under id e; i, when non-null, replaces the row's LocalStatus and
        /// o may override ComponentLevel and ComponentBindings.
        /// </summary>
        public static int InsertBookingRecord(DBIndex a, DataReaderItem b, long e, string i, Dictionary<SqlColumn, object> o = null)
        {
            return ComponentServiceBookingEditor.Insert(BuildBookingParameters(b, e, i, o)).ExecuteNonQuery(a);
        }
        /// <summary>
        /// The new row always gets ComponentID b rather than the source row's id, and EditorTag
        /// Add. Only ComponentLevel and ComponentBindings look at the override dictionary; other
        /// keys in i are ignored. Example: i = {ComponentLevel: "3"} gives ComponentLevel
        /// MyConvert.ToInt("3") = 3, whatever the source row held.
        /// </summary>
        public static Parameter[] BuildBookingParameters(DataReaderItem a, long b, string e = null, Dictionary<SqlColumn, object> i = null)
        {
            Dictionary<Column, object> aDict = null;
            if (i != null)
            {
                // Re-keys the overrides by each SqlColumn's Column so they can be looked up by the
                // editor column fields below.
                aDict = i.ToDictionary(aPair => aPair.Key.Column, aPair => aPair.Value);
            }

            var aState = (string)a[ComponentServiceBookingEditor.LocalStatus];
            // Any non-null e, even an empty string, replaces the row's LocalStatus.
            if (e != null)
            {
                aState = e;
            }
            // Shared out variable for both TryGetValue lookups; its initial value is never read
            // when a lookup fails, because the row value is used instead.
            object temp = "";
            return new[]{ComponentServiceBookingEditor.ComponentID == b,
            ComponentServiceBookingEditor.ComponentTemplateId == (string)a[ComponentServiceBookingEditor.ComponentTemplateId], 
            ComponentServiceBookingEditor.ComponentLevel == (aDict!=null&&aDict.TryGetValue(ComponentServiceBookingEditor.ComponentLevel, out temp)?MyConvert.ToInt(temp):(int)a[ComponentServiceBookingEditor.ComponentLevel]), 
            ComponentServiceBookingEditor.ComponentBindings == (aDict!=null&&aDict.TryGetValue(ComponentServiceBookingEditor.ComponentBindings, out temp)?MyConvert.ToString(temp):(string)a[ComponentServiceBookingEditor.ComponentBindings]), 
            ComponentServiceBookingEditor.Text_text_1 == (string)a[ComponentServiceBookingEditor.Text_text_1], 
            ComponentServiceBookingEditor.Text_text_2 == (string)a[ComponentServiceBookingEditor.Text_text_2], 
            ComponentServiceBookingEditor.Url_link_1 == (string)a[ComponentServiceBookingEditor.Url_link_1], 
            ComponentServiceBookingEditor.Pause == (string)a[ComponentServiceBookingEditor.Pause], 
            ComponentServiceBookingEditor.Status == (string)a[ComponentServiceBookingEditor.Status], 
            ComponentServiceBookingEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add, 
            ComponentServiceBookingEditor.NegativeReason == (string)a[ComponentServiceBookingEditor.NegativeReason], 
            ComponentServiceBookingEditor.LocalStatus == aState, 
            ComponentServiceBookingEditor.Repeat == (string)a[ComponentServiceBookingEditor.Repeat]};

        }
        /// <summary>
        /// Builds an update that overwrites editor row b with the values of a
        /// ComponentServiceBooking row a. Pause and Status are converted with MyConvert.ToShort and
        /// a default of 0. EditorTag is reset to Default and LocalStatus is cleared to "". The
        /// command is returned unexecuted so the sync worker can batch it.
        /// </summary>
        public static Command BuildUpdateCommand(DataReaderItem a, long b)
        {
            var aCommand = ComponentServiceBookingEditor.Update(ComponentServiceBookingEditor.ComponentID == (string)a[ComponentServiceBooking.ComponentID], ComponentServiceBookingEditor.ComponentTemplateId == (string)a[ComponentServiceBooking.ComponentTemplateId], ComponentServiceBookingEditor.ComponentLevel == (string)a[ComponentServiceBooking.ComponentLevel], ComponentServiceBookingEditor.ComponentBindings == (string)a[ComponentServiceBooking.ComponentBindings], ComponentServiceBookingEditor.Text_text_1 == (string)a[ComponentServiceBooking.Text_text_1], ComponentServiceBookingEditor.Text_text_2 == (string)a[ComponentServiceBooking.Text_text_2], ComponentServiceBookingEditor.Url_link_1 == (string)a[ComponentServiceBooking.Url_link_1], ComponentServiceBookingEditor.NegativeReason == (string)a[ComponentServiceBooking.NegativeReason], ComponentServiceBookingEditor.Pause == MyConvert.ToShort((string)a[ComponentServiceBooking.Pause], 0), ComponentServiceBookingEditor.Status == MyConvert.ToShort((string)a[ComponentServiceBooking.Status], 0), ComponentServiceBookingEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default, ComponentServiceBookingEditor.LocalStatus == "");
            aCommand.WhereBuilder = ComponentServiceBookingEditor.ComponentID == b;
            return aCommand;
        }
        /// <summary>
        /// Parameters and the where clause are applied only when non-null; otherwise the command
        /// keeps what Update() produced.
        /// </summary>
        public static void UpdateBookingRecords(DBIndex a, WhereBuilder b, params Parameters[] aParameters)
        {
            var aCommand = ComponentServiceBookingEditor.Update();
            if (aParameters != null)
            {
                aCommand.Parameters = aParameters;
            }
            if (b != null)
            {
                aCommand.WhereBuilder = b;
            }
            aCommand.ExecuteNonQuery(a);
        }
        /// <summary>
        /// When e is null no where clause is set; GetBookingParameters passes null for b.
        /// </summary>
        public static DataReader QueryBookingReader(DBIndex a, SqlColumn[] b, WhereBuilder e = null)
        {
            var aCommand = ComponentServiceBookingEditor.Select(b);
            if (e != null)
            {
                aCommand.WhereBuilder = e;
            }
            return aCommand.ExecuteDataReader(a);
        }
        /// <summary>
        /// Copies editor row b into insert parameters for id e.
        /// </summary>
        public static Parameter[] GetBookingParameters(DBIndex a, long b, long e)
        {

            // First() throws if no editor row with ComponentID b exists, so a missing source row
            // surfaces as an InvalidOperationException.
            return BuildBookingParameters(QueryBookingReader(a, null, ComponentServiceBookingEditor.ComponentID == b).Read().ToArray().First(), e);
        }
        /// <summary>
        /// Unlike BuildTagParameters, this takes the id directly, fixes RepeatStatus at 0 and
        /// defaults LocalStatus to an empty string.
        /// </summary>
        public static Parameter[] BuildTagFilterParameters(long a, ETagType b, string e = "")
        {
            return new[]{Tag.Id == a, Tag.PlanID == 0, Tag.GroupID == 0, Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentServiceBooking, Tag.Tags == (int)b, Tag.LocalStatus == e, Tag.RepeatStatus == 0};
        }
        public static int MarkEditorTagPending(DBIndex a, List<long> b)
        {
            var aCommand = ComponentServiceBookingEditor.Update(ComponentServiceBookingEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete);
            aCommand.WhereBuilder = (ComponentServiceBookingEditor.ComponentID == b.ToArray());
            return aCommand.ExecuteNonQuery(a);
        }
        /// <summary>
        /// Same as InsertBookingRecord but keeps the source row's LocalStatus.
        /// </summary>
        public static int InsertBookingRecordColumns(DBIndex a, DataReaderItem b, long e, Dictionary<SqlColumn, object> i = null)
        {
            return ComponentServiceBookingEditor.Insert(BuildBookingParameters(b, e, null, i)).ExecuteNonQuery(a);
        }
        /// <summary>
        /// Unexecuted form of InsertBookingRecord, for callers that batch commands.
        /// </summary>
        public static Command CreateInsertCommand(DataReaderItem a, long b, string e = null, Dictionary<SqlColumn, object> i = null)
        {
            return ComponentServiceBookingEditor.Insert(BuildBookingParameters(a, b, e, i));
        }
    }
}
