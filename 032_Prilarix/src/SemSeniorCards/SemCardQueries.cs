/*
 * Static helpers that build, and sometimes run, data-layer commands against the
 * SEMSeniorCardEditor table and the Tag table, using overloaded column comparisons as both SET
 * parameters and WHERE conditions. Card values come from DataReaderItem rows, and
 * BuildCardParameters is the shared row builder behind InsertSemCard, CreateInsertCommand,
 * CreateCardInsert and BuildCardParametersById. Methods that take a DBIndex run their command at
 * once and, except UpdateCards, return the affected-row count; the Create/Build methods return
 * commands or parameter arrays for the caller to run. CreateCardCopyQuery copies synced
 * SEMSeniorCard rows into the editor table with a single INSERT … SELECT. No state is kept between
 * calls.
 */
namespace SemSeniorCards
{
    using System.Collections.Generic;
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.HuiChuan;
    using Prilarix.HuiChuan;
    using System.Linq;
    using Prilarix.HuiChuan.Model;
    using Prilarix.HuiChuan.Bll;

    /// <summary>
    /// Holds no fields, so every method depends only on its arguments and the DBIndex it is given.
    /// </summary>
    class SemCardQueries
    {
        /// <summary>
        /// Reads IdeaId, LocalStatus and Repeat from editor columns and GroupId and PlanId from
        /// IdeaList columns, so aIdea must come from a reader over both tables, such as one built
        /// by BuildIdeaSelect. Each cell is cast directly to string, so a cell holding any other
        /// type throws InvalidCastException.
        /// </summary>
        public static Parameter[] BuildTagFilter(DataReaderItem aIdea, ETagType aTagType)
        {
            // DataTypes is fixed to the SEMSeniorCard material type, so the filter matches only
            // card tags, never tags of other material types that share the same id.
            return new Parameter[]
            {
                Tag.Id == (string)aIdea[SEMSeniorCardEditor.IdeaId],
                Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorCard,
                Tag.Tags == (int)aTagType,

                Tag.LocalStatus == (string)aIdea[SEMSeniorCardEditor.LocalStatus],

                Tag.RepeatStatus == (string)aIdea[SEMSeniorCardEditor.Repeat],


                Tag.GroupID == (string)aIdea[IdeaList.GroupId],
                Tag.PlanID == (string)aIdea[IdeaList.PlanId],
            };
        }

        /// <summary>
        /// Being an inner join, editor rows with no matching IdeaList row are left out of the
        /// result.
        /// </summary>
        public static Command BuildIdeaSelect(List<SqlColumn> aColumns)
        {
            Command cmd = SEMSeniorCardEditor.Select(aColumns.ToArray());

            cmd.InnerJoin(IdeaList, new ColumnPair[]
            {
                new ColumnPair(SEMSeniorCardEditor.IdeaId,IdeaList.IdeaId)
            });

            return cmd;
        }

        /// <summary>
        /// Marks every listed card deleted (tag 3, Delete), replacing any earlier editor tag. The
        /// returned value is the affected-row count, so ids not present in the table are not
        /// counted.
        /// </summary>
        public static int SetEditorTagForIdeas(DBIndex aDB, List<long> aIdeaIdList) //修改状态
        {

            var cmd = SEMSeniorCardEditor.Update(
                SEMSeniorCardEditor.EditorTag == (int)ETagType.Delete
                );

            // The id list is compared as one array, so a single UPDATE covers all the given ids.
            cmd.WhereBuilder = SEMSeniorCardEditor.IdeaId == aIdeaIdList.ToArray();

            return cmd.ExecuteNonQuery(aDB);
        }

        /// <summary>
        /// Removes the rows outright, whereas SetEditorTagForIdeas only marks them; the return
        /// value is the number of rows removed.
        /// </summary>
        public static int DeleteIdeas(DBIndex aDB, List<long> aIdeaIdList)
        {
            var cmd = SEMSeniorCardEditor.Delete(SEMSeniorCardEditor.IdeaId == aIdeaIdList.ToArray());

            return cmd.ExecuteNonQuery(aDB);
        }

        /// <summary>
        /// Runs the insert at once. CreateInsertCommand builds the same command but leaves running
        /// it to the caller.
        /// </summary>
        public static int InsertSemCard(DBIndex aDB, DataReaderItem aIdea, long aId, string aLocalStatus, Dictionary<SqlColumn, object> aParameters = null)
        {
            return SEMSeniorCardEditor.Insert(BuildCardParameters(aIdea, aId, aLocalStatus, aParameters)).ExecuteNonQuery(aDB);
        }


