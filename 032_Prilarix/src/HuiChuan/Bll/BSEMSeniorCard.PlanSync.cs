/*
 * Moves the senior cards of one plan into another plan, which may sit on a different database, and
 * holds helpers that build local validation status, status queries and update parameters for these
 * cards. SyncCards reads each source idea joined with its card editor row. It rewrites image paths
 * when the accounts differ, validates the card fields for the target account and gives each card a
 * new ID. It then batch-inserts editor rows, idea rows and add tags into the target database.
 * Cards with editor tag 1 are then deleted from the source. The others stay, get their editor tag
 * updated and get a delete tag.
 */
using Prilarix.Common;

using Prilarix.Data.V3;

using Prilarix.HuiChuan.Common;

using Prilarix.HuiChuan.Helper;

using Prilarix.HuiChuan.Model;

using SemSeniorCards;

using System;

using System.Collections.Generic;

using System.Data;

using static Prilarix.Data.V3.HuiChuan;



namespace Prilarix.HuiChuan.Bll

{

    /// <summary>

    /// 信息流推广计划下的高级卡片

    /// </summary>

    public partial class BSEMSeniorCard

    {

        /// <summary>

        /// 定向列名

        /// </summary>

        // The columns the grid last asked for, read and set through SelectedColumn.
        private static SqlColumn[] DefaultColumns;

        /// <summary>
        /// Backed by a static field, so one column set is shared by every caller in the process.
        /// </summary>
        public static SqlColumn[] SelectedColumn

        {

            get { return DefaultColumns; }

            set { DefaultColumns = value; }

        }

        #region 转移卡片

        /// <summary>

        /// 转移投放单元

        /// </summary>

        internal static void SyncCards(long sourceID, long sourcePid, long sourceGid, long targetID, long targetPid, long targetGid)

