/*
 * Copies and moves senior title-atlas ideas between accounts' plans and ad groups, deletes a
 * plan's atlas ideas, and duplicates a plan's ideas into a target group during import. Paste hands
 * off to CopyPlansInto or CutPlansInto. Copying reads the source editor rows in parallel chunks,
 * and BuildCopyCommands turns each row into insert commands for every target plan and group; these
 * run in batches against the target account's database. Cutting runs the full copy first, then
 * deletes or re-marks the source rows according to their editor tag. Cancellation is checked
 * through the optional Progress, and failures are logged rather than thrown.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using SemTitleAtlas;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorTitleAtlas
    {
        #region 方法
        #region 粘贴
        /// <summary>
        /// Entry point for pasting. sourceDic maps each source account to the idea ids to take from
        /// it, and targetPlans maps each target plan id to the ad group ids that should each
        /// receive a copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
            CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Only Copy and Cut are handled; any other edit type falls through and nothing is
            // written.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlansInto(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    CutPlansInto(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyPlansInto(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
            Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                // Every copy goes to the one target account, so its database index is resolved
                // once and shared by all parallel chunks.
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (var item in sourceDic.Keys)
                {
                    // A cancel seen here ends the whole method before the next source account is
                    // read; chunks already running for the current account are not stopped by this
                    // check.
                    if (aProgress?.IsCancel == true)
                    {
                        return;
                    }
                    DBIndex SourceIndex = DBKeyHelper.GetDBIndex(item);

                    // Source ids are split into chunks sized by AppConfig.TaskCount and processed
                    // concurrently. Each chunk opens its own reader and keeps its own command
                    // list, so the command lists are never shared between threads.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), lst =>
                    {
                        List<long> ideaIds = lst;
                        // Reads only the BaseColumns2 set from the source account's editor table,
                        // for the ids in this chunk.
                        Command cmd = SEMSeniorTitleAtlasEditor.Select(BaseColumns2.ToArray());
                        cmd.WhereBuilder = SEMSeniorTitleAtlasEditor.IdeaId == ideaIds.ToArray();
                        DataReader dic = cmd.ExecuteDataReader(SourceIndex);
                        List<Command> cmds = new List<Command>();
                        foreach (var dr in dic.Read())
                        {
                            BuildCopyCommands(aTargetAcc, item, dr, targetPlans, cmds, aProgress);
                            // Flushes early once the list passes AppConfig.LargeTaskCount. The
                            // count passed is a third of the batch because every copy adds exactly
                            // three commands in BuildCopyCommands.
                            if (cmds.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(targetIndex, cmds, aProgress, FooterText,
                                    cmds.Count / 3);
                                cmds.Clear();
                            }
                        }

                        // Runs whatever is left after the last row, including commands still
                        // pending when BuildCopyCommands stopped on a cancel.
                        BCommandHelper.ExCommand(targetIndex, cmds, aProgress, FooterText);
                    });
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including the AggregateException that Parallel.ForEach raises when a
                // chunk fails, are logged and swallowed, so callers get no signal that the copy
                // was incomplete.
                AppLogger.Logger.Error("BSEMTitleImageProgramming.Paste", ex);
            }
        }

        /// <summary>
        /// Builds the insert commands for one source editor row and appends them to the caller's
        /// list, one new idea per target group. Example: targetPlans {P1: [G1, G2], P2: []} gives
        /// two new ideas and six commands; P2 is skipped because its group list is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BuildCopyCommands(long aTargetAcc, long aSourceAcc, DataReaderItem dr,
            Dictionary<long, List<long>> targetPlans, List<Command> cmds, Progress aProgress)
        {
            string title = (string)dr[SEMSeniorTitleAtlasEditor.Title];
            string desctext = (string)dr[SEMSeniorTitleAtlasEditor.Desctext];
            string pic1img = (string)dr[SEMSeniorTitleAtlasEditor.Pic1img];
            string pic2img = (string)dr[SEMSeniorTitleAtlasEditor.Pic2img];
            string pic3img = (string)dr[SEMSeniorTitleAtlasEditor.Pic3img];
            // Image paths are rewritten only when the copy crosses accounts; within one account
            // the stored paths are reused unchanged.
            if (aTargetAcc != aSourceAcc)
            {
                pic1img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, pic1img);
                pic2img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, pic2img);
                pic3img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, pic3img);
            }
            // The column map holds the source text fields as read plus the possibly converted
            // image paths. It is validated against the target account, and the resulting valid
            // string is passed to both the title insert and the tag insert.
            Dictionary<SqlColumn, object> upps = new Dictionary<SqlColumn, object>();
            upps.Add(SEMSeniorTitleAtlasEditor.Title, dr[SEMSeniorTitleAtlasEditor.Title]);
            upps.Add(SEMSeniorTitleAtlasEditor.Desctext, dr[SEMSeniorTitleAtlasEditor.Desctext]);
            upps.Add(SEMSeniorTitleAtlasEditor.Showurl, dr[SEMSeniorTitleAtlasEditor.Showurl]);
            upps.Add(SEMSeniorTitleAtlasEditor.Targeturl, dr[SEMSeniorTitleAtlasEditor.Targeturl]);
            upps.Add(SEMSeniorTitleAtlasEditor.Subtitleh1_1, dr[SEMSeniorTitleAtlasEditor.Subtitleh1_1]);
            upps.Add(SEMSeniorTitleAtlasEditor.Subtitleh1_2, dr[SEMSeniorTitleAtlasEditor.Subtitleh1_2]);
            upps.Add(SEMSeniorTitleAtlasEditor.Subtitleh1_3, dr[SEMSeniorTitleAtlasEditor.Subtitleh1_3]);
            upps.Add(SEMSeniorTitleAtlasEditor.Pic1img, pic1img);
            upps.Add(SEMSeniorTitleAtlasEditor.Pic2img, pic2img);
            upps.Add(SEMSeniorTitleAtlasEditor.Pic3img, pic3img);
            string valid = SEMSeniorTitleAtlasValid.ValidColumns(upps, aTargetAcc);
            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // The validated values are computed once per row and reused for every plan and
                // group below.
                foreach (long planId in targetPlans.Keys)
                {
                    if (aProgress?.IsCancel == true)
                    {
                        return;
                    }
                    if (targetPlans[planId] != null && targetPlans[planId].Count != 0)
                    {
                        foreach (long groupId in targetPlans[planId])
                        {
                            if (aProgress?.IsCancel == true)
                            {
                                return;
                            }
                            // Each copy gets a fresh idea id from the target account. That same id
                            // links the title record, the idea list row and the tag row added
                            // next.
                            long aid = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                            cmds.Add(SemTitleAtlasQueries.BuildInsertTitle(dr, aid, valid, upps));
                            cmds.Add(BSEMIdeaList.InsertCommand(aid, planId, groupId, title, desctext, 10147));
                            cmds.Add(BTag.InsertTagCommand(aid, groupId, planId, ETagType.Add,
                                ELocalMateriayType.SEMSeniorTitleAtlas, valid,
                                (string)dr[SEMSeniorTitleAtlasEditor.RepeatTag]));
                            // Same flush rule as the caller uses; because cmds is the caller's
                            // list, a flush here and the caller's own check work on one shared
                            // batch.
                            if (cmds.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(targetIndex, cmds, aProgress, FooterText,
                                    cmds.Count / 3);
                                cmds.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged per row and not rethrown, so one bad row does not stop the
                // rest of its chunk; commands already added stay in the list.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(141758), ex);
            }
        }

        /// <summary>
        /// Cut is copy, then clean-up: the full copy into the target runs first, and only then are
        /// the source ideas removed or re-marked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CutPlansInto(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
            Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // CopyPlansInto logs its own errors instead of throwing, so the source clean-up
                // below still runs after a failed or partial copy. After a cancel, the check in
                // the loop below returns before any source row is touched.
                CopyPlansInto(aTargetAcc, targetPlans, sourceDic, aProgress);
                List<SqlColumn> selectColumns = new List<SqlColumn>();
                selectColumns.AddRange(BaseColumns2);
                selectColumns.AddRange(AtlasColumns);
                Command _SelectCommand = SemTitleAtlasQueries.SelectIdeaTitles(selectColumns);

                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress?.IsCancel == true)
                    {
                        return;
                    }
                    DBIndex SourceIndex = DBKeyHelper.GetDBIndex(item);
                    // These lists are rebuilt for each source account, so updates and deletes
                    // never mix accounts; the parallel chunks fill them under a lock.
                    var _DeleteAddId = new List<long>();
                    var _UpdateId = new List<long>();
                    var _UpdateTags = new List<Parameters>();
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount),
                        ids =>
                        {
                            // Only IdeaId and EditorTag are read, since the tag alone decides what
                            // happens to each source row.
                            Command cmd = SEMSeniorTitleAtlasEditor.Select(
                            new List<SqlColumn>()
                            {
                                SEMSeniorTitleAtlasEditor.IdeaId,
                                SEMSeniorTitleAtlasEditor.EditorTag
                            }.ToArray());
                            cmd.WhereBuilder = SEMSeniorTitleAtlasEditor.IdeaId == ids.ToArray();
                            DataReader dic = cmd.ExecuteDataReader(SourceIndex);
                            foreach (var dr in dic.Read())
                            {
                                // Editor tag rules: 0 leaves the row untouched, 1 sends the idea
                                // to full deletion, and any other value puts it on the update
                                // path. Example: ids tagged 0, 1 and 2 leave the first alone,
                                // delete the second and set the third's tag to 3.
                                if ((int)dr[SEMSeniorTitleAtlasEditor.EditorTag] != 0)
                                {
                                    // One lock on _UpdateId guards all three lists, so each id and
                                    // its tag parameters are added together.
                                    lock (_UpdateId)
                                    {
                                        if ((int)dr[SEMSeniorTitleAtlasEditor.EditorTag] == 1)
                                        {
                                            _DeleteAddId.Add((long)dr[SEMSeniorTitleAtlasEditor.IdeaId]);
                                        }
                                        else
                                        {
                                            _UpdateId.Add((long)dr[SEMSeniorTitleAtlasEditor.IdeaId]);
                                            _UpdateTags.Add(new Parameters(SemTitleAtlasQueries.BuildTagFilter(dr, ETagType.Delete)));
                                        }
                                    }
                                }
                            }
                        });
                    // Runs after all chunks have finished, so the lists are complete. Rows on the
                    // update path get EditorTag 3 and a Delete-type tag row built from their own
                    // values.
                    if (_UpdateId.Count > 0)
                    {
                        ////更新修改确定状态
                        Command updateCmd = SEMSeniorTitleAtlasEditor.Update(
                            SEMSeniorTitleAtlasEditor.EditorTag == 3);
                        updateCmd.WhereBuilder = SEMSeniorTitleAtlasEditor.IdeaId == _UpdateId.ToArray();
                        updateCmd.ExecuteNonQuery(SourceIndex);
                        ////更新质量度
                        Tag.Insert(_UpdateTags.ToArray()).ExecuteNonQuery(SourceIndex);
                    }

                    // Rows tagged 1 are removed from the editor table, the tag table and the idea
                    // list, all in the source account's database.
                    if (_DeleteAddId.Count > 0)
                    {
                        /*删除 编辑器*/
                        SemTitleAtlasQueries.DeleteByIdeaIds(SourceIndex, _DeleteAddId);
                        /*删除 标签表*/
                        BTag.DeleteTag(SourceIndex, _DeleteAddId, ELocalMateriayType.SEMSeniorTitleAtlas, true, null);
                        ////删除创意表
                        BSEMIdeaList.Delete(SourceIndex, _DeleteAddId);
                    }
                }
            }
            catch (Exception ex)
            {
                // Because the account loop sits inside this try, an exception skips the remaining
                // source accounts; accounts processed earlier stay cleaned up.
                AppLogger.Logger.Error("BSEMTitleImageProgramming.Paste", ex);
            }
        }
        #endregion

        #region  删除
        /// <summary>
        /// Removes a plan's title-atlas ideas from one account. Editor rows tagged 1 are deleted
        /// along with their idea list rows, rows with another non-zero tag are rewritten through
        /// BuildUpdateTitleCommand, and the tag rows for every idea of the plan are deleted at the
        /// end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteAtlasesOfPlan(long aSourceAcc, long PlanId, Progress aProgress)
        {
            int count = 0;
            if (aProgress?.IsCancel == true)
            {
                return;
            }

            DBIndex sourceIndex = DBKeyHelper.GetDBIndex(aSourceAcc);
            // IdeaId
            Command cmdIdeaId = IdeaList.Select(IdeaList.IdeaId);
            cmdIdeaId.WhereBuilder = IdeaList.PlanId == PlanId;
            DataReader dic = cmdIdeaId.ExecuteDataReader(sourceIndex);
            List<long> ideaIds = new List<long>();
            // Collects every idea id in the plan from the idea list, filtered only by plan; the
            // editor query below returns only those ids that have an editor row.
            foreach (var item in dic.Read())
            {
                ideaIds.Add((long)item[IdeaList.IdeaId]);
            }

            // A plan with no ideas returns before any deletion, including the tag deletion.
            if (ideaIds == null || ideaIds.Count == 0)
            {
                return;
            }

            //  IdeaId和EditorTag
            List<long> editorDelIds = new List<long>();
            List<long> tagDelIds = new List<long>();
            Command cmdEditor = SEMSeniorTitleAtlasEditor.Select(
                SEMSeniorTitleAtlasEditor.IdeaId, SEMSeniorTitleAtlasEditor.EditorTag);
            cmdEditor.WhereBuilder = SEMSeniorTitleAtlasEditor.IdeaId == ideaIds.ToArray();
            DataReader dicEditor = cmdEditor.ExecuteDataReader(sourceIndex);
            foreach (var item in dicEditor.Read())
            {
                // A cancel here, or later while the updates are being built, returns before the
                // final tag deletion, so some steps may have run while others have not.
                if (aProgress?.IsCancel == true)
                {
                    return;
                }
                // Rows tagged 0 are left alone here, though the last step still removes their tags
                // because it uses all of the plan's idea ids.
                if ((int)item[SEMSeniorTitleAtlasEditor.EditorTag] != 0)
                {
                    if ((int)item[SEMSeniorTitleAtlasEditor.EditorTag] == 1)
                    {
                        editorDelIds.Add((long)item[SEMSeniorTitleAtlasEditor.IdeaId]);
                    }
                    else
                    {
                        tagDelIds.Add((long)item[SEMSeniorTitleAtlasEditor.IdeaId]);
                    }
                }
            }

            /*删除 编辑器*/
            if (editorDelIds.Count > 0)
            {
                int editorResult = SemTitleAtlasQueries.DeleteByIdeaIds(sourceIndex, editorDelIds);
                // A zero or negative result is only logged; the idea list rows are still deleted.
                if (editorResult <= 0)
                {
                    AppLogger.Logger.Error("此计划下编辑状态已修改的 标题图片营销创意-编辑器 数据为 0");
                }
                /*IdeaList 表*/
                BSEMIdeaList.Delete(sourceIndex, editorDelIds);
                count += editorResult;
            }

            if (tagDelIds.Count > 0)
            {
                /*---- tagDelIds 更新 ----*/
                Command cmd = IdeaList.Select(IdeaColumns.ToArray());
                // The left join brings the atlas table's columns in alongside the idea list
                // columns, and filtering on the atlas table's IdeaId keeps only the ideas that
                // have a row there.
                cmd.LeftJoin(SEMSeniorTitleAtlas,
                    new ColumnPair(IdeaList.IdeaId, SEMSeniorTitleAtlas.IdeaId));
                cmd.WhereBuilder = SEMSeniorTitleAtlas.IdeaId == tagDelIds.ToArray();
                DataReader reader = cmd.ExecuteDataReader(sourceIndex);
                List<Command> cmds = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress?.IsCancel == true)
                    {
                        return;
                    }
                    Command cmd1 = SemTitleAtlasQueries.BuildUpdateTitleCommand(item,
                        (long)item[SEMSeniorTitleAtlas.IdeaId]);
                    // A null command means that row has nothing to update, so it is skipped.
                    if (cmd1 != null)
                    {
                        cmds.Add(cmd1);
                        Interlocked.Increment(ref count);
                    }
                }

                if (cmds.Count > 0)
                {
                    // All update commands run together in one call rather than in batches.
                    Operation.ExecuteNonQuery(sourceIndex, cmds.ToArray());
                }
            }

            /*----  标签 ----*/
            BTag.DeleteTag(sourceIndex, ideaIds, ELocalMateriayType.SEMSeniorTitleAtlas, true, null);
        }
        #endregion
        #region 导入
        /// <summary>
        /// Import helper that copies every idea of a source plan that has an editor row into one
        /// target plan and group. It can also add or remove the parameter built from
        /// DefaultValueConfig.DefaultXLPara on the target URL; errors are logged, not thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyIdeasWithParam(long aSourceAcc, long aSourcePlanId, long aTargetAcc,
            long aTargetPlanId, long aTargetGroupId, ParameterOperat aParameter = ParameterOperat.None)
        {
            try
            {
                DBIndex sourceIndex = DBKeyHelper.GetDBIndex(aSourceAcc);
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                List<SqlColumn> allCommandColumns = new List<SqlColumn>();
                allCommandColumns.AddRange(BaseColumns2);
                allCommandColumns.AddRange(AtlasColumns);

                Command cmd = IdeaList.Select(allCommandColumns.ToArray());
                // The inner join keeps only idea list rows that have a matching editor row; the
                // plan's other ideas are not copied.
                cmd.InnerJoin(SEMSeniorTitleAtlasEditor,
                    new ColumnPair(IdeaList.IdeaId, SEMSeniorTitleAtlasEditor.IdeaId));
                cmd.WhereBuilder = IdeaList.PlanId == aSourcePlanId;
                DataReader dic = cmd.ExecuteDataReader(sourceIndex);
                List<Command> cmds = new List<Command>();
                foreach (var item in dic.Read())
                {

                    string sourceTitle = (string)item[SEMSeniorTitleAtlasEditor.Title];
                    string sourceDesctext = (string)item[SEMSeniorTitleAtlasEditor.Desctext];
                    string pic1img = (string)item[SEMSeniorTitleAtlasEditor.Pic1img];
                    string pic2img = (string)item[SEMSeniorTitleAtlasEditor.Pic2img];
                    string pic3img = (string)item[SEMSeniorTitleAtlasEditor.Pic3img];
                    // Same cross-account image path rewrite as in BuildCopyCommands.
                    if (aSourceAcc != aTargetAcc)
                    {
                        pic1img = BTag.ConvertImagePath(
                            aTargetAcc, aSourceAcc, pic1img);
                        pic2img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, pic2img);
                        pic3img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, pic3img);
                    }

                    string targeturl = (string)item[SEMSeniorTitleAtlasEditor.Targeturl];

                    // 批量导入需加参数
                    if (aParameter == ParameterOperat.Yes)
                    {
                        // Yes formats the default parameter with the target account id and adds it
                        // to the URL, No strips it, and None keeps the source URL unchanged.
                        string SourceXLPara = string.Format(DefaultValueConfig.DefaultXLPara, aTargetAcc);
                        targeturl = BTag.GetAddXlParamNewUrl(targeturl, SourceXLPara);
                    }
                    else if (aParameter == ParameterOperat.No)
                    {
                        targeturl = BTag.GetDelXlParamNewUrl(targeturl);
                    }

                    // Unlike the paste path, this map stores the adjusted target URL, so
                    // validation and the insert both see the changed value.
                    Dictionary<SqlColumn, object> upd = new Dictionary<SqlColumn, object>();
                    upd.Add(SEMSeniorTitleAtlasEditor.Title, item[SEMSeniorTitleAtlasEditor.Title]);
                    upd.Add(SEMSeniorTitleAtlasEditor.Desctext, item[SEMSeniorTitleAtlasEditor.Desctext]);
                    upd.Add(SEMSeniorTitleAtlasEditor.Showurl, item[SEMSeniorTitleAtlasEditor.Showurl]);
                    upd.Add(SEMSeniorTitleAtlasEditor.Targeturl, targeturl);
                    upd.Add(SEMSeniorTitleAtlasEditor.Subtitleh1_1, item[SEMSeniorTitleAtlasEditor.Subtitleh1_1]);
                    upd.Add(SEMSeniorTitleAtlasEditor.Subtitleh1_2, item[SEMSeniorTitleAtlasEditor.Subtitleh1_2]);
                    upd.Add(SEMSeniorTitleAtlasEditor.Subtitleh1_3, item[SEMSeniorTitleAtlasEditor.Subtitleh1_3]);
                    upd.Add(SEMSeniorTitleAtlasEditor.Pic1img, pic1img);
                    upd.Add(SEMSeniorTitleAtlasEditor.Pic2img, pic2img);
                    upd.Add(SEMSeniorTitleAtlasEditor.Pic3img, pic3img);
                    string valid = SEMSeniorTitleAtlasValid.ValidColumns(upd, aTargetAcc);
                    // A new idea id is taken from the target account for each source row.
                    // IdeaPasteByParent appends that idea's commands to cmds, using the title and
                    // tag builders it is given.
                    var addId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                    BCommandHelper.IdeaPasteByParent(
                        cmds, addId, aTargetGroupId, aTargetPlanId, item, upd, valid,
                        SemTitleAtlasQueries.BuildInsertTitle, SemTitleAtlasQueries.BuildInsertTagRecord,
                        sourceTitle, sourceDesctext, 10147);
                    // Batches are flushed past AppConfig.LargeTaskCount without progress
                    // reporting. Flushed batches are not undone, so a later exception leaves the
                    // earlier ideas in the target.
                    if (cmds.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(targetIndex, cmds);
                        cmds.Clear();
                    }
                }

                /*执行剩余句*/
                BCommandHelper.ExCommandNoProgress(targetIndex, cmds);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMDomesticSpread.Import", ex);
            }
        }
        #endregion
        #endregion
    }
}
