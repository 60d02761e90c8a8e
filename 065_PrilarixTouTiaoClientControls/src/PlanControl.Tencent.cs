// Another product's version of PlanControl's batch submits (the Tencent SDK's plan layer: APlanStep1/3,
// APlan, Bplan, Bads, ADictionary, UserOperation, LogContent/EPermissionCode.Tencent*, m_planS, and
// Cache.SelfApp.OrderOperation with ESDKType/EAPITYPE/PlanSchedule/BPlan.Batch*/DeleteAll), moved word for
// word out of PlanControl.cs and PlanControl.Menus.cs. The built submits there hand the same jobs on to
// the TouTiao workers of PlanControl.TargetFuncs/.BatchSet/.PlanEdits/.RunEdit/.UpdateBid/.Speed.cs. Left out in Prilarix.csproj.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Target;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using Prilarix.TouTiao.Helper;
using Newtonsoft.Json.Linq;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Data;
using Prilarix.TouTiao;
using Prilarix.Data;
using Prilarix.ExControl.Models;
using log4net;
using Prilarix.TouTiao.Client.Controls.Models;
using Path = System.IO.Path;
using Prilarix.Control.Shell;
using EResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class PlanControl
    {
        // From PlanControl.cs
        private IResult Module_ClickSubmit_BtnSetAge(UserControlPopup.ButtonType a, object s)
        {
            var m = (ModuleAge)s;
            var value = m.Result.Data;
            //执行设置
            var result = this.BatchUpdate(this.GetSelectedKeys,
                (k, i) =>
                {
                    // SelectedIndex is the row position in m_planS, so the plan list must still
                    // match the grid order while the batch runs.
                    var plan = m_planS[k.SelectedIndex];
                    if (plan == null || plan.planid <= 0 || plan.accountid <= 0)
                    {
                        i.ReportProgress(k.SelectedIndex, "设置年龄失败,获取计划数据失败。",
                            ResultState.Fail);
                        return;
                    }

                    int result;
                    List<EAge> age;
                    // An empty choice, or a choice of only Unlimited, clears the age targeting
                    // rather than writing a list, and the row is then shown and logged as
                    // Unlimited.
                    if (value.Count == 0 || value.Count == 1 && value[0] == EAge.Unlimited)
                    {
                        result = BPlan.SetAgeWhereAdNull(plan.accountid, new PlanItem
                        {
                            planid = plan.planid
                        });
                        age = new List<EAge> { EAge.Unlimited };
                    }
                    else
                    {
                        // When specific ages are chosen alongside Unlimited, Unlimited is dropped
                        // so only the concrete ranges are written.
                        age = value.Where(d => d != EAge.Unlimited).ToList();
                        var temp = new PlanItem
                        {
                            planid = plan.planid
                        };
                        // A freshly built PlanItem whose age holds a JSON object is given an empty
                        // array so UpdateAge starts from a typed list.
                        if (temp.age is JObject)
                        {
                            temp.age = new EAge[] { };
                        }

                        result = BPlan.UpdateAge(plan.accountid, temp,
                            age.ToList());
                    }

                    if (result >= 0)
                    {
                        var operationDesc = $"计划名称:{plan.name},批量设置年龄:{string.Join(",", age)}为成功";
                        UserOperation.Record(Functions.Plan, Operation.Set, plan.accountid,
                            plan.planid, 0, 0, 0, 0, operationDesc);

                        i.ReportProgress(k.SelectedIndex, "设置计划年龄成功", ResultState.Success);
                        // Grid updates must run on the UI thread because this callback runs inside
                        // the batch worker.
                        InvokeHelper.Invoke(delegate
                        {
                            // The grid cell sorts by the largest age code in the list, for example
                            // ages with codes 2 and 4 sort as "4", while the list itself is kept
                            // as the display value.
                            JwDataGrid_Unit.UpdateValue(
                                new KeyValueItem(Functions.Plan, plan.key, PlanViewModel.FoAge,
                                    age.Max(d => (int)d).ToString(), age));

                            InvokeHelper.BeginInvoke(DisplayPlanInfomation, null, true,
                                System.Windows.Threading.DispatcherPriority.Normal);
                        });
                    }
                    else
                    {
                        i.ReportProgress(k.SelectedIndex, "设置计划年龄失败", ResultState.Fail);
                        LogContent.Write($"计划设置年龄失败,计划id：{plan.planid}",
                            EPermissionCode.TencentPlanSetAge);
                    }
                },
                "设置计划年龄");
            // The popup's own result is handed back only when every selected plan succeeded; on a
            // partial or total failure the batch result is returned instead, carrying the per-row
            // states.
            return result.State == (int)EBatchResultState.All ? m.Result : result;
        }

        private IResult Module_ClickSubmit_BtnRegion(UserControlPopup.ButtonType a, object s)
        {
            var m = (ModuleRegions)s;
            var value = m.Result.Data;
            var result = this.BatchUpdate(this.GetSelectedKeys,
                (k, i) =>
                {
                    var plan = m_planS[k.SelectedIndex];
                    if (plan == null || plan.planid <= 0 || plan.accountid <= 0)
                    {
                        i.ReportProgress(k.SelectedIndex, "设置地域失败,获取计划数据失败。",
                            ResultState.Fail);
                        return;
                    }

                    var result = BPlan.UpdateUpdateCityWithDistrictCustomDirection(plan.accountid, plan.planid,
                        value.Region, value.RegionVersion, value.RegionType, value.LocationType);

                    if (result >= 0)
                    {
                        var operationDesc = $"计划名称:{plan.name},批量设置地域:{string.Join(",", value.Region)}为成功";
                        UserOperation.Record(Functions.Plan, Operation.Set, plan.accountid, plan.planid,
                            0, 0, 0, 0, operationDesc);

                        i.ReportProgress(k.SelectedIndex, "设置地域成功", ResultState.Success);
                    }
                    else
                    {
                        i.ReportProgress(k.SelectedIndex, "设置地域失败", ResultState.Fail);
                        LogContent.Write($"计划设置地域失败,计划id：{plan.planid}", EPermissionCode.TencentPlanSetRegion);
                    }
                }, "设置计划地址");
            return result.State == (int)EBatchResultState.All ? m.Result : result;
        }

        private IResult Module_ClickSubmit_BtnDeliveryRange(UserControlPopup.ButtonType a, object s)
        {
            var m = (TargetPackageControl)s;
            var value = m.Result.Data;

            //执行设置
            var result = this.BatchUpdate(this.GetSelectedKeys,
                (k, i) =>
                {
                    var plan = m_planS[k.SelectedIndex];
                    if (plan == null || plan.planid <= 0 || plan.accountid <= 0)
                    {
                        i.ReportProgress(k.SelectedIndex, "设置推广范围失败,获取计划数据失败。",
                            ResultState.Fail);
                        return;
                    }
                    bool result;
                    // A custom package is applied by its id alone; otherwise the whole
                    // self-defined targeting is sent.
                    if (value.IsCustom)
                    {
                        result = APlanStep3.UpdateCustom(plan.accountid, plan.planid, value.CustomId);
                    }
                    else
                    {
                        result = APlanStep3.UpdateSelf(plan.accountid, plan.planid, value);
                    }

                    if (result)
                    {
                        var operationDesc = $"计划名称:{plan.name},批量设置定向包:{value.Name}为成功";
                        UserOperation.Record(Functions.Plan, Operation.Set, plan.accountid, plan.planid,
                            0, 0, 0, 0, operationDesc);

                        i.ReportProgress(k.SelectedIndex, "设置推广范围成功", ResultState.Success);
                    }
                    else
                    {
                        i.ReportProgress(k.SelectedIndex, "设置推广范围失败", ResultState.Fail);
                        LogContent.Write($"计划设置推广范围失败,计划id：{plan.planid},{value.Name}", EPermissionCode.TencentPlanSetCrowd);
                    }
                }, "设置推广范围");
            return result.State == (int)EBatchResultState.All ? m.Result : result;
        }

        private IResult Module_ClickSubmit_BtnPri(UserControlPopup.ButtonType a, object s)
        {
            var m = (ModulePrivativeWord)s;
            var value = m.Result.Data;
            //执行设置
            var result = this.BatchUpdate(this.GetSelectedKeys,
                (k, i) =>
                {
                    var plan = m_planS[k.SelectedIndex];
                    var dic = ADictionary.Select(ESubject.Plan);
                    // With an empty plan dictionary every selected plan is reported as failed and
                    // nothing is sent.
                    if (dic.Count == 0)
                    {
                        i.ReportProgress(k.SelectedIndex, $"未找到计划名称{GetSelectedItem().name}的id,请联系客服处理", ResultState.Fail);
                        return;
                    }

                    var result = APlan.SetPrivativeWord(plan.accountid, plan.planid, value.PW.ToArray(), value.IsEffect,
                        out _);

                    // Success here requires a positive count, whereas the age and region steps
                    // accept zero.
                    if (result > 0)
                    {
                        i.ReportProgress(k.SelectedIndex, "设置否定词成功", ResultState.Success);
                    }
                    else
                    {
                        i.ReportProgress(k.SelectedIndex, $"设置否定词失败", ResultState.Fail);
                        LogContent.Write($"计划设置否定词失败,计划id：{plan.planid}、{value.FindString}", EPermissionCode.TencentPlanEdit);
                    }

                }, "设置否定词");
            return result.State == (int)EBatchResultState.All ? m.Result : result;
        }

        private IResult Module_ClickSubmit_Rename(UserControlPopup.ButtonType a, UserControlPopup s)
        {
            var m = (ModuleNameBatch)s;

            var value = m.Result.Data;
            var selectedIndex = JwDataGrid_Unit.GetSelectedKeys();
            var plans = selectedIndex?.Select(c => (PlanItem)c.Tag)?.Select(c => new KeyValueItem(c.key, c.name, c)).ToArray();
            try
            {

                // Each date or time character in the find text gets a ￥ prefix before the pattern
                // is built, so these characters are read in the same ￥ form as the sequence
                // markers in the popup hint.
                foreach (var x in new[] { "年", "月", "日", "时", "分", "秒" })
                {
                    if (value.FindString.Contains(x))
                    {
                        value.FindString = value.FindString.Replace(x, "￥" + x);
                    }
                }

                //计算新名称
                for (var i = 0; i < plans.Length; i++)
                {
                    if (MyConvert.ToLong(plans[i].Key, 0) > 0)
                    {
                        plans[i].Value = value.Type == 2 ? WordEditHelper.GetWordEditRegex(value.FindString, value.IsCaps).Replace(plans[i].Value, value.ReplaceString) : value.Items[i];
                    }
                }
            }
            catch (Exception)
            {
                // If building or applying the pattern throws, every name is recomputed with a
                // plain literal replace, so a malformed pattern still yields a result.
                for (var i = 0; i < plans.Length; i++)
                {
                    if (MyConvert.ToLong(plans[i].Key, 0) > 0)
                    {
                        plans[i].Value = value.Type == 2 ? plans[i].Value.Replace(value.FindString, value.ReplaceString) : value.Items[i];
                    }
                }
            }


            // New names are grouped by account id so the batch step can find a plan's name from
            // its account and plan id alone.
            var tdic = new Dictionary<long, List<KeyValueItem>>();//修改计划名称时的字典
            foreach (var x in plans)
            {
                var s1 = x.Tag as PlanItem;
                if (!tdic.TryGetValue(s1.accountid, out var s2))
                {
                    tdic[s1.accountid] = new List<KeyValueItem> { x };
                }
                else
                {
                    s2.Add(x);
                }
            }

            //重新拼接选中索引
            var result = this.BatchUpdate(() =>
               {
                   // The batch rereads the selection and keeps only plans whose id is present in
                   // the plan dictionary; plans outside it are never attempted.
                   var acc = this.GetSelectedKeys() ?? new List<SearchKey>();
                   var pldic = ADictionary.Select(ESubject.Plan);
                   acc = acc.Where(x => pldic.Keys.ToList().Contains(((PlanItem)x.Tag).planid)).ToList();
                   return acc;
               },
                (k, i) =>
                {
                    var plan = m_planS[k.SelectedIndex];
                    if (plan == null || plan.planid <= 0 || plan.accountid <= 0)
                    {
                        i.ReportProgress(k.SelectedIndex, "计划修改名称失败,获取计划数据失败。",
                            ResultState.Fail);
                        return;
                    }

                    //修改广告名称时的判断处理
                    if (tdic[plan.accountid].Where(c => c.Key == plan.planid.ToString()).ToList().Count == 0)
                    {
                        return;
                    }
                    var value2 = tdic[plan.accountid].Where(c => c.Key == plan.planid.ToString()).ToList()[0].Value;
                    // A blank or whitespace result is rejected before anything is sent.
                    if (string.IsNullOrWhiteSpace(value2))
                    {
                        i.ReportProgress(k.SelectedIndex, "计划名称不能为空", ResultState.Fail);
                        return;
                    }

                    if (!APlanStep1.UpdateBase(plan.accountid, plan.planid, null, value2, null, null, null))
                    {
                        i.ReportProgress(k.SelectedIndex, "计划修改名称失败", ResultState.Fail);
                        LogContent.Write($"修改计划名称失败,计划id：{plan.planid}，计划名称{plan.name},修改结果{value2}", EPermissionCode.TencentPlanEdit);
                    }
                    else
                    {
                        var operationDesc = $"计划名称:{plan.name},批量修改名称为:{value2}";
                        UserOperation.Record(Functions.Plan, Operation.Set, plan.accountid, plan.planid,
                            0, 0, 0, 0, operationDesc);

                        // Local plan and ad records take the new name only after the remote update
                        // succeeds, so the list matches the platform on refresh.
                        Bplan.UpdateName(plan.planid, value2);
                        Bads.UpdatePlanName(plan.accountid, plan.planid, value2);

                        i.ReportProgress(k.SelectedIndex, "计划修改名称成功", ResultState.Success);
                    }
                }, "批量修改计划名称");
            return result.State == (int)EBatchResultState.All ? m.Result : result;
        }

        // From PlanControl.Menus.cs
        /// <summary>
        /// 投放设置 *
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private IResult Menu_BatchEditPlanInfo_Click(UserControlPopup.ButtonType a, object b)
        {
            ModuleDate cyx = (ModuleDate)b;
            var mpara = cyx.Result.Data;
            IResult r = Cache.SelfApp.OrderOperation<long>(GetData_CommSelectedIndexs, (pt) =>
            {
                List<IProgress> il = new List<IProgress>();
                // Only plans that are available (avalid 1) and have a non-blank plan id are sent;
                // the others in the selection are silently left out.
                List<PlanItem> vil = pt.Where(p => p.Type == ESDKType.等于Channel
                                              && p.avalid == 1           //必须是可用的
                                              && (!string.IsNullOrWhiteSpace(((PlanItem)p).planid))).Cast<PlanItem>().ToList();
                IResult rit = new Result();
                // Channels the user has no SDK rights for drop out here, so their plans are
                // neither sent nor counted.
                List<EAPITYPE> sdk = Cache.User_AllSDKRight.Intersect(pt.Select(p => (EAPITYPE)p.channel).Distinct()).ToList();
                foreach (EAPITYPE eAPITYPE in sdk)
                {
                    // Plans are grouped by channel and then by advertiser, because each ORDERPLAN
                    // call is made for one advertiser id.
                    List<PlanItem> ptc = vil.Where(p => p.Channel == eAPITYPE).Cast<PlanItem>().ToList();
                    List<long> pl2 = ptc.Select(p => p.advertiserid).Distinct().ToList();
                    foreach (var advertiserid in pl2)
                    {
                        List<string> ptucc = ptc.Where(p => p.advertiserid == advertiserid).Select(p => p.planid).Distinct().ToList();
                        var planids = ptucc;
                        IApi ipa = OrderHelper.ApiFactory(eAPITYPE);
                        if (ipa == null)
                        {
                            log.Info("未找到能修改投放设置的" + eAPITYPE.ToDescription() + "类型接口");
                            continue;
                        }
                        // One PlanSchedule carries the schedule and priority for every plan of
                        // this advertiser.
                        var rpess = ipa.ORDERPLAN(new PlanSchedule[] {
                                new PlanSchedule()
                                {
                                    Schedule= mpara.Schedule,
                                    Priority=mpara.Priority,Totalnum=planids.Count,
                                    CurrentTimeIndex = planids.Count - ptucc.Where(p=>p!=null).Count()+1
                                }}, advertiserid, (s) => BPlan.ReplaceValue(s, eAPITYPE));
                        if (rpess != null && rpess.State == EResultState.成功)
                            if (ptc != null && ptc.Count > 0) il.Add(BPlan.ReplaceValue(ptc.Select(p => p.planid).Distinct().ToList(), eAPITYPE,
                                                    (sq) => rpess.Data.Item1.DeepCopyToModel<PlanUpdateInfo>(new { planid = sq                     //修改推广计划关键参数
                                                    },
                                                    new string[]
                         {   nameof(PlanUpdateInfo.planid),
                             nameof(PlanUpdateInfo.pricingtype)
                         })));
                        rit.SetFail(rpess.Message);
                    }
                }
                // An empty filtered list still counts as success, but no refresh is queued and the
                // user is told no plan could be changed.
                if (vil.Count == 0)
                {
                    rit.SetSuccess();
                    rit.Message = "未找到可修改投放设置的计划";
                    return il;
                }

                // The local rows get the new schedule types before the detail refresh, so the grid
                // can show them even before it finishes.
                foreach (PlanItem si in vil)
                { si.vdesigntype = mpara.Schedule.Select(p => p.Type).ToList(); }
                // PlanDetail is re-read for every advertiser in the filtered list once the updates
                // above are queued.
                il.Add(RePlan(vil, vil.Select(d => d.advertiserid).ToList(),
                        QuaveNor.Toutiao.EPlanFieldList.PlanDetail, "正在刷新计划设置详情"));

                return il;
            }, "修改成功！");
            // On failure the popup gets the operation's result so it can show the error; on
            // success it gets the module's own result back.
            return !(r.State == EResultState.成功) ? r : (IResult)cyx.Result;
        }

        /// <summary>
        /// Submit handler for the schedule dialog; it follows the same flow as the bulk delivery
        /// setting, but the dialog result is the schedule list itself.
        /// </summary>
        private IResult ExSchedule_ClickSubmit(UserControlPopup.ButtonType a, object b)
        {
            ModuleScheduleSelect cyx = (ModuleScheduleSelect)b;
            var mpara = cyx.Result.Data;
            IResult r = Cache.SelfApp.OrderOperation<long>(GetData_CommSelectedIndexs, (pt) =>
            {
                List<IProgress> il = new List<IProgress>();
                List<PlanItem> vil = pt.Where(p => p.Type == ESDKType.等于Channel
                                              && p.avalid == 1           //必须是可用的
                                              && (!string.IsNullOrWhiteSpace(((PlanItem)p).planid))).Cast<PlanItem>().ToList();
                IResult rit = new Result();
                List<EAPITYPE> sdk = Cache.User_AllSDKRight.Intersect(pt.Select(p => (EAPITYPE)p.channel).Distinct()).ToList();
                foreach (EAPITYPE eAPITYPE in sdk)
                {
                    List<PlanItem> ptc = vil.Where(p => p.Channel == eAPITYPE).Cast<PlanItem>().ToList();
                    List<long> pl2 = ptc.Select(p => p.advertiserid).Distinct().ToList();
                    foreach (var advertiserid in pl2)
                    {
                        List<string> ptucc = ptc.Where(p => p.advertiserid == advertiserid).Select(p => p.planid).Distinct().ToList();
                        var planids = ptucc;
                        IApi ipa = OrderHelper.ApiFactory(eAPITYPE);
                        if (ipa == null)
                        {
                            log.Info("未找到能修改投放设置的" + eAPITYPE.ToDescription() + "类型接口");
                            continue;
                        }
                        var rpess = ipa.ORDERPLAN(new PlanSchedule[] {
                                new PlanSchedule()
                                {
                                    Schedule= mpara,
                                    CurrentTimeIndex = planids.Count - ptucc.Count+1
                                }}, advertiserid, (s) => BPlan.ReplaceValue(s, eAPITYPE));
                        if (rpess != null && rpess.State == EResultState.成功)
                            if (ptc != null && ptc.Count > 0) il.Add(BPlan.ReplaceValue(ptc.Select(p => p.planid).Distinct().ToList(), eAPITYPE,
                                                    (sq) => rpess.Data.Item1.DeepCopyToModel<PlanUpdateInfo>(new { planid = sq                     //修改推广计划关键参数
                                                    },
                                                    new string[]
                         {   nameof(PlanUpdateInfo.planid),
                             nameof(PlanUpdateInfo.pricingtype)
                         })));
                        rit.SetFail(rpess.Message);
                    }

                }
                if (vil.Count == 0)
                {
                    rit.SetSuccess();
                    rit.Message = "未找到可修改投放设置的计划";
                    return il;
                }

                foreach (PlanItem si in vil)
                {
                    // The types come straight from the submitted schedule list.
                    si.vdesigntype = mpara.Select(p => p.Type).ToList();
                }
                il.Add(RePlan(vil, vil.Select(d => d.advertiserid).ToList(),
                    EPlanFieldList.PlanDetail, "正在刷新计划设置详情"));

                return il;
            }, "修改成功！");
            return !(r.State == EResultState.成功) ? r : (IResult)cyx.Result;
        }

        private IResult Dphsp_ClickSubmit(UserControlPopup.ButtonType type, object cyx)
        {
            ModulePause cyx2 = (ModulePause)cyx;
            int data = cyx2.Result.Data;
            // Every pause request goes out with CurrentTimeIndex 1.
            int idx = 1;
            EOptStatus status = EOptStatus.DISABLE;
            // A dialog value of 1 means pause and maps to DISABLE; any other value maps to ENABLE.
            if (data == 1)//暂停
                status = EOptStatus.DISABLE;
            else
                status = EOptStatus.ENABLE;
            IResult r = Cache.SelfApp.OrderOperation<long>(GetData_CommSelectedIndexs, (pt) =>
            {
                List<IProgress> il = new List<IProgress>();
                List<PlanItem> vil = pt.Where(p => p.Type == ESDKType.等于Channel
                                              && p.avalid == 1           //必须是可用的
                                              && (!string.IsNullOrWhiteSpace(((PlanItem)p).planid))).Cast<PlanItem>().ToList();

                IResult rit = new Result();//0表示成功 非0表示失败  
                //修改推广计划关键参数
                List<EAPITYPE> sdk = Cache.User_AllSDKRight.Intersect(pt.Select(p => (EAPITYPE)p.channel).Distinct()).ToList();
                foreach (EAPITYPE eAPITYPE in sdk)
                {
                    List<PlanItem> ptc = vil.Where(p => p.Channel == eAPITYPE).Cast<PlanItem>().ToList();
                    List<long> pl2 = ptc.Select(p => p.advertiserid).Distinct().ToList();
                    foreach (var advertiserid in pl2)
                    {
                        List<string> ptucc = ptc.Where(p => p.advertiserid == advertiserid).Select(p => p.planid).Distinct().ToList();
                        IApi ipa = OrderHelper.ApiFactory(eAPITYPE);
                        if (ipa == null)
                        {
                            log.Info("未找到能修改" + eAPITYPE.ToDescription() + "状态暂停的接口");
                            continue;
                        }


                        var priceitem = ipa.ORDERPLAN(new PlanIsPause[] { new PlanIsPause()
                        {
                            PauseStatus=status,
                            CurrentTimeIndex=idx

                        } }, advertiserid, (s) => BPlan.ReplaceValue(s, eAPITYPE));
                        if (priceitem != null && priceitem.State == EResultState.成功)
                            if (ptucc != null && ptucc.Count > 0) il.Add(BPlan.ReplaceValue(ptucc, eAPITYPE,
                                                    (sq) => priceitem.Data.Item1.DeepCopyToModel<PlanUpdateInfo>(new { planid = sq                     //修改推广计划关键参数
                                                    },
                                                    new string[]
                             {   nameof(PlanUpdateInfo.planid),
                             nameof(PlanUpdateInfo.pricingtype)
                             })));
                        rit.SetFail(priceitem.Message);
                    }
                }
                return il;
            }, "修改成功！");
            return !(r.State == EResultState.成功) ? r : cyx2.Result;
        }

        /// <summary>
        ///删除当前计划 *
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void Button_Delete_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!Cache.SelfApp.HavePermission(EPermissionOper.编辑))
                    return;
                // The confirmation shows the selected count and warns that everything below the
                // plan is deleted as well.
                if (JwMessageBox.Show("确定删除选中的 " + ((JwDataGrid)JwDataGrid_Unit).SelectedCount.ToString() + " 条当前账户吗，推广计划下所有创意及其他层级数据都将删除！", "注",
                    JwMessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    TrackingManager.ClickAsync(ETrackCode.操作, 1008000, "11668", "11669");
                    IResult r = Cache.SelfApp.OrderOperation<long>(GetData_CommSelectedIndexs, (pt) =>
                    {
                        return BPlan.Delete(pt, ESDKType.等于Channel);
                    }, "删除成功！");
                    // The grid is reloaded on the UI thread first; BPlan.DeleteAll for the app
                    // then runs in the background.
                    RefreshData();
                    ThreadPoolHelper.Work(() => BPlan.DeleteAll(Cache.SelfApp.AppId), "");
                    
                }

            }
            catch (Exception ex)
            {
                log.Error("删除计划异常", ex);
            }
        }

        private IResult Msbp_ClickSubmit(UserControlPopup.ButtonType type, object cyx)
        {
            ModuleBid cyx2 = (ModuleBid)cyx;
            var priceItem = cyx2.Result.Data;

            IResult r1 = Cache.SelfApp.OrderOperation<long>(GetData_CommSelectedIndexs, (pt) =>
            {
                // Range checks are done by the dialog's min and max; BatchEditBudget gets the
                // entered value for every selected plan.
                return BPlan.BatchEditBudget(pt, priceItem, ESDKType.等于Channel);
            }, "修改成功！");
            return !(r1.State == EResultState.成功) ? r1 : cyx2.Result;



        }

        private IResult Msbp_ClickSubmit1(UserControlPopup.ButtonType type, object cyx)
        {
            ModuleBid cyx2 = (ModuleBid)cyx;
            var priceItem = cyx2.Result.Data;
            IResult r = Cache.SelfApp.OrderOperation<long>(GetData_CommSelectedIndexs, (pt) =>
            {
                return BPlan.BatchEditDeepcpabid(pt, priceItem, ESDKType.等于Channel);
            }, "修改成功！");
            return !(r.State == EResultState.成功) ? r : cyx2.Result;

        }

        private IResult Board_bid_ClickSubmit(UserControlPopup.ButtonType type, object cyx)
        {
            ModuleBid cyx2 = (ModuleBid)cyx;
            var priceItem = cyx2.Result.Data;

            IResult r2 = Cache.SelfApp.OrderOperation<long>(GetData_CommSelectedIndexs, (pt) =>
            {
                return BPlan.BatchEditBid(pt, priceItem, ESDKType.等于Channel);
            }, "修改成功！");

            return !(r2.State == EResultState.成功) ? r2 : cyx2.Result;
        }

        private IResult Va_ClickSubmit(UserControlPopup.ButtonType type, object cyx)
        {
            ModuleDeliveryMode cyx2 = (ModuleDeliveryMode)cyx;
            var value = cyx2.Result.Data;
            IResult r3 = Cache.SelfApp.OrderOperation<long>(GetData_CommSelectedIndexs, (pt) =>
            {
                return BPlan.BatchEditSpeed(pt, value, ESDKType.等于Channel);
            }, "修改成功！");
            return !(r3.State == EResultState.成功) ? r3 : (IResult)cyx2.Result; ;
        }
    }
}
