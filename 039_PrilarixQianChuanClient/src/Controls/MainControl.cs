/*
 * Hosts the client's main screen: three nested tab groups (main, material, report) chosen by a
 * root tab, beside a left tree guide whose filter list is handed to the visible tab. When the tree
 * is regenerated, its filters are stored in Filters. RefreshControlDate then routes them to the
 * current tab's IMainControlContent, chosen by SelectedRoot and the remembered index of each
 * group. Download, history-task, plan and group screens raise events that refresh the visible grid
 * and reload single tree nodes. Loading, organization refresh and account checks run as ordered
 * tasks on LoadTaskQueue. The batch-operation and history-task drawers both live in
 * ContentControl_JwDrawer, so opening one replaces the other.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Model;
using QuaveNor;
using Prilarix.QianChuan.Client.Controls.Interface;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Linq;
using AccItem = QuaveNor.Ellanix.V4.Account.AccItem;
// The task list the download screens hand their progresses to (AddTask, OpenHistoryTasks), not the Data.V3 table of that name.
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;
using EPlatform = Prilarix.Common.EPlatform;
using EProduct = Prilarix.Common.EProduct;
using User = QuaveNor.Ellanix.V4.User;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using IMainControlContent = Prilarix.QianChuan.Client.Controls.Interface.IMainControlContent;
namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// MainControl.xaml 的交互逻辑
    /// </summary>
    public partial class MainControl : UserControl
    {
        /// <summary>
        /// 是否初始化 已经初始化禁止重复初始化
        /// </summary>
        bool IsInit = false;

        /// <summary>
        /// 顶层Tab切换
        /// </summary>
        private int SelectedRoot = 0;

        /// <summary>
        /// 主列表 Selected 索引
        /// </summary>
        int MainSelectedIndex = 0;

        /// <summary>
        /// 素材 Selected 索引
        /// </summary>
        int MaterialSelectedIndex = 0;

        /// <summary>
        /// 报表 Selected 索引
        /// </summary>
        int ReportSelectedIndex = 0;

        /// <summary>
        /// 左侧树 过滤Filters
        /// </summary>
        internal List<MLeftTreeFilter> Filters = new List<MLeftTreeFilter>();

        // The material upload screens' names for the tree's current selection.
        internal List<MLeftTreeFilter> LeftViewModelFilter => Filters;

        internal List<MLeftTreeFilter> CurAccountList => Filters;

        /// <summary>
        /// 批量营销
        /// </summary>
        public ModuleBatchMarketing _ModuleBatchMarketing { get; set; }

        /// <summary>
        /// Wires this control to its child controls and to other screens' events. The selected
        /// indices are set before SelectionChanged is subscribed, so those assignments never reach
        /// TabControl_Root_SelectionChanged.
        /// </summary>
        public MainControl()
        {
            // Registers this instance as ControlManager.MainControl before the XAML is loaded.
            ControlManager.MainControl = this;
            InitializeComponent();
            // Resets both the fields and the tab controls to 0, so the remembered indices match
            // the visible tabs from the start.
            TabControl_Root.SelectedIndex = SelectedRoot = 0;
            TabControl_Main.SelectedIndex = MainSelectedIndex = 0;
            TabControl_Material.SelectedIndex = MaterialSelectedIndex = 0;
            TabControl_Report.SelectedIndex = ReportSelectedIndex = 0;
            TabControl_Root.SelectionChanged += TabControl_Root_SelectionChanged;
            Control_LeftGuide.AfterGenerateTreeEvent += Control_LeftGuide_AfterGenerateTreeEvent;
            Button_BackDownload.Click += Button_BackDownload_Click;
            Button_BackDownload_Report.Click += Button_BackDownload_Report_Click;
            Button_SystemSet.Click += Button_SystemSet_Click;
            Button_BatchAdd.Click += Button_BatchAdd_Click;
            Loaded += MainControl_Loaded;
            // These handlers are attached with +=, so every MainControl that is built adds another
            // set of subscribers.
            DownloadWorker.ShowBackDownloadButton += DownloadWorker_ShowBackDownloadButton;
            DownloadWorker.RefreshTree += DownloadWorker_RefreshTree;
            ReportControl.RefreshTree += ReportControl_RefreshTree;
            ReportControl.GetCurrentType += ReportControl_GetCurrentType;
            ColumnConfig.RefreshCurrentGrid += ColumnConfig_RefreshCurrentGrid;
            // Plain assignment, so this delegate replaces any earlier one and only the latest
            // MainControl opens history tasks for other screens.
            HistoryTask.OpenHistoryTasks = OpenHistoryTasks;
            HistoryTask.RefreshTree += HistoryTask_RefreshTree;
            Control_Report.GetSelectAccount += ReportControl_GetSelectAccount;
            Control_Group.ReloadTreeGroupEvent += Control_Tree_ReloadTreeEvent;
            Control_Plan.ReloadTreePlanEvent += Control_Tree_ReloadTreeEvent;
            Control_Plan.ClickPlanNameEvent += Control_Plan_ClickPlanNameEvent;
            Control_Group.ClickGroupNameEvent += Control_Group_ClickGroupNameEvent;
            JwComboBoxOrg_Organization.SelectedChanged += JwComboBoxOrg_SelectedChanged;
            JwComboBoxOrg_Organization.RefreshOrg += JwComboBoxOrg_Organization_RefreshOrg;
            this.SizeChanged += MainControl_SizeChanged;
            Button_ColumnSet.Click += Button_ColumnSet_Click;
            Button_AuthFail.Click += Button_AuthFail_Click;
            // The image is hidden through the dispatcher, so SetLoading can be called from any
            // thread.
            SetLoading(false);
        }

        private void Button_AuthFail_Click(object sender, RoutedEventArgs e)
        {
            AuthFailManager.ShowAuthFail();
        }

        /// <summary>
        /// Keeps the batch drawer's placeholder Grid at aBorder's height plus 12, the same rule
        /// used when the drawer is built. The history drawer's content is a Border, so the Grid
        /// cast yields null and the method returns.
        /// </summary>
        private void MainControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            JwDrawer drawer = ContentControl_JwDrawer.Content as JwDrawer;
            Grid grid = drawer?.Content as Grid;
            if (grid == null) return;
            grid.Height = aBorder.ActualHeight + 12;
        }

        private void Button_SystemSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ShellWindow.PopupShowDialog("系统设置", new ModuleSystemSet(), Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                Log4.Log.Error("点击系统设置按钮报错", ex);
            }
        }

        /// <summary>
        /// 批量操作
        /// </summary>
        private void Button_BatchAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without the MoreOperation permission, nothing is tracked and no dialog opens.
                if (!ModulePermissionCheck.QueryModulePermission(EPermissionOper.MoreOperation))
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.TopToolbar, 2001000, "工具栏-批量投放", "");
                BatchAddType type = new BatchAddType();
                // If the type dialog is cancelled, no drawer state has been changed yet.
                if (!ShellWindow.PopupShowDialog("批量操作", type, Window.GetWindow(this))) return;
                // Kept in a field because Drawer_Opened builds the drawer content later and must
                // hand the chosen module to it.
                _ModuleBatchMarketing = type.GetValue().Data;
                // Each opening starts with new preview data, so rows from an earlier batch session
                // are not carried over.
                BatchAddPreviewItemData.BatchAddPreviewItem = new BatchAddPreviewItemData();
                TrackingManager.ClickAsync(ETrackCode.TopToolbar, 1001001, "批量操作按钮", "");
                // Any open drawer, such as the history drawer, is dropped before the new one is
                // placed.
                this.ContentControl_JwDrawer.Content = null;
                JwDrawer drawer = new JwDrawer();
                drawer.Dock = Dock.Bottom;
                drawer.MaskCanClose = false;
                drawer.ShowMask = false;
                drawer.ShowMode = JwDrawerShowMode.UseAnimation;
                // Opened fills the drawer once it has opened. Closed empties it and re-enables the
                // button.
                drawer.Opening += Drawer_Opening;
                drawer.Opened += Drawer_Opened;
                drawer.Closed += Drawer_Closed;
                // Placeholder that Drawer_Opened fills later. Example: with aBorder 600 high, the
                // grid is 612.
                drawer.Content = new Grid() { Height = aBorder.ActualHeight + 12, Background = System.Windows.Media.Brushes.White };
                this.ContentControl_JwDrawer.Content = drawer;
                drawer.IsOpen = true;
                // Stays disabled while the drawer is open, so only one batch drawer exists at a
                // time. Drawer_Closed turns it back on.
                Button_BatchAdd.IsEnabled = false;
            }
            catch (Exception ex)
            {
                Log4.Log.Error("打开批量操作抽屉异常", ex);
            }
        }

        /// <summary>
        /// Builds the BatchAddDrawer only after the drawer has opened, inside the Grid made when
        /// the drawer was created.
        /// </summary>
        private void Drawer_Opened(object sender, RoutedEventArgs e)
        {
            JwDrawer drawer = sender as JwDrawer;
            // The content is already gone if the drawer was closed or replaced before this handler
            // ran.
            if (drawer.Content == null) return;
            // Moved to a pool thread and then back to the dispatcher at ApplicationIdle, so the
            // build waits until dispatcher work of higher priority has run.
            ThreadHelper.Pool(() =>
            {
                InvokeHelper.BeginInvoke(() =>
                {
                    // Uses the tree's selected accounts, or all accounts when none are selected.
                    List<AccItem> accItems = Control_LeftGuide.GetSelectOrAllAccountData();
                    Dictionary<long, string> keyValues = new Dictionary<long, string>();

                    if (accItems != null)
                    {
                        foreach (var item in accItems)
                        {
                            // Keyed by Aid converted to long. Two items with the same id keep the
                            // name of the last one.
                            keyValues[MyConvert.ToLong(item.Aid)] = item.AName;
                        }
                    }
                    Grid parent = drawer.Content as Grid;
                    BatchAddDrawer typePopup = new BatchAddDrawer(drawer);
                    // Refresh requests from the batch drawer take the same path as the download
                    // worker's: the grid is refreshed and then the tree node is reloaded.
                    typePopup.RefreshLeftTree += DownloadWorker_RefreshTree;
                    typePopup.ModuleBatchMarketing = _ModuleBatchMarketing;
                    // The module is passed to both the drawer instance and the static preview
                    // data, which read it separately.
                    BatchAddPreviewItemData.ModuleBatchMarketing = _ModuleBatchMarketing;
                    typePopup.SetValue(keyValues);
                    parent.Children.Add(typePopup);
                }, this, true, DispatcherPriority.ApplicationIdle);
            });
        }

        /// <summary>
        /// Shared by the batch and history drawers. Either one closing clears the host and
        /// re-enables the batch button.
        /// </summary>
        private void Drawer_Closed(object sender, RoutedEventArgs e)
        {
            ((JwDrawer)sender).Content = null;
            this.ContentControl_JwDrawer.Content = null;
            Button_BatchAdd.IsEnabled = true;
        }

        private void Drawer_Opening(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private static void DataLoaded()
        {
            // Both data managers are set up in this order. The task is queued first in
            // InitControlData.
            Prilarix.Data.V3.Qianchuan.DataManager.Init();
            Prilarix.Data.V3.Ellanix.DataManager.Init();
        }

        /// <summary>
        /// Runs as a LoadTaskQueue task (object state signature). The check is moved onto this
        /// control's dispatcher because it opens windows and message boxes.
        /// </summary>
        private void InvokeLoginSetAccTokenAndMeta(object state)
        {
            InvokeHelper.Invoke(this, () => { LoginSetAccTokenAndMeta(); }, "", 0);
        }

        /// <summary>
        /// With no organization (OrgId &lt;= 0), the combo is left as it is. Otherwise the list is
        /// fetched first and the combo is filled on the dispatcher.
        /// </summary>
        private void LoadOtherSource(object state)
        {
            try
            {
                if (User.OrgId <= 0) return;
                var list = UserHelper.GetOrgs();
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxOrg_Organization.Visibility = Visibility.Visible;
                    JwComboBoxOrg_Organization.ItemsSource = list;
                    // Shows "选择组织" when there is no default organization or it has no name.
                    JwComboBoxOrg_Organization.OrgName = OrgHelper.GetDefaultOrg(false)?.Name == null ? "选择组织" : OrgHelper.GetDefaultOrg(false)?.Name;
                    JwComboBoxOrg_Organization.Watermark = OrgHelper.GetDefaultOrg(false)?.Name;
                    // Restores the selection saved by JwComboBoxOrg_SelectedChanged. The ids are
                    // turned into string keys to match the combo items.
                    List<long> orgSelectIds = DataManager.Methods.GetSelOrgSetEvent();
                    if (orgSelectIds != null && orgSelectIds.Count > 0)
                    {
                        JwComboBoxOrg_Organization.SetSelectedKeys(orgSelectIds.Select(a => a.ToString()).ToArray());
                    }
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Log4.Log.Error("加载组织报错", ex);
            }
        }

        private void Button_BackDownload_Click(object sender, RoutedEventArgs e)
        {
            // Focus moves to the next element before the drawer opens.
            Button_BackDownload.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            OpenHistoryTasks();
        }

        /// <summary>
        /// 历史任务
        /// </summary>
        private void OpenHistoryTasks()
        {
            // Builds a right-hand drawer: a header row with the "任务队列" title and a close button,
            // above a padded HistoryTaskWorker. The method is also published through
            // HistoryTask.OpenHistoryTasks, so other screens can open it.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Left, 1002001, "左侧-历史任务记录", "账户");
                // Drops whatever drawer is shown, including the batch drawer.
                this.ContentControl_JwDrawer.Content = null;
                JwDrawer drawer = new JwDrawer();
                drawer.Dock = Dock.Right;
                // Unlike the batch drawer, this one shows a mask that closes it on click.
                drawer.MaskCanClose = true;
                drawer.ShowMask = true;
                drawer.ShowMode = JwDrawerShowMode.UseAnimation;
                drawer.Closed += Drawer_Closed;
                // The drawer sits 40 below the top, or flush with it for the SevenMedia product.
                int downloadReportMargin = 40;
                if (AppConfig.StartProductType == EProduct.SevenMedia)
                {
                    downloadReportMargin = 0;
                }
                Border BackDownloadBorder = new Border()
                {
                    BorderBrush = FindResource("BrushB11") as Brush,
                    BorderThickness = new Thickness(1),
                    CornerRadius = new CornerRadius(3),
                    Margin = new Thickness(0, downloadReportMargin, 0, 0),
                    Background = System.Windows.Media.Brushes.White
                };

                Grid main = new Grid() { Background = System.Windows.Media.Brushes.Transparent };
                main.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                main.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                // FindResource throws when a key is missing, so the fallback of 40 applies only
                // when the resource exists but is not a double.
                Border BackDownloadTab = new Border()
                {
                    Height = this.FindResource("HeightB11") as double? ?? 40,
                    Background = FindResource("BrushB4") as Brush,
                    CornerRadius = new CornerRadius(3, 3, 0, 0)
                };
                Grid BackDownloadTabGrid = new Grid();
                BackDownloadTab.Child = BackDownloadTabGrid;
                BackDownloadTabGrid.ColumnDefinitions.Add(new ColumnDefinition());
                BackDownloadTabGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
                TextBlock tab = new TextBlock()
                {
                    Padding = new Thickness(0),
                    FontSize = this.FindResource("FontSizeB8") as double? ?? 14,
                    Foreground = FindResource("BrushB5") as Brush,
                    Text = "任务队列",
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    TextWrapping = TextWrapping.NoWrap,
                    Margin = new Thickness(20, 0, 0, 0),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Center
                };
                // IsCancel lets the Esc key act as a click on this button in WPF.
                Button buttonClose = new Button()
                {
                    Width = this.FindResource("HeightB11") as double? ?? 40,
                    Height = this.FindResource("HeightB11") as double? ?? 40,
                    ToolTip = "关闭",
                    IsCancel = true,
                    IsTabStop = false,
                    Style = this.FindResource("ButtonStyleClose") as Style
                };
                // Closing only clears IsOpen. Drawer_Closed then empties the content and the host.
                buttonClose.Click += delegate (object a, RoutedEventArgs b)
                {
                    drawer.IsOpen = false;
                };
                BackDownloadTabGrid.Children.Add(tab);
                BackDownloadTabGrid.Children.Add(buttonClose);
                Grid.SetColumn(tab, 0);
                Grid.SetColumn(buttonClose, 1);
                main.Children.Add(BackDownloadTab);
                Grid.SetRow(BackDownloadTab, 0);
                Border waterDownloadBorder = new Border() { Padding = new Thickness(20), CornerRadius = new CornerRadius(0, 0, 3, 3) };
                Grid waterDownloadGrid = new Grid();
                waterDownloadBorder.Child = waterDownloadGrid;
                waterDownloadGrid.Children.Add(new Download.HistoryTaskWorker());
                main.Children.Add(waterDownloadBorder);
                Grid.SetRow(waterDownloadBorder, 1);
                BackDownloadBorder.Child = main;
                drawer.Content = BackDownloadBorder;
                this.ContentControl_JwDrawer.Content = drawer;
                drawer.IsOpen = true;
                // Makes the host transparent so the mask and the window behind it show around the
                // drawer.
                ContentControl_JwDrawer.Background = System.Windows.Media.Brushes.Transparent;
            }
            catch (Exception ex)
            {
                Log4.Log.Error("打开历史任务记录异常", ex);
            }
        }

        /// <summary>
        /// 切换组织
        /// </summary>
        private void JwComboBoxOrg_SelectedChanged()
        {
            try
            {
                List<AccItem> accItems = new List<AccItem>();
                List<long> Plates = new List<long>();
                // Reads the selected entries. An empty selection leaves accItems empty.
                var selected = JwComboBoxOrg_Organization.GetSelectedDatas(-2, false);
                if (selected != null && selected.Count > 0)
                {
                    //确定是否有平台
                    foreach (var item in selected)
                    {
                        // Only entries whose Tag equals strings.N add their key to the list passed
                        // to GetOrgAccList.
                        if (MyConvert.ToString(item.Tag) == strings.N)
                        {
                            Plates.Add(MyConvert.ToLong(item.Key, 0));
                        }
                    }
                    accItems.AddRange(UserHelper.GetOrgAccList(Plates));
                    if (accItems.Count <= 0)
                    {
                        // If the selection yields no accounts, a single placeholder item (platform
                        // -1, Aid strings.NoData) is added. The filter passed on is then not the
                        // empty list that means "nothing selected".
                        accItems.Add(new AccItem() { Plat = (EPlatform)(-1), Aid = strings.NoData });
                    }
                }
                // Also reached from outside through OrgFilterNotifier.ApplyOrgFilter, set in
                // MainControl_Loaded.
                Control_LeftGuide.SetAccFilter(accItems);
                DataManager.Methods.SetSelOrgSetEvent(selected.Select(a => MyConvert.ToLong(a.Key, 0)).ToList());
            }
            catch (Exception ex)
            {
                Log4.Log.Error("切换组织异常", ex);
            }
        }

        /// <summary>
        /// 刷新组织
        /// </summary>
        private void JwComboBoxOrg_Organization_RefreshOrg()
        {
            // The start marker is queued before InitControlData's tasks and the end marker after
            // them, so the combo's refresh state covers the whole reload in queue order.
            LoadTaskQueue.Enqueue(state => InvokeHelper.Invoke(JwComboBoxOrg_Organization, () => { JwComboBoxOrg_Organization.SetStartRefresh(); }, "", 0));
            //加载数据
            InitControlData();
            LoadTaskQueue.Enqueue(state => InvokeHelper.Invoke(JwComboBoxOrg_Organization, () => { JwComboBoxOrg_Organization.SetEndRefresh(); }, "", 0));
        }

        /// <summary>
        /// 批量下载
        /// </summary>
        private void Button_BackDownload_Report_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LeftTop, 1006001, "左上角-批量下载", "");
                // Opens the download worker as a modal dialog over the main window. The dialog
                // constructor receives true.
                ShellWindow.PopupShowDialog("批量下载", new DownloadWorker(true), Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                Log4.Log.Error("点批量下载按钮报错", ex);
            }
        }

        /// <summary>
        /// 切换组织刷新左侧树
        /// </summary>
        private void Control_LeftGuide_AfterGenerateTreeEvent(List<MLeftTreeFilter> treeFilters)
        {
            // The only place Filters is replaced. The new list is passed at once to the visible
            // tab.
            Filters = treeFilters;
            RefreshControlDate(Filters);
        }

        /// <summary>
        /// 创意页点击创意名前往下级列表
        /// </summary>
        private void Control_Plan_ClickPlanNameEvent(KeyValueItem obj)
        {
            // Index 3 must stay the main tab that holds Control_Idea. Setting it switches the tab
            // before the clicked plan is passed on as a tree item.
            TabControl_Main.SelectedIndex = 3;
            Control_Idea.Event_SelectedTreeItem(obj);
        }

        /// <summary>
        /// 计划页点击计划名前往创意列表
        /// </summary>
        private void Control_Group_ClickGroupNameEvent(KeyValueItem obj)
        {
            // Index 2 must stay the tab that holds Control_Plan. The clicked group then becomes
            // that grid's filter.
            TabControl_Main.SelectedIndex = 2;
            Control_Plan.SetGroupFilter(obj);
        }

        /// <summary>
        /// 初始化控件和数据
        /// </summary>
        private void MainControl_Loaded(object sender, RoutedEventArgs e)
        {
            // WPF can raise Loaded again when the control is added back to the visual tree, so
            // initialization runs only once.
            if (IsInit) return;
            OrgFilterNotifier.ApplyOrgFilter = () => JwComboBoxOrg_SelectedChanged();
            InitControlData();
            // Set once the load tasks are queued, not once they have finished.
            IsInit = true;
        }

        /// <summary>
        /// 显示返回下载中心界面按钮
        /// </summary>
        private void DownloadWorker_ShowBackDownloadButton(bool val)
        {
            try
            {
                if (val)
                {
                    Button_BackDownload.Visibility = Visibility.Visible;
                }
                else
                {
                    Button_BackDownload.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                Log4.Log.Error("切换组织异常", ex);
            }
        }

        /// <summary>
        /// 刷新树
        /// </summary>
        private void DownloadWorker_RefreshTree(int typeInt, long key)
        {
            try
            {
                // The grid refresh is run synchronously on the UI dispatcher, because the event
                // may be raised on another thread. The tree reload then runs on the calling
                // thread.
                this.TabControl_Main.Dispatcher.Invoke(() =>
                {
                    RefreshControlDate(Filters);
                });
                Control_LeftGuide.ReloadTreeFliter(typeInt, key);
            }
            catch (Exception e)
            {
                Log4.Log.Error("", e);
            }
        }

        /// <summary>
        /// 按账户刷新树
        /// </summary>
        private void RefreshTreeByAccIds(long[] accIds)
        {
            try
            {
                this.TabControl_Main.Dispatcher.Invoke(() =>
                {
                    RefreshControlDate(Filters);
                });
                foreach (long accId in accIds)
                {
                    Control_LeftGuide.ReloadTreeFliter(6, accId);
                }
            }
            catch (Exception e)
            {
                Log4.Log.Error("", e);
            }
        }

        private void Control_Tree_ReloadTreeEvent(List<SelectedIndex<long>> obj)
        {
            try
            {
                // A null or empty list reloads nothing.
                if (obj == null || obj.Count <= 0) return;
                foreach (var item in obj)
                {
                   Control_LeftGuide.ReloadTreeFliter(item.plat, item.accId);
                }
            }
            catch (Exception e)
            {
                Log4.Log.Error("切换组织异常", e);
            }
        }

        /// <summary>
        /// Maps the selected main tab's header text to the material type asked for by
        /// ReportControl. No selection, an unknown header or an exception all give Account.
        /// </summary>
        private ELocalMateriayType ReportControl_GetCurrentType()
        {
            try
            {
                JwTabControlItem topItem = TabControl_Main.SelectedItem as JwTabControlItem;
                if (topItem is null) return ELocalMateriayType.Account;
                switch (topItem.Header as string)
                {
                    case "账户":
                        return ELocalMateriayType.Account;
                    case "计划":
                        return ELocalMateriayType.Group;
                    case "创意":
                        return ELocalMateriayType.Plan;
                    case "创意(分黑白镜像)":
                        return ELocalMateriayType.Idea;
                    case "创意(按分镜)":
                        return ELocalMateriayType.ProceduralIdea;
                    case "关键词":
                        return ELocalMateriayType.Keyword;
                    default:
                        return ELocalMateriayType.Account;
                }
            }
            catch (Exception ex)
            {
                Log4.Log.Error("", ex);
                return ELocalMateriayType.Account;
            }
        }

        private List<AccItem> ReportControl_GetSelectAccount()
        {
            return Control_LeftGuide.GetSelectOrAllAccountData();
        }

        /// <summary>
        /// Passes the tree's nested selection map through unchanged.
        /// </summary>
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetSelectTreeData()
        {
            return Control_LeftGuide.GetSelectTreeData();
        }

        /// <summary>
        /// 刷新当前表格数据
        /// </summary>
        private void ReportControl_RefreshTree()
        {
            // Refreshes the tab at MainSelectedIndex in the main group through the parameterless
            // RefreshData. Tabs whose content is not IMainControlContent are skipped.
            try
            {
                TabControl_Main.Dispatcher.Invoke(() =>
                {
                    JwTabControlItem item = TabControl_Main.Items[MainSelectedIndex] as JwTabControlItem;
                    if (item?.Content is IMainControlContent content)
                    {
                        content.RefreshData();
                    }
                });
            }
            catch (Exception e)
            {
                Log4.Log.Error("", e);
            }
        }

        /// <summary>
        /// 刷新左侧树 历史任务记录
        /// </summary>
        private void HistoryTask_RefreshTree(ETaskType arg1, int arg2, long arg3)
        {
            try
            {
                // WebReport tasks change neither the grid nor the tree.
                if (arg1 == ETaskType.WebReport) return;
                TabControl_Main.Dispatcher.Invoke(() =>
                {
                    RefreshControlDate(Filters);
                });
                // The task's two remaining arguments are passed on as the tree reload's type and
                // key.
                Control_LeftGuide.ReloadTreeFliter(arg2, arg3);
            }
            catch (Exception e)
            {
                Log4.Log.Error("", e);
            }
        }

        /// <summary>
        /// 刷新表格所有列头
        /// </summary>
        private void ColumnConfig_RefreshCurrentGrid()
        {
            // Each grid rebuilds its columns through its own method after the column settings
            // change.
            try
            {
                Control_Account.RefreshColumn();
                Control_Plan.ResetGridColumns();
                Control_Group.ResetGridColumns();
                Control_Idea.UpdatbrilaViaCache();
                Control_Keyword.RefreshColumns();
            }
            catch (Exception e)
            {
                Log4.Log.Error("", e);
            }
        }

        /// <summary>
        /// 顶层切换界面
        /// </summary>
        private void TabControl_Root_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a bubbling routed event, so selections in the nested tab groups
            // also reach this handler. SelectedRoot is updated first. Only events whose Source is
            // exactly JwTabControlItem go on; others are marked handled, which stops further
            // bubbling, and cause no refresh. Example: root 1 with material tab 2 selected stores
            // 2, tracks that header, then refreshes the material tab.
            SelectedRoot = TabControl_Root.SelectedIndex;
            switch (SelectedRoot)
            {
                case 0:
                    if (e.Source.GetType() != typeof(JwTabControlItem))
                    {
                        e.Handled = true;
                        return;
                    }
                    MainSelectedIndex = TabControl_Main.SelectedIndex;
                    // A group with nothing selected (-1) returns before tracking or refreshing, so
                    // RefreshControlDate never sees -1 from here.
                    if (MainSelectedIndex == -1) return;
                    TrackingManager.ClickAsync(ETrackCode.Left, 1001000, "左侧-一级Tab栏", ((JwTabControlItem)TabControl_Main.SelectedItem).Header.ToString());
                    break;
                case 1:
                    if (e.Source.GetType() != typeof(JwTabControlItem))
                    {
                        e.Handled = true;
                        return;
                    }
                    MaterialSelectedIndex = TabControl_Material.SelectedIndex;
                    if (MaterialSelectedIndex == -1) return;
                    TrackingManager.ClickAsync(ETrackCode.Left, 1001000, "左侧-一级Tab栏", ((JwTabControlItem)TabControl_Material.SelectedItem).Header.ToString());
                    break;
                case 2:
                    if (e.Source.GetType() != typeof(JwTabControlItem))
                    {
                        e.Handled = true;
                        return;
                    }
                    ReportSelectedIndex = TabControl_Report.SelectedIndex;
                    if (ReportSelectedIndex == -1) return;
                    TrackingManager.ClickAsync(ETrackCode.Left, 1001000, "左侧-一级Tab栏", ((JwTabControlItem)TabControl_Report.SelectedItem).Header.ToString());
                    break;
            }
            RefreshControlDate(Filters);
        }

        /// <summary>
        /// 点击表格列配置按钮弹出列配置
        /// </summary>
        private void Button_ColumnSet_Click(object sender, RoutedEventArgs e)
        {
            // The column type comes from the report group. Once the modal closes, the report view
            // is refreshed whatever the dialog returned.
            ELocalMateriayType type = GetColumnConfigType();
            ColumnConfig columnConfig = new ColumnConfig();
            columnConfig.SetValue(type);
            ShellWindow.PopupShowDialog("列设置", columnConfig, Window.GetWindow(this));
            Control_ReportBase.RefreshData();
        }

        /// <summary>
        /// 获取列配置类型
        /// </summary>
        /// <returns></returns>
        private ELocalMateriayType GetColumnConfigType()
        {
            try
            {
                // For "报表统计", report type key 0 gives AccountReport, 1 gives PlanReport and 3
                // gives IdeaReport; any other key (e.g. 2) gives AccountReport. Any other header
                // or an exception gives Account.
                JwTabControlItem topItem = TabControl_Report.SelectedItem as JwTabControlItem;
                if (topItem is null) return ELocalMateriayType.AccountReport;
                switch (topItem.Header as string)
                {
                    case "报表统计":
                        //获取报表类型
                        switch (Control_ReportBase.JwGroupBox_ReportType.GetSelectedKey<int>())
                        {
                            case 0:
                                return ELocalMateriayType.AccountReport;
                            case 1:
                                return ELocalMateriayType.PlanReport;
                            case 3:
                                return ELocalMateriayType.IdeaReport;
                            default:
                                return ELocalMateriayType.AccountReport;
                        }
                    default:
                        return ELocalMateriayType.Account;
                }
            }
            catch (Exception ex)
            {
                Log4.Log.Error("", ex);
                return ELocalMateriayType.Account;
            }
        }

        /// <summary>
        /// 刷新切换左侧树回调
        /// </summary>
        /// <param name="treeFliter"></param>
        private void RefreshControlDate(List<MLeftTreeFilter> treeFliter)
        {
            // Sends the filters to the visible tab of the root group. A SelectedRoot outside 0–2
            // refreshes nothing.
            switch (SelectedRoot)
            {
                case 0:
                    RefreshMainControl(treeFliter);
                    break;
                case 1:
                    RefreshMaterialControl(treeFliter);
                    break;
                case 2:
                    RefreshReportControl(treeFliter);
                    break;
            }
        }

        private void RefreshMainControl(List<MLeftTreeFilter> treeFliter)
        {
            // The remembered index must be within Items, because the collection indexer throws
            // otherwise. Tabs whose content is not IMainControlContent are ignored.
            JwTabControlItem item = TabControl_Main.Items[MainSelectedIndex] as JwTabControlItem;
            if (item?.Content is IMainControlContent content)
            {
                content.RefreshData(treeFliter);
            }
        }

        private void RefreshMaterialControl(List<MLeftTreeFilter> treeFliter)
        {
            JwTabControlItem item = TabControl_Material.Items[MaterialSelectedIndex] as JwTabControlItem;
            if (item?.Content is IMainControlContent content)
            {
                content.RefreshData(treeFliter);
            }
        }

        private void RefreshReportControl(List<MLeftTreeFilter> treeFliter)
        {
            JwTabControlItem item = TabControl_Report.Items[ReportSelectedIndex] as JwTabControlItem;
            if (item?.Content is IMainControlContent content)
            {
                content.RefreshData(treeFliter);
            }
        }

        private void SetLoading(bool isLoading)
        {
            // BeginInvoke queues the change on Image_Loading's dispatcher and returns without
            // waiting.
            InvokeHelper.BeginInvoke(() =>
            {
                Image_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
            }, Image_Loading, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// 初始化控件数据 第一次加载调用，每次切换数据调用
        /// </summary>
        private void InitControlData()
        {
            // Queues the load in order: data managers, base data, tree generation between
            // BeginParallel and EndParallel, and finally the account and trial check. The check is
            // queued last, so it comes after the tree task.
            LoadTaskQueue.Enqueue(state => DataLoaded());
            LoadTaskQueue.Enqueue(LoadTaskQueue.LoadBaseData);
            LoadTaskQueue.BeginParallel();
            //刷新树
            LoadTaskQueue.Enqueue(Control_LeftGuide.AsyncGenerateTree);
            LoadTaskQueue.EndParallel();
            LoadTaskQueue.Enqueue(InvokeLoginSetAccTokenAndMeta);
        }

        /// <summary>
        /// 检查试用与账户权限
        /// </summary>
        private void LoginSetAccTokenAndMeta()
        {
            // Users without the editor flag see the modal trial dialog first. The account check
            // runs once it closes.
            if (!AppConfig.PerDetail.iseditor)
            {
                ApplyForATrial ApplyForATrial = new ApplyForATrial();
                ApplyForATrial.Owner = Window.GetWindow(this);
                ApplyForATrial.ShowDialog();
            }
            // With no accounts, the user is offered web authorization. Cancelling or a failed
            // authorization leaves AccountList unchanged.
            if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
            {
                var result = JwMessageBox.Show("你暂时没有账户权限，暂不能使用数据刷新、批量操作等功能，请先去获取账户权限。" +
                        "\r\n是否立即获取账户权限？", "提示", JwMessageBoxButton.OKCancel, "一键添加", "否");
                if (result == MessageBoxResult.OK)
                {
                    // The client's EPlatform value is cast to the library's enum to build the
                    // login URL.
                    if (!WebLoginManager.ConfirmAuthShow(QuaveNor.Ellanix.V4.Auth.GetWebLoginSkipUrl((QuaveNor.EPlatform)EPlatform.QianChuan), EPlatform.QianChuan, null))
                    {
                        return;
                    }
                    // Reloads the account list with QianChuan accounts only, copying five fields
                    // into new AccItem objects, then refreshes the material tree's data source.
                    AppConfig.AccountList = QuaveNor.Ellanix.V4.Account.GetAccList().FindAll(a => a.Plat == EPlatform.QianChuan).Select(a => new AccItem { Aid = a.Aid, AName = a.AName, ANote = a.ANote, CmpId = a.CmpId, Plat = a.Plat }).ToList();
                    Control_LeftGuide.MyTreeMaterial.AsyncSetDataSource();
                }
            }
        }
    }
}
