/*
 * Copies the senior image links of one plan into another plan and then clears them out of the
 * source, and provides query and parameter helpers for the link editor table joined to the idea
 * list. SyncSeniorImgLinks reads the source plan's links and gives each a new idea id in the
 * target account. It validates each row and collects the rows into batches that are inserted into
 * the target's editor, idea list and tag tables. After that it deletes or marks the source rows.
 * The other helpers build idea-id-filtered selects, editor parameter sets, and per-column
 * validation status JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using SemImgLinkEditor;
using StringResources;
using Diagnostics;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorImgLink
    {
        /// <summary>
        /// Returns and replaces the shared static CachedColumns array itself, so a value set here
        /// is seen by every caller.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return CachedColumns; }
            set { CachedColumns = value; }
        }

        /// <summary>
        /// The s arguments name the source account, plan and group, and the c arguments name the
        /// target. Any exception is logged and not rethrown, so the caller gets no sign that the
        /// copy failed.
        /// </summary>
        internal static void SyncSeniorImgLinks(long sAddId, long sPlanId, long sGroupId, long cAddId, long cPlanId, long cGroupId)
        {
            try
            {
                // The database is chosen per account id, so the source and target may be read and
                // written in different databases.
                DBIndex sDBIndex = DBKeyHelper.GetDBIndex(sAddId);
                DBIndex cDBIndex = DBKeyHelper.GetDBIndex(cAddId);
                List<SqlColumn> cSelectedList = new List<SqlColumn>();
                cSelectedList.AddRange(KeyColumns);
                cSelectedList.AddRange(LinkColumns);

                // Only the plan id filters the source rows; sGroupId is used just for the delete
                // tags written back to the source.
                Command cCommand = HuiChuan.IdeaList.Select(cSelectedList.ToArray());
                cCommand.InnerJoin(SEMSeniorImgLinkEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, SEMSeniorImgLinkEditor.IdeaId));
                cCommand.WhereBuilder = HuiChuan.IdeaList.PlanId == sPlanId;
                DataReader cReader = cCommand.ExecuteDataReader(sDBIndex);

                // Rows are collected here so that each table gets one batched insert after the
                // loop rather than one insert per row.
                List<Parameters> parasSEMSeniorImageLink = new List<Parameters>();
                List<Parameters> parasSEMIdeaList = new List<Parameters>();
                List<Parameters> parasTag = new List<Parameters>();
                List<Parameters> parasTagDelete = new List<Parameters>();

                // Source ideas are split by EditorTag: rows tagged 1 are removed outright later,
                // and every other row is kept but marked deleted with a Delete tag.
                List<long> deleteIdeaId = new List<long>();
                List<long> deleteIdeaPendingId = new List<long>();
                foreach (DataReaderItem item in cReader.Read())
                {
                    string title = (string)item[SEMSeniorImgLinkEditor.Title];
                    string desc = (string)item[SEMSeniorImgLinkEditor.Desc];
                    string image = (string)item[SEMSeniorImgLinkEditor.Image];
                    //如果源和目标不是同一id
                    if (sAddId != cAddId)
                    {
                        // The image path is rewritten only when the copy crosses accounts; within
                        // one account the stored path is reused unchanged.
                        image = BTag.ConvertImagePath(cAddId, sAddId, (string)item[SEMSeniorImgLinkEditor.Image]);
                    }

                    // This dictionary is used both for validation and as the values of the new
                    // editor row, so its Image entry must hold the converted path.
                    Dictionary<SqlColumn, object> insertColumns = new Dictionary<SqlColumn, object>();
                    insertColumns.Add(SEMSeniorImgLinkEditor.Title, item[SEMSeniorImgLinkEditor.Title]);
                    insertColumns.Add(SEMSeniorImgLinkEditor.Desc, item[SEMSeniorImgLinkEditor.Desc]);
                    insertColumns.Add(SEMSeniorImgLinkEditor.Targeturl, item[SEMSeniorImgLinkEditor.Targeturl]);
                    insertColumns.Add(SEMSeniorImgLinkEditor.Showurl, item[SEMSeniorImgLinkEditor.Showurl]);
                    insertColumns.Add(SEMSeniorImgLinkEditor.Image, image);
                    insertColumns.Add(SEMSeniorImgLinkEditor.SubChain1, item[SEMSeniorImgLinkEditor.SubChain1]);
                    insertColumns.Add(SEMSeniorImgLinkEditor.Targeturl1, item[SEMSeniorImgLinkEditor.Targeturl1]);
                    insertColumns.Add(SEMSeniorImgLinkEditor.SubChain2, item[SEMSeniorImgLinkEditor.SubChain2]);
                    insertColumns.Add(SEMSeniorImgLinkEditor.Targeturl2, item[SEMSeniorImgLinkEditor.Targeturl2]);
                    // The validation result becomes the new row's local status and also goes on
                    // its Add tag.
                    string localstatus = SEMImgLinkValid.ValidColumns(insertColumns, cAddId);

                    // A fresh idea id is allocated in the target account for each row, so source
                    // idea ids are never reused in the copy.
                    long ideaId = AddMaterialID.GetAddID(cAddId, ELocalMateriayType.Idea);
                    if ((int)item[SEMSeniorImgLinkEditor.EditorTag] == 1)
                    {
                        deleteIdeaPendingId.Add((long)item[SEMSeniorImgLinkEditor.IdeaId]);
                    }
                    else
                    {
                        deleteIdeaId.Add((long)item[SEMSeniorImgLinkEditor.IdeaId]);
                        long oldIdeaId = (long)item[SEMSeniorImgLinkEditor.IdeaId];
                        // The Delete tag uses the source group and plan together with the source
                        // row's own LocalStatus and RepeatTag.
                        parasTagDelete.Add((Parameters)BTag.GetParameter(oldIdeaId, sGroupId, sPlanId, ETagType.Delete, ELocalMateriayType.SEMSeniorImgLink, (string)item[SEMSeniorImgLinkEditor.LocalStatus], (string)item[SEMSeniorImgLinkEditor.RepeatTag]));
                    }
                    parasSEMSeniorImageLink.Add((Parameters)ImageLinkQueries.BuildImgLinkValues(item, ideaId, localstatus, insertColumns));
                    parasSEMIdeaList.Add((Parameters)BSEMIdeaList.GetParameter(ideaId, cGroupId, cPlanId, title, desc, 10012));
                    parasTag.Add((Parameters)BTag.GetParameter(ideaId, cGroupId, cPlanId, ETagType.Add, ELocalMateriayType.SEMSeniorImgLink, localstatus, (string)item[SEMSeniorImgLinkEditor.RepeatTag]));
                }
                // Target inserts run before any source cleanup, so an exception during the inserts
                // leaves the source rows untouched.
                SEMSeniorImgLinkEditor.Insert(parasSEMSeniorImageLink.ToArray()).ExecuteNonQuery(cDBIndex);
                HuiChuan.IdeaList.Insert(parasSEMIdeaList.ToArray()).ExecuteNonQuery(cDBIndex);
                HuiChuan.Tag.Insert(parasTag.ToArray()).ExecuteNonQuery(cDBIndex);
                // parasTagDelete gets one entry for each id in deleteIdeaId, so the same check
                // covers both the delete marks and the Delete tags.
                if (deleteIdeaId.Count > 0)
                {
                    ImageLinkQueries.MarkDeletedByIdeaIds(sDBIndex, deleteIdeaId);

                    HuiChuan.Tag.Insert(parasTagDelete.ToArray()).ExecuteNonQuery(sDBIndex);
                }
                if (deleteIdeaPendingId.Count > 0)
                {
                    // Rows with EditorTag 1 are removed from the editor table, the tag table and
                    // the idea list of the source database.
                    ImageLinkQueries.DeleteByIdeaIds(sDBIndex, deleteIdeaPendingId);
                    BTag.DeleteTag(sDBIndex, deleteIdeaPendingId, ELocalMateriayType.SEMSeniorImgLink, true, null);
                    BIdeaList.Delete(sDBIndex, deleteIdeaPendingId);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }

        /// <summary>
        /// Returns true only when EditorTag is 0; any other tag value, such as 1 or 2, gives false.
        /// </summary>
        private static bool IsActiveRow(DBIndex sourceOriIndex, DataReaderItem item)
        {
            if ((int)item[SEMSeniorImgLinkEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces the entry for validColumn in the caller's list, changing that list. For
        /// example, with [Title:E1, Desc:E2] and a result with code E3 for Title, the list becomes
        /// [Desc:E2, Title:E3]. A null result only removes that column's entry. If the list ends
        /// empty or null, the method returns an empty string instead of JSON.
        /// </summary>
        private static string BuildValidStatusJson(ValidResult result, List<LocalStatusModel> localstatus, string validColumn)
        {
            if (result != null)
            {
                if (localstatus == null)
                {
                    localstatus = new List<LocalStatusModel>();
                }
                else
                {
                    localstatus.RemoveAll(p => p.ColumnName == validColumn);
                }
                localstatus.Add(new LocalStatusModel { ColumnName = validColumn, ErrorCode = result.ErrorCode });
            }
            else if (localstatus != null)
            {
                localstatus.RemoveAll(p => p.ColumnName == validColumn);
            }
            if (localstatus == null || localstatus.Count == 0)
            {
                return "";
            }
            return Prilarix.Common.MyJson.SerializeObject(localstatus, "");
        }
        /// <summary>
        /// Joins the idea list with the editor table. A null or empty id list leaves the select
        /// unfiltered, so it then returns every joined row.
        /// </summary>
        private static Command SelectIdeaLinkStatus(Column relationcolumn, List<long> ideaId)
        {
            Command command = HuiChuan.IdeaList.Select(relationcolumn, HuiChuan.IdeaList.GroupId, HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaList.PlanId, SEMSeniorImgLinkEditor.LocalStatus, SEMSeniorImgLinkEditor.EditorTag);
            command.InnerJoin(SEMSeniorImgLinkEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, SEMSeniorImgLinkEditor.IdeaId));
            if (ideaId != null && ideaId.Count > 0)
            {
                command.WhereBuilder = HuiChuan.IdeaList.IdeaId == ideaId.ToArray();
            }
            return command;
        }
        /// <summary>
        /// A row whose editorTag is 0 is switched to 2, and any other tag is left as it is.
        /// LocalStatus is always written, even when null, so a null argument clears it.
        /// ImageLibRelations is written only when one is given.
        /// </summary>
        private static Parameters BuildEditorParameters(Column column, object val, int editorTag, string localStatus = null, string imageLibRelations = null)
        {
            ParameterArray para = new ParameterArray();
            BTag.GetParameter(column, val, ref para, false);
            if (editorTag == 0)
            {
                para.Add(SEMSeniorImgLinkEditor.EditorTag, 2);
            }
            if (imageLibRelations != null)
            {
                para.Add(SEMSeniorImgLinkEditor.ImageLibRelations, imageLibRelations);
            }
            para.Add(SEMSeniorImgLinkEditor.LocalStatus, localStatus);
            return (Parameters)para;
        }
        /// <summary>
        /// Uses the editor table as the base and joins the idea list to get the title, group and
        /// plan. As above, a null or empty id list applies no filter.
        /// </summary>
        private static Command SelectLinkEditorsByIdea(List<long> ideaId)
        {
            List<SqlColumn> Columns = new List<SqlColumn>();
            Columns.Add(SEMSeniorImgLinkEditor.IdeaId);
            Columns.Add(SEMSeniorImgLinkEditor.EditorTag);
            Columns.Add(SEMSeniorImgLinkEditor.LocalStatus);
            Columns.Add(SEMSeniorImgLinkEditor.RepeatTag);
            Columns.Add(SEMSeniorImgLinkEditor.Targeturl);
            Columns.Add(HuiChuan.IdeaList.Title);
            Columns.Add(HuiChuan.IdeaList.GroupId);
            Columns.Add(HuiChuan.IdeaList.PlanId);
            Command command = SEMSeniorImgLinkEditor.Select(Columns.ToArray());
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaList.IdeaId, SEMSeniorImgLinkEditor.IdeaId));
            if (ideaId != null && ideaId.Count > 0)
            {
                command.WhereBuilder = SEMSeniorImgLinkEditor.IdeaId == ideaId.ToArray();
            }
            return command;
        }
    }
}
