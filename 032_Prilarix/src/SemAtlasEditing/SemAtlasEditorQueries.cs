/*
 * Builds, and in some cases runs, database commands for the SEMSeniorAtlasEditor working table and
 * the Tag rows that go with it; every member is static and no state is shared between calls.
 * GetSeniorRelationFeed bulk-copies SEMSeniorAtlas rows joined to IdeaList into the editor table,
 * and UpdateEditorIdea/BuildUpdateEditorIdea later overwrite an editor row from a source row.
 * BuildEditorIdeaValues turns a reader row into insert values marked as added, while
 * UpdateEditorTagByIds and DeleteIdeasByIds mark or remove rows. Methods that return a Command or
 * Parameter[] leave execution to the caller; those taking a DBIndex run immediately and return the
 * affected-row count.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using System.Linq;

namespace SemAtlasEditing
{
    internal class SemAtlasEditorQueries
    {
        /// <summary>
        /// Builds the equality conditions that identify one Tag row for an editor row of the given
        /// tag type. The row must come from a query joined to IdeaList, such as SelectEditorIdeas,
        /// because GroupId and PlanId are read from IdeaList columns and cast to string here.
        /// RepeatStatus is taken from the editor's Repeat column.
        /// </summary>
        public static Parameter[] BuildTagFilter(DataReaderItem aDRItem, ETagType type)
        {
            return new Parameter[] {
                Tag.Id == (string)aDRItem[SEMSeniorAtlasEditor.IdeaId],
                Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorAtlas,
                Tag.Tags == (int)type,
                Tag.LocalStatus == (string)aDRItem[SEMSeniorAtlasEditor.LocalStatus],
				Tag.RepeatStatus == (string)aDRItem[SEMSeniorAtlasEditor.Repeat],
                Tag.GroupID == (string)aDRItem[IdeaList.GroupId],
                Tag.PlanID == (string)aDRItem[IdeaList.PlanId],
            };
        }

        /// <summary>
        /// The inner join keeps only editor rows whose IdeaId also exists in IdeaList, which lets
        /// callers select IdeaList columns such as GroupId and PlanId alongside editor columns.
        /// </summary>
        public static Command SelectEditorIdeas(List<SqlColumn> columns)
        {
            Command cmd = SEMSeniorAtlasEditor.Select(columns.ToArray());
            cmd.InnerJoin(IdeaList, new ColumnPair[] { new ColumnPair(SEMSeniorAtlasEditor.IdeaId, IdeaList.IdeaId) });
            return cmd;
        }



        public static int UpdateEditorTagByIds(DBIndex dBIndex, List<long> Ids)
        {
            // The listed rows are marked deleted (EditorTag 3), as the other editors' UpdateEditorTagByIds do.
            Command cmd = SEMSeniorAtlasEditor.Update(SEMSeniorAtlasEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete);
            cmd.WhereBuilder = SEMSeniorAtlasEditor.IdeaId == Ids.ToArray();
            return cmd.ExecuteNonQuery(dBIndex);
        }

        /// <summary>
        /// Unlike UpdateEditorTagByIds, this removes the rows outright, so no deleted marker
        /// remains for later processing.
        /// </summary>
        public static int DeleteIdeasByIds(DBIndex dBIndex, List<long> Ids)
        {
            Command cmd = SEMSeniorAtlasEditor.Delete(SEMSeniorAtlasEditor.IdeaId == Ids.ToArray());
            return cmd.ExecuteNonQuery(dBIndex);
        }

        /// <summary>
        /// Runs the insert at once; SEMSeniorAtlasEditorInsert builds the identical command but
        /// returns it so the caller chooses when to execute it.
        /// </summary>
        public static int InsertEditorIdea(DBIndex dBIndex, DataReaderItem drItem, long id, string localStatus,
            Dictionary<SqlColumn, object> updateList = null)
        {
            Command cmd = SEMSeniorAtlasEditor.Insert(BuildEditorIdeaValues(drItem, id, localStatus, updateList));
            return cmd.ExecuteNonQuery(dBIndex);
        }


        public static Command SEMSeniorAtlasEditorInsert(DataReaderItem drItem, long id, string localStatus,
            Dictionary<SqlColumn, object> updateList = null)
        {
            Command cmd = SEMSeniorAtlasEditor.Insert(BuildEditorIdeaValues(drItem, id, localStatus, updateList));
            return cmd;
        }

        /// <summary>
        /// Every value comes from drItem except three cases. IdeaId is the given id, EditorTag is
        /// always Add and State comes from BTag.GetEffectStatus for Idea. Only Targeturl and
        /// Pic1img to Pic3img can be overridden through updateList, and any other entries are
        /// ignored. For example, updateList {Pic2img: "b.png"} yields Pic2img "b.png" while Pic1img
        /// and Pic3img keep the row's values.
        /// </summary>
        public static Parameter[] BuildEditorIdeaValues(DataReaderItem drItem, long id, string localStatus = null,
            Dictionary<SqlColumn, object> updateList = null)
        {
            Dictionary<Column, object> columns = null;

            // The SqlColumn keys are re-keyed by their underlying Column so the lookups below can
            // use SEMSeniorAtlasEditor columns. ToDictionary throws if two entries share the same
            // Column.
            if (updateList != null)
            {
                columns = updateList.ToDictionary(a => a.Key.Column, a => a.Value);
            }

            string localState = (string)drItem[SEMSeniorAtlasEditor.LocalStatus];
            // Only null falls back to the row's LocalStatus; an empty string passed by the caller
            // replaces it.
            if (localStatus != null) { localState = localStatus; }
            // This single variable is reused as the out target for each TryGetValue below. When
            // columns is null the && stops before TryGetValue runs, so the variable is never read
            // in that case.
            object value = "";
            return new Parameter[] {
                SEMSeniorAtlasEditor.IdeaId == id,
                SEMSeniorAtlasEditor.Title == (string)drItem[SEMSeniorAtlasEditor.Title],
                SEMSeniorAtlasEditor.Desctext == (string)drItem[SEMSeniorAtlasEditor.Desctext],
                SEMSeniorAtlasEditor.Showurl == (string)drItem[SEMSeniorAtlasEditor.Showurl],
                SEMSeniorAtlasEditor.Targeturl == (columns != null && columns.TryGetValue(SEMSeniorAtlasEditor.Targeturl, out value) ? MyConvert.ToString(value) : (string)drItem[SEMSeniorAtlasEditor.Targeturl]),
                SEMSeniorAtlasEditor.Pic1img == (columns != null && columns.TryGetValue(SEMSeniorAtlasEditor.Pic1img, out value) ? MyConvert.ToString(value) : (string)drItem[SEMSeniorAtlasEditor.Pic1img]),
                SEMSeniorAtlasEditor.Pic2img == (columns != null && columns.TryGetValue(SEMSeniorAtlasEditor.Pic2img, out value) ? MyConvert.ToString(value) : (string)drItem[SEMSeniorAtlasEditor.Pic2img]),
                SEMSeniorAtlasEditor.Pic3img == (columns != null && columns.TryGetValue(SEMSeniorAtlasEditor.Pic3img, out value) ? MyConvert.ToString(value) : (string)drItem[SEMSeniorAtlasEditor.Pic3img]),
                SEMSeniorAtlasEditor.ImageLibRelations == (string)drItem[SEMSeniorAtlasEditor.ImageLibRelations],
                SEMSeniorAtlasEditor.AppLibRelations == (string)drItem[SEMSeniorAtlasEditor.AppLibRelations],
                SEMSeniorAtlasEditor.PhoneLibRelation == (string)drItem[SEMSeniorAtlasEditor.PhoneLibRelation],
                SEMSeniorAtlasEditor.NegativeReason == (string)drItem[SEMSeniorAtlasEditor.NegativeReason],
                SEMSeniorAtlasEditor.Pause == (string)drItem[SEMSeniorAtlasEditor.Pause],
                SEMSeniorAtlasEditor.ShowMode == (string)drItem[SEMSeniorAtlasEditor.ShowMode],
				SEMSeniorAtlasEditor.RepeatTag== (string)drItem[SEMSeniorAtlasEditor.RepeatTag],
				SEMSeniorAtlasEditor.Repeat == (string)drItem[SEMSeniorAtlasEditor.Repeat],
                SEMSeniorAtlasEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add,
                SEMSeniorAtlasEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
                SEMSeniorAtlasEditor.LocalStatus == localState,
            };
        }

        /// <summary>
        /// Refreshes an editor row from a SEMSeniorAtlas source row and clears its edit state.
        /// EditorTag is reset to Default and LocalStatus to an empty string. Pause and State are
        /// parsed to short with 0 as the fallback. The command is returned unexecuted, whereas
        /// UpdateEditorIdea sets the same values and runs them immediately.
        /// </summary>
        public static Command BuildUpdateEditorIdea(DataReaderItem drItem, long id)
        {
            Command cmd = SEMSeniorAtlasEditor.Update(
                    SEMSeniorAtlasEditor.Title == drItem[SEMSeniorAtlas.Title].ToString(),
                    SEMSeniorAtlasEditor.Desctext == drItem[SEMSeniorAtlas.Desctext].ToString(),
                    SEMSeniorAtlasEditor.Showurl == drItem[SEMSeniorAtlas.Showurl].ToString(),
                    SEMSeniorAtlasEditor.Targeturl == drItem[SEMSeniorAtlas.Targeturl].ToString(),
                    SEMSeniorAtlasEditor.Pic1img == drItem[SEMSeniorAtlas.Pic1img].ToString(),
                    SEMSeniorAtlasEditor.Pic2img == drItem[SEMSeniorAtlas.Pic2img].ToString(),
                    SEMSeniorAtlasEditor.Pic3img == drItem[SEMSeniorAtlas.Pic3img].ToString(),
                    SEMSeniorAtlasEditor.ImageLibRelations == drItem[SEMSeniorAtlas.ImageLibRelations].ToString(),
                    SEMSeniorAtlasEditor.AppLibRelations == drItem[SEMSeniorAtlas.AppLibRelations].ToString(),
                    SEMSeniorAtlasEditor.PhoneLibRelation == drItem[SEMSeniorAtlas.PhoneLibRelation].ToString(),
                    SEMSeniorAtlasEditor.NegativeReason == drItem[SEMSeniorAtlas.NegativeReason].ToString(),
                    SEMSeniorAtlasEditor.Pause == MyConvert.ToShort((string)drItem[SEMSeniorAtlas.Pause], 0),
                    SEMSeniorAtlasEditor.UpdateTime == MyConvert.ToDateTime((string)drItem[SEMSeniorAtlas.UpdateTime]),
                    SEMSeniorAtlasEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
                    SEMSeniorAtlasEditor.LocalStatus == "",
                    SEMSeniorAtlasEditor.State == MyConvert.ToShort((string)drItem[SEMSeniorAtlas.State], 0)
                );
            cmd.WhereBuilder = SEMSeniorAtlasEditor.IdeaId == id;
            return cmd;
        }

        /// <summary>
        /// Sets exactly the same values as BuildUpdateEditorIdea, so a change to one column list
        /// belongs in both methods.
        /// </summary>
        public static int UpdateEditorIdea(DBIndex dBIndex, DataReaderItem drItem, long id)
        {
            Command cmd = SEMSeniorAtlasEditor.Update(
                    SEMSeniorAtlasEditor.Title == drItem[SEMSeniorAtlas.Title].ToString(),
                    SEMSeniorAtlasEditor.Desctext == drItem[SEMSeniorAtlas.Desctext].ToString(),
                    SEMSeniorAtlasEditor.Showurl == drItem[SEMSeniorAtlas.Showurl].ToString(),
                    SEMSeniorAtlasEditor.Targeturl == drItem[SEMSeniorAtlas.Targeturl].ToString(),
                    SEMSeniorAtlasEditor.Pic1img == drItem[SEMSeniorAtlas.Pic1img].ToString(),
                    SEMSeniorAtlasEditor.Pic2img == drItem[SEMSeniorAtlas.Pic2img].ToString(),
                    SEMSeniorAtlasEditor.Pic3img == drItem[SEMSeniorAtlas.Pic3img].ToString(),
                    SEMSeniorAtlasEditor.ImageLibRelations == drItem[SEMSeniorAtlas.ImageLibRelations].ToString(),
                    SEMSeniorAtlasEditor.AppLibRelations == drItem[SEMSeniorAtlas.AppLibRelations].ToString(),
                    SEMSeniorAtlasEditor.PhoneLibRelation == drItem[SEMSeniorAtlas.PhoneLibRelation].ToString(),
                    SEMSeniorAtlasEditor.NegativeReason == drItem[SEMSeniorAtlas.NegativeReason].ToString(),
                    SEMSeniorAtlasEditor.Pause == MyConvert.ToShort((string)drItem[SEMSeniorAtlas.Pause], 0),
                    SEMSeniorAtlasEditor.UpdateTime == MyConvert.ToDateTime((string)drItem[SEMSeniorAtlas.UpdateTime]),
                    SEMSeniorAtlasEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
                    SEMSeniorAtlasEditor.LocalStatus == "",
                    SEMSeniorAtlasEditor.State == MyConvert.ToShort((string)drItem[SEMSeniorAtlas.State], 0)
                );
            cmd.WhereBuilder = SEMSeniorAtlasEditor.IdeaId == id;
            return cmd.ExecuteNonQuery(dBIndex);
        }


        /// <summary>
        /// The parameters and condition are applied only when non-null. With a null awhere no
        /// condition is attached to the update. The affected-row count is discarded.
        /// </summary>
        public static void ExecuteEditorUpdate(DBIndex adbIndex, WhereBuilder awhere, params Parameters[] aParameters)
        {
            Command cmd = SEMSeniorAtlasEditor.Update();
            if (aParameters != null)
            {
                cmd.Parameters = aParameters;
            }
            if (awhere != null)
            {
                cmd.WhereBuilder = awhere;
            }

            cmd.ExecuteNonQuery(adbIndex);
        }



        /// <summary>
        /// A null where selects without a condition. The DataReader is returned to the caller, who
        /// consumes it through Read().
        /// </summary>
        public static DataReader ReadEditorIdeas(DBIndex dbIndex, SqlColumn[] columns, WhereBuilder where = null)
        {
            Command cmd = SEMSeniorAtlasEditor.Select(columns);
            if (where != null)
            {
                cmd.WhereBuilder = where;
            }

            return cmd.ExecuteDataReader(dbIndex);
        }

        /// <summary>
        /// Reads the editor row for anIdeaId and converts it to insert values. First() throws
        /// InvalidOperationException when no row matches. The id passed on to BuildEditorIdeaValues
        /// is aGroupId, so that value becomes the IdeaId in the returned parameters.
        /// </summary>
        public static Parameter[] LoadEditorIdeaValues(DBIndex aDBIndex, long anIdeaId, long aGroupId)
        {
            DataReader reader = ReadEditorIdeas(aDBIndex, null, SEMSeniorAtlasEditor.IdeaId == anIdeaId);
            IEnumerable<DataReaderItem> drItems = reader.Read();
            DataReaderItem drItem = drItems.ToArray().First();
            return BuildEditorIdeaValues(drItem, aGroupId);
        }

        /// <summary>
        /// Columns are filled by position, not by parameter name: the first argument goes to Tag.Id
        /// and the third to Tag.GroupID. InsertTagForIdea and BuildTagInsert both pass the idea id
        /// first and the group id third. A caller passing null for rStatus stores null rather than
        /// the "" default.
        /// </summary>
        public static Parameter[] BuildTagValues(long aGroupId, long aPlanId, long anIdeaId, ETagType etagType, string rStatus = "", long aTags = 0)
        {
            return new Parameter[] {
                Tag.Id == aGroupId,
                Tag.PlanID == aPlanId,
                Tag.GroupID == anIdeaId,
                Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorAtlas,
                Tag.Tags == (int)etagType,
                Tag.LocalStatus == rStatus,
                Tag.RepeatStatus == aTags
            };
        }

        public static Command BuildEditorIdeaInsert(long anIdeaId, DataReaderItem aDRItem, string aLocalStatus = null)
        {
            return SEMSeniorAtlasEditor.Insert(BuildEditorIdeaValues(aDRItem, anIdeaId, aLocalStatus));
        }

        /// <summary>
        /// PlanId and GroupId must be boxed longs in the row here, or the casts throw
        /// InvalidCastException. Omitting localStatus passes null through to BuildTagValues.
        /// </summary>
        public static Command InsertTagForIdea(long anIdeaId, DataReaderItem aDRItem, ETagType aTagType, string localStatus = null)
        {
            return Tag.Insert(BuildTagValues(anIdeaId, (long)aDRItem[IdeaList.PlanId], (long)aDRItem[IdeaList.GroupId], aTagType, localStatus));
        }

        /// <summary>
        /// Applies whatever parameters the caller collected to the single editor row with this
        /// IdeaId.
        /// </summary>
        public static Command BuildUpdateEditorById(long anIdeaId, ParameterArray aParameters)
        {
            Command cmd = SEMSeniorAtlasEditor.Update(aParameters.ToArray());
            cmd.WhereBuilder = SEMSeniorAtlasEditor.IdeaId == anIdeaId;
            return cmd;
        }






        public static Command BuildTagInsert(long anIdeaId, long aGroupId, long aPlanId, ETagType aType, string aLocalStatus = null)
        {
            return Tag.Insert(BuildTagValues(anIdeaId, aPlanId, aGroupId, aType, aLocalStatus));
        }

        /// <summary>
        /// Builds an INSERT ... SELECT that copies each IdeaList row joined to SEMSeniorAtlas into
        /// the editor table. planIds is dereferenced without a null check.
        /// </summary>
        public static Command GetSeniorRelationFeed(long[] planIds)
        {
            // The select list and the insert column list below both have 18 entries and are
            // matched by position. The constant 0 in ninth place fills EditorTag, and
            // IdeaList.TemplateId in last place fills StyleType. Adding a column means adding it
            // at the same position in both lists.
            Command Q = IdeaList.Select(
                new SqlColumn[] {
                IdeaList.IdeaId,
                SEMSeniorAtlas.Pause,
                SEMSeniorAtlas.State,
                SEMSeniorAtlas.UpdateTime,
                SEMSeniorAtlas.ImageLibRelations,
                SEMSeniorAtlas.AppLibRelations,
                SEMSeniorAtlas.PhoneLibRelation,
                SEMSeniorAtlas.NegativeReason ,
                Column.ToValue(0),
                SEMSeniorAtlas.Title,
                SEMSeniorAtlas.Desctext,
                SEMSeniorAtlas.Pic1img,
                SEMSeniorAtlas.Pic2img,
                SEMSeniorAtlas.Pic3img,
                SEMSeniorAtlas.Showurl,
                SEMSeniorAtlas.Targeturl,
                SEMSeniorAtlas.ShowMode,
                IdeaList.TemplateId
                });
            Q.InnerJoin(IdeaList, SEMSeniorAtlas, new ColumnPair[] { new ColumnPair(IdeaList.IdeaId, SEMSeniorAtlas.IdeaId) });
            // An empty planIds array leaves the select unfiltered, so every joined row is copied.
            // Otherwise its values are matched against IdeaList.IdeaId.
            if (planIds.Length > 0)
            {
                Q.WhereBuilder = IdeaList.IdeaId == planIds.Select(a => new Value(a)).ToArray();
            }

            return SEMSeniorAtlasEditor.InsertSelect(
                new SqlColumn[] {
                    SEMSeniorAtlasEditor.IdeaId,
                    SEMSeniorAtlasEditor.Pause,
                    SEMSeniorAtlasEditor.State,
                    SEMSeniorAtlasEditor.UpdateTime,
                    SEMSeniorAtlasEditor.ImageLibRelations,
                    SEMSeniorAtlasEditor.AppLibRelations,
                    SEMSeniorAtlasEditor.PhoneLibRelation,
                    SEMSeniorAtlasEditor.NegativeReason ,
                     SEMSeniorAtlasEditor.EditorTag ,
                     SEMSeniorAtlasEditor.Title,
                    SEMSeniorAtlasEditor.Desctext,
                    SEMSeniorAtlasEditor.Pic1img,
                    SEMSeniorAtlasEditor.Pic2img,
                    SEMSeniorAtlasEditor.Pic3img,
                    SEMSeniorAtlasEditor.Showurl,
                    SEMSeniorAtlasEditor.Targeturl,
                    SEMSeniorAtlasEditor.ShowMode,
					SEMSeniorAtlasEditor.StyleType
                }, Q);
        }
    }
}
