/*
 * MainControl is the editor's top-level WPF view. The constructor registers it in ControlManager
 * and subscribes its handlers to events from static managers and from the child grid controls.
 * Every refresh then goes to whichever tab is selected. RefreshData dispatches on _lastSel1,
 * _lastSel2 and _lastSel3, which record the selected root, main and advanced-style tab. The last
 * left-tree filter is kept in CurrentFilter and replayed on tab switches and tree refreshes.
 * Command, download, upload and report callbacks end in RefreshTree, RefreshCurrentTree or the
 * RefreshLocalTreeFromCommand overloads, which update the grids and the left guide. On first load,
 * SetBGInit queues background tasks that fill the organization combo box and the tree.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.ColumnSet;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Client.Controls.Download;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.ExControl;
using ProductTypeEnum = Prilarix.Common.EProduct;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// MainControl.xaml 的交互逻辑
    /// </summary>
    public partial class MainControl : UserControl
    {
        /// <summary>
        /// Holds the last filter list raised by the left guide. Each ValueChanged replaces it
        /// outright, and RefreshTree and tab switches pass it back in, so a newly shown tab uses
        /// the same selection. It starts empty, not null.
        /// </summary>
        internal List<MLeftTreeFilter> CurrentFilter = new List<MLeftTreeFilter>();
        /// <summary>
        /// The selected index of TabControl_Root. RefreshData switches on it: 0 is the main tab, 1
        /// and 2 the other root tabs, and any other value refreshes nothing.
        /// </summary>
        private int _lastSel1 = 0;
        /// <summary>
        /// The index into TabControl_Main.Items used by RefreshCurrentTree and RefreshData_Main. It
        /// is updated only in TabControl_Root_SelectionChanged, when a TabControl raises a
        /// selection change while the root index is 0.
        /// </summary>
        private int _lastSel2 = 0;
        /// <summary>
        /// The index into TabControl_AdvancedStyles.Items that RefreshData_Main uses for the nested
        /// tab. It is read back from that control on every root selection change.
        /// </summary>
        private int _lastSel3 = 0;
        /// <summary>
        /// Set at the end of OnLoaded so that the account hooks and background queueing run once,
        /// even though WPF can raise Loaded more than once for the same control.
        /// </summary>
        private bool _isInit;
        /// <summary>
        /// All wiring happens here, so each handler below is bound once per instance. Static events
        /// are added with +=, so a second MainControl would add a second set of handlers.
        /// </summary>
        public MainControl()
        {
            #region Init
            // Published before anything else, so code that reaches this control through
            // ControlManager.MainControl can find it from the start of construction.
            Prilarix.Editor.SogouSEM.Client.Common.ControlManager.MainControl = this;
            HotkeyManager.LoadConfig();
            #endregion
            InitializeComponent();
            #region Event
            // The three tab controls are reset to their first tab, and the fields are set to
            // match, before SelectionChanged is subscribed on the next line. This setup therefore
            // triggers no refresh, and the fields agree with the UI.
            TabControl_Root.SelectedIndex = _lastSel1 = 0;
            TabControl_Main.SelectedIndex = _lastSel2 = 0;
            TabControl_AdvancedStyles.SelectedIndex = _lastSel3 = 0;
            TabControl_Root.SelectionChanged += TabControl_Root_SelectionChanged;
            #region LeftGuide
            Control_LeftGuide.ValueChanged += Control_LeftGuide_ValueChanged;
            #endregion LeftGuide
            Button_BackDownload.Click += BackDownload_Click;
            Button_BackDownload_Report.Click += Button_BackDownload_Report_Click;
            Button_SystemSet.Click += Button_SystemSet_Click;
            // The quick-action panel does not hold the selection itself. It calls back here to
            // reload the left tree and to read the selected accounts and trees from the left
            // guide.
            Control_QuickAction.DownloadAccount += RefreshLeftTreeAccount;
            Control_QuickAction.GetSelectedAccount += GetSelectAccount;
            Control_QuickAction.GetTreeSelectDic += GetTreeSelectDic;
            // These five handlers chain the grids: clicking a plan or group name filters the next
            // grid, and an add action switches tabs before the next level's add dialog opens.
            Control_Plan.ClickPlanNameEvent += Control_Plan_ClickPlanNameEvent;
            Control_Group.ClickGroupNameEvent += Control_Group_ClickGroupNameEvent;
            Control_Plan.AGroupAdd += Control_Plan_AGroupAdd;
            Control_Group.AKeyWordAdd += Control_Group_AKeyWordAdd;
            Control_Keyword.AIdeaAdd += Control_Keyword_AIdeaAdd;
            this.Loaded += OnLoaded;
            #region History Task
            DownloadWorker.ShowBackDownloadButton += SetBackDownloadButtonVisible;
            DownloadWorker.RefreshTree += RefreshTree;
            QuaveNor.Ellanix.V4.HistoryTask.RefreshTree += HistoryTask_RefreshTree;
            // Assigned with = rather than +=, so this instance becomes the only opener of the
            // history task drawer. Button_BackDownload_Report_Click calls back through this
            // delegate.
            QuaveNor.Ellanix.V4.HistoryTask.OpenHistoryTasks = ShowHistoryTasks;
            #endregion
            #region 添加 下载报告
            ReportControl.RefreshTree += RefreshCurrentTree;
            ReportControl.RefreshAccountReport += RefreshAccountByAccounts;
            #endregion 添加 下载报告
            // Runs when the column configuration changes and re-renders every grid. The keyword
            // grid uses ResetColumn instead of RefreshCurrentDataGrid. If one call throws, the
            // calls after it are skipped and the error is only logged.
            ColumnConfig.RefreshCurrentGrid += () =>
            {
                try
                {
                    Control_Account.RefreshCurrentDataGrid();
                    Control_Plan.RefreshCurrentDataGrid();
                    Control_Group.RefreshCurrentDataGrid();
                    Control_Keyword.ResetColumn();
                    Control_Idea.RefreshCurrentDataGrid();
                    Control_CrownStyle.RefreshCurrentDataGrid();
                    Control_CrownList.RefreshCurrentDataGrid();
                    Control_CrownCommonKey.RefreshCurrentDataGrid();
                }
                catch (Exception ex) { Log4NetHelper.Error("", ex); }
            };
            this.Control_Report.GetSelectAccount += GetSelectAccountFromLeftGroup;
            // The report control and the import manager both learn the active material type from
            // the selected tab headers through GetCurrentLocalType.
            this.Control_Report.GetCurrentType += () => this.GetCurrentLocalType();
            CommandManager.ImportManager.GetCurrentType += () => this.GetCurrentLocalType();
            #region 上传 下载
            UploadWindow.ShowUploadQueue += () => this.ShowUploadQueue();
            UploadSet.RefreshGrid += () => RefreshCurrentTree();
            UploadSet.RefrshTree += (a, b) => RefreshTree(a, b);
            UploadWindow.RefreshGrid += () => RefreshCurrentTree();
            UploadWindow.RefrshTree += (a, b) => RefreshTree(a, b);
            #endregion  上传 下载

            //小路
            Control_Idea.GetSelectAccountID += GetSelectAccountIDFromLeftGroup;
            Control_Keyword.GetSelectAccountID += GetSelectAccountIDFromLeftGroup;
            BatchTreeHelper.GetSelectedTrees += GetSelectedTrees;

            #region DeleteManager

            // Each handler is bound by the event's delegate type. RefreshMater on DeleteManager
            // goes to the _Deleted variant, and the other two refresh events go to a
            // RefreshLocalTreeFromCommand overload. SetTreeName and SetTreeNewName bind to the two
            // different SetNameFromCommand overloads.
            DeleteManager.RefreshMater += RefreshLocalTreeFromCommand_Deleted;
            RestoreManager.RefreshMater += RefreshLocalTreeFromCommand;
            DeleteManager.Refresh += RefreshLocalTreeFromCommand;
            DeleteManager.SetTreePause += SetPauseFromCommand;
            DeleteManager.SetTreeName += SetNameFromCommand;
            DeleteManager.SetTreeNewName += SetNameFromCommand;
            DeleteManager.SetTreeFont += SetFontFromCommand;
            #endregion DeleteManager

            // The loading image starts collapsed. SetLoading posts the change through BeginInvoke,
            // so it applies after the constructor returns.
            this.SetLoading(false);
            #endregion
            #region Init
            #region 获取权限
            Button_AuthFail.Click += Button_AuthFail_Click;
            #endregion 获取权限
            //省份
            JwComboBoxOrg_Organization.SelectedChanged += JwComboBoxOrg_Organization_SelectedChanged;
            JwComboBoxOrg_Organization.RefreshOrg += JwComboBoxOrg_Organization_RefreshOrg;
            #endregion
        }

        private void Button_AuthFail_Click(object sender, RoutedEventArgs e)
        {
            try { AuthFailManager.ShowAuthFail(); }
            catch (Exception ex) { Log4NetHelper.Error("刷新权限失败", ex); }
        }

        #region Function
        /// <summary>
        /// These one-line wrappers forward to Control_LeftGuide, so the quick-action panel, the
        /// report control and the batch helpers all read one selection.
        /// </summary>
        private List<long> GetSelectAccount()
        {
            return Control_LeftGuide.GetSelectAccountID();
        }
        private void RefreshLeftTreeAccount()
        {
            Control_LeftGuide.RefreshLeftTreeAccount();
        }
        /// <summary>
        /// GetTreeSelectDic and GetSelectedTrees both return Control_LeftGuide.GetCurrentTrees().
        /// They exist separately only because two different events are bound to them.
        /// </summary>
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetTreeSelectDic()
        {
            return Control_LeftGuide.GetCurrentTrees();
        }
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetSelectedTrees()
        {
            return Control_LeftGuide.GetCurrentTrees();
        }
        /// <summary>
        /// Only download tasks trigger a refresh. Completion of any other ETaskType is ignored
        /// here.
        /// </summary>
        private void HistoryTask_RefreshTree(QuaveNor.ETaskType taskType, int plat, long id)
        {
            if (taskType != QuaveNor.ETaskType.Download)
                return;
            RefreshTree(plat, id);
        }
        /// <summary>
        /// Maps the selected tab to a material type by comparing header text, so renaming a header
        /// changes the result. For example, header "推广组" gives Group. "推广" looks one level down,
        /// where "样式管理" gives CrownList. An unknown main header gives Account, an unknown nested
        /// header gives CrownStyle, and any exception gives Account.
        /// </summary>
        private ELocalMateriayType GetCurrentLocalType()
        {
            var localType = ELocalMateriayType.Account;
            try
            {
                // Stays empty when nothing is selected or the item is not a JwTabControlItem, and
                // the default branch then returns Account.
                string type = "";
                // The header is read inside InvokeHelper.Invoke and type is used right after the
                // call, so the result depends on the delegate having run by then.
                InvokeHelper.Invoke(() =>
                {
                    var t1 = this.TabControl_Main.SelectedItem as JwTabControlItem;
                    if (t1 != null)
                        type = t1.Header.ToString();
                });
                switch (type)
                {
                    case "推广结构":
                        localType = ELocalMateriayType.Account;
                        break;
                    case "推广单元":
                        localType = ELocalMateriayType.Plan;
                        break;
                    case "推广组":
                        localType = ELocalMateriayType.Group;
                        break;
                    case "关键词":
                        localType = ELocalMateriayType.Keyword;
                        break;
                    case "创意":
                        localType = ELocalMateriayType.Idea;
                        break;
                    case "推广":
                        // Like the main tab, this read is marshalled to the UI thread.
                        InvokeHelper.Invoke(() =>
                        {
                            var t2 = this.TabControl_AdvancedStyles.SelectedItem as JwTabControlItem;
                            if (t2 != null)
                                type = t2.Header.ToString();
                        });
                        // The same type variable now holds the nested tab's header, or keeps "推广"
                        // if no nested item is selected. The default branch then maps it to
                        // CrownStyle.
                        switch (type)
                        {
                            case "创意模板管理":
                                localType = ELocalMateriayType.CrownStyle;
                                break;
                            case "样式管理":
                                localType = ELocalMateriayType.CrownList;
                                break;
                            case "通码创意":
                                localType = ELocalMateriayType.CrownCommonKey;
                                break;
                            default:
                                localType = ELocalMateriayType.CrownStyle;
                                break;
                        }
                        break;
                    default:
                        localType = ELocalMateriayType.Account;
                        break;
                }
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("获取类型错误", ex);
                localType = ELocalMateriayType.Account;
            }
            return localType;
        }

        /// <summary>
        /// Shows the upload queue by reusing the history-task button handler. That handler never
        /// reads sender or e, so passing nulls makes no difference.
        /// </summary>
        private void ShowUploadQueue()
        {
            try
            {
                BackDownload_Click(null, null);
            }
            catch (Exception ex) { Log4NetHelper.Error("打开任务窗口失败", ex); }

        }
        /// <summary>
        /// Builds the task-center drawer in code each time it opens. The drawer host is cleared
        /// first, so at most one drawer is hosted. The outer border sits below a top margin. Inside
        /// it, a grid puts a header row (title and close button) over a star-sized body that holds
        /// a new HistoryTaskWorker.
        /// </summary>
        private void ShowHistoryTasks()
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.toolbar_jump, 1004001L, "历史任务入口", "");
                this.ContentControl_JwDrawer.Content = null;

                var drawer = new JwDrawer();
                drawer.Dock = Dock.Right;
                drawer.MaskCanClose = true;
                drawer.ShowMask = true;
                drawer.ShowMode = JwDrawerShowMode.CloseOnMouseLeave;
                // Closing clears both the drawer's content and the host, so the worker is dropped
                // and the next open starts from a fresh one.
                drawer.Closed += delegate { this.ContentControl_JwDrawer.Content = drawer.Content = null; };
                var topHeight = 40.0;
                // The Sogou_Xiaolu_Standard product uses a 30-unit top margin; every other product
                // uses 40.
                if (AppConfig.StartProductType == ProductTypeEnum.Sogou_Xiaolu_Standard) topHeight = 30.0;
                Border bodyBorder = new Border()
                {
                    BorderBrush = this.FindResource("brushGray4") as Brush,
                    BorderThickness = new Thickness(1),
                    CornerRadius = new CornerRadius(3),
                    Margin = new Thickness(0, topHeight, 0, 0),
                    Background = System.Windows.Media.Brushes.White
                };

                var rootGrid = new Grid() { Background = System.Windows.Media.Brushes.Transparent };
                rootGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                rootGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                {
                    var border = new System.Windows.Controls.Border();
                    // The ?? 40 fallback covers only a resource that is not a double. FindResource
                    // throws for a missing key, and the outer catch then logs the error and no
                    // drawer opens.
                    border.Height = this.FindResource("WindowNormal.HeaderHeight") as double? ?? 40;
                    border.Background = this.FindResource("brushWhite") as Brush;
                    border.CornerRadius = new CornerRadius(3, 3, 0, 0);
                    var actGrid = new System.Windows.Controls.Grid();
                    border.Child = actGrid;
                    actGrid.ColumnDefinitions.Add(new ColumnDefinition());
                    actGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

                    var tbToolBar = new System.Windows.Controls.TextBlock()
                    {
                        Padding = new Thickness(0),
                        HorizontalAlignment = HorizontalAlignment.Left,
                        VerticalAlignment = System.Windows.VerticalAlignment.Center,
                        FontSize = this.FindResource("FontSize.Text3") as double? ?? 14,
                        Foreground = this.FindResource("brushGray2") as Brush,
                        Text = "任务中心",
                        TextTrimming = TextTrimming.CharacterEllipsis,
                        TextWrapping = TextWrapping.NoWrap,
                        Margin = new Thickness(20, 0, 0, 0),
                    };
                    // IsCancel lets the Escape key press this button, and the handler below closes
                    // the drawer by setting IsOpen to false.
                    var btnClose = new System.Windows.Controls.Button()
                    {
                        ToolTip = "关闭",
                        IsCancel = true,
                        IsTabStop = false,
                        Width = this.FindResource("WindowNormal.HeaderHeight") as double? ?? 40,
                        Height = this.FindResource("WindowNormal.HeaderHeight") as double? ?? 40,
                        Style = this.FindResource("ButtonPopupClose") as Style,
                    };
                    btnClose.Click += (a, b) => { drawer.IsOpen = false; };
                    actGrid.Children.Add(tbToolBar);
                    actGrid.Children.Add(btnClose);
                    // Column 0 takes the remaining width for the trimmed title, and column 1 is
                    // sized to the close button.
                    System.Windows.Controls.Grid.SetColumn(tbToolBar, 0);
                    System.Windows.Controls.Grid.SetColumn(btnClose, 1);
                    rootGrid.Children.Add(border);
                    System.Windows.Controls.Grid.SetRow(border, 0);
                }
                {
                    var border = new System.Windows.Controls.Border()
                    {
                        Padding = new Thickness(20),
                        CornerRadius = new CornerRadius(0, 0, 3, 3)
                    };
                    var actGrid = new System.Windows.Controls.Grid();
                    border.Child = actGrid;
                    // A new HistoryTaskWorker is created on every open; no instance is reused
                    // between drawers.
                    actGrid.Children.Add(new HistoryTaskWorker());
                    rootGrid.Children.Add(border);
                    System.Windows.Controls.Grid.SetRow(border, 1);
                }

                bodyBorder.Child = rootGrid;
                drawer.Content = bodyBorder;
                // The content tree is attached to the host before IsOpen is set, so the drawer
                // opens with its body in place.
                this.ContentControl_JwDrawer.Content = drawer;
                drawer.IsOpen = true;
                this.ContentControl_JwDrawer.Background = System.Windows.Media.Brushes.Transparent;
            }
            catch (Exception ex) { Log4NetHelper.Error("打开任务窗口失败", ex); }
        }
        /// <summary>
        /// Moves keyboard focus on to the next element before the drawer opens, taking it off the
        /// button.
        /// </summary>
        private void BackDownload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button_BackDownload.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                this.ShowHistoryTasks();
            }
            catch (Exception ex) { Log4NetHelper.Error("打开任务窗口失败", ex); }
        }
        /// <summary>
        /// Goes through HistoryTask.OpenHistoryTasks rather than calling ShowHistoryTasks directly.
        /// The constructor assigned that delegate, and ?.Invoke does nothing if it has since been
        /// cleared.
        /// </summary>
        private void Button_BackDownload_Report_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.toolbar_jump, 1006001L, "下载日志", "");
                QuaveNor.Ellanix.V4.HistoryTask.OpenHistoryTasks?.Invoke();
            }
            catch (Exception ex) { Log4NetHelper.Error("打开任务窗口失败", ex); }
        }

        /// <summary>
        /// Opens system settings as a modal dialog owned by the application's main window.
        /// </summary>
        private void Button_SystemSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ShellWindow.PopupShowDialog("系统设置", new ModuleSystemSet(), Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("打开设置失败", ex);
            }
        }


        #endregion
        #region 事件
        /// <summary>
        /// Reloads the left tree once for each account entry, using its plat and accId. A null or
        /// empty list returns without doing anything.
        /// </summary>
        private void BG_ExtendSerchEvent(List<QuaveNor.Ellanix.V4.SelectedIndex<long>> accs)
        {
            try
            {
                if (accs == null || accs.Count <= 0) return;
                foreach (var acc in accs)
                    Control_LeftGuide.RefreshLeftTree(acc.plat, acc.accId, null);
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("", ex);
            }
        }
        #endregion
        #region EventHandle
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (_isInit) return;
            // Both hooks are assigned with =, replacing any earlier handler. Account detail events
            // feed the left guide, and account load events re-apply the organization selection.
            AccountEventHub.SetAccountDetailEvent = SetLeftGuideAccounts;
            AccountEventHub.SetAccountLoadEvent = JwComboBoxOrg_RefreshEvent;
            // Called before _isInit is set. If queueing throws, the flag stays false and the next
            // Loaded event tries again.
            this.SetBGInit();
            _isInit = true;
        }
        private void SetLeftGuideAccounts(List<AccItem> accs)
        {
            Control_LeftGuide.SetAccounts(accs);
        }
        #region 重新加载
        /// <summary>
        /// Refreshes the main tab at _lastSel2 on the UI thread, using its parameterless
        /// RefreshData. Unlike RefreshData_Main, it passes no filter and skips the nested
        /// advanced-style tab.
        /// </summary>
        private void RefreshCurrentTree()
        {
            try
            {
                this.TabControl_Main.Dispatcher.Invoke(() =>
                {
                    var type1 = this.TabControl_Main.Items[_lastSel2] as JwTabControlItem;
                    if (type1 != null)
                    {
                        var ctrl1 = type1.Content as IMainControlContent;
                        if (ctrl1 != null)
                        {
                            ctrl1.RefreshData();
                        }
                    }
                });
            }
            catch (Exception ex) { Log4NetHelper.Error("刷新账户出错", ex); }
        }
        /// <summary>
        /// Forwards account ids from the report control to the account grid's report refresh, on
        /// the UI thread.
        /// </summary>
        private void RefreshAccountByAccounts(List<long> accountIDs)
        {
            try
            {
                this.TabControl_Main.Dispatcher.Invoke(() =>
                {
                    this.Control_Account.RefreshAccountReportByAccIDS(accountIDs);
                });
            }
            catch (Exception ex) { Log4NetHelper.Error("刷新账户出错", ex); }
        }
        /// <summary>
        /// First replays CurrentFilter into the visible grid on the UI thread. Then it reloads the
        /// left tree for the given plat and id, outside the Dispatcher call, on the caller's
        /// thread.
        /// </summary>
        private void RefreshTree(int plat, long id)
        {
            try
            {
                this.TabControl_Main.Dispatcher.Invoke(() =>
                {
                    this.RefreshData(CurrentFilter);
                });
                this.Control_LeftGuide.RefreshLeftTree(plat, id, null);
            }
            catch (Exception ex) { Log4NetHelper.Error("刷新账户出错", ex); }
        }
        #endregion 重新加载

        #region LeftGuide
        /// <summary>
        /// The left guide supplies the whole filter list. It replaces CurrentFilter, and then the
        /// current view is refreshed with it.
        /// </summary>
        private void Control_LeftGuide_ValueChanged(List<MLeftTreeFilter> obj)
        {
            CurrentFilter = obj;
            RefreshData(CurrentFilter);
        }
        private void RefreshData(List<MLeftTreeFilter> obj)
        {
            switch (_lastSel1)
            {
                case 0:
                    RefreshData_Main(obj);
                    break;
                case 1:
                    RefreshData_Exclude(obj);
                    break;
                case 2:
                    RefreshData_AdvancedStyles(obj);
                    break;
            }
        }
        /// <summary>
        /// Passes the filter to the content of the selected main tab. For the tab named
        /// "JwTabItem_Account" it also refreshes account reports. Each selected account's Aid is
        /// converted with MyConvert.ToLong, so an Aid that is not numeric becomes 0. If no account
        /// is selected, the method returns before the report refresh.
        /// </summary>
        private void RefreshData_Main(List<MLeftTreeFilter> items)
        {
            var tci = this.TabControl_Main.Items[_lastSel2] as JwTabControlItem;
            if (tci != null)
            {
                var mci = tci.Content as IMainControlContent;
                if (mci != null)
                {
                    mci.RefreshData(items);
                    if (tci.Name.Equals("JwTabItem_Account"))
                    {
                        var accountIDs = new List<long>();
                        var accs = GetSelectAccountFromLeftGroup();
                        if (accs == null || accs.Count == 0)
                            return;
                        foreach (var acc in accs)
                            accountIDs.Add(MyConvert.ToLong(acc.Aid, 0L));
                        this.Control_Account.RefreshAccountReportByAccIDS(accountIDs);
                    }
                }
                // The "推广" tab nests TabControl_AdvancedStyles. Its selected item at _lastSel3
                // gets the same filter as the outer tab.
                if (tci.Header.ToString() == "推广")
                {
                    var tci1 = this.TabControl_AdvancedStyles.Items[_lastSel3] as JwTabControlItem;
                    if (tci1 != null)
                    {
                        var mci1 = tci1.Content as IMainControlContent;
                        if (mci1 != null)
                        {
                            mci1.RefreshData(items);
                        }
                    }
                }
            }
        }
        private void RefreshData_Exclude(List<MLeftTreeFilter> obj) { }
        private void RefreshData_AdvancedStyles(List<MLeftTreeFilter> items) { }
        #endregion LeftGuide
        #region Init
        /// <summary>
        /// SelectionChanged is a bubbling routed event, so changes in the nested main and advanced
        /// tabs also arrive here. _lastSel1 and _lastSel3 are therefore re-read on every call,
        /// whichever control raised the event.
        /// </summary>
        private void TabControl_Root_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _lastSel1 = TabControl_Root.SelectedIndex;
            _lastSel3 = TabControl_AdvancedStyles.SelectedIndex;
            switch (_lastSel1)
            {
                case 0:
                    // Events raised by sources that are no TabControl (JwTabControl is one), such
                    // as a DataGrid selection, are marked handled and stop here with no refresh.
                    if (!(e.Source is TabControl)) { e.Handled = true; return; }
                    // Records the main tab only when a TabControl raised the event, then sends a
                    // navigation click carrying the new header. A null or non-JwTabControlItem
                    // selection would make the cast or Header access throw.
                    _lastSel2 = TabControl_Main.SelectedIndex;
                    TrackingManager.ClickAsync(ETrackCode.nav_switch, 1001000L, "主界面切换", ((JwTabControlItem)TabControl_Main.SelectedItem).Header.ToString());
                    break;
                case 1:
                    break;
                case 2:
                    break;
            }
            // Every root selection that gets this far replays CurrentFilter, including switches to
            // root tabs 1 and 2.
            RefreshData(CurrentFilter);
        }
        #endregion
        #region modify name and montitor

        private void Button_EditAccountName_Click(object sender, RoutedEventArgs e)
        {

        }

        #endregion modify name and montitor
        #region Jump
        /// <summary>
        /// Filters the group grid by the clicked plan and then shows main tab index 2. The
        /// hard-coded indexes 2, 3 and 4 in this region assume a fixed tab order. The (long) cast
        /// needs Tag to hold a boxed long, and any other type throws InvalidCastException, which is
        /// only logged.
        /// </summary>
        private void Control_Plan_ClickPlanNameEvent(KeyValueItem item)
        {
            try
            {
                Control_Group.JwDataGrid_Group.SetFilterCustomWhere("推广单元", item.Key, PlanList.PlanId == (long)item.Tag);
                TabControl_Main.SelectedIndex = 2;
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("查看推广组失败", ex);
            }
        }
        /// <summary>
        /// The same group condition is applied to both the idea and keyword grids, so either tab
        /// shows the group's children. Index 3 is then selected.
        /// </summary>
        private void Control_Group_ClickGroupNameEvent(KeyValueItem item)
        {
            try
            {
                Control_Idea.JwDataGrid_Idea.SetFilterCustomWhere("推广组", item.Key, GroupList.GroupId == (long)item.Tag);
                Control_Keyword.JwDataGrid_Keyword.SetFilterCustomWhere("推广组", item.Key, GroupList.GroupId == (long)item.Tag);
                TabControl_Main.SelectedIndex = 3;
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("查看关键词失败", ex);
            }
        }
        /// <summary>
        /// The tab is switched first so the add dialog opens over the grid it adds to. The tree
        /// selection is passed in the sender position of Button_Add_Click.
        /// </summary>
        private void Control_Plan_AGroupAdd(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> trees)
        {
            try
            {
                TabControl_Main.SelectedIndex = 2;
                Control_Group.Button_Add_Click(trees, null);
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("添加推广组失败", ex);
            }
        }
        private void Control_Group_AKeyWordAdd(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> trees)
        {
            try
            {
                TabControl_Main.SelectedIndex = 3;
                Control_Keyword.Button_Add_Click(trees, null);
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("添加关键词失败", ex);
            }
        }
        private void Control_Keyword_AIdeaAdd(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> trees)
        {
            try
            {
                TabControl_Main.SelectedIndex = 4;
                Control_Idea.Button_Add_Click(trees, null);
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("添加创意失败", ex);
            }
        }
        #endregion Jump

        /// <summary>
        /// Posts the visibility change with BeginInvoke, so it applies later on the UI thread
        /// rather than before this method returns.
        /// </summary>
        private void SetLoading(bool isLoading)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                Image_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
            }, Image_Loading, true, DispatcherPriority.Normal);
        }
        /// <summary>
        /// Sets Visibility directly with no dispatch, so this must run on the UI thread. From any
        /// other thread WPF throws, and the error is only logged.
        /// </summary>
        private void SetBackDownloadButtonVisible(bool isVisible)
        {
            try
            {
                Button_BackDownload.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("设置下载按钮失败", ex);
            }
        }

        /// <summary>
        /// 执行操作日志刷新本地树
        /// </summary>
        /// <param name="type"></param>
        /// <param name="treeInfo"></param>
        private void RefreshLocalTreeFromCommand(ELocalMateriayType type, Dictionary<long, List<long>> treeInfo)
        {
            // A null or empty treeInfo returns before anything is refreshed. Otherwise the left
            // guide's fonts are reset from the children, and then the grid for the given type is
            // reloaded. Account, and any type not listed, gets only the font reset.
            try
            {
                if (treeInfo == null || treeInfo.Keys.Count <= 0) return;
                this.Control_LeftGuide.ResetFontFromChildren(treeInfo);
                switch (type)
                {
                    case ELocalMateriayType.Plan: this.Control_Plan.RefreshData(); break;
                    case ELocalMateriayType.Group: this.Control_Group.RefreshData(); break;
                    case ELocalMateriayType.Keyword: this.Control_Keyword.RefreshData(); break;
                    case ELocalMateriayType.Idea: this.Control_Idea.RefreshData(); break;
                    case ELocalMateriayType.CrownStyle: this.Control_CrownStyle.RefreshData(); break;
                    case ELocalMateriayType.CrownList: this.Control_CrownList.RefreshData(); break;
                    case ELocalMateriayType.CrownCommonKey: this.Control_CrownCommonKey.RefreshData(); break;
                }
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("执行操作日志刷新本地树", ex);
            }
        }


        /// <summary>
        /// Branches the opposite way from RefreshLocalTreeFromCommand. With no tree ids, only the
        /// grid for the type is reloaded. With ids, only the left tree is reloaded and the grid is
        /// not.
        /// </summary>
        private void RefreshLocalTreeFromCommand_Deleted(ELocalMateriayType type, Dictionary<long, List<long>> treeInfo)
        {
            try
            {
                if (treeInfo == null || treeInfo.Keys.Count <= 0)
                {
                    switch (type)
                    {
                        case ELocalMateriayType.Plan: this.Control_Plan.RefreshData(); break;
                        case ELocalMateriayType.Group: this.Control_Group.RefreshData(); break;
                        case ELocalMateriayType.Keyword: this.Control_Keyword.RefreshData(); break;
                        case ELocalMateriayType.Idea: this.Control_Idea.RefreshData(); break;
                        case ELocalMateriayType.CrownStyle: this.Control_CrownStyle.RefreshData(); break;
                        case ELocalMateriayType.CrownList: this.Control_CrownList.RefreshData(); break;
                        case ELocalMateriayType.CrownCommonKey: this.Control_CrownCommonKey.RefreshData(); break;
                    }
                    return;
                }

                RefreshLocalChildTreeFromCommand_Deleted(treeInfo);
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("执行操作日志刷新本地树", ex);
            }
        }

        /// <summary>
        /// Wraps the ids under key 2 in a new outer dictionary, the shape the RefreshLeftTree
        /// overload takes.
        /// </summary>
        private void RefreshLocalChildTreeFromCommand_Deleted(Dictionary<long, List<long>> treeInfo)
        {
            try
            {
                Dictionary<int, Dictionary<long, List<long>>> currentSAT = new Dictionary<int, Dictionary<long, List<long>>>();
                currentSAT[2] = treeInfo;
                this.Control_LeftGuide.RefreshLeftTree(currentSAT);
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("执行操作日志刷新本地树", ex);
            }
        }

        /// <summary>
        /// The grid for the type is always reloaded first. Then RefreshTree runs once per id with
        /// plat 2, and each call replays CurrentFilter and reloads that left-tree node. For three
        /// ids, the grid is reloaded by the switch and then the current view is refreshed three
        /// more times.
        /// </summary>
        private void RefreshLocalTreeFromCommand(ELocalMateriayType type, List<long> treeInfo)
        {
            try
            {
                switch (type)
                {
                    case ELocalMateriayType.Plan: this.Control_Plan.RefreshData(); break;
                    case ELocalMateriayType.Group: this.Control_Group.RefreshData(); break;
                    case ELocalMateriayType.Keyword: this.Control_Keyword.RefreshData(); break;
                    case ELocalMateriayType.Idea: this.Control_Idea.RefreshData(); break;
                    case ELocalMateriayType.CrownStyle: this.Control_CrownStyle.RefreshData(); break;
                    case ELocalMateriayType.CrownList: this.Control_CrownList.RefreshData(); break;
                    case ELocalMateriayType.CrownCommonKey: this.Control_CrownCommonKey.RefreshData(); break;
                }
                if (treeInfo == null)
                    return;
                foreach (var tid in treeInfo)
                {
                    this.RefreshTree(2, tid);
                }
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("执行操作日志刷新本地树", ex);
            }
        }

        /// <summary>
        /// 执行批量选择设置暂停
        /// </summary>
        /// <param name="type"></param>
        /// <param name="ids"></param>
        /// <param name="isPause"></param>
        private void SetPauseFromCommand(ELocalMateriayType type, ConcurrentDictionary<long, List<long>> ids, bool isPause)
        {
            // This and the three methods below only forward batch pause, name and font changes to
            // the left guide, so the tree reflects a command without reloading data.
            this.Control_LeftGuide.SetPause(type, ids, isPause);
        }

        private void SetNameFromCommand(ELocalMateriayType type, ConcurrentDictionary<long, List<long>> ids, string name)
        {
            this.Control_LeftGuide.SetName(type, ids, name);
        }
        private void SetNameFromCommand(ELocalMateriayType type, ConcurrentDictionary<long, List<Prilarix.Common.KeyValueItem>> ids)
        {
            this.Control_LeftGuide.SetName(type, ids);
        }


        private void SetFontFromCommand(ELocalMateriayType type, ConcurrentDictionary<long, List<long>> ids, FontWeight fontWeight)
        {
            this.Control_LeftGuide.SetFont(type, ids, fontWeight);
        }
        #endregion
        #region set
        /// <summary>
        /// Clears any queued background tasks, then queues SetUserDetail before
        /// Control_LeftGuide.SetTreeInfo, so the organization combo box loading is queued ahead of
        /// the tree info.
        /// </summary>
        private void SetBGInit()
        {
            BackgroundTaskQueue.Clear();
            BackgroundTaskQueue.Enqueue(SetUserDetail);
            BackgroundTaskQueue.Enqueue(Control_LeftGuide.SetTreeInfo);
        }
        #endregion set
        #region excute websession

        private List<QuaveNor.Ellanix.V4.Account.AccItem> GetSelectAccountFromLeftGroup()
        {
            return Control_LeftGuide.GetSelectAccount();
        }
        private List<long> GetSelectAccountIDFromLeftGroup()
        {
            return Control_LeftGuide.GetSelectAccountID();
        }
        #endregion
        #region 组织架构
        /// <summary>
        /// GetSelectedOrgs first rebuilds the left tree's accounts. The selected keys are then
        /// saved as longs through SetSelOrgSetEvent, with any key that is not numeric stored as 0.
        /// </summary>
        private void JwComboBoxOrg_Organization_SelectedChanged()
        {
            try
            {
                var items = this.GetSelectedOrgs();
                DataManager.Methods.SetSelOrgSetEvent(items.Select(a => MyConvert.ToLong(a.Key, 0L)).ToList());
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("设置选择", ex);
            }
        }
        /// <summary>
        /// The account list argument is not used. The call only re-applies the current organization
        /// selection to the left tree, and its return value is dropped.
        /// </summary>
        private void JwComboBoxOrg_RefreshEvent(List<AccItem> accs)
        {
            GetSelectedOrgs();
        }


        /// <summary>
        /// Keeps only selected nodes tagged "account" and turns their keys into account ids. For
        /// example, keys "5" and "7" give ids 5 and 7 and their accounts. A selection with no
        /// matching accounts gets one placeholder AccItem (Plat All, Aid "请选择范围"), so the tree is
        /// not filled with every account. With nothing selected, GetAccs(null) is used. The raw
        /// selected items, including non-account nodes, are returned.
        /// </summary>
        private List<JwTreeViewItemV2> GetSelectedOrgs()
        {
            var items = this.JwComboBoxOrg_Organization.GetSelectedDatas(-2, false);
            List<QuaveNor.Ellanix.V4.Account.AccItem> accs = new List<QuaveNor.Ellanix.V4.Account.AccItem>();
            var accIDs = new List<long>();
            if (items != null && items.Count > 0)
            {
                foreach (var item in items)
                {
                    if (MyConvert.ToString(item.Tag) == "account")
                        accIDs.Add(MyConvert.ToLong(item.Key, 0L));
                }
                accs.AddRange(OrganizationManager.GetAccs(accIDs));
                if (accs.Count <= 0)
                {
                    accs.Add(new AccItem() { Plat = EPlatform.All, Aid = "请选择范围" });
                }
            }
            else
            {
                accs.AddRange(OrganizationManager.GetAccs(null));
            }
            this.Control_LeftGuide.RefreshLeftTreeAccount(accs);
            return items;
        }
        /// <summary>
        /// 更新组织架构
        /// </summary>
        private void JwComboBoxOrg_Organization_RefreshOrg()
        {
            // Queues LoadingControl, then the tasks from SetBGInit, then LoadingControlCancel. The
            // two markers set the combo box's start and end refresh state.
            try
            {
                BackgroundTaskQueue.Enqueue(LoadingControl);
                this.SetBGInit();
                BackgroundTaskQueue.Enqueue(LoadingControlCancel);
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("刷新组织架构出错", ex);
            }

        }
        /// <summary>
        /// Does nothing when the user's OrgId is zero or negative. Otherwise it fetches the
        /// organization tree and the saved selection, then shows the combo box and binds the tree
        /// on the UI thread. The name and watermark come from the active node and are null when
        /// there is none. After a 200 ms pause on a pool thread, the saved ids are re-selected as
        /// string keys; with none saved, nothing is selected.
        /// </summary>
        private void SetUserDetail(object param)
        {
            try
            {
                if (QuaveNor.Ellanix.V4.User.OrgId <= 0) return;
                List<JwTreeViewItemV2> list = OrganizationManager.GetOrganization();
                List<long> uids = DataManager.Methods.GetSelOrgSetEvent();
                InvokeHelper.Invoke(() =>
                {
                    this.JwComboBoxOrg_Organization.Visibility = Visibility.Visible;
                    this.JwComboBoxOrg_Organization.ItemsSource = list;
                    this.JwComboBoxOrg_Organization.OrgName = OrganizationHelper.GetActiveOrganizeNode(false)?.Name;
                    this.JwComboBoxOrg_Organization.Watermark = OrganizationHelper.GetActiveOrganizeNode(false)?.Name;
                });
                ThreadHelper.Pool(() =>
                {
                    Thread.Sleep(200);
                    if (uids != null && uids.Count > 0)
                    {
                        InvokeHelper.Invoke(() =>
                        {
                            this.JwComboBoxOrg_Organization.SetSelectedKeys(uids.Select(a => a.ToString()).ToArray());
                        });
                    }
                }, "");
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("加载省份控件失败", ex);
            }
        }
        /// <summary>
        /// 加载模块
        /// </summary>
        private void LoadingControl(object param)
        {
            // This and LoadingControlCancel ignore their queue parameter and only mark the combo
            // box's refresh start or end on the UI thread.
            InvokeHelper.Invoke(() =>
            {
                JwComboBoxOrg_Organization.SetStartRefresh();
            });
        }
        private void LoadingControlCancel(object param)
        {
            InvokeHelper.Invoke(() =>
            {
                JwComboBoxOrg_Organization.SetEndRefresh();
            });
        }

        #endregion
    }
}
