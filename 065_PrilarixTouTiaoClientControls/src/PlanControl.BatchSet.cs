/*
 * Applies bulk changes to the selected ad plans: region, audience package, privative words and
 * plan names. Each public method passes SelectWithProgress a function that takes one selection
 * (plat, accId, keys), splits its keys into chunks and returns one Progress per chunk. Building
 * that list sends nothing: the work runs later, inside each Progress's StartRunFunction. The plan
 * edits collect a PlanEdit per id from CheckCampaignBudgetMode, send the chunk through Plan.Edit,
 * pass the returned plan ids to Plan.List on success, and log each Fail on failure. The privative
 * word method goes one plan per Progress through Tools.UpdatePrivativeWordAd instead.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Client.Controls.Target;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using Prilarix.TouTiao.Client.Controls.Modules;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Markup;
using AudienceItem = global::QuaveNor.Model.AudienceItem;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using PlanInfo = global::QuaveNor.Model.PlanTtInfo;
using PlanList = global::QuaveNor.Model.PlanTtList;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 计划控件交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent, IComponentConnector, IStyleConnector
    {
        //批量设置地域
        public void BatchSetRegion(TargetRegionData value)
        {
            // The lambda runs once per selection that SelectWithProgress yields, and the
            // progresses it returns carry the deferred work.
            this.SelectWithProgress(item =>
            {
                // The platform's quantity limit is the count given to SplitByCount, and each
                // resulting list becomes one Progress and one Plan.Edit request.
                int num = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, (EMaterialType)3, (EOperationType)2);
                List<List<long>> keys = Prilarix.Common.ListSplitHelper<long>.SplitByCount(item.keys, num);
                List<IProgress> progresses = new List<IProgress>();
                foreach (List<long> its in keys)
                {
                    // planEditor is declared per chunk outside the closure, so a progress that ran
                    // more than once would keep adding to the same list.
                    List<PlanEdit> planEditor = new List<PlanEdit>();
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (long de in its)
                        {
                            PlanEdit planEdit;
                            // Each plan must pass CheckCampaignBudgetMode, which also supplies the
                            // PlanEdit to fill. On the first plan that fails, a message box is
                            // shown and the chunk stops with state 2 before Edit, so none of its
                            // plans are sent, not even those already prepared.
                            if (!this.CheckCampaignBudgetMode(item.accId, de, out planEdit))
                            {
                                JwMessageBox.Show(t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(47284));
                                return (ProgressState)2;
                            }
                            // RegionType must have a value, because reading Value on an empty
                            // nullable throws InvalidOperationException.
                            planEdit.District = new QuaveNor.Toutiao.EDistrict?(value.RegionType.Value);
                            planEdit.City = value.Region;
                            // Only District, City and LocationType are set, so any other field of
                            // the PlanEdit is sent as CheckCampaignBudgetMode returned it.
                            planEdit.LocationType = (QuaveNor.ELocationType?)value.LocationType;
                            planEditor.Add(planEdit);
                        }
                        // The whole chunk goes in one request. The third argument is 0 here, while
                        // the audience method passes (DataOperation)3.
                        ReturnArray<PlanInfo> returnArray = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), 0);
                        List<long> longList = new List<long>();
                        // Status is checked twice with opposite conditions, so a response takes
                        // exactly one of the two branches.
                        if (returnArray.Status == 0)
                        {
                            // Each returned PlanInfo must carry a PlanId, since reading Value on a
                            // missing one throws. The result of Plan.List is not used here.
                            foreach (PlanInfo data in returnArray.Datas)
                                longList.Add(data.PlanId.Value);
                            if (longList.Count > 0)
                                QuaveNor.Toutiao.Plan.List(item.accId, new PlanList()
                                {
                                    Ids = longList.ToArray()
                                });
                        }
                        if (returnArray.Status != 0)
                        {
                            // Each failure is logged as platform, account, plan id, code and
                            // message. The plan id is looked up in this batch.
                            foreach (Fail fail in returnArray.Fails)
                                sp.WriteLog(new string[5]
                                {
                                    ((EPlatform)6).ToDesc(),
                                    item.accId.ToString(),
                                    fail.GetItem<long>(its).ToString(),
                                    fail.Code.ToString(),
                                    fail.Message
                                });
                        }
                        // The chunk reports state 1 even when Edit failed, so failures show only
                        // in the progress log.
                        return (ProgressState)1;
                    };
                    progresses.Add(sp);
                }
                return progresses;
            });
        }

        //批量设置定向
        public void BatchSetAudience(AudienceItem value)
        {
            // Follows the same chunk, check and Edit flow as BatchSetRegion, but sets only the
            // audience package.
            this.SelectWithProgress(item =>
            {
                int num = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, (EMaterialType)3, (EOperationType)2);
                List<List<long>> keys = Prilarix.Common.ListSplitHelper<long>.SplitByCount(item.keys, num);
                List<IProgress> progresses = new List<IProgress>();
                foreach (List<long> its in keys)
                {
                    List<PlanEdit> planEditor = new List<PlanEdit>();
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (long de in its)
                        {
                            PlanEdit planEdit;
                            // As in the region method, one failed budget-mode check drops the
                            // whole chunk and ends it with state 2.
                            if (!this.CheckCampaignBudgetMode(item.accId, de, out planEdit))
                            {
                                JwMessageBox.Show(t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(47284));
                                return (ProgressState)2;
                            }
                            // Every plan in every chunk gets the same package id from value.
                            planEdit.AudiencePackageId = value.AudiencePackageId;
                            planEditor.Add(planEdit);
                        }
                        ReturnArray<PlanInfo> returnArray = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), (DataOperation)3);
                        List<long> longList = new List<long>();
                        if (returnArray.Status == 0)
                        {
                            foreach (PlanInfo data in returnArray.Datas)
                                longList.Add(data.PlanId.Value);
                            if (longList.Count > 0)
                                QuaveNor.Toutiao.Plan.List(item.accId, new PlanList()
                                {
                                    Ids = longList.ToArray()
                                });
                        }
                        if (returnArray.Status != 0)
                        {
                            foreach (Fail fail in returnArray.Fails)
                                sp.WriteLog(new string[5]
                                {
                                    ((EPlatform)6).ToDesc(),
                                    item.accId.ToString(),
                                    fail.GetItem<long>(its).ToString(),
                                    fail.Code.ToString(),
                                    fail.Message
                                });
                        }
                        return (ProgressState)1;
                    };
                    progresses.Add(sp);
                }
                return progresses;
            });
        }

        //编辑计划
        public void BatchSetPlanPrivateWord(PrivativeWordItem item)
        {
            this.SelectWithProgress(planItem =>
            {
                // The count is fixed at 1 instead of a platform limit. The body reads only
                // its.First(), so any further id in a chunk would not be processed.
                List<List<long>> keys = Prilarix.Common.ListSplitHelper<long>.SplitByCount(planItem.keys, 1);
                List<IProgress> progresses = new List<IProgress>();
                foreach (List<long> its in keys)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        // PlanPrivativeSet builds the update from the chosen words. A null result
                        // is logged with no code and returns state 1, so the other plans still
                        // run.
                        PrivativeWordAdUpdate wordAdEdit = this.PlanPrivativeSet(planItem.accId, its.First(), item);
                        if (wordAdEdit == null)
                        {
                            sp.WriteLog(new string[5]
                            {
                                ((EPlatform)6).ToDesc(),
                                planItem.accId.ToString(),
                                its.First().ToString(),
                                null,
                                t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(875888)
                            });
                            return (ProgressState)1;
                        }
                        // AccountId and AdId are set after PlanPrivativeSet returns, so the
                        // selection's account and plan id are what get sent.
                        wordAdEdit.AccountId = planItem.accId;
                        wordAdEdit.AdId = its.First();
                        // Only Status and Fails of the response are read, and its data is ignored.
                        QuaveNor.Return<GetPrivativeWordData> returnArray = Tools.UpdatePrivativeWordAd(planItem.accId, wordAdEdit);

                        if (returnArray.Status != 0)
                        {
                            // A failed update writes a row in the same five-column shape as the
                            // plan edits: platform, account, plan id, code and message.
                            foreach (Fail fail in returnArray.Fails)
                                sp.WriteLog(new string[5]
                                {
                                    ((EPlatform)6).ToDesc(),
                                    planItem.accId.ToString(),
                                    fail.GetItem<long>(its).ToString(),
                                    fail.Code.ToString(),
                                    fail.Message
                                });
                        }
                        return (ProgressState)1;
                    };
                    progresses.Add(sp);
                }
                return progresses;
            });
        }

        //批量重命名
        public void BatchRename(Dictionary<long, List<KeyValueItem>> tdic, ModuleNameBatchItem value)
        {
            // This overload builds the selection from tdic: each dictionary entry becomes one
            // SelectedIndex tagged with EPlatform.Toutiao, holding the entry's key and list.
            this.SelectWithProgress(() => tdic.Select(kv => new SelectedIndex<KeyValueItem>((int)EPlatform.Toutiao, kv.Key, kv.Value)).ToList(), item =>
            {
                int num = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, (EMaterialType)3, (EOperationType)2);
                // The KeyValueItem pairs are chunked by the platform limit, but each Progress uses
                // only the first pair of its chunk.
                List<List<KeyValueItem>> keyValueItemListList = Prilarix.Common.ListSplitHelper<KeyValueItem>.SplitByCount(item.keys, num);
                List<IProgress> progresses = new List<IProgress>();
                foreach (List<KeyValueItem> idList in keyValueItemListList)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        PlanEdit planEdit;
                        // The first pair's Key is the plan id, converted with MyConvert.ToLong and
                        // 0L given as the second argument. A failed budget-mode check shows the
                        // message box and returns state 2.
                        if (!this.CheckCampaignBudgetMode(item.accId, MyConvert.ToLong(idList.First<KeyValueItem>().Key, 0L), out planEdit))
                        {
                            JwMessageBox.Show(t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(47284));
                            return (ProgressState)2;
                        }
                        // The new name comes from the pair's Value, not from value. When value is
                        // null, the plan is submitted with the name CheckCampaignBudgetMode
                        // returned.
                        if (value != null)
                            planEdit.PlanName = idList.First<KeyValueItem>().Value;
                        // The plan is wrapped in a one-element array because Plan.Edit takes an
                        // array, and the third argument is 0 as in the region method.
                        ReturnArray<PlanInfo> returnArray = QuaveNor.Toutiao.Plan.Edit(item.accId, new PlanEdit[1]
                        {
                            planEdit
                        }, 0);
                        List<long> longList = new List<long>();
                        if (returnArray.Status == 0)
                        {
                            foreach (PlanInfo data in returnArray.Datas)
                                longList.Add(data.PlanId.Value);
                            if (longList.Count > 0)
                                QuaveNor.Toutiao.Plan.List(item.accId, new PlanList()
                                {
                                    Ids = longList.ToArray()
                                });
                        }
                        if (returnArray.Status != 0)
                        {
                            foreach (Fail fail in returnArray.Fails)
                                sp.WriteLog(new string[5]
                                {
                                    ((EPlatform)6).ToDesc(),
                                    item.accId.ToString(),
                                    fail.GetItem<long>(longList.ToArray()).ToString(),
                                    fail.Code.ToString(),
                                    fail.Message
                                });
                        }
                        // As in the other methods, the run ends with state 1 whatever the edit's
                        // status was, so failures show only in the progress log.
                        return (ProgressState)1;
                    };
                    progresses.Add(sp);
                }
                return progresses;
            });
        }

        // The written view (PlanControl.xaml) connects no events from styles.
        void IStyleConnector.Connect(int connectionId, object target) { }
    }
}
