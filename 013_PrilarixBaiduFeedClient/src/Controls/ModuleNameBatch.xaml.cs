/*
 * Collects a new name or title text for a batch of items in one of three modes: one text for all
 * items, one line per item, or find-and-replace. It then turns the input into a
 * ModuleNameBatchItem when ResultFilter is called. The edit-type selector switches between
 * Grid_One, Grid_Batch and Grid_Replace. The two target-range combos set TypeLink, targetType and
 * mBatchCount, which the result builders read later. Site pages for every id in AccId are loaded
 * lazily and offered as auto-match entries for JwTextBox_Names, so AccId and subject must be set
 * before Loaded fires; otherwise an empty page list is cached. A shared one-second timer opens a
 * tutorial dialog while the pointer stays on the help label.
 */
namespace Prilarix.Baidu.Feed.Client.Controls
{
    using CsvHelper;
    using CsvHelper.Configuration;
    using Prilarix.Baidu.Feed.Client.Common;
    using Prilarix.Baidu.Feed.Client.Controls.Modules;
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.ExControl;
    using QuaveNor.Feed.Baidu;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;

    public partial class ModuleNameBatch : UserControlPopup, IResultFilter<ModuleNameBatchItem>
    {
        /// <summary>
        /// Raised with false when target-range key 1 is chosen and with true for key 2, after the
        /// batch count is recomputed for that choice.
        /// </summary>
        public event Action<bool> IdeaCreativeTitleEvent;
        /// <summary>
        /// Maximum text length checked by GetValue. It is measured in Encoding.Default bytes when
        /// mCountType is 1 and in characters otherwise. Only the parameterized constructor sets it,
        /// so the default constructor leaves it at zero.
        /// </summary>
        public int mTextLength { get; private set; }
        /// <summary>
        /// Number of lines batch mode must contain, and the number of copies made of a single name.
        /// It is set by the constructor and recomputed from ideaItems when target-range key 1 or 2
        /// is chosen.
        /// </summary>
        public int mBatchCount { get; private set; }

        /// <summary>
        /// 1 means lengths are counted in bytes and special characters are stripped from the single
        /// name; any other value counts plain characters.
        /// </summary>
        public int mCountType { get; private set; }

        /// <summary>
        /// Filter for LoadGridData: when empty every cached page is returned; otherwise only pages
        /// whose name or id text contains it.
        /// </summary>
        private string SearchKeyword { get; set; }

        /// <summary>
        /// Makes ResultFilter use GetLinkValue instead of GetValue, and stops the target-range
        /// handler from changing Grid_Title.
        /// </summary>
        public bool typeIsLinkBatch = false;
        /// <summary>
        /// Source for the batch count: target-range key 1 counts every item, key 2 only those whose
        /// ideatype is "标题推广".
        /// </summary>
        public List<IdeaItem> ideaItems = new List<IdeaItem>();
        /// <summary>
        /// Page cache filled on the first LoadGridData call and not reloaded afterwards;
        /// GetLinkValue reads fresh pages through GetSitePages instead.
        /// </summary>
        private List<ModuleSitePageItem> sitePages;
        /// <summary>
        /// True after target-range key 1 is chosen. GetLinkValue then reads JwTextBox_Names and
        /// resolves non-ASCII text to landing pages.
        /// </summary>
        public bool TypeLink = false;

        public List<long> _PlanIds { get; set; }

        /// <summary>
        /// Accounts whose site pages GetSitePages concatenates; when null an empty list is used.
        /// </summary>
        public List<long> AccId { get; set; }

        /// <summary>
        /// When 7, GetSitePages passes true as the second argument to DataHelper.GetSitePages.
        /// SetSubject does not write this property.
        /// </summary>
        public int subject { get; set; }

        /// <summary>
        /// Starts as link, is changed by the target-range combo, and is copied into the
        /// GetLinkValue result.
        /// </summary>
        public EOptTarget targetType { get; set; } = EOptTarget.link;
        /// <summary>
        /// Countdown for the tutorial dialog. Each timer tick decrements it and the dialog opens
        /// once it is 1 or less, so from 2 the first tick (about one second of hovering) opens it.
        /// </summary>
        private int GetPingStatus = 2;

