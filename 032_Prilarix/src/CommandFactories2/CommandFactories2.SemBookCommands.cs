/*
 * Builds and runs database commands for the SEMSeniorServerBookEditor table and its companion Tag
 * rows, using the query builder brought in by these namespaces. Rows read from the editor table,
 * from IdeaList, or from SEMSeniorServerBook are turned into parameter arrays. Those arrays are
 * wrapped in Insert, Update, Delete or InsertSelect commands. Methods ending in AndExecute or
 * taking a DBIndex run the command at once. The Create/Select/Update-by-id methods return the
 * unexecuted Command for the caller to run or batch. All members are static and keep no state
 * between calls.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;

namespace CommandFactories2
{
    /// <summary>
    /// Static helpers only; every method is marked NoInlining, so the JIT keeps each one as its own
    /// call frame.
    /// </summary>
    internal class SemBookCommands
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagFilterParameters(DataReaderItem row, ETagType tagType)
        {
            // DataTypes is fixed at 49 here, the same value BuildTagParameters writes, so a filter
            // built from a row matches tags built for it. The row must hold both editor and
            // IdeaList columns, as produced by SelectIdeasJoinedWithList. Every value is cast to
            // string, so the reader must supply strings for these columns or the cast throws.
            return new Parameter[]
            {
                Tag.Id == (string) row[SEMSeniorServerBookEditor.IdeaId],
                Tag.DataTypes == 49,
                Tag.Tags == (int) tagType,
                Tag.LocalStatus == (string) row[SEMSeniorServerBookEditor.LocalStatus],
                Tag.RepeatStatus == (string) row[SEMSeniorServerBookEditor.Repeat],
                Tag.GroupID == (string) row[IdeaList.GroupId],
                Tag.PlanID == (string) row[IdeaList.PlanId]
            };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command SelectIdeasJoinedWithList(List<SqlColumn> columns)
        {
            // Only builds the command; the caller executes it. The inner join drops editor rows
            // with no matching IdeaList entry.
            var aResult = SEMSeniorServerBookEditor.Select(columns.ToArray());
            aResult.InnerJoin(IdeaList, new ColumnPair(SEMSeniorServerBookEditor.IdeaId, IdeaList.IdeaId));
            return aResult;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateEditorTagByIds(DBIndex db, List<long> ideaIds)
        {
            // EditorTag 3 is written for every id in the list in one statement.
            // BuildIdeaParameters uses 1 and the book-refresh updates use 0.
            var aUpdateCommand = SEMSeniorServerBookEditor.Update(SEMSeniorServerBookEditor.EditorTag == 3);
            // The id array becomes an IN-style match. The statement touches only editor rows whose
            // IdeaId is in ideaIds.
            aUpdateCommand.WhereBuilder = SEMSeniorServerBookEditor.IdeaId == (ideaIds.ToArray());
            // Returns whatever ExecuteNonQuery reports for the update.
            return aUpdateCommand.ExecuteNonQuery(db);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteIdeasByIds(DBIndex db, List<long> ideaIds)
        {
            // Deletes every editor row whose IdeaId is in ideaIds in a single statement and
            // returns the ExecuteNonQuery result.
            return SEMSeniorServerBookEditor.Delete(SEMSeniorServerBookEditor.IdeaId == (ideaIds.ToArray())).ExecuteNonQuery(db);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertIdeaFromRowAndExecute(DBIndex db, DataReaderItem row, long ideaId, 
            string localStatus, Dictionary<SqlColumn, object> overrides = null)
        {
            // Same parameters as CreateIdeaInsert, but executed immediately against db.
            return SEMSeniorServerBookEditor.Insert(BuildIdeaParameters(row, ideaId, localStatus, overrides)).ExecuteNonQuery(db);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CreateIdeaInsert(DataReaderItem row, long ideaId, string localStatus, Dictionary<SqlColumn, object> overrides = null)
        {
            // Returns the insert unexecuted, so it can be combined with other commands before
            // running.
            return SEMSeniorServerBookEditor.Insert(BuildIdeaParameters(row, ideaId, localStatus, overrides));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildIdeaParameters(DataReaderItem row, long ideaId, string localStatus = null, 
            Dictionary<SqlColumn, object> overrides = null)
        {
            // The row's own LocalStatus is the default; a non-null localStatus argument replaces
            // it. An empty string counts as a real value and still replaces it.
            string str = (string)row[SEMSeniorServerBookEditor.LocalStatus];
            if (localStatus != null)
            {
                str = localStatus;
            }
            // Overrides arrive keyed by SqlColumn but are looked up by the underlying Column.
            // ToDictionary throws ArgumentException if two SqlColumns share the same Column.
            Dictionary<Column, object> overrideMap = null;
            if (overrides != null)
            {
                overrideMap = overrides.ToDictionary(pair => pair.Key.Column, pair => pair.Value);
            }
            // One out variable is reused by every lookup below. Each ternary reads it right after
            // its own TryGetValue, so values never leak between columns.
            object overrideValue;
            // Only Targeturl, Subpathurl_1..3 and Picimg consult overrides; any other key in the
            // map is ignored. Example: overrides { Targeturl: 42 } gives Targeturl =
            // MyConvert.ToString(42), and every other column comes from row. EditorTag is forced
            // to 1, and State comes from BTag.GetEffectStatus rather than the row. The row must
            // carry all these editor columns as strings.
            return new Parameter[]
            {
                SEMSeniorServerBookEditor.IdeaId == ideaId,
                SEMSeniorServerBookEditor.Title == (string) row[SEMSeniorServerBookEditor.Title],
                SEMSeniorServerBookEditor.Showurl == (string) row[SEMSeniorServerBookEditor.Showurl],
                SEMSeniorServerBookEditor.Targeturl == ((overrideMap != null && overrideMap.TryGetValue(SEMSeniorServerBookEditor.Targeturl, out overrideValue)) ? MyConvert.ToString(overrideValue) : (string) row[SEMSeniorServerBookEditor.Targeturl]),
                SEMSeniorServerBookEditor.Desctext == (string) row[SEMSeniorServerBookEditor.Desctext],
                SEMSeniorServerBookEditor.Subpathh1_1 == (string) row[SEMSeniorServerBookEditor.Subpathh1_1],
                SEMSeniorServerBookEditor.Subpathh1_1_1 == (string) row[SEMSeniorServerBookEditor.Subpathh1_1_1],
                SEMSeniorServerBookEditor.Subpathurl_1 == ((overrideMap != null && overrideMap.TryGetValue(SEMSeniorServerBookEditor.Subpathurl_1, out overrideValue)) ? MyConvert.ToString(overrideValue) : (string) row[SEMSeniorServerBookEditor.Subpathurl_1]),
                SEMSeniorServerBookEditor.Subpathh1_2 == (string) row[SEMSeniorServerBookEditor.Subpathh1_2],
                SEMSeniorServerBookEditor.Subpathh1_2_1 == (string) row[SEMSeniorServerBookEditor.Subpathh1_2_1],
                SEMSeniorServerBookEditor.Subpathurl_2 == ((overrideMap != null && overrideMap.TryGetValue(SEMSeniorServerBookEditor.Subpathurl_2, out overrideValue)) ? MyConvert.ToString(overrideValue) : (string) row[SEMSeniorServerBookEditor.Subpathurl_2]),
                SEMSeniorServerBookEditor.Subpathh1_3 == (string) row[SEMSeniorServerBookEditor.Subpathh1_3],
                SEMSeniorServerBookEditor.Subpathh1_3_1 == (string) row[SEMSeniorServerBookEditor.Subpathh1_3_1],
                SEMSeniorServerBookEditor.Subpathurl_3 == ((overrideMap != null && overrideMap.TryGetValue(SEMSeniorServerBookEditor.Subpathurl_3, out overrideValue)) ? MyConvert.ToString(overrideValue) : (string) row[SEMSeniorServerBookEditor.Subpathurl_3]),
                SEMSeniorServerBookEditor.Picimg == ((overrideMap != null && overrideMap.TryGetValue(SEMSeniorServerBookEditor.Picimg, out overrideValue)) ? MyConvert.ToString(overrideValue) : (string) row[SEMSeniorServerBookEditor.Picimg]),
                SEMSeniorServerBookEditor.ImageLibRelations == (string)row[SEMSeniorServerBookEditor.ImageLibRelations],
                SEMSeniorServerBookEditor.AppLibRelations == (string)row[SEMSeniorServerBookEditor.AppLibRelations],
                SEMSeniorServerBookEditor.PhoneLibRelation == (string)row[SEMSeniorServerBookEditor.PhoneLibRelation],
                SEMSeniorServerBookEditor.NegativeReason == (string)row[SEMSeniorServerBookEditor.NegativeReason],
                SEMSeniorServerBookEditor.Pause == (string)row[SEMSeniorServerBookEditor.Pause],
                SEMSeniorServerBookEditor.ShowMode == (string)row[SEMSeniorServerBookEditor.ShowMode],
                SEMSeniorServerBookEditor.RepeatTag == (string)row[SEMSeniorServerBookEditor.RepeatTag],
                SEMSeniorServerBookEditor.Repeat == (string)row[SEMSeniorServerBookEditor.Repeat],
                SEMSeniorServerBookEditor.EditorTag == 1,
                SEMSeniorServerBookEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
                SEMSeniorServerBookEditor.LocalStatus == str
            };

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CreateIdeaUpdateFromBook(DataReaderItem row, long ideaId)
        {
            // Copies content from a SEMSeniorServerBook row onto the editor row with this ideaId.
            // Values use ToString(), so the row must hold non-null objects for those columns.
            // Pause and State are parsed to short with 0 as the fallback, and UpdateTime is parsed
            // from a string. EditorTag is reset to 0 and LocalStatus to an empty string. ShowMode,
            // RepeatTag and Repeat are not listed, so they keep their stored values.
            var aResult = SEMSeniorServerBookEditor.Update(
                SEMSeniorServerBookEditor.Title == row[SEMSeniorServerBook.Title].ToString(),
                SEMSeniorServerBookEditor.Showurl == row[SEMSeniorServerBook.Showurl].ToString(),
                SEMSeniorServerBookEditor.Targeturl == row[SEMSeniorServerBook.Targeturl].ToString(),
                SEMSeniorServerBookEditor.Desctext == row[SEMSeniorServerBook.Desctext].ToString(),
                SEMSeniorServerBookEditor.Subpathh1_1 == row[SEMSeniorServerBook.Subpathh1_1].ToString(),
                SEMSeniorServerBookEditor.Subpathh1_1_1 == row[SEMSeniorServerBook.Subpathh1_1_1].ToString(),
                SEMSeniorServerBookEditor.Subpathurl_1 == row[SEMSeniorServerBook.Subpathurl_1].ToString(),
                SEMSeniorServerBookEditor.Subpathh1_2 == row[SEMSeniorServerBook.Subpathh1_2].ToString(),
                SEMSeniorServerBookEditor.Subpathh1_2_1 == row[SEMSeniorServerBook.Subpathh1_2_1].ToString(),
                SEMSeniorServerBookEditor.Subpathurl_2 == row[SEMSeniorServerBook.Subpathurl_2].ToString(),
                SEMSeniorServerBookEditor.Subpathh1_3 == row[SEMSeniorServerBook.Subpathh1_3].ToString(),
                SEMSeniorServerBookEditor.Subpathh1_3_1 == row[SEMSeniorServerBook.Subpathh1_3_1].ToString(),
                SEMSeniorServerBookEditor.Subpathurl_3 == row[SEMSeniorServerBook.Subpathurl_3].ToString(),
                SEMSeniorServerBookEditor.Picimg == row[SEMSeniorServerBook.Picimg].ToString(),
                SEMSeniorServerBookEditor.ImageLibRelations == row[SEMSeniorServerBook.ImageLibRelations].ToString(),
                SEMSeniorServerBookEditor.AppLibRelations == row[SEMSeniorServerBook.AppLibRelations].ToString(),
                SEMSeniorServerBookEditor.PhoneLibRelation == row[SEMSeniorServerBook.PhoneLibRelation].ToString(),
                SEMSeniorServerBookEditor.NegativeReason == row[SEMSeniorServerBook.NegativeReason].ToString(),
                SEMSeniorServerBookEditor.Pause == MyConvert.ToShort((string)row[SEMSeniorServerBook.Pause], 0),
                SEMSeniorServerBookEditor.UpdateTime == MyConvert.ToDateTime((string)row[SEMSeniorServerBook.UpdateTime]),
                SEMSeniorServerBookEditor.EditorTag == 0,
                SEMSeniorServerBookEditor.LocalStatus == "",
                SEMSeniorServerBookEditor.State == MyConvert.ToShort((string)row[SEMSeniorServerBook.State], 0)
            );
            // Without this filter the update would apply to every editor row.
            aResult.WhereBuilder = (SEMSeniorServerBookEditor.IdeaId == ideaId);
            return aResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateIdeaFromBookAndExecute(DBIndex db, DataReaderItem row, long ideaId)
        {
            // Same column list as CreateIdeaUpdateFromBook, executed at once. A change to one list
            // has to be made in the other as well.
            var result = SEMSeniorServerBookEditor.Update(
                SEMSeniorServerBookEditor.Title == row[SEMSeniorServerBook.Title].ToString(),
                SEMSeniorServerBookEditor.Showurl == row[SEMSeniorServerBook.Showurl].ToString(),
                SEMSeniorServerBookEditor.Targeturl == row[SEMSeniorServerBook.Targeturl].ToString(),
                SEMSeniorServerBookEditor.Desctext == row[SEMSeniorServerBook.Desctext].ToString(),
                SEMSeniorServerBookEditor.Subpathh1_1 == row[SEMSeniorServerBook.Subpathh1_1].ToString(),
                SEMSeniorServerBookEditor.Subpathh1_1_1 == row[SEMSeniorServerBook.Subpathh1_1_1].ToString(),
                SEMSeniorServerBookEditor.Subpathurl_1 == row[SEMSeniorServerBook.Subpathurl_1].ToString(),
                SEMSeniorServerBookEditor.Subpathh1_2 == row[SEMSeniorServerBook.Subpathh1_2].ToString(),
                SEMSeniorServerBookEditor.Subpathh1_2_1 == row[SEMSeniorServerBook.Subpathh1_2_1].ToString(),
                SEMSeniorServerBookEditor.Subpathurl_2 == row[SEMSeniorServerBook.Subpathurl_2].ToString(),
                SEMSeniorServerBookEditor.Subpathh1_3 == row[SEMSeniorServerBook.Subpathh1_3].ToString(),
                SEMSeniorServerBookEditor.Subpathh1_3_1 == row[SEMSeniorServerBook.Subpathh1_3_1].ToString(),
                SEMSeniorServerBookEditor.Subpathurl_3 == row[SEMSeniorServerBook.Subpathurl_3].ToString(),
                SEMSeniorServerBookEditor.Picimg == row[SEMSeniorServerBook.Picimg].ToString(),
                SEMSeniorServerBookEditor.ImageLibRelations == row[SEMSeniorServerBook.ImageLibRelations].ToString(),
                SEMSeniorServerBookEditor.AppLibRelations == row[SEMSeniorServerBook.AppLibRelations].ToString(),
                SEMSeniorServerBookEditor.PhoneLibRelation == row[SEMSeniorServerBook.PhoneLibRelation].ToString(),
                SEMSeniorServerBookEditor.NegativeReason == row[SEMSeniorServerBook.NegativeReason].ToString(),
                SEMSeniorServerBookEditor.Pause == MyConvert.ToShort((string)row[SEMSeniorServerBook.Pause], 0),
                SEMSeniorServerBookEditor.UpdateTime == MyConvert.ToDateTime((string)row[SEMSeniorServerBook.UpdateTime]),
                SEMSeniorServerBookEditor.EditorTag == 0,
                SEMSeniorServerBookEditor.LocalStatus == "",
                SEMSeniorServerBookEditor.State == MyConvert.ToShort((string)row[SEMSeniorServerBook.State], 0)
            );
            // Restricts the update to the single idea before it runs, and the ExecuteNonQuery
            // result is returned.
            result.WhereBuilder = (SEMSeniorServerBookEditor.IdeaId == ideaId);
            return result.ExecuteNonQuery(db);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateWhere(DBIndex db, WhereBuilder where, params Parameters[] aParameters)
        {
            // Starts from an update with no assignments and then swaps in the caller's Parameters
            // array. If aParameters is null, the update keeps no assignments.
            var result = SEMSeniorServerBookEditor.Update();
            if (aParameters != null)
            {
                result.Parameters = aParameters;
            }
            // A null where leaves the command's filter unassigned. The statement then carries no
            // IdeaId restriction from this method.
            if (!(where is null))
            {
                result.WhereBuilder = where;
            }
            // The ExecuteNonQuery result is discarded; callers get no affected count.
            result.ExecuteNonQuery(db);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectReader(DBIndex db, SqlColumn[] columns, WhereBuilder where = null)
        {
            // columns is passed straight to Select and may be null, as
            // BuildIdeaParametersFromFirstRow does.
            var result = SEMSeniorServerBookEditor.Select(columns);
            if (!(where is null))
            {
                result.WhereBuilder = where;
            }
            // Returns the open DataReader; the caller reads from it.
            return result.ExecuteDataReader(db);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildIdeaParametersFromFirstRow(DBIndex db, long sourceIdeaId, long newIdeaId)
        {
            // Reads the source idea's editor row and copies it under newIdeaId. The copy keeps the
            // source's LocalStatus and applies no overrides. First() throws
            // InvalidOperationException when sourceIdeaId has no row. If several rows match, only
            // the first is used.
            return SemBookCommands.BuildIdeaParameters(SelectReader(db, null, SEMSeniorServerBookEditor.IdeaId == sourceIdeaId).Read().ToArray().First(), newIdeaId, null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagParameters(long id, long planId, long groupId, 
            ETagType tagType, string localStatus = "", long repeatStatus = 0)
        {
            // Parameter order is (id, planId, groupId). CreateTagInsert takes groupId before
            // planId and reorders them when calling here. localStatus defaults to an empty string
            // and repeatStatus to 0.
            return new Parameter[]
            {
                Tag.Id == id,
                Tag.PlanID == planId,
                Tag.GroupID == groupId,
                Tag.DataTypes == 49,
                Tag.Tags == (int) tagType,
                Tag.LocalStatus == localStatus,
                Tag.RepeatStatus == repeatStatus
            };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CreateIdeaInsertForId(long ideaId, DataReaderItem row, string localStatus = null)
        {
            // Equivalent to CreateIdeaInsert with no overrides, but with ideaId as the first
            // argument.
            return SEMSeniorServerBookEditor.Insert(BuildIdeaParameters(row, ideaId, localStatus, null));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CreateTagInsertForIdea(long ideaId, DataReaderItem row, ETagType tagType, string localStatus = null)
        {
            // PlanId and GroupId are read from the row's IdeaList columns and cast to long, so the
            // row must come from a query that includes IdeaList. A null localStatus is passed
            // through as null rather than the empty-string default.
            return Tag.Insert(BuildTagParameters(ideaId, (long)row[IdeaList.PlanId], (long)row[IdeaList.GroupId], tagType, localStatus));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateIdeaById(long ideaId, ParameterArray parameters)
        {
            // Applies the given assignments only to the editor row with this ideaId. The command
            // is returned unexecuted.
            var result = SEMSeniorServerBookEditor.Update(parameters.ToArray());
            result.WhereBuilder = (SEMSeniorServerBookEditor.IdeaId == ideaId);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CreateTagInsert(long id, long groupId, long planId, ETagType tagType, string localStatus = null)
        {
            // Maps the (groupId, planId) argument order onto BuildTagParameters' (planId, groupId)
            // order. It always writes RepeatStatus 0.
            return Tag.Insert(BuildTagParameters(id, planId, groupId, tagType, localStatus, 0));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CreateIdeaCopyInsertSelect(long[] ideaIds)
        {
            // Select list of 25 columns whose positions must line up one-for-one with the
            // InsertSelect target list below. Column.ToValue(0) in ninth place fills EditorTag
            // with 0. IdeaList.TemplateId in last place fills StyleType. Adding, removing or
            // reordering a column on one side only shifts every later value into the wrong target.
            var aResult = IdeaList.Select(IdeaList.IdeaId, SEMSeniorServerBook.Pause, SEMSeniorServerBook.State, SEMSeniorServerBook.UpdateTime, SEMSeniorServerBook.ImageLibRelations, SEMSeniorServerBook.AppLibRelations, SEMSeniorServerBook.PhoneLibRelation, SEMSeniorServerBook.NegativeReason, Column.ToValue(0), SEMSeniorServerBook.Title, SEMSeniorServerBook.Desctext, SEMSeniorServerBook.Subpathh1_1, SEMSeniorServerBook.Subpathh1_1_1, SEMSeniorServerBook.Subpathurl_1, SEMSeniorServerBook.Subpathh1_2, SEMSeniorServerBook.Subpathh1_2_1, SEMSeniorServerBook.Subpathurl_2, SEMSeniorServerBook.Subpathh1_3, SEMSeniorServerBook.Subpathh1_3_1, SEMSeniorServerBook.Subpathurl_3, SEMSeniorServerBook.Picimg, SEMSeniorServerBook.Showurl, SEMSeniorServerBook.Targeturl, SEMSeniorServerBook.ShowMode, IdeaList.TemplateId);
            // Inner join, so ideas without a SEMSeniorServerBook row are not copied.
            aResult.InnerJoin(IdeaList, SEMSeniorServerBook, new ColumnPair(IdeaList.IdeaId, SEMSeniorServerBook.IdeaId));
            // An empty ideaIds array sets no filter, so every joined IdeaList row is selected
            // rather than none.
            if (ideaIds.Length != 0)
            {
                aResult.WhereBuilder = (IdeaList.IdeaId == ideaIds.Select(id => new Value(id)).ToArray());
            }
            // The rows are copied into the editor table in one INSERT ... SELECT. LocalStatus is
            // not among the targets, so it is left to the table's own handling.
            return SEMSeniorServerBookEditor.InsertSelect(SEMSeniorServerBookEditor.IdeaId, SEMSeniorServerBookEditor.Pause, SEMSeniorServerBookEditor.State, SEMSeniorServerBookEditor.UpdateTime, SEMSeniorServerBookEditor.ImageLibRelations, SEMSeniorServerBookEditor.AppLibRelations, SEMSeniorServerBookEditor.PhoneLibRelation, SEMSeniorServerBookEditor.NegativeReason, SEMSeniorServerBookEditor.EditorTag, SEMSeniorServerBookEditor.Title, SEMSeniorServerBookEditor.Desctext, SEMSeniorServerBookEditor.Subpathh1_1, SEMSeniorServerBookEditor.Subpathh1_1_1, SEMSeniorServerBookEditor.Subpathurl_1, SEMSeniorServerBookEditor.Subpathh1_2, SEMSeniorServerBookEditor.Subpathh1_2_1, SEMSeniorServerBookEditor.Subpathurl_2, SEMSeniorServerBookEditor.Subpathh1_3, SEMSeniorServerBookEditor.Subpathh1_3_1, SEMSeniorServerBookEditor.Subpathurl_3, SEMSeniorServerBookEditor.Picimg, SEMSeniorServerBookEditor.Showurl, SEMSeniorServerBookEditor.Targeturl, SEMSeniorServerBookEditor.ShowMode, SEMSeniorServerBookEditor.StyleType, aResult);
        }
    }
}
