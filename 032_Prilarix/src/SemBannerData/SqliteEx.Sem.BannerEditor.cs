/*
 * Builds and runs queries against the SEMSeniorNebulaBannerEditor table and the Tag table, using
 * rows read from SEMSeniorNebulaBanner, IdeaList and the editor table itself. Most insert and
 * update paths funnel through BuildBannerParameters or a fixed column-to-column copy, so a source
 * row's fields land in the editor table under a chosen idea id. Each operation comes in two forms:
 * one runs at once on a DBIndex and returns the affected-row count, and the other returns an
 * unexecuted Command for the caller to run. Tag rows are built by BuildTagParameters, either from
 * explicit ids or from a joined reader row.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;

namespace SemBannerData
{
    /// <summary>
    /// Static helpers only; no field or instance state is shared between calls, so the methods can
    /// be called in any order.
    /// </summary>
    internal class SemBannerRepository
    {
        /// <summary>
        /// Empty public constructor; every other member is static, so an instance carries nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SemBannerRepository()
        {
        }

        /// <summary>
        /// Reads IdeaId, LocalStatus and Repeat from editor-table columns and GroupId and PlanId
        /// from IdeaList columns, so dr must carry both tables' columns, such as a row from the
        /// SelectIdeasWithJoin query. NoInlining, here as on every method, keeps each method as its
        /// own frame in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagParametersFromReader(DataReaderItem dr, ETagType tagType)
        {
            // DataTypes is fixed at 33 and Tags is the enum's integer value; the other five values
            // are cast from the reader as strings.
            Parameter[] result = new Parameter[]
            {
                Tag.Id == (string)dr[SEMSeniorNebulaBannerEditor.IdeaId],
                Tag.DataTypes == 33,
                Tag.Tags == (int)tagType,
                Tag.LocalStatus == (string)dr[SEMSeniorNebulaBannerEditor.LocalStatus],
                Tag.RepeatStatus == (string)dr[SEMSeniorNebulaBannerEditor.Repeat],
                Tag.GroupID == (string)dr[IdeaList.GroupId],
                Tag.PlanID == (string)dr[IdeaList.PlanId]
            };
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command SelectIdeasWithJoin(List<SqlColumn> columns)
        {
            // The column list is copied to an array because Select takes SqlColumn[]; the caller's
            // list is left as it is.
            Command command = SEMSeniorNebulaBannerEditor.Select(columns.ToArray<SqlColumn>());
            // Inner join on IdeaId, so editor rows with no matching IdeaList row drop out of the
            // result.
            command.InnerJoin(IdeaList, new ColumnPair[]
            {
                new ColumnPair(SEMSeniorNebulaBannerEditor.IdeaId, IdeaList.IdeaId)
            });
            return command;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int UpdateEditorTagByIds(DBIndex dbIndex, List<long> ideaIDs)
        {
            // Sets only EditorTag, to 3; no other column in the matched rows changes.
            Command command = SEMSeniorNebulaBannerEditor.Update(new Parameter[]
            {
                SEMSeniorNebulaBannerEditor.EditorTag == 3
            });
            // The whole id array goes through the column's == overload as a single where
            // condition; the return value is the affected-row count from ExecuteNonQuery.
            command.WhereBuilder = (SEMSeniorNebulaBannerEditor.IdeaId == ideaIDs.ToArray<long>());
            return command.ExecuteNonQuery(dbIndex);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteByIds(DBIndex dbIndex, List<long> ideaIDs)
        {
            // Deletes editor rows by the same id-array condition used in UpdateEditorTagByIds and
            // returns the deleted-row count.
            Command command = SEMSeniorNebulaBannerEditor.Delete(SEMSeniorNebulaBannerEditor.IdeaId == ideaIDs.ToArray<long>());
            return command.ExecuteNonQuery(dbIndex);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int InsertBanner(DBIndex dbIndex, DataReaderItem dr, long ideaID, string tag, Dictionary<SqlColumn, object> columnCellValues = null)
        {
            // Same parameters as CreateBannerInsert, but executed at once; ideaID replaces the
            // reader's own id, so a row can be copied under a new id.
            Command command = SEMSeniorNebulaBannerEditor.Insert(BuildBannerParameters(dr, ideaID, tag, columnCellValues));
            int result = command.ExecuteNonQuery(dbIndex);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command CreateBannerInsert(DataReaderItem dr, long ideaID, string tag, Dictionary<SqlColumn, object> columnCellValues = null)
        {
            // Returns the insert unexecuted, so the caller can batch it or run it on a chosen
            // DBIndex.
            return SEMSeniorNebulaBannerEditor.Insert(BuildBannerParameters(dr, ideaID, tag, columnCellValues));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Parameter[] BuildBannerParameters(DataReaderItem dr, long ideaID, string tag = null, Dictionary<SqlColumn, object> columnCellValues = null)
        {
            // LocalStatus comes from the reader unless tag is non-null; an empty string still
            // counts as a tag and overrides it.
            string localStaus = (string)dr[SEMSeniorNebulaBannerEditor.LocalStatus];
            if (tag != null)
            {
                localStaus = tag;
            }
            Dictionary<Column, object> cellValues = null;
            // Keys are re-mapped from SqlColumn to their Column so the lookups below can use the
            // editor columns directly. ToDictionary throws if two entries share one Column.
            if (columnCellValues != null)
            {
                cellValues = columnCellValues.ToDictionary(pair => pair.Key.Column, pair => pair.Value);
            }
            // One out variable is reused by every lookup; each TryGetValue overwrites it right
            // before the value is read, so no lookup sees another's value.
            object send;
            // Only Targeturl, Subpathurl_1 to Subpathurl_3 and Picimg can be overridden from
            // columnCellValues; every other text field comes from dr. For example, with
            // {Targeturl: "b"} and a reader Targeturl of "a", the row gets "b" while Picimg keeps
            // the reader's value. EditorTag is fixed at 1, and State comes from
            // BTag.GetEffectStatus for the idea material type, not from the reader.
            Parameter[] result = new Parameter[]
            {
                SEMSeniorNebulaBannerEditor.IdeaId == ideaID,
                SEMSeniorNebulaBannerEditor.Title == (string)dr[SEMSeniorNebulaBannerEditor.Title],
                SEMSeniorNebulaBannerEditor.Showurl == (string)dr[SEMSeniorNebulaBannerEditor.Showurl],
                SEMSeniorNebulaBannerEditor.Targeturl == ((cellValues != null && cellValues.TryGetValue(SEMSeniorNebulaBannerEditor.Targeturl, out send)) ? MyConvert.ToString(send) : ((string)dr[SEMSeniorNebulaBannerEditor.Targeturl])),
                SEMSeniorNebulaBannerEditor.Desctext == (string)dr[SEMSeniorNebulaBannerEditor.Desctext],
                SEMSeniorNebulaBannerEditor.Subpathh1_1 == (string)dr[SEMSeniorNebulaBannerEditor.Subpathh1_1],
                SEMSeniorNebulaBannerEditor.Subpathurl_1 == ((cellValues != null && cellValues.TryGetValue(SEMSeniorNebulaBannerEditor.Subpathurl_1, out send)) ? MyConvert.ToString(send) : ((string)dr[SEMSeniorNebulaBannerEditor.Subpathurl_1])),
                SEMSeniorNebulaBannerEditor.Subpathh1_2 == (string)dr[SEMSeniorNebulaBannerEditor.Subpathh1_2],
                SEMSeniorNebulaBannerEditor.Subpathurl_2 == ((cellValues != null && cellValues.TryGetValue(SEMSeniorNebulaBannerEditor.Subpathurl_2, out send)) ? MyConvert.ToString(send) : ((string)dr[SEMSeniorNebulaBannerEditor.Subpathurl_2])),
                SEMSeniorNebulaBannerEditor.Subpathh1_3 == (string)dr[SEMSeniorNebulaBannerEditor.Subpathh1_3],
                SEMSeniorNebulaBannerEditor.Subpathurl_3 == ((cellValues != null && cellValues.TryGetValue(SEMSeniorNebulaBannerEditor.Subpathurl_3, out send)) ? MyConvert.ToString(send) : ((string)dr[SEMSeniorNebulaBannerEditor.Subpathurl_3])),
                SEMSeniorNebulaBannerEditor.Picimg == ((cellValues != null && cellValues.TryGetValue(SEMSeniorNebulaBannerEditor.Picimg, out send)) ? MyConvert.ToString(send) : ((string)dr[SEMSeniorNebulaBannerEditor.Picimg])),
                SEMSeniorNebulaBannerEditor.ImageLibRelations == (string)dr[SEMSeniorNebulaBannerEditor.ImageLibRelations],
                SEMSeniorNebulaBannerEditor.AppLibRelations == (string)dr[SEMSeniorNebulaBannerEditor.AppLibRelations],
                SEMSeniorNebulaBannerEditor.PhoneLibRelation == (string)dr[SEMSeniorNebulaBannerEditor.PhoneLibRelation],
                SEMSeniorNebulaBannerEditor.NegativeReason == (string)dr[SEMSeniorNebulaBannerEditor.NegativeReason],
                SEMSeniorNebulaBannerEditor.Pause == (string)dr[SEMSeniorNebulaBannerEditor.Pause],
                SEMSeniorNebulaBannerEditor.ShowMode == (string)dr[SEMSeniorNebulaBannerEditor.ShowMode],
                SEMSeniorNebulaBannerEditor.RepeatTag == (string)dr[SEMSeniorNebulaBannerEditor.RepeatTag],
                SEMSeniorNebulaBannerEditor.Repeat == (string)dr[SEMSeniorNebulaBannerEditor.Repeat],
                SEMSeniorNebulaBannerEditor.EditorTag == 1,
                SEMSeniorNebulaBannerEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
                SEMSeniorNebulaBannerEditor.LocalStatus == localStaus
            };
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int UpdateBannerFromReader(DBIndex dbIndex, DataReaderItem dr, long ideaID)
        {
            // Copies a SEMSeniorNebulaBanner reader row over the editor row for ideaID. Text
            // fields use ToString, while Pause and State go through MyConvert.ToShort with 0 as
            // the second argument. EditorTag is reset to 0 and LocalStatus to an empty string.
            Command command = SEMSeniorNebulaBannerEditor.Update(new Parameter[]
            {
                SEMSeniorNebulaBannerEditor.Title == dr[SEMSeniorNebulaBanner.Title].ToString(),
                SEMSeniorNebulaBannerEditor.Showurl == dr[SEMSeniorNebulaBanner.Showurl].ToString(),
                SEMSeniorNebulaBannerEditor.Targeturl == dr[SEMSeniorNebulaBanner.Targeturl].ToString(),
                SEMSeniorNebulaBannerEditor.Desctext == dr[SEMSeniorNebulaBanner.Desctext].ToString(),
                SEMSeniorNebulaBannerEditor.Subpathh1_1 == dr[SEMSeniorNebulaBanner.Subpathh1_1].ToString(),
                SEMSeniorNebulaBannerEditor.Subpathurl_1 == dr[SEMSeniorNebulaBanner.Subpathurl_1].ToString(),
                SEMSeniorNebulaBannerEditor.Subpathh1_2 == dr[SEMSeniorNebulaBanner.Subpathh1_2].ToString(),
                SEMSeniorNebulaBannerEditor.Subpathurl_2 == dr[SEMSeniorNebulaBanner.Subpathurl_2].ToString(),
                SEMSeniorNebulaBannerEditor.Subpathh1_3 == dr[SEMSeniorNebulaBanner.Subpathh1_3].ToString(),
                SEMSeniorNebulaBannerEditor.Subpathurl_3 == dr[SEMSeniorNebulaBanner.Subpathurl_3].ToString(),
                SEMSeniorNebulaBannerEditor.Picimg == dr[SEMSeniorNebulaBanner.Picimg].ToString(),
                SEMSeniorNebulaBannerEditor.ImageLibRelations == dr[SEMSeniorNebulaBanner.ImageLibRelations].ToString(),
                SEMSeniorNebulaBannerEditor.AppLibRelations == dr[SEMSeniorNebulaBanner.AppLibRelations].ToString(),
                SEMSeniorNebulaBannerEditor.PhoneLibRelation == dr[SEMSeniorNebulaBanner.PhoneLibRelation].ToString(),
                SEMSeniorNebulaBannerEditor.NegativeReason == dr[SEMSeniorNebulaBanner.NegativeReason].ToString(),
                SEMSeniorNebulaBannerEditor.Pause == MyConvert.ToShort((string)dr[SEMSeniorNebulaBanner.Pause], 0),
                SEMSeniorNebulaBannerEditor.UpdateTime == MyConvert.ToDateTime((string)dr[SEMSeniorNebulaBanner.UpdateTime]),
                SEMSeniorNebulaBannerEditor.EditorTag == 0,
                SEMSeniorNebulaBannerEditor.LocalStatus == "",
                SEMSeniorNebulaBannerEditor.State == MyConvert.ToShort((string)dr[SEMSeniorNebulaBanner.State], 0)
            });
            // The where clause limits the update to the single idea id; the return value is the
            // affected-row count.
            command.WhereBuilder = (SEMSeniorNebulaBannerEditor.IdeaId == ideaID);
            int result = command.ExecuteNonQuery(dbIndex);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command CreateBannerUpdate(DataReaderItem dr, long ideaID)
        {
            // Same parameter list and reset values as UpdateBannerFromReader; the two must change
            // together to keep the immediate and deferred paths consistent.
            Command command = SEMSeniorNebulaBannerEditor.Update(new Parameter[]
            {
                SEMSeniorNebulaBannerEditor.Title == dr[SEMSeniorNebulaBanner.Title].ToString(),
                SEMSeniorNebulaBannerEditor.Showurl == dr[SEMSeniorNebulaBanner.Showurl].ToString(),
                SEMSeniorNebulaBannerEditor.Targeturl == dr[SEMSeniorNebulaBanner.Targeturl].ToString(),
                SEMSeniorNebulaBannerEditor.Desctext == dr[SEMSeniorNebulaBanner.Desctext].ToString(),
                SEMSeniorNebulaBannerEditor.Subpathh1_1 == dr[SEMSeniorNebulaBanner.Subpathh1_1].ToString(),
                SEMSeniorNebulaBannerEditor.Subpathurl_1 == dr[SEMSeniorNebulaBanner.Subpathurl_1].ToString(),
                SEMSeniorNebulaBannerEditor.Subpathh1_2 == dr[SEMSeniorNebulaBanner.Subpathh1_2].ToString(),
                SEMSeniorNebulaBannerEditor.Subpathurl_2 == dr[SEMSeniorNebulaBanner.Subpathurl_2].ToString(),
                SEMSeniorNebulaBannerEditor.Subpathh1_3 == dr[SEMSeniorNebulaBanner.Subpathh1_3].ToString(),
                SEMSeniorNebulaBannerEditor.Subpathurl_3 == dr[SEMSeniorNebulaBanner.Subpathurl_3].ToString(),
                SEMSeniorNebulaBannerEditor.Picimg == dr[SEMSeniorNebulaBanner.Picimg].ToString(),
                SEMSeniorNebulaBannerEditor.ImageLibRelations == dr[SEMSeniorNebulaBanner.ImageLibRelations].ToString(),
                SEMSeniorNebulaBannerEditor.AppLibRelations == dr[SEMSeniorNebulaBanner.AppLibRelations].ToString(),
                SEMSeniorNebulaBannerEditor.PhoneLibRelation == dr[SEMSeniorNebulaBanner.PhoneLibRelation].ToString(),
                SEMSeniorNebulaBannerEditor.NegativeReason == dr[SEMSeniorNebulaBanner.NegativeReason].ToString(),
                SEMSeniorNebulaBannerEditor.Pause == MyConvert.ToShort((string)dr[SEMSeniorNebulaBanner.Pause], 0),
                SEMSeniorNebulaBannerEditor.UpdateTime == MyConvert.ToDateTime((string)dr[SEMSeniorNebulaBanner.UpdateTime]),
                SEMSeniorNebulaBannerEditor.EditorTag == 0,
                SEMSeniorNebulaBannerEditor.LocalStatus == "",
                SEMSeniorNebulaBannerEditor.State == MyConvert.ToShort((string)dr[SEMSeniorNebulaBanner.State], 0)
            });
            // The command is returned unexecuted with the idea-id filter already set.
            command.WhereBuilder = SEMSeniorNebulaBannerEditor.IdeaId == ideaID;
            return command;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UpdateBannerWhere(DBIndex dbIndex, WhereBuilder whereBuilder, params Parameters[] aParameters)
        {
            // Starts from an empty parameter set; aParameters replaces it only when non-null.
            // Calling with no params arguments passes an empty array, not null, so it still
            // replaces the set.
            Command command = SEMSeniorNebulaBannerEditor.Update(Array.Empty<Parameter>());
            if (aParameters != null)
            {
                command.Parameters = aParameters;
            }
            // With a null whereBuilder no condition is set, so the update carries no row filter.
            // The affected-row count is discarded.
            if (whereBuilder != null)
            {
                command.WhereBuilder = whereBuilder;
            }
            command.ExecuteNonQuery(dbIndex);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectBanners(DBIndex dbIndex, SqlColumn[] columns, WhereBuilder whereBuilder = null)
        {
            // Columns and where are passed through as given; the caller owns the returned
            // DataReader.
            Command command = SEMSeniorNebulaBannerEditor.Select(columns);
            if (whereBuilder != null)
            {
                command.WhereBuilder = whereBuilder;
            }
            return command.ExecuteDataReader(dbIndex);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Parameter[] BuildBannerParametersById(DBIndex dbIndex, long ideaID, long newIdeaID)
        {
            // Reads the editor row for ideaID with a null column list, takes the first row, and
            // rebuilds its parameters under newIdeaID with no tag or overrides. For example,
            // ideaID 10 and newIdeaID 20 give row 10's values with IdeaId 20 and EditorTag 1.
            // First throws when no row matches.
            Parameter[] result = BuildBannerParameters(SelectBanners(dbIndex, null, SEMSeniorNebulaBannerEditor.IdeaId == ideaID).Read().ToArray<DataReaderItem>().First<DataReaderItem>(), newIdeaID, null, null);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagParameters(long ideaID, long planID, long groupID, ETagType tagType, string localTag = "", long RepeatStatus = 0L)
        {
            // DataTypes is fixed at 33. The "" and 0 defaults apply only when the arguments are
            // omitted; InsertTag and CreateTagInsertFromReader pass their own localTag, which
            // defaults to null.
            Parameter[] result = new Parameter[]
            {
                Tag.Id == ideaID,
                Tag.PlanID == planID,
                Tag.GroupID == groupID,
                Tag.DataTypes == 33,
                Tag.Tags == (int)tagType,
                Tag.LocalStatus == localTag,
                Tag.RepeatStatus == RepeatStatus
            };
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command CreateBannerInsertById(long ideaID, DataReaderItem dr, string tag = null)
        {
            // Same as CreateBannerInsert without cell overrides; the argument order puts ideaID
            // first.
            return SEMSeniorNebulaBannerEditor.Insert(BuildBannerParameters(dr, ideaID, tag, null));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command CreateTagInsertFromReader(long ideaID, DataReaderItem dr, ETagType tagType, string localTag = null)
        {
            // PlanId and GroupId are read from IdeaList columns as long, so dr must include the
            // IdeaList join; RepeatStatus is always 0.
            return Tag.Insert(BuildTagParameters(ideaID, (long)dr[IdeaList.PlanId], (long)dr[IdeaList.GroupId], tagType, localTag, 0L));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command CreateBannerUpdateById(long ideaID, ParameterArray parameters)
        {
            // Applies whatever parameters the caller collected, filtered to the one idea id, and
            // returns the command unexecuted.
            Command command = SEMSeniorNebulaBannerEditor.Update(parameters.ToArray());
            command.WhereBuilder = SEMSeniorNebulaBannerEditor.IdeaId == ideaID;
            return command;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command InsertTag(long ideaID, long groupID, long planID, ETagType tagType, string localTag = null)
        {
            // Takes groupID before planID but passes them in BuildTagParameters' planID, groupID
            // order; RepeatStatus is always 0.
            return Tag.Insert(BuildTagParameters(ideaID, planID, groupID, tagType, localTag, 0L));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command InsertSelectFromIdeas(long[] ideaIDs)
        {
            // Select-list positions must match the insert column list below one for one. The
            // constant 0 at position 9 fills EditorTag, and IdeaList.TemplateId in last place
            // fills StyleType.
            Command command = IdeaList.Select(new SqlColumn[]
            {
                IdeaList.IdeaId,
                SEMSeniorNebulaBanner.Pause,
                SEMSeniorNebulaBanner.State,
                SEMSeniorNebulaBanner.UpdateTime,
                SEMSeniorNebulaBanner.ImageLibRelations,
                SEMSeniorNebulaBanner.AppLibRelations,
                SEMSeniorNebulaBanner.PhoneLibRelation,
                SEMSeniorNebulaBanner.NegativeReason,
                Column.ToValue(0),
                SEMSeniorNebulaBanner.Title,
                SEMSeniorNebulaBanner.Showurl,
                SEMSeniorNebulaBanner.Targeturl,
                SEMSeniorNebulaBanner.Desctext,
                SEMSeniorNebulaBanner.Subpathh1_1,
                SEMSeniorNebulaBanner.Subpathurl_1,
                SEMSeniorNebulaBanner.Subpathh1_2,
                SEMSeniorNebulaBanner.Subpathurl_2,
                SEMSeniorNebulaBanner.Subpathh1_3,
                SEMSeniorNebulaBanner.Subpathurl_3,
                SEMSeniorNebulaBanner.Picimg,
                SEMSeniorNebulaBanner.ShowMode,
                IdeaList.TemplateId
            });
            // Inner join on IdeaId, so only ideas that have a SEMSeniorNebulaBanner row get
            // copied.
            command.InnerJoin(IdeaList, SEMSeniorNebulaBanner, new ColumnPair[]
            {
                new ColumnPair(IdeaList.IdeaId, SEMSeniorNebulaBanner.IdeaId)
            });
            // An empty array sets no filter, so every joined idea row is copied into the editor
            // table.
            if (ideaIDs.Length != 0)
            {
                command.WhereBuilder = (IdeaList.IdeaId == (from id in ideaIDs
                                                            select new Value(id)).ToArray<Value>());
            }
            // Returns one INSERT ... SELECT command built from the select above; nothing runs
            // until the caller executes it.
            return SEMSeniorNebulaBannerEditor.InsertSelect(new SqlColumn[]
            {
                SEMSeniorNebulaBannerEditor.IdeaId,
                SEMSeniorNebulaBannerEditor.Pause,
                SEMSeniorNebulaBannerEditor.State,
                SEMSeniorNebulaBannerEditor.UpdateTime,
                SEMSeniorNebulaBannerEditor.ImageLibRelations,
                SEMSeniorNebulaBannerEditor.AppLibRelations,
                SEMSeniorNebulaBannerEditor.PhoneLibRelation,
                SEMSeniorNebulaBannerEditor.NegativeReason,
                SEMSeniorNebulaBannerEditor.EditorTag,
                SEMSeniorNebulaBannerEditor.Title,
                SEMSeniorNebulaBannerEditor.Showurl,
                SEMSeniorNebulaBannerEditor.Targeturl,
                SEMSeniorNebulaBannerEditor.Desctext,
                SEMSeniorNebulaBannerEditor.Subpathh1_1,
                SEMSeniorNebulaBannerEditor.Subpathurl_1,
                SEMSeniorNebulaBannerEditor.Subpathh1_2,
                SEMSeniorNebulaBannerEditor.Subpathurl_2,
                SEMSeniorNebulaBannerEditor.Subpathh1_3,
                SEMSeniorNebulaBannerEditor.Subpathurl_3,
                SEMSeniorNebulaBannerEditor.Picimg,
                SEMSeniorNebulaBannerEditor.ShowMode,
                SEMSeniorNebulaBannerEditor.StyleType
            }, command);
        }

        // The names BSEMSeniorNebulaBanner's workers and .RowEdits pass as the tag-command builder, handing on to CreateTagInsertFromReader.
        public static Command InsertTagCommand(long ideaID, DataReaderItem dr, ETagType tagType, string localTag = null) => CreateTagInsertFromReader(ideaID, dr, tagType, localTag);
        /// <summary>
        /// Despite the name, this builds the same Tag insert as InsertTagCommand by forwarding to
        /// CreateTagInsertFromReader; no editor-table update is made.
        /// </summary>
        public static Command CreateEditorUpdate(long ideaID, DataReaderItem dr, ETagType tagType, string localTag = null) => CreateTagInsertFromReader(ideaID, dr, tagType, localTag);
    }
}
