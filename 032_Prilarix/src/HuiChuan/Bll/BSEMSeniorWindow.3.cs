/*
 * Restores, copies and cuts SEM senior-window creatives between per-account databases, each
 * database chosen by DBKeyHelper.GetDBIndex. Restore looks up each creative's plan, runs
 * MultiRestore on it, then resets that plan's editor state. Paste hands off to copy or cut. Copy
 * reads each source creative joined with its editor row through GetSEMSeniorById, and InsertSingle
 * adds three insert commands per target group to a list owned by the caller's chunk; that list is
 * flushed in batches inside InsertSingle and once more by CopyPlans. Cut marks existing target
 * editor rows as cut, or passes the rest to the cut handler, then deletes the source rows.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Diagnostics;
using SemSeniorWindowSync;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 业务操作
    /// </summary>
    public partial class BSEMSeniorWindow
    {
        #region 还原

        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="acc">账户Id</param>
        /// <param name="list">创意Id</param>
        /// <param name="aProgress">进度条</param>
        /// <returns>返回成功数量</returns>
        public static int ResotreSEMSeniorWindow(long acc, List<long> list, Progress aProgress = null)
        {
            // Counts restored creatives; both the normal path and the catch return it, so a
            // failure partway still reports what was restored before it.
            int _SuccessCount = 0;
            try
            {
                // A cancel requested before any work returns 0 without touching the database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }

                // Resolved once for the account and reused by every BEditorState.Restore call in
                // the loop.
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // The ids are split by AppConfig.TaskCount and the chunks run in parallel;
                // creatives within one chunk are handled one after another.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aItem =>
                {
                    foreach (var item in aItem)
                    {
                        // Returning here ends only this chunk's lambda; other chunks see the same
                        // flag when they check before their next item.
                        if (aProgress != null && aProgress.IsCancel) return;
                        // Looks up the plan that owns the creative and casts the result straight
                        // to long; a value of zero or less skips the creative, so nothing is
                        // restored for it.
                        var _PlanID = (long)DocSEMSeniorWindowDAL.Execute(new DocSEMSeniorWindowInput { Method = "GetPlanIDByIdeaID", Acc = acc, ID = item, DataManageType = ModelEditorDataManageTypeValue.DataManage }, new List<string> { DocSEMSeniorWindowDAL.ActionApiUrl.FeedSearch });
                        if (_PlanID > 0)
                        {
                            // Adds the count returned by Excute for each creative; list.Count
                            // passes the size of the whole request, not the size of the chunk.
                            _SuccessCount += new MultiRestore<SEMSeniorWindowViewModel>
                                    (
                                acc,
                                    _PlanID,
                                    item,
                                    list.Count,
                                DocSEMSeniorWindowDAL.ActionApiUrl.FeedSearch

                                ).Excute();
                            // Editor state is reset after each creative's restore, so a plan
                            // holding several of the listed creatives is reset once per creative.
                            BEditorState.Restore(_Index, acc, _PlanID, BEditorStateType.UDEditor, SEMSeniorWindowEditor.ModelEditorType);
                        }
                    }
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Parallel.ForEach wraps exceptions from any chunk in an AggregateException; it is
                // logged here and not rethrown.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142790), ex);
                return _SuccessCount;
            }
        }
        #endregion

        #region 复制

        /// <summary>
        /// 粘贴统一 根据复制类型 调用不同的粘贴方法
        /// </summary>
        /// <param name="aTargetAcc">目标账户</param>
        /// <param name="targetPlans">目标推广计划</param>
        /// <param name="editType">粘贴类型</param>
        /// <param name="sourceDic">需要粘贴的源id</param>
        /// <param name="aProgress">进度条</param>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Common.CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // A paste type other than Copy or Cut matches neither case and does nothing.
            switch (editType)
            {
                case Common.CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;

                case Common.CopyCutPasteType.Cut:
                    CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }

        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="aTargetAcc">目标账户</param>
        /// <param name="targetPlans">推广目标计划</param>
        /// <param name="sourceDic">粘贴的ID</param>
        /// <param name="aProgress">进度条</param>  
        private static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                // The target database stays fixed for the whole copy; only the source database
                // changes with each source account key.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // Each key of sourceDic is a source account id mapped to the creative ids to copy
                // from it; accounts are handled in turn, and their creatives in parallel.
                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), aItem =>
                    {
                        // Each chunk owns its own command list, so parallel chunks never share
                        // one; InsertSingle appends to it and may flush and clear it partway
                        // through.
                        List<Command> _Commands = new List<Command>();
                        foreach (var aIdeaId in aItem)
                        {
                            if (aProgress != null && aProgress.IsCancel) return;
                            DataReaderItem _SeM = GetSEMSeniorById(_SourceIndex, item, aIdeaId);
                            // A creative not found in the source database comes back null and is
                            // skipped.
                            if (_SeM != null) InsertSingle(aTargetAcc, item, _SeM, targetPlans, _Commands, aProgress);
                        }
                        if (_Commands.Count > 0)
                        {
                            // Flushes what InsertSingle left below its batch threshold. Each
                            // target group adds three commands, so Count / 3 is the number of
                            // group inserts: 4 creatives with 2 groups each leave 24 commands,
                            // reported as 8.
                            BCommandHelper.ExCommand(_TargetIndex, _Commands, aProgress, FooterText, _Commands.Count / 3);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }

        }




        #region 插入单个

        /// <summary>
        /// 插入单个创意和标签
        /// </summary>
        /// <param name="aTargetAcc">目标账户Id</param>
        /// <param name="aSourceAcc">源账户Id</param>
        /// <param name="aSource">数据</param>
        /// <param name="aTargetPlans">要进行复制到目标plan</param>
        /// <param name="aCommands">待执行的命令</param>
        /// <param name="aProgress"></param>
        private static void InsertSingle(long aTargetAcc, long aSourceAcc, DataReaderItem aSource, Dictionary<long, List<long>> aTargetPlans, List<Command> aCommands, Progress aProgress)
        {
            #region MyRegion

            // The title is also passed separately to the idea-list insert, together with an empty
            // description.
            string _Title = (string)aSource[SEMSeniorWindowEditor.Title];
            string _Description = "";
            string _Pic1img = (string)aSource[SEMSeniorWindowEditor.Pic1img];
            string _Pic2img = (string)aSource[SEMSeniorWindowEditor.Pic2img];
            string _Pic3img = (string)aSource[SEMSeniorWindowEditor.Pic3img];
            string _Pic4img = (string)aSource[SEMSeniorWindowEditor.Pic4img];

            // Image paths belong to the source account and are converted only when copying to a
            // different account; a copy within one account keeps them unchanged.
            if (aTargetAcc != aSourceAcc)
            {
                _Pic1img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Pic1img);
                _Pic2img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Pic2img);
                _Pic3img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Pic3img);
                _Pic4img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Pic4img);
            }
            #endregion

            #region 初始化新增项目
            // Column values for the new creative: text and link columns come from the source
            // unchanged, while images use the paths converted above.
            Dictionary<SqlColumn, object> _AddNewItem = new Dictionary<SqlColumn, object>();
            _AddNewItem.Add(SEMSeniorWindowEditor.Title, aSource[SEMSeniorWindowEditor.Title]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Showurl, aSource[SEMSeniorWindowEditor.Showurl]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Targeturl, aSource[SEMSeniorWindowEditor.Targeturl]);

            _AddNewItem.Add(SEMSeniorWindowEditor.Subtitleh1_1, aSource[SEMSeniorWindowEditor.Subtitleh1_1]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subdesch1_1, aSource[SEMSeniorWindowEditor.Subdesch1_1]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subpathurl_1, aSource[SEMSeniorWindowEditor.Subpathurl_1]);

            _AddNewItem.Add(SEMSeniorWindowEditor.Subtitleh1_2, aSource[SEMSeniorWindowEditor.Subtitleh1_2]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subdesch1_2, aSource[SEMSeniorWindowEditor.Subdesch1_2]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subpathurl_2, aSource[SEMSeniorWindowEditor.Subpathurl_2]);

            _AddNewItem.Add(SEMSeniorWindowEditor.Subtitleh1_3, aSource[SEMSeniorWindowEditor.Subtitleh1_3]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subdesch1_3, aSource[SEMSeniorWindowEditor.Subdesch1_3]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subpathurl_3, aSource[SEMSeniorWindowEditor.Subpathurl_3]);

            _AddNewItem.Add(SEMSeniorWindowEditor.Subtitleh1_4, aSource[SEMSeniorWindowEditor.Subtitleh1_4]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subdesch1_4, aSource[SEMSeniorWindowEditor.Subdesch1_4]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subpathurl_4, aSource[SEMSeniorWindowEditor.Subpathurl_4]);

            _AddNewItem.Add(SEMSeniorWindowEditor.Pic1img, _Pic1img);
            _AddNewItem.Add(SEMSeniorWindowEditor.Pic2img, _Pic2img);
            _AddNewItem.Add(SEMSeniorWindowEditor.Pic3img, _Pic3img);
            _AddNewItem.Add(SEMSeniorWindowEditor.Pic4img, _Pic4img);

            // Validated once per source creative; the returned string goes into both the creative
            // insert and the tag insert for every target group.
            string _MobileSitelink = SEMSeniorWindowValid.ValidColumns(_AddNewItem, aTargetAcc);

            #endregion

            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // aTargetPlans maps a plan id to its group ids. One new creative is made per
                // group, so a plan with a null or empty list adds nothing.
                foreach (long _PlanId in aTargetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (aTargetPlans[_PlanId] == null || aTargetPlans[_PlanId].Count == 0)
                    {
                        continue;
                    }
                    foreach (long _GroupId in aTargetPlans[_PlanId])
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // A fresh local id for each group keeps each copy distinct; the same id
                        // ties together the three commands below.
                        long _IdeaId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                        aCommands.Add(SemSeniorWindowCommands.CreateInsertIdeaCommand(aSource, _IdeaId, _MobileSitelink, _AddNewItem));
                        aCommands.Add(BSEMIdeaList.InsertCommand(_IdeaId, _PlanId, _GroupId, _Title, _Description, 10129));
                        aCommands.Add(BTag.InsertTagCommand(_IdeaId, _GroupId, _PlanId, ETagType.Add, ELocalMateriayType.SEMSeniorWindow, _MobileSitelink, (string)aSource[((SEMSeniorTable)SEMSeniorWindowEditor).RepeatTag]));
                        // When the shared list grows past AppConfig.LargeTaskCount it is executed
                        // and cleared, which keeps batches bounded; whatever remains is flushed
                        // later by CopyPlans.
                        if (aCommands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_TargetIndex, aCommands, aProgress, FooterText, aCommands.Count / 3);
                            aCommands.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are logged and swallowed, so CopyPlans carries on and still flushes
                // the commands already queued.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142838), ex);
            }
        }

        #endregion

        #endregion

        #region 剪切
        /// <summary>
        /// 剪切数据
        /// </summary>
        /// <param name="aTargetAcc">目标账户Id</param>
        /// <param name="aTargetPlans">要进行复制到目标plan</param>
        /// <param name="sourceDic">要进行剪切的源id</param>
        /// <param name="aProgress"></param>
        private static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> aTargetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                var _SourceColumns = new List<SqlColumn>();
                _SourceColumns.AddRange(BaseColumns);
                _SourceColumns.AddRange(EditorColumns);
                var _SelectCommand = SemSeniorWindowCommands.SelectEditorIdeas(_SourceColumns);


                // Same key scheme as CopyPlans: each source account id maps to the creative ids to
                // cut from it.
                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    // Accumulators for one source account; the parallel chunks fill them, and they
                    // are used after Parallel.ForEach has finished.
                    List<long> _DeleteAddId = new List<long>();
                    List<long> _UpdateId = new List<long>();
                    List<Parameters> _UpdateTags = new List<Parameters>();

                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), aItem =>
                    {
                        foreach (var aIdeaId in aItem)
                        {
                            var _Command = BTag.CutTagCommand(item, aIdeaId, aTargetAcc);

                            // The target plan is always the first entry under the target account's
                            // key in aTargetPlans, so that key must exist with at least one
                            // element.
                            SEMSeniorReader _SEMSeniorReader = SEMSeniorReader.Query(aIdeaId, _TargetIndex, _SourceIndex, aTargetPlans[aTargetAcc][0], SEMSeniorWindowEditor.ReadColumns);
                            // If the target already has an editor row for the creative, its id is
                            // collected for the cut-flag update and a tag row is queued; otherwise
                            // the cut is recorded through the history handler.
                            if (_SEMSeniorReader.IsExistEditor)
                            {
                                _UpdateId.Add(_SEMSeniorReader.IdeaId);
                                _Command.WhereBuilder = SEMSeniorWindowEditor.IdeaId == _SEMSeniorReader.TargetIdeaId;

                                _UpdateTags.Add(new Parameters(Tag.IdeaId == _SEMSeniorReader.TargetIdeaId,
                                      Tag.AccountId == aIdeaId,
                                      Tag.PlanId == _SEMSeniorReader.GroupId,
                                      Tag.GroupId == _SEMSeniorReader.GroupId,
                                      Tag.CorpId == _SEMSeniorReader.GroupId,
                                      Tag.Modifine == _SEMSeniorReader.GroupId));
                            }
                            else
                            {
                                BCutHandler.Handle(BCutListHandler.SEMSeniorWindowCutListHandler, _SEMSeniorReader, aTargetAcc, aTargetPlans[aTargetAcc][0], aTargetAcc, SEMSeniorWindowCut.Columns); //操作历史
                            }

                            // Every processed creative is queued for deletion from the source,
                            // whichever branch ran.
                            _DeleteAddId.Add(aIdeaId);

                            // Progress advances by one per creative.
                            if (!aProgress.IsCancel) aProgress.IncrementCountAndNotify();
                        }
                    });

                    #region 删除修改

                    // Marks all collected editor rows as cut in one update keyed by the id array,
                    // then inserts the queued tag rows; both run against the source database.
                    if (_UpdateId.Count > 0)
                    {
                        var _UpdateCommand = SEMSeniorWindowEditor.Update(SEMSeniorWindowEditor.EditorTag == (int)EditorTagType.Cut);
                        _UpdateCommand.WhereBuilder = SEMSeniorWindowEditor.IdeaId == _UpdateId.ToArray();
                        _UpdateCommand.ExecuteNonQuery(_SourceIndex);

                        Tag.Insert(_UpdateTags.ToArray()).ExecuteNonQuery(_SourceIndex);
                    }

                    // Removes the cut creatives from the source: the creative rows, their tags of
                    // this material type, and their idea-list entries.
                    if (_DeleteAddId.Count > 0)
                    {
                        SemSeniorWindowCommands.DeleteIdeasByIds(_SourceIndex, _DeleteAddId);
                        BTag.DeleteTag(_SourceIndex, _DeleteAddId, ELocalMateriayType.SEMSeniorWindow, true, null);
                        BSEMIdeaList.Delete(_SourceIndex, _DeleteAddId);
                    }

                    #endregion

                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }
        #endregion

        #region 公共方法



        /// <summary>
        /// 获取SEM大视窗ByID
        /// </summary>
        /// <param name="aDBIndex">库key</param>
        /// <param name="aAccountId"></param>
        /// <param name="aIdeaid"></param>
        /// <returns>sem大视窗</returns>
        private static DataReaderItem GetSEMSeniorById(DBIndex? aDBIndex, long aAccountId, long aIdeaid)
        {
            // Merges the title-source and editor-source columns so that one row carries both the
            // base creative and its editor values.
            List<SqlColumn> _MergeColumns = new List<SqlColumn>();
            _MergeColumns.AddRange(SEMSeniorWindowEditor.TitleSourceColumns);
            _MergeColumns.AddRange(SEMSeniorWindowEditor.EditorSources);

            // Because this is a left join, a creative with no editor row is still returned.
            Command _SelectCommand = SEMSeniorWindow.LeftJoin(SEMSeniorWindowEditor, new ColumnPair(SEMSeniorWindow.IdeaId, SEMSeniorWindowEditor.IdeaId)).Select(_MergeColumns.ToArray());

            Parameters parameters = new Parameters();
            parameters.Add(new Parameter(SEMSeniorWindow.IdeaId == aIdeaid));
            _SelectCommand.WhereBuilder = parameters;
            // Returns the first matching row, or null when there is none; CopyPlans skips that
            // null case.
            return _SelectCommand.ExecuteDataReader(aDBIndex).Read().FirstOrDefault();
        }

        #endregion
    }
}
