using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3.Toutiao;
using Prilarix.ExControl;
using QuaveNor;
using static QuaveNor.Extensions;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using PlanInfo = global::QuaveNor.Model.PlanTtInfo;
using PlanList = global::QuaveNor.Model.PlanTtList;
using PlanBidEdit = global::QuaveNor.Model.PlanTtBidEdit;
using PlanBudgetEdit = global::QuaveNor.Model.PlanTtBudgetEdit;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.TouTiao.Client.Controls
{
    using QuaveNor.Toutiao;
    public partial class PlanControl : MainControlContent
    {
        // Moved word for word from .UpdateBid (which stays out on its bid edit): .MenuItems's delivery-mode worker.
        /// <summary>
        /// Builds one progress item per batch that sets the delivery speed mode on each plan. The
        /// edit sends the full plan data.
        /// </summary>
        private List<IProgress> Update_Plan_SpeedType(EGroupPutInSpeedType value)
        {
            return Op((item) =>
            {
                int count = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Group, EOperationType.Update);
                List<List<long>> items_split = ListSplitHelper<long>.SplitByCount(item.keys, count);

                List<IProgress> progressList = new List<IProgress>();

                foreach (var its in items_split)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    List<PlanEdit> planEditor = new List<PlanEdit>();

                    // Plans are fetched only when the batch runs, so the edit starts from their
                    // current state.
                    sp.StartRunFunction = (p, parent) =>
                    {
                        ///  获取计划
                        foreach (long key in its)
                        {
                            PlanEdit plan;
                            // If any plan in the batch cannot be read, a message is shown and the
                            // whole batch fails. Nothing in it is edited, including plans already
                            // fetched.
                            if (!PlanOperQuery(item.accId, key, out plan))
                            {
                                JwMessageBox.Show(CMessageText.GetErrorDataAndTry);
                                return ProgressState.Fail;
                            }

                            plan.FlowControlMode = (QuaveNor.EGroupPutInSpeedType)value;
                            planEditor.Add(plan);
                        }

                        // DataOperation.All sends every field of the fetched plan with only
                        // FlowControlMode changed.
                        ReturnArray<PlanInfo> result = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.All);

                        List<long> Ids = new List<long>();

                        if (result.Status == EStatus.Success)
                        {
                            foreach (var info in result.Datas)
                            {
                                Ids.Add((long)info.PlanId);
                            }
                            if (Ids.Count > 0)
                            {
                                QuaveNor.Toutiao.Plan.List(item.accId, new PlanList
                                {
                                    Ids = Ids.ToArray()
                                });
                            }
                        }


                        // When the edit fails, each rejected plan is logged. The batch still
                        // reports Complete.
                        if (result.Status != EStatus.Success)
                        {
                            foreach (Fail fail in result.Fails)
                            {
                                p.WriteLog((EPlatform.CSJ).ToDesc(), item.accId.ToString(), fail.GetItem<long>(its).ToString(), fail.Code.ToString(), fail.Message);
                            }
                        }
                        return ProgressState.Complete;
                    };

                    progressList.Add(sp);
                }
                return progressList;
            });
        }
    }
}
