/*
 * Builds, validates and restores the delivery settings of an ad plan: bid type, flow control,
 * promotion purpose, budget, schedule and, when the marketing scene is 1, a keyword list. The
 * constructor wires selection handlers that cascade. A bid-type change toggles the bid and flow
 * boxes, calls SetBudget and re-runs the external-action handler, which sets the convert box,
 * raises PlanExternalActionEvent and retitles the bid box. Budget-mode and schedule-type changes
 * run SetScheduleType, then SetScheduleTime, then SetBudget. GetValue reads the controls into a
 * DeliverySetting (ResultFilter returns it), and SetValue writes one back and locks key fields.
 * _MarketingGoal and _MarketingScene must be set before the methods that read them.
 */
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using Prilarix.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EState = Prilarix.QianChuan.Client.Controls.Models.ResultState;

namespace Prilarix.QianChuan.Client.Controls
{
    // Inner using: the client's own Result<T> (ambiguous with Prilarix.ExControl's at file level).
    using Prilarix.QianChuan.Client.Controls.Models;
    using Prilarix.QianChuan.Client.Controls.Interface;
    /// <summary>
    /// PlanDeliverySetting.xaml 的交互逻辑
    /// </summary>
    public partial class PlanDeliverySetting : UserControlPopup,IResultFilter<DeliverySetting>
    {
        /// <summary>
        /// Raised with the selected external-action key every time the external-action handler
        /// runs, including the indirect runs triggered by bid-type and flow-mode changes.
        /// </summary>
        public event Action<int> PlanExternalActionEvent;
        /// <summary>
        /// Raised at the start of recommendation generation, before AwemeId and ProductId are read,
        /// so a subscriber can fill them in for the fallback query.
        /// </summary>
        public event Action GetAwemeIdAndProductId;

        /// <summary>
        /// A value of 0 selects the first branch of GetValue and SetBudget and hides the convert
        /// box. SetScheduleType has option texts only for 0 and 1. SelectMarketingScene reads
        /// .Value, so this must be set before that call.
        /// </summary>
        public int? _MarketingGoal { get; set; } //推广目标
        /// <summary>
        /// Defaults to 0; only the value 1 turns on the intelligent-delivery and keyword handling
        /// in GetValue and SetValue.
        /// </summary>
        public int? _MarketingScene { get; set; } = 0;//营销场景

        /// <summary>
        /// Read with .Value when recommendations are generated, so it must be set before the
        /// recommend button is used.
        /// </summary>
        public long? AccountId { get; set; } //账户ID
        public long? AwemeId { get; set; }  //作品ID
        public long? ProductId { get; set; }  //商品ID

        /// <summary>
        /// Chosen keywords, kept unique by Keyword text and capped at 1000 by both add handlers;
        /// SetValue appends to it and GetValue reads the words back from the grid bound to it.
        /// </summary>
        List<KeywordItems> SelectWords = new List<KeywordItems>();
        /// <summary>
        /// Recommendation rows, rebuilt on each successful fetch and deduplicated by Keyword text;
        /// the recommendation grid pulls them through its LoadDataSource delegate.
        /// </summary>
        List<KeywordItems> SuggestKeywords = new List<KeywordItems>();

        public PlanDeliverySetting()
        {
            InitializeComponent();
            // Must follow InitializeComponent because the handlers are attached to named controls
            // created there; none of the handlers is invoked here, so dependent visibility only
            // changes on the first selection change or an explicit call.
            Action();
        }

        //初始化方法执行
        private void Action()
        {
            JwGroupBox_SmartBidType.SelectionChanged += JwGroupBox_SmartBidSelecttionChanged; // 竞价方式控件-修改后事件
            JwGroupBox_ExternalAction.SelectionChanged += JwGroupBox_ExternalAction_SelectionChanged;//推广目的
            ModuleBudget.JwGroupBox_BudgetMode.SelectionChanged += Module_Budget_BudgetMode_SelectionChanged; //预算模式
            ModuleDeliveryDate.JwGroupBox_ScheduleType.SelectionChanged += ModuleDeliveryDate_ScheduleType_SelectionChanged;//投放时段
            JwGroupBox_FlowControlMode.SelectionChanged += JwGroupBox_FlowControlMode_SelectionChanged; // 流量选择方式控件-修改后事件

            JwGroupBox_Keyword.SelectionChanged += JwGroupBox_Keyword_SelectionChanged; // 流量选择方式控件-修改后事件

            JwTabControl_InsertType.SelectionChanged += JwGroupBox_SelectionChanged; // 关联TAB页
            JwButton_Manual_Add.Click += JwButton_Manual_Add_Click;//手动录入添加按钮
            JwButton_Clear.Click += JwButton_Clear_Click;//清空

            JwButton_Recommend.Click += JwButton_Recommend_Click;//推荐词生成
            JwButton_Recommend_Add.Click += JwButton_Recommend_Add_Click;//推荐词添加


            // The grid pulls a fresh array copy of SuggestKeywords whenever it refreshes, so later
            // edits to the list do not alter an array already handed out.
            ExGrid_Recommend.LoadDataSource = GraidRecommend_LoadDataSource;//刷新出价建议数据

            JwGroupBox_MatchType.SelectionChanged += JwGroupBox_MatchType_SelectionChanged; //计划页的，选中之后改变选中词条的匹配方式
        }