        public static Command CreateInsertCommand(DataReaderItem aIdea, long aId, string aLocalStatus, Dictionary<SqlColumn, object> aParameters = null)
        {
            return SEMSeniorCardEditor.Insert(BuildCardParameters(aIdea, aId, aLocalStatus, aParameters));
        }


        /// <summary>
        /// Builds a full editor row from a reader row under a new IdeaId (aId). Every new row is
        /// tagged Add with the effective idea state. The reader must expose every editor
        /// column read here.
        /// </summary>
        public static Parameter[] BuildCardParameters(DataReaderItem aIdea, long aId, string aLocalStatus = null, Dictionary<SqlColumn, object> aParameters = null)
        {
            // Local status rule: a null aLocalStatus keeps the reader's value, while any non-null
            // value replaces it, including "". For example, passing "" stores an empty status
            // rather than the reader's value.
            string retLocalStatus = (string)aIdea[SEMSeniorCardEditor.LocalStatus];
            if (aLocalStatus != null)
            {
                retLocalStatus = aLocalStatus;
            }
            // The override keys are converted from SqlColumn to Column so they can be looked up
            // with the editor columns below. ToDictionary throws ArgumentException if two keys
            // resolve to the same Column.
            Dictionary<Prilarix.Data.V3.Column, object> dict = null;
            if (aParameters != null)
            {
                dict = aParameters.ToDictionary(p => p.Key.Column, p => p.Value);
            }
            // Only Targeturl, Subpathurl_1, Subpathurl_2, Pic1img and Pic2img can be overridden;
            // other keys in aParameters are ignored. For example, {Pic1img: "x"} sets Pic1img to
            // "x" via MyConvert.ToString, and every other column comes from aIdea. State is not
            // copied from the reader but taken from BTag.GetEffectStatus, and UpdateTime and
            // StyleType are not set.
            return new Parameter[]{
                SEMSeniorCardEditor.IdeaId == aId,
                SEMSeniorCardEditor.Title == (string)aIdea[SEMSeniorCardEditor.Title],
                SEMSeniorCardEditor.Desctext == (string)aIdea[SEMSeniorCardEditor.Desctext],
                SEMSeniorCardEditor.Showurl == (string)aIdea[SEMSeniorCardEditor.Showurl],
                SEMSeniorCardEditor.Targeturl == (dict != null && dict.TryGetValue(SEMSeniorCardEditor.Targeturl, out object tmpTargeturl) ? MyConvert.ToString(tmpTargeturl) : (string)aIdea[SEMSeniorCardEditor.Targeturl]),
                SEMSeniorCardEditor.Subtitleh1_1 == (string)aIdea[SEMSeniorCardEditor.Subtitleh1_1],
                SEMSeniorCardEditor.Subpathtext_1 == (string)aIdea[SEMSeniorCardEditor.Subpathtext_1],
                SEMSeniorCardEditor.Subpriceh1_1 == (string)aIdea[SEMSeniorCardEditor.Subpriceh1_1],
                SEMSeniorCardEditor.Subpathurl_1 == (dict != null && dict.TryGetValue(SEMSeniorCardEditor.Subpathurl_1, out object tmpSubpathurl_1) ? MyConvert.ToString(tmpSubpathurl_1) : (string)aIdea[SEMSeniorCardEditor.Subpathurl_1]),
                SEMSeniorCardEditor.Subtitleh1_2 == (string)aIdea[SEMSeniorCardEditor.Subtitleh1_2],
                SEMSeniorCardEditor.Subpathtext_2 == (string)aIdea[SEMSeniorCardEditor.Subpathtext_2],
                SEMSeniorCardEditor.Subpriceh1_2 == (string)aIdea[SEMSeniorCardEditor.Subpriceh1_2],
                SEMSeniorCardEditor.Subpathurl_2 == (dict != null && dict.TryGetValue(SEMSeniorCardEditor.Subpathurl_2, out object tmpSubpathurl_2) ? MyConvert.ToString(tmpSubpathurl_2) : (string)aIdea[SEMSeniorCardEditor.Subpathurl_2]),
                SEMSeniorCardEditor.Pic1img == (dict != null && dict.TryGetValue(SEMSeniorCardEditor.Pic1img, out object tmpPic1img) ? MyConvert.ToString(tmpPic1img) : (string)aIdea[SEMSeniorCardEditor.Pic1img]),
                SEMSeniorCardEditor.Pic2img == (dict != null && dict.TryGetValue(SEMSeniorCardEditor.Pic2img, out object tmpPic2img) ? MyConvert.ToString(tmpPic2img) : (string)aIdea[SEMSeniorCardEditor.Pic2img]),
                SEMSeniorCardEditor.ImageLibRelations == (string)aIdea[SEMSeniorCardEditor.ImageLibRelations],
                SEMSeniorCardEditor.AppLibRelations == (string)aIdea[SEMSeniorCardEditor.AppLibRelations],
                SEMSeniorCardEditor.PhoneLibRelation == (string)aIdea[SEMSeniorCardEditor.PhoneLibRelation],
                SEMSeniorCardEditor.NegativeReason == (string)aIdea[SEMSeniorCardEditor.NegativeReason],
                SEMSeniorCardEditor.Pause == (string)aIdea[SEMSeniorCardEditor.Pause],
                SEMSeniorCardEditor.ShowMode == (string)aIdea[SEMSeniorCardEditor.ShowMode],
                SEMSeniorCardEditor.RepeatTag == (string)aIdea[SEMSeniorCardEditor.RepeatTag],
                SEMSeniorCardEditor.Repeat == (string)aIdea[SEMSeniorCardEditor.Repeat],
                SEMSeniorCardEditor.EditorTag == (int)ETagType.Add,
                SEMSeniorCardEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
                SEMSeniorCardEditor.LocalStatus == retLocalStatus,
            };
        }

