/*
 * Restores cards marked as deleted and copies or moves them between accounts, each account using
 * the database chosen by DBKeyHelper.GetDBIndex. Every operation splits its idea ids into pieces
 * for Parallel.ForEach. Each worker then reads one page of rows at a time and collects Command
 * objects for BCommandHelper.ExCommand to run in batches. Paste sends the copy case to CopyPlans
 * and the cut case to CutPlans. CopyPlans calls CopyCardCommands once per source row, and CutPlans
 * runs CopyPlans first and then changes the source rows. Every public entry catches and logs its
 * own exceptions instead of throwing them.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Model;
using Diagnostics;
using SemCardSync;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorCardSubChain
    {
        /// <summary>
        /// Restores the cards with the given idea ids in acc's database. For each row it gathers
        /// plan and unit restore commands, plus an update that sets the card's EditorTag from
        /// Delete back to Add. It returns how many rows it counted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ResotreSEMSeniorCardSubChain(long acc, List<long> list, Progress aProgress = null)
        {
            // Shared by all parallel workers, which is why it is only changed through
            // Interlocked.Increment.
            int _SuccessCount = 0;
            try
            {
                // A cancel that is already set before any work starts returns 0.
                if (aProgress != null && aProgress.IsCancel) return _SuccessCount;

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                var taskCount = AppConfig.TaskCount;

                // The ids are divided using AppConfig.TaskCount, and each resulting piece is
                // handled by its own Parallel.ForEach worker.
                var ta1 = ListSplitHelper<long>.SplitByCount(list, taskCount);
                Parallel.ForEach(ta1, (new1) =>
                {
                    var ta2 = ListSplitHelper<long>.SplitByCount(new1, AppConfig.DefaultMaxMaterialCount);
                    foreach (var new2 in ta2)
                    {
                        // This break ends only this worker's remaining pages; each other worker
                        // checks the cancel flag on its own.
                        if (aProgress != null && aProgress.IsCancel) break;

                        var sel = SEMSeniorCardSubChainEditor.Select();
                        // Each page gets a fresh select filtered to that page's idea ids, so the
                        // size of the IN list is bounded by the page split.
                        sel.WhereBuilder = SEMSeniorCardSubChainEditor.IdeaId == new2.ToArray();
                        var _DataReader = sel.ExecuteDataReader(_Index);

                        // The command buffer belongs to one page of one worker, so it needs no
                        // locking.
                        List<Command> _Command = new List<Command>();
                        int OpCount = 0;
                        foreach (var item in _DataReader.Read())
                        {
                            OpCount++;

                            var _TreeID = (long)item[SEMSeniorCardSubChainEditor.IdeaId];
                            if (aProgress != null)
                            {
                                // The counter only moves when aProgress is supplied, so a call
                                // without a Progress returns 0 even when rows were restored.
                                Interlocked.Increment(ref _SuccessCount);
                            }
                            // Plan and unit restore helpers return null when they have nothing to
                            // add, and those results are not queued.
                            var _Command2 = BHCPlan.ResotreHCPlan(_Index, (long)item[SEMSeniorCardSubChainEditor.PlanId]);
                            if (_Command2 != null)
                            {
                                _Command.Add(_Command2);
                            }
                            var _Command3 = BHCUnit.ResotreHCUnit(_Index, (long)item[SEMSeniorCardSubChainEditor.UnitId]);
                            if (_Command3 != null)
                            {
                                _Command.Add(_Command3);
                            }
                            var _Command4 = SEMSeniorCardSubChain.Update(SEMSeniorCardSubChainEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add);
                            // Only a row of this idea whose EditorTag is currently Delete is
                            // flipped to Add; rows with any other tag keep it.
                            _Command4.WhereBuilder = SEMSeniorCardSubChain.IdeaId == _TreeID && SEMSeniorCardSubChain.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete;
                            _Command.Add(_Command4);

                            // Commands are flushed every MaxOpertionCount rows, and each row adds
                            // up to three commands. With a limit of 500 and 1200 rows, flushes
                            // happen after rows 500 and 1000, and the last 200 rows go out at the
                            // check below.
                            if (OpCount >= AppConfig.MaxOpertionCount)
                            {
                                if (_Command.Count > 0)
                                {
                                    BCommandHelper.ExCommand(_Index, _Command, aProgress);
                                    _Command.Clear();
                                }

                                OpCount = 0;
                            }
                        }

                        // Sends whatever is left from the last partial batch of this page.
                        if (_Command.Count > 0)
                        {
                            BCommandHelper.ExCommand(_Index, _Command, aProgress);
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // A failure in any worker comes out of Parallel.ForEach as an AggregateException
                // and lands here. Batches already executed stay applied, and the count reached so
                // far is returned.
                AppLogger.Logger.Error("恢复标记 恢复新鲜物料小程序错误", ex);
            }
            return _SuccessCount;
        }

        /// <summary>
        /// Any editType other than Copy or Cut does nothing.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType,
            Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
            Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                // Inserts always go to the target account's database, while each source account's
                // rows are read from its own database.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                foreach (var item in sourceDic.Keys)
                {
                    // Returning here skips all remaining source accounts, not just the current
                    // one.
                    if (aProgress != null && aProgress.IsCancel) return;

                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    var taskCount = AppConfig.TaskCount;
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], taskCount), iNewAdGroupListLinks =>
                    {
                        var ta2 = ListSplitHelper<long>.SplitByCount(iNewAdGroupListLinks, AppConfig.DefaultMaxMaterialCount);
                        foreach (var new2 in ta2)
                        {
                            if (aProgress != null && aProgress.IsCancel) break;

                            //选择源新鲜物料小程序
                            var _Select = CardSubChainQueries.SelectIdeaCards(BaseColumns);
                            _Select.WhereBuilder = SEMSeniorCardSubChainEditor.IdeaId == new2.ToArray();
                            var _DataReader = _Select.ExecuteDataReader(_SourceIndex);

                            List<Command> _Command = new List<Command>();
                            foreach (var iRow in _DataReader.Read())
                            {
                                if (aProgress != null && aProgress.IsCancel) break;

                                // The shared _Command list is passed in because CopyCardCommands
                                // can execute and clear it when it grows past
                                // AppConfig.LargeTaskCount.
                                CopyCardCommands(aTargetAcc, item, iRow, targetPlans, _Command, aProgress);
                            }

                            if (_Command.Count > 0)
                            {
                                // The progress amount is Count / 3 because every card copied into
                                // one unit adds exactly three commands. For example, 9 queued
                                // commands report 3 copies.
                                BCommandHelper.ExCommand(_TargetIndex, _Command, aProgress, ExecuteTag, _Command.Count / 3);
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Only failures outside CopyCardCommands reach this handler, since that method
                // logs its own.
                AppLogger.Logger.Error("复制新鲜物料小程序错误", ex);
            }
        }

        /// <summary>
        /// Turns one source card row into insert commands for every unit listed in targetPlans and
        /// appends them to aCommands. Each copy gets a new idea id, a card row, an idea-list row
        /// and an Add tag row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyCardCommands(long aTargetAcc, long aSourceAcc, DataReaderItem aItem,
            Dictionary<long, List<long>> targetPlans, List<Command> aCommands, Progress aProgress)
        {
            string _Title = (string)aItem[SEMSeniorCardSubChainEditor.Title];
            // The idea-list row created for each copy always gets an empty description.
            string _Description = "";
            string _Pic1 = (string)aItem[SEMSeniorCardSubChainEditor.Pic1img];
            string _Pic2 = (string)aItem[SEMSeniorCardSubChainEditor.Pic2img];
            // When source and target are the same account, image paths are kept as they are.
            if (aTargetAcc != aSourceAcc)
            {
                _Pic1 = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Pic1);
                _Pic2 = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Pic2);
            }

            // These are the columns carried into each new card, with the two picture columns
            // replaced by the possibly converted paths.
            var _Values = new Dictionary<SqlColumn, object>();
            _Values.Add(SEMSeniorCardSubChainEditor.Title, aItem[SEMSeniorCardSubChainEditor.Title]);
            _Values.Add(SEMSeniorCardSubChainEditor.Showurl, aItem[SEMSeniorCardSubChainEditor.Showurl]);
            _Values.Add(SEMSeniorCardSubChainEditor.Targeturl, aItem[SEMSeniorCardSubChainEditor.Targeturl]);
            _Values.Add(SEMSeniorCardSubChainEditor.Subtitleh1_1, aItem[SEMSeniorCardSubChainEditor.Subtitleh1_1]);
            _Values.Add(SEMSeniorCardSubChainEditor.H1Tag1, aItem[SEMSeniorCardSubChainEditor.H1Tag1]);
            _Values.Add(SEMSeniorCardSubChainEditor.H1Tag2, aItem[SEMSeniorCardSubChainEditor.H1Tag2]);
            _Values.Add(SEMSeniorCardSubChainEditor.Subpathtext1_1, aItem[SEMSeniorCardSubChainEditor.Subpathtext1_1]);
            _Values.Add(SEMSeniorCardSubChainEditor.Subpathtext1_2, aItem[SEMSeniorCardSubChainEditor.Subpathtext1_2]);
            _Values.Add(SEMSeniorCardSubChainEditor.Subpriceh1_1, aItem[SEMSeniorCardSubChainEditor.Subpriceh1_1]);
            _Values.Add(SEMSeniorCardSubChainEditor.Subpathurl_1, aItem[SEMSeniorCardSubChainEditor.Subpathurl_1]);
            _Values.Add(SEMSeniorCardSubChainEditor.Subtitleh1_2, aItem[SEMSeniorCardSubChainEditor.Subtitleh1_2]);
            _Values.Add(SEMSeniorCardSubChainEditor.H2Tag1, aItem[SEMSeniorCardSubChainEditor.H2Tag1]);
            _Values.Add(SEMSeniorCardSubChainEditor.H2Tag2, aItem[SEMSeniorCardSubChainEditor.H2Tag2]);
            _Values.Add(SEMSeniorCardSubChainEditor.Subpathtext2_1, aItem[SEMSeniorCardSubChainEditor.Subpathtext2_1]);
            _Values.Add(SEMSeniorCardSubChainEditor.Subpathtext2_2, aItem[SEMSeniorCardSubChainEditor.Subpathtext2_2]);
            _Values.Add(SEMSeniorCardSubChainEditor.Subpriceh1_2, aItem[SEMSeniorCardSubChainEditor.Subpriceh1_2]);
            _Values.Add(SEMSeniorCardSubChainEditor.Subpathurl_2, aItem[SEMSeniorCardSubChainEditor.Subpathurl_2]);
            _Values.Add(SEMSeniorCardSubChainEditor.Pic1img, _Pic1);
            _Values.Add(SEMSeniorCardSubChainEditor.Pic2img, _Pic2);

            //判断重复点击
            string sRepeatTagString = SEMSeniorCardSubChainValid.ValidColumns(_Values, aTargetAcc);
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // Plans whose unit list is null or empty get no copies. For example, {P1:[U1,U2],
                // P2:[]} produces two copies and six commands.
                foreach (long iPlan in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) return;

                    if (targetPlans[iPlan] != null && targetPlans[iPlan].Count != 0)
                    {
                        foreach (long iUnit in targetPlans[iPlan])
                        {
                            if (aProgress != null && aProgress.IsCancel) return;

                            // A new idea id is taken for every unit, so one source card becomes as
                            // many independent cards as there are target units.
                            long _InsertIdeaId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                            aCommands.Add(CardSubChainQueries.CreateInsertCommand(aItem, _InsertIdeaId, sRepeatTagString, _Values)); //复制
                            // The idea-list row ties the new idea to its plan and unit and takes
                            // the source card's title.
                            aCommands.Add(BSEMIdeaList.InsertCommand(_InsertIdeaId, iPlan, iUnit, _Title, _Description, 10148)); //新建Idea
                            aCommands.Add(BTag.InsertTagCommand(_InsertIdeaId, iUnit, iPlan,
                                ETagType.Add, ELocalMateriayType.SEMSeniorCardSubChain, sRepeatTagString, (string)aItem[((SEMSeniorTable)SEMSeniorCardSubChainEditor).RepeatTag]));
                            // Flushing and clearing here also empties the caller's list, so
                            // CopyPlans only sends the commands left after the last flush.
                            if (aCommands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_TargetIndex, aCommands, aProgress, ExecuteTag, aCommands.Count / 3);
                                aCommands.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the copies of this one row, but commands already appended
                // stay queued, and CopyPlans carries on with the next row.
                AppLogger.Logger.Error("插入粘贴错误", ex);
            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
            Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Copies the cards into the target (CopyPlans), then moves them out of their source
            // account. Cards tagged as added are deleted from the source. Other edited cards are
            // marked Update, and a tag row is written for them.
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // CopyPlans catches its own exceptions, so the source-side steps below still run
                // even if copying stopped early.
                CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);

                // The select here reads common columns as well as base ones, because each row is
                // also handed to PasteUpdateCommand.
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(CommonColumns);

                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) return;

                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    // These lists belong to the current source account and are filled by several
                    // workers at once, so every write goes through _ListLock.
                    List<long> _DeleteAddId = new List<long>();
                    List<long> _UpdateId = new List<long>();
                    List<Parameters> _UpdateTags = new List<Parameters>();
                    object _ListLock = new object();

                    var taskCount = AppConfig.TaskCount;
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], taskCount), new Action<List<long>>(iTreeIdleadGroupListLinks =>
                    {
                        var ta1 = ListSplitHelper<long>.SplitByCount(iTreeIdleadGroupListLinks, AppConfig.DefaultMaxMaterialCount);
                        foreach (var new1 in ta1)
                        {
                            if (aProgress != null && aProgress.IsCancel) break;

                            // A new select object is built for every page, so each page sets its
                            // own filter.
                            var _NewAdGroup = CardSubChainQueries.SelectIdeaCards(columns);
                            _NewAdGroup.WhereBuilder = SEMSeniorCardSubChainEditor.IdeaId == new1.ToArray();
                            var _DataReader = _NewAdGroup.ExecuteDataReader(_SourceIndex);
                            foreach (var _ItemJson in _DataReader.Read())
                            {
                                var _iInt = (int)_ItemJson[SEMSeniorCardSubChainEditor.EditorTag];
                                // Cards whose EditorTag is 0 are left unchanged in the source
                                // account.
                                if (_iInt == 0) continue;

                                var _iLong = (long)_ItemJson[SEMSeniorCardSubChainEditor.IdeaId];

                                // _IsNotUpdate stays true unless the card's plan is a key in
                                // targetPlans with a non-empty unit list. A plan that is absent
                                // leaves it true, and so does a plan mapped to [].
                                bool _IsNotUpdate = true;

                                var _PlanID = (long)_ItemJson[SEMSeniorCardSubChainEditor.PlanId];
                                List<long> _PlanList = null;
                                if (targetPlans.ContainsKey(_PlanID))
                                {
                                    _PlanList = targetPlans[_PlanID];
                                    _IsNotUpdate = _IsNotUpdate && _PlanList.Count == 0;
                                }

                                if (_IsNotUpdate)
                                {
                                    // If the card's plan is in targetPlans with an empty unit
                                    // list, its change and its tag row are both collected. If the
                                    // plan is absent, the card is skipped.
                                    if (targetPlans.ContainsKey(_PlanID) && targetPlans[_PlanID].Count == 0)
                                    {
                                        PasteUpdateCommand(_ItemJson, _iInt, _iLong, out Parameters _UpdateTag, out bool _IsDeleted);
                                        // A null tag from PasteUpdateCommand means the card is
                                        // left alone, and nothing is recorded for it.
                                        if (_UpdateTag == null) continue;

                                        lock (_ListLock)
                                        {
                                            if (_IsDeleted)
                                            {
                                                _DeleteAddId.Add(_iLong);
                                            }
                                            else
                                            {
                                                _UpdateId.Add(_iLong);
                                            }

                                            _UpdateTags.Add(_UpdateTag);
                                        }
                                    }
                                    else
                                    {
                                        // The card's plan is not a paste target, so the source
                                        // card is not touched.
                                        continue;
                                    }
                                }
                                else
                                {
                                    // The card's plan has target units here, so its id is recorded
                                    // for update or delete, but its tag row is not added to
                                    // _UpdateTags.
                                    PasteUpdateCommand(_ItemJson, _iInt, _iLong, out Parameters _UpdateTag, out bool _IsDeleted);
                                    if (_UpdateTag == null) continue;

                                    lock (_ListLock)
                                    {
                                        if (_IsDeleted)
                                        {
                                            _DeleteAddId.Add(_iLong);
                                        }
                                        else
                                        {
                                            _UpdateId.Add(_iLong);
                                        }
                                    }
                                }
                            }
                        }
                    }));

                    // Parallel.ForEach has returned by this point, so the lists are complete and
                    // are applied in one batch per list.
                    if (_UpdateId.Count > 0)
                    {
                        var _Update = SEMSeniorCardSubChainEditor.Update(SEMSeniorCardSubChainEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Update);
                        _Update.WhereBuilder = SEMSeniorCardSubChainEditor.IdeaId == _UpdateId.ToArray();
                        _Update.ExecuteNonQuery(_SourceIndex);

                        // The collected tag rows are inserted only inside this branch, so they are
                        // written only when at least one card is being marked Update.
                        Tag.Insert(_UpdateTags.ToArray()).ExecuteNonQuery(_SourceIndex);
                    }

                    if (_DeleteAddId.Count > 0)
                    {
                        // For cards reported as deleted, the card rows, their tags and their
                        // idea-list rows are all removed from the source account.
                        CardSubChainQueries.DeleteByIdeaIds(_SourceIndex, _DeleteAddId);

                        BTag.DeleteTag(_SourceIndex, _DeleteAddId, ELocalMateriayType.SEMSeniorCardSubChain);

                        BSEMIdeaList.Delete(_SourceIndex, _DeleteAddId);
                    }
                }
            }
            catch (Exception ex)
            {
                // Parallel worker failures arrive here as an AggregateException. Source accounts
                // handled before the failure keep their changes.
                AppLogger.Logger.Error("剪切新鲜物料小程序错误", ex);
            }
        }

    }
}
