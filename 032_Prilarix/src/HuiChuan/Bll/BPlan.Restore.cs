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
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // RestorePlan (033 PlanControl's restore), moved word for word from BPlan.BidDelete, which stays out
    // on its bid edit and DeletePlan (MEditPriceItem members, MLocalSetter, the older Parameters API).
    public partial class BPlan
    {
        /// <summary>
        /// Plans with EditorTag "03" are removed entirely. Plans tagged "02", "20", "21" or "22"
        /// are rebuilt from their stored list, plan, bid and objective rows. All other tags are
        /// left unchanged. Local tags for both groups are then cleared.
        /// </summary>
        public static int RestorePlan(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            int SetEditTo = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return SetEditTo;
                }
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                List<SqlColumn> GetPlanList = new List<SqlColumn>
                {
                    PlanEditor.PlanId,
                    PlanEditor.EditorTag,
                    PlanList.GroupId
                };
                Command command = PlanEditor.Select(GetPlanList.ToArray());
                command.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, (SqlColumn)PlanEditor.PlanId, list);
                Command command2 = PlanList.Select(RestoreColumns.ToArray());
                command2.InnerJoin(Plan, new ColumnPair[] { new ColumnPair(PlanList.PlanId, Prilarix.Data.V3.HuiChuan.Plan.PlanId) });
                command2.InnerJoin(PlanBidType, new ColumnPair[] { new ColumnPair(PlanList.PlanId, PlanBidType.PlanId) });
                command2.InnerJoin(PlanObjective, new ColumnPair[] { new ColumnPair(PlanList.PlanId, PlanObjective.PlanId) });
                List<long> NeedDeleteIds = new List<long>();
                List<long> NeedRestoreIds = new List<long>();
                command.ExecuteDataReader(_Index, delegate (DataReaderItem x)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    switch (x[PlanEditor.EditorTag].ToString())
                    {
                        case "03":
                            NeedDeleteIds.Add((long)x[PlanEditor.PlanId]);
                            break;
                        case "02":
                        case "20":
                        case "21":
                        case "22":
                            NeedRestoreIds.Add((long)x[PlanEditor.PlanId]);
                            break;
                    }
                    return true;
                }, 10000, true);
                if (NeedDeleteIds.Count > 0)
                {
                    int AffectRow = BPlanEditor.Delete(_Index, NeedDeleteIds);
                    // A delete that affects no rows is logged, and the dependent rows are still
                    // removed.
                    if (AffectRow <= 0)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(181478));
                    }
                    BPlanList.Delete(_Index, NeedDeleteIds);
                    SetEditTo += AffectRow;
                    BPlanEditor.Deletebid(_Index, NeedDeleteIds);
                    BPlanEditor.DeleteObj(_Index, NeedDeleteIds);
                    BPlanEditor.DeletePlanTags(_Index, NeedDeleteIds);
                }
                if (NeedRestoreIds.Count > 0)
                {
                    command2.WhereBuilder = (Prilarix.Data.V3.HuiChuan.Plan.PlanId == NeedRestoreIds.ToArray());
                    DataReader dataReader = command2.ExecuteDataReader(_Index);
                    List<Command> items = new List<Command>();
                    foreach (DataReaderItem item in dataReader.Read())
                    {
                        List<Command> list3 = BPlanEditor.RestoreCommand(item, (long)item[Prilarix.Data.V3.HuiChuan.Plan.PlanId]);
                        if (list3 != null)
                        {
                            items.AddRange(list3);
                        }
                    }
                    if (items.Count > 0)
                    {
                        int num2 = Operation.ExecuteNonQuery(_Index, items.ToArray());
                        SetEditTo += num2;
                    }
                    // The progress increment is the running total so far, which includes rows
                    // deleted above as well as rows restored. It is applied under a shared lock.
                    if (aProgress != null)
                    {
                        lock (ProgressLock)
                        {
                            int num3 = MyConvert.ToInt(aProgress.Value, 0);
                            num3 += SetEditTo;
                            aProgress.SetValue(num3);
                        }
                    }
                }
                List<long> list4 = new List<long>();
                list4.AddRange(NeedDeleteIds);
                list4.AddRange(NeedRestoreIds);
                BTag.DeleteTag(_Index, list4, ELocalMateriayType.Plan, true, null);
                // Nothing adds to _ParentIds here, so the bag is always empty at this call.
                BPlanEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());
                return SetEditTo;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(181504), ex);
                return SetEditTo;
            }
        }
    }
}
