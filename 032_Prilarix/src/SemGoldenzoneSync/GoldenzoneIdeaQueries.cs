/*
 * Reads, writes and tags rows of the SEMSeniorGoldenzoneEditor table, and builds matching rows for
 * the Tag table. Some methods run their statement at once against a given DBIndex and return a row
 * count or a reader. Others only return a Command or a Parameter array and leave execution to the
 * caller. Row data comes in as a DataReaderItem: BuildIdeaParameters turns it into the editor
 * column set that the insert helpers reuse, and BuildTagParameters does the same for Tag rows.
 * CopyIdeasToEditor fills the editor table in bulk from the joined IdeaList and
 * SEMSeniorGoldenzone tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;

namespace SemGoldenzoneSync {

    /// <summary>
    /// Has only static methods and no fields, so nothing is carried from one call to the next.
    /// </summary>
    internal class GoldenzoneIdeaQueries {

        /// <summary>
        /// Turns a joined row into equality conditions for finding its Tag entry. The id, local
        /// status and repeat status come from editor columns, and group and plan come from IdeaList
        /// columns, so aData must hold both, as a row read through SelectJoinedIdeas does.
        /// DataTypes is fixed to the SEMSeniorGoldenZone material type and Tags to the given Type,
        /// so only tag rows of that kind and that material type match.
        /// </summary>
        public static Parameter[] BuildTagFilter(DataReaderItem aData, ETagType Type) {
            return new Parameter[] {
                Tag.Id == (string)aData[SEMSeniorGoldenzoneEditor.IdeaId],
                Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorGoldenZone,
                Tag.Tags == (int)Type,
                Tag.LocalStatus == (string)aData[SEMSeniorGoldenzoneEditor.LocalStatus],
                Tag.RepeatStatus == (string)aData[SEMSeniorGoldenzoneEditor.Repeat],
                Tag.GroupID == (string)aData[IdeaList.GroupId],
                Tag.PlanID == (string)aData[IdeaList.PlanId],
            };
        }

        /// <summary>
        /// Returns the select unexecuted, so the caller chooses the DBIndex and reads the rows
        /// itself; the rows it yields carry both editor and IdeaList columns, which BuildTagFilter
        /// and InsertTagRow need.
        /// </summary>
        public static Command SelectJoinedIdeas(List<SqlColumn> aSqlColumn) {
            var xCommand = SEMSeniorGoldenzoneEditor.Select(aSqlColumn.ToArray());
            // An inner join, so an editor row with no matching IdeaList row is left out of the
            // result instead of coming back with empty plan and group values.
            xCommand.InnerJoin(IdeaList, new ColumnPair(SEMSeniorGoldenzoneEditor.IdeaId, IdeaList.IdeaId));
            return xCommand;
        }

        /// <summary>
        /// Marks the given ads with the Delete tag (3). Returns the number of rows changed; ids with no editor
        /// row are skipped silently.
        /// </summary>
        public static int UpdateEditorTagByIds(DBIndex aDBIndex, List<long> aIds) {
            // Only EditorTag is changed; title, URLs and the other content columns keep their
            // values, unlike DeleteIdeasByIds, which removes the rows.
            var xCommand = SEMSeniorGoldenzoneEditor.Update(
                SEMSeniorGoldenzoneEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete
                );
            xCommand.WhereBuilder = SEMSeniorGoldenzoneEditor.IdeaId == aIds.ToArray();
            return xCommand.ExecuteNonQuery(aDBIndex);
        }

        /// <summary>
        /// Removes the editor rows for aIds outright and returns the affected row count; no tag is
        /// left on them, so they cannot be found by EditorTag afterwards.
        /// </summary>
        public static int DeleteIdeasByIds(DBIndex aDBIndex, List<long> aIds) {
            return SEMSeniorGoldenzoneEditor.Delete(
                SEMSeniorGoldenzoneEditor.IdeaId == aIds.ToArray()).ExecuteNonQuery(aDBIndex);
        }

        /// <summary>
        /// Wraps BuildIdeaParameters in an Insert on the editor table and returns it unexecuted. A
        /// null aLocalStatus keeps the source row's status, and a null aDefault keeps every URL
        /// from the row.
        /// </summary>
        public static Command InsertIdeaFromRow(DataReaderItem aData, long aIdeaId, string aLocalStatus, Dictionary<SqlColumn, object> aDefault = null) {
            return SEMSeniorGoldenzoneEditor.Insert(BuildIdeaParameters(aData, aIdeaId, aLocalStatus, aDefault));
        }


        /// <summary>
        /// Builds the full column set for inserting an editor row under aIdeaId. The new row is
        /// always marked with the Add tag and the effect status for ideas, whatever the source row
        /// held.
        /// </summary>
        public static Parameter[] BuildIdeaParameters(DataReaderItem aData, long aIdeaId, string aLocalStatus = null, Dictionary<SqlColumn, object> aDefault = null) {
            // aDefault is keyed by SqlColumn, but the lookups below use the editor's columns
            // directly, so it is re-keyed by each entry's Column. Two entries that wrap the same
            // Column make ToDictionary throw ArgumentException.
            Dictionary<Column, object> xDefault = null;
            if (aDefault != null)
                xDefault = aDefault.ToDictionary(xItem => xItem.Key.Column, xItem => xItem.Value);

            // Shared out variable for every TryGetValue lookup below; each ternary reads it only
            // right after its own successful lookup.
            object x;
            // The row's own LocalStatus is the default. Any non-null aLocalStatus replaces it, and
            // that includes an empty string, which clears the status on the new row.
            var xLocalStatus = (string)aData[SEMSeniorGoldenzoneEditor.LocalStatus];
            if (aLocalStatus != null)
                xLocalStatus = aLocalStatus;
            // Only eleven columns can be overridden from aDefault: Targeturl, Picimg and the nine
            // Subpathurl columns. Any other key in aDefault is ignored, and every other column is
            // copied from aData. For example, aDefault = {Picimg: 42} gives Picimg =
            // MyConvert.ToString(42), while Targeturl still comes from the row. IdeaId is taken
            // from aIdeaId, not from the row, which lets one row be copied under another id.
            // UpdateTime and StyleType are not set here.
            return new Parameter[] {
                SEMSeniorGoldenzoneEditor.IdeaId == aIdeaId,
                SEMSeniorGoldenzoneEditor.Title == (string)aData[SEMSeniorGoldenzoneEditor.Title],
                SEMSeniorGoldenzoneEditor.Desctext == (string)aData[SEMSeniorGoldenzoneEditor.Desctext],
                SEMSeniorGoldenzoneEditor.Showurl == (string)aData[SEMSeniorGoldenzoneEditor.Showurl],
                SEMSeniorGoldenzoneEditor.Targeturl == (xDefault != null && xDefault.TryGetValue(SEMSeniorGoldenzoneEditor.Targeturl, out x) ? MyConvert.ToString(x) : (string)aData[SEMSeniorGoldenzoneEditor.Targeturl]),
                SEMSeniorGoldenzoneEditor.Picimg == (xDefault != null && xDefault.TryGetValue(SEMSeniorGoldenzoneEditor.Picimg, out x) ? MyConvert.ToString(x) : (string)aData[SEMSeniorGoldenzoneEditor.Picimg]),
                SEMSeniorGoldenzoneEditor.H1_1 == (string)aData[SEMSeniorGoldenzoneEditor.H1_1],
                SEMSeniorGoldenzoneEditor.Subpathtext_1_1 == (string)aData[SEMSeniorGoldenzoneEditor.Subpathtext_1_1],
                SEMSeniorGoldenzoneEditor.Subpathurl_1_1 == (xDefault != null && xDefault.TryGetValue(SEMSeniorGoldenzoneEditor.Subpathurl_1_1, out x) ? MyConvert.ToString(x) : (string)aData[SEMSeniorGoldenzoneEditor.Subpathurl_1_1]),
                SEMSeniorGoldenzoneEditor.Subpathtext_1_2 == (string)aData[SEMSeniorGoldenzoneEditor.Subpathtext_1_2],
                SEMSeniorGoldenzoneEditor.Subpathurl_1_2 == (xDefault != null && xDefault.TryGetValue(SEMSeniorGoldenzoneEditor.Subpathurl_1_2, out x) ? MyConvert.ToString(x) : (string)aData[SEMSeniorGoldenzoneEditor.Subpathurl_1_2]),
                SEMSeniorGoldenzoneEditor.Subpathtext_1_3 == (string)aData[SEMSeniorGoldenzoneEditor.Subpathtext_1_3],
                SEMSeniorGoldenzoneEditor.Subpathurl_1_3 == (xDefault != null && xDefault.TryGetValue(SEMSeniorGoldenzoneEditor.Subpathurl_1_3, out x) ? MyConvert.ToString(x) : (string)aData[SEMSeniorGoldenzoneEditor.Subpathurl_1_3]),
                SEMSeniorGoldenzoneEditor.H1_2 == (string)aData[SEMSeniorGoldenzoneEditor.H1_2],
                SEMSeniorGoldenzoneEditor.Subpathtext_2_1 == (string)aData[SEMSeniorGoldenzoneEditor.Subpathtext_2_1],
                SEMSeniorGoldenzoneEditor.Subpathurl_2_1 == (xDefault != null && xDefault.TryGetValue(SEMSeniorGoldenzoneEditor.Subpathurl_2_1, out x) ? MyConvert.ToString(x) : (string)aData[SEMSeniorGoldenzoneEditor.Subpathurl_2_1]),
                SEMSeniorGoldenzoneEditor.Subpathtext_2_2 == (string)aData[SEMSeniorGoldenzoneEditor.Subpathtext_2_2],
                SEMSeniorGoldenzoneEditor.Subpathurl_2_2 == (xDefault != null && xDefault.TryGetValue(SEMSeniorGoldenzoneEditor.Subpathurl_2_2, out x) ? MyConvert.ToString(x) : (string)aData[SEMSeniorGoldenzoneEditor.Subpathurl_2_2]),
                SEMSeniorGoldenzoneEditor.Subpathtext_2_3 == (string)aData[SEMSeniorGoldenzoneEditor.Subpathtext_2_3],
                SEMSeniorGoldenzoneEditor.Subpathurl_2_3 == (xDefault != null && xDefault.TryGetValue(SEMSeniorGoldenzoneEditor.Subpathurl_2_3, out x) ? MyConvert.ToString(x) : (string)aData[SEMSeniorGoldenzoneEditor.Subpathurl_2_3]),
                SEMSeniorGoldenzoneEditor.H1_3 == (string)aData[SEMSeniorGoldenzoneEditor.H1_3],
                SEMSeniorGoldenzoneEditor.Subpathtext_3_1 == (string)aData[SEMSeniorGoldenzoneEditor.Subpathtext_3_1],
                SEMSeniorGoldenzoneEditor.Subpathurl_3_1 == (xDefault != null && xDefault.TryGetValue(SEMSeniorGoldenzoneEditor.Subpathurl_3_1, out x) ? MyConvert.ToString(x) : (string)aData[SEMSeniorGoldenzoneEditor.Subpathurl_3_1]),
                SEMSeniorGoldenzoneEditor.Subpathtext_3_2 == (string)aData[SEMSeniorGoldenzoneEditor.Subpathtext_3_2],
                SEMSeniorGoldenzoneEditor.Subpathurl_3_2 == (xDefault != null && xDefault.TryGetValue(SEMSeniorGoldenzoneEditor.Subpathurl_3_2, out x) ? MyConvert.ToString(x) : (string)aData[SEMSeniorGoldenzoneEditor.Subpathurl_3_2]),
                SEMSeniorGoldenzoneEditor.Subpathtext_3_3 == (string)aData[SEMSeniorGoldenzoneEditor.Subpathtext_3_3],
                SEMSeniorGoldenzoneEditor.Subpathurl_3_3 == (xDefault != null && xDefault.TryGetValue(SEMSeniorGoldenzoneEditor.Subpathurl_3_3, out x) ? MyConvert.ToString(x) : (string)aData[SEMSeniorGoldenzoneEditor.Subpathurl_3_3]),
                SEMSeniorGoldenzoneEditor.ImageLibRelations == (string)aData[SEMSeniorGoldenzoneEditor.ImageLibRelations],
                SEMSeniorGoldenzoneEditor.AppLibRelations == (string)aData[SEMSeniorGoldenzoneEditor.AppLibRelations],
                SEMSeniorGoldenzoneEditor.PhoneLibRelation == (string)aData[SEMSeniorGoldenzoneEditor.PhoneLibRelation],
                SEMSeniorGoldenzoneEditor.NegativeReason == (string)aData[SEMSeniorGoldenzoneEditor.NegativeReason],
                SEMSeniorGoldenzoneEditor.Pause == (string)aData[SEMSeniorGoldenzoneEditor.Pause],
                SEMSeniorGoldenzoneEditor.ShowMode == (string)aData[SEMSeniorGoldenzoneEditor.ShowMode],
                SEMSeniorGoldenzoneEditor.RepeatTag == (string)aData[SEMSeniorGoldenzoneEditor.RepeatTag],

                SEMSeniorGoldenzoneEditor.Repeat == (string)aData[SEMSeniorGoldenzoneEditor.Repeat],
                SEMSeniorGoldenzoneEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add,
                SEMSeniorGoldenzoneEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
                SEMSeniorGoldenzoneEditor.LocalStatus == xLocalStatus,
            };
        }

        /// <summary>
        /// Overwrites the editor row for aIdeaId with content from aData and runs at once,
        /// returning the changed row count (0 when no row has that id). EditorTag goes back to
        /// Default and LocalStatus to empty, which replaces any Add or Delete mark. Most values are
        /// turned into text with ToString, so a null value in aData throws NullReferenceException.
        /// Pause and State go through MyConvert.ToShort with 0 as the fallback argument. The image,
        /// app and phone relation columns, ShowMode, Repeat and RepeatTag are not touched.
        /// </summary>
        public static int UpdateIdeaFromReader(DBIndex aDBIndex, DataReaderItem aData, long aIdeaId) {
            //生成修改参数
            var xCommand = SEMSeniorGoldenzoneEditor.Update(
                SEMSeniorGoldenzoneEditor.Title == aData[SEMSeniorGoldenzone.Title].ToString(),
                SEMSeniorGoldenzoneEditor.Desctext == aData[SEMSeniorGoldenzoneEditor.Desctext].ToString(),
                SEMSeniorGoldenzoneEditor.Showurl == aData[SEMSeniorGoldenzoneEditor.Showurl].ToString(),
                SEMSeniorGoldenzoneEditor.Targeturl == aData[SEMSeniorGoldenzoneEditor.Targeturl].ToString(),
                SEMSeniorGoldenzoneEditor.Picimg == aData[SEMSeniorGoldenzoneEditor.Picimg].ToString(),
                SEMSeniorGoldenzoneEditor.H1_1 == aData[SEMSeniorGoldenzoneEditor.H1_1].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_1_1 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_1_1].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_1_1 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_1_1].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_1_2 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_1_2].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_1_2 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_1_2].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_1_3 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_1_3].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_1_3 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_1_3].ToString(),
                SEMSeniorGoldenzoneEditor.H1_2 == aData[SEMSeniorGoldenzoneEditor.H1_2].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_2_1 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_2_1].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_2_1 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_2_1].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_2_2 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_2_2].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_2_2 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_2_2].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_2_3 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_2_3].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_2_3 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_2_3].ToString(),
                SEMSeniorGoldenzoneEditor.H1_3 == aData[SEMSeniorGoldenzoneEditor.H1_3].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_3_1 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_3_1].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_3_1 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_3_1].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_3_2 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_3_2].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_3_2 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_3_2].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_3_3 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_3_3].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_3_3 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_3_3].ToString(),
                SEMSeniorGoldenzoneEditor.NegativeReason == aData[SEMSeniorGoldenzone.NegativeReason].ToString(),
                SEMSeniorGoldenzoneEditor.Pause == (Value)MyConvert.ToShort((string)aData[SEMSeniorGoldenzone.Pause], 0),
                SEMSeniorGoldenzoneEditor.UpdateTime == (Value)MyConvert.ToDateTime((string)aData[SEMSeniorGoldenzone.UpdateTime]),
                SEMSeniorGoldenzoneEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
                SEMSeniorGoldenzoneEditor.LocalStatus == "",
                SEMSeniorGoldenzoneEditor.State == (Value)MyConvert.ToShort((string)aData[SEMSeniorGoldenzone.State], 0)
                );
            xCommand.WhereBuilder = SEMSeniorGoldenzoneEditor.IdeaId == aIdeaId;
            return xCommand.ExecuteNonQuery(aDBIndex);
        }

        /// <summary>
        /// Builds the same update as UpdateIdeaFromReader, with the same columns and the same reset
        /// of EditorTag and LocalStatus, but returns the Command instead of running it. The two
        /// column lists are written out separately, so a change to one has to be made to the other
        /// to keep their results alike.
        /// </summary>
        public static Command CreateIdeaUpdateCommand(DataReaderItem aData, long aIdeaId) {
            var xCommand = SEMSeniorGoldenzoneEditor.Update(
                SEMSeniorGoldenzoneEditor.Title == aData[SEMSeniorGoldenzone.Title].ToString(),
                SEMSeniorGoldenzoneEditor.Desctext == aData[SEMSeniorGoldenzoneEditor.Desctext].ToString(),
                SEMSeniorGoldenzoneEditor.Showurl == aData[SEMSeniorGoldenzoneEditor.Showurl].ToString(),
                SEMSeniorGoldenzoneEditor.Targeturl == aData[SEMSeniorGoldenzoneEditor.Targeturl].ToString(),
                SEMSeniorGoldenzoneEditor.Picimg == aData[SEMSeniorGoldenzoneEditor.Picimg].ToString(),
                SEMSeniorGoldenzoneEditor.H1_1 == aData[SEMSeniorGoldenzoneEditor.H1_1].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_1_1 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_1_1].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_1_1 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_1_1].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_1_2 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_1_2].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_1_2 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_1_2].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_1_3 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_1_3].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_1_3 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_1_3].ToString(),
                SEMSeniorGoldenzoneEditor.H1_2 == aData[SEMSeniorGoldenzoneEditor.H1_2].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_2_1 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_2_1].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_2_1 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_2_1].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_2_2 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_2_2].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_2_2 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_2_2].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_2_3 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_2_3].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_2_3 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_2_3].ToString(),
                SEMSeniorGoldenzoneEditor.H1_3 == aData[SEMSeniorGoldenzoneEditor.H1_3].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_3_1 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_3_1].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_3_1 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_3_1].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_3_2 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_3_2].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_3_2 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_3_2].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathtext_3_3 == aData[SEMSeniorGoldenzoneEditor.Subpathtext_3_3].ToString(),
                SEMSeniorGoldenzoneEditor.Subpathurl_3_3 == aData[SEMSeniorGoldenzoneEditor.Subpathurl_3_3].ToString(),
                SEMSeniorGoldenzoneEditor.NegativeReason == aData[SEMSeniorGoldenzone.NegativeReason].ToString(),
                SEMSeniorGoldenzoneEditor.Pause == (Value)MyConvert.ToShort((string)aData[SEMSeniorGoldenzone.Pause], 0),
                SEMSeniorGoldenzoneEditor.UpdateTime == (Value)MyConvert.ToDateTime((string)aData[SEMSeniorGoldenzone.UpdateTime]),
                SEMSeniorGoldenzoneEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
                SEMSeniorGoldenzoneEditor.LocalStatus == "",
                SEMSeniorGoldenzoneEditor.State == (Value)MyConvert.ToShort((string)aData[SEMSeniorGoldenzone.State], 0)
                );
            xCommand.WhereBuilder = SEMSeniorGoldenzoneEditor.IdeaId == aIdeaId;
            return xCommand;
        }

        /// <summary>
        /// 可变参数
        /// </summary>
        /// <param name="aDBIndex"></param>
        /// <param name="aWhereBuilder"></param>
        /// <param name="aParameters"></param>
        public static void UpdateWhere(DBIndex aDBIndex, WhereBuilder aWhereBuilder, params Parameters[] aParameters) {
            // Starts an update with no SET columns; everything that changes comes from
            // aParameters.
            var xCommand = SEMSeniorGoldenzoneEditor.Update();
            // Calling with no parameters at all passes an empty array, not null, so Parameters is
            // then set to empty; only an explicit null skips this assignment.
            if (aParameters != null)
                xCommand.Parameters = aParameters;
            // A null aWhereBuilder leaves the command's condition as Update created it, so this
            // method adds no filter of its own.
            if (aWhereBuilder != null)
                xCommand.WhereBuilder = aWhereBuilder;
            // The affected row count is discarded, so callers cannot tell whether any row matched.
            xCommand.ExecuteNonQuery(aDBIndex);
        }

        /// <summary>
        /// Reads aColumns from the editor table alone, with no join, so IdeaList columns are not
        /// available in these rows. The query runs immediately and the open DataReader is returned
        /// for the caller to read; a null aWhereBuilder adds no filter.
        /// </summary>
        public static DataReader SelectIdeas(DBIndex aDBIndex, SqlColumn[] aColumns, WhereBuilder aWhereBuilder=null) {
            var xCommand = SEMSeniorGoldenzoneEditor.Select(aColumns);
            if (aWhereBuilder != null)
                xCommand.WhereBuilder = aWhereBuilder;
            return xCommand.ExecuteDataReader(aDBIndex);
        }

        /// <summary>
        /// Reads the editor row of aOldIdeaId and turns it into insert parameters under aNewIdeaId.
        /// No status or overrides are passed, so the new row keeps the old row's LocalStatus and
        /// URLs, but it still gets the Add tag. First throws InvalidOperationException when no row
        /// has aOldIdeaId; when several do, only the first is used.
        /// </summary>
        public static Parameter[] BuildIdeaParametersById(DBIndex aDBIndex, long aOldIdeaId, long aNewIdeaId) {
            return BuildIdeaParameters(SelectIdeas(aDBIndex, null, SEMSeniorGoldenzoneEditor.IdeaId == aOldIdeaId).Read().ToArray().First(), aNewIdeaId);
        }

        /// <summary>
        /// Builds a full Tag row for a SEMSeniorGoldenZone item from plain values instead of a
        /// reader row. When left out, aLocalStatus is an empty string and aRepeat is 0; an explicit
        /// null for aLocalStatus is passed on as null.
        /// </summary>
        public static Parameter[] BuildTagParameters(long aNewID, long aPlanId, long aGroupId, ETagType aType, string aLocalStatus = "", long aRepeat = 0) {
            return new Parameter[] {
             Tag.Id == aNewID,
             Tag.PlanID == aPlanId,
             Tag.GroupID == aGroupId,
             Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorGoldenZone,
             Tag.Tags == (int)aType,
             Tag.LocalStatus == aLocalStatus,
             Tag.RepeatStatus == aRepeat,

        };
        }

        /// <summary>
        /// Same insert as InsertIdeaFromRow with no URL overrides, taking the new id first; a null
        /// aLocalStatus keeps the row's status.
        /// </summary>
        public static Command InsertIdeaRow(long aNewID, DataReaderItem aData, string aLocalStatus = null) {
            return SEMSeniorGoldenzoneEditor.Insert(BuildIdeaParameters(aData, aNewID, aLocalStatus));

        }

        /// <summary>
        /// Plan and group are read from aData's IdeaList columns, so aData must come from a row
        /// joined to IdeaList. A null aLocalStatus reaches the Tag row as null, not as
        /// BuildTagParameters' empty default.
        /// </summary>
        public static Command InsertTagRow(long aNewID, DataReaderItem aData, ETagType aType, string aLocalStatus = null) {
            return HuiChuan.Tag.Insert(BuildTagParameters(aNewID, (long)aData[IdeaList.PlanId], (long)aData[IdeaList.GroupId], aType, aLocalStatus));
        }

        /// <summary>
        /// All SET columns come from aData, so the caller decides which columns change. The update
        /// is limited to aIdeaId and returned unexecuted.
        /// </summary>
        public static Command UpdateIdeaById(long aIdeaId, ParameterArray aData) {
            //生成修改参数
            Command xCommand = HuiChuan.SEMSeniorGoldenzoneEditor.Update(aData.ToArray());
            xCommand.WhereBuilder = HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId == aIdeaId;
            return xCommand;
        }

        public static Command InsertTag(long aNewID, long aOldID, long aGroupID, ETagType aType, string aLocalStatus = null) {
            return HuiChuan.Tag.Insert(BuildTagParameters(aNewID, aGroupID, aOldID, aType, aLocalStatus));
        }

        /// <summary>
        /// Builds one INSERT ... SELECT that copies ideas into the editor table and returns it
        /// unexecuted, so the whole copy runs as a single statement when the caller executes it.
        /// </summary>
        public static Command CopyIdeasToEditor(long[] aIds) {
            // Columns are matched by position, not by name: this select list and the insert list
            // below each have 37 entries. The constant 0 lands in EditorTag and
            // IdeaList.TemplateId lands in StyleType. Adding, removing or reordering an entry on
            // one side has to be mirrored on the other.
            var xCommand = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.IdeaId,
                HuiChuan.SEMSeniorGoldenzone.Pause,
                HuiChuan.SEMSeniorGoldenzone.State,
                HuiChuan.SEMSeniorGoldenzone.UpdateTime,
                HuiChuan.SEMSeniorGoldenzone.ImageLibRelations,
                HuiChuan.SEMSeniorGoldenzone.AppLibRelations,
                HuiChuan.SEMSeniorGoldenzone.PhoneLibRelation,
                HuiChuan.SEMSeniorGoldenzone.NegativeReason,
                Column.ToValue(0),
                HuiChuan.SEMSeniorGoldenzone.Title,
                HuiChuan.SEMSeniorGoldenzone.Desctext,
                HuiChuan.SEMSeniorGoldenzone.Showurl,
                HuiChuan.SEMSeniorGoldenzone.Targeturl,
                HuiChuan.SEMSeniorGoldenzone.Picimg,
                HuiChuan.SEMSeniorGoldenzone.H1_1,
                HuiChuan.SEMSeniorGoldenzone.Subpathtext_1_1,
                HuiChuan.SEMSeniorGoldenzone.Subpathurl_1_1,
                HuiChuan.SEMSeniorGoldenzone.Subpathtext_1_2,
                HuiChuan.SEMSeniorGoldenzone.Subpathurl_1_2,
                HuiChuan.SEMSeniorGoldenzone.Subpathtext_1_3,
                HuiChuan.SEMSeniorGoldenzone.Subpathurl_1_3,
                HuiChuan.SEMSeniorGoldenzone.H1_2,
                HuiChuan.SEMSeniorGoldenzone.Subpathtext_2_1,
                HuiChuan.SEMSeniorGoldenzone.Subpathurl_2_1,
                HuiChuan.SEMSeniorGoldenzone.Subpathtext_2_2,
                HuiChuan.SEMSeniorGoldenzone.Subpathurl_2_2,
                HuiChuan.SEMSeniorGoldenzone.Subpathtext_2_3,
                HuiChuan.SEMSeniorGoldenzone.Subpathurl_2_3,
                HuiChuan.SEMSeniorGoldenzone.H1_3,
                HuiChuan.SEMSeniorGoldenzone.Subpathtext_3_1,
                HuiChuan.SEMSeniorGoldenzone.Subpathurl_3_1,
                HuiChuan.SEMSeniorGoldenzone.Subpathtext_3_2,
                HuiChuan.SEMSeniorGoldenzone.Subpathurl_3_2,
                HuiChuan.SEMSeniorGoldenzone.Subpathtext_3_3,
                HuiChuan.SEMSeniorGoldenzone.Subpathurl_3_3,
                HuiChuan.SEMSeniorGoldenzone.ShowMode,
                HuiChuan.IdeaList.TemplateId);
            // Joins IdeaList to SEMSeniorGoldenzone on IdeaId, so only ideas that have a row in
            // both tables are copied.
            xCommand.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorGoldenzone, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorGoldenzone.IdeaId));
            // An empty aIds adds no condition, so every joined idea is copied, not none. For aIds
            // = {5, 9}, only those two ideas are copied.
            if (aIds.Length != 0)
                xCommand.WhereBuilder = HuiChuan.IdeaList.IdeaId == aIds.Select(x => new Value(x)).ToArray();
            //插入队列
            return HuiChuan.SEMSeniorGoldenzoneEditor.InsertSelect(
                new SqlColumn[] {
                    HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Pause,
                    HuiChuan.SEMSeniorGoldenzoneEditor.State,
                    HuiChuan.SEMSeniorGoldenzoneEditor.UpdateTime,
                    HuiChuan.SEMSeniorGoldenzoneEditor.ImageLibRelations,
                    HuiChuan.SEMSeniorGoldenzoneEditor.AppLibRelations,
                    HuiChuan.SEMSeniorGoldenzoneEditor.PhoneLibRelation,
                    HuiChuan.SEMSeniorGoldenzoneEditor.NegativeReason,
                    HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Title,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Desctext,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Showurl,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Targeturl,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Picimg,
                    HuiChuan.SEMSeniorGoldenzoneEditor.H1_1,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_1,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_1,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_2,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_2,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_3,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_3,
                    HuiChuan.SEMSeniorGoldenzoneEditor.H1_2,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_1,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_1,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_2,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_2,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_3,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_3,
                    HuiChuan.SEMSeniorGoldenzoneEditor.H1_3,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_1,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_1,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_2,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_2,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_3,
                    HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_3,
                    HuiChuan.SEMSeniorGoldenzoneEditor.ShowMode,
                    HuiChuan.SEMSeniorGoldenzoneEditor.StyleType
                }
            , xCommand);

        }
    }
}