        //切换到自定义
        private void JwGroupBox_Keyword_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 0 hides the entry tabs and the selected-word list; any other key shows them, and
            // GetValue only collects keywords when this key is 1.
            if (JwGroupBox_Keyword.GetSelectedKey<int>() == 0)
            {
                JwTabControl_InsertType.Visibility = Visibility.Collapsed;
                ShowSelectBox.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwTabControl_InsertType.Visibility = Visibility.Visible;
                ShowSelectBox.Visibility = Visibility.Visible;
            }
        }
        //切换录入方式
        private void JwGroupBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The tab is chosen by comparing its header with the manual-entry literal, so renaming
            // that header would route every tab to the recommendation branch.
            if ((((sender as JwTabControl).SelectedItem as JwTabControlItem).Header).Equals("手动录入"))
            {
                ShowManual.Visibility = Visibility.Visible;
                ShowRecommend.Visibility = Visibility.Collapsed;
            }
            else
            {
                ShowManual.Visibility = Visibility.Collapsed;
                ShowRecommend.Visibility = Visibility.Visible;
                // Clearing the grid source leaves SuggestKeywords intact, so a later grid refresh
                // can repopulate it from the old list.
                ExGrid_Recommend.SetDataSource(null);
            }
        }
        //手动录入点击添加按钮
        private void JwButton_Manual_Add_Click(object sender, RoutedEventArgs e)
        {
            // Each line becomes a keyword. Duplicates are skipped without counting toward the cap.
            // With 998 words selected and new lines a, b, c, only a and b are added before the
            // loop stops at 1000.
            var items = JwTextBoxRich_Manual.GetLinesText(true);
            // The match type is read once and applied only to newly added words; words already
            // selected keep their own type.
            EMatchType eMatchType = (EMatchType)JwGroupBox_MatchType.GetSelectedKey<int>();

            foreach (var item in items)
            {
                if (SelectWords.Count == 1000) break;
                if (SelectWords.Find(a => a.Keyword == item) == null)
                {
                    KeywordItems keywordItems = new KeywordItems();
                    keywordItems.Keyword = item;
                    keywordItems.matchType = eMatchType;
                    SelectWords.Add(keywordItems);
                }
            }

            // The input box is cleared even when some lines were dropped by the 1000 cap.
            JwTextBoxRich_Manual.Clear();
            // List<T> raises no change notifications, so ItemsSource is reassigned after every
            // mutation of SelectWords; the same pattern follows each edit below.
            ExGrid_SelectKeyword.ItemsSource = SelectWords;
            JwLabel_Count.Content = string.Format("最多可选择【1000】个关键词（当前 {0} 个)", SelectWords.Count);
        }
        //清空所有选中关键词
        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            SelectWords.Clear();
            ExGrid_SelectKeyword.ItemsSource = SelectWords;
            JwLabel_Count.Content = string.Format("最多可选择【1000】个关键词（当前 {0} 个)", SelectWords.Count);
        }
        //热度点击生成方法
        private void JwButton_Recommend_Click(object sender, RoutedEventArgs e)
        {
            //获取前面的LivePromotionId 和AwemeId
            if(GetAwemeIdAndProductId != null)
                GetAwemeIdAndProductId();
            // Starts empty so that the status check below decides whether anything is shown when
            // no query runs.
            ReturnArray<KeywordInfo> keywordInfos = new ReturnArray<KeywordInfo>();
            var texts = JwTextBoxRich_Word.GetLinesText(true);
            // Each distinct input line is queried separately with page size 1000 and merged with
            // EReturnAddMode.Set; the same keyword returned for several lines is collapsed again
            // when rows are built.
            if (texts.Distinct().Count() > 0)
            {
                foreach (var item in texts.Distinct())
                {
                    keywordInfos.Add(Keywords.List(AccountId.Value, new KeywordList() { Keyword = item, Page = 1, PageSize = 1000 }), EReturnAddMode.Set);
                }
            }
            else
            {
                // With no input lines, the query falls back to AwemeId and ProductId; if both are
                // null nothing is fetched.
                if (AwemeId != null || ProductId != null)
                {
                    keywordInfos = Keywords.List(AccountId.Value, new KeywordList() { AwemeId = AwemeId, ProductId = ProductId, Page = 1,PageSize=1000});
                }
            }
            if (keywordInfos.Status == EStatus.Success)
            {
                // A failed or empty result leaves SuggestKeywords and the grid as they were; only
                // a non-empty success replaces them.
                if (keywordInfos.Datas != null && keywordInfos.Datas.Length > 0)
                {
                    SuggestKeywords.Clear();
                    foreach (var item in keywordInfos.Datas)
                    {
                        if (SuggestKeywords.Find(word => word.Keyword == item.Keyword) == null)
                        {
                            // Degree and SearchSum are read with .Value, so every returned item is
                            // expected to carry both.
                            SuggestKeywords.Add(new KeywordItems()
                            {
                                Degree = item.Degree.Value,
                                SearchSum = item.SearchSum.Value,
                                Keyword = item.Keyword
                            });
                        }
                    }
                    ExGrid_Recommend.ItemsSource = SuggestKeywords;
                }
            }
        }
        //热度，筛选后，点击添加到选中词之中
        private void JwButton_Recommend_Add_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same 1000 cap and Keyword-text dedup as manual entry; only the keyword text
            // is copied, so Degree and SearchSum are not carried into the selected list, and the
            // match type comes from the current selection box.
            var addItems = ExGrid_Recommend.GetSelectedDataFlow<KeywordItems>();
            EMatchType eMatchType = (EMatchType)JwGroupBox_MatchType.GetSelectedKey<int>();
            foreach (var item in addItems)
            {
                if (SelectWords.Count == 1000) break;
                if (SelectWords.Find(a => a.Keyword == item.Keyword) == null)
                {
                    KeywordItems keywordItems = new KeywordItems();
                    keywordItems.Keyword = item.Keyword;
                    keywordItems.matchType = eMatchType;
                    SelectWords.Add(keywordItems);
                }
            }
            ExGrid_SelectKeyword.ItemsSource = SelectWords;
            JwLabel_Count.Content = string.Format("最多可选择【1000】个关键词（当前 {0} 个)", SelectWords.Count);
        }
        //删除已选中词条
        private void JwButton_Delete_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // The row's button Tag holds its KeywordItems; removal looks the word up by Keyword
            // text, and if none matches, Remove(null) changes nothing.
            var gridItem = (sender as JwButton).Tag as KeywordItems;
            var item = SelectWords.Find(data => data.Keyword == gridItem.Keyword);
            SelectWords.Remove(item);
            ExGrid_SelectKeyword.ItemsSource = SelectWords;
            JwLabel_Count.Content = string.Format("最多可选择【1000】个关键词（当前 {0} 个)", SelectWords.Count);
        }
        //选中后编辑匹配词条
        private void JwGroupBox_MatchType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The match-type box doubles as an editor: with grid rows selected, each selected word
            // in SelectWords is re-typed by Keyword text; with no selection it only affects later
            // additions.
            EMatchType eMatchType = (EMatchType)JwGroupBox_MatchType.GetSelectedKey<int>();
            var items = ExGrid_SelectKeyword.GetSelectedDataFlow<KeywordItems>();
            if (items != null && items.Count() > 0)
            {
                foreach (var item in SelectWords)
                {
                    if (items.ToList().Find(a => a.Keyword == item.Keyword)!=null)
                    {
                        item.matchType = eMatchType;
                    }
                }
                ExGrid_SelectKeyword.ItemsSource = SelectWords;
            }
        }

        //刷新计划数据时间调用
        private KeywordItems[] GraidRecommend_LoadDataSource()
        {
            return SuggestKeywords.ToArray();
        }
        //出价方式修改后
        private void JwGroupBox_FlowControlMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A flow-mode change only re-runs the convert-visibility and bid-title logic; flow key
            // 2 hides the convert box.
            JwGroupBox_ExternalAction_SelectionChanged(null, null);
        }

        /// <summary>
        /// Bid-type key 1 hides the bid and flow boxes; GetValue reads a bid only while
        /// JwGroupBox_Bid is visible, so this visibility also decides validation.
        /// </summary>
        private void JwGroupBox_SmartBidSelecttionChanged(object sender, SelectionChangedEventArgs e)
        {
            //先选到计划时，出价方式和流量方式处理
            if (JwGroupBox_SmartBidType.GetSelectedKey<int>() == 1)
            {
                JwGroupBox_Bid.Visibility = Visibility.Collapsed;
                JwGroupBox_FlowControlMode.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_Bid.Visibility = Visibility.Visible;
                JwGroupBox_FlowControlMode.Visibility = Visibility.Visible;
            }
            // SetBudget reads the bid-type key when _MarketingGoal is 0, so it runs after the new
            // selection is in place.
            SetBudget();
            JwGroupBox_ExternalAction_SelectionChanged(null, null);
        }
        private void JwGroupBox_ExternalAction_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Convert visibility by case: action key 3 or 4 with flow key 1, bid key 0 and goal 1
            // shows the box; the same with goal 0, or flow key 2, or bid key 1, hides it; any
            // other action key hides it.
            var externalAction = JwGroupBox_ExternalAction.GetSelectedKey<int>();
            //先判断出，是否出现转化选择，落地页+转化(3)，粉条+转化(4)
            if (externalAction == 3 || externalAction == 4)
            {
                //当出价方式不为控制成本(流量竞价)时(2)，粉条+转化(4)显示 落地页跳转(3)选项
                if (JwGroupBox_FlowControlMode.GetSelectedKey<int>() == 2 || JwGroupBox_SmartBidType.GetSelectedKey<int>() == 1)
                {
                    JwGroupBox_Convert.Visibility = Visibility.Collapsed;
                }
                else
                {
                    //此时如果出价非极速版，控制成本，那么需要进行获取是否订阅成功显示适合
                    JwGroupBox_Convert.Visibility = _MarketingGoal == 0 ? Visibility.Collapsed : Visibility.Visible;
                }
            }
            else 
            {
                JwGroupBox_Convert.Visibility = Visibility.Collapsed;
            }

            // Raised after the convert box is updated, with the raw key, including 9.
            if(this.PlanExternalActionEvent != null)
                this.PlanExternalActionEvent(externalAction);

            // Key 9 retitles the bid box as an ROI bid and hides JwLabel1; any other key restores
            // the cost title and shows the label.
            if (externalAction == 9)//ROI出价
            {
                JwGroupBox_Bid.TitleText = "ROI出价";
                JwLabel1.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_Bid.TitleText = "预估转化成本";
                JwLabel1.Visibility = Visibility.Visible;
            }
        }
        //投放时段修改后触发
        private void ModuleDeliveryDate_ScheduleType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Rebuilds the schedule options, then the dependent date and budget visibility.
            SetScheduleType();
        }
        //预算模式修改后触发
        private void Module_Budget_BudgetMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A budget-mode change alters which schedule options apply when _MarketingGoal is 0,
            // so the same chain runs.
            SetScheduleType();
        }

        /// <summary>
        /// GetValue builds its failures and success through this instance's Fail and Success.
        /// </summary>
        public Result<DeliverySetting> Result { get; private set; } = new Result<DeliverySetting>();
        public Result<DeliverySetting> GetValue()
        {
            // Checks run in order and the first failure returns at once, so later fields are not
            // validated. _MarketingGoal 0 takes the first branch; any other value, including null,
            // takes the second.
            var ds = new DeliverySetting();
            if (_MarketingGoal == 0)
            {
                ds.SmartBidType = (ESmartBidType)JwGroupBox_SmartBidType.GetSelectedKey<int>(); //竞价方式
                // Flow mode is kept only for the Normal bid type; other bid types save null.
                ds.FlowControlMode = ds.SmartBidType == ESmartBidType.Normal ? (EFlowControlMode?)JwGroupBox_FlowControlMode.GetSelectedKey<int>() : null; //出价方式

                ds.ExternalAction = (EExternalAction)JwGroupBox_ExternalAction.GetSelectedKey<int>(); //推广目的

                // In this branch DeepExternalAction is set explicitly, becoming null when the
                // convert box is unchecked.
                if (ds.ExternalAction == EExternalAction.LandingPage || ds.ExternalAction == EExternalAction.HotspotPercentage)   //只有粉条+转化，落地页+转化出现快捷投放与极速投放
                {
                    if (ds.SmartBidType != ESmartBidType.Fast)//极速出价
                    {
                        if (ds.FlowControlMode != EFlowControlMode.FastGetFlOW)  //流量竞价
                            ds.DeepExternalAction = JwComboBox_Convert.IsChecked == true ? EDeepExternalAction.ShortPlayPurchase : null;
                    }
                }

                ds.BudgetMode = (EBudgetType)ModuleBudget.JwGroupBox_BudgetMode.GetSelectedKey<int>(); //预算模式
                // Budget is required and validated only for Day and Life modes; other modes leave
                // Budget unset. For example "250" fails and "300" passes.
                if (ds.BudgetMode == EBudgetType.Day || ds.BudgetMode == EBudgetType.Life)  //当天预算 ，二个预算设置
                {
                    if (string.IsNullOrEmpty(ModuleBudget.JwTextBox_Budget.Text))
                        return Result.Fail("广告预算不能为空");
                    ds.Budget = MyConvert.ToDouble(ModuleBudget.JwTextBox_Budget.Text);
                    if (ds.Budget < 300)
                        return Result.Fail("预算不能低于300元");
                }
                // Bid is read only while the bid box is visible and must not exceed the budget:
                // budget 300 with bid 350 fails.
                if (JwGroupBox_Bid.Visibility == Visibility.Visible)  //出价控制成本
                {
                    if (string.IsNullOrEmpty(JwTextBox_ConvBid.Text))
                        return Result.Fail("出价不可为空");
                    ds.CpaBid = MyConvert.ToDouble(JwTextBox_ConvBid.Text);
                    if (ds.CpaBid > ds.Budget)
                        return Result.Fail("预估转化成本不能大于广告预算");
                }
                // The date module validates itself; only its first failure message is passed on.
                var dd = ModuleDeliveryDate.GetValue();
                if (dd.State != EState.Successful)
                    return Result.Fail(dd.Fails[0].Message);
                ds.StartTime = dd.Data.StartDate;
                ds.EndTime = dd.Data.EndDate;

                ds.VideoScheduleType = dd.Data.ScheduleType;
                // For planned dates with a total budget, days is the whole-day difference of end
                // and start. Start on the 1st and end on the 5th gives 4, so the budget must be at
                // least (4+1)*100 = 500. Spans under 3 days skip this check.
                if (ds.VideoScheduleType == EScheduleType.Plan && ds.BudgetMode == EBudgetType.Life) //选择日期，总预算
                {
                    var days = (dd.Data.EndDate - dd.Data.StartDate).Value.Days;  //选择连续投放时间天数
                    if (days >= 3)
                    {
                        if (ds.Budget < ((days + 1) * 100))
                            return Result.Fail("广告预算小于投放总天数*100时，系统将自动调整投放时间，改为投放【3】天");
                    }
                }

                // The null-conditional chain stores null when no schedule list is returned.
                var scheduleTimeParam = ModuleScheduleSelect.GetValue();
                if (scheduleTimeParam.State != EState.Successful)
                    return Result.Fail(scheduleTimeParam.Fails[0].Message);
                // Video plans store the schedule type in VideoScheduleType; the other branch uses
                // LiveScheduleType, and SetValue tells them apart by which one is non-null.
                ds.ScheduleTime = scheduleTimeParam.Data?.Schedule?.ToArray();
            }
            else
            {

                // This branch requires the budget in every mode and checks it before the promotion
                // purpose, so budget errors are reported first.
                ds.SmartBidType = (ESmartBidType)JwGroupBox_SmartBidType.GetSelectedKey<int>(); //竞价方式
                ds.FlowControlMode = ds.SmartBidType == ESmartBidType.Normal ? (EFlowControlMode?)JwGroupBox_FlowControlMode.GetSelectedKey<int>() : null; //出价方式
                ds.BudgetMode = (EBudgetType)ModuleBudget.JwGroupBox_BudgetMode.GetSelectedKey<int>(); //预算模式
                if (string.IsNullOrEmpty(ModuleBudget.JwTextBox_Budget.Text))
                    return Result.Fail("广告预算不能为空");
                ds.Budget = MyConvert.ToDouble(ModuleBudget.JwTextBox_Budget.Text);
                if (ds.Budget < 300)
                    return Result.Fail("预算不能低于300元");

                ds.ExternalAction = (EExternalAction)JwGroupBox_ExternalAction.GetSelectedKey<int>(); //推广目的

                if (ds.ExternalAction == EExternalAction.LandingPage || ds.ExternalAction == EExternalAction.HotspotPercentage)   //只有粉条+转化，落地页+转化出现快捷投放与极速投放
                {
                    if (ds.SmartBidType != ESmartBidType.Fast)//极速出价
                    {
                        // Here an unchecked convert box leaves DeepExternalAction at whatever the
                        // new DeliverySetting holds rather than assigning null.
                        if (ds.FlowControlMode != EFlowControlMode.FastGetFlOW)  //流量竞价
                            if (JwComboBox_Convert.IsChecked == true)
                                ds.DeepExternalAction = EDeepExternalAction.ShortPlayPurchase;
                    }
                }

                if (JwGroupBox_Bid.Visibility == Visibility.Visible)  //出价控制成本
                {
                    // An empty bid gets a purpose-specific message for Unclogging, because in that
                    // case the box holds the ROI target.
                    if (string.IsNullOrEmpty(JwTextBox_ConvBid.Text))
                    {
                        if (ds.ExternalAction == EExternalAction.Unclogging)
                            return Result.Fail("投放出价目标成本不可为空");
                        return Result.Fail("出价不可为空");
                    }
                    ds.CpaBid = MyConvert.ToDouble(JwTextBox_ConvBid.Text);
                }
                // Unclogging is stored as UserSecond with ROIPurchase, DeepBidType No and the bid
                // text as RoiGoal, with CpaBid cleared. SetValue reverses this when RoiGoal is
                // positive and the action is UserSecond.
                if (ds.ExternalAction == EExternalAction.Unclogging)  //投放出价+ROI目标
                {
                    ds.ExternalAction = EExternalAction.UserSecond;  //粉条+二类转化
                    ds.DeepExternalAction = EDeepExternalAction.ROIPurchase; //ROI出价组合投放下单
                    ds.DeepBidType = EDeepBidType.No; //ROI投放目标
                    // Reads the bid text box directly, even if the bid box is hidden.
                    ds.RoiGoal = MyConvert.ToDouble(JwTextBox_ConvBid.Text); //ROI投放值
                    ds.CpaBid = null; //目标转化成本
                }
                var dd = ModuleDeliveryDate.GetValue();
                if (dd.State != EState.Successful)
                    return Result.Fail(dd.Fails[0].Message);
                ds.StartTime = dd.Data.StartDate;
                ds.EndTime = dd.Data.EndDate;
                ds.LiveScheduleType = dd.Data.ScheduleType;

                // The fixed-range box is visible only for schedule key 2 (see SetScheduleTime).
                // Hours outside 0.5 to 24 fail: 0.25 fails, 24 passes. A null conversion passes
                // both lifted comparisons, because comparisons with null are false.
                if (JwGroupBox_ScheduleFixedRange.Visibility == Visibility.Visible)
                {
                    ds.ScheduleFixedRange = MyConvert.ToNullableDouble(JwTextBox_ScheduleFixedRange.Text);
                    if (ds.ScheduleFixedRange < 0.5 || ds.ScheduleFixedRange > 24.0)
                        return Result.Fail("自定义时长范围值介于0.5到24之间");
                }
                else
                {
                    // Without a fixed range, the hour grid supplies the schedule instead.
                    var scheduleTimeParam = ModuleScheduleSelect.GetValue();
                    if (scheduleTimeParam.State != EState.Successful)
                        return Result.Fail(scheduleTimeParam.Fails[0].Message);
                    ds.ScheduleTime = scheduleTimeParam.Data?.Schedule?.ToArray();
                }
            }

            // Keywords are handled only in scene 1. Key 1 copies the grid's rows; an empty grid
            // leaves Keywords null, while any other key saves an empty list. Outside scene 1
            // Keywords is not set.
            if (_MarketingScene == 1)
            {
                ds.IsIntelligent = JwGroupBox_IsIntelligent.GetSelectedKey<int>();
                if (JwGroupBox_Keyword.GetSelectedKey<int>() == 1)
                {
                    // Words come from the grid's data, which is bound to SelectWords, rather than
                    // from the list itself.
                    var keywords = ExGrid_SelectKeyword.GetAllDataFlow<KeywordItems>().Distinct();
                    if (keywords.Count() > 0)
                    {
                        ds.Keywords = new List<KeywordsItem>();
                        foreach (var item in keywords)
                        {
                            ds.Keywords.Add(new KeywordsItem()
                            {
                                MatchType = item.matchType,
                                Word = item.Keyword
                            });
                        }
                    }
                }
                else
                {
                    ds.Keywords = new List<KeywordsItem>();
                }
            }
            return Result.Success(ds);
        }

        /// <summary>
        /// The popup base calls this to obtain the result; it simply runs the full validation in
        /// GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 根据保存的参数对象恢复本实例的设置
        /// </summary>
        public void SetValue(DeliverySetting data)
        {
            // A null setting is ignored. Otherwise the controls are filled from data and the bid
            // type, purpose, convert box and budget mode are disabled so they cannot be changed.
            if (data == null) return;
            //初始化数据
            if (_MarketingScene == 1)
            {
                // Branches on the current _MarketingScene, not on data, so the scene must be
                // chosen before calling this.
                JwGroupBox_IsIntelligent.Visibility = Visibility.Visible;
                //恢复选中智能或否
                JwGroupBox_IsIntelligent.SetSelectedByKey(data.IsIntelligent);
                StackPanel_Keyword.Visibility = Visibility.Visible;
                if (data.Keywords != null && data.Keywords.Count > 0)
                {
                    if (_MarketingScene == 1)
                    {
                        foreach (var item in data.Keywords)
                        {
                            KeywordItems keywordItems = new KeywordItems()
                            {
                                Keyword = item.Word,
                                matchType = (EMatchType)item.MatchType
                            };
                            // Saved words are appended to whatever SelectWords already holds,
                            // without the dedup or cap used by the add handlers.
                            SelectWords.Add(keywordItems);
                        }
                        //恢复关键词页选中
                        JwGroupBox_Keyword.SetSelectedByKey(1);
                        //刷新数据
                        ExGrid_SelectKeyword.ItemsSource = SelectWords;
                        JwLabel_Count.Content = string.Format("最多可选择【1000】个关键词（当前 {0} 个)", SelectWords.Count);
                    }

                }
                else
                {
                    JwGroupBox_Keyword.SetSelectedByKey(0);
                    //刷新数据
                    ExGrid_SelectKeyword.ItemsSource = SelectWords;
                }
            }
            //恢复选中竞价方式
            JwGroupBox_SmartBidType.SetSelectedByKey((int)data.SmartBidType);
            JwGroupBox_SmartBidType.IsEnabled = false;
            //恢复选中流量方式
            if (data.FlowControlMode != null)
                JwGroupBox_FlowControlMode.SetSelectedByKey(new int[] { (int)data.FlowControlMode });
            //恢复选中推广目的
            JwGroupBox_ExternalAction.SetSelectedByKey((int)data.ExternalAction);
            JwGroupBox_ExternalAction.IsEnabled = false;
            // Any deep action other than ROIPurchase, which is the ROI encoding from GetValue,
            // restores the convert box as visible and checked.
            if (data.DeepExternalAction != null && data.DeepExternalAction != EDeepExternalAction.ROIPurchase)
            {
                JwGroupBox_Convert.Visibility = Visibility.Visible;
                JwComboBox_Convert.IsChecked = true;
            }
            JwComboBox_Convert.IsEnabled = false;
            //预算模式
            ModuleBudget.JwGroupBox_BudgetMode.SetSelectedByKey((int)data.BudgetMode);
            ModuleBudget.JwGroupBox_BudgetMode.IsEnabled = false;
            //预算
            ModuleBudget.JwTextBox_Budget.Text = data.Budget.ToString();
            //出价
            JwTextBox_ConvBid.Text = data.CpaBid.ToString();
            // A positive RoiGoal with UserSecond re-selects key 9 even though the box is disabled,
            // replaces the bid text with the ROI value and retitles the bid box.
            if (data.RoiGoal != 0)
            {
                //ROI出价
                if (data.RoiGoal > 0 && data.ExternalAction == EExternalAction.UserSecond)
                {
                    JwGroupBox_ExternalAction.SetSelectedByKey(9);
                    JwTextBox_ConvBid.Text = data.RoiGoal.ToString();
                    JwGroupBox_Bid.TitleText = "ROI出价";
                }
            }

            // A non-null VideoScheduleType marks a setting saved by the video branch; planned
            // dates are read with .Value, so both times must be present.
            if (data.VideoScheduleType != null)
            {
                ModuleDeliveryDate.JwGroupBox_ScheduleType.SetSelectedByKey((int)data.VideoScheduleType);
                if (data.VideoScheduleType == EScheduleType.Plan)
                {
                    ModuleDeliveryDate.DatePicker_StartDate.SelectedDate = data.StartTime.Value;
                    ModuleDeliveryDate.DatePicker_EndDate.SelectedDate = data.EndTime.Value;
                }
                ModuleDeliveryDate.DatePicker_StartDate.IsEnabled = false;
            }
            else
            {
                // Otherwise LiveScheduleType is cast directly; a missing StartTime falls back to
                // the current time.
                ModuleDeliveryDate.JwGroupBox_ScheduleType.SetSelectedByKey((int)data.LiveScheduleType);
                ModuleDeliveryDate.DatePicker_StartDate.IsEnabled = false;
                if (data.LiveScheduleType == EScheduleType.Plan)
                {
                    ModuleDeliveryDate.JwGroupBox_ScheduleType.IsEnabled = false;
                    ModuleDeliveryDate.DatePicker_StartDate.SelectedDate = data.StartTime ?? DateTime.Now;
                    ModuleDeliveryDate.DatePicker_EndDate.SelectedDate = data.EndTime.Value;
                }
                else if (data.LiveScheduleType == EScheduleType.FixedRange)
                {
                    // A fixed-range setting locks the schedule selector and shows the saved hour
                    // count.
                    ModuleDeliveryDate.JwGroupBox_ScheduleType.IsEnabled = false;
                    JwGroupBox_ScheduleFixedRange.Visibility = Visibility.Visible;
                    JwTextBox_ScheduleFixedRange.Text = data.ScheduleFixedRange.ToString();
                }
            }

            // The hour grid is restored only when a schedule array was saved.
            if (data.ScheduleTime != null)
            {
                ModuleScheduleValue param = new ModuleScheduleValue();
                param.Schedule = data.ScheduleTime?.ToList();
                ModuleScheduleSelect.SetValue(param);
            }
        }

        //计划-按类型设置计划排期方式
        public void SetScheduleType()
        {
            // Goal 1 offers only the fixed-period option. For goal 0, total-budget mode (key 2)
            // offers a single date option and locks the selector; other goals keep the current
            // options.
            if (_MarketingGoal == 1) //产品种草
            {
                ModuleDeliveryDate.JwGroupBox_ScheduleType.ItemsText = "固定时段,2,直播间下单组件出价建议投放时段/投放日期结束时间与直播间结束锁定";
            }
            else if (_MarketingGoal == 0)  //视频种草
            {
                if (ModuleBudget.JwGroupBox_BudgetMode.GetSelectedKey<int>() == 2) { //预算总预算
                    ModuleDeliveryDate.JwGroupBox_ScheduleType.ItemsText = "投放日期,1,仅支持手动选择";
                    ModuleDeliveryDate.JwGroupBox_ScheduleType.IsEnabled = false;
                }
                else
                {
                    ModuleDeliveryDate.JwGroupBox_ScheduleType.ItemsText = "固定时长,1,选择“投放时段”初始状态，投放时长及结束时间根据所选择的“固定时长”动态变化；修改“固定时长”，投放日期会实时展示，固定范围为2-24小时投放";
                    ModuleDeliveryDate.JwGroupBox_ScheduleType.IsEnabled = true;
                }
            }
            SetScheduleTime();
        }

        /// <summary>
        /// 控制是否选择日期，是否选择自定义时长
        /// </summary>
        public void SetScheduleTime()
        {
            // Key 2 hides the hour grid and date pickers and shows the hour-count box; GetValue's
            // second branch checks that box's visibility to decide what it reads.
            if (ModuleDeliveryDate.JwGroupBox_ScheduleType.GetSelectedKey<int>() == 2)  //固定时长
            {
                JwGroupBox_ScheduleTime.Visibility = Visibility.Collapsed;  //投放时间段
                ModuleDeliveryDate.StackPanel_DatePicker.Visibility = Visibility.Collapsed;  //投放日期段
                JwGroupBox_ScheduleFixedRange.Visibility = Visibility.Visible;  //自定义时长
            }
            else
            {
                // Key 1 shows the date pickers; any other key hides them while keeping the hour
                // grid.
                if (ModuleDeliveryDate.JwGroupBox_ScheduleType.GetSelectedKey<int>() == 1)
                {
                    ModuleDeliveryDate.StackPanel_DatePicker.Visibility = Visibility.Visible;
                }
                else
                {
                    ModuleDeliveryDate.StackPanel_DatePicker.Visibility = Visibility.Collapsed;
                }
                JwGroupBox_ScheduleTime.Visibility = Visibility.Visible;     //投放日期段
                JwGroupBox_ScheduleFixedRange.Visibility = Visibility.Collapsed; //自定义时长
            }
            // Runs last because SetBudget reads the schedule key when _MarketingGoal is not 0.
            SetBudget();
        }

        /// <summary>
        /// 计划-按推广目标设置推广目的描述
        /// </summary>
        public void SetExternalAction(int eMarketingGoal)
        {
            // Rebuilds the purpose options for goal 1, goal 0, or anything else; the keys 3, 4 and
            // 9 offered here are the ones the external-action handler checks.
            if (eMarketingGoal == 1) //产品种草
            {
                JwGroupBox_ExternalAction.ItemsText = "跳转,3,构造转化,引导打开直播间并下单的广告计划。 | " +
                    "跳转+二类转化,5,构造转化,引导打开直播间并留存的广告计划。 | " +
                    "ROI出价,9";
            }
            else if (eMarketingGoal == 0) //视频种草
            {
                JwGroupBox_ExternalAction.ItemsText = "落地页+转化,3,需生成落地页，没有粉条，需要当日预算至距离推广计划结束日1.2倍的预算（估算落地页样式：）,国庆档爆款视频草投放组合（寻找国庆最近距 离预约量通过广告直接成交转化，手力把CPM压到120） | " +
                    "粉条“抢流量”+转化,4,需要当日预算至距离推广计划结束日1.5倍的预算如果没有预算显示不足6倍，则复制计划加预算，计划控制上限至,需要有素材，素材制作的画面方向要和直播间的调性、投放画面呼应";
            }
            else   //直播种草
            {
                JwGroupBox_ExternalAction.ItemsText = "粉条“抢流量”,6,构造转化,商品引流，搭配购物车组件使用广告计划。 | " +
                    "粉条+转化,4,构造转化,引导打开直播间并下单的广告计划 | " +
                    "跳转,3,构造转化,引导打开直播间并下单的广告计划 | " +
                    "互动,2,构造转化,活动吸量 | " +
                    "智推,7,构造转化,投信息流实时互动量 | " +
                    "关注、点赞、评论,1,构造转化,粉丝培育 | " +
                    "提高转化,Q2,构造转化,“提高转化”：针对直播间的高意向用户做精准投放，需要账户订阅能力成功";
            }
        }

        /// <summary>
        /// 计划-按推广目标设置预算模式描述
        /// </summary>
        public void SetBudget()
        {
            // For goal 0 the budget text depends only on the bid-type key. Otherwise schedule key
            // 2 leaves only the total-budget option, and any other key offers both.
            if (_MarketingGoal == 0) //视频种草
            {
                if (JwGroupBox_SmartBidType.GetSelectedKey<int>() == 0)
                {
                    ModuleBudget.JwGroupBox_BudgetMode.ItemsText = "当日预算,1,投放预算最低为300元。当日全部预算赠送比例30%，还剩30%会自动继续投放 | " +
                        "总预算模式,2,当企业账户预算类型为‘总预算’时，此项必填：每单位的花费不允许低于100元,控制成本，控制的预算是总花费（快手最终产生的费用）";
                }
                else
                {
                    ModuleBudget.JwGroupBox_BudgetMode.ItemsText = "当日预算,1,投放预算最低为300元。当日全部预算赠送比例30%，还剩30%会自动继续投放 | " +
                        "总预算模式,2,当企业账户预算类型为‘总预算’时，此项必填：每单位的花费不允许低于100元";
                }
            }
            else
            {
                if (ModuleDeliveryDate.JwGroupBox_ScheduleType.GetSelectedKey<int>() == 2)
                {
                    ModuleBudget.JwGroupBox_BudgetMode.ItemsText = "总预算模式,2,当企业账户预算类型为‘总预算’时，此项必填：每单位的花费不允许低于100元";
                }
                else
                {
                    ModuleBudget.JwGroupBox_BudgetMode.ItemsText = "当日预算,1,投放预算最低为300元。当日全部预算赠送比例30%，还剩30%会自动继续投放 | " +
                        "总预算模式,2,当企业账户预算类型为‘总预算’时，此项必填：每单位的花费不允许低于100元";
                }
            }
        }
        //选择营销场景
        public void SelectMarketingScene(int marketingScene)
        {
            // Stores the scene, toggles the intelligent box and keyword panel, and swaps the
            // bid-type options; it then rebuilds the purpose options from _MarketingGoal.Value,
            // which must already be set.
            _MarketingScene = marketingScene;
            if (_MarketingScene == 1)
            {
                JwGroupBox_IsIntelligent.Visibility = Visibility.Visible;
                JwGroupBox_SmartBidType.ItemsText = "极速版,0,无需出价，点击开启智能投放，一键投放。极速版计划，不支持"+
                    "提高转化的外部行为。极速出价仅支持：种草视频为商品推广(30大类)、种草视频(11大类)/种草直播(1大" +
                    "类)为公域商品推广(4大类)/种草直播(14大类)中的罗布乐思、数码、航海/航空、电商体育用品/装备/器材" +
                    "、交通运输、潮牌、生活家居、基金彩票、股票证券、自然人出行、公共及生活服务、租售服务/维修、" +
                    "房产、传媒广告、活动票务等20大类。投放出价、ROI投放目标、投放金额等高级选项无法使用极速版计划。" +
                    "ROI投放不支持使用极速版计划。 | 控制成本,1,请根据账户成本或历史成本进行出价		";
                StackPanel_Keyword.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_IsIntelligent.Visibility = Visibility.Collapsed;
                JwGroupBox_SmartBidType.ItemsText = "智能出价,1,无需出价，点击开启智能投放，一键投放。极速版计划，不支持"+
                    "提高转化的外部行为。极速出价仅支持：种草视频为商品推广(30大类)、种草视频(11大类)/种草直播(1大" +
                    "类)为公域商品推广(4大类)/种草直播(14大类)中的罗布乐思、数码、航海/航空、电商体育用品/装备/器材" +
                    "、交通运输、潮牌、生活家居、基金彩票、股票证券、自然人出行、公共及生活服务、租售服务/维修、" +
                    "房产、传媒广告、活动票务等20大类。投放出价、ROI投放目标、投放金额等高级选项无法使用极速版计划。" +
                    "ROI投放不支持使用极速版计划。 | 控制成本,1,请根据账户成本或历史成本进行出价	";
                StackPanel_Keyword.Visibility = Visibility.Collapsed;
            }
            SetExternalAction(_MarketingGoal.Value);
        }
    }
}
