/*
 * Copies or moves high-quality promoted product ideas from the plans of several source accounts
 * into plans of one target account. It reads the editor rows of each source plan and queues insert
 * commands against the target account's database. Paste picks the mode. CopyPlans and CutPlans
 * both spread each source account's plans over Parallel.ForEach and run each plan inside
 * BCommandHelper.PasteModel, whose callback supplies the per-paste progress. InsertCopiedIdeas
 * adds three commands per idea and target plan to the caller's list, and flushes that list itself
 * once it passes AppConfig.LargeTaskCount. Cut also collects the source idea ids of every plan
 * whose copy succeeded, then updates or deletes those source rows once the account's plans are
 * done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Model;
using SemEditorData;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 高质量推广产品的业务类
    /// </summary>
    public partial class BSEMSeniorProductDetails
    {
        #region 浏览器右键操作

        /// <summary>
        /// sourceDic maps each source account id to its plan ids, and targetPlans maps each source
        /// plan id to the target plans that receive its ideas.
        /// </summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Any value other than Copy or Cut falls through the switch, and nothing is pasted.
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
        ///复制
        /// </summary>
        private static void CopyPlans(long aTargetAccId, Dictionary<long, List<long>> aTargetPlans, Dictionary<long, List<long>> aSourceDic, Progress aProgress)
        {
            var _Progress = aProgress;
            var aTargetAcc = aTargetAccId;
            var targetPlans = aTargetPlans;

            // One try covers all accounts. An exception, including the AggregateException that
            // Parallel.ForEach throws when a worker fails, is logged and skips every remaining
            // source account.
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                //源账户进行循环
                foreach (var item in aSourceDic.Keys)
                {
                    //人工终止
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        // Stopping between accounts leaves plans that were already executed
                        // written in the target.
                        return;
                    }

                    var _SourceIndex = DBKeyHelper.GetDBIndex(item);

                    // A source account's plan ids are split into groups by AppConfig.TaskCount,
                    // and the groups run in parallel. Each worker walks its group's plans in
                    // order, so the break below ends only that worker's group.
                    System.Threading.Tasks.Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aSourceDic[item], AppConfig.TaskCount), plans =>
                    {
                        foreach (var plan in plans)
                        {
                            //人工终止
                            if (_Progress != null && _Progress.IsCancel)
                            {
                                break;
                            }
                            //开始指令组装
                            var _CommandList = new List<Command>();
                            // Each plan gets its own command list, created outside the PasteModel
                            // callback. The target plans come from targetPlans[plan], so a source
                            // plan without an entry there throws KeyNotFoundException.
                            Prilarix.HuiChuan.Common.BCommandHelper.PasteModel(item, aTargetAcc, (sourceAcc, targetAcc, pasteProgress) =>
                              {
                                  //目标账户下要粘贴到的计划
                                  var _TargetPlans = new Dictionary<long, List<long>> { { aTargetAcc, targetPlans[plan] } };

                                  //主表数据
                                  var _DataReaderIdea = DataReaderHelper.GetDataReaderSEMSeniorProductDetailsEditorThenSplit(BaseColumns, item, plan, ListSplitHelper<long>.SubsectionCount, AppConfig.ReadLimitSplit);

                                  // Rows arrive in chunks, and each chunk's commands are executed
                                  // against the target database after it. The count is
                                  // _CommandList.Count / 3 because each row adds three commands
                                  // per target plan. For example, 4 rows pasted into 2 plans give
                                  // 24 commands and a count of 8.
                                  foreach (var _DataReaderIdeaA in _DataReaderIdea)
                                  {
                                      foreach (var item2 in _DataReaderIdeaA)
                                      {
                                          //人工终止
                                          if ((_Progress != null && _Progress.IsCancel) || pasteProgress != null && pasteProgress.IsCancel)
                                          {
                                              // This break leaves only the current chunk. Later
                                              // chunks are still read, but their first row hits
                                              // this check again, so each ends at once and
                                              // ExCommand runs with whatever commands remain.
                                              break;
                                          }
                                          // Passing the row's source account lets image paths be
                                          // rewritten when source and target differ. The list is
                                          // shared across the plan, and InsertCopiedIdeas may
                                          // execute and clear it early.
                                          InsertCopiedIdeas(aTargetAcc, item, item2, _TargetPlans, _CommandList, pasteProgress);
                                      }

                                      //操作
                                      BCommandHelper.ExCommand(_TargetIndex, _CommandList, pasteProgress, CommandTitle, _CommandList.Count / 3);
                                      // Clearing after each execution keeps one chunk's commands
                                      // from running again with the next chunk.
                                      _CommandList.Clear();
                                  }
                              }, _Progress, null);
                        }

                    });
                }
            }
            catch (Exception ex)
            {
                // The method returns normally after logging, so Paste's caller cannot tell a
                // failed copy from a finished one.
                AppLogger.Logger.Error(_LogCaption.ImportProductLog, ex);
            }
        }

        /// <summary>
        /// 把一条创意插入到目标账户的各个计划下
        /// </summary>
        private static void InsertCopiedIdeas(long aTargetAcc, long aSourceAcc, DataReaderItem aDataReaderItem, Dictionary<long, List<long>> aTargetPlans, List<Command> aCommandList, Progress aProgress)
        {
            //处理值
            string _Title = (string)aDataReaderItem[SEMSeniorProductDetailsEditor.Title];
            // These values are cast before the try below, so a non-string value throws straight to
            // the caller's catch.
            string _Desctext = (string)aDataReaderItem[SEMSeniorProductDetailsEditor.Desctext];
            string _Picimg = (string)aDataReaderItem[SEMSeniorProductDetailsEditor.Picimg_1];
            //图片基础路径修改
            if (aTargetAcc != aSourceAcc)
            {
                // The image base path is converted to the target account only when copying across
                // accounts. Within one account the stored path is reused.
                _Picimg = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Picimg);
            }

            // The editor columns to insert are taken unchanged from the source row, except the
            // image path, which uses the possibly converted value.
            var _KeyValues = new Dictionary<SqlColumn, object>();
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Title, aDataReaderItem[SEMSeniorProductDetailsEditor.Title]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Desctext, aDataReaderItem[SEMSeniorProductDetailsEditor.Desctext]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Showurl, aDataReaderItem[SEMSeniorProductDetailsEditor.Showurl]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Targeturl, aDataReaderItem[SEMSeniorProductDetailsEditor.Targeturl]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_1_1, aDataReaderItem[SEMSeniorProductDetailsEditor.Subpathh1_1_1_1]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_1_2, aDataReaderItem[SEMSeniorProductDetailsEditor.Subpathh1_1_1_2]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_2_1, aDataReaderItem[SEMSeniorProductDetailsEditor.Subpathh1_1_2_1]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_2_2, aDataReaderItem[SEMSeniorProductDetailsEditor.Subpathh1_1_2_2]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_3_1, aDataReaderItem[SEMSeniorProductDetailsEditor.Subpathh1_1_3_1]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_3_2, aDataReaderItem[SEMSeniorProductDetailsEditor.Subpathh1_1_3_2]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathurl_1, aDataReaderItem[SEMSeniorProductDetailsEditor.Subpathurl_1]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Picimg_1, _Picimg);
            // The validation result is built once per row and shared by the editor insert and the
            // tag insert for every target plan.
            var _Sql = SEMSeniorProductDetailsValid.ValidColumns(_KeyValues, aTargetAcc);

            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // Keys are target account ids, but the material id and database index both use
                // aTargetAcc. Callers pass a dictionary whose single key is aTargetAcc.
                foreach (var accId in aTargetPlans.Keys)
                {
                    //人工终止
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // Returning on cancel leaves the commands already queued for earlier plans
                        // in aCommandList, where the caller may still execute them.
                        return;
                    }

                    // Null or empty plan lists are skipped, so that account receives no copy.
                    if (aTargetPlans[accId] != null && aTargetPlans[accId].Count != 0)
                    {
                        //对目标账户的每个计划进行循环
                        foreach (var planId in aTargetPlans[accId])
                        {
                            //人工终止
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }

                            // A fresh material id is drawn from the target account for each target
                            // plan. One source row pasted into three plans therefore yields three
                            // ideas with three different ids.
                            var _MaterialId = Prilarix.HuiChuan.Common.AddMaterialID.GetAddID(aTargetAcc, Prilarix.HuiChuan.Model.ELocalMateriayType.Idea);
                            // The editor row, the idea-list row and the tag row all share that id.
                            // This is why callers divide the list size by three.
                            aCommandList.Add(EditorQueries.BuildEditorInsertCommand(aDataReaderItem, _MaterialId, _Sql, _KeyValues));
                            aCommandList.Add(BSEMIdeaList.InsertCommand(_MaterialId, accId, planId, _Title, _Desctext, 10119));
                            //插入标签
                            aCommandList.Add(BTag.InsertTagCommand(_MaterialId, planId, accId, ETagType.Add, ELocalMateriayType.SEMSeniorProductDetails, _Sql, (string)aDataReaderItem[SEMSeniorProductDetailsEditor.RepeatTag]));
                            //单次组装过多
                            if (aCommandList.Count > AppConfig.LargeTaskCount)
                            {
                                // Once the list passes AppConfig.LargeTaskCount, it is executed
                                // against the target database and cleared here. This call's return
                                // value is not used, and the caller's own later execution covers
                                // only the commands added after it.
                                BCommandHelper.ExCommand(_TargetIndex, aCommandList, aProgress, CommandTitle, aCommandList.Count / 3);
                                aCommandList.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the caller goes on to its next row with
                // whatever commands were already added.
                AppLogger.Logger.Error(_LogCaption.ImportProductLog, ex);
            }
        }

        /// <summary>
        ///剪切
        /// </summary>
        private static void CutPlans(long aTargetAccId, Dictionary<long, List<long>> aTargetPlans, Dictionary<long, List<long>> aSourceDic, Progress aProgress)
        {
            var _Progress = aProgress;
            var aTargetAcc = aTargetAccId;
            var targetPlans = aTargetPlans;

            try
            {
                // The target index is resolved once, and the copies go there. The batch update and
                // delete below use each source account's own index.
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                //依次查询核心字段和编辑字段
                var _SelectColumns = new List<SqlColumn>();
                _SelectColumns.AddRange(BaseColumns);
                _SelectColumns.AddRange(DeleteColumns);
                var _SelectCommand = EditorQueries.SelectEditorWithIdeas(_SelectColumns);

                foreach (var item in aSourceDic.Keys)
                {
                    //人工终止
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }

                    // The source index is used only after the parallel loop, by the batch update
                    // and delete for this account.
                    var _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    var _DeleteAddId = new List<long>();
                    // _DeleteAddId, _UpdateId and _UpdateTags are shared by every Parallel.ForEach
                    // worker for this source account, so a plan's ids join them under a lock, and
                    // only once that plan's copies were written; the batch update and delete below
                    // run only after all workers for the account have finished.
                    var _UpdateId = new List<long>();
                    var _UpdateTags = new List<Prilarix.Data.V3.Parameters>();

                    // Plans are grouped and run in parallel as in CopyPlans. Every worker writes
                    // only its own per-plan lists until the merge under the lock.
                    System.Threading.Tasks.Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aSourceDic[item], AppConfig.TaskCount), plans =>
                    {
                        foreach (var plan in plans)
                        {
                            //人工终止
                            if (_Progress != null && _Progress.IsCancel)
                            {
                                break;
                            }

                            Prilarix.HuiChuan.Common.BCommandHelper.PasteModel(item, aTargetAcc, (sourceAcc, targetAcc, pasteProgress) =>
                            {
                                //开始指令组装
                                var _CommandList = new List<Command>();
                                // Unlike CopyPlans, the command list above is created inside the
                                // callback and executed once, after all chunks of the plan. A
                                // single result therefore decides whether the plan's sources are
                                // changed.
                                var _PlanDeleteAddId = new List<long>();
                                var _PlanUpdateId = new List<long>();
                                var _PlanUpdateTags = new List<Prilarix.Data.V3.Parameters>();
                                //目标账户下要粘贴到的计划
                                var _TargetPlans = new Dictionary<long, List<long>> { { aTargetAcc, targetPlans[plan] } };

                                var _DataReaderIdea = DataReaderHelper.GetDataReaderSEMSeniorProductDetailsEditorThenSplit(BaseColumns, item, plan, ListSplitHelper<long>.SubsectionCount, AppConfig.ReadLimitSplit);
                                foreach (var _DataReaderIdeaA in _DataReaderIdea)
                                {
                                    // The chunk's idea ids are joined with commas, their delete
                                    // columns are read in a second query, and the rows are mapped
                                    // by IdeaId. This gives BTag.UpdateTagParameter the matching
                                    // delete-column row for each edited idea.
                                    var _DataReaderOption = DataReaderHelper.GetDataReaderSEMSeniorProductDetailsEditor(DeleteColumns, string.Join(",", _DataReaderIdeaA.Select(x => x[SEMSeniorProductDetailsEditor.IdeaId])));
                                    var _MapDataReader = BDataReaderItemHelper.GetKeyValues(_DataReaderOption, SEMSeniorProductDetailsEditor.IdeaId);

                                    //处理数据
                                    foreach (var dataReader in _DataReaderIdeaA)
                                    {
                                        //人工终止
                                        if ((_Progress != null && _Progress.IsCancel) || pasteProgress != null && pasteProgress.IsCancel)
                                        {
                                            break;
                                        }

                                        // Every row is copied whatever its EditorTag. The tag
                                        // decides only what happens to the source row after a
                                        // successful copy.
                                        InsertCopiedIdeas(aTargetAcc, item, dataReader, _TargetPlans, _CommandList, pasteProgress);

                                        //未设置值的不做处理
                                        if ((int)dataReader[SEMSeniorProductDetailsEditor.EditorTag] == 0)
                                        {
                                            // EditorTag 0 rows are copied but stay unchanged in
                                            // the source. For example, rows tagged 0, 1 and 2 give
                                            // one untouched source row, one id queued for
                                            // deletion, and one id queued for update with its tag
                                            // parameter.
                                            continue;
                                        }
                                        //新建的
                                        else if ((int)dataReader[SEMSeniorProductDetailsEditor.EditorTag] == 1)
                                        {
                                            // Tag 1 rows are removed from the source by the batch
                                            // delete after all plans of the account finish.
                                            _PlanDeleteAddId.Add((long)dataReader[SEMSeniorProductDetailsEditor.IdeaId]);
                                        }
                                        //新编辑的
                                        else
                                        {
                                            // Any tag other than 0 or 1 goes here. The batch below
                                            // sets EditorTag to 3 on these rows and inserts their
                                            // collected tag rows.
                                            _PlanUpdateId.Add((long)dataReader[SEMSeniorProductDetailsEditor.IdeaId]);
                                            //处理标签
                                            _PlanUpdateTags.Add(BTag.UpdateTagParameter(_MapDataReader, dataReader, ELocalMateriayType.SEMSeniorProductDetails));
                                        }
                                    }
                                }

                                //操作
                                // A failed or cancelled copy, or one with no progress (ExCommand then runs nothing), keeps this plan's sources.
                                if (pasteProgress != null && BCommandHelper.ExCommand(_TargetIndex, _CommandList, pasteProgress, CommandTitle, _CommandList.Count / 3) >= 0
                                    && !(_Progress != null && _Progress.IsCancel) && !pasteProgress.IsCancel)
                                {
                                    // _UpdateId serves as the lock object for all three shared
                                    // lists, so it must stay the same instance while workers run.
                                    lock (_UpdateId)
                                    {
                                        _DeleteAddId.AddRange(_PlanDeleteAddId);
                                        _UpdateId.AddRange(_PlanUpdateId);
                                        _UpdateTags.AddRange(_PlanUpdateTags);
                                    }
                                }
                            }, _Progress, null);
                        }

                    });

                    //批量修改
                    if (_UpdateId.Count > 0)
                    {
                        // This runs on the source database once per account and sets EditorTag to
                        // 3 for every collected id in one statement. All collected tag parameters
                        // are then inserted in one call.
                        var _CommandToUpdate = SEMSeniorProductDetailsEditor.Update(SEMSeniorProductDetailsEditor.EditorTag == 3);
                        // The where clause matches IdeaId against the array of all ids collected
                        // from successful plans.
                        _CommandToUpdate.WhereBuilder = SEMSeniorProductDetailsEditor.IdeaId == _UpdateId.ToArray();
                        _CommandToUpdate.ExecuteNonQuery(_SourceIndex);
                        Prilarix.Data.V3.HuiChuan.Tag.Insert(_UpdateTags.ToArray()).ExecuteNonQuery(_SourceIndex);

                    }
                    //批量删除
                    if (_DeleteAddId.Count > 0)
                    {
                        // These calls remove the editor rows, tags and idea-list rows of tag 1
                        // ideas in that order. If one throws, the later deletes and the remaining
                        // source accounts are skipped.
                        EditorQueries.DeleteByIdeaIds(_SourceIndex, _DeleteAddId);
                        BTag.DeleteTag(_SourceIndex, _DeleteAddId, ELocalMateriayType.SEMSeniorProductDetails, isThrowError: true);
                        BSEMIdeaList.Delete(_SourceIndex, _DeleteAddId);
                    }
                }

            }
            catch (Exception ex)
            {
                // Copies for earlier plans may already be executed in the target, so an exception
                // here can leave ideas both copied and still present in the source.
                AppLogger.Logger.Error(_LogCaption.ImportProductLog, ex);
            }
        }
        #endregion

        #region excel导入操作

        #endregion

        #region 批量删除(标签也应该删除)

        #endregion
    }
}