        {

            try

            {

                // The database index comes from the account ID, so reads use the source account's
                // database and all inserts use the target account's database.
                var sourceIndex = DBKeyHelper.GetDBIndex(sourceID);

                var targetIndex = DBKeyHelper.GetDBIndex(targetID);

                List<SqlColumn> columnList = new List<SqlColumn>();

                columnList.AddRange(BaseColumns);

                columnList.AddRange(APICopyIdeaColumn);

                var cmd = IdeaList.Select(columnList.ToArray());

                // The inner join drops any idea of the plan that has no editor row, so such ideas
                // are not copied.
                cmd.InnerJoin(SEMSeniorCardEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorCardEditor.IdeaId));

                cmd.WhereBuilder = IdeaList.PlanId == sourcePid;

                var reader = cmd.ExecuteDataReader(sourceIndex);

                var ideadlist = new List<Parameters>();

                var ideadlistedit = new List<Parameters>();

                var taglist = new List<Parameters>();

                var taglist2 = new List<Parameters>();

                var targetideaIDList = new List<long>();

                var targetideaIDListCheck = new List<long>();

                foreach (var item in reader.Read())

                {

                    string title = (string)item[SEMSeniorCardEditor.Title];

                    string desctext = (string)item[SEMSeniorCardEditor.Desctext];

                    string pic1img = (string)item[SEMSeniorCardEditor.Pic1img];

                    string pic2img = (string)item[SEMSeniorCardEditor.Pic2img];

                    // Image paths are rewritten only for a move across accounts; within one
                    // account the stored paths are reused unchanged.
                    if (targetID != sourceID)

                    {

                        pic1img = BTag.ConvertImagePath(targetID, sourceID, pic1img);

                        pic2img = BTag.ConvertImagePath(targetID, sourceID, pic2img);

                    }

                    // The validated field set uses the converted image paths, so validation checks
                    // the paths the target card will actually store.
                    Dictionary<SqlColumn, object> param = new Dictionary<SqlColumn, object>();

                    param.Add(SEMSeniorCardEditor.Title, item[SEMSeniorCardEditor.Title]);

                    param.Add(SEMSeniorCardEditor.Desctext, item[SEMSeniorCardEditor.Desctext]);

                    param.Add(SEMSeniorCardEditor.Showurl, item[SEMSeniorCardEditor.Showurl]);

                    param.Add(SEMSeniorCardEditor.Targeturl, item[SEMSeniorCardEditor.Targeturl]);

                    param.Add(SEMSeniorCardEditor.Subtitleh1_1, item[SEMSeniorCardEditor.Subtitleh1_1]);

                    param.Add(SEMSeniorCardEditor.Subpathtext_1, item[SEMSeniorCardEditor.Subpathtext_1]);

                    param.Add(SEMSeniorCardEditor.Subpriceh1_1, item[SEMSeniorCardEditor.Subpriceh1_1]);

                    param.Add(SEMSeniorCardEditor.Subpathurl_1, item[SEMSeniorCardEditor.Subpathurl_1]);

                    param.Add(SEMSeniorCardEditor.Subtitleh1_2, item[SEMSeniorCardEditor.Subtitleh1_2]);

                    param.Add(SEMSeniorCardEditor.Subpathtext_2, item[SEMSeniorCardEditor.Subpathtext_2]);

                    param.Add(SEMSeniorCardEditor.Subpriceh1_2, item[SEMSeniorCardEditor.Subpriceh1_2]);

                    param.Add(SEMSeniorCardEditor.Subpathurl_2, item[SEMSeniorCardEditor.Subpathurl_2]);

                    param.Add(SEMSeniorCardEditor.Pic1img, pic1img);

                    param.Add(SEMSeniorCardEditor.Pic2img, pic2img);

                    // The resulting status string is stored on both the new editor row and its add
                    // tag.
                    var localstatus = Valid.SEMSeniorCardValid.ValidColumns(param, targetID);



                    // Each card gets a fresh ID from the target account; the same ID links the
                    // editor row, the idea row and the tag built below.
                    var newid = AddMaterialID.GetAddID(targetID, ELocalMateriayType.Idea);

                    // Any EditorTag other than 1, such as 0 or 2, takes the else branch and keeps
                    // the source card.
                    if ((int)item[SEMSeniorCardEditor.EditorTag] == 1) //分图来的，直接取新闻源的IdeaID在创意库重新编辑

                    {

                        targetideaIDList.Add((long)item[SEMSeniorCardEditor.IdeaId]);

                    }

                    else //原创新建

                    {

                        targetideaIDListCheck.Add((long)item[SEMSeniorCardEditor.IdeaId]);

                        // The delete tag is keyed by the old idea ID and the source group and
                        // plan, and carries the source card's own status and repeat tag.
                        taglist2.Add(BTag.GetParameter((long)item[SEMSeniorCardEditor.IdeaId], sourceGid, sourcePid, ETagType.Delete, ELocalMateriayType.SEMSeniorCard, (string)item[SEMSeniorCardEditor.LocalStatus], (string)item[SEMSeniorCardEditor.RepeatTag]));

                    }

                    ideadlistedit.Add(SemCardQueries.BuildCardParameters(item, newid, localstatus, param));

                    ideadlist.Add(BSEMIdeaList.GetParameter(newid, targetGid, targetPid, title, desctext, 10136));

                    taglist.Add(BTag.GetParameter(newid, targetGid, targetPid, ETagType.Add, ELocalMateriayType.SEMSeniorCard, localstatus, (string)item[SEMSeniorCardEditor.RepeatTag]));

                }

                // Editor rows, idea rows and add tags go in as three separate batch inserts, in
                // that order, against the target index.
                SEMSeniorCardEditor.Insert(ideadlistedit.ToArray()).ExecuteNonQuery(targetIndex);

                IdeaList.Insert(ideadlist.ToArray()).ExecuteNonQuery(targetIndex);

                Tag.Insert(taglist.ToArray()).ExecuteNonQuery(targetIndex);

                // Source-side work runs only for the lists that received rows, so a plan with no
                // matching cards touches nothing in the source.
                if (targetideaIDListCheck.Count > 0)

                {

                    // These source cards stay in place: their editor tag is updated and a delete
                    // tag is written for them in the source database.
                    SemCardQueries.SetEditorTagForIdeas(sourceIndex, targetideaIDListCheck);

                    Tag.Insert(taglist2.ToArray()).ExecuteNonQuery(sourceIndex);

                }

                if (targetideaIDList.Count > 0)

                {

                    // Cards with tag 1 are removed from the source: first the editor rows, then
                    // their tags, then the idea list rows.
                    SemCardQueries.DeleteIdeas(sourceIndex, targetideaIDList);

                    BTag.DeleteTag(sourceIndex, targetideaIDList, ELocalMateriayType.SEMSeniorCard, true, null);

                    BIdeaList.Delete(sourceIndex, targetideaIDList);

                }

            }

            catch (Exception ex)

            {

                // The exception is logged and not rethrown, so a caller cannot tell a failed move
                // from a completed one.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);

            }

        }



