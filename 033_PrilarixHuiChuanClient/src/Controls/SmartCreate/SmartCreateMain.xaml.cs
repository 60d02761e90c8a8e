/*
 * Hosts the first step of a creation wizard: a rule control and a material-match control, which
 * the constructor creates and wires together. Accounts added or removed in the rule control are
 * mirrored into the shared DicAccounts dictionary, which is then pushed to the material-match
 * control. On Loaded, both children are queued into their containers at ApplicationIdle priority,
 * and the current _ModelLevel is copied into the match control's lists. GetValue merges both
 * children's results into one SmartCreateRuleModel and stops at the first failure. SetNextStep and
 * SetPreStep swap between the editing controls and the publish panel, and Publish reads the
 * publish panel's result and invokes RefreshLeftTree for each account it lists.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Models;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// SmartCreateMain.xaml 的交互逻辑
    /// </summary>
    public partial class SmartCreateMain : UserControlPopup, IResultFilter<SmartCreateRuleModel>
    {
        /// <summary>
        /// 智能创建规则
        /// </summary>
        private SmartCreateRule MySmartCreateRule { get; set; }
        /// <summary>
        /// 智能创建个素材对账
        /// </summary>
        private SmartCreateMaterialMatch MySmartCreateMaterialMatch { get; set; }
        /// <summary>
        /// 动态创意
        /// </summary>
        private SmartCreateDynamic MySmartCreateDynamic { get; set; }
        /// <summary>
        /// 账户
        /// </summary>
        public Dictionary<long, string> DicAccounts;
        /// <summary>
        /// Set to true at the start of Publish, before the publish result is known, and not reset
        /// anywhere in this class.
        /// </summary>
        public bool IsPublish { get; set; } = false;

        public SmartCreateMain()
        {
            DicAccounts = new Dictionary<long, string>();
            Result = new Result<SmartCreateRuleModel>();
            InitializeComponent();

            //控件初始化
            MySmartCreateRule = new SmartCreateRule();//第一步 标题
            MySmartCreateMaterialMatch = new SmartCreateMaterialMatch();
            MySmartCreateDynamic = new SmartCreateDynamic();
            // The rule control's add and remove events update DicAccounts here, while the match
            // control's AccountChangeEvent is wired straight to the rule control's
            // AccountChangeEvent member, so those changes reach the rule control without passing
            // through this class.
            MySmartCreateRule.AccountItemAddEvent += MyModuleSmartCreateRule_AccountItemAddEvent;
            MySmartCreateRule.AccountItemRemoveEvent += MySmartCreateRule_AccountItemRemoveEvent;
            MySmartCreateMaterialMatch.AccountChangeEvent += MySmartCreateRule.AccountChangeEvent;
            // WPF can raise Loaded again each time the control re-enters a visual tree, which is
            // why the Loaded handler checks before placing each child.
            this.Loaded += SmartCreateMain_Loaded;
        }

        /// <summary>
        /// Removing an id that is not present does nothing, but the match control is still handed
        /// the current dictionary.
        /// </summary>
        private void MySmartCreateRule_AccountItemRemoveEvent(long arg1, string arg2)
        {
            DicAccounts.Remove(arg1);
            MySmartCreateMaterialMatch.SetAccounts(DicAccounts);
        }

        private void MyModuleSmartCreateRule_AccountItemAddEvent(long arg1, string arg2)
        {
            // TryGetValue guards Add, which would throw on a duplicate key, so a repeated id keeps
            // its first name; the match control is refreshed whether or not anything was added.
            if (!DicAccounts.TryGetValue(arg1, out string val))
            {
                DicAccounts.Add(arg1, arg2);
            }
            MySmartCreateMaterialMatch.SetAccounts(DicAccounts);
        }

        private void SmartCreateMain_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The rule control is assigned only while the slot is empty, and the assignment is
                // queued at ApplicationIdle, so it runs after this handler returns.
                if (ContentControl_Rule.Content == null)
                {
                    this.Dispatcher.BeginInvoke(
                    new Action(
                        () =>
                        {
                            this.ContentControl_Rule.Content = MySmartCreateRule;
                        }),
                        DispatcherPriority.ApplicationIdle);

                }

                // Like the rule control, the material-match control is only added once, so a
                // second Loaded event neither subscribes the handlers again nor adds the same
                // child twice.
                this.Dispatcher.BeginInvoke(
               new Action(
                   () =>
                   {
                       if (this.ContentControl_MaterialMatch.Children.Contains(MySmartCreateMaterialMatch))
                       {
                           return;
                       }
                       MySmartCreateMaterialMatch.ListChangedEvent += MySmartCreateMain_ChangeEvent;
                       MySmartCreateMaterialMatch.OpenDrawer2Event += MySmartCreateMain_OpenDrawerEvent;
                       this.ContentControl_MaterialMatch.Children.Add(MySmartCreateMaterialMatch);
                   }),
                   DispatcherPriority.ApplicationIdle);

                // This runs immediately, before either queued insertion, so the lists receive the
                // current _ModelLevel even before the match control is shown.
                SetSelectedValue();
            }
            catch (Exception ex)
            {
                GlobalLog.Error(ex);
            }
        }

        /// <summary>
        /// Relays the match control's list-change notification to this control's own subscribers;
        /// with no subscriber the call is skipped.
        /// </summary>
        private void MySmartCreateMain_ChangeEvent(ModelLevel arg1, SmartCreateControlPopup arg2)
        {
            ChangedEvent?.Invoke(arg1, arg2);
        }

        public event Action<ModelLevel, SmartCreateControlPopup> ChangedEvent;

        private void MySmartCreateMain_OpenDrawerEvent(ModelLevel arg1, SmartCreateControlPopup arg2)
        {
            OpenDrawer2Event?.Invoke(arg1, arg2);//进去一层,把弹出的消息传递出去.
        }

        public event Action<ModelLevel, SmartCreateControlPopup> OpenDrawer2Event;

        /// <summary>
        /// 账户更改
        /// </summary>
        /// <param name="dic"></param>
        internal void HandleAccountItemChange(Dictionary<long, string> dic)
        {
            // A null dictionary keeps the current accounts but still pushes them to both children.
            // Otherwise DicAccounts is cleared and refilled in place rather than reassigned, so
            // the same instance stays referenced. The source is itself a dictionary, so Add cannot
            // meet a duplicate key.
            if (dic != null)
            {
                DicAccounts.Clear();
                foreach (var item in dic)
                {
                    DicAccounts.Add(item.Key, item.Value);
                }
            }
            MySmartCreateRule.SetAccountIDsForLableCtl(DicAccounts);
            MySmartCreateMaterialMatch.SetAccounts(DicAccounts);
        }
        /// <summary>
        /// 刷新值
        /// </summary>
        /// <param name="boolWhenClearRuleFilter"></param>
        internal void RefreshValue(bool boolWhenClearRuleFilter = false)
        {
        }
        #region Result
        public Result<SmartCreateRuleModel> Result { get; private set; }

        /// <summary>
        /// 获取值（第一步）
        /// </summary>
        /// <returns></returns>
        public Result<SmartCreateRuleModel> GetValue()
        {
            try
            {
                // The rule result is checked first, so a rule failure returns before the match
                // control is read. Only the first failure message is passed on, and a success with
                // null Data is also treated as a failure. Example: the rule returns DicAccounts
                // {1001:"A"} and the match returns Match and IdeaMatch, so the model carries all
                // three values.
                SmartCreateRuleModel model = new SmartCreateRuleModel();
                //标题创意（规则）
                var mySmartCreateRuleResult = MySmartCreateRule.GetValue();
                if (mySmartCreateRuleResult.State != ResultState.Succeess || mySmartCreateRuleResult.Data == null)
                {
                    return Result.Fail(mySmartCreateRuleResult.Fails[0].Message);
                }
                model.DicAcc = mySmartCreateRuleResult.Data.DicAccounts;
                var mySmartCreateMaterialMatchResult = MySmartCreateMaterialMatch.GetValue();
                if (mySmartCreateMaterialMatchResult.State != ResultState.Succeess || mySmartCreateMaterialMatchResult.Data == null)
                {
                    return Result.Fail(mySmartCreateMaterialMatchResult.Fails[0].Message);
                }
                model.MatchType = mySmartCreateMaterialMatchResult.Data.Match;
                model.IdeaMatchType = mySmartCreateMaterialMatchResult.Data.IdeaMatch;
                return Result.Success(model);
            }
            catch (Exception ex)
            {
                GlobalLog.Error(ex);
                return Result.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Gives the popup framework the same result as GetValue, including its failure messages.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public void SetValue(SmartCreateRuleModel aData)
        {

        }
        #endregion

        #region Selected
        /// <summary>
        /// Copies the one _ModelLevel value into all five lists of the match control.
        /// </summary>
        public void SetSelectedValue()
        {
            MySmartCreateMaterialMatch.PlanList._ModelLevel = _ModelLevel;
            MySmartCreateMaterialMatch.TargetingList._ModelLevel = _ModelLevel;
            MySmartCreateMaterialMatch.ObjectiveList._ModelLevel = _ModelLevel;
            MySmartCreateMaterialMatch.IdeaList._ModelLevel = _ModelLevel;
            MySmartCreateMaterialMatch.IdeaCommonList._ModelLevel = _ModelLevel;
        }

        public ModelLevel _ModelLevel { get; set; }

        /// <summary>
        /// Empties the five lists and resets the plan-count label. DicAccounts and the rule control
        /// are left unchanged.
        /// </summary>
        public void Clear()
        {
            MySmartCreateMaterialMatch.PlanList.Clear();
            MySmartCreateMaterialMatch.TargetingList.Clear();
            MySmartCreateMaterialMatch.ObjectiveList.Clear();
            MySmartCreateMaterialMatch.IdeaList.Clear();
            MySmartCreateMaterialMatch.IdeaCommonList.Clear();
            MySmartCreateMaterialMatch.JwLabel_PlanCount.Content = "已选 0 计划";
        }
        #endregion


        /// <summary>
        /// Called once per published account with (int)EIGETtype.SLink and the account id; it may
        /// be left null.
        /// </summary>
        public System.Action<int, long> RefreshLeftTree;

        #region 控制器
        /// <summary>
        /// Hides both editing containers and shows the publish panel, passing it the data keyed by
        /// long id together with the current _ModelLevel.
        /// </summary>
        public void SetNextStep(Dictionary<long, List<SmartCreatePreviewItemModel>> datas)
        {
            ContentControl_Rule.Visibility = Visibility.Collapsed;
            ContentControl_MaterialMatch.Visibility = Visibility.Collapsed;

            BatchAdd_StepPublish.Visibility = Visibility.Visible;
            BatchAdd_StepPublish.SetData(datas, _ModelLevel);
        }
        public bool SetPreStep()
        {
            // When the publish panel's check fails, the view stays on the publish panel and false
            // tells the caller nothing changed.
            if (!BatchAdd_StepPublish.TestisAllAddAllOrNothingSuccessed())
            {
                return false;
            }

            ContentControl_Rule.Visibility = Visibility.Visible;
            ContentControl_MaterialMatch.Visibility = Visibility.Visible;
            BatchAdd_StepPublish.Visibility = Visibility.Collapsed;
            return true;

        }
        public bool Publish()
        {
            try
            {
                IsPublish = true;
                // The result is read before the refresh loop, and every account in AccList is
                // refreshed whether or not publishing succeeded. An exception is logged and
                // reported as false.
                Result<bool> result1 = BatchAdd_StepPublish.GetValue();
                //刷新本账户
                foreach (long acc in BatchAdd_StepPublish.AccList)
                {
                    RefreshLeftTree?.Invoke((int)EIGETtype.SLink, acc);
                }
                return result1.State == ResultState.Succeess;
            }
            catch (Exception ex)
            {
                GlobalLog.Error(ex);
                return false;
            }
        }
        #endregion
    }
}
