/*
 * Collects the settings for new plans (name, delivery mode, optimize target, budget, schedule,
 * objectives and targeting) across the accounts picked in a material tree. Picking tree nodes sets
 * _accountItems and loads those accounts into the objective and targeting lists. Changing the
 * delivery mode reconfigures the tree and both lists. GetValue checks each input in a fixed order
 * and returns the first failure. On success it builds one PlanEdit per selected group, grouped per
 * account into SelectedIndex entries; ResultFilter simply returns GetValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using QuaveNor.Feed.Lanmenia;
using Prilarix.Common;
using static QuaveNor.Ellanix.Account;
using Prilarix.ExControl;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls.Modules;
using QuaveNor.Ellanix;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.HuiChuan.Client.Helpers;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Model;
using Newtonsoft.Json;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using System.Data;
using EResult = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls.Plan;

public partial class NewPlanAdd : UserControlPopup, IResultFilter<List<SelectedIndex<PlanEdit>>>
{
    /// <summary>
    /// Set once in the constructor and passed to both lists and the tree; GetValue also stamps it
    /// as the Type of every PlanEdit.
    /// </summary>
    private EObjectiveType _ObjectiveType;
    /// <summary>
    /// Updated whenever an optimize target is picked. GetValue does not use this field; it reads
    /// the selected key from the group box again.
    /// </summary>
    private EOptTarget _OptTarget;
    /// <summary>
    /// Starts as Compaign to match the tree's SetDeliveryMode(1) in the constructor, which is the
    /// same mode that key "1" selects.
    /// </summary>
    private EDeliveryMode _deliveryModeType = EDeliveryMode.Compaign;
    /// <summary>
    /// The accounts currently in play. Tree selection or SetAccountItems replaces it, and an empty
    /// tree selection clears it. Only its first entry is used when the optimize target changes.
    /// </summary>
    private List<AccItem> _accountItems = new List<AccItem>();

    public NewPlanAdd(EObjectiveType aType)
    {
        _ObjectiveType = aType;
        InitializeComponent();
        JwGroupBox_OptimizeTarget.Selected += _OptTargetSelected;
        // The schedule defaults to starting now with an undetermined end date.
        UpdateSchedules_Schedule.SetValue(new ModuleScheduleValue()
        {
            BeginDate = DateTime.Now,
            EndDate = ModuleSchedule.Undetermined
        });
        // The budget defaults to Dynamic, which GetValue turns into the -1 "no fixed budget"
        // value.
        UpdateBid_Budget.SetValue(new MEditPriceItem { Type = EEditPriceType.Dynamic });
        UpdateBid_Budget.LostFocus += _BudgetOnLostFocus;

        JwGroupBox_DeliveryMode.Selected += OnDeliveryModeOnSelected;

        ListView_ObjectiveAdd.SetObjectiveType(_ObjectiveType);
        ListView_TargetingAdd.SetObjectiveType(_ObjectiveType);

        MyTreeMaterial.SetType(ELocalMateriayType.TargetGroup, TreeType.Group);
        // 1 is the same key that OnDeliveryModeOnSelected maps to Compaign, so the tree starts in
        // step with _deliveryModeType.
        MyTreeMaterial.SetDeliveryMode(1);
        MyTreeMaterial.MyTreeMaterial.SelectedChanged += MyTreeMaterial_SelectedChanged;
        MyTreeMaterial.SetmObjectiveType((int)_ObjectiveType);
    }

    private void _OptTargetSelected(KeyValueItem a)
    {
        _OptTarget = (EOptTarget)MyConvert.ToInt(a.Key);
        // Only the first account's Aid is forwarded; with no accounts the new target is stored but
        // not forwarded.
        if (_accountItems != null && _accountItems.Count > 0)
        {
            ListView_ObjectiveAdd.TargetEvent_ConditionChangedEvent(_accountItems[0].Aid, _OptTarget,_ObjectiveType);
        }
    }
    private void MyTreeMaterial_SelectedChanged()
    {
        try
        {
            // 获取当前选中的树节点列表
            var datas = MyTreeMaterial.MyTreeMaterial.GetSelectedDatas();
            // An empty selection resets both lists and the account set, so a later GetValue fails
            // at the realm check.
            if (datas == null || datas.Count == 0)
            {
                // 如果没有选中，清空列表
                ListView_ObjectiveAdd.ClearSource();
                ListView_TargetingAdd.ClearSource();
                _accountItems.Clear();
                return;
            }
            var _SelectIDs = datas.Select(x => x.AccId).ToList(); 
            // Keeps the configured accounts whose Aid appears among the selected nodes' AccIds.
            // FindAll walks AccountList, so several nodes of one account still yield that account
            // once.
            var accInfo = AppConfig.AccountList.FindAll(a=>_SelectIDs.Contains(a.Aid));
            _accountItems = accInfo;
            ListView_ObjectiveAdd.SetSource(accInfo);
            ListView_TargetingAdd.SetSource(accInfo);
            
        }
        catch (Exception e)
        {
            Log.Error( "发生异常",e);
        }
    }

    private void OnDeliveryModeOnSelected(KeyValueItem a)
    {
        try
        {
            // Keys other than "1" and "2" leave the label and mode unchanged, but the refresh
            // steps below still run.
            switch (a.Key)
            {
                case "1":
                    JwGroupBox_OptimizeTarget.ItemsText = "成本";
                    FModularSwitch.Visibility = Visibility.Visible;
                    _deliveryModeType = EDeliveryMode.Compaign;
                    break;
                case "2":
                    JwGroupBox_OptimizeTarget.ItemsText = "激活";
                    FModularSwitch.Visibility = Visibility.Collapsed;
                    _deliveryModeType = EDeliveryMode.IntentRecommend;
                    break;
            }
            
            // The tree is given the raw key and rebuilt before the mode is broadcast and pushed to
            // the lists. The targeting list is reloaded with the current accounts, while the
            // objective list only receives the mode.
            MyTreeMaterial.SetDeliveryMode(MyConvert.ToInt(a.Key));
            MyTreeMaterial.ReFreshTree();
            TargetEvent.DeliveryModeChanged(_deliveryModeType);
            ListView_ObjectiveAdd.SetDeliveryMode(_deliveryModeType);
            ListView_TargetingAdd.SetSource(_accountItems);
        }
        catch (Exception e)
        {
            Log.Error("OnDeliveryModeOnSelected", e);
        }
       
    }

    private void _BudgetOnLostFocus(object a, RoutedEventArgs b)
    {
        try
        {
            var planEdit = new ModulePlanEditItem();
            var _budget = UpdateBid_Budget.GetValue();
            if (_budget.State != EResult.Success)
            {
                return;
            }
            var budgetData = _budget.Data;
            
            planEdit.Budget = budgetData.Type == EEditPriceType.Dynamic ? -1 : budgetData.Value;
            planEdit.OptTarget = (EOptTarget)JwGroupBox_OptimizeTarget.GetSelectedKey<int>();
        }
        catch (Exception e)
        {
            Log.Error("定向中心教程", e);
        }
    }

    /// <summary>
    /// Builds the union of delivery modes stored for the given accounts. Each account's
    /// DeliveryMode value is read as a JSON list of ints, with an empty list passed as the
    /// fallback. Accounts with no stored value add nothing.
    /// </summary>
    public void SetDeliveryMode(List<AccItem> items)
    {
        HashSet<EDeliveryMode> deliveryMode = new HashSet<EDeliveryMode>();
        foreach (var item in items)
        {
            var reader = BAccount.GetAccountReader(item.Aid, Prilarix.Data.V3.HuiChuan.Account.DeliveryMode);
            if (reader.HasValue)
            {
                var r = reader.Value;
                var value = r[Prilarix.Data.V3.HuiChuan.Account.DeliveryMode];
                var dataDelivery = MyJson.Deserialize<List<int>>(value.ToString(), new List<int>());
                foreach (var v in dataDelivery)
                {
                    deliveryMode.Add((EDeliveryMode)v);
                }
            }

        }

        // The collected set only drives the label text; it does not change _deliveryModeType.
        ShowTagAccMode(deliveryMode);
    }

    /// <summary>
    /// Replaces the account set without reloading either list, unlike a tree selection.
    /// </summary>
    public void SetAccountItems(List<AccItem> items)
    {
        _accountItems = items;
    }
    
    // ReSharper disable once InconsistentNaming
    void ShowTagAccMode(HashSet<EDeliveryMode> _ModeType)
    {
        // Only Compaign and IntentRecommend add text; the other modes are ignored. For example,
        // {Compaign, IntentRecommend} gives "成本定投,激活定投," and the trailing comma is trimmed. A set
        // holding only Search, or an empty set, gives "" and falls back to "直达". The order follows
        // the HashSet's enumeration.
        string text_ = "";
        foreach (EDeliveryMode mode in _ModeType)
        {
            switch (mode)
            {
                case EDeliveryMode.Compaign:
                    text_ +="成本定投,";
                    break;
                case EDeliveryMode.IntentRecommend:
                    text_ +="激活定投,";
                    break;
                case EDeliveryMode.ProductRecommend:
                    break;
                case EDeliveryMode.Search:
                    break;
                case EDeliveryMode.XiaoLu:
                    break;
            }
        }
        text_ = text_.TrimEnd(',');
        if (text_.Equals(""))
        {
            text_ = "直达";

        }
        
        JwGroupBox_DeliveryMode.ItemsText = text_;
    }
    
    /// <summary>
    /// Used as the factory for the Fail and Success results that GetValue returns.
    /// </summary>
    public Result<List<SelectedIndex<PlanEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<PlanEdit>>>();

    public override IResult ResultFilter()
    {
        return GetValue();
    }
    
    /// <summary>
    /// 验证错误提示，成功返回计划列表
    /// </summary>
    /// <returns></returns>
    public Result<List<SelectedIndex<PlanEdit>>> GetValue()
    {
        // The click is tracked on every call, before any validation, so failed attempts are
        // counted too.
        TrackingManager.ClickAsync(ETrackCode.Click, 1013001, "完成新建", "投放设置组");
        try
        {
            var type = _deliveryModeType;
            //定向组
            var realm = MyTreeMaterial.GetValue();
            if (realm.State != EResult.Success)
            {
                return Result.Fail(realm.Fails);
            }
            if (realm.Data == null || realm.Data.Count == 0)
            {
                return Result.Fail("计划管理有计划信息有误，请重新配置。错误代码:【0x0001】");
            }
            //计划名称
            var name = JwTextBox_Name.Text;
            if (string.IsNullOrEmpty(name))
            {
                return Result.Fail("计划名称不能为空");
            }
            // The limit counts bytes under Encoding.Default, not characters, so a multi-byte
            // character uses more than one unit of the 100.
            if (Encoding.Default.GetByteCount(name) > 100)
            {
                return Result.Fail("计划名称超过了最大长度字符数100，请修改计划名称");
            }
           
            var planEdit = new ModulePlanEditItem();

            planEdit.OptTarget = (EOptTarget)JwGroupBox_OptimizeTarget.GetSelectedKey<int>();
            // A CPM target charges by CPM; any other target, including none, charges by CPC.
            planEdit.ChargeType = planEdit.OptTarget == EOptTarget.CPM ? EChargeType.CPM : EChargeType.CPC;
           
            //预算
            var _budget = UpdateBid_Budget.GetValue();
            if (_budget.State != EResult.Success)
            {
                return Result.Fail(_budget.Fails);
            }

            var budgetData = _budget.Data;
            // Dynamic becomes -1, meaning no fixed budget. A fixed value must be at least 10: 9.5
            // fails and 10 passes. Only -1 is exempt from the minimum.
            planEdit.Budget = budgetData.Type == EEditPriceType.Dynamic ? -1 : budgetData.Value;
            if (planEdit.Budget.Value != -1 && planEdit.Budget.Value < 10)
            {
                return Result.Fail("预算不能低于10元");
            }

            //排期
            var schedule = UpdateSchedules_Schedule.GetValue();
            if (schedule.State != EResult.Success)
            {
                return Result.Fail(schedule.Fails);
            }

            var scheduleData = schedule.Data;
            planEdit.Schedule = new ScheduleType
            {
                StartDate = scheduleData.BeginDate,
                EndDate = scheduleData.EndDate,
                Schedule = scheduleData.Schedules
            };
            //创意
            var o = ListView_ObjectiveAdd.GetValue(); 
            if (o.State != EResult.Success)
            {
                return Result.Fail(o.Fails);
            }
            var oData = o.Data;
            if (oData == null || oData.Count == 0)
            {
                return Result.Fail("由于您有未配置完成的创意，无法完成新建。您可以继续创建创意后完成新建，也可以取消新建后进入推广中心-计划管理开始下次投放。填写创意数据后尽快完成投放，可加速系统审核。请点击“前往填写创意数据”继续创意设置。");
            }
            
            //定向
            var targeting = ListView_TargetingAdd.GetValue();
            if (targeting.State != EResult.Success)
            {
                return Result.Fail(targeting.Fails);
            }

            var targetingData = targeting.Data;
            if (targetingData == null || targetingData.Count == 0)
            {
                return Result.Fail("计划管理有计划信息有误，请重新配置。错误代码:【0x0002】");
            }

            var list = new List<SelectedIndex<PlanEdit>>();
            // Builds one SelectedIndex per account. Each account's objective and targeting entries
            // are looked up by its id and shared by all of that account's groups.
            foreach (var realmId in realm.Data)
            {
                var planEditList = new List<PlanEdit>();
                var accountId = realmId.Key;
                var tagetingData =  oData[accountId];
                var targetingModel = targetingData[accountId];
                  
                foreach (var item in realmId.Value)
                {
                    var groupId = item.Key;
                   
                    // A missing per-account CPC bid falls back to AppConst.AutoBid.
                    var CpcBid = tagetingData.CpcBid ?? AppConst.AutoBid;
                    
                    // Name, budget, charge type, optimize target and schedule come from the shared
                    // form values, so every plan receives the same Schedule object. ComponentFlag
                    // is 0 only when the switch is checked; unchecked or indeterminate gives 1.
                    var  planEdit1 = new PlanEdit
                    {
                        DeliveryMode = type,
                        GroupId = groupId,
                        Bids = tagetingData.BidType==null?null:new[] {tagetingData.BidType.Copy()},
                        Budget = planEdit.Budget,
                        ChargeType = planEdit.ChargeType,
                        Delivery = (EDelivery)MyConvert.ToInt(tagetingData.Delivery),
                        EnableAnxt = tagetingData.Objective.EnableAnxt,
                        Objectives = new[] { tagetingData.Objective.Objective },
                        OptTarget = planEdit.OptTarget,
                        Paused = false,
                        PlanName = name,
                        Schedule = planEdit.Schedule,
                        Targetings = new[] { targetingModel.Targeting },
                        TrackArgs = tagetingData.Objective.TrackArgs,
                        Type = _ObjectiveType,
                        NegativeWords =pnegative(targetingModel.Negative?.NegativeWords),
                        ExactNegativeWords =pnegative(targetingModel.Negative?.ExactNegativeWords),
                        ComponentFlag = ModularSwitch.IsChecked == true ? 0 : 1,
                        ConvertInfoType = tagetingData.Objective.ConvertInfoType,
                        CpcBid = CpcBid
                    };
                    
                    planEditList.Add(planEdit1); 
                }
                var r = new SelectedIndex<PlanEdit>(8, realmId.Key, planEditList);
                list.Add(r);
            }
            return Result.Success(list);
        }
        catch (Exception ex)
        {
            // Any exception while reading or building the plans is logged, and the caller gets one
            // generic failure message.
            Log.Error("您填写的计划信息有误，请重新配置。错误代码:【0x01】",ex);
            return Result.Fail("您填写的计划信息有误，请重新配置。错误代码:【0x01】");
        }
    }
    /// <summary>
    /// Turns a negative-word model into an array and returns null when the model or its word list
    /// is null, so plans without negative words carry null rather than an empty array.
    /// </summary>
    private string[] pnegative(NegativeEditModel negativeEdit)
    {
        if (negativeEdit == null || negativeEdit.words== null)
        {
            return null;
        }
        return negativeEdit.words.ToArray();
    }

    public void SetValue(List<SelectedIndex<PlanEdit>> data)
    {
    }
}
