/*
 * Builds and runs query-builder commands that copy booth rows into the SEMSeniorPopularBoothEditor
 * table, update them or delete them, and that write matching rows to the Tag table. Row values
 * arrive as DataReaderItem cells and are turned into arrays of column-equals-value parameters.
 * Those arrays feed Insert, Update or Delete commands. Methods named Create... or Select... return
 * the command unexecuted so the caller chooses when and where to run it. The others execute at
 * once against the given DBIndex and return the affected-row count. BuildBoothParameters is the
 * shared row mapper behind every single-row booth insert here, including the copy-by-id path.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;

internal class IdeaBoothQueries
{

	/// <summary>
	/// Produces the same seven Tag columns as BuildTagParameters, but every value except the two
	/// constants comes from a joined booth/idea row. The row must therefore carry both editor-table
	/// and IdeaList columns, as a command from SelectBoothsJoinIdeas does. The cells are cast to
	/// string, so a cell of another runtime type fails the cast.
	/// </summary>
	public static Prilarix.Data.V3.Parameter[] BuildTagFilters(DataReaderItem item, ETagType tagType)
	{
		return new Prilarix.Data.V3.Parameter[7]
		{

			Tag.Id == (string)item[SEMSeniorPopularBoothEditor.IdeaId],

			Tag.DataTypes == 35,

			Tag.Tags == (int)tagType,

			Tag.LocalStatus == (string)item[SEMSeniorPopularBoothEditor.LocalStatus],

			Tag.RepeatStatus == (string)item[SEMSeniorPopularBoothEditor.Repeat],

			Tag.GroupID == (string)item[IdeaList.GroupId],

			Tag.PlanID == (string)item[IdeaList.PlanId]
		};
	}

	/// <summary>
	/// Selects the requested columns from the editor table, inner-joined to IdeaList on IdeaId, so
	/// that each result row also exposes GroupId and PlanId for BuildTagFilters.
	/// </summary>
	public static Command SelectBoothsJoinIdeas(List<SqlColumn> columns)
	{
		Command command = SEMSeniorPopularBoothEditor.Select(columns.ToArray());
		command.InnerJoin(IdeaList, new ColumnPair[1]
		{

			new ColumnPair(SEMSeniorPopularBoothEditor.IdeaId, IdeaList.IdeaId)
		});
		return command;
	}

	/// <summary>
	/// Marks every editor row whose IdeaId is in the list with EditorTag 3, through a single UPDATE
	/// with an IN-style filter, and returns how many rows changed.
	/// </summary>
	public static int UpdateEditorTagByIds(DBIndex dbIndex, List<long> ideaIds)
	{
		Command command = SEMSeniorPopularBoothEditor.Update(new Prilarix.Data.V3.Parameter[1]
		{

			((SEMSeniorEditorTable)SEMSeniorPopularBoothEditor).EditorTag == 3
		});
		command.WhereBuilder = SEMSeniorPopularBoothEditor.IdeaId == ideaIds.ToArray();
		return command.ExecuteNonQuery(dbIndex);
	}

	/// <summary>
	/// Removes all editor rows whose IdeaId appears in the list, in one DELETE, and returns the
	/// deleted-row count.
	/// </summary>
	public static int DeleteBoothsByIds(DBIndex dbIndex, List<long> ideaIds)
	{
		return SEMSeniorPopularBoothEditor.Delete(SEMSeniorPopularBoothEditor.IdeaId == ideaIds.ToArray()).ExecuteNonQuery(dbIndex);
	}

	/// <summary>
	/// Executing counterpart of CreateBoothInsert: both build their values through
	/// BuildBoothParameters, so both share its override and LocalStatus rules.
	/// </summary>
	public static int InsertBooth(DBIndex dbIndex, DataReaderItem aDataReaderItem, long aIdeaId, string aLocalStatus, Dictionary<SqlColumn, object> aOverrideFields = null)
	{
		return SEMSeniorPopularBoothEditor.Insert(BuildBoothParameters(aDataReaderItem, aIdeaId, aLocalStatus, aOverrideFields)).ExecuteNonQuery(dbIndex);
	}

	public static Command CreateBoothInsert(DataReaderItem aDataReaderItem, long aIdeaId, string aLocalStatus, Dictionary<SqlColumn, object> aOverrideFields = null)
	{
		return SEMSeniorPopularBoothEditor.Insert(BuildBoothParameters(aDataReaderItem, aIdeaId, aLocalStatus, aOverrideFields));
	}

	/// <summary>
	/// Maps one source row to a full editor-row parameter set under a new IdeaId. Only seven fields
	/// can be overridden: Targeturl, the three Subpathurl fields and the three Pic img fields.
	/// Every other field is copied from the reader, except EditorTag, which is always 1, and State,
	/// which comes from BTag.GetEffectStatus.
	/// </summary>
	public static Prilarix.Data.V3.Parameter[] BuildBoothParameters(DataReaderItem aDataReaderItem, long aIdeaId, string aLocalStatus = null, Dictionary<SqlColumn, object> aOverrideFields = null)
	{
		// The caller keys overrides by SqlColumn, but the lookups below use the table's Column
		// objects, so the keys are re-mapped first. If two SqlColumns share one Column,
		// ToDictionary throws ArgumentException.
		Dictionary<Column, object> overrideFields = null;
		if (aOverrideFields != null)
		{
			overrideFields = aOverrideFields.ToDictionary((KeyValuePair<SqlColumn, object> pair) => pair.Key.Column, (KeyValuePair<SqlColumn, object> pair) => pair.Value);
		}
		string localStatus = (string)aDataReaderItem[SEMSeniorPopularBoothEditor.LocalStatus];
		// Only null keeps the reader's LocalStatus. An empty string passed in is written as-is.
		// For example, aLocalStatus "" stores "", while null keeps whatever the source row held.
		if (aLocalStatus != null)
		{
			localStatus = aLocalStatus;
		}
		object overrideValue = "";
		// Each overridable field follows one pattern: look up the override, convert it with
		// MyConvert.ToString, or else cast the reader cell. For example, an override of Targeturl
		// to "x" stores "x" while Pic1img still comes from the row.
		return new Prilarix.Data.V3.Parameter[]
		{

			((SEMSeniorTable)SEMSeniorPopularBoothEditor).IdeaId == aIdeaId,

			SEMSeniorPopularBoothEditor.Title == (string)aDataReaderItem[SEMSeniorPopularBoothEditor.Title],

			SEMSeniorPopularBoothEditor.Showurl == (string)aDataReaderItem[SEMSeniorPopularBoothEditor.Showurl],

			SEMSeniorPopularBoothEditor.Targeturl == ((overrideFields != null && overrideFields.TryGetValue(SEMSeniorPopularBoothEditor.Targeturl, out overrideValue)) ? MyConvert.ToString(overrideValue) : ((string)aDataReaderItem[SEMSeniorPopularBoothEditor.Targeturl])),

			SEMSeniorPopularBoothEditor.Subpathh1_1 == (string)aDataReaderItem[SEMSeniorPopularBoothEditor.Subpathh1_1],

			SEMSeniorPopularBoothEditor.Subpathtext_1 == (string)aDataReaderItem[SEMSeniorPopularBoothEditor.Subpathtext_1],

			SEMSeniorPopularBoothEditor.Subpathurl_1 == ((overrideFields != null && overrideFields.TryGetValue(SEMSeniorPopularBoothEditor.Subpathurl_1, out overrideValue)) ? MyConvert.ToString(overrideValue) : ((string)aDataReaderItem[SEMSeniorPopularBoothEditor.Subpathurl_1])),

			SEMSeniorPopularBoothEditor.Subpathh1_2 == (string)aDataReaderItem[SEMSeniorPopularBoothEditor.Subpathh1_2],

			SEMSeniorPopularBoothEditor.Subpathtext_2 == (string)aDataReaderItem[SEMSeniorPopularBoothEditor.Subpathtext_2],

			SEMSeniorPopularBoothEditor.Subpathurl_2 == ((overrideFields != null && overrideFields.TryGetValue(SEMSeniorPopularBoothEditor.Subpathurl_2, out overrideValue)) ? MyConvert.ToString(overrideValue) : ((string)aDataReaderItem[SEMSeniorPopularBoothEditor.Subpathurl_2])),

			SEMSeniorPopularBoothEditor.Subpathh1_3 == (string)aDataReaderItem[SEMSeniorPopularBoothEditor.Subpathh1_3],

			SEMSeniorPopularBoothEditor.Subpathtext_3 == (string)aDataReaderItem[SEMSeniorPopularBoothEditor.Subpathtext_3],

			SEMSeniorPopularBoothEditor.Subpathurl_3 == ((overrideFields != null && overrideFields.TryGetValue(SEMSeniorPopularBoothEditor.Subpathurl_3, out overrideValue)) ? MyConvert.ToString(overrideValue) : ((string)aDataReaderItem[SEMSeniorPopularBoothEditor.Subpathurl_3])),

			SEMSeniorPopularBoothEditor.Pic1img == ((overrideFields != null && overrideFields.TryGetValue(SEMSeniorPopularBoothEditor.Pic1img, out overrideValue)) ? MyConvert.ToString(overrideValue) : ((string)aDataReaderItem[SEMSeniorPopularBoothEditor.Pic1img])),

			SEMSeniorPopularBoothEditor.Pic2img == ((overrideFields != null && overrideFields.TryGetValue(SEMSeniorPopularBoothEditor.Pic2img, out overrideValue)) ? MyConvert.ToString(overrideValue) : ((string)aDataReaderItem[SEMSeniorPopularBoothEditor.Pic2img])),

			SEMSeniorPopularBoothEditor.Pic3img == ((overrideFields != null && overrideFields.TryGetValue(SEMSeniorPopularBoothEditor.Pic3img, out overrideValue)) ? MyConvert.ToString(overrideValue) : ((string)aDataReaderItem[SEMSeniorPopularBoothEditor.Pic3img])),

			((SEMSeniorTable)SEMSeniorPopularBoothEditor).ImageLibRelations == (string)aDataReaderItem[((SEMSeniorTable)SEMSeniorPopularBoothEditor).ImageLibRelations],

			((SEMSeniorTable)SEMSeniorPopularBoothEditor).AppLibRelations == (string)aDataReaderItem[((SEMSeniorTable)SEMSeniorPopularBoothEditor).AppLibRelations],

			((SEMSeniorTable)SEMSeniorPopularBoothEditor).PhoneLibRelation == (string)aDataReaderItem[((SEMSeniorTable)SEMSeniorPopularBoothEditor).PhoneLibRelation],

			((SEMSeniorTable)SEMSeniorPopularBoothEditor).NegativeReason == (string)aDataReaderItem[((SEMSeniorTable)SEMSeniorPopularBoothEditor).NegativeReason],

			((SEMSeniorTable)SEMSeniorPopularBoothEditor).Pause == (string)aDataReaderItem[((SEMSeniorTable)SEMSeniorPopularBoothEditor).Pause],

			((SEMSeniorTable)SEMSeniorPopularBoothEditor).ShowMode == (string)aDataReaderItem[((SEMSeniorTable)SEMSeniorPopularBoothEditor).ShowMode],

			((SEMSeniorTable)SEMSeniorPopularBoothEditor).RepeatTag == (string)aDataReaderItem[((SEMSeniorTable)SEMSeniorPopularBoothEditor).RepeatTag],

			((SEMSeniorEditorTable)SEMSeniorPopularBoothEditor).Repeat == (string)aDataReaderItem[((SEMSeniorEditorTable)SEMSeniorPopularBoothEditor).Repeat],

			((SEMSeniorEditorTable)SEMSeniorPopularBoothEditor).EditorTag == 1,

			((SEMSeniorTable)SEMSeniorPopularBoothEditor).State == BTag.GetEffectStatus(ELocalMateriayType.Idea),

			((SEMSeniorEditorTable)SEMSeniorPopularBoothEditor).LocalStatus == localStatus
		};
	}

	/// <summary>
	/// Refreshes an existing editor row from a SEMSeniorPopularBooth row, reading booth columns and
	/// writing editor columns. It resets EditorTag to 0 and LocalStatus to an empty string. Pause
	/// and State are parsed to short, falling back to 0. Each text cell has ToString called on it,
	/// so a null cell throws.
	/// </summary>
	public static Command CreateUpdateFromReader(DataReaderItem item, long ideaId)
	{
		Command command = SEMSeniorPopularBoothEditor.Update(SEMSeniorPopularBoothEditor.Title == item[SEMSeniorPopularBooth.Title].ToString(), SEMSeniorPopularBoothEditor.Showurl == item[SEMSeniorPopularBooth.Showurl].ToString(), SEMSeniorPopularBoothEditor.Targeturl == item[SEMSeniorPopularBooth.Targeturl].ToString(), SEMSeniorPopularBoothEditor.Subpathh1_1 == item[SEMSeniorPopularBooth.Subpathh1_1].ToString(), SEMSeniorPopularBoothEditor.Subpathtext_1 == item[SEMSeniorPopularBooth.Subpathtext_1].ToString(), SEMSeniorPopularBoothEditor.Subpathurl_1 == item[SEMSeniorPopularBooth.Subpathurl_1].ToString(), SEMSeniorPopularBoothEditor.Subpathh1_2 == item[SEMSeniorPopularBooth.Subpathh1_2].ToString(), SEMSeniorPopularBoothEditor.Subpathtext_2 == item[SEMSeniorPopularBooth.Subpathtext_2].ToString(), SEMSeniorPopularBoothEditor.Subpathurl_2 == item[SEMSeniorPopularBooth.Subpathurl_2].ToString(), SEMSeniorPopularBoothEditor.Subpathh1_3 == item[SEMSeniorPopularBooth.Subpathh1_3].ToString(), SEMSeniorPopularBoothEditor.Subpathtext_3 == item[SEMSeniorPopularBooth.Subpathtext_3].ToString(), SEMSeniorPopularBoothEditor.Subpathurl_3 == item[SEMSeniorPopularBooth.Subpathurl_3].ToString(), SEMSeniorPopularBoothEditor.Pic1img == item[SEMSeniorPopularBooth.Pic1img].ToString(), SEMSeniorPopularBoothEditor.Pic2img == item[SEMSeniorPopularBooth.Pic2img].ToString(), SEMSeniorPopularBoothEditor.Pic3img == item[SEMSeniorPopularBooth.Pic3img].ToString(), SEMSeniorPopularBoothEditor.ImageLibRelations == item[SEMSeniorPopularBooth.ImageLibRelations].ToString(), SEMSeniorPopularBoothEditor.AppLibRelations == item[SEMSeniorPopularBooth.AppLibRelations].ToString(), SEMSeniorPopularBoothEditor.PhoneLibRelation == item[SEMSeniorPopularBooth.PhoneLibRelation].ToString(), SEMSeniorPopularBoothEditor.NegativeReason == item[SEMSeniorPopularBooth.NegativeReason].ToString(), SEMSeniorPopularBoothEditor.Pause == MyConvert.ToShort((string)item[SEMSeniorPopularBooth.Pause], 0), SEMSeniorPopularBoothEditor.UpdateTime == MyConvert.ToDateTime((string)item[SEMSeniorPopularBooth.UpdateTime]), SEMSeniorPopularBoothEditor.EditorTag == 0, SEMSeniorPopularBoothEditor.LocalStatus == "", SEMSeniorPopularBoothEditor.State == MyConvert.ToShort((string)item[SEMSeniorPopularBooth.State], 0));
		command.WhereBuilder = SEMSeniorPopularBoothEditor.IdeaId == ideaId;
		return command;
	}

	/// <summary>
	/// Same parameter list as CreateUpdateFromReader, but executed immediately. A column added to
	/// one method must be added to the other, or the two paths will write different fields.
	/// </summary>
	public static int UpdateBoothFromReader(DBIndex dbIndex, DataReaderItem item, long ideaId)
	{
		Command command = SEMSeniorPopularBoothEditor.Update(SEMSeniorPopularBoothEditor.Title == item[SEMSeniorPopularBooth.Title].ToString(), SEMSeniorPopularBoothEditor.Showurl == item[SEMSeniorPopularBooth.Showurl].ToString(), SEMSeniorPopularBoothEditor.Targeturl == item[SEMSeniorPopularBooth.Targeturl].ToString(), SEMSeniorPopularBoothEditor.Subpathh1_1 == item[SEMSeniorPopularBooth.Subpathh1_1].ToString(), SEMSeniorPopularBoothEditor.Subpathtext_1 == item[SEMSeniorPopularBooth.Subpathtext_1].ToString(), SEMSeniorPopularBoothEditor.Subpathurl_1 == item[SEMSeniorPopularBooth.Subpathurl_1].ToString(), SEMSeniorPopularBoothEditor.Subpathh1_2 == item[SEMSeniorPopularBooth.Subpathh1_2].ToString(), SEMSeniorPopularBoothEditor.Subpathtext_2 == item[SEMSeniorPopularBooth.Subpathtext_2].ToString(), SEMSeniorPopularBoothEditor.Subpathurl_2 == item[SEMSeniorPopularBooth.Subpathurl_2].ToString(), SEMSeniorPopularBoothEditor.Subpathh1_3 == item[SEMSeniorPopularBooth.Subpathh1_3].ToString(), SEMSeniorPopularBoothEditor.Subpathtext_3 == item[SEMSeniorPopularBooth.Subpathtext_3].ToString(), SEMSeniorPopularBoothEditor.Subpathurl_3 == item[SEMSeniorPopularBooth.Subpathurl_3].ToString(), SEMSeniorPopularBoothEditor.Pic1img == item[SEMSeniorPopularBooth.Pic1img].ToString(), SEMSeniorPopularBoothEditor.Pic2img == item[SEMSeniorPopularBooth.Pic2img].ToString(), SEMSeniorPopularBoothEditor.Pic3img == item[SEMSeniorPopularBooth.Pic3img].ToString(), SEMSeniorPopularBoothEditor.ImageLibRelations == item[SEMSeniorPopularBooth.ImageLibRelations].ToString(), SEMSeniorPopularBoothEditor.AppLibRelations == item[SEMSeniorPopularBooth.AppLibRelations].ToString(), SEMSeniorPopularBoothEditor.PhoneLibRelation == item[SEMSeniorPopularBooth.PhoneLibRelation].ToString(), SEMSeniorPopularBoothEditor.NegativeReason == item[SEMSeniorPopularBooth.NegativeReason].ToString(), SEMSeniorPopularBoothEditor.Pause == MyConvert.ToShort((string)item[SEMSeniorPopularBooth.Pause], 0), SEMSeniorPopularBoothEditor.UpdateTime == MyConvert.ToDateTime((string)item[SEMSeniorPopularBooth.UpdateTime]), SEMSeniorPopularBoothEditor.EditorTag == 0, SEMSeniorPopularBoothEditor.LocalStatus == "", SEMSeniorPopularBoothEditor.State == MyConvert.ToShort((string)item[SEMSeniorPopularBooth.State], 0));
		command.WhereBuilder = SEMSeniorPopularBoothEditor.IdeaId == ideaId;
		return command.ExecuteNonQuery(dbIndex);
	}

	/// <summary>
	/// Starts from an update with no assignments and then swaps in the caller's parameter groups. A
	/// null where builder leaves the command's default filter in place. The affected-row count is
	/// discarded, so callers cannot tell whether anything matched.
	/// </summary>
	public static void UpdateWhere(DBIndex dbIndex, WhereBuilder whereBuilder, params Parameters[] aParameters)
	{
		Command command = SEMSeniorPopularBoothEditor.Update(new Prilarix.Data.V3.Parameter[0]);
		if (aParameters != null)
		{
			command.Parameters = aParameters;
		}
		if (whereBuilder != null)
		{
			command.WhereBuilder = whereBuilder;
		}
		command.ExecuteNonQuery(dbIndex);
	}

	/// <summary>
	/// Returns an open reader over the editor table. The caller owns it and consumes it; a null
	/// where builder keeps the command's default filter.
	/// </summary>
	public static DataReader SelectReader(DBIndex dbIndex, SqlColumn[] columns, WhereBuilder whereBuilder = null)
	{
		Command command = SEMSeniorPopularBoothEditor.Select(columns);
		if (whereBuilder != null)
		{
			command.WhereBuilder = whereBuilder;
		}
		return command.ExecuteDataReader(dbIndex);
	}

	/// <summary>
	/// Duplicates one editor row under another IdeaId by reading the source row and passing it
	/// through BuildBoothParameters with no overrides. Because null is passed for LocalStatus, the
	/// copy keeps the source's LocalStatus. First throws InvalidOperationException when no row has
	/// sourceIdeaId.
	/// </summary>
	public static Prilarix.Data.V3.Parameter[] BuildBoothParametersById(DBIndex dbIndex, long sourceIdeaId, long targetIdeaId)
	{
		return BuildBoothParameters(SelectReader(dbIndex, null, SEMSeniorPopularBoothEditor.IdeaId == sourceIdeaId).Read().ToArray().First(), targetIdeaId, null, null);
	}

	/// <summary>
	/// Builds a Tag row from explicit ids. The defaults "" and 0 apply only when the arguments are
	/// omitted. CreateTagInsert and CreateTagInsertForGroup forward their own null default, so
	/// through them LocalStatus is written as null unless a value is given.
	/// </summary>
	public static Prilarix.Data.V3.Parameter[] BuildTagParameters(long aId, long aPlanId, long aGroupId, ETagType aType, string aLocalStatus = "", long aRepeatStatus = 0L)
	{
		return new Prilarix.Data.V3.Parameter[7]
		{

			Tag.Id == aId,

			Tag.PlanID == aPlanId,

			Tag.GroupID == aGroupId,

			Tag.DataTypes == 35,

			Tag.Tags == (int)aType,

			Tag.LocalStatus == aLocalStatus,

			Tag.RepeatStatus == aRepeatStatus
		};
	}

	public static Command CreateBoothInsertForIdea(long ideaId, DataReaderItem item, string localStatus = null)
	{
		return SEMSeniorPopularBoothEditor.Insert(BuildBoothParameters(item, ideaId, localStatus, null));
	}

	/// <summary>
	/// Takes plan and group ids from the row's IdeaList columns. These are unboxing casts, so the
	/// cells must hold boxed long values. Any other numeric type throws InvalidCastException.
	/// RepeatStatus is always 0.
	/// </summary>
	public static Command CreateTagInsert(long tagId, DataReaderItem item, ETagType tagType, string localStatus = null)
	{
		return Tag.Insert(BuildTagParameters(tagId, (long)item[IdeaList.PlanId], (long)item[IdeaList.GroupId], tagType, localStatus, 0L));
	}

	/// <summary>
	/// Applies an arbitrary set of assignments to the single editor row for ideaId; the command is
	/// returned unexecuted.
	/// </summary>
	public static Command CreateUpdateById(long ideaId, ParameterArray parameters)
	{
		Command command = SEMSeniorPopularBoothEditor.Update(parameters.ToArray());
		command.WhereBuilder = SEMSeniorPopularBoothEditor.IdeaId == ideaId;
		return command;
	}

	/// <summary>
	/// Same Tag insert as CreateTagInsert, but the plan and group ids are supplied directly rather
	/// than read from a row.
	/// </summary>
	public static Command CreateTagInsertForGroup(long aIdeaId, long aGroupId, long aPlanId, ETagType aType, string aLocalStatus = null)
	{
		return Tag.Insert(BuildTagParameters(aIdeaId, aPlanId, aGroupId, aType, aLocalStatus, 0L));
	}

	/// <summary>
	/// Copies booth rows into the editor table in one INSERT ... SELECT. The select list is matched
	/// to the insert column list by position, 26 entries each. Column.ToValue(0) therefore lands in
	/// EditorTag, and IdeaList.TemplateId lands in StyleType. Reordering either list without the
	/// other shifts values into the wrong columns.
	/// </summary>
	public static Command CreateInsertSelectFromIdeas(long[] ideaIds)
	{
		Command command = IdeaList.Select(IdeaList.IdeaId, SEMSeniorPopularBooth.Pause, SEMSeniorPopularBooth.State, SEMSeniorPopularBooth.UpdateTime, SEMSeniorPopularBooth.ImageLibRelations, SEMSeniorPopularBooth.AppLibRelations, SEMSeniorPopularBooth.PhoneLibRelation, SEMSeniorPopularBooth.NegativeReason, Column.ToValue(0), SEMSeniorPopularBooth.Title, SEMSeniorPopularBooth.Pic1img, SEMSeniorPopularBooth.Subpathh1_1, SEMSeniorPopularBooth.Subpathtext_1, SEMSeniorPopularBooth.Subpathurl_1, SEMSeniorPopularBooth.Pic2img, SEMSeniorPopularBooth.Subpathh1_2, SEMSeniorPopularBooth.Subpathtext_2, SEMSeniorPopularBooth.Subpathurl_2, SEMSeniorPopularBooth.Pic3img, SEMSeniorPopularBooth.Subpathh1_3, SEMSeniorPopularBooth.Subpathtext_3, SEMSeniorPopularBooth.Subpathurl_3, SEMSeniorPopularBooth.Showurl, SEMSeniorPopularBooth.Targeturl, SEMSeniorPopularBooth.ShowMode, IdeaList.TemplateId);
		// The inner join means ideas with no SEMSeniorPopularBooth row are skipped rather than
		// inserted with empty fields.
		command.InnerJoin(IdeaList, SEMSeniorPopularBooth, new ColumnPair[1]
		{

			new ColumnPair(IdeaList.IdeaId, SEMSeniorPopularBooth.IdeaId)
		});
		// An empty array adds no filter, so every joined idea/booth row is copied, not none.
		if (ideaIds.Length != 0)
		{
			command.WhereBuilder = IdeaList.IdeaId == ideaIds.Select((long id) => new Value(id)).ToArray();
		}
		// Editor columns absent from this list, such as LocalStatus and Repeat, are not assigned
		// by the insert and get whatever the table supplies.
		return SEMSeniorPopularBoothEditor.InsertSelect(new SqlColumn[]
		{
			((SEMSeniorTable)SEMSeniorPopularBoothEditor).IdeaId,
			((SEMSeniorTable)SEMSeniorPopularBoothEditor).Pause,
			((SEMSeniorTable)SEMSeniorPopularBoothEditor).State,
			((SEMSeniorTable)SEMSeniorPopularBoothEditor).UpdateTime,
			((SEMSeniorTable)SEMSeniorPopularBoothEditor).ImageLibRelations,
			((SEMSeniorTable)SEMSeniorPopularBoothEditor).AppLibRelations,
			((SEMSeniorTable)SEMSeniorPopularBoothEditor).PhoneLibRelation,
			((SEMSeniorTable)SEMSeniorPopularBoothEditor).NegativeReason,
			((SEMSeniorEditorTable)SEMSeniorPopularBoothEditor).EditorTag,
			SEMSeniorPopularBoothEditor.Title,
			SEMSeniorPopularBoothEditor.Pic1img,
			SEMSeniorPopularBoothEditor.Subpathh1_1,
			SEMSeniorPopularBoothEditor.Subpathtext_1,
			SEMSeniorPopularBoothEditor.Subpathurl_1,
			SEMSeniorPopularBoothEditor.Pic2img,
			SEMSeniorPopularBoothEditor.Subpathh1_2,
			SEMSeniorPopularBoothEditor.Subpathtext_2,
			SEMSeniorPopularBoothEditor.Subpathurl_2,
			SEMSeniorPopularBoothEditor.Pic3img,
			SEMSeniorPopularBoothEditor.Subpathh1_3,
			SEMSeniorPopularBoothEditor.Subpathtext_3,
			SEMSeniorPopularBoothEditor.Subpathurl_3,
			SEMSeniorPopularBoothEditor.Showurl,
			SEMSeniorPopularBoothEditor.Targeturl,
			((SEMSeniorTable)SEMSeniorPopularBoothEditor).ShowMode,
			((SEMSeniorTable)SEMSeniorPopularBoothEditor).StyleType
		}, command);
	}
}