        /// <summary>
        /// The values come from the synced table's columns (SEMSeniorCard), not the editor's.
        /// ToString throws on a null cell. Pause and State fall back to 0 when the text does not
        /// parse. LocalStatus is cleared to an empty string, and the row is tagged Default (0), as the other editors' updates from a reader are.
        /// </summary>
        public static Command CreateUpdateFromReader(DataReaderItem aIdeaId, long aId)
        {
            // RepeatTag, Repeat, ShowMode and StyleType are not assigned here, so those editor
            // columns keep their current values. Pause, UpdateTime and State cells are cast
            // directly to string before parsing, so a non-string cell throws InvalidCastException.
            Command cmd = SEMSeniorCardEditor.Update(
                SEMSeniorCardEditor.Title == aIdeaId[SEMSeniorCard.Title].ToString(),
                SEMSeniorCardEditor.Desctext == aIdeaId[SEMSeniorCard.Desctext].ToString(),
                SEMSeniorCardEditor.Showurl == aIdeaId[SEMSeniorCard.Showurl].ToString(),
                SEMSeniorCardEditor.Targeturl == aIdeaId[SEMSeniorCard.Targeturl].ToString(),
                SEMSeniorCardEditor.Subtitleh1_1 == aIdeaId[SEMSeniorCard.Subtitleh1_1].ToString(),
                SEMSeniorCardEditor.Subpathtext_1 == aIdeaId[SEMSeniorCard.Subpathtext_1].ToString(),
                SEMSeniorCardEditor.Subpriceh1_1 == aIdeaId[SEMSeniorCard.Subpriceh1_1].ToString(),
                SEMSeniorCardEditor.Subpathurl_1 == aIdeaId[SEMSeniorCard.Subpathurl_1].ToString(),
                SEMSeniorCardEditor.Subtitleh1_2 == aIdeaId[SEMSeniorCard.Subtitleh1_2].ToString(),
                SEMSeniorCardEditor.Subpathtext_2 == aIdeaId[SEMSeniorCard.Subpathtext_2].ToString(),
                SEMSeniorCardEditor.Subpriceh1_2 == aIdeaId[SEMSeniorCard.Subpriceh1_2].ToString(),
                SEMSeniorCardEditor.Subpathurl_2 == aIdeaId[SEMSeniorCard.Subpathurl_2].ToString(),
                SEMSeniorCardEditor.Pic1img == aIdeaId[SEMSeniorCard.Pic1img].ToString(),
                SEMSeniorCardEditor.Pic2img == aIdeaId[SEMSeniorCard.Pic2img].ToString(),
                SEMSeniorCardEditor.ImageLibRelations == aIdeaId[SEMSeniorCard.ImageLibRelations].ToString(),
                SEMSeniorCardEditor.AppLibRelations == aIdeaId[SEMSeniorCard.AppLibRelations].ToString(),
                SEMSeniorCardEditor.PhoneLibRelation == aIdeaId[SEMSeniorCard.PhoneLibRelation].ToString(),
                SEMSeniorCardEditor.NegativeReason == aIdeaId[SEMSeniorCard.NegativeReason].ToString(),
                SEMSeniorCardEditor.Pause == MyConvert.ToShort((string)aIdeaId[SEMSeniorCard.Pause], 0),
                SEMSeniorCardEditor.UpdateTime == MyConvert.ToDateTime((string)aIdeaId[SEMSeniorCard.UpdateTime]),

                SEMSeniorCardEditor.EditorTag == (int)ETagType.Default,
                SEMSeniorCardEditor.LocalStatus == "",
                SEMSeniorCardEditor.State == MyConvert.ToShort((string)aIdeaId[SEMSeniorCard.State], 0)
                );

            // Limits the update to the single editor row whose IdeaId equals aId, not the id held
            // in the reader row.
            cmd.WhereBuilder = SEMSeniorCardEditor.IdeaId == aId;

            return cmd;
        }

