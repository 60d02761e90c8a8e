/*
 * Copies or moves sub-chain card ideas from a source plan into a destination plan and group,
 * possibly across accounts and databases, and holds shared helpers for validation status and
 * editor queries. Both transfer methods read every idea of the source plan by joining IdeaList
 * with SEMSeniorCardSubChainEditor, rewrite image paths when the accounts differ, revalidate the
 * fields against the destination account and give each idea a new destination id.
 * CopySubChainCards leaves the source untouched and writes in batches. SyncCardSubChain inserts
 * all copies first and then updates or deletes the source rows according to each idea's EditorTag.
 * Both catch and log any exception instead of rethrowing it.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using SemCardSync;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.HuiChuan;
using static Prilarix.HuiChuan.Common.BCommandHelper;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorCardSubChain
    {
        #region
        /// <summary>
        /// 移动单元粘贴
        /// </summary>
        internal static void CopySubChainCards(long sAccount, long sPlanID, long dAccount, long dPlanID, long dGroupID, ParameterOperat xlParam = ParameterOperat.None)
        {
            // Pastes the source plan's sub-chain ideas under dGroupID in dPlanID without changing
            // the source. Any exception is caught and logged, so the caller cannot tell a failure
            // from success, and batches already flushed to the destination stay written.
            try
            {
                // Source and destination may live in different databases: reads go to sdbIndex and
                // all writes go to ddbIndex.
                var sdbIndex = DBKeyHelper.GetDBIndex(sAccount);
                var ddbIndex = DBKeyHelper.GetDBIndex(dAccount);
                var columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(CommonColumns);
                // The inner join keeps only ideas that have an editor row, and the selected
                // columns are BaseColumns followed by CommonColumns.
                var ideaCommand = IdeaList.Select(columns.ToArray());
                ideaCommand.InnerJoin(SEMSeniorCardSubChainEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorCardSubChainEditor.IdeaId));
                // Only the plan is filtered, so ideas from every group of the source plan are read
                // and all of them land in the single destination group dGroupID.
                ideaCommand.WhereBuilder = IdeaList.PlanId == sPlanID;//source子链,粘贴子链的创意
                var ideaReader = ideaCommand.ExecuteDataReader(sdbIndex);
                var commands = new List<Command>();
                foreach (var idea in ideaReader.Read())
                {
                    var title = (string)idea[SEMSeniorCardSubChainEditor.Title];
                    string finalUrl = "";//sem优化师老版本字段，子链本地缓存不做处理忽略
                    var pic1Image = (string)idea[SEMSeniorCardSubChainEditor.Pic1img];
                    var pic2Image = (string)idea[SEMSeniorCardSubChainEditor.Pic2img];
                    // Image paths are rewritten for the destination account only when the accounts
                    // differ; a paste within one account keeps the stored paths.
                    if (sAccount != dAccount)
                    {
                        pic1Image = BTag.ConvertImagePath(dAccount, sAccount, pic1Image);
                        pic2Image = BTag.ConvertImagePath(dAccount, sAccount, pic2Image);
                    }
                    var targetUrl = (string)idea[SEMSeniorCardSubChainEditor.Targeturl];
                    var path1Url = (string)idea[SEMSeniorCardSubChainEditor.Subpathurl_1];
                    var path2Url = (string)idea[SEMSeniorCardSubChainEditor.Subpathurl_2];
                    // xlParam touches only the target URL and the two sub-path URLs: Yes adds the
                    // parameter string built from DefaultXLPara formatted with dAccount, No strips
                    // it, and None leaves all three as read. The show URL and the text fields are
                    // copied unchanged.
                    if (xlParam == ParameterOperat.Yes)
                    {
                        var xlParams = string.Format(DefaultValueConfig.DefaultXLPara, dAccount);
                        targetUrl = BTag.GetAddXlParamNewUrl(targetUrl, xlParams);
                        path1Url = BTag.GetAddXlParamNewUrl(path1Url, xlParams);
                        path2Url = BTag.GetAddXlParamNewUrl(path2Url, xlParams);
                    }
                    else if (xlParam == ParameterOperat.No)
                    {
                        targetUrl = BTag.GetDelXlParamNewUrl(targetUrl);
                        path1Url = BTag.GetDelXlParamNewUrl(path1Url);
                        path2Url = BTag.GetDelXlParamNewUrl(path2Url);
                    }
                    // validCol holds the values the destination row will get, with the adjusted
                    // URLs and image paths in place of the stored ones, so the validation below
                    // checks exactly what is written.
                    var validCol = new Dictionary<SqlColumn, object>();
                    validCol.Add(SEMSeniorCardSubChainEditor.Title, idea[SEMSeniorCardSubChainEditor.Title]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Showurl, idea[SEMSeniorCardSubChainEditor.Showurl]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Targeturl, targetUrl);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subtitleh1_1, idea[SEMSeniorCardSubChainEditor.Subtitleh1_1]);
                    validCol.Add(SEMSeniorCardSubChainEditor.H1Tag1, idea[SEMSeniorCardSubChainEditor.H1Tag1]);
                    validCol.Add(SEMSeniorCardSubChainEditor.H1Tag2, idea[SEMSeniorCardSubChainEditor.H1Tag2]);//h1,tag2
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpathtext1_1, idea[SEMSeniorCardSubChainEditor.Subpathtext1_1]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpathtext1_2, idea[SEMSeniorCardSubChainEditor.Subpathtext1_2]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpriceh1_1, idea[SEMSeniorCardSubChainEditor.Subpriceh1_1]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpathurl_1, path1Url);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subtitleh1_2, idea[SEMSeniorCardSubChainEditor.Subtitleh1_2]);//h2,desc
                    validCol.Add(SEMSeniorCardSubChainEditor.H2Tag1, idea[SEMSeniorCardSubChainEditor.H2Tag1]);
                    validCol.Add(SEMSeniorCardSubChainEditor.H2Tag2, idea[SEMSeniorCardSubChainEditor.H2Tag2]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpathtext2_1, idea[SEMSeniorCardSubChainEditor.Subpathtext2_1]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpathtext2_2, idea[SEMSeniorCardSubChainEditor.Subpathtext2_2]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpriceh1_2, idea[SEMSeniorCardSubChainEditor.Subpriceh1_2]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpathurl_2, path2Url);
                    validCol.Add(SEMSeniorCardSubChainEditor.Pic1img, pic1Image);
                    validCol.Add(SEMSeniorCardSubChainEditor.Pic2img, pic2Image);
                    // Validation runs against the destination account, and its result becomes the
                    // new row's local status instead of the source row's status.
                    var localStatus = SEMSeniorCardSubChainValid.ValidColumns(validCol, dAccount);
                    // Each pasted idea gets a fresh id from the destination account, so no source
                    // id is reused.
                    var newID = AddMaterialID.GetAddID(dAccount, ELocalMateriayType.Idea);
                    // Appends this idea's insert commands to the shared list, passing the insert
                    // and tag-record factories along with the title and the empty final URL.
                    BCommandHelper.IdeaPasteByParent(commands, newID, dGroupID, dPlanID, idea, validCol, localStatus, CardSubChainQueries.CreateInsertCommand, CardSubChainQueries.InsertTagRecord, title, finalUrl, 10010);
                    // The size check runs after each idea, so a flushed batch holds more than
                    // LargeTaskCount commands, by up to one idea's worth; with a limit of 500, for
                    // example, the flush happens as soon as the list reaches 501 or more.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        ExCommandNoProgress(ddbIndex, commands);
                        commands.Clear();
                    }
                }
                // Sends whatever has accumulated since the last mid-loop flush.
                ExCommandNoProgress(ddbIndex, commands);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(BSEMSeniorCardSubChain), ex);
            }
        }
        internal static void SyncCardSubChain(long sAccount, long sPlanID, long sGroupID, long dAccount, long dPlanID, long dGroupID)
        {
            // Moves the source plan's sub-chain ideas into dGroupID of dPlanID. All copies are
            // inserted at the destination in three bulk inserts, and then the source side is
            // updated. Ideas whose EditorTag is 1 are deleted from the source outright. Every
            // other idea stays, is marked through MarkEditorTagByIdeaIds and gets a Delete tag
            // recorded against its source group and plan.
            try
            {
                var sdbIndex = DBKeyHelper.GetDBIndex(sAccount);
                var ddbIndex = DBKeyHelper.GetDBIndex(dAccount);
                var columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(CommonColumns);
                var ideaCommand = IdeaList.Select(columns.ToArray());
                ideaCommand.InnerJoin(SEMSeniorCardSubChainEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorCardSubChainEditor.IdeaId));
                ideaCommand.WhereBuilder = IdeaList.PlanId == sPlanID;//source子链,粘贴子链的创意
                var ideaReader = ideaCommand.ExecuteDataReader(sdbIndex);
                // Each source idea adds one entry to each of the three valid_ lists, and its id
                // goes into exactly one of coverTagIDs or noCoverIDs.
                var valid_editIdeaParameters = new List<Parameters>();
                var valid_ideaParameters = new List<Parameters>();
                var valid_tagParameters = new List<Parameters>();
                var deleteTagParameters = new List<Parameters>();
                var coverTagIDs = new List<long>();
                var noCoverIDs = new List<long>();
                foreach (var idea in ideaReader.Read())
                {
                    var title = (string)idea[SEMSeniorCardSubChainEditor.Title];
                    string finalUrl = "";
                    var pic1Image = (string)idea[SEMSeniorCardSubChainEditor.Pic1img];
                    var pic2Image = (string)idea[SEMSeniorCardSubChainEditor.Pic2img];
                    // Unlike the paste path, all URLs are taken as stored; there is no XL
                    // parameter handling here.
                    if (dAccount != sAccount)
                    {
                        pic1Image = BTag.ConvertImagePath(dAccount, sAccount, pic1Image);
                        pic2Image = BTag.ConvertImagePath(dAccount, sAccount, pic2Image);
                    }
                    var validCol = new Dictionary<SqlColumn, object>();
                    validCol.Add(SEMSeniorCardSubChainEditor.Title, idea[SEMSeniorCardSubChainEditor.Title]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Showurl, idea[SEMSeniorCardSubChainEditor.Showurl]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Targeturl, idea[SEMSeniorCardSubChainEditor.Targeturl]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subtitleh1_1, idea[SEMSeniorCardSubChainEditor.Subtitleh1_1]);
                    validCol.Add(SEMSeniorCardSubChainEditor.H1Tag1, idea[SEMSeniorCardSubChainEditor.H1Tag1]);
                    validCol.Add(SEMSeniorCardSubChainEditor.H1Tag2, idea[SEMSeniorCardSubChainEditor.H1Tag2]);//h1,tag2
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpathtext1_1, idea[SEMSeniorCardSubChainEditor.Subpathtext1_1]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpathtext1_2, idea[SEMSeniorCardSubChainEditor.Subpathtext1_2]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpriceh1_1, idea[SEMSeniorCardSubChainEditor.Subpriceh1_1]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpathurl_1, idea[SEMSeniorCardSubChainEditor.Subpathurl_1]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subtitleh1_2, idea[SEMSeniorCardSubChainEditor.Subtitleh1_2]);//h2,desc
                    validCol.Add(SEMSeniorCardSubChainEditor.H2Tag1, idea[SEMSeniorCardSubChainEditor.H2Tag1]);
                    validCol.Add(SEMSeniorCardSubChainEditor.H2Tag2, idea[SEMSeniorCardSubChainEditor.H2Tag2]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpathtext2_1, idea[SEMSeniorCardSubChainEditor.Subpathtext2_1]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpathtext2_2, idea[SEMSeniorCardSubChainEditor.Subpathtext2_2]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpriceh1_2, idea[SEMSeniorCardSubChainEditor.Subpriceh1_2]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Subpathurl_2, idea[SEMSeniorCardSubChainEditor.Subpathurl_2]);
                    validCol.Add(SEMSeniorCardSubChainEditor.Pic1img, pic1Image);
                    validCol.Add(SEMSeniorCardSubChainEditor.Pic2img, pic2Image);
                    var localStatus = SEMSeniorCardSubChainValid.ValidColumns(validCol, dAccount);
                    var newId = AddMaterialID.GetAddID(dAccount, ELocalMateriayType.Idea);
                    // The cast unboxes EditorTag as int, so the column must come back as an int
                    // value. For example, tag 1 puts the idea in noCoverIDs for deletion, while
                    // tag 0 or 2 puts it in coverTagIDs and queues a Delete tag that carries the
                    // source local status and RepeatTag.
                    if ((int)idea[SEMSeniorCardSubChainEditor.EditorTag] == 1)
                    {
                        noCoverIDs.Add((long)idea[SEMSeniorCardSubChainEditor.IdeaId]);
                    }
                    else
                    {
                        coverTagIDs.Add((long)idea[SEMSeniorCardSubChainEditor.IdeaId]);
                        // sGroupID is used only here, to place the Delete tag on the idea's source
                        // group.
                        deleteTagParameters.Add((Parameters)BTag.GetParameter((long)idea[SEMSeniorCardSubChainEditor.IdeaId], sGroupID, sPlanID, ETagType.Delete, ELocalMateriayType.SEMSeniorCardSubChain, (string)idea[SEMSeniorCardSubChainEditor.LocalStatus], (string)idea[SEMSeniorCardSubChainEditor.RepeatTag]));
                    }
                    // The editor row copies the read idea under newId with the destination local
                    // status. The IdeaList row uses the title, an empty final URL and 10148. The
                    // Add tag keeps the source RepeatTag.
                    valid_editIdeaParameters.Add((Parameters)CardSubChainQueries.BuildPageParameters(idea, newId, localStatus, validCol));
                    valid_ideaParameters.Add((Parameters)BSEMIdeaList.GetParameter(newId, dGroupID, dPlanID, title, finalUrl, 10148));
                    valid_tagParameters.Add((Parameters)BTag.GetParameter(newId, dGroupID, dPlanID, ETagType.Add, ELocalMateriayType.SEMSeniorCardSubChain, localStatus, (string)idea[SEMSeniorCardSubChainEditor.RepeatTag]));
                }
                // The destination inserts come first. If any of them throws, the catch skips every
                // source-side change, so the source keeps its rows, but inserts that already
                // succeeded are not undone.
                SEMSeniorCardSubChainEditor.Insert(valid_editIdeaParameters.ToArray()).ExecuteNonQuery(ddbIndex);
                IdeaList.Insert(valid_ideaParameters.ToArray()).ExecuteNonQuery(ddbIndex);
                Tag.Insert(valid_tagParameters.ToArray()).ExecuteNonQuery(ddbIndex);
                // Covered ideas stay in the source; both the editor tag update and the Delete tags
                // go to sdbIndex.
                if (coverTagIDs.Count > 0)
                {
                    CardSubChainQueries.MarkEditorTagByIdeaIds(sdbIndex, coverTagIDs);
                    Tag.Insert(deleteTagParameters.ToArray()).ExecuteNonQuery(sdbIndex);
                }
                // Removes uncovered ideas from the source in three steps: their editor rows, their
                // sub-chain tags, and then their IdeaList rows.
                if (noCoverIDs.Count > 0)
                {
                    CardSubChainQueries.DeleteByIdeaIds(sdbIndex, noCoverIDs);
                    BTag.DeleteTag(sdbIndex, noCoverIDs, ELocalMateriayType.SEMSeniorCardSubChain, true, null);
                    BIdeaList.Delete(sdbIndex, noCoverIDs);
                }
            }
            catch (Exception ex)
            {
                // The error is only logged, and the caller sees a normal return.
                AppLogger.Logger.Error(nameof(BSEMSeniorCardSubChain), ex);
            }           
        }
        private static bool IsUnedited(DBIndex dbIndex, DataReaderItem dataReaderItem)
        {
            // Only an EditorTag of exactly 0 counts as unedited; any other value, including 1 or
            // 2, returns false.
            if ((int)dataReaderItem[SEMSeniorCardSubChainEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 共用方法

        /// <summary>
        /// 处理编辑验证字段并序列化，返回序列化后的字符串，无验证字段时返回""。
        /// </summary>
        /// <param name="validResult">验证结果，通过则为null</param>
        private static string UpdateValidationStatus(ValidResult validResult, List<LocalStatusModel> localStatusModels, string validResultColumn)
        {
            // For validResultColumn, a failed check replaces any earlier entry for that column
            // with its ErrorCode, and a passed check removes the entry, so the list holds at most
            // one entry for that column. A non-null caller list is changed in place; only a null
            // list is replaced by a new local one. Example: with entries for Title and Showurl, a
            // passing result for Title leaves only Showurl, which is serialized to JSON. A passing
            // result on a null or emptied list returns "".
            if (validResult != null)
            {
                if (localStatusModels == null)
                {
                    localStatusModels = new List<LocalStatusModel>();
                }
                else
                {
                    localStatusModels.RemoveAll((temp) => temp.ColumnName == validResultColumn);
                }
                localStatusModels.Add(new LocalStatusModel()
                {
                    ColumnName = validResultColumn,
                    ErrorCode = validResult.ErrorCode
                });
            }
            else if (localStatusModels != null)
            {
                localStatusModels.RemoveAll((temp) => temp.ColumnName == validResultColumn);
            }
            if (localStatusModels == null || localStatusModels.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(localStatusModels);
        }
        private static Command BuildIdeaStatusQuery(Column column, List<long> ids)
        {
            // Builds, without executing, a query for the requested column plus group, idea and
            // plan ids, local status and editor tag of each idea that has an editor row.
            var command = IdeaList.Select(column, IdeaList.GroupId, IdeaList.IdeaId, IdeaList.PlanId, SEMSeniorCardSubChainEditor.LocalStatus, SEMSeniorCardSubChainEditor.EditorTag);
            command.InnerJoin(SEMSeniorCardSubChainEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorCardSubChainEditor.IdeaId));
            // A null or empty id list sets no filter, so the command covers every joined row
            // rather than none.
            if (ids != null && ids.Count > 0) command.WhereBuilder = IdeaList.IdeaId == ids.ToArray();
            return command;
        }

        private static Parameters BuildEditorParameters(Column column, object value, int editorTag, string localStatus = null, string ImageLibRelations = null)
        {
            // BTag.GetParameter fills the array with the edited column and its value.
            ParameterArray array = new ParameterArray();
            BTag.GetParameter(column, value, ref array);
            // An unedited row (editorTag 0) is switched to EditorTag 2 by this update; any other
            // editorTag leaves the tag column out of the parameters.
            if (editorTag == 0) array.Add(SEMSeniorCardSubChainEditor.EditorTag, 2);
            // ImageLibRelations is added only when it is given, while LocalStatus is always added,
            // even when it is null.
            if (null != ImageLibRelations) array.Add(SEMSeniorCardSubChainEditor.ImageLibRelations, ImageLibRelations);
            array.Add(SEMSeniorCardSubChainEditor.LocalStatus, localStatus);
            return array;
        }

        private static Command GetIdeaReplaceTagByIDs(List<long> ids)
        {
            // Collects the editor id, tag, status, repeat tag and target URL, plus the IdeaList
            // title, group and plan, for each idea joined from the editor table.
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.Add(SEMSeniorCardSubChainEditor.IdeaId);
            columns.Add(SEMSeniorCardSubChainEditor.EditorTag);
            columns.Add(SEMSeniorCardSubChainEditor.LocalStatus);
            columns.Add(SEMSeniorCardSubChainEditor.RepeatTag);
            columns.Add(SEMSeniorCardSubChainEditor.Targeturl);
            columns.Add(IdeaList.Title);
            columns.Add(IdeaList.GroupId);
            columns.Add(IdeaList.PlanId);
            var command = SEMSeniorCardSubChainEditor.Select(columns.ToArray());
            command.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, SEMSeniorCardSubChainEditor.IdeaId));
            // As in the status query, null or empty ids leave the command unfiltered.
            if (ids != null && ids.Count > 0) command.WhereBuilder = SEMSeniorCardSubChainEditor.IdeaId == ids.ToArray();
            return command;
        }
        #endregion
        #region 字段
        /// <summary>
        /// A static pass-through over ColumnArray: assigning it replaces ColumnArray itself for
        /// every later reader of that array.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return ColumnArray; }
            set { ColumnArray = value; }
        }
        #endregion
    }
}