        /// <summary>
        /// Returns true only when EditorTag is exactly 0; the dbindex argument is not read.
        /// </summary>
        private static bool IsNotTagged(DBIndex dbindex, DataReaderItem item)

        {

            if ((int)item[SEMSeniorCardEditor.EditorTag] == 0)

                return true;

            return false;

        }



        #endregion



        #region 本地检测

        /// <summary>

        /// 添加本地验证结果

        /// </summary>

        static string BuildLocalStatus(ValidResult validResult, List<LocalStatusModel> valid, string columnname)

        {

            // Updates the caller's list in place, keeping at most one entry per column name.
            // Example: [{Title,E1},{Pic1img,E2}] with a Title result E3 becomes
            // [{Pic1img,E2},{Title,E3}] and is serialized. If the result is null, only the Title
            // entry is removed. A new list is made only when valid is null, and the caller does
            // not see that new list.
            if (validResult != null)

            {

                if (valid == null)

                    valid = new List<LocalStatusModel>();

                else

                {

                    valid.RemoveAll((i) =>

                    {

                        if (i.ColumnName == columnname)

                            return true;

                        else

                            return false;

                    });

                }

                valid.Add(new LocalStatusModel() { ColumnName = columnname, ErrorCode = validResult.ErrorCode });

            }

            else

            {

                if (valid != null)

                {

                    valid.RemoveAll((i) =>

                    {

                        if (i.ColumnName == columnname)

                            return true;

                        else

                            return false;

                    });

                }

            }

            // An empty or missing list yields an empty string rather than serialized empty JSON.
            if (valid == null || valid.Count == 0)

                return "";

            return MyJson.SerializeObject(valid, "");

        }

        #endregion



        /// <summary>
        /// Builds, but does not run, a query for the given column plus group, idea, plan, status
        /// and editor tag. If ids is null or empty, no filter is set and every joined row matches.
        /// </summary>
        private static Command SelectIdeaStatus(Column column, List<long> ids)

        {

            Command cmd = IdeaList.Select(new SqlColumn[]

                 {

                     column,

                     IdeaList.GroupId,

                     IdeaList.IdeaId,

                     IdeaList.PlanId,

                     SEMSeniorCardEditor.LocalStatus,

                     SEMSeniorCardEditor.EditorTag

                 });

            cmd.InnerJoin(SEMSeniorCardEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorCardEditor.IdeaId));

            if (ids != null && ids.Count > 0)

                cmd.WhereBuilder = IdeaList.IdeaId == ids.ToArray();

            return cmd;

        }



        #region GetParameter

        static Parameters CreateParameters(Column column, object value, int editorTag, string localstatus = null, string imageRelations = null)

        {

            ParameterArray array = new ParameterArray();



            // BTag.GetParameter puts the caller's column and value into the array before the
            // card-specific columns are added.
            BTag.GetParameter(column, value, ref array, false);



            // A card still at editor tag 0 is moved to tag 2 by this update; other tags are left
            // as they are.
            if (editorTag == 0)

                array.Add(SEMSeniorCardEditor.EditorTag, 2, false);



            if (imageRelations != null)

                array.Add(SEMSeniorCardEditor.ImageLibRelations, imageRelations, false);



            // The status is always written, even when null, so a null argument overwrites the
            // stored status.
            array.Add(SEMSeniorCardEditor.LocalStatus, localstatus, false);

            return array;

        }



        /// <summary>
        /// Builds the same editor-to-idea join from the editor side, adding repeat tag, target URL
        /// and title. Like SelectIdeaStatus, it has no filter when ids is null or empty.
        /// </summary>
        static Command SelectEditorCards(List<long> ids)

        {

            List<SqlColumn> columnList = new List<SqlColumn>();

            columnList.Add(SEMSeniorCardEditor.IdeaId);

            columnList.Add(SEMSeniorCardEditor.EditorTag);

            columnList.Add(SEMSeniorCardEditor.LocalStatus);

            columnList.Add(SEMSeniorCardEditor.RepeatTag);

            columnList.Add(SEMSeniorCardEditor.Targeturl);

            columnList.Add(IdeaList.Title);

            columnList.Add(IdeaList.GroupId);

            columnList.Add(IdeaList.PlanId);

            var cmd = SEMSeniorCardEditor.Select(columnList.ToArray());

            cmd.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, SEMSeniorCardEditor.IdeaId));

            if (ids != null && ids.Count > 0)

                cmd.WhereBuilder = SEMSeniorCardEditor.IdeaId == ids.ToArray();

            return cmd;

        }



        #endregion



    }

}