        /// <summary>
        /// Returns the affected-row count, which is 0 when no editor row has IdeaId aId.
        /// </summary>
        public static int UpdateCardFromReader(DBIndex aDB, DataReaderItem aIdeaId, long aId)
        {
            Command cmd = CreateUpdateFromReader(aIdeaId, aId);

            return cmd.ExecuteNonQuery(aDB);
        }


        /// <summary>
        /// The command starts with no SET values, and the caller's values replace them. Because
        /// aParameters is a params array, a call with no values still assigns an empty array. A
        /// null aWhere leaves the filter unset, and the row count from ExecuteNonQuery is
        /// discarded.
        /// </summary>
        public static void UpdateCards(DBIndex aDB, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            var cmd = SEMSeniorCardEditor.Update(

                );
            if (aParameters != null) cmd.Parameters = aParameters;
            if (aWhere != null) cmd.WhereBuilder = aWhere;
            cmd.ExecuteNonQuery(aDB);

        }
        /// <summary>
        /// With a null aWhere the select has no filter. The returned DataReader belongs to the
        /// caller.
        /// </summary>
        public static DataReader ReadCards(DBIndex aDB, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            var cmd = SEMSeniorCardEditor.Select(aColumns);
            if (aWhere != null) cmd.WhereBuilder = aWhere;

            return cmd.ExecuteDataReader(aDB);

        }

        /// <summary>
        /// Reads the editor row whose IdeaId equals aAccountID and builds insert parameters for a
        /// copy of it under aBindingCardID, keeping its local status and applying no overrides.
        /// Only the first matching row is used, and First throws when no row matches.
        /// </summary>
        public static Parameter[] BuildCardParametersById(DBIndex aDB, long aAccountID, long aBindingCardID)
        {
            return BuildCardParameters(ReadCards(aDB, null, SEMSeniorCardEditor.IdeaId == aAccountID).Read().ToArray().First(), aBindingCardID);
        }

        /// <summary>
        /// v is stored in PlanID and aAccountId in GroupID. The "" default for localStatus applies
        /// only when the argument is omitted; a caller that passes null, as InsertTag does by
        /// default, stores null.
        /// </summary>
        public static Parameter[] BuildTagParameters(long aId, long v, long aAccountId, ETagType aTagType, string localStatus = "", long repeatStatus = 0)
        {
            return new Parameter[]
            {
                Tag.Id == aId,

                Tag.PlanID == v,
                Tag.GroupID == aAccountId,
                Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorCard,
                Tag.Tags == (int)aTagType,
                Tag.LocalStatus == localStatus,
                Tag.RepeatStatus == repeatStatus,
            };
        }

        /// <summary>
        /// Same as CreateInsertCommand with no overrides, with the new id as the first argument.
        /// </summary>
        public static Command CreateCardInsert(long aBindingCardID, DataReaderItem aIdea, string aLocalStatus = null)
        {
            return SEMSeniorCardEditor.Insert(
                BuildCardParameters(aIdea, aBindingCardID, aLocalStatus)
                );
        }

        /// <summary>
        /// PlanId and GroupId are cast directly to long, so the reader must hold them as boxed long
        /// values or the cast throws; RepeatStatus is left at 0.
        /// </summary>
        public static Command InsertTag(long aBindingCardID, DataReaderItem aIdea, ETagType aTagType, string aLocalStatus = null)
        {
            return Tag.Insert(BuildTagParameters(aBindingCardID, (long)aIdea[IdeaList.PlanId], (long)aIdea[IdeaList.GroupId], aTagType, aLocalStatus));
        }

        /// <summary>
        /// Sets only the given parameters, and only on the editor row whose IdeaId is
        /// aBindingCardID; the command is returned without being run.
        /// </summary>
        public static Command CreateCardUpdate(long aBindingCardID, ParameterArray aParameters)
        {
            var cmd = SEMSeniorCardEditor.Update(
                aParameters.ToArray()
            );

            cmd.WhereBuilder = SEMSeniorCardEditor.IdeaId == aBindingCardID;

            return cmd;
        }

