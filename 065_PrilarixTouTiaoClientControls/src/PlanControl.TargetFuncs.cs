/*
 * Builds background tasks that apply one targeting setting (carrier, network type, article
 * category, platform, retargeting tags, gender or age) to many selected plans of one account. Most
 * methods split the selected plan ids with ListSplitHelper, using the quantity limit from
 * OperManager. Each chunk is wrapped in a Progress whose StartRunFunction loads each plan's edit
 * model, overwrites one field, sends a single Plan.Edit call and, on success, lists the edited
 * plans again by id. Nothing is sent until the caller runs a returned task. SetArticleCategoryFunc
 * works differently: it loads every plan up front, builds one task and skips the follow-up
 * listing.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Login.V4;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using JwExtensions = Prilarix.Common.Extensions;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using PlanList = global::QuaveNor.Model.PlanTtList;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.TouTiao.Client.Controls
{
    using QuaveNor.Toutiao;
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        #region 批量设置-依赖事件
        ///批量设置-运营商
        private List<IProgress> SetCarrierFunc(SelectedIndex<long> item, List<ECarrierType> value)
        {
            //分类Max
            int quantityLimit = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Electric, EOperationType.ModGuide);
            //按分类Max拆分分计划Id
            var itemkey = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);
            // Holds one task per chunk, so a selection split into three chunks returns three
            // Progress entries that run and report on their own.
            List<IProgress> ipList = new List<IProgress>();
            foreach (List<long> its in itemkey)
            {
                // Created per chunk and captured only by that chunk's closure, so batches never
                // mix plans; it is filled when the task runs, not here.
                List<PlanEdit> planEditor = new List<PlanEdit>();
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                //填充分类对应的计划数据
                sp.StartRunFunction = (p, parent) =>
                {
                    // Plans are loaded at run time rather than when the list is built, so each
                    // edit starts from the plan data current when the task executes.
                    foreach (long planId in its)
                    {
                        // If any one plan in the chunk can't be loaded, the whole chunk stops and
                        // nothing from it is sent, while other chunks still run independently.
                        if (!TryGetPlanEdit(item.accId, planId, out var edit))
                        {
                            // The user sees a message box before the task ends with Error; no
                            // failure entry is written to the task log for this case.
                            JwMessageBox.Show(TT._round.GetSession());
                            return ProgressState.Error;
                        }
                        // ToList gives each plan its own copy of the carrier list, so later
                        // changes to the caller's list or to one plan's list don't reach the
                        // others.
                        edit.Carrier = value.ToList();
                        planEditor.Add(edit);
                    }

                    //执行分组批量编辑
                    var rtn = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.None);
                    // Collects the ids the server reports as edited; it stays empty when the edit
                    // fails or returns no data.
                    var ids = new List<long>();
                    if (rtn.Status == EStatus.Success)
                    {
                        foreach (var info in rtn.Datas)
                        {
                            // Each returned item must carry a PlanId, since Value on a null
                            // nullable throws InvalidOperationException.
                            ids.Add(info.PlanId.Value);
                        }

                        if (ids.Count > 0)
                        {
                            // Requests the edited plans again by the returned ids; the ids.Count
                            // check keeps an empty id filter from being sent.
                            QuaveNor.Toutiao.Plan.List(item.accId, new PlanList() { Ids = ids.ToArray() });
                        }
                    }

                    // The task still returns Success after a failed edit, so failures show up only
                    // in these log entries and not in the returned state.
                    if (rtn.Status != EStatus.Success)
                    {
                        foreach (var fail in rtn.Fails)
                        {
                            // GetItem is given this batch (its), the plans the request
                            // sent, to find the plan id the failure belongs to.
                            sp.WriteLog(EPlatform.TouTiao.ToDesc(), item.accId.ToString(), fail.GetItem<long>(its).ToString(), fail.Code.ToString(), fail.Message);
                        }
                    }
                    //执行结束
                    return ProgressState.Success;
                };
                ipList.Add(sp);
            }

            return ipList;
        }

        ///批量设置-网络类型
        private List<IProgress> SetNetTypeFunc(SelectedIndex<long> item, List<ENetType> value)
        {
            //分类Max
            int quantityLimit = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Electric, EOperationType.ModGuide);
            //按分类Max拆分分计划Id
            var itemkey = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);
            // Same chunking as the carrier setter: one independent Progress per chunk of plan ids.
            List<IProgress> ipList = new List<IProgress>();
            foreach (List<long> its in itemkey)
            {
                List<PlanEdit> planEditor = new List<PlanEdit>();
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                //填充分类对应的计划数据
                sp.StartRunFunction = (p, parent) =>
                {
                    foreach (long planId in its)
                    {
                        // A plan that can't be loaded aborts only this chunk, with Error, before
                        // its edit request is made.
                        if (!TryGetPlanEdit(item.accId, planId, out var edit))
                        {
                            JwMessageBox.Show(TT._round.GetSession());
                            return ProgressState.Error;
                        }
                        // Each value is cast to QuaveNor.ENetType by its underlying number, so the
                        // two enums must keep matching values; ConvertAll also builds a new list
                        // for every plan.
                        edit.Ac = value.ConvertAll(x => (QuaveNor.ENetType)x);
                        planEditor.Add(edit);
                    }

                    //执行分组批量编辑
                    var rtn = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.None);
                    // Ids of the plans the server accepted, used below to list them again.
                    var ids = new List<long>();
                    if (rtn.Status == EStatus.Success)
                    {
                        foreach (var info in rtn.Datas)
                        {
                            ids.Add(info.PlanId.Value);
                        }

                        if (ids.Count > 0)
                        {
                            // Follow-up listing runs only for a successful edit that returned at
                            // least one id.
                            QuaveNor.Toutiao.Plan.List(item.accId, new PlanList() { Ids = ids.ToArray() });
                        }
                    }

                    if (rtn.Status != EStatus.Success)
                    {
                        foreach (var fail in rtn.Fails)
                        {
                            // Each failure is logged with platform, account, the plan id it maps
                            // to within this chunk, the error code and the message.
                            sp.WriteLog(EPlatform.TouTiao.ToDesc(), item.accId.ToString(), fail.GetItem<long>(its).ToString(), fail.Code.ToString(), fail.Message);
                        }
                    }
                    //执行结束
                    return ProgressState.Success;
                };
                ipList.Add(sp);
            }

            return ipList;
        }

        /// <summary>
        /// 批量设置-文章分类
        /// </summary>
        private IProgress SetArticleCategoryFunc(SelectedIndex<long> item, List<EArticleCategory> _list)
        {
            // Unlike the other setters, this builds a single task for the whole selection, with no
            // split by the quantity limit.
            Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
            List<PlanEdit> planEditor = new List<PlanEdit>();
            // Plans are loaded immediately, while the task is being built, so the edit sends the
            // data as it was at build time, not at run time.
            foreach (long planId in item.keys)
            {
                if (!TryGetPlanEdit(item.accId, planId, out var edit))
                {
                    // A failed load returns null instead of a task, so callers must check for
                    // null; no request is made for any plan of the selection.
                    JwMessageBox.Show(TT._round.GetSession());
                    return null;
                }
                // Each plan receives its own copy of the category list.
                edit.ArticleCategory = _list.ToList();
                planEditor.Add(edit);
            }

            sp.StartRunFunction = (p, parent) => {
                // Uses DataOperation.SetPointType where the other setters pass None, and the
                // edited plans are not listed again afterwards.
                var rtn = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.SetPointType);

                if (rtn.Status != EStatus.Success)
                {
                    foreach (var fail in rtn.Fails)
                    {
                        // Failures map to plan ids through the full item.keys, because this one
                        // request carried every selected plan.
                        sp.WriteLog(EPlatform.TouTiao.ToDesc(), item.accId.ToString(), fail.GetItem<long>(item.keys).ToString(), fail.Code.ToString(), fail.Message);
                    }
                }
                //执行结束
                return ProgressState.Success;
            };
            return sp;
        }

        ///批量设置-平台
        private List<IProgress> SetPlatformFunc(SelectedIndex<long> item, List<EPlatformType> value)
        {
            //分类Max
            int quantityLimit = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Electric, EOperationType.ModGuide);
            //按分类Max拆分分计划Id
            var itemkey = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);
            // One Progress per chunk of plan ids, each sending its own edit request.
            List<IProgress> ipList = new List<IProgress>();
            foreach (List<long> its in itemkey)
            {
                List<PlanEdit> planEditor = new List<PlanEdit>();
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                //填充分类对应的计划数据
                sp.StartRunFunction = (p, parent) =>
                {
                    foreach (long planId in its)
                    {
                        // Loading happens inside the task; a missing plan ends this chunk with
                        // Error before anything is sent.
                        if (!TryGetPlanEdit(item.accId, planId, out var edit))
                        {
                            JwMessageBox.Show(TT._round.GetSession());
                            return ProgressState.Error;
                        }
                        // Values are cast to QuaveNor.EPlatformType by number into a fresh list
                        // for each plan; the enums must line up value for value.
                        edit.Platform = value.ConvertAll(x => (QuaveNor.EPlatformType)x);
                        planEditor.Add(edit);
                    }

                    //执行分组批量编辑
                    var rtn = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.None);
                    // Filled only from a successful edit's data.
                    var ids = new List<long>();
                    if (rtn.Status == EStatus.Success)
                    {
                        foreach (var info in rtn.Datas)
                        {
                            ids.Add(info.PlanId.Value);
                        }

                        if (ids.Count > 0)
                        {
                            // Lists the edited platform plans again by the ids the edit returned.
                            QuaveNor.Toutiao.Plan.List(item.accId, new PlanList() { Ids = ids.ToArray() });
                        }
                    }

                    if (rtn.Status != EStatus.Success)
                    {
                        foreach (var fail in rtn.Fails)
                        {
                            // Failure entries resolve plan ids against this chunk, matching the
                            // plans this request sent.
                            sp.WriteLog(EPlatform.TouTiao.ToDesc(), item.accId.ToString(), fail.GetItem<long>(its).ToString(), fail.Code.ToString(), fail.Message);
                        }
                    }
                    //执行结束
                    return ProgressState.Success;
                };
                ipList.Add(sp);
            }

            return ipList;
        }

        #endregion

        #region 批量设置-投放标签
        ///批量设置-投放标签
        private List<IProgress> RetargetingTagsInclude(SelectedIndex<long> item, List<long> _Inc, List<long> _Exc)
        {
            //分类Max
            int quantityLimit = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Electric, EOperationType.ModGuide);
            //按分类Max拆分分计划Id
            var itemkey = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);
            // Chunking follows the same quantity limit as the other setters, one task per chunk.
            List<IProgress> ipList = new List<IProgress>();
            foreach (List<long> its in itemkey)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                // Per-chunk edit list captured by the closure below and filled when the task runs.
                List<PlanEdit> planEditor = new List<PlanEdit>();
                //填充分类对应的计划数据
                sp.StartRunFunction = (p, parent) =>
                {
                    foreach (long planId in its)
                    {
                        // One unloadable plan cancels the whole chunk with Error and sends no
                        // request for it.
                        if (!TryGetPlanEdit(item.accId, planId, out var edit))
                        {
                            JwMessageBox.Show(TT._round.GetSession());
                            return ProgressState.Error;
                        }
                        // Include and exclude are always written together, so an empty list for
                        // either side replaces that side with an empty list on every plan in the
                        // chunk.
                        edit.RetargetingTagsInclude = _Inc.ToList();
                        // ToList gives each plan separate include and exclude lists.
                        edit.RetargetingTagsExclude = _Exc.ToList();
                        planEditor.Add(edit);
                    }

                    //执行分组批量编辑
                    var rtn = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.None);
                    var ids = new List<long>();
                    if (rtn.Status == EStatus.Success)
                    {
                        foreach (var info in rtn.Datas)
                        {
                            ids.Add(info.PlanId.Value);
                        }

                        if (ids.Count > 0)
                        {
                            // Lists the edited plans again, only after a successful edit that
                            // returned ids.
                            QuaveNor.Toutiao.Plan.List(item.accId, new PlanList() { Ids = ids.ToArray() });
                        }
                    }

                    if (rtn.Status != EStatus.Success)
                    {
                        foreach (var fail in rtn.Fails)
                        {
                            // Logs each failed plan of this chunk with its code and message.
                            sp.WriteLog(EPlatform.TouTiao.ToDesc(), item.accId.ToString(), fail.GetItem<long>(its).ToString(), fail.Code.ToString(), fail.Message);
                        }
                    }
                    //执行结束
                    return ProgressState.Success;
                };
                ipList.Add(sp);
            }

            return ipList;
        }
        #endregion

        #region 批量设置-性别
        ///批量设置-性別
        private List<IProgress> SetGenderFunc(SelectedIndex<long> item, EGender value)
        {
            //分类Max
            int quantityLimit = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Electric, EOperationType.ModGuide);
            //按分类Max拆分分计划Id
            var itemkey = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);
            // Builds one independent Progress per chunk of plan ids.
            List<IProgress> ipList = new List<IProgress>();
            foreach (List<long> its in itemkey)
            {
                List<PlanEdit> planEditor = new List<PlanEdit>();
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                //填充分类对应的计划数据
                sp.StartRunFunction = (p, parent) =>
                {
                    foreach (long planId in its)
                    {
                        // Loading runs inside the task, so gender is applied to the plan as it
                        // stands when the task executes.
                        if (!TryGetPlanEdit(item.accId, planId, out var edit))
                        {
                            JwMessageBox.Show(TT._round.GetSession());
                            return ProgressState.Error;
                        }
                        // A single gender value, cast to QuaveNor.EGender by its underlying
                        // number, is set on every plan in the chunk.
                        edit.Gender = (QuaveNor.EGender)value;
                        planEditor.Add(edit);
                    }

                    //执行分组批量编辑
                    var rtn = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.None);
                    var ids = new List<long>();
                    if (rtn.Status == EStatus.Success)
                    {
                        foreach (var info in rtn.Datas)
                        {
                            ids.Add(info.PlanId.Value);
                        }

                        if (ids.Count > 0)
                        {
                            // Follow-up listing of the edited plans by returned id.
                            QuaveNor.Toutiao.Plan.List(item.accId, new PlanList() { Ids = ids.ToArray() });
                        }
                    }

                    if (rtn.Status != EStatus.Success)
                    {
                        foreach (var fail in rtn.Fails)
                        {
                            // Failures are only logged; the task below still returns Success.
                            sp.WriteLog(EPlatform.TouTiao.ToDesc(), item.accId.ToString(), fail.GetItem<long>(its).ToString(), fail.Code.ToString(), fail.Message);
                        }
                    }
                    //执行结束
                    return ProgressState.Success;
                };
                ipList.Add(sp);
            }

            return ipList;
        }
        #endregion

        #region 批量设置-年龄
        ///批量设置-年龄
        private List<IProgress> SetAgeFunc(SelectedIndex<long> item, List<EAge> value)
        {
            //分类Max
            int quantityLimit = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Electric, EOperationType.ModGuide);
            //按分类Max拆分分计划Id
            var itemkey = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);
            // One Progress per chunk, as in the other setters.
            List<IProgress> ipList = new List<IProgress>();
            foreach (List<long> its in itemkey)
            {
                List<PlanEdit> planEditor = new List<PlanEdit>();
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                //填充分类对应的计划数据
                sp.StartRunFunction = (p, parent) =>
                {
                    foreach (long planId in its)
                    {
                        // A plan that can't be loaded ends this chunk with Error before the edit
                        // request is made.
                        if (!TryGetPlanEdit(item.accId, planId, out var edit))
                        {
                            JwMessageBox.Show(TT._round.GetSession());
                            return ProgressState.Error;
                        }
                        // Unlike the other list setters, the caller's list instance is assigned
                        // directly, so every plan in the chunk references the same list object.
                        edit.Age = value;
                        planEditor.Add(edit);
                    }

                    //执行分组批量编辑
                    var rtn = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.None);
                    var ids = new List<long>();
                    if (rtn.Status == EStatus.Success)
                    {
                        foreach (var info in rtn.Datas)
                        {
                            ids.Add(info.PlanId.Value);
                        }

                        if (ids.Count > 0)
                        {
                            // Lists the edited plans again, only when the successful edit returned
                            // ids.
                            QuaveNor.Toutiao.Plan.List(item.accId, new PlanList() { Ids = ids.ToArray() });
                        }
                    }

                    if (rtn.Status != EStatus.Success)
                    {
                        foreach (var fail in rtn.Fails)
                        {
                            // Plan ids for failures are looked up in this chunk's ids.
                            sp.WriteLog(EPlatform.TouTiao.ToDesc(), item.accId.ToString(), fail.GetItem<long>(its).ToString(), fail.Code.ToString(), fail.Message);
                        }
                    }
                    //执行结束
                    return ProgressState.Success;
                };
                ipList.Add(sp);
            }

            // The returned tasks are not started here; the edits happen only when the caller runs
            // them.
            return ipList;
        }
        #endregion
    }
}
