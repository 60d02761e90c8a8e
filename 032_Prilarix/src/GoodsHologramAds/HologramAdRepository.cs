/*
 * Builds and runs SQL commands against the SEMSeniorGoodsHologramEditor table, plus the Tag rows
 * that go with its ideas. Most methods come in pairs: one returns an unexecuted Command so the
 * caller can batch it, the other runs the same statement at once on a DBIndex and returns the
 * affected row count. Row values come from DataReaderItem rows and are turned into Parameter
 * arrays by BuildHologramParameters and BuildTagParameters. Editor rows can also be filled from
 * the SEMSeniorGoodsHologram table, either row by row from a reader or in bulk through
 * INSERT…SELECT.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;

namespace GoodsHologramAds;

/// <summary>
/// Holds no state; every member is static and works only on its arguments and the shared table
/// objects.
/// </summary>
internal class HologramAdRepository
{
	/// <summary>
	/// Reads the idea, group and plan ids and both statuses from a row of the editor/IdeaList join
	/// that SelectWithIdeaJoin produces, so that reader must carry those five columns.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Parameter[] BuildTagFilter(DataReaderItem reader, ETagType tagType)
	{
		// DataTypes is always 42 here, the same value BuildTagParameters writes, so filters and
		// inserted tags line up.
		return new Parameter[7]
		{
			Tag.Id == (string)reader[SEMSeniorGoodsHologramEditor.IdeaId],
			Tag.DataTypes == 42,
			Tag.Tags == (int)tagType,
			Tag.LocalStatus == (string)reader[SEMSeniorGoodsHologramEditor.LocalStatus],
			Tag.RepeatStatus == (string)reader[SEMSeniorGoodsHologramEditor.Repeat],
			Tag.GroupID == (string)reader[IdeaList.GroupId],
			Tag.PlanID == (string)reader[IdeaList.PlanId]
		};
	}

	/// <summary>
	/// Columns taken from IdeaList must be in the list, or BuildTagFilter cannot read GroupId and
	/// PlanId from the result.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Command SelectWithIdeaJoin(List<SqlColumn> columns)
	{
		Command command = SEMSeniorGoodsHologramEditor.Select(columns.ToArray());
		command.InnerJoin(IdeaList, new ColumnPair(SEMSeniorGoodsHologramEditor.IdeaId, IdeaList.IdeaId));
		return command;
	}

	/// <summary>
	/// Sets EditorTag to 3 on every editor row whose IdeaId matches any id in the list, and returns
	/// the count the database reports.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int UpdateEditorTagByIds(DBIndex dbIndex, List<long> ideaIds)
	{
		Command command = SEMSeniorGoodsHologramEditor.Update(SEMSeniorGoodsHologramEditor.EditorTag == 3);
		command.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == ideaIds.ToArray();
		return command.ExecuteNonQuery(dbIndex);
	}

	/// <summary>
	/// Deletes only editor rows; any Tag rows for the same ideas stay in place.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int DeleteHologramsByIds(DBIndex dbIndex, List<long> ideaIds)
	{
		return SEMSeniorGoodsHologramEditor.Delete(SEMSeniorGoodsHologramEditor.IdeaId == ideaIds.ToArray()).ExecuteNonQuery(dbIndex);
	}

	/// <summary>
	/// Runs at once the INSERT that CreateInsertHologramAd only builds; both take their values from
	/// BuildHologramParameters.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int InsertHologramAd(DBIndex dbIndex, DataReaderItem rowData, long ideaId, string localStatus, Dictionary<SqlColumn, object> remap = null)
	{
		return SEMSeniorGoodsHologramEditor.Insert(BuildHologramParameters(rowData, ideaId, localStatus, remap)).ExecuteNonQuery(dbIndex);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Command CreateInsertHologramAd(DataReaderItem rowData, long ideaId, string localStatus, Dictionary<SqlColumn, object> remap = null)
	{
		return SEMSeniorGoodsHologramEditor.Insert(BuildHologramParameters(rowData, ideaId, localStatus, remap));
	}

	/// <summary>
	/// Copies one editor row under a new IdeaId, with three columns open to override through remap.
	/// New rows always get EditorTag 1 and the effect status for ideas.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Parameter[] BuildHologramParameters(DataReaderItem rowData, long ideaId, string localStatus = null, Dictionary<SqlColumn, object> remap = null)
	{
		// The remap keys are SqlColumn, but the lookups below use Column, so the keys are
		// converted first. Two SqlColumns that share a Column make ToDictionary throw.
		Dictionary<Column, object> dictionary = null;
		if (remap != null)
		{
			dictionary = remap.ToDictionary((KeyValuePair<SqlColumn, object> x) => x.Key.Column, (KeyValuePair<SqlColumn, object> x) => x.Value);
		}
		// A null localStatus keeps the row's own value. Any non-null value wins, even "", so
		// passing "" clears the status on the copy.
		string text = (string)rowData[SEMSeniorGoodsHologramEditor.LocalStatus];
		if (localStatus != null)
		{
			text = localStatus;
		}
		// One shared out variable, reused by the three TryGetValue calls below.
		object value = "";
		// Only Targeturl, Subpathurl_1 and Picimg check remap. Any other remap entry is ignored.
		// For example, {Picimg: "a.png"} changes just the image and copies the other 21 values
		// from the row.
		return new Parameter[22]
		{
			SEMSeniorGoodsHologramEditor.IdeaId == ideaId,
			SEMSeniorGoodsHologramEditor.Title == (string)rowData[SEMSeniorGoodsHologramEditor.Title],
			SEMSeniorGoodsHologramEditor.Showurl == (string)rowData[SEMSeniorGoodsHologramEditor.Showurl],
			SEMSeniorGoodsHologramEditor.Targeturl == ((dictionary != null && dictionary.TryGetValue(SEMSeniorGoodsHologramEditor.Targeturl, out value)) ? MyConvert.ToString(value) : ((string)rowData[SEMSeniorGoodsHologramEditor.Targeturl])),
			SEMSeniorGoodsHologramEditor.Priceh1 == (string)rowData[SEMSeniorGoodsHologramEditor.Priceh1],
			SEMSeniorGoodsHologramEditor.Attribute2h1 == (string)rowData[SEMSeniorGoodsHologramEditor.Attribute2h1],
			SEMSeniorGoodsHologramEditor.Attribute2subpathtext == (string)rowData[SEMSeniorGoodsHologramEditor.Attribute2subpathtext],
			SEMSeniorGoodsHologramEditor.Attribute3h1 == (string)rowData[SEMSeniorGoodsHologramEditor.Attribute3h1],
			SEMSeniorGoodsHologramEditor.Attribute3subpathtext == (string)rowData[SEMSeniorGoodsHologramEditor.Attribute3subpathtext],
			SEMSeniorGoodsHologramEditor.Subpathurl_1 == ((dictionary != null && dictionary.TryGetValue(SEMSeniorGoodsHologramEditor.Subpathurl_1, out value)) ? MyConvert.ToString(value) : ((string)rowData[SEMSeniorGoodsHologramEditor.Subpathurl_1])),
			SEMSeniorGoodsHologramEditor.Picimg == ((dictionary != null && dictionary.TryGetValue(SEMSeniorGoodsHologramEditor.Picimg, out value)) ? MyConvert.ToString(value) : ((string)rowData[SEMSeniorGoodsHologramEditor.Picimg])),
			SEMSeniorGoodsHologramEditor.ImageLibRelations == (string)rowData[SEMSeniorGoodsHologramEditor.ImageLibRelations],
			SEMSeniorGoodsHologramEditor.AppLibRelations == (string)rowData[SEMSeniorGoodsHologramEditor.AppLibRelations],
			SEMSeniorGoodsHologramEditor.PhoneLibRelation == (string)rowData[SEMSeniorGoodsHologramEditor.PhoneLibRelation],
			SEMSeniorGoodsHologramEditor.NegativeReason == (string)rowData[SEMSeniorGoodsHologramEditor.NegativeReason],
			SEMSeniorGoodsHologramEditor.Pause == (string)rowData[SEMSeniorGoodsHologramEditor.Pause],
			SEMSeniorGoodsHologramEditor.ShowMode == (string)rowData[SEMSeniorGoodsHologramEditor.ShowMode],
			SEMSeniorGoodsHologramEditor.RepeatTag == (string)rowData[SEMSeniorGoodsHologramEditor.RepeatTag],
			SEMSeniorGoodsHologramEditor.Repeat == (string)rowData[SEMSeniorGoodsHologramEditor.Repeat],
			SEMSeniorGoodsHologramEditor.EditorTag == 1,
			SEMSeniorGoodsHologramEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
			SEMSeniorGoodsHologramEditor.LocalStatus == text
		};
	}

	/// <summary>
	/// Builds, without running, the same UPDATE that UpdateHologramFromReader runs; the two SET
	/// lists must stay equal.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Command CreateUpdateFromReader(DataReaderItem reader, long ideaId)
	{
		// Values come from a reader over SEMSeniorGoodsHologram, not the editor table. Pause and
		// State fall back to 0 when they don't parse as short. The statement also resets EditorTag
		// to 0 and LocalStatus to "".
		Command command = SEMSeniorGoodsHologramEditor.Update(SEMSeniorGoodsHologramEditor.Title == reader[SEMSeniorGoodsHologram.Title].ToString(), SEMSeniorGoodsHologramEditor.Showurl == reader[SEMSeniorGoodsHologram.Showurl].ToString(), SEMSeniorGoodsHologramEditor.Targeturl == reader[SEMSeniorGoodsHologram.Targeturl].ToString(), SEMSeniorGoodsHologramEditor.Priceh1 == reader[SEMSeniorGoodsHologram.Priceh1].ToString(), SEMSeniorGoodsHologramEditor.Attribute2h1 == reader[SEMSeniorGoodsHologram.Attribute2h1].ToString(), SEMSeniorGoodsHologramEditor.Attribute2subpathtext == reader[SEMSeniorGoodsHologram.Attribute2subpathtext].ToString(), SEMSeniorGoodsHologramEditor.Attribute3h1 == reader[SEMSeniorGoodsHologram.Attribute3h1].ToString(), SEMSeniorGoodsHologramEditor.Attribute3subpathtext == reader[SEMSeniorGoodsHologram.Attribute3subpathtext].ToString(), SEMSeniorGoodsHologramEditor.Subpathurl_1 == reader[SEMSeniorGoodsHologram.Subpathurl_1].ToString(), SEMSeniorGoodsHologramEditor.Picimg == reader[SEMSeniorGoodsHologram.Picimg].ToString(), SEMSeniorGoodsHologramEditor.ImageLibRelations == reader[SEMSeniorGoodsHologram.ImageLibRelations].ToString(), SEMSeniorGoodsHologramEditor.AppLibRelations == reader[SEMSeniorGoodsHologram.AppLibRelations].ToString(), SEMSeniorGoodsHologramEditor.PhoneLibRelation == reader[SEMSeniorGoodsHologram.PhoneLibRelation].ToString(), SEMSeniorGoodsHologramEditor.NegativeReason == reader[SEMSeniorGoodsHologram.NegativeReason].ToString(), SEMSeniorGoodsHologramEditor.Pause == MyConvert.ToShort((string)reader[SEMSeniorGoodsHologram.Pause], 0), SEMSeniorGoodsHologramEditor.UpdateTime == MyConvert.ToDateTime((string)reader[SEMSeniorGoodsHologram.UpdateTime]), SEMSeniorGoodsHologramEditor.EditorTag == 0, SEMSeniorGoodsHologramEditor.LocalStatus == "", SEMSeniorGoodsHologramEditor.State == MyConvert.ToShort((string)reader[SEMSeniorGoodsHologram.State], 0));
		command.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == ideaId;
		return command;
	}

	/// <summary>
	/// Overwrites the editor row for ideaId with that row's values and returns the affected row
	/// count; 0 means there was no editor row for that id.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int UpdateHologramFromReader(DBIndex dbIndex, DataReaderItem reader, long ideaId)
	{
		Command command = SEMSeniorGoodsHologramEditor.Update(SEMSeniorGoodsHologramEditor.Title == reader[SEMSeniorGoodsHologram.Title].ToString(), SEMSeniorGoodsHologramEditor.Showurl == reader[SEMSeniorGoodsHologram.Showurl].ToString(), SEMSeniorGoodsHologramEditor.Targeturl == reader[SEMSeniorGoodsHologram.Targeturl].ToString(), SEMSeniorGoodsHologramEditor.Priceh1 == reader[SEMSeniorGoodsHologram.Priceh1].ToString(), SEMSeniorGoodsHologramEditor.Attribute2h1 == reader[SEMSeniorGoodsHologram.Attribute2h1].ToString(), SEMSeniorGoodsHologramEditor.Attribute2subpathtext == reader[SEMSeniorGoodsHologram.Attribute2subpathtext].ToString(), SEMSeniorGoodsHologramEditor.Attribute3h1 == reader[SEMSeniorGoodsHologram.Attribute3h1].ToString(), SEMSeniorGoodsHologramEditor.Attribute3subpathtext == reader[SEMSeniorGoodsHologram.Attribute3subpathtext].ToString(), SEMSeniorGoodsHologramEditor.Subpathurl_1 == reader[SEMSeniorGoodsHologram.Subpathurl_1].ToString(), SEMSeniorGoodsHologramEditor.Picimg == reader[SEMSeniorGoodsHologram.Picimg].ToString(), SEMSeniorGoodsHologramEditor.ImageLibRelations == reader[SEMSeniorGoodsHologram.ImageLibRelations].ToString(), SEMSeniorGoodsHologramEditor.AppLibRelations == reader[SEMSeniorGoodsHologram.AppLibRelations].ToString(), SEMSeniorGoodsHologramEditor.PhoneLibRelation == reader[SEMSeniorGoodsHologram.PhoneLibRelation].ToString(), SEMSeniorGoodsHologramEditor.NegativeReason == reader[SEMSeniorGoodsHologram.NegativeReason].ToString(), SEMSeniorGoodsHologramEditor.Pause == MyConvert.ToShort((string)reader[SEMSeniorGoodsHologram.Pause], 0), SEMSeniorGoodsHologramEditor.UpdateTime == MyConvert.ToDateTime((string)reader[SEMSeniorGoodsHologram.UpdateTime]), SEMSeniorGoodsHologramEditor.EditorTag == 0, SEMSeniorGoodsHologramEditor.LocalStatus == "", SEMSeniorGoodsHologramEditor.State == MyConvert.ToShort((string)reader[SEMSeniorGoodsHologram.State], 0));
		command.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == ideaId;
		return command.ExecuteNonQuery(dbIndex);
	}

	/// <summary>
	/// With no parameters the params array is empty, not null, so the null check only matters when
	/// a caller passes null outright. A null whereBuilder leaves the UPDATE with no WHERE from this
	/// method.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void UpdateWhere(DBIndex dbIndex, WhereBuilder whereBuilder, params Parameters[] aParameters)
	{
		Command command = SEMSeniorGoodsHologramEditor.Update();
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
	/// A null whereBuilder adds no filter here. The caller owns the returned DataReader.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static DataReader SelectHolograms(DBIndex dbIndex, SqlColumn[] columns, WhereBuilder whereBuilder = null)
	{
		Command command = SEMSeniorGoodsHologramEditor.Select(columns);
		if (whereBuilder != null)
		{
			command.WhereBuilder = whereBuilder;
		}
		return command.ExecuteDataReader(dbIndex);
	}

	/// <summary>
	/// Copies the first editor row of sourceIdeaId under ideaId, with remap unused and the source
	/// LocalStatus kept. If no row matches, First throws.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Parameter[] BuildParametersFromFirstMatch(DBIndex dbIndex, long sourceIdeaId, long ideaId)
	{
		// The whole result is read into an array before First takes the head row.
		return BuildHologramParameters(SelectHolograms(dbIndex, null, SEMSeniorGoodsHologramEditor.IdeaId == sourceIdeaId).Read().ToArray().First(), ideaId);
	}

	/// <summary>
	/// Defaults give an empty LocalStatus and RepeatStatus 0, unlike BuildTagFilter, which copies
	/// both from a row.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Parameter[] BuildTagParameters(long id, long planId, long groupId, ETagType tagType, string localStatus = "", long repeatStatus = 0L)
	{
		return new Parameter[7]
		{
			Tag.Id == id,
			Tag.PlanID == planId,
			Tag.GroupID == groupId,
			Tag.DataTypes == 42,
			Tag.Tags == (int)tagType,
			Tag.LocalStatus == localStatus,
			Tag.RepeatStatus == repeatStatus
		};
	}

	/// <summary>
	/// Same as CreateInsertHologramAd with no remap; only the argument order differs.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Command CreateInsertHologramAdById(long ideaId, DataReaderItem rowData, string localStatus = null)
	{
		return SEMSeniorGoodsHologramEditor.Insert(BuildHologramParameters(rowData, ideaId, localStatus));
	}

	/// <summary>
	/// Here PlanId and GroupId are cast to long, while BuildTagFilter reads the same columns as
	/// strings.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Command InsertTagFromReader(long id, DataReaderItem reader, ETagType tagType, string localStatus = null)
	{
		return Tag.Insert(BuildTagParameters(id, (long)reader[IdeaList.PlanId], (long)reader[IdeaList.GroupId], tagType, localStatus));
	}

	/// <summary>
	/// Applies whatever parameters the caller assembled to the single editor row for ideaId, and
	/// returns the command without running it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Command UpdateHologramById(long ideaId, ParameterArray parameters)
	{
		Command command = SEMSeniorGoodsHologramEditor.Update(parameters.ToArray());
		command.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == ideaId;
		return command;
	}

	/// <summary>
	/// Takes groupId before planId, then passes them on in BuildTagParameters' plan-then-group
	/// order.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Command InsertTag(long id, long groupId, long planId, ETagType tagType, string localStatus = null)
	{
		return Tag.Insert(BuildTagParameters(id, planId, groupId, tagType, localStatus));
	}

	/// <summary>
	/// Despite the name, returns an INSERT…SELECT that copies joined IdeaList and
	/// SEMSeniorGoodsHologram rows into the editor table.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Command SelectIdeaStatusForInsert(long[] ideaIds)
	{
		// The 21 selected columns pair with the 21 target columns below by position: the constant
		// 0 in ninth place fills EditorTag, and IdeaList.TemplateId in last place fills StyleType.
		// Adding or moving a column on one side alone shifts every value after it.
		Command command = IdeaList.Select(IdeaList.IdeaId, SEMSeniorGoodsHologram.Pause, SEMSeniorGoodsHologram.State, SEMSeniorGoodsHologram.UpdateTime, SEMSeniorGoodsHologram.ImageLibRelations, SEMSeniorGoodsHologram.AppLibRelations, SEMSeniorGoodsHologram.PhoneLibRelation, SEMSeniorGoodsHologram.NegativeReason, Column.ToValue(0), SEMSeniorGoodsHologram.Title, SEMSeniorGoodsHologram.Priceh1, SEMSeniorGoodsHologram.Attribute2h1, SEMSeniorGoodsHologram.Attribute2subpathtext, SEMSeniorGoodsHologram.Attribute3h1, SEMSeniorGoodsHologram.Attribute3subpathtext, SEMSeniorGoodsHologram.Subpathurl_1, SEMSeniorGoodsHologram.Picimg, SEMSeniorGoodsHologram.Showurl, SEMSeniorGoodsHologram.Targeturl, SEMSeniorGoodsHologram.ShowMode, IdeaList.TemplateId);
		command.InnerJoin(IdeaList, SEMSeniorGoodsHologram, new ColumnPair(IdeaList.IdeaId, SEMSeniorGoodsHologram.IdeaId));
		// An empty id array adds no filter, so every joined row is copied.
		if (ideaIds.Length != 0)
		{
			command.WhereBuilder = IdeaList.IdeaId == ideaIds.Select((long x) => new Value(x)).ToArray();
		}
		return SEMSeniorGoodsHologramEditor.InsertSelect(SEMSeniorGoodsHologramEditor.IdeaId, SEMSeniorGoodsHologramEditor.Pause, SEMSeniorGoodsHologramEditor.State, SEMSeniorGoodsHologramEditor.UpdateTime, SEMSeniorGoodsHologramEditor.ImageLibRelations, SEMSeniorGoodsHologramEditor.AppLibRelations, SEMSeniorGoodsHologramEditor.PhoneLibRelation, SEMSeniorGoodsHologramEditor.NegativeReason, SEMSeniorGoodsHologramEditor.EditorTag, SEMSeniorGoodsHologramEditor.Title, SEMSeniorGoodsHologramEditor.Priceh1, SEMSeniorGoodsHologramEditor.Attribute2h1, SEMSeniorGoodsHologramEditor.Attribute2subpathtext, SEMSeniorGoodsHologramEditor.Attribute3h1, SEMSeniorGoodsHologramEditor.Attribute3subpathtext, SEMSeniorGoodsHologramEditor.Subpathurl_1, SEMSeniorGoodsHologramEditor.Picimg, SEMSeniorGoodsHologramEditor.Showurl, SEMSeniorGoodsHologramEditor.Targeturl, SEMSeniorGoodsHologramEditor.ShowMode, SEMSeniorGoodsHologramEditor.StyleType, command);
	}
}