        /// <summary>
        /// Builds the Tag insert without running it; RepeatStatus is left at 0.
        /// </summary>
        public static Command InsertTagRecord(long aBindingCardID, long aPlanID, long aGroupID, ETagType aTagType, string aLocalStatus = null)
        {
            return Tag.Insert(BuildTagParameters(aBindingCardID, aGroupID, aPlanID, aTagType, aLocalStatus));
        }

        /// <summary>
        /// Throws NullReferenceException on a null array. An empty array applies no filter, so
        /// every IdeaList row with a synced card is copied.
        /// </summary>
        public static Command CreateCardCopyQuery(long[] aIdeaIdList)
        {
            Command cmd;
            // The select list maps by position onto the insert columns below. The constant
            // Column.ToValue(0) fills EditorTag, and IdeaList.TemplateId fills StyleType.
            // Reordering either list shifts values into the wrong columns.
            cmd = IdeaList.Select(
                IdeaList.IdeaId,
                SEMSeniorCard.Pause,
                SEMSeniorCard.State,
                SEMSeniorCard.UpdateTime,
                SEMSeniorCard.ImageLibRelations,
                SEMSeniorCard.AppLibRelations,
                SEMSeniorCard.PhoneLibRelation,
                SEMSeniorCard.NegativeReason,
                Column.ToValue(0),
                SEMSeniorCard.Title,
                SEMSeniorCard.Desctext,
                SEMSeniorCard.Subtitleh1_1,
                SEMSeniorCard.Subpathtext_1,
                SEMSeniorCard.Subpriceh1_1,
                SEMSeniorCard.Subpathurl_1,
                SEMSeniorCard.Subtitleh1_2,
                SEMSeniorCard.Subpathtext_2,
                SEMSeniorCard.Subpriceh1_2,
                SEMSeniorCard.Subpathurl_2,
                SEMSeniorCard.Pic1img,
                SEMSeniorCard.Pic2img,
                SEMSeniorCard.Showurl,
                SEMSeniorCard.Targeturl,
                SEMSeniorCard.ShowMode,
                IdeaList.TemplateId
            );
            // Ideas without a SEMSeniorCard row are dropped by the inner join, so they get no
            // editor row.
            cmd.InnerJoin(IdeaList, SEMSeniorCard, new ColumnPair[]
            {
                new ColumnPair(IdeaList.IdeaId,SEMSeniorCard.IdeaId)
            });
            if (aIdeaIdList.Length > 0)
            {
                // Each id is wrapped in a Value so the whole list can be compared in one
                // condition.
                cmd.WhereBuilder = IdeaList.IdeaId == aIdeaIdList.Select(p => new Value(p)).ToArray();
            }


            // LocalStatus, RepeatTag and Repeat are not in the target list, so copied rows receive
            // whatever the table supplies for them. The command is returned without being run.
            return SEMSeniorCardEditor.InsertSelect(new SqlColumn[]
            {
                SEMSeniorCardEditor.IdeaId,
                SEMSeniorCardEditor.Pause,
                SEMSeniorCardEditor.State,
                SEMSeniorCardEditor.UpdateTime,
                SEMSeniorCardEditor.ImageLibRelations,
                SEMSeniorCardEditor.AppLibRelations,
                SEMSeniorCardEditor.PhoneLibRelation,
                SEMSeniorCardEditor.NegativeReason,
                SEMSeniorCardEditor.EditorTag,
                SEMSeniorCardEditor.Title,
                SEMSeniorCardEditor.Desctext,
                SEMSeniorCardEditor.Subtitleh1_1,
                SEMSeniorCardEditor.Subpathtext_1,
                SEMSeniorCardEditor.Subpriceh1_1,
                SEMSeniorCardEditor.Subpathurl_1,
                SEMSeniorCardEditor.Subtitleh1_2,
                SEMSeniorCardEditor.Subpathtext_2,
                SEMSeniorCardEditor.Subpriceh1_2,
                SEMSeniorCardEditor.Subpathurl_2,
                SEMSeniorCardEditor.Pic1img,
                SEMSeniorCardEditor.Pic2img,
                SEMSeniorCardEditor.Showurl,
                SEMSeniorCardEditor.Targeturl,
                SEMSeniorCardEditor.ShowMode,
                SEMSeniorCardEditor.StyleType
            },
                cmd);
        }
    }
}
