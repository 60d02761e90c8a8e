/*
 * Pastes, cuts, restores and removes gold-zone idea edits held in per-account databases, each
 * reached through a DBIndex from DBKeyHelper. Paste sends copies to CopyPlans and cuts to
 * CutPaste. Both split each source account's idea ids into chunks with SplitByCount and
 * AppConfig.TaskCount. CopyPlans runs the chunks in parallel through a CopyItemContext. CutPaste
 * runs them one by one through a CutItemContext, then applies the collected updates and deletes
 * for that account. BuildPasteCommands turns one read row into three queued commands per
 * destination campaign, and DeletePlanMaterials sorts a plan's ideas by editor tag before deleting
 * or restoring them. Errors are logged and not rethrown, and Progress.IsCancel is polled between
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using SemGoldenzoneSync;


namespace Prilarix.HuiChuan.Bll
{
	public partial class BSEMSeniorGoldenzone
	{
        /// <summary>
        /// 还原金牌置顶推广素材
        /// </summary>
        public static int RestoreSeniorGoldenzone(Int64 acc, List<Int64> list, Prilarix.Common.Progress aProgress = null)
        {
            // The count is only assigned after Parallel.ForEach returns, so an exception from any
            // chunk is logged here and 0 is returned, whatever the other chunks deleted.
            int _RestoreCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return _RestoreCount;

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // One IdeaDeleter is shared by every parallel chunk, and its _SuccessCount is read
                // only after ForEach has joined them all.
                IdeaDeleter _Deleter = new IdeaDeleter { aProgress = aProgress, _Index = _Index };
                Parallel.ForEach(ListSplitHelper<Int64>.SplitByCount(list, AppConfig.TaskCount), _Deleter.DeleteIdeas);
                _RestoreCount = _Deleter._SuccessCount;
                return _RestoreCount;
            }
            catch (Exception _Error)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(136374), _Error);
                return _RestoreCount;
            }
        }

        /// <summary>
        /// 粘贴金牌置顶推广计划
        /// </summary>
        public static void Paste(Int64 aTargetAcc, Dictionary<Int64, List<Int64>> targetPlans, CopyCutPasteType editType, Dictionary<Int64, List<Int64>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            // Any edit type other than Copy or Cut falls to default and does nothing.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    BSEMSeniorGoldenzone.CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    BSEMSeniorGoldenzone.CutPaste(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        private static void CopyPlans(Int64 aTargetAcc, Dictionary<Int64, List<Int64>> targetPlans, Dictionary<Int64, List<Int64>> sourceDic, Prilarix.Common.Progress _Progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // A single PasteContext carries the target account, index, plans and progress, and
                // every source account's CopyItemContext shares it, including across parallel
                // chunks.
                PasteContext _Target = new PasteContext { _Progress = _Progress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _TargetIndex = _TargetIndex };

                foreach (Int64 _SourceAcc in sourceDic.Keys)
                {
                    // Cancel is checked only between source accounts; chunks already started
                    // inside Parallel.ForEach are not stopped here.
                    if (_Progress != null && _Progress.IsCancel)
                        return;

                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAcc);

                    CopyItemContext _Copy = new CopyItemContext { item = _SourceAcc, _SourceIndex = _SourceIndex, Target = _Target };
                    // Parallel.ForEach blocks until all chunks of this account finish, so source
                    // accounts are copied strictly one after another.
                    Parallel.ForEach(ListSplitHelper<Int64>.SplitByCount(sourceDic[_SourceAcc], AppConfig.TaskCount), _Copy.CopyIdeas);
                }
            }
            catch (Exception _Error)
            {
                // An exception ends the whole copy: the remaining source accounts are skipped and
                // the error is only logged.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), _Error);
            }
        }


        /// <summary>
        /// Moves ideas out of each source account. CutItemContext.ProcessUpdates fills the three
        /// per-account lists chunk by chunk. The edited ids then get their editor rows tagged and
        /// tag rows written, and the added ids are deleted, all in the source account's database.
        /// </summary>
        private static void CutPaste(Int64 aTargetAcc, Dictionary<Int64, List<Int64>> aTargetCampIds, Dictionary<Int64, List<Int64>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            try
            {
                DBIndex aTargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // The column list is built once and the select is prepared once; every source
                // account's chunks reuse it through the cut context.
                List<SqlColumn> _Columns = new List<SqlColumn>();
                _Columns.AddRange(baseColumns);
                _Columns.AddRange(editorSelectColumns);

                Command _SelectCommand = GoldenzoneIdeaQueries.SelectJoinedIdeas(_Columns);
                CutContext _Context = new CutContext { _Progress = aProgress, aTargetAcc = aTargetAcc, targetPlans = aTargetCampIds, _SelectCommand = _SelectCommand, _TargetIndex = aTargetIndex };

                foreach (Int64 _SourceAcc in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    DBIndex aSourceIndex = DBKeyHelper.GetDBIndex(_SourceAcc);
                
                    // Both lists are recreated for each source account, so ids collected in one
                    // account are never applied to another account's database.
                    List<Int64> _DeleteAddId = new List<Int64>();
                    List<Int64> _UpdateId = new List<Int64>();
                    // _UpdateTags is added beside _UpdateId, which keeps the two lists the same
                    // length and in the same order.
                    List<Parameters> _UpdateTags = new List<Parameters>();

                    CutItemContext _Cut = new CutItemContext { item = _SourceAcc, _SourceIndex = aSourceIndex, _DeleteAddId = _DeleteAddId, _UpdateId = _UpdateId, _UpdateTags = _UpdateTags, Select2 = _Context };
                    // The chunks run one after another: they share the context's select command (see
                    // CutItemContext.ProcessUpdates).
                    foreach (List<Int64> _Ids in ListSplitHelper<Int64>.SplitByCount(sourceDic[_SourceAcc], AppConfig.TaskCount))
                    {
                        // Returning here skips the update and delete blocks below, so ids already
                        // collected for this account are left unapplied.
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        _Cut.ProcessUpdates(_Ids);
                    }

                    // Updates run after all chunks have finished, once per source account, as a
                    // single statement covering every collected id; the cut rows are tagged Delete
                    // (3), as the sibling families' cuts write and ProcessUpdates' tag rows say.
                    if (_UpdateId.Count > 0)
                    {
                        Command _UpdateCommand = Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Update(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag == (int)ETagType.Delete);
                        // One statement covers every collected id through the array comparison,
                        // rather than one update per idea.
                        _UpdateCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId == _UpdateId.ToArray();
                        _UpdateCommand.ExecuteNonQuery(aSourceIndex);
                    
                        // The tag rows built alongside _UpdateId are written in one Insert call,
                        // after the editor rows are updated, on the same source index.
                        Prilarix.Data.V3.HuiChuan.Tag.Insert(_UpdateTags.ToArray()).ExecuteNonQuery(aSourceIndex);
                    }

                    if (_DeleteAddId.Count > 0)
                    {
                        // Added ideas are removed from three places in turn: the idea rows, their
                        // tags (typed SEMSeniorGoldenZone), and the idea list.
                        GoldenzoneIdeaQueries.DeleteIdeasByIds(aSourceIndex, _DeleteAddId);
                        BTag.DeleteTag(aSourceIndex, _DeleteAddId, ELocalMateriayType.SEMSeniorGoldenZone, true, null);
                        BSEMIdeaList.Delete(aSourceIndex, _DeleteAddId);
                    }
                }
            }
            catch (Exception _Error)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), _Error);
            }
        }

        /// <summary>
        /// Reads one source row and queues three commands per destination campaign in the caller's
        /// list. It flushes the list through BCommandHelper whenever the list grows past
        /// AppConfig.LargeTaskCount. Commands left below the threshold stay in _CommandList when
        /// the method returns.
        /// </summary>
        private static void BuildPasteCommands(Int64 _SourceAcc, Int64 aTargetAcc, DataReaderItem _Item, Dictionary<Int64, List<Int64>> targetPlans, List<Command> _CommandList, Prilarix.Common.Progress _Progress)
        {
            //广告数据
            String _Title = (String)_Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Title];
            String _Description = (String)_Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Desctext];
            String _ImgUrl = (String)_Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Picimg];
            // The image path is converted only when the accounts differ; a paste within one
            // account keeps the original URL.
            if (_SourceAcc != aTargetAcc)
            {
                _ImgUrl = BTag.ConvertImagePath(_SourceAcc, aTargetAcc, _ImgUrl);
            }

            // The editor content columns are gathered once per row. Picimg holds the possibly
            // converted path and every other value is copied as read. The same dictionary feeds
            // the validation and every InsertIdeaFromRow below.
            Dictionary<SqlColumn, Object> _ColumnDic = new Dictionary<SqlColumn, Object>();
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Title, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Title]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Desctext, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Desctext]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Picimg, _ImgUrl);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Targeturl, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Targeturl]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Showurl, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Showurl]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.H1_1, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.H1_1]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_1, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_1]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_1, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_1]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_2, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_2]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_2, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_2]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_3, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_3]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_3, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_3]);

            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.H1_2, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.H1_2]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_1, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_1]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_1, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_1]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_2, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_2]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_2, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_2]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_3, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_3]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_3, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_3]);

            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.H1_3, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.H1_3]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_1, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_1]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_1, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_1]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_2, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_2]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_2, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_2]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_3, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_3]);
            _ColumnDic.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_3, _Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_3]);
            
            // Validation runs once per source row, and its status string is reused for every
            // campaign copy and its tag.
            String _Validstatus = SEMSeniorGoldenzoneValid.ValidColumns(_ColumnDic, _SourceAcc);
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(_SourceAcc);
                foreach (Int64 item in targetPlans.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                        return;

                    // Keys whose campaign list is null or empty produce no commands.
                    if (targetPlans[item] == null || targetPlans[item].Count == 0)
                        continue;

                    foreach (Int64 _CampId in targetPlans[item])
                    {
                        if (_Progress != null && _Progress.IsCancel)
                            return;

                        //广告提交
                        Int64 _IdeaId = AddMaterialID.GetAddID(_SourceAcc, ELocalMateriayType.Idea);

                        // The three commands for one idea are always added together and in this
                        // order, so the list length stays a multiple of three.
                        _CommandList.Add(GoldenzoneIdeaQueries.InsertIdeaFromRow(_Item, _IdeaId, _Validstatus, _ColumnDic));
                        _CommandList.Add(BSEMIdeaList.InsertCommand(_IdeaId, item, _CampId, _Title, _Description, 10014));
                        // The tag is written as an Add, carrying the validation status and the
                        // source row's RepeatTag.
                        _CommandList.Add(BTag.InsertTagCommand(_IdeaId, _CampId, item, ETagType.Add, Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorGoldenZone, _Validstatus, (string)_Item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.RepeatTag]));

                        // Example: with LargeTaskCount 300, the 101st idea brings the list to 303
                        // commands, which is more than 300. The list is then flushed with a count
                        // of 303 / 3 = 101 ideas.
                        if (_CommandList.Count > AppConfig.LargeTaskCount)
                        {                        
                            BCommandHelper.ExCommand(_TargetIndex, _CommandList, _Progress, commandTag, _CommandList.Count / 3);
                            // Clearing after each flush keeps the next flush from sending these
                            // commands again.
                            _CommandList.Clear();
                        }
                    }
                }
            }
            catch (Exception _Error)
            {
                // The error is logged only; commands queued before it stay in the caller's list.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(136424), _Error);
            }
        }

        /// <summary>
        /// Clears a plan's pending gold-zone edits. Ideas tagged Add are deleted outright, other
        /// tagged ideas get update commands built from their joined rows, and finally the tags of
        /// every idea in the plan are dropped.
        /// </summary>
        internal static void DeletePlanMaterials(Int64 acc, Int64 planId, Prilarix.Common.Progress _Progress)
        {
            int _DeleteCount = 0;
            if (_Progress != null && _Progress.IsCancel)
                return;

            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(acc);

            // The plan's idea ids come from IdeaList, which bounds every later query in this
            // method.
            Command _Command = Prilarix.Data.V3.HuiChuan.IdeaList.Select(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId);
            _Command.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaList.PlanId == planId;
            DataReader _DataReader = _Command.ExecuteDataReader(_DBIndex);
            List<Int64> _IdeaIds = new List<Int64>();

            foreach (DataReaderItem _Item in _DataReader.Read())
            {
                _IdeaIds.Add((Int64)_Item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
            }

            // A plan with no ideas returns at once, touching neither editor rows nor tags.
            if (_IdeaIds == null || _IdeaIds.Count == 0)
                return;

            List<Int64> _DeleteAddId = new List<Int64>();
            List<Int64> _UpdateId = new List<Int64>();

            Command _AddEditorCommand = Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Select(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag);
            _AddEditorCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId == _IdeaIds.ToArray();
            DataReader _AddEditorReader = _AddEditorCommand.ExecuteDataReader(_DBIndex);

            // The joined select is prepared here, but its filter is set only once the update ids
            // are known.
            Command _Select = Prilarix.Data.V3.HuiChuan.IdeaList.Select(ideaSelectColumns.ToArray());
            _Select.LeftJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzone, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzone.IdeaId));

            foreach (DataReaderItem _AddEditorItem in _AddEditorReader.Read())
            {
                if (_Progress != null && _Progress.IsCancel)
                    return;

                // Unchanged rows are skipped. An idea without an editor row lands in neither list,
                // and only its tags are removed at the end.
                if ((int)_AddEditorItem[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag] == (int)ETagType.Unchanged)
                    continue;

                if ((int)_AddEditorItem[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag] == (int)ETagType.Add)
                {
                    _DeleteAddId.Add((Int64)_AddEditorItem[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId]);
                }
                else
                {
                    _UpdateId.Add((Int64)_AddEditorItem[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId]);
                }
            }

            if (_DeleteAddId.Count > 0)
            {
                int _DeleteAdd = GoldenzoneIdeaQueries.DeleteIdeasByIds(_DBIndex, _DeleteAddId);
                // A zero count is logged, but the idea-list delete still runs and the count is
                // still added.
                if (_DeleteAdd <= 0)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }

                BSEMIdeaList.Delete(_DBIndex, _DeleteAddId);

                _DeleteCount += _DeleteAdd;
            }

            if (_UpdateId.Count > 0)
            {
                // Rows are matched on the gold-zone table's IdeaId, so ideas without a joined
                // gold-zone row yield no command.
                _Select.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzone.IdeaId == _UpdateId.ToArray();

                DataReader _DataReader1 = _Select.ExecuteDataReader(_DBIndex);

                List<Command> _BackUpCommand = new List<Command>();

                foreach (DataReaderItem _Item1 in _DataReader1.Read())
                {
                    if (_Progress != null && _Progress.IsCancel)
                        return;
                    Command _InsertEditorCommand = GoldenzoneIdeaQueries.CreateIdeaUpdateCommand(_Item1, (Int64)_Item1[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzone.IdeaId]);
                    // A null command is neither queued nor counted.
                    if (_InsertEditorCommand != null)
                    {
                        _BackUpCommand.Add(_InsertEditorCommand);
                        Interlocked.Increment(ref _DeleteCount);
                    }
                }

                if (_BackUpCommand.Count > 0)
                {
                    // All update commands are run together in one Operation call.
                    Operation.ExecuteNonQuery(_DBIndex, _BackUpCommand.ToArray());
                }
            }

            // Tags are dropped for every idea of the plan, Unchanged ones included. A cancel
            // return earlier in the method skips this step.
            BTag.DeleteTag(_DBIndex, _IdeaIds, ELocalMateriayType.SEMSeniorGoldenZone, true, null);
        }
	}
}