        /// <summary>
        /// Static, so every instance shares one 1000 ms timer. Its Elapsed event runs off the UI
        /// thread, which is why the tick handler routes control changes through
        /// InvokeHelper.Invoke.
        /// </summary>
        private static System.Timers.Timer timer = new System.Timers.Timer(1000);

        /// <summary>
        /// Leaves mTextLength, mBatchCount and mCountType at zero, so GetValue with this
        /// constructor produces an empty name list in single mode.
        /// </summary>
        public ModuleNameBatch()
        {
            this.InitializeComponent();
            this.init();
        }

        /// <summary>
        /// Wires every control handler and starts in single-text mode. Exceptions are logged, not
        /// rethrown, so a failure leaves the popup partly wired.
        /// </summary>
        private void init()
        {
            try
            {
                this.JwTextBox_Name.TextChanged += this.JwTextBoxName_TextChanged;
                this.JwTextBox_NameBatch.TextChanged += this.JwTextBoxBatch_TextChanged;
                this.JwPlanBox_EditType.SelectionChanged += this.JwGroupBoxEditType_SelectionChanged;
                this.Grid_One.Visibility = System.Windows.Visibility.Visible;
                this.Grid_Batch.Visibility = System.Windows.Visibility.Collapsed;
                // In the parameterized constructor the fields are assigned before init runs, so
                // this total shows aBatchCount; with the default constructor it shows 0.
                this.JwLabelCount_NameBatch.Total = mBatchCount;
                this.JwCheckBox_Plan.Click += this.JwCheckBox_Plan_Click;
                this.JwCheckBox_Group.Click += this.JwCheckBox_Group_Click;
                this.JwCheckBox_Idea.Click += this.JwCheckBox_Idea_Click;
                // ModuleBatch_Loaded fills the page auto-match list once the control is loaded,
                // after the caller has had a chance to set AccId and subject.
                this.Loaded += this.ModuleBatch_Loaded;
                this.JwTextBox_Names.EditEvent += new Action<JwTextBoxAutoMatchItem>(this.JwTextBox_Names_EditEvent);
                this.Lable_Mouse.MouseEnter += this.Lable_Mouse_MouseEnter;
                this.Lable_Mouse.MouseLeave += this.Lable_Mouse_MouseLeave;
                this.JwImageIcon_Mouse.MouseLeave += this.JwImageIcon_Mouse_MouseLeave;
                this.JwImageIcon_Mouse.Click += this.JwImageIcon_Mouse_Click;
                // Hides the multi-page name box while the edit-type selector is at index 0.
                Setvisible();
            }
            catch (Exception error)
            {
                LoggerHelper.Error(ResourceHelper.GetString("MsgError_System"), error);
            }
        }

