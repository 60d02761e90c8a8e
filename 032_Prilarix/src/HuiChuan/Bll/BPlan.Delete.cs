using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // DeletePlan(long, List<long>, Progress), moved word for word from BPlan.BidDelete.cs (BPlan.GroupMove and BBatchWorkData call it; .BidDelete stays out).
    public partial class BPlan
    {
        /// <summary>
        /// Deletes plans that exist only locally (EditorTag equals the Plan type). It removes their
        /// bids, objectives, list rows, tags and child creatives. All other plans are only marked
        /// for deletion. The return value is the number of affected rows, summed across parallel
        /// chunks under a shared lock.
        /// </summary>
        public static int DeletePlan(long acc, List<long> list, Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> list2 = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // The lock object is a string returned from the lookup. All callers share it only
                // if the lookup returns the same instance each time.
                string _Lock = StringResources.StringLookup.GetMessage(129016);
                ConcurrentBag<long> result = new ConcurrentBag<long>();
                Parallel.ForEach(list2, delegate (List<long> items)
                {
                    if (items != null && items.Count != 0)
                    {
                        Command command = BPlanEditor.GetJoinCommand(new SqlColumn[] { PlanList.GroupId, PlanEditor.PlanId, PlanEditor.EditorTag, PlanEditor.RepeatTag });
                        command.WhereBuilder = (PlanEditor.PlanId == (Value)items.ToArray());
                        List<long> need = new List<long>();
                        List<long> update = new List<long>();
                        command.ExecuteDataReader(_Index, delegate (DataReaderItem x)
                        {
                            try
                            {
                                // A RepeatTag of 1 queues the parent group so that its repeat
                                // flags are recalculated once every chunk has finished.
                                if (x[PlanEditor.RepeatTag].ToString().Equals(1.ToString()))
                                {
                                    result.Add((long)x[PlanList.GroupId]);
                                }
                                if (x[PlanEditor.EditorTag].ToString().Equals(((int)ELocalMateriayType.Plan).ToString()))
                                {
                                    need.Add((long)x[PlanEditor.PlanId]);
                                    return true;
                                }
                                update.Add((long)x[PlanEditor.PlanId]);
                                return true;
                            }
                            catch (Exception ex)
                            {
                                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(129140), ex);
                                return false;
                            }
                        });
                        if (need != null && need.Count > 0)
                        {
                            int affectRow = BPlanEditor.Delete(_Index, need);
                            // Bids and objectives are removed only when the editor delete affected
                            // at least one row. The list rows, tags and creatives below are
                            // removed regardless.
                            if (affectRow > 0)
                            {
                                BPlanEditor.Deletebid(_Index, need);
                            }
                            if (affectRow > 0)
                            {
                                BPlanEditor.DeleteObj(_Index, need);
                            }
                            string text = _Lock;
                            bool lockTaken = default(bool);
                            try
                            {
                                Monitor.Enter(text, ref lockTaken);
                                _Count += affectRow;
                            }
                            finally
                            {
                                if (lockTaken)
                                {
                                    Monitor.Exit(text);
                                }
                            }
                            BPlanList.Delete(_Index, need);
                            BPlanEditor.DeletePlanTags(_Index, need);
                            foreach (long item in need)
                            {
                                List<long> ids = new List<long>();
                                Command command2 = IdeaList.Select((SqlColumn)IdeaList.IdeaId);
                                command2.WhereBuilder = (IdeaList.PlanId == (Value)item);
                                DataReader dataReader = command2.ExecuteDataReader(_Index);
                                // Ideas are queried one plan at a time, so large selections cost
                                // one query per plan.
                                foreach (DataReaderItem item2 in from x in dataReader.Read()
                                                                 select x)
                                {
                                    ids.Add((long)item2[IdeaList.IdeaId]);
                                }
                                ChildrenEditorDelete(_Index, ids);
                            }
                        }
                        if (update != null && update.Count > 0)
                        {
                            int num = BPlanEditor.UpdateToDelete(_Index, update);
                            string text = _Lock;
                            bool lockTaken = default(bool);
                            try
                            {
                                Monitor.Enter(text, ref lockTaken);
                                _Count += num;
                            }
                            finally
                            {
                                if (lockTaken)
                                {
                                    Monitor.Exit(text);
                                }
                            }
                            // Fewer rows marked than requested is logged, but the call continues
                            // and does not fail.
                            if (update != null && num < update.Count)
                            {
                                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                            }
                        }
                    }
                });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // This is skipped when cancelled. Any deletes that already ran stay applied, even
                // though the method returns 0.
                BPlanEditor.UpdateTagRepeat(_Index, result.ToList());
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144572), ex);
                return _Count;
            }
        }
    }
}
