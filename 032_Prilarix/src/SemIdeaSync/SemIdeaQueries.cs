/*
 * Static helpers that build or run SQL commands for idea rows in SEMSeniorSupremeEditor and their
 * entries in Tag, joined to IdeaList where plan, group or template data is needed. Row values come
 * in as DataReaderItem objects, from SEMSeniorSupreme or from the editor table itself. They are
 * turned into Parameter arrays, and those arrays become Insert, Update or Insert-Select commands.
 * The Build* methods return a Command for the caller to run later, while methods taking a DBIndex
 * execute at once. Each write path sets EditorTag to a fixed value: 1 on insert, 0 on update from
 * SEMSeniorSupreme or on bulk copy, and 3 from SetEditorTagByIds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;

namespace SemIdeaSync
{
	internal partial class SemIdeaQueries
	{
		/// <summary>
		/// Every value is cast straight to string, so each named column in the row must hold a
		/// string or null, otherwise the cast throws InvalidCastException; DataTypes is always 46,
		/// matching BuildTagParameters.
		/// </summary>
		public static Parameter[] BuildTagParametersFromReader(DataReaderItem item, ETagType tagType)
		{
			return new Parameter[]
			{
				Tag.Id == (string)item[SEMSeniorSupremeEditor.IdeaId],
				Tag.DataTypes == 46,
				Tag.Tags == (int)tagType,
				Tag.LocalStatus == (string)item[SEMSeniorSupremeEditor.LocalStatus],
				Tag.RepeatStatus == (string)item[SEMSeniorSupremeEditor.Repeat],
				Tag.GroupID == (string)item[IdeaList.GroupId],
				Tag.PlanID == (string)item[IdeaList.PlanId]
			};
		}

		/// <summary>
		/// Only editor rows with a matching IdeaList row on IdeaId come back, since this is an
		/// inner join; a null column list makes ToArray throw ArgumentNullException.
		/// </summary>
		public static Command SelectIdeasJoined(List<SqlColumn> columns)
		{
			Command command = SEMSeniorSupremeEditor.Select(columns.ToArray<SqlColumn>());
			command.InnerJoin(IdeaList, new ColumnPair[]
			{
				new ColumnPair(SEMSeniorSupremeEditor.IdeaId, IdeaList.IdeaId)
			});
			return command;
		}

		/// <summary>
		/// Sets EditorTag to 3 on every editor row whose IdeaId is in the given list and returns
		/// what ExecuteNonQuery reports.
		/// </summary>
		public static int SetEditorTagByIds(DBIndex db, List<long> ideaIds)
		{
			Command command = SEMSeniorSupremeEditor.Update(new Parameter[]
			{
				SEMSeniorSupremeEditor.EditorTag == 3
			});
			command.WhereBuilder = (SEMSeniorSupremeEditor.IdeaId == ideaIds.ToArray<long>());
			return command.ExecuteNonQuery(db);
		}

		/// <summary>
		/// Removes the editor rows whose IdeaId is in the list; Tag rows are not touched here.
		/// </summary>
		public static int DeleteByIds(DBIndex db, List<long> ideaIds)
		{
			return SEMSeniorSupremeEditor.Delete(SEMSeniorSupremeEditor.IdeaId == ideaIds.ToArray<long>()).ExecuteNonQuery(db);
		}

		/// <summary>
		/// Runs the same insert that BuildInsertCommand returns, against the given database.
		/// </summary>
		public static int InsertIdea(DBIndex db, DataReaderItem item, long ideaId, string localStatus, Dictionary<SqlColumn, object> overrides = null)
		{
			return SEMSeniorSupremeEditor.Insert(BuildIdeaParameters(item, ideaId, localStatus, overrides)).ExecuteNonQuery(db);
		}

		public static Command BuildInsertCommand(DataReaderItem item, long ideaId, string localStatus, Dictionary<SqlColumn, object> overrides = null)
		{
			return SEMSeniorSupremeEditor.Insert(BuildIdeaParameters(item, ideaId, localStatus, overrides));
		}

		/// <summary>
		/// Builds the full column set for one editor row from a row that carries the editor column
		/// names. IdeaId is replaced by ideaId, EditorTag is forced to 1, and State comes from
		/// BTag.GetEffectStatus rather than from the row. StyleType is not set.
		/// </summary>
		public static Parameter[] BuildIdeaParameters(DataReaderItem item, long ideaId, string localStatus = null, Dictionary<SqlColumn, object> overrides = null)
		{
			// The row's own LocalStatus is the default; a non-null localStatus argument wins, so
			// an empty string still overrides.
			string text = (string)item[SEMSeniorSupremeEditor.LocalStatus];
			if (localStatus != null)
			{
				text = localStatus;
			}
			Dictionary<Column, object> dictionary = null;
			if (overrides != null)
			{
				// Callers key overrides by SqlColumn, but the lookups below use the table's Column
				// fields, so the keys are mapped to pair.Key.Column; two SqlColumns on the same
				// Column make ToDictionary throw ArgumentException.
				dictionary = overrides.ToDictionary((KeyValuePair<SqlColumn, object> pair) => pair.Key.Column, (KeyValuePair<SqlColumn, object> pair) => pair.Value);
			}
			// One variable receives every TryGetValue result; its value is read only when the
			// lookup for that field succeeded.
			object obj = "";
			// Only Targeturl, Producturl_1, Producturl_2 and Pic1img to Pic4img can be overridden;
			// for example, overrides {Targeturl: "x"} yields Targeturl "x" while every other field
			// is copied from the row.
			return new Parameter[]
			{
				SEMSeniorSupremeEditor.IdeaId == ideaId,
				SEMSeniorSupremeEditor.Title == (string)item[SEMSeniorSupremeEditor.Title],
				SEMSeniorSupremeEditor.Desctext == (string)item[SEMSeniorSupremeEditor.Desctext],
				SEMSeniorSupremeEditor.Showurl == (string)item[SEMSeniorSupremeEditor.Showurl],
				SEMSeniorSupremeEditor.Targeturl == ((dictionary != null && dictionary.TryGetValue(SEMSeniorSupremeEditor.Targeturl, out obj)) ? MyConvert.ToString(obj) : ((string)item[SEMSeniorSupremeEditor.Targeturl])),
				SEMSeniorSupremeEditor.Subtitleh1_1 == (string)item[SEMSeniorSupremeEditor.Subtitleh1_1],
				SEMSeniorSupremeEditor.Subtitleh1_2 == (string)item[SEMSeniorSupremeEditor.Subtitleh1_2],
				SEMSeniorSupremeEditor.Subtitleh1_3 == (string)item[SEMSeniorSupremeEditor.Subtitleh1_3],
				SEMSeniorSupremeEditor.Producttitleh1_1 == (string)item[SEMSeniorSupremeEditor.Producttitleh1_1],
				SEMSeniorSupremeEditor.Productpriceh1_1 == (string)item[SEMSeniorSupremeEditor.Productpriceh1_1],
				SEMSeniorSupremeEditor.Producturl_1 == ((dictionary != null && dictionary.TryGetValue(SEMSeniorSupremeEditor.Producturl_1, out obj)) ? MyConvert.ToString(obj) : ((string)item[SEMSeniorSupremeEditor.Producturl_1])),
				SEMSeniorSupremeEditor.Producttitleh1_2 == (string)item[SEMSeniorSupremeEditor.Producttitleh1_2],
				SEMSeniorSupremeEditor.Productpriceh1_2 == (string)item[SEMSeniorSupremeEditor.Productpriceh1_2],
				SEMSeniorSupremeEditor.Producturl_2 == ((dictionary != null && dictionary.TryGetValue(SEMSeniorSupremeEditor.Producturl_2, out obj)) ? MyConvert.ToString(obj) : ((string)item[SEMSeniorSupremeEditor.Producturl_2])),
				SEMSeniorSupremeEditor.Subpathh1_3 == (string)item[SEMSeniorSupremeEditor.Subpathh1_3],
				SEMSeniorSupremeEditor.Pic1img == ((dictionary != null && dictionary.TryGetValue(SEMSeniorSupremeEditor.Pic1img, out obj)) ? MyConvert.ToString(obj) : ((string)item[SEMSeniorSupremeEditor.Pic1img])),
				SEMSeniorSupremeEditor.Pic2img == ((dictionary != null && dictionary.TryGetValue(SEMSeniorSupremeEditor.Pic2img, out obj)) ? MyConvert.ToString(obj) : ((string)item[SEMSeniorSupremeEditor.Pic2img])),
				SEMSeniorSupremeEditor.Pic3img == ((dictionary != null && dictionary.TryGetValue(SEMSeniorSupremeEditor.Pic3img, out obj)) ? MyConvert.ToString(obj) : ((string)item[SEMSeniorSupremeEditor.Pic3img])),
				SEMSeniorSupremeEditor.Pic4img == ((dictionary != null && dictionary.TryGetValue(SEMSeniorSupremeEditor.Pic4img, out obj)) ? MyConvert.ToString(obj) : ((string)item[SEMSeniorSupremeEditor.Pic4img])),
				SEMSeniorSupremeEditor.ImageLibRelations == (string)item[SEMSeniorSupremeEditor.ImageLibRelations],
				SEMSeniorSupremeEditor.AppLibRelations == (string)item[SEMSeniorSupremeEditor.AppLibRelations],
				SEMSeniorSupremeEditor.PhoneLibRelation == (string)item[SEMSeniorSupremeEditor.PhoneLibRelation],
				SEMSeniorSupremeEditor.NegativeReason == (string)item[SEMSeniorSupremeEditor.NegativeReason],
				SEMSeniorSupremeEditor.Pause == (string)item[SEMSeniorSupremeEditor.Pause],
				SEMSeniorSupremeEditor.ShowMode == (string)item[SEMSeniorSupremeEditor.ShowMode],
				SEMSeniorSupremeEditor.RepeatTag == (string)item[SEMSeniorSupremeEditor.RepeatTag],
				SEMSeniorSupremeEditor.Repeat == (string)item[SEMSeniorSupremeEditor.Repeat],
				SEMSeniorSupremeEditor.EditorTag == 1,
				SEMSeniorSupremeEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
				SEMSeniorSupremeEditor.LocalStatus == text
			};
		}

		/// <summary>
		/// Copies content from a SEMSeniorSupreme row onto the editor row with the given IdeaId,
		/// clearing LocalStatus to "" and setting EditorTag to 0. Fields read with ToString() must
		/// be non-null in the row, because ToString() is called on the value directly.
		/// </summary>
		public static Command BuildUpdateCommand(DataReaderItem item, long ideaId)
		{
			// Pause and State arrive as strings and are converted with MyConvert.ToShort, with 0
			// given as its second argument; UpdateTime goes through MyConvert.ToDateTime.
			Command command = SEMSeniorSupremeEditor.Update(new Parameter[]
			{
				SEMSeniorSupremeEditor.Title == item[SEMSeniorSupreme.Title].ToString(),
				SEMSeniorSupremeEditor.Desctext == item[SEMSeniorSupreme.Desctext].ToString(),
				SEMSeniorSupremeEditor.Showurl == item[SEMSeniorSupreme.Showurl].ToString(),
				SEMSeniorSupremeEditor.Targeturl == item[SEMSeniorSupreme.Targeturl].ToString(),
				SEMSeniorSupremeEditor.Subtitleh1_1 == item[SEMSeniorSupreme.Subtitleh1_1].ToString(),
				SEMSeniorSupremeEditor.Subtitleh1_2 == item[SEMSeniorSupreme.Subtitleh1_2].ToString(),
				SEMSeniorSupremeEditor.Subtitleh1_3 == item[SEMSeniorSupreme.Subtitleh1_3].ToString(),
				SEMSeniorSupremeEditor.Producttitleh1_1 == item[SEMSeniorSupreme.Producttitleh1_1].ToString(),
				SEMSeniorSupremeEditor.Productpriceh1_1 == item[SEMSeniorSupreme.Productpriceh1_1].ToString(),
				SEMSeniorSupremeEditor.Producturl_1 == item[SEMSeniorSupreme.Producturl_1].ToString(),
				SEMSeniorSupremeEditor.Producttitleh1_2 == item[SEMSeniorSupreme.Producttitleh1_2].ToString(),
				SEMSeniorSupremeEditor.Productpriceh1_2 == item[SEMSeniorSupreme.Productpriceh1_2].ToString(),
				SEMSeniorSupremeEditor.Producturl_2 == item[SEMSeniorSupreme.Producturl_2].ToString(),
				SEMSeniorSupremeEditor.Subpathh1_3 == item[SEMSeniorSupreme.Subpathh1_3].ToString(),
				SEMSeniorSupremeEditor.Pic1img == item[SEMSeniorSupreme.Pic1img].ToString(),
				SEMSeniorSupremeEditor.Pic2img == item[SEMSeniorSupreme.Pic2img].ToString(),
				SEMSeniorSupremeEditor.Pic3img == item[SEMSeniorSupreme.Pic3img].ToString(),
				SEMSeniorSupremeEditor.Pic4img == item[SEMSeniorSupreme.Pic4img].ToString(),
				SEMSeniorSupremeEditor.ImageLibRelations == item[SEMSeniorSupreme.ImageLibRelations].ToString(),
				SEMSeniorSupremeEditor.AppLibRelations == item[SEMSeniorSupreme.AppLibRelations].ToString(),
				SEMSeniorSupremeEditor.PhoneLibRelation == item[SEMSeniorSupreme.PhoneLibRelation].ToString(),
				SEMSeniorSupremeEditor.NegativeReason == item[SEMSeniorSupreme.NegativeReason].ToString(),
				SEMSeniorSupremeEditor.Pause == MyConvert.ToShort((string)item[SEMSeniorSupreme.Pause], 0),
				SEMSeniorSupremeEditor.UpdateTime == MyConvert.ToDateTime((string)item[SEMSeniorSupreme.UpdateTime]),
				SEMSeniorSupremeEditor.EditorTag == 0,
				SEMSeniorSupremeEditor.LocalStatus == "",
				SEMSeniorSupremeEditor.State == MyConvert.ToShort((string)item[SEMSeniorSupreme.State], 0)
			});
			// Without this filter the update would not be limited to the one idea.
			command.WhereBuilder = (SEMSeniorSupremeEditor.IdeaId == ideaId);
			return command;
		}

		/// <summary>
		/// Builds the same parameter list as BuildUpdateCommand and executes it; the two lists are
		/// written out separately, so a column change must be made in both.
		/// </summary>
		public static int UpdateIdea(DBIndex db, DataReaderItem item, long ideaId)
		{
			Command command = SEMSeniorSupremeEditor.Update(new Parameter[]
			{
				SEMSeniorSupremeEditor.Title == item[SEMSeniorSupreme.Title].ToString(),
				SEMSeniorSupremeEditor.Desctext == item[SEMSeniorSupreme.Desctext].ToString(),
				SEMSeniorSupremeEditor.Showurl == item[SEMSeniorSupreme.Showurl].ToString(),
				SEMSeniorSupremeEditor.Targeturl == item[SEMSeniorSupreme.Targeturl].ToString(),
				SEMSeniorSupremeEditor.Subtitleh1_1 == item[SEMSeniorSupreme.Subtitleh1_1].ToString(),
				SEMSeniorSupremeEditor.Subtitleh1_2 == item[SEMSeniorSupreme.Subtitleh1_2].ToString(),
				SEMSeniorSupremeEditor.Subtitleh1_3 == item[SEMSeniorSupreme.Subtitleh1_3].ToString(),
				SEMSeniorSupremeEditor.Producttitleh1_1 == item[SEMSeniorSupreme.Producttitleh1_1].ToString(),
				SEMSeniorSupremeEditor.Productpriceh1_1 == item[SEMSeniorSupreme.Productpriceh1_1].ToString(),
				SEMSeniorSupremeEditor.Producturl_1 == item[SEMSeniorSupreme.Producturl_1].ToString(),
				SEMSeniorSupremeEditor.Producttitleh1_2 == item[SEMSeniorSupreme.Producttitleh1_2].ToString(),
				SEMSeniorSupremeEditor.Productpriceh1_2 == item[SEMSeniorSupreme.Productpriceh1_2].ToString(),
				SEMSeniorSupremeEditor.Producturl_2 == item[SEMSeniorSupreme.Producturl_2].ToString(),
				SEMSeniorSupremeEditor.Subpathh1_3 == item[SEMSeniorSupreme.Subpathh1_3].ToString(),
				SEMSeniorSupremeEditor.Pic1img == item[SEMSeniorSupreme.Pic1img].ToString(),
				SEMSeniorSupremeEditor.Pic2img == item[SEMSeniorSupreme.Pic2img].ToString(),
				SEMSeniorSupremeEditor.Pic3img == item[SEMSeniorSupreme.Pic3img].ToString(),
				SEMSeniorSupremeEditor.Pic4img == item[SEMSeniorSupreme.Pic4img].ToString(),
				SEMSeniorSupremeEditor.ImageLibRelations == item[SEMSeniorSupreme.ImageLibRelations].ToString(),
				SEMSeniorSupremeEditor.AppLibRelations == item[SEMSeniorSupreme.AppLibRelations].ToString(),
				SEMSeniorSupremeEditor.PhoneLibRelation == item[SEMSeniorSupreme.PhoneLibRelation].ToString(),
				SEMSeniorSupremeEditor.NegativeReason == item[SEMSeniorSupreme.NegativeReason].ToString(),
				SEMSeniorSupremeEditor.Pause == MyConvert.ToShort((string)item[SEMSeniorSupreme.Pause], 0),
				SEMSeniorSupremeEditor.UpdateTime == MyConvert.ToDateTime((string)item[SEMSeniorSupreme.UpdateTime]),
				SEMSeniorSupremeEditor.EditorTag == 0,
				SEMSeniorSupremeEditor.LocalStatus == "",
				SEMSeniorSupremeEditor.State == MyConvert.ToShort((string)item[SEMSeniorSupreme.State], 0)
			});
			command.WhereBuilder = (SEMSeniorSupremeEditor.IdeaId == ideaId);
			return command.ExecuteNonQuery(db);
		}

		/// <summary>
		/// Starts from an empty update and takes its SET list from aParameters when that is
		/// non-null. The result of ExecuteNonQuery is discarded.
		/// </summary>
		public static void ExecuteUpdate(DBIndex db, WhereBuilder where, params Parameters[] aParameters)
		{
			Command command = SEMSeniorSupremeEditor.Update(new Parameter[0]);
			if (aParameters != null)
			{
				command.Parameters = aParameters;
			}
			// When where is null the command keeps whatever filter Update gives it, so callers
			// that mean to touch only some rows must pass one.
			if (!(where is null))
			{
				command.WhereBuilder = where;
			}
			command.ExecuteNonQuery(db);
		}

		/// <summary>
		/// Returns an open reader over editor rows, filtered only when where is non-null; the
		/// caller consumes it.
		/// </summary>
		public static DataReader SelectReader(DBIndex db, SqlColumn[] columns, WhereBuilder where = null)
		{
			Command command = SEMSeniorSupremeEditor.Select(columns);
			if (!(where is null))
			{
				command.WhereBuilder = where;
			}
			return command.ExecuteDataReader(db);
		}

		public static Parameter[] BuildIdeaParametersById(DBIndex db, long sourceIdeaId, long ideaId)
		{
			// Reads every matching row into an array and takes the first; if no editor row has
			// sourceIdeaId, First throws InvalidOperationException. The copy keeps the source
			// LocalStatus because null is passed for it.
			return BuildIdeaParameters(SelectReader(db, null, SEMSeniorSupremeEditor.IdeaId == sourceIdeaId).Read().ToArray().First<DataReaderItem>(), ideaId, null, null);
		}

		/// <summary>
		/// Parameter order is planId then groupId; the defaults give an empty LocalStatus and a
		/// RepeatStatus of 0.
		/// </summary>
		public static Parameter[] BuildTagParameters(long id, long planId, long groupId, ETagType tagType, string localStatus = "", long repeatStatus = 0L)
		{
			return new Parameter[]
			{
				Tag.Id == id,
				Tag.PlanID == planId,
				Tag.GroupID == groupId,
				Tag.DataTypes == 46,
				Tag.Tags == (int)tagType,
				Tag.LocalStatus == localStatus,
				Tag.RepeatStatus == repeatStatus
			};
		}

		/// <summary>
		/// Same as BuildInsertCommand without overrides, with ideaId moved to the first argument.
		/// </summary>
		public static Command BuildInsertCommandById(long ideaId, DataReaderItem item, string localStatus = null)
		{
			return SEMSeniorSupremeEditor.Insert(BuildIdeaParameters(item, ideaId, localStatus, null));
		}

		public static Command BuildTagInsertFromReader(long id, DataReaderItem item, ETagType tagType, string localStatus = null)
		{
			// PlanId and GroupId are cast to long here, unlike BuildTagParametersFromReader, which
			// casts them to string, so the row must hold them as longs.
			return Tag.Insert(BuildTagParameters(id, (long)item[IdeaList.PlanId], (long)item[IdeaList.GroupId], tagType, localStatus, 0L));
		}

		/// <summary>
		/// Uses exactly the caller's parameters and limits the update to one IdeaId.
		/// </summary>
		public static Command BuildUpdateById(long ideaId, ParameterArray parameters)
		{
			Command command = SEMSeniorSupremeEditor.Update(parameters.ToArray());
			command.WhereBuilder = (SEMSeniorSupremeEditor.IdeaId == ideaId);
			return command;
		}

		/// <summary>
		/// Takes groupId before planId and passes them to BuildTagParameters in its own planId,
		/// groupId order, so callers must follow this signature's order.
		/// </summary>
		public static Command BuildTagRecord(long id, long groupId, long planId, ETagType tagType, string localStatus = null)
		{
			return Tag.Insert(BuildTagParameters(id, planId, groupId, tagType, localStatus, 0L));
		}

		/// <summary>
		/// Builds one Insert-Select that copies SEMSeniorSupreme content, joined through IdeaList,
		/// into SEMSeniorSupremeEditor without reading rows into memory.
		/// </summary>
		public static Command BuildIdeaCopyCommand(long[] ideaIds)
		{
			// The columns match the insert list below by position, 29 on each side: the literal 0
			// fills EditorTag, and IdeaList.TemplateId fills StyleType. Adding or moving a column
			// on one side without the other shifts every later value.
			Command command = IdeaList.Select(new SqlColumn[]
			{
				IdeaList.IdeaId,
				SEMSeniorSupreme.Pause,
				SEMSeniorSupreme.State,
				SEMSeniorSupreme.UpdateTime,
				SEMSeniorSupreme.ImageLibRelations,
				SEMSeniorSupreme.AppLibRelations,
				SEMSeniorSupreme.PhoneLibRelation,
				SEMSeniorSupreme.NegativeReason,
				Column.ToValue(0),
				SEMSeniorSupreme.Title,
				SEMSeniorSupreme.Desctext,
				SEMSeniorSupreme.Subtitleh1_1,
				SEMSeniorSupreme.Subtitleh1_2,
				SEMSeniorSupreme.Subtitleh1_3,
				SEMSeniorSupreme.Producttitleh1_1,
				SEMSeniorSupreme.Productpriceh1_1,
				SEMSeniorSupreme.Producturl_1,
				SEMSeniorSupreme.Producttitleh1_2,
				SEMSeniorSupreme.Productpriceh1_2,
				SEMSeniorSupreme.Producturl_2,
				SEMSeniorSupreme.Subpathh1_3,
				SEMSeniorSupreme.Pic1img,
				SEMSeniorSupreme.Pic2img,
				SEMSeniorSupreme.Pic3img,
				SEMSeniorSupreme.Pic4img,
				SEMSeniorSupreme.Showurl,
				SEMSeniorSupreme.Targeturl,
				SEMSeniorSupreme.ShowMode,
				IdeaList.TemplateId
			});
			// Inner join, so ideas with no SEMSeniorSupreme row are not copied.
			command.InnerJoin(IdeaList, SEMSeniorSupreme, new ColumnPair[]
			{
				new ColumnPair(IdeaList.IdeaId, SEMSeniorSupreme.IdeaId)
			});
			// An empty array leaves the select unfiltered, so every joined idea is copied, not
			// none.
			if (ideaIds.Length > 0)
			{
				command.WhereBuilder = (IdeaList.IdeaId == (from id in ideaIds
				select new Value(id)).ToArray<Value>());
			}
			return SEMSeniorSupremeEditor.InsertSelect(new SqlColumn[]
			{
				SEMSeniorSupremeEditor.IdeaId,
				SEMSeniorSupremeEditor.Pause,
				SEMSeniorSupremeEditor.State,
				SEMSeniorSupremeEditor.UpdateTime,
				SEMSeniorSupremeEditor.ImageLibRelations,
				SEMSeniorSupremeEditor.AppLibRelations,
				SEMSeniorSupremeEditor.PhoneLibRelation,
				SEMSeniorSupremeEditor.NegativeReason,
				SEMSeniorSupremeEditor.EditorTag,
				SEMSeniorSupremeEditor.Title,
				SEMSeniorSupremeEditor.Desctext,
				SEMSeniorSupremeEditor.Subtitleh1_1,
				SEMSeniorSupremeEditor.Subtitleh1_2,
				SEMSeniorSupremeEditor.Subtitleh1_3,
				SEMSeniorSupremeEditor.Producttitleh1_1,
				SEMSeniorSupremeEditor.Productpriceh1_1,
				SEMSeniorSupremeEditor.Producturl_1,
				SEMSeniorSupremeEditor.Producttitleh1_2,
				SEMSeniorSupremeEditor.Productpriceh1_2,
				SEMSeniorSupremeEditor.Producturl_2,
				SEMSeniorSupremeEditor.Subpathh1_3,
				SEMSeniorSupremeEditor.Pic1img,
				SEMSeniorSupremeEditor.Pic2img,
				SEMSeniorSupremeEditor.Pic3img,
				SEMSeniorSupremeEditor.Pic4img,
				SEMSeniorSupremeEditor.Showurl,
				SEMSeniorSupremeEditor.Targeturl,
				SEMSeniorSupremeEditor.ShowMode,
				SEMSeniorSupremeEditor.StyleType
			}, command);
		}
	}
}
