/*
 * Builds and runs commands that fill the SEMSeniorIosAppEditor table from IdeaList joined with
 * SEMSeniorIosApp, and that write matching Tag rows whose DataTypes is always the SEMSeniorIosApp
 * material type. Editor rows come in three ways: a bulk insert-select by idea ids, a single insert
 * built from a reader row, or a copy of another editor row under a new id. The update methods
 * refresh them from source rows, and id lists mark them for deletion or remove them. Methods
 * returning Command or Parameter[] leave execution to the caller, while the others run against the
 * given DBIndex and return a row count or a reader.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using System.Linq;

namespace SemHelpers
{
    /// <summary>
    /// Every member is static and the class has no fields, so methods share no state and can be
    /// called in any order.
    /// </summary>
    internal class IosAppIdeaQueries
    {
        /// <summary>
        /// Parameters that match the Tag row for one editor row: the type comes from tagType, and
        /// the local and repeat status come from the editor columns. GroupID and PlanID are read
        /// from IdeaList columns, so item must come from a reader that has both tables' columns,
        /// such as the join below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagFilter(DataReaderItem item, ETagType tagType) { return new Parameter[] { Tag.Id == ((string)item[SEMSeniorIosAppEditor.IdeaId]), Tag.DataTypes == ((int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorIosApp), Tag.Tags == ((int)tagType), Tag.LocalStatus == ((string)item[SEMSeniorIosAppEditor.LocalStatus]), Tag.RepeatStatus == ((string)item[SEMSeniorIosAppEditor.Repeat]), Tag.GroupID == ((string)item[IdeaList.GroupId]), Tag.PlanID == ((string)item[IdeaList.PlanId]) }; }
        /// <summary>
        /// Returns the select without running it; the inner join on IdeaId keeps only editor rows
        /// that have an IdeaList row, and adds IdeaList columns such as PlanId and GroupId for the
        /// tag builders.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command SelectIdeaEditorsWithJoin(List<SqlColumn> columns) { var feedCommand = SEMSeniorIosAppEditor.Select(columns.ToArray()); feedCommand.InnerJoin(IdeaList, new ColumnPair[] { new ColumnPair(SEMSeniorIosAppEditor.IdeaId, IdeaList.IdeaId) }); return feedCommand; }
        /// <summary>
        /// Marks the given ads with the Delete tag (3). The id list is turned into an IN-style
        /// match; the result is the number of rows changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int SetEditorTagByIds(DBIndex dbIndex, List<long> ideaIds) { var tagCommand = SEMSeniorIosAppEditor.Update(new Parameter[] { SEMSeniorIosAppEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete }); tagCommand.WhereBuilder = (SEMSeniorIosAppEditor.IdeaId == ideaIds.ToArray()); return tagCommand.ExecuteNonQuery(dbIndex); }
        /// <summary>
        /// Removes editor rows whose IdeaId is in the list and returns the affected count;
        /// SetEditorTagByIds, by contrast, keeps the rows and only changes their tag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteByIds(DBIndex dbIndex, List<long> ideaIds) { return (SEMSeniorIosAppEditor.Delete((SEMSeniorIosAppEditor.IdeaId == ideaIds.ToArray()))).ExecuteNonQuery(dbIndex); }
        /// <summary>
        /// Inserts one editor row built by BuildEditorParameters and runs it at once, returning the
        /// affected count; a null localStatus keeps the status stored in item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int InsertIdeaEditor(DBIndex dbIndex, DataReaderItem item, long ideaId, string localStatus, Dictionary<SqlColumn, object> overrides = null) { return (SEMSeniorIosAppEditor.Insert(BuildEditorParameters(item, ideaId, localStatus, overrides))).ExecuteNonQuery(dbIndex); }
        /// <summary>
        /// Same insert as InsertIdeaEditor, but the command is returned unexecuted so the caller
        /// chooses when and where to run it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command BuildInsertIdeaEditor(DataReaderItem item, long ideaId, string localStatus, Dictionary<SqlColumn, object> overrides = null) { return (SEMSeniorIosAppEditor.Insert(BuildEditorParameters(item, ideaId, localStatus, overrides))); }
        /// <summary>
        /// Copies the editor columns of item into insert parameters, with ideaId replacing the
        /// row's own id so a row can be re-inserted under another idea. Only a null
        /// localStatusOverride falls back to item's LocalStatus; an empty string still overrides.
        /// Of the override entries, only Targeturl and Apppic are consulted, matched through each
        /// key's Column and converted with MyConvert.ToString; other keys are ignored. Example:
        /// overrides holding Targeturl only give Targeturl the override and Apppic item's value.
        /// EditorTag is always Add, State comes from BTag.GetEffectStatus for the Idea type, and
        /// UpdateTime and StyleType are not set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Parameter[] BuildEditorParameters(DataReaderItem item, long ideaId, string localStatusOverride = null, Dictionary<SqlColumn, object> overrides = null) { var localStatus = (string)item[SEMSeniorIosAppEditor.LocalStatus]; if (localStatusOverride != null) { localStatus = localStatusOverride; }; var values = (Dictionary<Column, object>)null; if (overrides != null) { values = overrides.ToDictionary(pair => pair.Key.Column, pair => pair.Value); }; object tempVal = ""; return new Parameter[] { SEMSeniorIosAppEditor.IdeaId == ideaId, SEMSeniorIosAppEditor.Title == ((string)item[SEMSeniorIosAppEditor.Title]), SEMSeniorIosAppEditor.Showurl == ((string)item[SEMSeniorIosAppEditor.Showurl]), SEMSeniorIosAppEditor.Targeturl == ((values != null && values.TryGetValue(SEMSeniorIosAppEditor.Targeturl, out tempVal)) ? MyConvert.ToString(tempVal) : (string)item[SEMSeniorIosAppEditor.Targeturl]), SEMSeniorIosAppEditor.Appdesc == ((string)item[SEMSeniorIosAppEditor.Appdesc]), SEMSeniorIosAppEditor.Appid == ((string)item[SEMSeniorIosAppEditor.Appid]), SEMSeniorIosAppEditor.Appname == ((string)item[SEMSeniorIosAppEditor.Appname]), SEMSeniorIosAppEditor.Apppic == ((values != null && values.TryGetValue(SEMSeniorIosAppEditor.Apppic, out tempVal)) ? MyConvert.ToString(tempVal) : (string)item[SEMSeniorIosAppEditor.Apppic]), SEMSeniorIosAppEditor.Appdownloadurl == ((string)item[SEMSeniorIosAppEditor.Appdownloadurl]), SEMSeniorIosAppEditor.MaterialLibRelations == ((string)item[SEMSeniorIosAppEditor.MaterialLibRelations]), SEMSeniorIosAppEditor.ImageLibRelations == ((string)item[SEMSeniorIosAppEditor.ImageLibRelations]), SEMSeniorIosAppEditor.AppLibRelations == ((string)item[SEMSeniorIosAppEditor.AppLibRelations]), SEMSeniorIosAppEditor.PhoneLibRelation == ((string)item[SEMSeniorIosAppEditor.PhoneLibRelation]), SEMSeniorIosAppEditor.NegativeReason == ((string)item[SEMSeniorIosAppEditor.NegativeReason]), SEMSeniorIosAppEditor.Pause == ((string)item[SEMSeniorIosAppEditor.Pause]), SEMSeniorIosAppEditor.ShowMode == ((string)item[SEMSeniorIosAppEditor.ShowMode]), SEMSeniorIosAppEditor.RepeatTag == ((string)item[SEMSeniorIosAppEditor.RepeatTag]), SEMSeniorIosAppEditor.Repeat == ((string)item[SEMSeniorIosAppEditor.Repeat]), SEMSeniorIosAppEditor.EditorTag == ((int)Prilarix.HuiChuan.ETagType.Add), SEMSeniorIosAppEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea), SEMSeniorIosAppEditor.LocalStatus == localStatus }; }
        /// <summary>
        /// Builds, without running, an update of the editor row with this ideaId from a row read
        /// with SEMSeniorIosApp columns. Text columns are copied with ToString, Pause and State are
        /// parsed to short, and UpdateTime is parsed to a date. EditorTag goes back to Default and
        /// LocalStatus to empty. ShowMode, Repeat and RepeatTag are left untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command BuildUpdateFromReader(DataReaderItem item, long ideaId) { var updateCommand = SEMSeniorIosAppEditor.Update(new Parameter[] { SEMSeniorIosAppEditor.Title == item[SEMSeniorIosApp.Title].ToString(), SEMSeniorIosAppEditor.Showurl == item[SEMSeniorIosApp.Showurl].ToString(), SEMSeniorIosAppEditor.Targeturl == item[SEMSeniorIosApp.Targeturl].ToString(), SEMSeniorIosAppEditor.Appdesc == item[SEMSeniorIosApp.Appdesc].ToString(), SEMSeniorIosAppEditor.Appid == item[SEMSeniorIosApp.Appid].ToString(), SEMSeniorIosAppEditor.Appname == item[SEMSeniorIosApp.Appname].ToString(), SEMSeniorIosAppEditor.Apppic == item[SEMSeniorIosApp.Apppic].ToString(), SEMSeniorIosAppEditor.Appdownloadurl == item[SEMSeniorIosApp.Appdownloadurl].ToString(), SEMSeniorIosAppEditor.MaterialLibRelations == item[SEMSeniorIosApp.MaterialLibRelations].ToString(), SEMSeniorIosAppEditor.ImageLibRelations == item[SEMSeniorIosApp.ImageLibRelations].ToString(), SEMSeniorIosAppEditor.AppLibRelations == item[SEMSeniorIosApp.AppLibRelations].ToString(), SEMSeniorIosAppEditor.PhoneLibRelation == item[SEMSeniorIosApp.PhoneLibRelation].ToString(), SEMSeniorIosAppEditor.NegativeReason == item[SEMSeniorIosApp.NegativeReason].ToString(), SEMSeniorIosAppEditor.Pause == MyConvert.ToShort((string)item[SEMSeniorIosApp.Pause]), SEMSeniorIosAppEditor.UpdateTime == MyConvert.ToDateTime((string)item[SEMSeniorIosApp.UpdateTime]), SEMSeniorIosAppEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default, SEMSeniorIosAppEditor.LocalStatus == "", SEMSeniorIosAppEditor.State == MyConvert.ToShort((string)item[SEMSeniorIosApp.State]) }); updateCommand.WhereBuilder = (SEMSeniorIosAppEditor.IdeaId == ideaId); return updateCommand; }
        /// <summary>
        /// Runs the same update as BuildUpdateFromReader and returns the affected count; the two
        /// repeat the column list, so a change to one must be made in the other as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int UpdateFromReader(DBIndex dbIndex, DataReaderItem item, long ideaId) { var updateCommand = SEMSeniorIosAppEditor.Update(new Parameter[] { SEMSeniorIosAppEditor.Title == item[SEMSeniorIosApp.Title].ToString(), SEMSeniorIosAppEditor.Showurl == item[SEMSeniorIosApp.Showurl].ToString(), SEMSeniorIosAppEditor.Targeturl == item[SEMSeniorIosApp.Targeturl].ToString(), SEMSeniorIosAppEditor.Appdesc == item[SEMSeniorIosApp.Appdesc].ToString(), SEMSeniorIosAppEditor.Appid == item[SEMSeniorIosApp.Appid].ToString(), SEMSeniorIosAppEditor.Appname == item[SEMSeniorIosApp.Appname].ToString(), SEMSeniorIosAppEditor.Apppic == item[SEMSeniorIosApp.Apppic].ToString(), SEMSeniorIosAppEditor.Appdownloadurl == item[SEMSeniorIosApp.Appdownloadurl].ToString(), SEMSeniorIosAppEditor.MaterialLibRelations == item[SEMSeniorIosApp.MaterialLibRelations].ToString(), SEMSeniorIosAppEditor.ImageLibRelations == item[SEMSeniorIosApp.ImageLibRelations].ToString(), SEMSeniorIosAppEditor.AppLibRelations == item[SEMSeniorIosApp.AppLibRelations].ToString(), SEMSeniorIosAppEditor.PhoneLibRelation == item[SEMSeniorIosApp.PhoneLibRelation].ToString(), SEMSeniorIosAppEditor.NegativeReason == item[SEMSeniorIosApp.NegativeReason].ToString(), SEMSeniorIosAppEditor.Pause == MyConvert.ToShort((string)item[SEMSeniorIosApp.Pause]), SEMSeniorIosAppEditor.UpdateTime == MyConvert.ToDateTime((string)item[SEMSeniorIosApp.UpdateTime]), SEMSeniorIosAppEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default, SEMSeniorIosAppEditor.LocalStatus == "", SEMSeniorIosAppEditor.State == MyConvert.ToShort((string)item[SEMSeniorIosApp.State]) }); updateCommand.WhereBuilder = (SEMSeniorIosAppEditor.IdeaId == ideaId); return updateCommand.ExecuteNonQuery(dbIndex); }
        /// <summary>
        /// Starts from an update with no parameters and swaps in aParameters when they are not
        /// null. When where is null, no filter is attached to the command. The affected count is
        /// discarded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UpdateWhere(DBIndex dbIndex, WhereBuilder where, params Parameters[] aParameters) { var cmd = SEMSeniorIosAppEditor.Update(new Parameter[0]); if (aParameters != null) { cmd.Parameters = aParameters; }; if (where != null) { cmd.WhereBuilder = (where); }; cmd.ExecuteNonQuery(dbIndex); }
        /// <summary>
        /// Runs the select at once and returns the open reader; when where is null, no filter is
        /// attached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectEditors(DBIndex dbIndex, SqlColumn[] columns, WhereBuilder where = null) { var newCmd = SEMSeniorIosAppEditor.Select(columns); if (where != null) { newCmd.WhereBuilder = (where); }; return newCmd.ExecuteDataReader(dbIndex); }
        /// <summary>
        /// Reads the editor rows for sourceIdeaId and takes the first one. First throws
        /// InvalidOperationException when none exist. Its parameters are rebuilt under ideaId, with
        /// its stored LocalStatus and no overrides, which lets a caller copy one idea's editor row
        /// to another.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Parameter[] LoadEditorParameters(DBIndex dbIndex, long sourceIdeaId, long ideaId) { return (BuildEditorParameters(SelectEditors(dbIndex, null, (SEMSeniorIosAppEditor.IdeaId == sourceIdeaId)).Read().ToArray().First(), ideaId, null, null)); }
        /// <summary>
        /// The defaults, an empty localStatus and repeatStatus 0, apply only when the arguments are
        /// omitted. BuildInsertTag and BuildInsertGroupTag forward their own null localStatus, so
        /// their tags get null unless one is given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagParameters(long id, long planId, long groupId, ETagType tagType, string localStatus = "", long repeatStatus = 0L) { return new Parameter[] { Tag.Id == id, Tag.PlanID == planId, Tag.GroupID == groupId, Tag.DataTypes == ((int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorIosApp), Tag.Tags == ((int)tagType), Tag.LocalStatus == localStatus, Tag.RepeatStatus == repeatStatus }; }
        /// <summary>
        /// Same insert as BuildInsertIdeaEditor with ideaId first and no overrides.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command BuildInsertEditor(long ideaId, DataReaderItem item, string localStatus = null) { return (SEMSeniorIosAppEditor.Insert(BuildEditorParameters(item, ideaId, localStatus))); }
        /// <summary>
        /// PlanId and GroupId are cast to long from IdeaList columns, so item must come from a
        /// reader that includes IdeaList, such as SelectIdeaEditorsWithJoin. RepeatStatus is always
        /// 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command BuildInsertTag(long id, DataReaderItem item, ETagType tagType, string localStatus = null) { return (Tag.Insert(BuildTagParameters(id, (long)item[IdeaList.PlanId], (long)item[IdeaList.GroupId], tagType, localStatus, 0L))); }
        /// <summary>
        /// Returns, unexecuted, an update of the editor row with this ideaId that uses whatever
        /// parameters the caller has collected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command BuildUpdateById(long ideaId, ParameterArray parameters) { var feedCommand = SEMSeniorIosAppEditor.Update(parameters.ToArray()); feedCommand.WhereBuilder = (SEMSeniorIosAppEditor.IdeaId == ideaId); return feedCommand; }
        /// <summary>
        /// Takes groupId before planId, unlike BuildTagParameters, and passes them in that method's
        /// order. Swapping the arguments here would store the group id as the plan id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command BuildInsertGroupTag(long id, long groupId, long planId, ETagType tagType, string localStatus = null) { return (Tag.Insert(BuildTagParameters(id, planId, groupId, tagType, localStatus))); }
        /// <summary> The tag command in the form BCommandHelper.IdeaPasteByParent takes (BSEMSeniorIosApp's paste calls it so): BuildInsertGroupTag. </summary>
        public static Command BuildTagCommand(long id, long groupId, long planId, ETagType tagType, string localStatus = null) => BuildInsertGroupTag(id, groupId, planId, tagType, localStatus);
        /// <summary>
        /// Builds one INSERT ... SELECT that copies idea rows into the editor table. The select
        /// list and the target column list each hold 20 entries and are matched by position, so
        /// both must change together. The constant 0 fills EditorTag and IdeaList.TemplateId fills
        /// StyleType. LocalStatus, Repeat and RepeatTag are not copied. The join keeps only ideas
        /// that have a SEMSeniorIosApp row. With an empty ideaIds array no filter is set, so every
        /// joined row is copied; with ids {5, 9}, only those two ideas are copied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command BuildInsertSelectByIds(long[] ideaIds) { var ideaCommand = IdeaList.Select(new SqlColumn[] { IdeaList.IdeaId, SEMSeniorIosApp.Pause, SEMSeniorIosApp.State, SEMSeniorIosApp.UpdateTime, SEMSeniorIosApp.ImageLibRelations, SEMSeniorIosApp.AppLibRelations, SEMSeniorIosApp.PhoneLibRelation, SEMSeniorIosApp.NegativeReason, Column.ToValue(0), SEMSeniorIosApp.Title, SEMSeniorIosApp.Appdesc, SEMSeniorIosApp.Appid, SEMSeniorIosApp.Appname, SEMSeniorIosApp.Apppic, SEMSeniorIosApp.Appdownloadurl, SEMSeniorIosApp.MaterialLibRelations, SEMSeniorIosApp.Showurl, SEMSeniorIosApp.Targeturl, SEMSeniorIosApp.ShowMode, IdeaList.TemplateId }); ideaCommand.InnerJoin(IdeaList, SEMSeniorIosApp, new ColumnPair[] { new ColumnPair(IdeaList.IdeaId, SEMSeniorIosApp.IdeaId) }); if (ideaIds.Length > 0) { ideaCommand.WhereBuilder = (IdeaList.IdeaId == ideaIds.Select(id => new Value(id)).ToArray()); }; return SEMSeniorIosAppEditor.InsertSelect(new SqlColumn[] { SEMSeniorIosAppEditor.IdeaId, SEMSeniorIosAppEditor.Pause, SEMSeniorIosAppEditor.State, SEMSeniorIosAppEditor.UpdateTime, SEMSeniorIosAppEditor.ImageLibRelations, SEMSeniorIosAppEditor.AppLibRelations, SEMSeniorIosAppEditor.PhoneLibRelation, SEMSeniorIosAppEditor.NegativeReason, SEMSeniorIosAppEditor.EditorTag, SEMSeniorIosAppEditor.Title, SEMSeniorIosAppEditor.Appdesc, SEMSeniorIosAppEditor.Appid, SEMSeniorIosAppEditor.Appname, SEMSeniorIosAppEditor.Apppic, SEMSeniorIosAppEditor.Appdownloadurl, SEMSeniorIosAppEditor.MaterialLibRelations, SEMSeniorIosAppEditor.Showurl, SEMSeniorIosAppEditor.Targeturl, SEMSeniorIosAppEditor.ShowMode, SEMSeniorIosAppEditor.StyleType }, ideaCommand); }
    }
}
