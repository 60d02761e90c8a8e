/*
 * A drawer form that collects the bidding, budget, delivery-date, schedule and keyword settings of
 * one batch-creation plan and stores them as a BatchAddPlanData record. Init hooks the form's
 * events, and the owner sets ModuleBatchMarketing and mJwDrawer, then calls SetValue() to build
 * the option lists, and SetValue(string) to refill the form for an edit. Selection changes run the
 * chain SetScheduleType → SetScheduleTime → SetBudget, which rebuilds dependent option lists and
 * shows or hides groups. Submit checks the inputs, fills BASaveData, and either files it in
 * BatchAddPreviewItemData.PlanData under a plan name or sends it serialized to
 * EditPreviewItemChanged. GetValue then reports PlanName.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using EResultState = Prilarix.QianChuan.Client.Controls.Models.ResultState;
using Prilarix.QianChuan.Client.Controls.Modules;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Enum = QuaveNor.Feed.Qianchuan.QianchuanEnumExtensions;

namespace Prilarix.QianChuan.Client.Controls
{
    public partial class BatchAddPlanItem : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Single record that every submit fills in place. Fields a submit does not reach keep what
        /// an earlier submit set, such as Budget when the budget mode is neither Day nor Total.
        /// </summary>
        private BatchAddPlanData BASaveData = new BatchAddPlanData();
        /// <summary>
        /// Name that GetValue returns. Submit replaces it when creating a new plan or saving a
        /// template. Otherwise it keeps its previous value.
        /// </summary>
        private string PlanName = "计划创建";
        /// <summary>
        /// When true, SetValue(string) rebuilds the form from NewData, and submit hands the
        /// serialized record to EditPreviewItemChanged instead of writing into PlanData.
        /// </summary>
        public bool IsSubmitEdit;
        /// <summary>
        /// Set to true by SetValue(string) after it refills the form. On submit it chooses between
        /// renaming or overwriting an existing PlanData entry and adding a new one.
        /// </summary>
        public bool IsEdit;
        /// <summary>
        /// 当前计划名称
        /// </summary>
        public string oldPlanName;
        /// <summary>
        /// JSON of a BatchAddPlanData that SetValue(string) deserializes when IsSubmitEdit is true.
        /// In that path the data argument serves only as the displayed plan name.
        /// </summary>
        public string NewData;
        /// <summary>
        /// 用户填写关键词
        /// </summary>
        List<KeywordItems> keywords = new List<KeywordItems>();

        /// <summary>
        /// Recommended keywords from the last successful lookup, unique by keyword text. They feed
        /// ExGrid_Recommend, both directly and through Recommend_LoadDataSource.
        /// </summary>
        List<KeywordItems> words = new List<KeywordItems>();

        /// <summary>
        /// Drawer hosting this form. It is closed on cancel and after a successful submit, so it
        /// must be assigned before either button is used.
        /// </summary>
        public Prilarix.Control.JwDrawer mJwDrawer { get; set; }

        /// <summary>
        /// Supplies the marketing goal, scene, promotion way and account ids that decide which
        /// options and checks apply. The handlers and SetValue methods read it without a null
        /// check, so assign it before any selection can change.
        /// </summary>
        public ModuleBatchMarketing ModuleBatchMarketing { get; set; }

        public BatchAddPlanItem()
        {
            InitializeComponent();
            // Events are wired only once here. Handlers that read ModuleBatchMarketing work only
            // after the owner assigns it.
            Init();
        }
        private void Init()
        {
            JwButton_Submit.Click += JwButton_Submit_Click;
            JwButton_Cancle.Click += JwButton_Cancle_Click;
            JwGroupBox_SmartBidType.SelectionChanged += JwGroupBox_SmartBidType_SelectionChanged;
            ModuleBudget.JwGroupBox_BudgetMode.SelectionChanged += JwGroupBox_BudgetMode_SelectionChanged;
            ModuleDeliveryDate.JwGroupBox_ScheduleType.SelectionChanged += JwGroupBox_ScheduleType_SelectionChanged;
            JwGroupBox_Keyword.SelectionChanged += JwGroupBox_Keyword_SelectionChanged;
            JwTabControl_InsertType.SelectionChanged += JwTabControl_InsertType_SelectionChanged;
            JwButton_Manual_Add.Click += JwButton_Manual_Add_Click;
            JwButton_Clear.Click += JwButton_Clear_Click;
            JwButton_Recommend.Click += JwButton_Recommend_Click;
            JwButton_Recommend_Add.Click += JwButton_Recommend_Add_Click;
            // The grid calls this delegate to pull its rows, which come from the words list.
            ExGrid_Recommend.LoadDataSource = Recommend_LoadDataSource;
            JwGroupBox_MatchType.SelectionChanged += JwGroupBox_MatchType_SelectionChanged;
        }

        private void JwButton_Cancle_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // Closing discards everything typed, because nothing is written to BASaveData or
                // PlanData on this path.
                mJwDrawer.Close();
            }
            catch (Exception e)
            {
                LogHelper.Error("取消失败", e);
            }
        }

        /// <summary>
        /// 提交
        /// </summary>
        private void JwButton_Submit_Click(object a, RoutedEventArgs b)
        {
            // The search/recall goal uses its own rules. The budget is required only for Day or
            // Total mode, the bid must not exceed the budget, long runs need a minimum budget, and
            // the time grid is always read.
            if (ModuleBatchMarketing.mMarketingGoal == EMarketingGoal.Default_SEARCH_OR_RECALL)
            {
                BASaveData.SmartBidType = (ESmartBidType)JwGroupBox_SmartBidType.GetSelectedKey<int>();
                // A flow-control mode is stored only for the Smart bid type. For any other type it
                // is cleared to null, so a later SetValue skips restoring it.
                BASaveData.FlowControlMode = BASaveData.SmartBidType == ESmartBidType.Smart ? (EFlowControlMode?)JwGroupBox_FlowControlMode.GetSelectedKey<int>() : null;
                BASaveData.BudgetMode = (EBudgetType)ModuleBudget.JwGroupBox_BudgetMode.GetSelectedKey<int>();
                // For budget modes other than Day and Total, no budget is read, and Budget keeps
                // whatever BASaveData already held.
                if (BASaveData.BudgetMode == EBudgetType.Day || BASaveData.BudgetMode == EBudgetType.Total)
                {
                    if (string.IsNullOrEmpty(ModuleBudget.JwTextBox_Budget.Text))
                    {
                        SetError("预算不能为空");
                        return;
                    }
                    else
                    {
                        BASaveData.Budget = ModuleBudget.JwTextBox_Budget.Text.ToDouble();
                    }
                }
                // The bid group is visible unless the smart-bid option with key 1 is selected (see
                // JwGroupBox_SmartBidType_SelectionChanged), so the bid is needed only then.
                if (JwGroupBox_Bid.Visibility == Visibility.Visible)
                {
                    if (string.IsNullOrEmpty(JwTextBox_ConvBid.Text))
                    {
                        SetError("出价不能为空");
                        return;
                    }
                    else
                    {
                        BASaveData.CpaBid = JwTextBox_ConvBid.Text.ToDouble();
                        // Example: a bid of 50 against a budget of 30 stops the submit with an
                        // error. The comparison uses Budget as BASaveData currently holds it.
                        if (BASaveData.CpaBid > BASaveData.Budget)
                        {
                            SetError("出价不能超过预算，请调整预算");
                            return;
                        }
                    }
                }
                // On failure only the first message in Fails is shown, and the submit stops.
                Result<ModelDeliveryDate> ModelDeliveryDate = this.ModuleDeliveryDate.GetValue();
                if (ModelDeliveryDate.State != EResultState.Success)
                {
                    SetError(ModelDeliveryDate.Fails[0].Message);
                    return;
                }
                BASaveData.StartTime = ModelDeliveryDate.Data.StartDate;
                BASaveData.EndTime = ModelDeliveryDate.Data.EndDate;
                BASaveData.VideoScheduleType = ModelDeliveryDate.Data.ScheduleType;
                // For Immediate scheduling with a Total budget and a span of at least 3 whole
                // days, the budget must be at least 100 per day over days+1. Example: a 4-day span
                // requires 500, so 480 is rejected.
                if (BASaveData.VideoScheduleType == EScheduleType.Immediate && BASaveData.BudgetMode == EBudgetType.Total)
                    //共自助直投为长期投放并设置预算时，推广时长大于1天，预算金额不能小于100元/天（包含），该场景可去掉此校验
                    if ((ModelDeliveryDate.Data.EndDate - ModelDeliveryDate.Data.StartDate)!.Value.Days >= 3 && BASaveData.Budget < ((ModelDeliveryDate.Data.EndDate - ModelDeliveryDate.Data.StartDate)!.Value.Days + 1) * 100)
                    {
                        SetError("投放天数大于1天，预算（日预算、总预算）金额不能低于100元/天，此场景可取消自动剔除长期投放控制开关（长期投放才有预算限制）");
                        return;
                    }

                // The hour grid is required on this path even when the fixed-range group is
                // visible.
                Result<ModuleScheduleValue> ModuleScheduleValue = this.ModuleScheduleSelect.GetValue();
                if (ModuleScheduleValue.State != EResultState.Success)
                {
                    SetError(ModuleScheduleValue.Fails[0].Message);
                    return;
                }
                // Null when the grid returns no data or no schedule, so ScheduleTime is cleared
                // rather than left at an old value.
                BASaveData.ScheduleTime = ModuleScheduleValue.Data?.Schedule?.ToArray();

            }
            else
            {
                // Goals other than search/recall always require a budget, whatever the budget
                // mode, and do not compare the bid with the budget.
                this.BASaveData.SmartBidType = (ESmartBidType)this.JwGroupBox_SmartBidType.GetSelectedKey<int>();

                this.BASaveData.FlowControlMode = this.BASaveData.SmartBidType == ESmartBidType.Smart ? (EFlowControlMode?)this.JwGroupBox_FlowControlMode.GetSelectedKey<int>() : null;

                this.BASaveData.BudgetMode = (EBudgetType)this.ModuleBudget.JwGroupBox_BudgetMode.GetSelectedKey<int>();

                if (string.IsNullOrEmpty(ModuleBudget.JwTextBox_Budget.Text))
                {
                    SetError("预算不能为空");
                    return;
                }
                this.BASaveData.Budget = this.ModuleBudget.JwTextBox_Budget.Text.ToDouble();

                if (JwGroupBox_Bid.Visibility == Visibility.Visible)
                {
                    if (string.IsNullOrEmpty(JwTextBox_ConvBid.Text))
                    {
                        SetError("出价不能为空");
                        return;
                    }
                    this.BASaveData.CpaBid = this.JwTextBox_ConvBid.Text.ToDouble();
                }

                // Here the schedule type goes into LiveScheduleType instead of VideoScheduleType.
                // SetValue(string) reads LiveScheduleType first when refilling.
                Result<ModelDeliveryDate> ModelDeliveryDate = this.ModuleDeliveryDate.GetValue();
                if (ModelDeliveryDate.State != EResultState.Success)
                {
                    SetError(ModelDeliveryDate.Fails[0].Message);
                    return;
                }
                this.BASaveData.StartTime = ModelDeliveryDate.Data.StartDate;
                this.BASaveData.EndTime = ModelDeliveryDate.Data.EndDate;
                this.BASaveData.LiveScheduleType = ModelDeliveryDate.Data.ScheduleType;

                // SetScheduleTime shows the fixed-range group when schedule option 2 is selected.
                // Then a duration in hours replaces the hour grid, and ScheduleTime keeps its
                // prior value.
                if (this.JwGroupBox_ScheduleFixedRange.Visibility == Visibility.Visible)
                {
                    this.BASaveData.ScheduleFixedRange = this.JwTextBox_ScheduleFixedRange.Text.ToNullableDouble();
                    // Example: 0.3 or 25 is rejected, while 0.5 and 24 pass. If the parsed value
                    // is null, both lifted comparisons are false and the value is accepted.
                    if ((this.BASaveData.ScheduleFixedRange < 0.5d || this.BASaveData.ScheduleFixedRange > 24))
                    {
                        SetError("投放时长0.5≤X≤24");
                        return;
                    }
                }
                else
                {
                    // 投放时段
                    Result<ModuleScheduleValue> ModuleScheduleValue = this.ModuleScheduleSelect.GetValue();
                    // Same hour-grid read as the search/recall branch, used only when no fixed
                    // duration applies.
                    if (ModuleScheduleValue.State != EResultState.Success)
                    {
                        SetError(ModuleScheduleValue.Fails[0].Message);
                        return;
                    }
                    this.BASaveData.ScheduleTime = ModuleScheduleValue.Data?.Schedule?.ToArray();
                }
            }

            // Keywords and the intelligent flag apply only to the DEFAULT scene. In other scenes
            // the keyword section is hidden by SetValue().
            if (this.ModuleBatchMarketing.mMarketingScene == EMarketingScene.DEFAULT)
            {
                this.BASaveData.IsIntelligent = this.JwGroupBox_IsIntelligent.GetSelectedKey<int>();

                // Keyword option 1 means keywords were added by hand. With option 0, Keywords
                // keeps whatever the record held.
                if (this.JwGroupBox_Keyword.GetSelectedKey<int>() == 1)
                {
                    var res = ExGrid_SelectKeyword.GetAllDataFlow<KeywordItems>().Distinct();
                    // If the grid is empty, Keywords is left as it was rather than cleared.
                    if (res.Count() > 0)
                    {
                        JwGroupBox_MatchType.GetSelectedKey<int>();
                        BASaveData.Keywords = new List<KeywordsItem>();
                        foreach (KeywordItems item in res)
                        {
                            // Each entry carries the match type stored on its row, which the add
                            // buttons and JwGroupBox_MatchType_SelectionChanged set.
                            BASaveData.Keywords.Add(new KeywordsItem()
                            {
                                MatchType = item.matchType,
                                Word = item.Keyword
                            });
                        }
                    }
                }
            }

            // The marketing context is stamped on every record, so SetValue(string) can later
            // check mMarketingScene before restoring keywords.
            BASaveData.mPromotionWay = ModuleBatchMarketing.mPromotionWay;
            BASaveData.mMarketingGoal = ModuleBatchMarketing.mMarketingGoal;
            BASaveData.mMarketingScene = ModuleBatchMarketing.mMarketingScene;


            try
            {
                // A blank name becomes a timestamped template name. The format includes seconds
                // (yyyyMMdd_HHmmss) when the template box is checked, and minutes only otherwise.
                if (JwTextBox_PlanName.Text.Trim() == "")
                {
                    if (JwCheckBox_Temp.IsChecked == true)
                    {
                        BASaveData.TemplateName = "【模板】" + System.DateTime.Now.ToString("yyyyMMdd_HHmmss");
                    }
                    else
                    {
                        BASaveData.TemplateName = "【模板】" + System.DateTime.Now.ToString("yyyyMMdd_HHmm");
                    }
                }
                else
                {
                    // Example: a 25-character name is cut to its first 10 characters plus the
                    // "_计划" suffix. Names up to 20 characters are kept as typed.
                    if (JwTextBox_PlanName.Text.Length > 20)
                    {
                        BASaveData.TemplateName = JwTextBox_PlanName.Text.Substring(0, 10) + "_计划";
                    }
                    else
                    {
                        BASaveData.TemplateName = JwTextBox_PlanName.Text;
                    }
                }
                // A template is saved as serialized JSON at plan level in addition to the normal
                // storage below, and its name becomes PlanName.
                if (JwCheckBox_Temp.IsChecked == true)
                {
                    Prilarix.QianChuan.TrackingManager.ClickAsync(ETrackCode.批量管理模块, 1003000, "计划", "");
                    BatchAddManager.SaveBatchAddTemp(EDistributionLevel.Plan, MyJson.SerializeObject(BASaveData, ""), BASaveData.TemplateName, 0, "");

                    PlanName = BASaveData.TemplateName;
                }
                else
                {
                    // In edit mode PlanName is not updated. The PlanData key comes from the name
                    // box or from oldPlanName instead.
                    if (!IsEdit)
                    {
                        PlanName = BASaveData.TemplateName;
                    }
                }

                // Unless IsSubmitEdit is set, the record goes into the shared PlanData store,
                // keyed by plan name.
                if (!IsSubmitEdit)
                {
                    // Editing a stored plan either moves it to a new key when the name box
                    // changed, or overwrites the entry under oldPlanName.
                    if (IsEdit)
                    {
                        // 原名不等现在的名称代表需要修改名称并且把其他修改一起保存
                        if (JwTextBox_PlanName.Text != oldPlanName)
                        {
                            //这里等于否代表其他数据也需要保存，所以访问一遍旧数据并销毁
                            if (BatchAddPreviewItemData.PlanData.ContainsKey(JwTextBox_PlanName.Text))
                            {
                                // A rename to a name that already exists is refused, so the Add
                                // that follows cannot collide.
                                SetError("计划名称已经存在！");
                                return;
                            }
                            // The key is the raw name-box text, not TemplateName, so the
                            // 20-character trimming above does not affect the key. The new key is
                            // added before the old one is removed.
                            BatchAddPreviewItemData.PlanData.Add(JwTextBox_PlanName.Text, BASaveData);
                            BatchAddPreviewItemData.PlanData.Remove(oldPlanName);
                            // 刷新列表
                            BatchAddPreviewItemData.BatchAddPreviewItem.PlanItemNameChanged();
                        }
                        else
                        {
                            // Same name, so the entry under oldPlanName is simply replaced by this
                            // record.
                            BatchAddPreviewItemData.PlanData[oldPlanName] = BASaveData;
                        }
                        Prilarix.QianChuan.TrackingManager.ClickAsync(ETrackCode.批量管理模块, 1007001, "计划", "");
                    }
                    else
                    {
                        // New plans are keyed by PlanName, which for non-template submits is the
                        // TemplateName computed above. Duplicates are refused.
                        if (BatchAddPreviewItemData.PlanData.ContainsKey(PlanName))
                        {
                            SetError("计划名称已经存在！");
                            return;
                        }
                        // 添加到储存数据
                        BatchAddPreviewItemData.PlanData.Add(PlanName, BASaveData);
                        // 刷新列表
                        BatchAddPreviewItemData.BatchAddPreviewItem.PlanItemNameChanged();
                    }
                }
                else
                {
                    // For IsSubmitEdit the record travels as JSON with the account id and the name
                    // the plan had when the form was filled.
                    BatchAddPreviewItemData.BatchAddPreviewItem.EditPreviewItemChanged(ModuleBatchMarketing.AccountId, oldPlanName, MyJson.SerializeObject(BASaveData, ""), EDistributionLevel.Plan);
                }


                // The drawer closes only after storage succeeds. Every validation failure above
                // returns early and leaves the form open with the error label showing.
                mJwDrawer.Close();
            }
            catch (Exception e)
            {
                LogHelper.Error("取消失败", e);
            }

        }
        /// <summary>
        /// 智能全自动被选择时，智能出价方式自动变为流量控制方式
        /// </summary>
        private void JwGroupBox_SmartBidType_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            // Smart-bid option 1 needs no bid and no flow-control mode, so both groups are hidden.
            // The budget-mode list is then rebuilt because its options depend on the bid type.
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
            SetBudget();
        }
        private void JwGroupBox_BudgetMode_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            // A budget-mode change can limit the schedule types for search/recall, so the whole
            // option chain is rebuilt.
            SetScheduleType();
        }
        private void JwGroupBox_ScheduleType_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            // A schedule-type change alters which time inputs show and which budget modes are
            // offered, so the chain is rebuilt.
            SetScheduleType();
        }
        /// <summary>
        /// 选择手动还是自动
        /// </summary>
        private void JwGroupBox_Keyword_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            // Keyword option 0 hides both the entry tabs and the selected-words box. Any words
            // already selected stay in the keywords list.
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

        /// <summary>
        /// 切换类型
        /// </summary>
        private void JwTabControl_InsertType_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            // The tab is recognized by its header text, so changing that header in XAML changes
            // this branch. Any other tab shows the recommendation view with an emptied grid.
            if ((((JwTabControl)a).SelectedItem as JwTabControlItem).Header.Equals("手动添加关键词"))
            {
                ShowManual.Visibility = Visibility.Visible;
                ShowRecommend.Visibility = Visibility.Collapsed;
            }
            else
            {
                ShowManual.Visibility = Visibility.Collapsed;
                ShowRecommend.Visibility = Visibility.Visible;
                ExGrid_Recommend.SetDataSource(null);
            }
        }

        /// <summary>
        /// 手动添加关键词
        /// </summary>
        private void JwButton_Manual_Add_Click(object a, RoutedEventArgs b)
        {
            // Each line of the text box becomes a keyword with the currently selected match type.
            // Text already present is skipped and keeps its old match type, and the list stops at
            // 1000. Example: with 998 selected and five new lines, two are added and three are
            // dropped.
            List<string> _words = JwTextBoxRich_Manual.GetLinesText(true);

            var matchType = ((EMatchType)JwGroupBox_MatchType.GetSelectedKey<int>());
            foreach (var item in _words)
            {
                if (keywords.Count == 1000)
                {
                    break;
                }

                var _item = keywords.Find(f => f.Keyword == item);
                if (_item == null)
                {
                    keywords.Add(new KeywordItems()
                    {
                        Keyword = item,
                        matchType = matchType,
                    });
                }
            }
            // The text box is cleared even for lines dropped by the 1000 cap.
            JwTextBoxRich_Manual.Clear();
            // The same list instance is reassigned to the grid so it shows the new rows.
            ExGrid_SelectKeyword.ItemsSource = keywords;
            JwLabel_Count.Content = string.Format("已选词：{0}/1000", keywords.Count);
        }
        /// <summary>
        /// 清空
        /// </summary>
        private void JwButton_Clear_Click(object a, RoutedEventArgs b)
        {
            // Empties the selected words and resets the counter to 0/1000.
            keywords.Clear();
            ExGrid_SelectKeyword.ItemsSource = keywords;
            JwLabel_Count.Content = string.Format("已选词：{0}/1000", keywords.Count);
        }
        /// <summary>
        /// 获取推荐词
        /// </summary>
        private void JwButton_Recommend_Click(object a, RoutedEventArgs b)
        {
            // Results from every request are merged into one ReturnArray, so one status and one
            // message describe the combined lookup.
            ReturnArray<KeywordInfo> _RA = new ReturnArray<KeywordInfo>();
            var _words = JwTextBoxRich_Word.GetLinesText(true).Distinct();

            long accountId = 0;
            // The first account in AccoundItems is queried when any accounts are listed. Otherwise
            // the module's single AccountId is used.
            if (ModuleBatchMarketing.AccoundItems != null && ModuleBatchMarketing.AccoundItems.Count > 0)
            {
                accountId = ModuleBatchMarketing.AccoundItems.Keys.First();
            }
            else
            {
                accountId = ModuleBatchMarketing.AccountId;
            }

            var awemeId = BatchAddPreviewItemData.ModuleBatchAddRule.AwemeId;
            var productId = BatchAddPreviewItemData.ModuleBatchAddRule.ProductId;

            if (_words.Count() > 0)//用词
            {
                foreach (var item in _words)
                {
                    // One request per distinct seed word, each asking for up to 1000 results on
                    // the first page.
                    _RA.Add(Keywords.List(accountId, new KeywordList()
                    {
                        Keyword = item,
                        Page = 1,
                        PageSize = 1000,
                    }));
                }
            }
            else//用人群
            {
                // With no seed words, the plan's audience is used. The PRODUCT_ACCESS goal sends
                // the aweme id, and every other goal sends the product id. If neither id is
                // positive, no request is made.
                if (awemeId > 0 || productId > 0)
                    _RA = Keywords.List(accountId, new KeywordList()
                {
                    AwemeId = ModuleBatchMarketing.mMarketingGoal == EMarketingGoal.Default_PRODUCT_ACCESS ? awemeId : null,
                    ProductId = ModuleBatchMarketing.mMarketingGoal != EMarketingGoal.Default_PRODUCT_ACCESS ? productId : null,
                    Page = 1,
                    PageSize = 1000,
                });
            }



            // On success the previous recommendations are replaced. If the lookup succeeds but
            // returns no data, the old list stays and no message appears.
            if (_RA.Status == EStatus.Success && _RA.Datas != null && _RA.Datas.Length > 0)
            {

                words.Clear();
                foreach (var item in _RA.Datas)
                {
                    var _item = words.Find(f => f.Keyword == item.Keyword);
                    if (_item == null)
                    {
                        // Duplicates across requests are removed by keyword text, keeping the
                        // first occurrence with its Degree and SearchSum.
                        words.Add(new KeywordItems()
                        {
                            Degree = item.Degree!.Value,
                            SearchSum = item.SearchSum!.Value,
                            Keyword = item.Keyword,
                        });
                    }
                }
                ExGrid_Recommend.ItemsSource = words;
            }
            else
            {
                // A failure shows the service's message, or a generic one when it is empty.
                if (_RA.Status != EStatus.Success)
                {
                    if (string.IsNullOrEmpty(_RA.Message))
                    {
                        SetError("获取推荐词失败");
                    }
                    else
                    {
                        SetError(_RA.Message);
                    }
                }
            }

        }
        /// <summary>
        /// 将获取到的推荐词添加至已选词中
        /// </summary>
        private void JwButton_Recommend_Add_Click(object a, RoutedEventArgs b)
        {
            // Only the rows ticked in the recommendation grid are moved. They follow the same 1000
            // cap and text-based duplicate skip as manual entry, and take the current match type.
            var _words = ExGrid_Recommend.GetSelectedDataFlow<KeywordItems>();
            var matchType = ((EMatchType)JwGroupBox_MatchType.GetSelectedKey<int>());
            foreach (var item in _words)
            {

                if (keywords.Count == 1000)
                {
                    break;
                }

                var _item = keywords.Find(f => f.Keyword == item.Keyword);
                if (_item == null)
                {
                    keywords.Add(new KeywordItems()
                    {
                        Keyword = item.Keyword,
                        matchType = matchType,
                    });
                }
            }
            ExGrid_SelectKeyword.ItemsSource = keywords;
            JwLabel_Count.Content = string.Format("已选词：{0}/1000", keywords.Count);
        }
        /// <summary>
        /// 匹配方式选择修改
        /// </summary>
        private void JwGroupBox_MatchType_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            // The new match type is applied only to rows selected in the chosen-words grid. With
            // nothing selected, existing rows keep their types, but later additions use the new
            // one.
            var matchType = ((EMatchType)JwGroupBox_MatchType.GetSelectedKey<int>());
            var _words = ExGrid_SelectKeyword.GetSelectedDataFlow<KeywordItems>();

            if (_words != null && _words.Count() > 0)
            {
                foreach (var index in this.keywords)
                {
                    // Rows are matched by keyword text, which is unique in keywords because both
                    // add paths skip duplicates.
                    if (_words.ToList().Find(f => f.Keyword == index.Keyword) != null)
                    {
                        index.matchType = matchType;
                    }

                }
                ExGrid_SelectKeyword.ItemsSource = keywords;
            }
        }

        /// <summary>
        /// 删除已选关键词
        /// </summary>
        private void JwButton_RemoveKeywords_PreviewMouseLeftButtonUp(object a, System.Windows.Input.MouseButtonEventArgs b)
        {
            // The clicked button's Tag holds its grid row. The first entry with the same text is
            // removed, and the counter is refreshed.
            var gridItem = (a as JwButton).Tag as KeywordItems;
            var _item = keywords.Find(data => data.Keyword == gridItem.Keyword);
            keywords.Remove(_item);
            ExGrid_SelectKeyword.ItemsSource = keywords;
            JwLabel_Count.Content = string.Format("已选词：{0}/1000", keywords.Count);
        }
        /// <summary>
        /// 获取已获取关键词数据源
        /// </summary>
        private KeywordItems[] Recommend_LoadDataSource()
        {
            // Returns a snapshot array, so later changes to words reach the grid only on its next
            // load.
            return words.ToArray();
        }
        /// <summary>
        /// 结果
        /// </summary>
        public Result<string> Result { get; private set; } = new Result<string>();
        /// <summary>
        /// 获取数据
        /// </summary>
        public Result<string> GetValue()
        {
            // Reports PlanName wrapped as a successful result. It carries no validation of its
            // own, because submit already checked the input.
            return Result.Success(PlanName);
        }
        /// <summary>
        /// The popup framework takes its result from GetValue, which is the plan name.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Refills the form for editing from NewData when IsSubmitEdit is set, or else from the
        /// PlanData entry named by data. An unknown name or an empty data leaves the form
        /// untouched. Either path records data as oldPlanName and sets IsEdit.
        /// </summary>
        public void SetValue(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return;
            }
            BatchAddPlanData BASaveData;
            //从新数据中建立页面
            if (IsSubmitEdit)
            {
                BASaveData = NewData.Deserialize<BatchAddPlanData>();
                if (ModuleBatchMarketing.mMarketingScene == EMarketingScene.DEFAULT)
                {
                    JwGroupBox_IsIntelligent.Visibility = Visibility.Visible;
                    // Restores the intelligent flag and keyword section only in the DEFAULT scene.
                    JwGroupBox_IsIntelligent.SetSelectedByKey(BASaveData.IsIntelligent);
                    StackPanel_Keyword.Visibility = Visibility.Visible;
                    // Saved keywords are appended to the current list rather than replacing it.
                    // Keyword option 1 is selected only when the record has keywords and was saved
                    // in the DEFAULT scene.
                    if (BASaveData.Keywords != null && BASaveData.Keywords.Count > 0 && BASaveData.mMarketingScene == EMarketingScene.DEFAULT)
                    {
                        foreach (var item in BASaveData.Keywords)
                        {
                            var key = new KeywordItems()
                            {
                                Keyword = item.Word,
                                matchType = item.MatchType!.Value
                            };
                            keywords.Add(key);
                        }
                        JwGroupBox_Keyword.SetSelectedByKey(1);
                        ExGrid_SelectKeyword.ItemsSource = keywords;
                    }
                    else
                    {
                        JwGroupBox_Keyword.SetSelectedByKey(0);
                        ExGrid_SelectKeyword.ItemsSource = keywords;
                    }
                }
                // Setting the bid type fires its selection handler, which shows or hides the bid
                // groups and rebuilds the budget list before the budget is restored below.
                JwGroupBox_SmartBidType.SetSelectedByKey((int)BASaveData.SmartBidType);
                if (BASaveData.FlowControlMode != null)
                {
                    JwGroupBox_FlowControlMode.SetSelectedByKey((int)BASaveData.FlowControlMode);
                }

                var _value = new ModelBudgetType();
                _value.Budget = (double)BASaveData.Budget;
                _value.BudgetType = BASaveData.BudgetMode;
                ModuleBudget.SetValue(_value);
                if (BASaveData.CpaBid != null)
                {
                    JwTextBox_ConvBid.Text = BASaveData.CpaBid + "";
                }

                ModelDeliveryDate _dvalue = new ModelDeliveryDate();
                _dvalue.StartDate = BASaveData.StartTime;
                _dvalue.EndDate = BASaveData.EndTime;
                // LiveScheduleType is filled by the non-search submit path and VideoScheduleType
                // by the search path, so whichever is set is restored.
                _dvalue.ScheduleType = BASaveData.LiveScheduleType != null ? (EScheduleType)BASaveData.LiveScheduleType : (EScheduleType)BASaveData.VideoScheduleType!;
                ModuleDeliveryDate.SetValue(_dvalue);
                if (BASaveData.ScheduleFixedRange != null)
                {
                    JwTextBox_ScheduleFixedRange.Text = BASaveData.ScheduleFixedRange + "";
                }

                if (BASaveData.ScheduleTime != null)
                {
                    ModuleScheduleValue ModuleScheduleValue = new ModuleScheduleValue();
                    ModuleScheduleValue.Schedule = BASaveData.ScheduleTime?.ToList();
                    ModuleScheduleSelect.SetValue(ModuleScheduleValue);
                }
                // The name box and oldPlanName both take data, so an unchanged name on submit
                // overwrites in place, and a changed one triggers the rename path.
                JwTextBox_PlanName.Text = data;
                oldPlanName = data;
                IsEdit = true;
            }
            //从本地数据建立页面
            else
            {
                // Only a name present in PlanData is loaded. A missing one returns silently with
                // IsEdit unchanged.
                if (BatchAddPreviewItemData.PlanData.TryGetValue(data, out BASaveData!))
                {
                    if (ModuleBatchMarketing.mMarketingScene == EMarketingScene.DEFAULT)
                    {
                        JwGroupBox_IsIntelligent.Visibility = Visibility.Visible;
                        JwGroupBox_IsIntelligent.SetSelectedByKey(BASaveData.IsIntelligent);
                        StackPanel_Keyword.Visibility = Visibility.Visible;
                        if (BASaveData.Keywords != null && BASaveData.Keywords.Count > 0 && BASaveData.mMarketingScene == EMarketingScene.DEFAULT)
                        {
                            foreach (var item in BASaveData.Keywords)
                            {
                                var key = new KeywordItems()
                                {
                                    Keyword = item.Word,
                                    matchType = item.MatchType!.Value
                                };
                                keywords.Add(key);
                            }
                            JwGroupBox_Keyword.SetSelectedByKey(1);
                            ExGrid_SelectKeyword.ItemsSource = keywords;
                        }
                        else
                        {
                            JwGroupBox_Keyword.SetSelectedByKey(0);
                            ExGrid_SelectKeyword.ItemsSource = keywords;
                        }
                    }
                    JwGroupBox_SmartBidType.SetSelectedByKey((int)BASaveData.SmartBidType);
                    if (BASaveData.FlowControlMode != null)
                    {
                        JwGroupBox_FlowControlMode.SetSelectedByKey((int)BASaveData.FlowControlMode);
                    }

                    var _value = new ModelBudgetType();
                    _value.Budget = (double)BASaveData.Budget;
                    _value.BudgetType = BASaveData.BudgetMode;
                    ModuleBudget.SetValue(_value);
                    if (BASaveData.CpaBid != null)
                    {
                        JwTextBox_ConvBid.Text = BASaveData.CpaBid + "";
                    }

                    ModelDeliveryDate _dvalue = new ModelDeliveryDate();
                    _dvalue.StartDate = BASaveData.StartTime;
                    _dvalue.EndDate = BASaveData.EndTime;
                    _dvalue.ScheduleType = BASaveData.LiveScheduleType != null ? (EScheduleType)BASaveData.LiveScheduleType : (EScheduleType)BASaveData.VideoScheduleType!;
                    ModuleDeliveryDate.SetValue(_dvalue);
                    // Unlike the NewData path, this path also switches the visible time inputs to
                    // the fixed-range group when a duration was saved.
                    if (BASaveData.ScheduleFixedRange != null)
                    {
                        JwTextBox_ScheduleFixedRange.Text = BASaveData.ScheduleFixedRange + "";
                        JwGroupBox_ScheduleFixedRange.Visibility = Visibility.Visible;
                        JwGroupBox_ScheduleTime.Visibility = Visibility.Collapsed;
                    }

                    if (BASaveData.ScheduleTime != null)
                    {
                        ModuleScheduleValue ModuleScheduleValue = new ModuleScheduleValue();
                        ModuleScheduleValue.Schedule = BASaveData.ScheduleTime?.ToList();
                        ModuleScheduleSelect.SetValue(ModuleScheduleValue);
                    }
                    JwTextBox_PlanName.Text = data;
                    oldPlanName = data;
                    IsEdit = true;
                }
            }
        }
        /// <summary>
        /// 初始化值
        /// </summary>
        public void SetValue()
        {
            // Builds the option lists for the current marketing context and must run after
            // ModuleBatchMarketing is set. The DEFAULT scene shows the intelligent and keyword
            // sections and its own bid-type labels. Other scenes hide them.
            if (ModuleBatchMarketing.mMarketingScene == EMarketingScene.DEFAULT)
            {
                JwGroupBox_IsIntelligent.Visibility = Visibility.Visible;
                JwGroupBox_SmartBidType.ItemsText = "智能全自动|{\"Key\":1,\"Visibility\":\"Visible\"};流量控制|{\"Key\":0,\"Visibility\":\"Visible\"}";
                StackPanel_Keyword.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_IsIntelligent.Visibility = Visibility.Collapsed;
                JwGroupBox_SmartBidType.ItemsText = "智能全自动|{\"Key\":1,\"Visibility\":\"Visible\"};智能流量控制|{\"Key\":0,\"Visibility\":\"Visible\"}";
                StackPanel_Keyword.Visibility = Visibility.Collapsed;
            }
            // Only live promotion rebuilds the flow-control list, with keys 2, 1 and 0 and key 0
            // marked with a suffix. Other promotion ways keep the list defined in XAML.
            if (ModuleBatchMarketing.mPromotionWay == EPromotionWay.Live)
            {
                JwGroupBox_FlowControlMode.ItemsText = Enum.GetNameQianChuan(EFlowControlMode.Normal) + "|{\"Key\":2,\"Visibility\":\"Visible\"};"
                             + Enum.GetNameQianChuan(EFlowControlMode.Slow) + "|{\"Key\":1,\"Visibility\":\"Visible\"};"
                             + Enum.GetNameQianChuan(EFlowControlMode.Fast) + "|{\"Key\":0,\"Visibility\":\"Visible\",\"Suffix\":\"推荐\"}";

            }
            // Budget options come from the module for this promotion way and goal. The schedule
            // chain then runs once so the visibility matches the initial selection.
            ModuleBudget.SetBudgetItemsText(ModuleBatchMarketing.mPromotionWay, ModuleBatchMarketing.mMarketingGoal, 300);
            SetScheduleType();
        }
        /// <summary>
        /// 设置进阶设置投放时段
        /// </summary>
        public void SetScheduleType()
        {
            // Rebuilds the schedule-type list for the goal. PRODUCT_ACCESS offers keys 1 and 2,
            // with labels that depend on video or live promotion. Search/recall with a Total
            // budget offers only key 2 and locks the choice. Other goals keep the existing list.
            if (ModuleBatchMarketing.mMarketingGoal == EMarketingGoal.Default_PRODUCT_ACCESS)
            {
                if (ModuleBatchMarketing.mPromotionWay == EPromotionWay.Video)
                {
                    ModuleDeliveryDate.JwGroupBox_ScheduleType.ItemsText = Enum.GetNameQianChuan(EScheduleType.Immediate) + "|{\"Key\":1,\"Visibility\":\"Visible\"};"
                                  + Enum.GetNameQianChuan(EScheduleType.POINT_TO_POINT, "定时") + "|{\"Key\":2,\"Visibility\":\"Visible\"}";
                }
                else
                {
                    ModuleDeliveryDate.JwGroupBox_ScheduleType.ItemsText = Enum.GetNameQianChuan(EScheduleType.Immediate, "募前默认") + "|{\"Key\":1,\"Visibility\":\"Visible\"};"
                                  + Enum.GetNameQianChuan(EScheduleType.POINT_TO_POINT, "定时") + "|{\"Key\":2,\"Visibility\":\"Visible\"}";
                }
            }
            else if (ModuleBatchMarketing.mMarketingGoal == EMarketingGoal.Default_SEARCH_OR_RECALL)
            {
                if (ModuleBudget.JwGroupBox_BudgetMode.GetSelectedKey<int>() == (int)EBudgetType.Total)
                {
                    ModuleDeliveryDate.JwGroupBox_ScheduleType.ItemsText = Enum.GetNameQianChuan(EScheduleType.POINT_TO_POINT, "固定时长") + "|{\"Key\":2,\"Visibility\":\"Visible\"}";
                    ModuleDeliveryDate.JwGroupBox_ScheduleType.IsEnabled = false;
                }
                else
                {
                    ModuleDeliveryDate.JwGroupBox_ScheduleType.ItemsText = Enum.GetNameQianChuan(EScheduleType.Immediate, "随时投放") + "|{\"Key\":1,\"Visibility\":\"Visible\"};"
                                                 + Enum.GetNameQianChuan(EScheduleType.POINT_TO_POINT, "定时") + "|{\"Key\":2,\"Visibility\":\"Visible\"}";
                    ModuleDeliveryDate.JwGroupBox_ScheduleType.IsEnabled = true;
                }
            }
            // Runs after the list change so visibility follows whatever selection the rebuilt list
            // now holds.
            SetScheduleTime();
        }

        public void SetScheduleTime()
        {
            // Schedule option 2 uses a fixed duration, so the date picker and hour grid are hidden
            // and the duration box shows. Option 1 shows the date picker, and other keys hide it.
            // For both, the hour grid shows and the duration box hides.
            if (ModuleDeliveryDate.JwGroupBox_ScheduleType.GetSelectedKey<int>() == 2)
            {
                JwGroupBox_ScheduleTime.Visibility = Visibility.Collapsed;
                ModuleDeliveryDate.StackPanel_DatePicker.Visibility = Visibility.Collapsed;
                JwGroupBox_ScheduleFixedRange.Visibility = Visibility.Visible;
            }
            else
            {
                if (ModuleDeliveryDate.JwGroupBox_ScheduleType.GetSelectedKey<int>() == 1)
                {
                    ModuleDeliveryDate.StackPanel_DatePicker.Visibility = Visibility.Visible;
                }
                else
                {
                    ModuleDeliveryDate.StackPanel_DatePicker.Visibility = Visibility.Collapsed;
                }
                JwGroupBox_ScheduleTime.Visibility = Visibility.Visible;
                JwGroupBox_ScheduleFixedRange.Visibility = Visibility.Collapsed;
            }
            // Finishes the chain, because the budget modes offered depend on the schedule type.
            SetBudget();
        }

        public void SetError(string error)
        {
            // Validation failures share this one label. It is made visible and shows only the
            // latest message.
            JwLabel_Error.Visibility = Visibility.Visible;
            JwLabel_Error.Content = error;
        }

        public void SetBudget()
        {
            // For search/recall, bid-type key 0 offers a Day entry keyed 3 plus a second
            // plain-text entry. Any other bid type offers Day (key 1) and Total (key 2).
            if (ModuleBatchMarketing.mMarketingGoal == EMarketingGoal.Default_SEARCH_OR_RECALL)
            {
                if (JwGroupBox_SmartBidType.GetSelectedKey<int>() == 0)
                {
                    ModuleBudget.JwGroupBox_BudgetMode.ItemsText = Enum.GetNameQianChuan(EBudgetType.Day) + "|{\"Key\":3,\"Visibility\":\"Visible\"};全域优化投放预算";
                }
                else
                {
                    ModuleBudget.JwGroupBox_BudgetMode.ItemsText = Enum.GetNameQianChuan(EBudgetType.Day) + "|{\"Key\":1,\"Visibility\":\"Visible\"};"
                                                 + Enum.GetNameQianChuan(EBudgetType.Total) + "|{\"Key\":2,\"Visibility\":\"Visible\"}";
                }
            }
            else
            {
                // For other goals, schedule option 2 allows only a Total budget, and any other
                // schedule type offers both Day and Total.
                if (ModuleDeliveryDate.JwGroupBox_ScheduleType.GetSelectedKey<int>() == 2)
                {
                    ModuleBudget.JwGroupBox_BudgetMode.ItemsText = Enum.GetNameQianChuan(EBudgetType.Total) + "|{\"Key\":2,\"Visibility\":\"Visible\"}";
                }
                else
                {
                    ModuleBudget.JwGroupBox_BudgetMode.ItemsText = Enum.GetNameQianChuan(EBudgetType.Day) + "|{\"Key\":1,\"Visibility\":\"Visible\"};"
                                                 + Enum.GetNameQianChuan(EBudgetType.Total) + "|{\"Key\":2,\"Visibility\":\"Visible\"}";
                }
            }
        }
    }
}
