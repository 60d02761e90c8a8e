/*
 * Builds and runs database commands for the SEMSeniorArticleDetailsEditor table and its Tag rows,
 * keyed by idea id. Article rows enter the editor table either in bulk, through an insert-select
 * from SEMSeniorArticleDetails joined with IdeaList, or one at a time from a reader row through
 * BuildArticleParameters. Other update methods copy SEMSeniorArticleDetails values back over an
 * editor row. Most operations come as a builder that returns an unexecuted Command or Parameter[]
 * and as a variant that takes a DBIndex, executes at once and returns the affected-row count. Tag
 * rows are written by BuildTagRecordParameters and matched by BuildTagFilter using the same fixed
 * DataTypes value 47. All members are static and no state is kept between calls.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;

namespace SemArticleSync
{
    /// <summary>
    /// Stateless holder of static query helpers; every method builds its statement fresh from the
    /// table column objects.
    /// </summary>
    internal class SemArticleQueries
    {
        /// <summary>
        /// Returns an unexecuted INSERT ... SELECT that copies SEMSeniorArticleDetails rows, joined
        /// to IdeaList on IdeaId, into the editor table. The select list and the insert column list
        /// are matched by position, 23 entries each, so adding or reordering a column in one list
        /// requires the same change in the other. The constant 0 fills EditorTag and
        /// IdeaList.TemplateId fills StyleType.
        /// </summary>
        public static Prilarix.Data.V3.Command InsertArticlesFromIdeas(long[] ideaIds)
        {
            Command command = IdeaList.Select(IdeaList.IdeaId, SEMSeniorArticleDetails.Pause, SEMSeniorArticleDetails.State, SEMSeniorArticleDetails.UpdateTime, SEMSeniorArticleDetails.ImageLibRelations, SEMSeniorArticleDetails.AppLibRelations, SEMSeniorArticleDetails.PhoneLibRelation, SEMSeniorArticleDetails.NegativeReason, Prilarix.Data.V3.Column.ToValue(0), SEMSeniorArticleDetails.Title, SEMSeniorArticleDetails.Desctext, SEMSeniorArticleDetails.Subtitleh1_1, SEMSeniorArticleDetails.Subdesch1_1, SEMSeniorArticleDetails.Subpathurl_1, SEMSeniorArticleDetails.Subtitleh1_2, SEMSeniorArticleDetails.Subdesch1_2, SEMSeniorArticleDetails.Subpathurl_2, SEMSeniorArticleDetails.Pic1img, SEMSeniorArticleDetails.Pic2img, SEMSeniorArticleDetails.Showurl, SEMSeniorArticleDetails.Targeturl, SEMSeniorArticleDetails.ShowMode, IdeaList.TemplateId);
            command.InnerJoin(IdeaList, SEMSeniorArticleDetails, new ColumnPair(IdeaList.IdeaId, SEMSeniorArticleDetails.IdeaId));
            // An empty array adds no filter, so every joined row is copied. A null array throws
            // NullReferenceException here.
            if (ideaIds.Length != 0)
            {
                // Each id is wrapped in a Value, and the == against that array becomes the filter
                // over the listed idea ids.
                command.WhereBuilder = IdeaList.IdeaId == ideaIds.Select((long x) => new Prilarix.Data.V3.Value(x)).ToArray();
            }

            return SEMSeniorArticleDetailsEditor.InsertSelect(SEMSeniorArticleDetailsEditor.IdeaId, SEMSeniorArticleDetailsEditor.Pause, SEMSeniorArticleDetailsEditor.State, SEMSeniorArticleDetailsEditor.UpdateTime, SEMSeniorArticleDetailsEditor.ImageLibRelations, SEMSeniorArticleDetailsEditor.AppLibRelations, SEMSeniorArticleDetailsEditor.PhoneLibRelation, SEMSeniorArticleDetailsEditor.NegativeReason, SEMSeniorArticleDetailsEditor.EditorTag, SEMSeniorArticleDetailsEditor.Title, SEMSeniorArticleDetailsEditor.Desctext, SEMSeniorArticleDetailsEditor.Subtitleh1_1, SEMSeniorArticleDetailsEditor.Subdesch1_1, SEMSeniorArticleDetailsEditor.Subpathurl_1, SEMSeniorArticleDetailsEditor.Subtitleh1_2, SEMSeniorArticleDetailsEditor.Subdesch1_2, SEMSeniorArticleDetailsEditor.Subpathurl_2, SEMSeniorArticleDetailsEditor.Pic1img, SEMSeniorArticleDetailsEditor.Pic2img, SEMSeniorArticleDetailsEditor.Showurl, SEMSeniorArticleDetailsEditor.Targeturl, SEMSeniorArticleDetailsEditor.ShowMode, SEMSeniorArticleDetailsEditor.StyleType, command);
        }

        /// <summary>
        /// Returns match conditions for the Tag row of one article. The item must carry the editor
        /// columns (IdeaId, LocalStatus, Repeat) and the IdeaList columns (GroupId, PlanId), as a
        /// row from SelectArticleDetails does. DataTypes 47 is the same constant that
        /// BuildTagRecordParameters writes, so the filter finds rows written there.
        /// </summary>
        public static Prilarix.Data.V3.Parameter[] BuildTagFilter(Prilarix.Data.V3.DataReaderItem item, Prilarix.HuiChuan.ETagType tagType)
        {
            return new Parameter[]
            {
                Tag.Id == (string)item[SEMSeniorArticleDetailsEditor.IdeaId],
                Tag.DataTypes == 47,
                Tag.Tags == (int)tagType,
                Tag.LocalStatus == (string)item[SEMSeniorArticleDetailsEditor.LocalStatus],
                Tag.RepeatStatus == (string)item[SEMSeniorArticleDetailsEditor.Repeat],
                Tag.GroupID == (string)item[IdeaList.GroupId],
                Tag.PlanID == (string)item[IdeaList.PlanId]
            };
        }

        /// <summary>
        /// Returns an unexecuted SELECT of the editor table inner-joined to IdeaList, so the
        /// columns list may mix columns from both tables. Editor rows with no IdeaList match are
        /// dropped by the inner join.
        /// </summary>
        public static Prilarix.Data.V3.Command SelectArticleDetails(List<SqlColumn> columns)
        {
            Command command = SEMSeniorArticleDetailsEditor.Select(columns.ToArray());
            command.InnerJoin(IdeaList, new ColumnPair(SEMSeniorArticleDetailsEditor.IdeaId, IdeaList.IdeaId));
            return command;
        }

        /// <summary>
        /// Executes an UPDATE on the editor table at once. It starts with an empty SET list, which
        /// is replaced only when aParameters is non-null. If where is null, no WhereBuilder is
        /// assigned, so the statement carries no filter of its own.
        /// </summary>
        public static void UpdateWhere(DBIndex db, WhereBuilder where, params Parameters[] aParameters)
        {
            Command command = SEMSeniorArticleDetailsEditor.Update(new Parameter[0]);
            if (aParameters != null)
            {
                command.Parameters = aParameters;
            }

            if (where != null)
            {
                command.WhereBuilder = where;
            }

            command.ExecuteNonQuery(db);
        }

        /// <summary>
        /// Executes a SELECT on the editor table alone, with no join, so only editor columns can be
        /// read. The reader is returned without being closed here. BuildArticleParametersById
        /// passes null for columns.
        /// </summary>
        public static Prilarix.Data.V3.DataReader SelectArticles(Prilarix.Data.V3.DBIndex db, Prilarix.Data.V3.SqlColumn[] columns, Prilarix.Data.V3.WhereBuilder where = null)
        {
            Command command = SEMSeniorArticleDetailsEditor.Select(columns);
            if (where != null)
            {
                command.WhereBuilder = where;
            }

            return command.ExecuteDataReader(db);
        }

        /// <summary>
        /// Builds, but does not execute, an insert of one article under ideaId. A null localStatus
        /// keeps the LocalStatus value from the item.
        /// </summary>
        public static Prilarix.Data.V3.Command InsertArticleCommand(long ideaId, Prilarix.Data.V3.DataReaderItem item, string localStatus = null)
        {
            return SEMSeniorArticleDetailsEditor.Insert(BuildArticleParameters(item, ideaId, localStatus));
        }

        /// <summary>
        /// Builds an insert of the Tag row for id. PlanId and GroupId are read from the IdeaList
        /// columns of the item as long, so the item must come from a query that includes IdeaList.
        /// When no localStatus is passed, null is forwarded, not the "" default of
        /// BuildTagRecordParameters.
        /// </summary>
        public static Prilarix.Data.V3.Command BuildTagInsertFromIdea(long id, Prilarix.Data.V3.DataReaderItem item, Prilarix.HuiChuan.ETagType tagType, string localStatus = null)
        {
            return Tag.Insert(BuildTagRecordParameters(id, (long)item[IdeaList.PlanId], (long)item[IdeaList.GroupId], tagType, localStatus));
        }

        /// <summary>
        /// Builds, without executing, an update of the editor row for ideaId from the
        /// SEMSeniorArticleDetails columns of a reader row. Text columns are copied through
        /// ToString. Pause and State are parsed to short and UpdateTime to DateTime by MyConvert.
        /// EditorTag is reset to 0 and LocalStatus is cleared to an empty string. The column list
        /// must stay identical to the one in UpdateArticleFromReader.
        /// </summary>
        public static Prilarix.Data.V3.Command BuildUpdateFromReader(Prilarix.Data.V3.DataReaderItem item, long ideaId)
        {
            Command command = SEMSeniorArticleDetailsEditor.Update(SEMSeniorArticleDetailsEditor.Title == item[SEMSeniorArticleDetails.Title].ToString(), SEMSeniorArticleDetailsEditor.Desctext == item[SEMSeniorArticleDetails.Desctext].ToString(), SEMSeniorArticleDetailsEditor.Showurl == item[SEMSeniorArticleDetails.Showurl].ToString(), SEMSeniorArticleDetailsEditor.Targeturl == item[SEMSeniorArticleDetails.Targeturl].ToString(), SEMSeniorArticleDetailsEditor.Subtitleh1_1 == item[SEMSeniorArticleDetails.Subtitleh1_1].ToString(), SEMSeniorArticleDetailsEditor.Subdesch1_1 == item[SEMSeniorArticleDetails.Subdesch1_1].ToString(), SEMSeniorArticleDetailsEditor.Subpathurl_1 == item[SEMSeniorArticleDetails.Subpathurl_1].ToString(), SEMSeniorArticleDetailsEditor.Subtitleh1_2 == item[SEMSeniorArticleDetails.Subtitleh1_2].ToString(), SEMSeniorArticleDetailsEditor.Subdesch1_2 == item[SEMSeniorArticleDetails.Subdesch1_2].ToString(), SEMSeniorArticleDetailsEditor.Subpathurl_2 == item[SEMSeniorArticleDetails.Subpathurl_2].ToString(), SEMSeniorArticleDetailsEditor.Pic1img == item[SEMSeniorArticleDetails.Pic1img].ToString(), SEMSeniorArticleDetailsEditor.Pic2img == item[SEMSeniorArticleDetails.Pic2img].ToString(), SEMSeniorArticleDetailsEditor.ImageLibRelations == item[SEMSeniorArticleDetails.ImageLibRelations].ToString(), SEMSeniorArticleDetailsEditor.AppLibRelations == item[SEMSeniorArticleDetails.AppLibRelations].ToString(), SEMSeniorArticleDetailsEditor.PhoneLibRelation == item[SEMSeniorArticleDetails.PhoneLibRelation].ToString(), SEMSeniorArticleDetailsEditor.NegativeReason == item[SEMSeniorArticleDetails.NegativeReason].ToString(), SEMSeniorArticleDetailsEditor.Pause == MyConvert.ToShort((string)item[SEMSeniorArticleDetails.Pause]), SEMSeniorArticleDetailsEditor.UpdateTime == MyConvert.ToDateTime((string)item[SEMSeniorArticleDetails.UpdateTime]), SEMSeniorArticleDetailsEditor.EditorTag == 0, SEMSeniorArticleDetailsEditor.LocalStatus == "", SEMSeniorArticleDetailsEditor.State == MyConvert.ToShort((string)item[SEMSeniorArticleDetails.State]));
            // Restricts the update to the single idea. Without this line the command would have no
            // filter.
            command.WhereBuilder = SEMSeniorArticleDetailsEditor.IdeaId == ideaId;
            return command;
        }

        /// <summary>
        /// Marks the listed editor rows with EditorTag 3 and returns the affected-row count. A null
        /// list throws on ToArray.
        /// </summary>
        public static int UpdateEditorTagByIds(DBIndex db, List<long> ideaIds)
        {
            Command command = SEMSeniorArticleDetailsEditor.Update(SEMSeniorArticleDetailsEditor.EditorTag == 3);
            command.WhereBuilder = SEMSeniorArticleDetailsEditor.IdeaId == ideaIds.ToArray();
            return command.ExecuteNonQuery(db);
        }

        /// <summary>
        /// Runs the same SET list and filter as BuildUpdateFromReader, but executes immediately and
        /// returns the affected-row count. An idea id with no editor row therefore returns 0.
        /// </summary>
        public static int UpdateArticleFromReader(DBIndex db, Prilarix.Data.V3.DataReaderItem item, long ideaId)
        {
            Command command = SEMSeniorArticleDetailsEditor.Update(SEMSeniorArticleDetailsEditor.Title == item[SEMSeniorArticleDetails.Title].ToString(), SEMSeniorArticleDetailsEditor.Desctext == item[SEMSeniorArticleDetails.Desctext].ToString(), SEMSeniorArticleDetailsEditor.Showurl == item[SEMSeniorArticleDetails.Showurl].ToString(), SEMSeniorArticleDetailsEditor.Targeturl == item[SEMSeniorArticleDetails.Targeturl].ToString(), SEMSeniorArticleDetailsEditor.Subtitleh1_1 == item[SEMSeniorArticleDetails.Subtitleh1_1].ToString(), SEMSeniorArticleDetailsEditor.Subdesch1_1 == item[SEMSeniorArticleDetails.Subdesch1_1].ToString(), SEMSeniorArticleDetailsEditor.Subpathurl_1 == item[SEMSeniorArticleDetails.Subpathurl_1].ToString(), SEMSeniorArticleDetailsEditor.Subtitleh1_2 == item[SEMSeniorArticleDetails.Subtitleh1_2].ToString(), SEMSeniorArticleDetailsEditor.Subdesch1_2 == item[SEMSeniorArticleDetails.Subdesch1_2].ToString(), SEMSeniorArticleDetailsEditor.Subpathurl_2 == item[SEMSeniorArticleDetails.Subpathurl_2].ToString(), SEMSeniorArticleDetailsEditor.Pic1img == item[SEMSeniorArticleDetails.Pic1img].ToString(), SEMSeniorArticleDetailsEditor.Pic2img == item[SEMSeniorArticleDetails.Pic2img].ToString(), SEMSeniorArticleDetailsEditor.ImageLibRelations == item[SEMSeniorArticleDetails.ImageLibRelations].ToString(), SEMSeniorArticleDetailsEditor.AppLibRelations == item[SEMSeniorArticleDetails.AppLibRelations].ToString(), SEMSeniorArticleDetailsEditor.PhoneLibRelation == item[SEMSeniorArticleDetails.PhoneLibRelation].ToString(), SEMSeniorArticleDetailsEditor.NegativeReason == item[SEMSeniorArticleDetails.NegativeReason].ToString(), SEMSeniorArticleDetailsEditor.Pause == MyConvert.ToShort((string)item[SEMSeniorArticleDetails.Pause]), SEMSeniorArticleDetailsEditor.UpdateTime == MyConvert.ToDateTime((string)item[SEMSeniorArticleDetails.UpdateTime]), SEMSeniorArticleDetailsEditor.EditorTag == 0, SEMSeniorArticleDetailsEditor.LocalStatus == "", SEMSeniorArticleDetailsEditor.State == MyConvert.ToShort((string)item[SEMSeniorArticleDetails.State]));
            command.WhereBuilder = SEMSeniorArticleDetailsEditor.IdeaId == ideaId;
            return command.ExecuteNonQuery(db);
        }

        /// <summary>
        /// Deletes the editor rows for the listed idea ids and returns the affected-row count.
        /// </summary>
        public static int DeleteArticlesByIds(DBIndex db, List<long> ideaIds)
        {
            return SEMSeniorArticleDetailsEditor.Delete(SEMSeniorArticleDetailsEditor.IdeaId == ideaIds.ToArray()).ExecuteNonQuery(db);
        }

        /// <summary>
        /// Returns the seven column values of one Tag row, with DataTypes fixed at 47 and the enum
        /// value stored as int. The plan id comes before the group id here; InsertTagRecord takes
        /// them in the other order and swaps them when it calls this method.
        /// </summary>
        public static Parameter[] BuildTagRecordParameters(long id, long planId, long groupId, Prilarix.HuiChuan.ETagType tagType, string localStatus = "", long repeatStatus = 0L)
        {
            return new Prilarix.Data.V3.Parameter[7]
            {
              Tag.Id == id,
              Tag.PlanID == planId,
              Tag.GroupID == groupId,
              Tag.DataTypes == 47,
              Tag.Tags == (int)tagType,
              Tag.LocalStatus == localStatus,
              Tag.RepeatStatus == repeatStatus
            };
        }

        /// <summary>
        /// Executes the insert that BuildArticleInsert would build and returns the affected-row
        /// count.
        /// </summary>
        public static int InsertArticle(DBIndex db, Prilarix.Data.V3.DataReaderItem item, long ideaId, string localStatus, Dictionary<SqlColumn, object> overrides = null)
        {
            return SEMSeniorArticleDetailsEditor.Insert(BuildArticleParameters(item, ideaId, localStatus, overrides)).ExecuteNonQuery(db);
        }

        /// <summary>
        /// Returns the full column list for one editor-table insert, reading the editor-table
        /// columns of the item. IdeaId comes from the parameter, not from the item, so one row can
        /// be copied under a new idea id, as BuildArticleParametersById does.
        /// </summary>
        public static Prilarix.Data.V3.Parameter[] BuildArticleParameters(Prilarix.Data.V3.DataReaderItem item, long ideaId, string localStatus = null, Dictionary<SqlColumn, object> overrides = null)
        {
            // Despite its name, this variable carries the LocalStatus value written in the last
            // entry. Only null is checked: for example, passing "" replaces the item's value with
            // an empty string, while passing null keeps the item's value.
            var editor_tag = (string)item[SEMSeniorArticleDetailsEditor.LocalStatus];
            if (localStatus != null)
            {
                editor_tag = localStatus;
            }

            Dictionary<Prilarix.Data.V3.Column, object> column_value = null;
            if (overrides != null)
            {
                // Re-keys the overrides by the Column that each SqlColumn wraps, so they can be
                // looked up by the editor column objects below. Two keys that wrap the same Column
                // make ToDictionary throw ArgumentException.
                column_value = overrides.ToDictionary((KeyValuePair<SqlColumn, object> pair) => pair.Key.Column, (KeyValuePair<SqlColumn, object> pair) => pair.Value);
            }

            // Shared out-target for every TryGetValue below; each lookup overwrites it, so the
            // initial "" is never written as a value.
            object value = "";

            // Overrides are consulted only for Targeturl, Subpathurl_1, Subpathurl_2, Pic1img and
            // Pic2img; keys for any other column are ignored. EditorTag is always set to 1. State
            // always comes from BTag.GetEffectStatus for ELocalMateriayType.Idea, whatever State
            // the item holds.
            return new Prilarix.Data.V3.Parameter[]
            {
              SEMSeniorArticleDetailsEditor.IdeaId==ideaId,
              SEMSeniorArticleDetailsEditor.Title == (string)item[SEMSeniorArticleDetailsEditor.Title],
              SEMSeniorArticleDetailsEditor.Desctext == (string)item[SEMSeniorArticleDetailsEditor.Desctext],
              SEMSeniorArticleDetailsEditor.Showurl == (string)item[SEMSeniorArticleDetailsEditor.Showurl],
              SEMSeniorArticleDetailsEditor.Targeturl == (column_value != null && column_value.TryGetValue(SEMSeniorArticleDetailsEditor.Targeturl, out value) ? MyConvert.ToString(value) : (string)item[SEMSeniorArticleDetailsEditor.Targeturl]),
              SEMSeniorArticleDetailsEditor.Subtitleh1_1 == (string)item[SEMSeniorArticleDetailsEditor.Subtitleh1_1],
              SEMSeniorArticleDetailsEditor.Subdesch1_1 == (string)item[SEMSeniorArticleDetailsEditor.Subdesch1_1],
              SEMSeniorArticleDetailsEditor.Subpathurl_1 == (column_value != null && column_value.TryGetValue(SEMSeniorArticleDetailsEditor.Subpathurl_1, out value) ? MyConvert.ToString(value) : (string)item[SEMSeniorArticleDetailsEditor.Subpathurl_1]),
              SEMSeniorArticleDetailsEditor.Subtitleh1_2 == (string)item[SEMSeniorArticleDetailsEditor.Subtitleh1_2],
              SEMSeniorArticleDetailsEditor.Subdesch1_2 == (string)item[SEMSeniorArticleDetailsEditor.Subdesch1_2],
              SEMSeniorArticleDetailsEditor.Subpathurl_2 == (column_value != null && column_value.TryGetValue(SEMSeniorArticleDetailsEditor.Subpathurl_2, out value) ? MyConvert.ToString(value) : (string)item[SEMSeniorArticleDetailsEditor.Subpathurl_2]),
              SEMSeniorArticleDetailsEditor.Pic1img == (column_value != null && column_value.TryGetValue(SEMSeniorArticleDetailsEditor.Pic1img, out value) ? MyConvert.ToString(value) : (string)item[SEMSeniorArticleDetailsEditor.Pic1img]),
              SEMSeniorArticleDetailsEditor.Pic2img == (column_value != null && column_value.TryGetValue(SEMSeniorArticleDetailsEditor.Pic2img, out value) ? MyConvert.ToString(value) : (string)item[SEMSeniorArticleDetailsEditor.Pic2img]),
              SEMSeniorArticleDetailsEditor.ImageLibRelations == (string)item[SEMSeniorArticleDetailsEditor.ImageLibRelations],
              SEMSeniorArticleDetailsEditor.AppLibRelations==(string)item[SEMSeniorArticleDetailsEditor.AppLibRelations],
              SEMSeniorArticleDetailsEditor.PhoneLibRelation == (string)item[SEMSeniorArticleDetailsEditor.PhoneLibRelation],
              SEMSeniorArticleDetailsEditor.NegativeReason == (string)item[SEMSeniorArticleDetailsEditor.NegativeReason],
              SEMSeniorArticleDetailsEditor.Pause == (string)item[SEMSeniorArticleDetailsEditor.Pause],
              SEMSeniorArticleDetailsEditor.ShowMode == (string)item[SEMSeniorArticleDetailsEditor.ShowMode],
              SEMSeniorArticleDetailsEditor.RepeatTag == (string)item[SEMSeniorArticleDetailsEditor.RepeatTag],
              SEMSeniorArticleDetailsEditor.Repeat == (string)item[SEMSeniorArticleDetailsEditor.Repeat],
              SEMSeniorArticleDetailsEditor.EditorTag == 1,
              SEMSeniorArticleDetailsEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
              SEMSeniorArticleDetailsEditor.LocalStatus == editor_tag
            };
        }

        /// <summary>
        /// Copies the editor row of sourceIdeaId into parameters for a new row under ideaId, with
        /// no status change and no overrides. The reader is read fully into an array before the
        /// first row is taken. If no row exists, First throws InvalidOperationException.
        /// </summary>
        public static Prilarix.Data.V3.Parameter[] BuildArticleParametersById(DBIndex db, long sourceIdeaId, long ideaId)
        {
            return BuildArticleParameters(SelectArticles(db, null, SEMSeniorArticleDetailsEditor.IdeaId == sourceIdeaId).Read().ToArray().First<Prilarix.Data.V3.DataReaderItem>(), ideaId, null, null);
        }

        /// <summary>
        /// Takes groupId before planId and passes them to BuildTagRecordParameters in that method's
        /// order (plan, then group). A caller that swaps them here stores each id in the wrong
        /// column.
        /// </summary>
        public static Prilarix.Data.V3.Command InsertTagRecord(long id, long groupId, long planId, Prilarix.HuiChuan.ETagType tagType, string localStatus = null)
        {
            return Tag.Insert(BuildTagRecordParameters(id, planId, groupId, tagType, localStatus));
        }

        /// <summary>
        /// Builds an update of the editor row for ideaId with whatever SET list the caller
        /// supplies. Nothing is executed here.
        /// </summary>
        public static Prilarix.Data.V3.Command UpdateArticleById(long ideaId, Prilarix.Data.V3.ParameterArray parameters)
        {
            Command command = SEMSeniorArticleDetailsEditor.Update(parameters.ToArray());
            command.WhereBuilder = SEMSeniorArticleDetailsEditor.IdeaId == ideaId;
            return command;
        }

        /// <summary>
        /// Same insert as InsertArticleCommand, except that localStatus must be passed and the
        /// column overrides are supported.
        /// </summary>
        public static Prilarix.Data.V3.Command BuildArticleInsert(Prilarix.Data.V3.DataReaderItem item, long ideaId, string localStatus, Dictionary<SqlColumn, object> overrides = null)
        {
            return SEMSeniorArticleDetailsEditor.Insert(BuildArticleParameters(item, ideaId, localStatus, overrides));
        }

        // BuildTagCommand (BSEMSeniorArticleDetails.PasteWorkers's word and URL edits) and the hidden VpGeocoKt0 (.RowEdits's AddPara,
        // DeletePara and insert commands): the tag row of an idea, as BuildTagInsertFromIdea writes it.
        public static Prilarix.Data.V3.Command BuildTagCommand(long id, Prilarix.Data.V3.DataReaderItem item, Prilarix.HuiChuan.ETagType tagType, string localStatus)
            => BuildTagInsertFromIdea(id, item, tagType, localStatus);

        /// <summary>
        /// Differs from BuildTagInsertFromIdea only in that localStatus has no default, so every
        /// caller must pass one, null included.
        /// </summary>
        public static Prilarix.Data.V3.Command VpGeocoKt0(long id, Prilarix.Data.V3.DataReaderItem item, Prilarix.HuiChuan.ETagType tagType, string localStatus)
            => BuildTagInsertFromIdea(id, item, tagType, localStatus);

        // The hidden o63erkasY1 (BSEMSeniorArticleDetails.RowEdits's BuildInsertCommands): the new row's parameters, as BuildArticleParameters builds them.
        public static Prilarix.Data.V3.Parameter[] o63erkasY1(Prilarix.Data.V3.DataReaderItem item, long ideaId, string localStatus, Dictionary<SqlColumn, object> overrides)
            => BuildArticleParameters(item, ideaId, localStatus, overrides);
    }
}