        private void JwImageIcon_Mouse_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Only ever collapses the page-name label and box; making them visible again is left to
        /// the target-range handler.
        /// </summary>
        public void Setvisible()
        {
            if (this.JwPlanBox_EditType.SelectedIndex == 0)
            {
                this.JwLabel_Names.Visibility = Visibility.Collapsed;
                this.JwTextBox_Names.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Restores the label and stops the timer, and also unsubscribes the tick handler so the
        /// next MouseEnter does not attach a second one.
        /// </summary>
        private void JwImageIcon_Mouse_MouseLeave(object sender, MouseEventArgs e)
        {
            Action action = () =>
                {
                    JwImageIcon_Mouse.Visibility = Visibility.Collapsed;
                    Lable_Mouse.Visibility = Visibility.Visible;
                    timer.Stop();
                    timer.Elapsed -= timer_Elapsed;
                };
            InvokeHelper.Invoke(action);
        }

        private void Lable_Mouse_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Runs on a timer thread. Example: GetPingStatus 2 becomes 1 on the first tick, the check
        /// passes, and the dialog work is sent to the UI thread.
        /// </summary>
        public void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            GetPingStatus--;
            if (GetPingStatus <= 1)
            {
                Action action = () =>
                    {
                        JwImageIcon_Mouse.Visibility = Visibility.Collapsed;
                        Lable_Mouse.Visibility = Visibility.Visible;
                        // Stopping the timer first keeps further ticks from queuing more dialogs
                        // while this one is shown.
                        timer.Stop();
                        var win = new ModuleNameBatchTitleTips();
                        ShellWindow.PopupShowDialog("教程", win, Window.GetWindow(this));
                        // Sets the same visibility again after the dialog call so the label is
                        // shown however that call returns.
                        JwImageIcon_Mouse.Visibility = Visibility.Collapsed;
                        Lable_Mouse.Visibility = Visibility.Visible;
                        // Detaches the tick handler, matching the subscription made in MouseEnter.
                        timer.Elapsed -= timer_Elapsed; ;
                    };
                InvokeHelper.Invoke(action);
            }
        }

        /// <summary>
        /// Swaps the label for the icon and starts the countdown; the icon's MouseLeave and
        /// timer_Elapsed undo both the start and the subscription.
        /// </summary>
        private void Lable_Mouse_MouseEnter(object sender, MouseEventArgs e)
        {
            Lable_Mouse.Visibility = Visibility.Collapsed;
            JwImageIcon_Mouse.Visibility = Visibility.Visible;
            timer.Start();
            timer.Elapsed += timer_Elapsed;
        }

        /// <summary>
        /// Adds another Loaded subscription, so ModuleBatch_Loaded runs again, once per added
        /// subscription, the next time Loaded is raised.
        /// </summary>
        private void JwTextBox_Names_EditEvent(JwTextBoxAutoMatchItem obj)
        {
            Loaded += ModuleBatch_Loaded;
        }

        private void JwTextBox_Names_DeleteEvent(JwTextBoxAutoMatchItem item, AutoMatchItemDeleteEventArgs e)
        {
        }

        private void JwTextBox_Names_AddEvent(JwTextBoxAutoMatchItem obj)
        {
        }

        /// <summary>
        /// 推广单元计划选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void JwComboBox_TargetRangeUrl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores a selection whose item is not a JwComboBoxItem or has no KeyValueItem tag.
            // Otherwise the numeric key picks the target: 1 link, 2 unit, 3 plan; other keys
            // change nothing.
            if (e.AddedItems.Count > 0)
            {
                var item = e.AddedItems[0] as JwComboBoxItem;
                if (item == null)
                {
                    return;
                }

                var data = item.Tag as KeyValueItem;
                if (data == null)
                {
                    return;
                }

                // A key that is not numeric makes Convert.ToInt32 throw, and this handler has no
                // catch.
                switch (System.Convert.ToInt32(data.Key))
                {
                    case 1:
                        // SetIslink(true) already hides the single name field; the lines that
                        // follow also swap in the page-name box and mark the target as link.
                        this.SetIslink(true);
                        this.TypeLink = true;
                        this.JwLabel_Name.Visibility = Visibility.Collapsed;
                        this.JwTextBox_Name.Visibility = Visibility.Collapsed;
                        this.JwLabel_Names.Visibility = Visibility.Visible;
                        this.JwTextBox_Names.Visibility = Visibility.Visible;
                        this.targetType = EOptTarget.link;
                        break;
                    case 2:
                        this.JwLabel_Name.Visibility = Visibility.Visible;
                        this.JwTextBox_Name.Visibility = Visibility.Visible;
                        this.JwLabel_Names.Visibility = Visibility.Collapsed;
                        this.JwTextBox_Names.Visibility = Visibility.Collapsed;
                        this.SetIslink(false);
                        this.TypeLink = false;
                        this.targetType = EOptTarget.unit;
                        break;
                    // Plan target behaves like unit for the name field but also collapses
                    // Grid_Title.
                    case 3:
                        this.JwLabel_Name.Visibility = Visibility.Visible;
                        this.JwTextBox_Name.Visibility = Visibility.Visible;
                        this.JwLabel_Names.Visibility = Visibility.Collapsed;
                        this.Grid_Title.Visibility = Visibility.Collapsed;
                        this.SetIslink(false);
                        this.TypeLink = false;
                        this.targetType = EOptTarget.plan;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 推广单元值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void JwGroupBox_TargetRange1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Recomputes how many lines batch mode expects for the chosen scope and tells
            // listeners whether only title items count.
            if (e.AddedItems.Count > 0)
            {
                var item = e.AddedItems[0] as JwComboBoxItem;
                if (item == null)
                {
                    return;
                }

                var data = item.Tag as KeyValueItem;
                if (data == null)
                {
                    return;
                }

                switch (System.Convert.ToInt32(data.Key))
                {
                    case 1:
                        if(IdeaCreativeTitleEvent!=null)
                        {
                            IdeaCreativeTitleEvent(false);
                        }
                        // Example: with 5 ideaItems, 2 of them "标题推广", key 1 sets 5 and key 2 sets
                        // 2; the label then reads "批量:5行" or "批量:2行".
                        mBatchCount = ideaItems.Count();
                        this.JwLabelCount_NameBatch.Total = mBatchCount;
                        this.JwLabel_BatchItem.Content = "批量:" + mBatchCount.ToString() + "行";
                        JwPlanBox_EditType.ItemsText = "  文本";
                        // In link-batch mode Grid_Title keeps its current visibility; otherwise
                        // key 1 hides it and key 2 shows it.
                        if (typeIsLinkBatch)
                        {
                            break;
                        }
                        this.Grid_Title.Visibility = Visibility.Collapsed;                        
                        break;
                    case 2:
                        if(IdeaCreativeTitleEvent!=null)
                        {
                            IdeaCreativeTitleEvent(true);
                        }
                        mBatchCount = ideaItems.Where(x => x.ideatype == "标题推广").ToList().Count();
                        this.JwLabelCount_NameBatch.Total = mBatchCount;
                        this.JwLabel_BatchItem.Content = "批量:" + mBatchCount.ToString() + "行";
                        if (!typeIsLinkBatch)
                        {
                            this.Grid_Title.Visibility = Visibility.Visible;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aTextLength">最大长度</param>
        /// <param name="aBatchCount">批量个数</param>
        /// <param name="showReplace"></param>
        /// <param name="countType">字符数类型，1=英文、2=字符</param>
        public ModuleNameBatch(int aTextLength, int aBatchCount, bool showReplace = false, int countType = 1)
        {
            // Assigned before InitializeComponent and init so the batch count label created there
            // gets these values.
            this.mTextLength = aTextLength;
            this.mBatchCount = aBatchCount;
            this.mCountType = countType;

            this.InitializeComponent();
            this.init();

            if (showReplace)
            {
                // Visibility on the right is the popup's own property, so the checkbox and label
                // take whatever visibility the popup has at construction.
                this.JwCheckBox_Casp.Visibility = Visibility;
                this.JwLable_Option.Visibility = Visibility;
                this.Grid_Bribevik.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Hides the second target-range group, so the title-scope choice and its batch recount are
        /// not offered.
        /// </summary>
        public void SetCollapsedTarget()
        {
            this.JwGroupBox_TargetRange1.Visibility = Visibility.Collapsed;
        }

        public object valueData = null;
        /// <summary>
        /// Keeps the value for InitGrid_TargetData and hides the capitalisation option, so
        /// GetValue's IsCaps stays at the checkbox's current state.
        /// </summary>
        public void SetTextData(object value)
        {
            this.valueData = value;
            this.JwLable_Option.Visibility = Visibility.Collapsed;
            this.JwCheckBox_Casp.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Turns each cached page into an auto-match entry keyed by its PageId and labelled with
        /// its PageName. When there are no pages, ItemsSource is left as it was.
        /// </summary>
        private void ModuleBatch_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var sites = this.LoadGridData();

                if (sites.Any())
                {
                    var items = sites.Select(a => new JwTextBoxAutoMatchItem(new KeyValueItem(MyConvert.ToDecimal(a.PageId, 0L).ToString(), a.PageName, null))).ToList();
                    this.JwTextBox_Names.ItemsSource = items;
                }
            }
            catch (Exception error)
            {
                LoggerHelper.Error(ResourceHelper.GetString("MsgError_System"), error);
            }
        }

        /// <summary>
        /// Starts the background page load through InitGrid_TargetData; errors while starting are
        /// logged only.
        /// </summary>
        private void GetListData()
        {
            try
            {
                List<ExGridMemColumn> columns =
                    new List<ExGridMemColumn>
                        {
                            new ExGridMemColumn(ResourceHelper.GetString("PageId"), "PageId", ExTemplateType.TextBox, true, new ExGridMemSortDigit(), null, null, 150),
                            new ExGridMemColumn(ResourceHelper.GetString("PageName"), "PageName", ExTemplateType.TextBox, true, new ExGridMemSortText(), null, null)
                        };

                InitGrid_TargetData(valueData);
            }
            catch (Exception error)
            {
                LoggerHelper.Error(ResourceHelper.GetString("MsgError_System"), error);
            }
        }

        private void InitGrid_TargetData(object value)
        {
            // Hands LoadGridWork to ThreadPoolHelper.Work so GetSitePages runs off the UI thread.
            ThreadPoolHelper.Work(this.LoadGridWork, "");
        }

        /// <summary>
        /// Fills the sitePages cache in the background; the returned array is not used here.
        /// </summary>
        private void LoadGridWork()
        {
            this.LoadGridData();
            InvokeHelper.Invoke(() => { });
        }

        /// <summary>
        /// Loads pages once, then filters on every call. Example: keyword "12" keeps a page with id
        /// 3120 or a name containing "12".
        /// </summary>
        private ModuleSitePageItem[] LoadGridData()
        {
            if (this.sitePages == null)
            {
                this.sitePages = this.GetSitePages();
            }

            if (string.IsNullOrEmpty(SearchKeyword))
            {
                return sitePages.ToArray();
            }
            return sitePages.FindAll(a => a.PageName.Contains(SearchKeyword) || a.PageId.ToString().Contains(SearchKeyword)).ToArray();
        }

        /// <summary>
        /// Link mode shows Grid_Bribevik in place of the single name field; non-link mode does the
        /// reverse.
        /// </summary>
        public void SetIslink(bool isLink)
        {
            if (isLink)
            {
                this.Grid_Bribevik.Visibility = Visibility.Visible;
                this.JwLabel_Name.Visibility = Visibility.Collapsed;
                this.JwTextBox_Name.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.Grid_Bribevik.Visibility = Visibility.Collapsed;
                this.JwLabel_Name.Visibility = Visibility.Visible;
                this.JwTextBox_Name.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Builds a new list on each call by appending each account's pages in AccId order; pages
        /// that appear under several accounts are kept each time.
        /// </summary>
        private List<ModuleSitePageItem> GetSitePages()
        {
            if (this.AccId == null)
            {
                return new List<ModuleSitePageItem>();
            }
            List<ModuleSitePageItem> sitePages = new List<ModuleSitePageItem>();
            foreach (var accid in this.AccId)
            {
                sitePages.AddRange(DataHelper.GetSitePages(accid, this.subject == 7));
            }
            return sitePages;
        }

        /// <summary>
        /// 设置推广单元列表项
        /// </summary>
        /// <param name="items"></param>
        public void SetTargetRangeItems(int typeId, List<JwComboBoxItem> items)
        {
            this.JwComboBox_TargetRange.SetDataSource(items);
            this.JwComboBox_TargetRange.SelectedIndex = 0;
            this.JwGroupBox_TargetRange1.Visibility = Visibility;
        }

        /// <summary>
        /// 点击想法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwCheckBox_Idea_Click(object sender, RoutedEventArgs e)
        {
            var name = this.JwTextBox_Name.Text;

            if (this.JwCheckBox_Idea.IsChecked.Value)
            {
                this.JwTextBox_Name.Text = name = name + "{KeyWord:}";
            }
            else
            {
                this.JwTextBox_Name.Text = name.Replace("{KeyWord:}", string.Empty);
            }
        }

        /// <summary>
        /// 点击推广组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwCheckBox_Group_Click(object sender, RoutedEventArgs e)
        {
            var name = this.JwTextBox_Name.Text;
            if (this.JwCheckBox_Group.IsChecked.Value)
            {
                this.JwTextBox_Name.Text = name = name + "{AdGroup}";
            }
            else
            {
                this.JwTextBox_Name.Text = name.Replace("{AdGroup}", string.Empty);
            }
        }

        /// <summary>
        /// 点击推广计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwCheckBox_Plan_Click(object sender, RoutedEventArgs e)
        {
            var name = this.JwTextBox_Name.Text;
            if (this.JwCheckBox_Plan.IsChecked.Value)
            {
                this.JwTextBox_Name.Text = name = name + "{Account}";
            }
            else
            {
                this.JwTextBox_Name.Text = name.Replace("{Account}", string.Empty);
            }
        }

        /// <summary>
        /// Shows the current line count against the total set from mBatchCount, so the user can see
        /// when the two match.
        /// </summary>
        private void JwTextBoxBatch_TextChanged(object sender, EventArgs e)
        {
            this.JwLabelCount_NameBatch.Number = this.JwTextBox_NameBatch.LineCount;
        }

        /// <summary>
        /// Keeps the three placeholder checkboxes in step with text typed by hand, but only while
        /// the placeholder panel is shown. The text is checked after trimming and special-character
        /// replacement.
        /// </summary>
        private void JwTextBoxName_TextChanged(object sender, TextChangedEventArgs e)
        {
            var name = this.JwTextBox_Name.Text.Trim();
            name = StringHelper.ReplaceSpecialChar(name);
            if (this.StackRanel_AddIds.Visibility == Visibility.Visible)
            {
                this.JwCheckBox_Plan.IsChecked = name.Contains("{Account}");
                this.JwCheckBox_Group.IsChecked = name.Contains("{AdGroup}");
                this.JwCheckBox_Idea.IsChecked = name.Contains("{KeyWord:}");
            }
        }

        /// <summary>
        /// Key 0 shows the single field, 1 the batch box, and any other key the find-and-replace
        /// grid; GetValue and GetLinkValue branch on the same key.
        /// </summary>
        private void JwGroupBoxEditType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                int type = this.JwPlanBox_EditType.GetSelectedKey<int>();
                if (type == 0)
                {
                    this.Grid_One.Visibility = Visibility.Visible;
                    this.Grid_Batch.Visibility = Visibility.Collapsed;
                    this.Grid_Replace.Visibility = Visibility.Collapsed;
                }
                else if (type == 1)
                {
                    this.Grid_One.Visibility = Visibility.Collapsed;
                    this.Grid_Batch.Visibility = Visibility.Visible;
                    this.Grid_Replace.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.Grid_One.Visibility = Visibility.Collapsed;
                    this.Grid_Batch.Visibility = Visibility.Collapsed;
                    this.Grid_Replace.Visibility = Visibility.Visible;
                }
            }
            catch (Exception error)
            {
                LoggerHelper.Error(ResourceHelper.GetString("MsgError_System"), error);
            }
        }

        /// <summary>
        /// 标题优化功能
        /// </summary>
        /// <param name="_subject"></param>
        public void SetSubject(int _subject)
        {
            if (_subject == 7)
            {
                this.StackRanel_AddIds.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackRanel_AddIds.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// typeIsLinkBatch decides whether link or landing-page validation applies.
        /// </summary>
        public override IResult ResultFilter()
        {
            if (typeIsLinkBatch)
            {
                return this.GetLinkValue();
            }
            else
            {
                return this.GetValue();
            }

        }

        /// <summary>
        /// Both builders return through this instance's Success and Fail calls.
        /// </summary>
        public Result<ModuleNameBatchItem> Result { get; private set; } = new Result<ModuleNameBatchItem>();

        /// <summary>
        /// Validation for link targets. Some checks return a failure at once; others only set state
        /// and message and keep going, so the last message set is what fails at the end. SelectType
        /// and SitePageType stay -1 unless a branch sets them. Example: 3 lines expected and 2
        /// entered returns the count error from the batch branch.
        /// </summary>
        public Result<ModuleNameBatchItem> GetLinkValue()
        {
            List<string> names = new List<string>();
            int selectType = -1;
            int sitetype = -1;
            int type = this.JwPlanBox_EditType.GetSelectedKey<int>();

            var valueData = new KeyValueItem();
            List<KeyValueItem> kvItems = new List<KeyValueItem>();
            ResultState state = ResultState.Success;
            string message = "验证文本都不能为空";

            if (type == 0) //单个
            {
                List<ModuleSitePageItem> sitePages = this.GetSitePages();

                if (this.TypeLink) //指定文案
                {
                    valueData.Value = this.JwTextBox_Names.Text.Trim();
                    // An empty text is recorded as a failure but processing continues; it has no
                    // characters, so it takes the ASCII path and fails at the end.
                    if (string.IsNullOrEmpty(valueData.Value))
                    {
                        state = ResultState.Fail;
                        message = "文本都不能为空";
                    }

                    // Any character above code 127, such as a Chinese character, marks the text as
                    // a landing-page name that must match a page exactly.
                    bool isChartType = false;
                    string checkStr = valueData.Value;
                    for (int index = 0; index < checkStr.Length; index++)
                    {
                        if (checkStr[index] > 127)
                        {
                            isChartType = true;
                            break;
                        }
                    }
                    if (isChartType)
                    {
                        // Exact name match; when several pages share the name, the first is used.
                        var sitepageList = sitePages.Where(x => x.PageName == valueData.Value).ToList();
                        if (sitepageList.Count > 0)
                        {
                            valueData = new KeyValueItem { Key = sitepageList[0].PageId.ToString(), Tag = sitepageList[0], Value = sitepageList[0].PageName };
                            sitetype = 0;
                        }
                        else
                        {
                            return Result.Fail("验证文案【" + valueData.Value + "】落地页没有找到，请检查文案确定文案只含有汉字对应落地页");
                        }
                    }
                    else
                        selectType = 0;

                }
                else
                {
                    // Outside link mode the single name field is used as plain text with
                    // SelectType 0.
                    valueData.Value = this.JwTextBox_Name.Text.Trim();
                    if (string.IsNullOrEmpty(valueData.Value))
                    {
                        state = ResultState.Fail;
                        message = "文本都不能为空";
                    }
                    selectType = 0;
                }

            }
            else if (type == 1)
            {
                names = this.JwTextBox_NameBatch.GetLinesText(true);

                // Line count and batch count are compared again below; a mismatch returns at once
                // with the count error.
                if (names.Count == 0 || names == null)
                {
                    state = ResultState.Fail;
                    message = "文本都不能为空";
                }

                if (this.mBatchCount != names.Count)
                {
                    state = ResultState.Fail;
                    message = "文本与关键词比例不匹配，需指定【" + this.mBatchCount.ToString() + "行】匹配";
                }
                valueData.Tag = names;
                var sitePages = this.GetSitePages();

                // Each line is matched to a page by exact name and added to kvItems. In link mode
                // an unmatched line with non-ASCII characters fails at once; an unmatched ASCII
                // line is skipped and adds no entry.
                if (names.Count == this.mBatchCount)
                {
                    foreach (var item in names)
                    {
                        if (item != null)
                        {
                            var sitepage = sitePages.Find(a => a.PageName == item);
                            if (sitepage != null)
                            {
                                kvItems.Add(new KeyValueItem { Key = sitepage.PageId.ToString(), Tag = sitepage, Value = sitepage.PageName });
                                continue;
                            }
                            if (TypeLink)
                            {
                                bool isSelectTypeFlag = false;
                                for (int index = 0; index < item.Length; index++)
                                {
                                    if (item[index] > 127)
                                    {
                                        isSelectTypeFlag = true;
                                        break;
                                    }
                                }
                                if (isSelectTypeFlag)
                                {
                                    return Result.Fail("验证文案【" + item + "】落地页没有找到，请检查文案确定文案只含有汉字对应落地页");
                                }
                            }
                        }
                    }
                }
                else
                {
                    return Result.Fail("落地页文案数量异常，需在目标页类型【指定文本】选项中输入" + this.mBatchCount.ToString() + "行内容");
                }

                // Example: 3 lines, one matching a page and two ASCII, in link mode gives kvItems
                // of 1, SitePageType 1 and SelectType -1. Without a match or outside link mode,
                // SelectType is 1.
                if (kvItems.Count > 0 && this.TypeLink)
                {
                    sitetype = 1;
                }
                else
                    selectType = 1;  //重名系统加序号 

            }
            else if (type == 2) //替换
            {
                // The find text must be non-empty and fails immediately; an empty replacement only
                // marks failure and continues.
                var sitePages = this.GetSitePages();

                bool isSelectTypeFlag = false;
                valueData.Value = this.JwTextBox_Replace.Text.Trim();

                if (string.IsNullOrEmpty(valueData.Value))
                {
                    state = ResultState.Fail;
                    message = "文本都不能为空";
                }

                if (string.IsNullOrEmpty(this.JwTextBox_Find.Text))
                {
                    return Result.Fail("替换规则查找不能为空");
                }

                if (this.TypeLink) //指定文案
                {
                    string inputString = valueData.Value;
                    for (int index = 0; index < inputString.Length; index++)
                    {
                        if (inputString[index] > 127)
                        {
                            isSelectTypeFlag = true;
                            break;
                        }
                    }
                    // A non-ASCII replacement must name a page: a match sets SitePageType 2, and
                    // no match fails at once.
                    if (isSelectTypeFlag)
                    {
                        var sitepageList = sitePages.Where(x => x.PageName == valueData.Value).ToList();
                        if (sitepageList.Count > 0)
                        {
                            valueData = new KeyValueItem { Key = sitepageList[0].PageId.ToString(), Tag = sitepageList[0], Value = sitepageList[0].PageName };
                            sitetype = 2;
                        }
                        else
                        {
                            return Result.Fail("验证文案【" + valueData.Value + "】落地页没有找到，请检查文案确定文案只含有汉字对应落地页");
                        }
                    }
                    else
                        selectType = 2;
                }

                // Outside link mode replacement always uses SelectType 2.
                if (!this.TypeLink)
                {
                    selectType = 2;  //重创建
                }

            }

            // Items is filled only in batch mode. ReplaceString comes from the page-name box in
            // link mode and from the single name field otherwise, not from the replace box.
            if (state == ResultState.Success)
            {
                return Result.Success(new ModuleNameBatchItem
                {
                    Type = type,//标题模式
                    Items = names,
                    FindString = this.JwTextBox_Find.Text,
                    Value = valueData,
                    ValueList = kvItems,
                    SelectType = selectType,//选择类型 1=重命名（系统加序号）、2=重创建
                    SitePageType = sitetype,
                    TargetType = this.targetType,
                    ReplaceString = this.TypeLink ? this.JwTextBox_Names.Text.Trim() : this.JwTextBox_Name.Text.Trim()
                });
            }
            return Result.Fail(message);
        }

        /// <summary>
        /// Validation for plain names. Every failure returns at once with a message; success
        /// carries the name list, the find/replace texts and the caps flag.
        /// </summary>
        public Result<ModuleNameBatchItem> GetValue()
        {
            int type = this.JwPlanBox_EditType.GetSelectedKey<int>();
            List<string> names = new List<string>();

            if (type == 0) //单个
            {
                var name = this.JwTextBox_Name.Text.Trim();
                // Special characters are stripped only when counting bytes; in character mode the
                // trimmed text is used as typed.
                if (mCountType == 1)
                {
                    name = StringHelper.ReplaceSpecialChar(name);
                }
                if (string.IsNullOrEmpty(name))
                {
                    return Result.Fail("文本都不能为空");
                }
                // Example: with a limit of 20 and mCountType 1, a character outside ASCII can take
                // more than one byte, so text that passes a 20-character check can fail here.
                if ((this.mCountType == 1
                    ? Encoding.Default.GetByteCount(name)
                    : name.Length) > this.mTextLength)
                {
                    return Result.Fail("超出最大字符数（" + this.mTextLength + "）字符数限制");
                }

                // Repeats the one name mBatchCount times so the result has one entry per item, the
                // same shape as batch mode.
                for (var i = 0; i < this.mBatchCount; i++)
                {
                    names.Add(name);
                }
            }
            else if (type == 1)//批量
            {
                names = this.JwTextBox_NameBatch.GetLinesText(true);
                if (names == null || names.Count == 0)
                {
                    return Result.Fail("文本都不能为空");
                }

                if (names.Count != this.mBatchCount)
                {
                    return Result.Fail("文本与关键词比例不匹配，需指定【" + this.mBatchCount.ToString() + "行】匹配");
                }

                // 1-based line number used in the length error message.
                int i = 1;
                foreach (var item in names)
                {
                    if ((this.mCountType == 1
                            ? Encoding.Default.GetByteCount(item)
                            : item.Length) > this.mTextLength)
                    {
                        return
                            Result.Fail(string.Format("第{0}行超出最大字符数（", i) + this.mTextLength +
                                        "）字符数限制");
                    }

                    i++;
                }
            }
            else //替换
            {
                // Replace mode only requires a find text; an empty replacement is allowed and
                // passed on as is.
                if (string.IsNullOrEmpty(this.JwTextBox_Find.Text))
                {
                    return Result.Fail("替换规则查找不能为空");
                }
            }

            return Result.Success(new ModuleNameBatchItem
            {
                Type = type,
                Items = names,
                FindString = this.JwTextBox_Find.Text,
                ReplaceString = this.JwTextBox_Replace.Text,
                IsCaps = this.JwCheckBox_Casp.IsChecked.HasValue && this.JwCheckBox_Casp.IsChecked.Value,
            });
        }

        public void SetValue(ModuleNameBatchItem data)
        {
        }

        public void SetValue(int? aTextLength, int? aBatchCount)
        {
        }

        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
