/*
 * Batch-edits three settings on the checked rows of the fast-add plan grid: the conversion goal,
 * the tracking arguments and the conversion filter. For conversion goals,
 * OnBatchModifyTransfromGoal opens a PlanEditorBox. That box pulls one editor per account from
 * getTransfromGoalContent, a ConvertEditorModel or a ModuleConvert depending on an account
 * whitelist check. When the dialog is confirmed, each account's result goes to
 * BatchModifyConvertInfo or BatchModifyTransfromGoal. Those two write into each MFastAdd's display
 * fields and its Plan, then call Verify. The tracking and filter handlers each open their own
 * module dialog and copy one confirmed value onto every row in the list they are given.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Sys_E = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// FastAdd.xaml 的交互逻辑
    /// </summary>
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        /// <summary>
        /// 批量修改转化目标
        /// </summary>
        /// <param name="mf">选中修改的计划</param>
        /// <param name="value">类型</param>
        private void BatchModifyTransfromGoal(List<MFastAdd> mf, KeyValueItem value)
        {
            // A single try wraps the whole loop, so an exception on one plan stops the remaining
            // plans from being processed while earlier plans keep their changes.
            try
            {
                foreach (MFastAdd fast in mf)
                {

                    // Plan and Objectives[0] are created on demand because every branch below
                    // writes through Objectives[0].
                    if (fast.Plan == null)
                    {
                        fast.Plan = new PlanEdit();
                    }
                    if (fast.Plan.Objectives == null || fast.Plan.Objectives.Length == 0)
                    {
                        fast.Plan.Objectives = new[] { new Objective() };
                    }

                    // A null Tag means the goal is being cleared: the display text, objective ids
                    // and types, track mode and deep bid are all reset.
                    if (value.Tag == null)
                    {
                        fast.ConvertType = "";
                        fast.ConverterName = "";
                        fast.Plan.Objectives[0].AdConvertId = null;
                        fast.Plan.Objectives[0].ConvertType = null;
                        fast.Plan.Objectives[0].DeepConvertType = null;
                        fast.TrackMode = ETrackMode.Unknow;
                        // The deep bid lives on Bids[0], so it is only touched when the plan
                        // already has a bids array.
                        if (fast.Plan.Bids != null && fast.Plan.Bids[0] != null)
                        {
                            fast.Plan.Bids[0].DeepBid = null;
                        }
                    }
                    else
                    {
                        // A non-null Tag is read as the AdConvertInfo of the chosen item, and its
                        // Key is parsed as the conversion id; a non-numeric key becomes 0.
                        var data = value.Tag as AdConvertInfo;
                        fast.Plan.Objectives[0].AdConvertId = value.Key.ToLong(0);
                        fast.Plan.Objectives[0].ConvertType = data.ConvertType;
                        fast.Plan.Objectives[0].DeepConvertType = data.DeepConvertType;
                        // A DeepConvertType of 0 is normalised to null and the deep bid is
                        // dropped, matching the cleared state for the deep part.
                        if (fast.Plan.Objectives[0].DeepConvertType == 0)
                        {
                            fast.Plan.Objectives[0].DeepConvertType = null;
                            if (fast.Plan.Bids != null && fast.Plan.Bids[0] != null)
                            {
                                fast.Plan.Bids[0].DeepBid = null;
                            }
                        }
                        // The grid text comes from the EConvertType attached display data; a null
                        // ConvertType throws here and ends the loop in the catch.
                        fast.ConvertType = ((EConvertType)data.ConvertType.Value).GetAttachBinderData();
                        fast.ConverterName = value.Value;
                        // A missing TrackMode falls back to the enum's default value.
                        fast.TrackMode = data.TrackMode.GetValueOrDefault();
                    }
                    // Verify runs after every plan so each row's state reflects the values just
                    // written.
                    fast.Verify();
                }
            }
            catch (Exception e)
            {
                __ZLog.Log.Error("计划名称操作错误", e);
            }
        }

        /// <summary>
        /// 按账户生成选中计划的转化目标编辑内容
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, Dictionary<string, object>> getTransfromGoalContent()
        {
            try
            {
                // Groups the checked rows by account id; account ids that cannot be parsed all
                // fall into the group for 0.
                var xiaolu = new Dictionary<long, List<MFastAdd>>();
                foreach (var fast in checkedRows)
                {

                    var accId = fast.AccountId.ToLong(0);
                    if (!xiaolu.ContainsKey(accId))
                    {
                        xiaolu[accId] = new List<MFastAdd>();
                    }
                    xiaolu[accId].Add(fast);

                }


                var result = new Dictionary<long, Dictionary<string, object>>();

                // Caches one display name per account, taken from the first plan in that account's
                // group.
                var dic = new Dictionary<long, string>();

                foreach (var accId in xiaolu.Keys)
                {
                    var id = accId.ToLong(0);
                    string accName;
                    if (!dic.TryGetValue(id, out accName))
                    {
                        accName = xiaolu[accId][0].AccName;
                        dic[id] = accName;
                    }

                    // The whitelist result decides which editor type the account gets; the two
                    // branches below are mutually exclusive.
                    var isXiaoLu = AppConfig.GetAccountWhiteListNew(id);

                    if (isXiaoLu)
                    {
                        var ModuleTransfromGoal = new ConvertEditorModel(id);
                        //单个账户下多个计划的转化目标采用原有数据回显
                        if (xiaolu[accId] != null && xiaolu[accId].Count == 1)
                        {
                            // A serialize/deserialize round trip turns the plan's ConvertInfoType
                            // into a PlanConvertInfoType through matching JSON field names; a null
                            // source yields null and takes the branch below.
                            var plandata = MyJson.Deserialize<PlanConvertInfoType>(MyJson.SerializeObject(xiaolu[accId].First().Plan?.ConvertInfoType, ""));
                            if (plandata == null)
                            {
                                // CpcBid is taken from the plan itself in both branches, so the
                                // editor shows the plan's current bid.
                                plandata = new PlanConvertInfoType() { CpcBid = xiaolu[accId]?.First().Plan?.CpcBid };

                            }
                            else
                            {
                                plandata.CpcBid = xiaolu[accId]?.First().Plan?.CpcBid;

                            }
                            ModuleTransfromGoal.SetValue(plandata, xiaolu[accId].First().VOptTarget, false);

                        }

                        // Each account maps to a single entry whose key is the label "name(id)"
                        // and whose value is the editor control that PlanEditorBox displays.
                        result[id] = new Dictionary<string, object>() { { $"{accName}({id})", ModuleTransfromGoal } };
                    }

                    if (!isXiaoLu)
                    {

                        ModuleConvert module = new ModuleConvert();
                        module.DataBinding(id);

                        //单个账户下多个计划的转化目标采用原有数据回显
                        if (xiaolu[accId].Count == 1)
                        {
                            // Prefill for non-whitelisted accounts goes through
                            // GetConvertGoalItem; a null item leaves the module with its
                            // data-bound defaults.
                            var GoalItem = GetConvertGoalItem(xiaolu[accId][0]);
                            module.SetLinkType(new[] { 4 });

                            if (GoalItem != null)
                            {
                                module.SetValue(GoalItem);

                            }

                        }

                        result[id] = new Dictionary<string, object>() { { $"{accName}({id})", module } };

                    }
                }
                // If any account fails, the catch logs the error and returns null instead of a
                // partial dictionary.
                return result;
            }
            catch (Exception ex)
            {
                __ZLog.Log.Error("FastAdd getTransfromGoalContent", ex);
                return null;
            }

        }


        /// <summary>
        /// 根据选中的计划获取渠道(小鹿把渠道返回出来回显)
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private KeyValueItem GetConvertGoalItem(MFastAdd data)
        {
            try
            {
                // A plan with no objectives has nothing to display, so null is returned and the
                // caller skips SetValue.
                if (data.Plan == null || data.Plan.Objectives == null || data.Plan.Objectives.Length == 0)
                {
                    return null;
                }

                var value = new KeyValueItem();
                // Only the conversion id and type are copied from the first objective; the other
                // objective fields are not used for display.
                var Objectives = new[] { new Objective() { AdConvertId = data.Plan.Objectives[0].AdConvertId, ConvertType = data.Plan.Objectives[0].ConvertType } };

                // An AdConvertId of -1 is labelled with the fixed "APP激活" text.
                if (Objectives[0].AdConvertId == -1)
                {
                    value.Key = "APP激活";
                    value.Value = "APP激活";
                }

                // With id 0 and a known type, type 2 gets the same fixed label and any other type
                // gets Key "ConvertType" with the number as Value; for example, type 5 gives
                // ("ConvertType", "5").
                if (Objectives[0].AdConvertId == 0 && Objectives[0].ConvertType != null)
                {
                    if (Objectives[0].ConvertType == 2)
                    {
                        value.Key = "APP激活";
                        value.Value = "APP激活";
                    }
                    else
                    {
                        value.Key = "ConvertType";
                        value.Value = Objectives[0].ConvertType.ToString();
                    }
                }


                //从转化追踪中获取渠道的详情
                var command = Prilarix.Data.V3.HuiChuan.MaterialAdConvert.Select(Prilarix.Data.V3.HuiChuan.MaterialAdConvert.TrackMode);
                // Looks up the TrackMode column of the MaterialAdConvert row with this id, in the
                // database picked for the plan's account.
                command.WhereBuilder = Prilarix.Data.V3.HuiChuan.MaterialAdConvert.Id == Objectives[0].AdConvertId;
                var dt = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(data.AccountId.ToLong(0)));
                if (dt != null && dt.Count != 0)
                {
                    // If a row is found, it overrides any label set above: Key becomes the first
                    // column of the first row and Value becomes the id. With no row and an id
                    // other than -1 or 0, an empty KeyValueItem is returned.
                    var item = dt.Read().First().Data.First();
                    value.Key = item.ToString();
                    value.Value = Objectives[0].AdConvertId.ToString();
                }

                return value;
            }
            catch (Exception ex)
            {
                __ZLog.Log.Error("FastAdd GetConvertGoalItem", ex);
                return null;
            }
        }

        /// <summary>
        /// 批量修改转化目标回调处理
        /// (小鹿获取去转化)
        /// </summary>
        private void OnBatchModifyTransfromGoal()
        {
            try
            {
                // Records an operation-start click; the matching 3002001 event is sent only after
                // a confirmed apply.
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.Layout, 3002000, "操作记录", "批量修改转化目标");

                var value = new PlanEditorBox();
                // The box calls back into getTransfromGoalContent to build its per-account
                // editors, so checkedRows must already hold the selection before the dialog opens.
                value.getConent += getTransfromGoalContent;

                value.MaxHeight = 600;
                value.Width = 500;

                // Shows the dialog modally over this control's window; true means the user
                // confirmed.
                bool res = ShellWindow.PopupShowDialog("批量修改转化目标", value, Window.GetWindow(this));
                if (res)
                {
                    if (value.Result.Data == null)
                    {
                        Global.AppMessageBox("批量修改转化目标失败，", "确认按钮", false);
                        return;
                    }

                    foreach (var item in value.Result.Data)
                    {
                        // Each result item carries its account id, and the target plans are found
                        // again in checkedRows by that id.
                        var selectPlan = checkedRows.FindAll(a => a.AccountId.ToLong(0) == item.accId);
                        if (selectPlan == null || selectPlan.Count == 0)
                        {
                            continue;
                        }

                        // The whitelist check picks the expected result type. An item whose Result
                        // is of the other type fails the as-cast and is skipped without a message.
                        if (AppConfig.GetAccountWhiteList(item.accId))
                        {
                            var result = item.Result as Result<PlanConvertInfoType>;
                            if (result != null && result.Data != null)
                            {
                                // Whitelisted accounts receive the full PlanConvertInfoType chain
                                // data.
                                BatchModifyConvertInfo(selectPlan, result.Data);
                            }
                        }
                        else
                        {
                            var result = item.Result as Result<KeyValueItem>;
                            if (result != null && result.Data != null)
                            {
                                // Other accounts receive the single KeyValueItem chosen in
                                // ModuleConvert.
                                BatchModifyTransfromGoal(selectPlan, result.Data);
                            }
                        }
                    }

                    Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.Layout, 3002001, "批量修改转化目标", "");

                }

            }
            catch (Exception ex)
            {
                __ZLog.Log.Error("操作错误", ex);

            }
        }

        /// <summary>
        /// 批量修改转化目标
        /// </summary>
        /// <param name="mf">选中的计划对象</param>
        /// <param name="value">回显的数据</param>
        private void BatchModifyConvertInfo(List<MFastAdd> mf, PlanConvertInfoType value)
        {
            try
            {
                foreach (MFastAdd fast in mf)
                {

                    // Non-numeric account ids become 0, which is then used for the converter-name
                    // database lookup.
                    var accId = fast.AccountId.ToLong(0);

                    if (fast.Plan == null)
                    {
                        fast.Plan = new PlanEdit();
                    }

                    if (value == null)
                    {
                        fast.ConvertTarget = "";
                        fast.BidStarte = "";
                        fast.DeepBidStarte = "";
                        fast.WholeLinkPrice = "";
                        fast.WholeLinkDeepPrice = "";
                        fast.Plan.ConvertInfoType = null;
                    }
                    else
                    {
                        // The converter name is always refreshed from the chosen ids, even when no
                        // chain types are present.
                        fast.ConverterName = GetConverterName(accId, value);
                        if (value.ConvertChainTypes != null)
                        {
                            fast.ConvertTarget = GetConvertTargetText(value);

                            // The first chain gives the whole-link price, using the first
                            // non-empty value of TCpa, then RoiTarget, then CvrRatio; for example,
                            // TCpa "" and RoiTarget "1.5" give "1.5".
                            if (value.ConvertChainTypes.Length != 0)
                            {
                                fast.WholeLinkPrice = !string.IsNullOrEmpty(value.ConvertChainTypes[0].TCpa) ? value.ConvertChainTypes[0].TCpa : (!string.IsNullOrEmpty(value.ConvertChainTypes[0].RoiTarget) ? value.ConvertChainTypes[0].RoiTarget : value.ConvertChainTypes[0].CvrRatio);
                            }
                            // A second chain, when present, fills the deep price with the same
                            // fallback order.
                            if (value.ConvertChainTypes.Length > 1)
                            {
                                fast.WholeLinkDeepPrice = !string.IsNullOrEmpty(value.ConvertChainTypes[1].TCpa) ? value.ConvertChainTypes[1].TCpa : (!string.IsNullOrEmpty(value.ConvertChainTypes[1].RoiTarget) ? value.ConvertChainTypes[1].RoiTarget : value.ConvertChainTypes[1].CvrRatio);
                            }
                        }

                        // Unless the plan's optimisation target is "成本优化", the whole-link price
                        // set above is replaced by the CPC bid.
                        if (!fast.OptTarget.Equals("成本优化"))
                        {
                            fast.WholeLinkPrice = value.CpcBid;
                        }
                        // The editor result is stored on the plan through another JSON round trip
                        // into ConvertInfoType.
                        fast.Plan.ConvertInfoType = MyJson.Deserialize<ConvertInfoType>(MyJson.SerializeObject(value, ""));
                        fast.Plan.CpcBid = value.CpcBid.ToDouble(0) < 1 ? "200" : value.CpcBid;
                    }

                    fast.Verify();
                }
            }
            catch (Exception ex)
            {
                __ZLog.Log.Error("", ex);
            }
        }

        /// <summary>
        /// 处理渠道的显示
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private string GetConvertTargetText(PlanConvertInfoType item)
        {
            // Builds the grid label from the chain types; the caller only invokes this when
            // ConvertChainTypes is non-null.
            var sb = new System.Text.StringBuilder();

            if (item.ConvertChainTypes.Length != 0)
            {
                var First_ConvertType = (EConvertName?)item.ConvertChainTypes[0].ConvertType;
                //单链路
                sb.Append(First_ConvertType == null ? "" : First_ConvertType.Value.GetAttachBinderData());
                // A single chain that has an ROI target becomes "<first type name>+优化ROI".
                if (item.ConvertChainTypes.Length == 1 && !string.IsNullOrEmpty(item.ConvertChainTypes[0].RoiTarget))
                {
                    sb.Append("+");
                    sb.Append("优化ROI");
                }
            }
            //双链路
            if (item.ConvertChainTypes.Length > 1)
            {
                // With two or more chains, the second segment after "+" depends on which target
                // the second chain has set. It uses the first chain's type name, so a second chain
                // with only CvrRatio gives "X+X用户留存" when X is the first type name.
                sb.Append("+");
                var Fist_ConvertType = (EConvertName?)item.ConvertChainTypes[0].ConvertType;
                //第二转化目标如果是优化ROI还是CPA、用户留存
                if (!string.IsNullOrEmpty(item.ConvertChainTypes[1].RoiTarget))
                {
                    sb.Append("优化ROI");
                }
                else if (!string.IsNullOrEmpty(item.ConvertChainTypes[1].CvrRatio))
                {
                    sb.Append(Fist_ConvertType == null ? "" : Fist_ConvertType.Value.GetAttachBinderData());
                    sb.Append("用户留存");
                }
                else
                {
                    sb.Append(Fist_ConvertType == null ? "" : Fist_ConvertType.Value.GetAttachBinderData());
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// 获取当前选中计划的渠道名称
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private string GetConverterName(long accid, PlanConvertInfoType item)
        {

            // A missing or zero conversion id or chain id returns fixed placeholder text without
            // touching the database.
            if (item == null || item.ConvertId == null || item.ConvertId == 0 || item.ConvertChainId == null || item.ConvertChainId == 0)
            {
                return "未设置自定义转化名称";
            }

            // TrackMethod 6 returns a fixed name without a lookup.
            if (item.TrackMethod == 6)
            {
                return "加微信_APP";
            }

            var dbIndex = DBKeyHelper.GetDBIndex(accid);
            var sql = Prilarix.Data.V3.HuiChuan.MaterialAdConvert.Select(Prilarix.Data.V3.HuiChuan.MaterialAdConvert.Name);
            sql.WhereBuilder = Prilarix.Data.V3.HuiChuan.MaterialAdConvert.Id == item.ConvertId;
            // Reads the Name column of the matching MaterialAdConvert row from the account's
            // database, converted to a string.
            return MyConvert.ToString(sql.ExecuteScalar(dbIndex));
        }


        /// <summary>
        /// 批量修改追踪地址回调处理
        /// </summary>
        private void OnBatchModifyTrackArgs(List<MFastAdd> mf)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.Layout,
                      3002000, "操作记录", "批量修改追踪地址");

                var value = new ModulePlanTrack();

                //填充初始值
                if (mf.Count == 1)
                {
                    List<int> arys = new List<int>();
                    if (mf[0] != null && mf[0].Plan != null)
                    {
                        var data = mf[0].Plan.TrackArgs;

                        for (int i = data.Length - 1; i >= 0; i--)
                        {
                            arys.Add(MyConvert.ToInt(data[i], 0));
                        }
                    }

                    value.SetValue(arys);
                }


                bool res = ShellWindow.PopupCustomShowDialog("批量修改追踪地址", value, Window.GetWindow(this));
                if (res)
                {
                    // Requires an OK state and non-null selected values; anything else shows the
                    // failure message and leaves the plans unchanged.
                    if (value.Result == null || value.Result.State != Sys_E.OK || value.Result.Data == null)
                    {
                        Global.AppMessageBox("批量修改展示链接失败，", "确认按钮", false);
                        return;
                    }

                    // The plan-side string starts from a fixed template, and each selected value
                    // rewrites one character at a fixed index (2 at index 0, 1 at index 1, 0 at
                    // index 2).
                    var arys = "[0][0][0][0]";
                    var intval = "";
                    if (value.Result.Data.Contains(2))
                    {
                        arys = arys.Remove(0, 1);
                        arys = arys.Insert(0, "1");
                        // The display text concatenates the labels in the order 2, 1, 0; for
                        // example, selecting 0 and 2 gives "点击数曝光数".
                        intval += "点击数";
                    }
                    if (value.Result.Data.Contains(1))
                    {
                        arys = arys.Remove(1, 1);
                        arys = arys.Insert(1, "1");
                        intval += "转化数";
                    }
                    if (value.Result.Data.Contains(0))
                    {
                        arys = arys.Remove(2, 1);
                        arys = arys.Insert(2, "1");
                        intval += "曝光数";
                    }


                    // Every plan in the list gets the same display text and template string, and
                    // Plan is created if it is missing.
                    foreach (var m in mf)
                    {
                        m.TrackArgs = intval;
                        if (m.Plan == null)
                        {
                            m.Plan = new PlanEdit();
                        }
                        m.Plan.TrackArgs = arys;
                    }


                    Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.Layout,
                      3002001, "批量修改追踪地址", "");

                }

            }
            catch (Exception ex)
            {
                __ZLog.Log.Error("操作错误", ex);

            }
        }

        /// <summary>
        /// 批量修改筛选回调处理
        /// </summary>
        private void OnBatchModifyConvertFilter(List<MFastAdd> mf)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.Layout,
                      3002000, "操作记录", "批量修改赛选条件");

                var value = new ModuleConvertFilter();
                // A single selected plan prefills the dialog by casting its stored int filter to
                // EConvertFilter.
                if (mf.Count == 1)
                {
                    var filter = mf[0].ConvertFilter;
                    value.SetValue((EConvertFilter)filter);
                }

                bool res = ShellWindow.PopupCustomShowDialog("批量修改筛选条件", value, Window.GetWindow(this));
                if (res)
                {

                    // Only the dialog's state is checked here; the confirmed filter value is then
                    // used as is.
                    if (value.Result == null || value.Result.State != Sys_E.OK)
                    {
                        Global.AppMessageBox("批量修改筛选条件失败，", "确认按钮", false);
                        return;
                    }

                    var Filter = value.Result.Data;

                    string desc = Filter.ToDesc();

                    // The same filter is kept in three forms: its description for the grid, its
                    // int value on the row, and the enum on the plan's first targeting.
                    var filter_value = (int)Filter;

                    foreach (var m in mf)
                    {
                        m.VConvertFilter = desc;
                        m.ConvertFilter = filter_value;
                        if (m.Plan == null)
                        {
                            m.Plan = new PlanEdit();
                        }
                        // Targetings[0] is created on demand so the filter always has a place on
                        // the plan.
                        if (m.Plan.Targetings == null || m.Plan.Targetings.Length == 0)
                        {
                            m.Plan.Targetings = new[] { new Targeting() };
                        }
                        m.Plan.Targetings[0].ConvertFilter = Filter;
                    }

                    Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.Layout,
                      3002001, "批量修改赛选条件", "");

                }

            }
            catch (Exception ex)
            {
                __ZLog.Log.Error("操作错误", ex);

            }
        }



    }


}
