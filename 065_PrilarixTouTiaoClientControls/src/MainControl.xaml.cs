/*
 * Hosts the main workspace, made of three groups of tabs: campaign management pages, the material
 * library and reports. Whichever page is showing is refreshed with the filters from the left
 * account tree whenever that tree or a tab selection changes. The constructor publishes the
 * instance through ControlManager and wires static callbacks (ReportControl, HistoryTask,
 * ModuleTree, ColumnConfig) and child-control events back into its own methods. On the first
 * Loaded, RefreshLogin runs data start-up, the company selector, the left tree and login handling
 * through LoadTaskManager in staged batches, and login ends by rebuilding the tree's account
 * filter in Org_SelectedChanged. One ContentControl_JwDrawer slot shows either the batch-add
 * drawer or the task-list drawer, and both share Drawer_Closed.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Account;
using Prilarix.TouTiao.Client.Controls.Material;
using Prilarix.TouTiao.Client.Controls.Material.Video;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
// EPlatform: the account's platform (Prilarix.Common, as AccItem.Plat); EProductType: the start modes of
// AppConfig.StartProductType (Prilarix.Common.EProduct, as 036's MainControl).
using EPlatform = Prilarix.Common.EPlatform;
using EProductType = Prilarix.Common.EProduct;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class MainControl : UserControl
    {
        /// <summary>
        /// Guards MainControl_Loaded so the start-up sequence runs once, although WPF raises Loaded
        /// again each time the control is re-attached to a visual tree.
        /// </summary>
        private bool LoadedFlag = false;

        /// <summary>
        /// Cached selected index of each tab control, updated by TabControl_Root_SelectionChanged.
        /// RefreshResultList picks the group from SelectRootIndex, and the Refresh methods index
        /// Items with the other three, so each value must be a valid index into its tab's items.
        /// </summary>
        private int SelectRootIndex = 0;
        private int SelectMainIndex = 0;
        private int SelectMaterialIndex = 0;
        private int SelectReportIndex = 0;

        /// <summary>
        /// Most recent filter list the left tree reported. It starts empty, so a refresh before the
        /// tree has reported passes an empty list rather than null.
        /// </summary>
        internal List<MLeftTreeFilter> lastFilters = new List<MLeftTreeFilter>();

        public MainControl()
        {
            // Set before InitializeComponent, so the instance is already reachable through
            // ControlManager while the XAML children are being built.
            ControlManager.MainControl = this;
            InitializeComponent();

            // These selections happen before TabControl_Root.SelectionChanged is subscribed, so
            // they raise no tracking or refresh calls. The cached indexes are assigned in the same
            // statements, so they start in step with the controls.
            SelectRootIndex = TabControl_Root.SelectedIndex = 0;
            SelectMainIndex = TabControl_Main.SelectedIndex = 0;
            SelectMaterialIndex = TabControl_Material.SelectedIndex = 0;
            SelectReportIndex = TabControl_Report.SelectedIndex = 0;
            TabControl_Root.SelectionChanged += TabControl_Root_SelectionChanged;

            this.Control_LeftGuide.LeftGuideTreeStateEvent += Control_LeftGuide_LeftGuideTreeStateEvent;
            Button_BackDownload.Click += Button_BackDownload_Click;
            Button_BackDownload_Report.Click += Button_BackDownload_Report_Click;
            Button_SystemSet.Click += Button_SystemSet_Click;
            Button_BatchAdd.Click += Button_BatchAdd_Click;

            this.Loaded += MainControl_Loaded;

            //广告报告-更新左侧树
            ReportControl.RefreshTree += RefreshTree;
            // ReportControl asks back for the management page type, which GetCurrentMainType
            // derives from the selected tab's header text.
            ReportControl.GetCurrentType += GetCurrentMainType;

            ColumnConfig.RefreshCurrentGrid += ColumnConfig_RefreshCurrentGrid;

            // Assigned rather than subscribed, so only the latest assignment is kept.
            HistoryTask.OpenHistoryTasks = OpenHistoryTasks;

            // HistoryTask reports a task type, a platform value and an account id. Column uploads
            // are ignored. Every other type first refreshes the visible page with lastFilters,
            // then reloads that account's plans in the left tree.
            HistoryTask.RefreshTree += (t, i, accid) =>
            {
                try
                {
                    if (t == ETaskType.ColumnUpload)
                    {
                        return;
                    }
                    // Dispatcher.Invoke blocks the raising thread until the page refresh finishes.
                    // The tree reload after it then runs on the raising thread.
                    TabControl_Main.Dispatcher.Invoke(new Action(() =>
                    {
                        RefreshResultList(lastFilters);
                    }));
                    Control_LeftGuide.RefreshReloadTreePlan(i, accid);
                }
                catch (Exception ex)
                {
                    Prilarix.TouTiao.Log.Logger.Error("新建任务跳转任务", ex);
                }
            };

            // ModuleTree reads the left tree's current selection through this callback whenever it
            // needs it.
            ModuleTree.GetSelectedTrees += () =>
            {
                return Control_LeftGuide.GetTress();
            };

            Button_ColumnSet.Click += Button_ColumnSet_Click;
            // The report control gets the account list of the left tree through GetAllLeftAccs.
            Control_Report.GetSelectAccount += () =>
            {
                return GetAllLeftAccs();
            };

            // The group and plan pages report the accounts whose plans changed, and
            // ReloadTreePlanEvent reloads each of those accounts in the left tree.
            Control_Group.ReloadTreeGroupEvent += ReloadTreePlanEvent;
            Control_Plan.ReloadTreePlanEvent += ReloadTreePlanEvent;
            // Clicking a plan or group name drills down to the next management tab and loads it
            // for the clicked item.
            Control_Plan.ClickPlanNameEvent += ClickPlanNameEvent;
            Control_Group.ClickGroupNameEvent += ClickGroupNameEvent;

            // A new company selection rebuilds the account filter. RefreshOrg instead reruns the
            // whole start-up sequence.
            this.JwComboBoxOrg_Organization.SelectedChanged += Org_SelectedChanged;
            this.JwComboBoxOrg_Organization.RefreshOrg += Organization_RefreshOrg;

            this.SizeChanged += MainControl_SizeChanged;

            // Image_Loading starts collapsed.
            ImageQualityAnalysisChanged(false);

            // Switching report tabs hands the new page's date-range picker to PermissionManager.
            TabControl_Report.SelectionChanged += TabControl_Report_SelectionChanged;
            Button_AuthFail.Click += Button_AuthFail_Click;
        }

        private void Button_AuthFail_Click(object sender, RoutedEventArgs e)
        {
            AuthFailManager.ShowAuthFail();
        }

        private void Button_ColumnSet_Click(object sender, RoutedEventArgs e)
        {
            // Resolves the report type from the visible report tab. For example, the base report
            // tab with report-type key 2 yields PlanReport, which the dialog uses to choose which
            // columns to show.
            ELocalMateriayType type = ShowOrHideReportColumnSet();
            ColumnConfig dlg = new ColumnConfig(true);
            dlg.SetData(type);
            ShellWindow.PopupShowDialog(RS.Report选项管理, dlg, Window.GetWindow(this));

            // After the dialog returns, only the selected report page reapplies its columns. Any
            // index other than 1 or 2 falls back to the base report.
            switch (TabControl_Report.SelectedIndex)
            {
                case 0:
                    //基本报告
                    Control_ReportBase.RefreshColumnSet();
                    break;
                case 1:
                    //地域报告
                    Control_RegionReport.RefreshColumnSet();
                    break;
                case 2:
                    //直播间报告
                    Control_LiveRoomReport.RefreshColumnSet();
                    break;
                default:
                    Control_ReportBase.RefreshColumnSet();
                    break;
            }
        }

        /// <summary>
        /// 画布大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The batch-add drawer's content is a Grid, whose height tracks the header's height
            // plus 12 on every resize. The task-list drawer's content is a Border, so the cast
            // yields null and nothing changes; an empty slot also returns early.
            Grid grid = (this.ContentControl_JwDrawer.Content as Prilarix.Control.JwDrawer)?.Content as Grid;
            if (grid == null)
            {
                return;
            }
            grid.Height = Border_Header.ActualHeight + 12;
        }

        /// <summary>
        /// 打开系统设置
        /// </summary>
        private void Button_SystemSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleSystemSet set = new ModuleSystemSet();
                ShellWindow.PopupShowDialog(RS.系统设置, set, Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error(RS.内部页面错误, ex);
            }
        }

        /// <summary>
        /// 模板创建对象
        /// </summary>
        public ModuleSmartAddRule _ModuleSmartAddRule { get; set; }



        /// <summary>
        /// 跳转批量添加
        /// </summary>
        private void Button_BatchAdd_Click(object sender, RoutedEventArgs e)
        {
            // Order of steps: permission check, tracking, template-type dialog, preview reset,
            // then a bottom drawer whose content Drawer_Opened fills in later.
            try
            {
                //判断权限
                if (!PermissionManager.ProcessOperation(EPermissionOper.Create))
                {
                    return;
                }

                //埋专
                TrackingManager.ClickAsync(ETrackCode.HomePage, 2001000L, ADConvModule.HomePage_BatchCreation, "");

                //弹出模板数据选择资产
                SmartAddType set = new SmartAddType();
                // A false result means the type dialog was cancelled. The method returns and
                // leaves any earlier _ModuleSmartAddRule as it was.
                bool r = ShellWindow.PopupShowDialog(RS.选择模板类型, set, Window.GetWindow(this));

                //是否取消弹框
                if (r == false)
                {
                    return;
                }
                // Kept on the control because Drawer_Opened later passes this rule to both the
                // SmartAddDrawer and SmartAddPreviewItemData.
                _ModuleSmartAddRule = set.GetValue().Data;

                //清除批量添加数据
                SmartAddPreviewItemData.SmartAddPreviewItem = new SmartAddPreviewItemData();


                //埋专
                TrackingManager.ClickAsync(ETrackCode.HomePage, 1001001L, ADConvModule.HomePage_BatchCreation, "");

                // Clearing the slot first removes any drawer already shown, such as the task list,
                // before the new one takes its place.
                this.ContentControl_JwDrawer.Content = null;
                Prilarix.Control.JwDrawer drawer = new Prilarix.Control.JwDrawer();
                drawer.Dock = Dock.Bottom;
                drawer.MaskCanClose = false;
                drawer.ShowMask = false;
                drawer.ShowMode = JwDrawerShowMode.CoverParent;
                drawer.Opening += Drawer_Opening;
                drawer.Opened += Drawer_Opened;
                drawer.Closed += Drawer_Closed;
                // Empty placeholder sized like the header. Drawer_Opened adds the real content to
                // it, and MainControl_SizeChanged keeps its height in step.
                drawer.Content = new Grid() { Height = Border_Header.ActualHeight + 12, Background = Brushes.White };
                this.ContentControl_JwDrawer.Content = drawer;
                drawer.IsOpen = true;
                // Stays disabled until Drawer_Closed runs, so the batch-add drawer cannot be
                // opened a second time while it is showing.
                Button_BatchAdd.IsEnabled = false;
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error(RS.解析错误, ex);
            }
        }

        private void Drawer_Opened(object sender, RoutedEventArgs e)
        {
            Prilarix.Control.JwDrawer drawer = sender as Prilarix.Control.JwDrawer;
            // If the content has already been cleared, there is nothing to fill, so no work is
            // queued.
            if (drawer.Content == null)
            {
                return;
            }
            // A pool thread queues the build back onto the dispatcher at ApplicationIdle priority.
            // Pending layout and render work for the opening drawer runs before the SmartAddDrawer
            // is constructed.
            ThreadHelper.Pool(() =>
            {
                InvokeHelper.BeginInvoke(() =>
                {
                    //获取左侧树
                    List<QuaveNor.Ellanix.V4.Account.AccItem> list = this.Control_LeftGuide.GetLeftAllTreeAccList();

                    // Maps each tree account's id, converted with MyConvert.ToLong, to its name.
                    // If two accounts share an id, the later name overwrites the earlier one.
                    Dictionary<long, string> accs = new Dictionary<long, string>();
                    //组装字典数据
                    if (list != null)
                    {
                        foreach (var acc in list)
                        {
                            accs[MyConvert.ToLong(acc.Aid)] = acc.AName;
                        }
                    }
                    Grid grid = drawer.Content as Grid;
                    SmartAddDrawer smartAddDrawer = new SmartAddDrawer(drawer);
                    // When the drawer reports a finished template task with a platform and an
                    // account id, the visible page and that account's tree plans are refreshed.
                    smartAddDrawer.RefreshLeftTree += this.ModuleSmartAddRule_ClickClose;
                    //将对象赋值给新的组件
                    smartAddDrawer.ModuleSmartAddRule = this._ModuleSmartAddRule;
                    // The same rule object goes to the drawer and to the static preview data, so
                    // both work from one set of template settings.
                    SmartAddPreviewItemData.ModuleSmartAddRule = this._ModuleSmartAddRule;
                    smartAddDrawer.SetValue(accs);
                    grid.Children.Add(smartAddDrawer);
                }, this, true, System.Windows.Threading.DispatcherPriority.ApplicationIdle);
            }, "加载批量添加");
        }

        /// <summary>
        /// 关闭抽屉后的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Drawer_Closed(object sender, RoutedEventArgs e)
        {
            (sender as Prilarix.Control.JwDrawer).Content = null;
            // Used by both drawers. Whichever drawer closes, the slot ends up empty and the
            // batch-add button is enabled again.
            this.ContentControl_JwDrawer.Content = null;

            Button_BatchAdd.IsEnabled = true;
        }

        private void Drawer_Opening(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 主控件加载后刷新界面
        /// </summary>
        private void RefreshLogin()
        {
            // Data-manager start-up and the base-data load run side by side, and WaitAll holds
            // until both finish. Only then are the company list and the left tree loaded, and
            // WaitAllAndClear waits for those as well.
            LoadTaskManager.Run(obj => Init());
            LoadTaskManager.Run(LoadTaskManager.LoadBaseData);
            LoadTaskManager.WaitAll();
            LoadTaskManager.Run(LoadLastVersion);
            LoadTaskManager.Run(Control_LeftGuide.InitControl);
            LoadTaskManager.WaitAllAndClear();
            // Login is queued last and not waited on here. It runs after the tree and the company
            // selector have loaded, so its filter rebuild works on populated controls.
            LoadTaskManager.Run(Login);
        }

        private static void Init()
        {
            // Both data managers are set up on a load task before any base data or tree loading
            // starts.
            Prilarix.Data.V3.Toutiao.DataManager.Init();
            Prilarix.Data.V3.Ellanix.DataManager.Init();
        }

        /// <summary>
        /// 登录成功或账户不正常之后的回调
        /// </summary>
        /// <param name="obj"></param>
        private void Login(object obj)
        {
            // Signed in (the sign-in stand-ins answer as a signed-in user): the success hook rebuilds
            // the account filter from the selected companies.
            InvokeHelper.Invoke(this, () => LoginManager.LoginSuccessOrOfflineAccess?.Invoke(), "", 0);
            //处理UI和数据缓存
            InvokeHelper.Invoke(this, RefreshMainUI, "", 0);
        }

        private void LoadLastVersion(object obj)
        {
            try
            {
                // Without a positive organisation id, the method returns before the company
                // selector is made visible or filled.
                if (QuaveNor.Ellanix.V4.User.OrgId <= 0)
                {
                    return;
                }
                // The organisation list is fetched on the load task. Only the control updates are
                // queued to the dispatcher.
                List<JwTreeViewItemV2> list = Prilarix.TouTiao.VersionManager.GetOrg();
                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBoxOrg_Organization.Visibility = Visibility.Visible;

                    this.JwComboBoxOrg_Organization.ItemsSource = list;
                    // Shows the current organisation item's name, or the all-companies text when
                    // that name is null. The watermark takes the name even when it is null.
                    this.JwComboBoxOrg_Organization.OrgName =
                   (OrgManager.GetOrgItem(false)?.Name == null ? RS.全部公司 : OrgManager.GetOrgItem(false)?.Name);
                    this.JwComboBoxOrg_Organization.Watermark = OrgManager.GetOrgItem(false)?.Name;
                    // Restores the selection that Org_SelectedChanged saved through
                    // SetSelOrgSetEvent. A null or empty list leaves the selector's default
                    // selection in place.
                    List<long> selorgs = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetSelOrgSetEvent();
                    if (selorgs != null && selorgs.Count > 0)
                    {
                        this.JwComboBoxOrg_Organization.SetSelectedKeys(selorgs.Select(a => a.ToString()).ToArray());
                    }
                }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error("获取公司列表出错。", ex);
            }

        }

        /// <summary>
        /// 刷新组织结构变更事件
        /// </summary>
        private void Organization_RefreshOrg()
        {
            // Puts the selector into its refreshing state and reruns the start-up sequence. The
            // end of the refreshing state is queued after Login, which RefreshLogin itself does
            // not wait for.
            LoadTaskManager.Run(SetStartRefreshMainControl);
            RefreshLogin();
            LoadTaskManager.Run(SetEndRefreshMainControl);
        }
        private void SetStartRefreshMainControl(object obj)
        {
            // The selector is updated through InvokeHelper because these methods run as load
            // tasks.
            InvokeHelper.Invoke(JwComboBoxOrg_Organization, () => { JwComboBoxOrg_Organization.SetStartRefresh(); },
            "", 0);
        }
        private void SetEndRefreshMainControl(object obj)
        {
            InvokeHelper.Invoke(JwComboBoxOrg_Organization, () => { JwComboBoxOrg_Organization.SetEndRefresh(); },
                "", 0);

        }

        private void MainControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (LoadedFlag) return;

            // Set before RefreshLogin starts, so Login's success hook already points at
            // Org_SelectedChanged when Login invokes it.
            LoginManager.LoginSuccessOrOfflineAccess = () => { Org_SelectedChanged(); };

            // Accounts the host adds or deletes (AccountIpcHandler) reload the left tree.
            Prilarix.TouTiao.Client.Common.ClientShell.Handlers.AccountIpcHandler.AccountChanged = () => Control_LeftGuide.InitControl();

            RefreshLogin();

            // Set only after RefreshLogin returns, so a later Loaded event skips the whole
            // sequence above.
            LoadedFlag = true;
        }

        /// <summary>
        /// 刷新主界面页面内容
        /// </summary>
        private void RefreshMainUI()
        {
            // Users who are not editors first see the trial dialog modally. The account check
            // below runs only after that dialog closes.
            if (!AppConfig.PerDetail.iseditor)
            {
                ApplyForATrial request = new ApplyForATrial();
                request.Owner = Window.GetWindow(this);
                request.ShowDialog();
            }
            // A null and an empty account list both count as having no accounts. In that case the
            // lock prompt appears, and choosing OK starts the account unlock.
            if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
            {
                if (Prilarix.Control.JwMessageBox.Show(RS.账户锁定, RS.Information, JwMessageBoxButton.OKCancel, RS.确定, RS.忘记密码) == MessageBoxResult.OK)
                {
                    Prilarix.Login.V4.LoginProcess.UnLockAccount();
                }
            }
        }

        private void Org_SelectedChanged()
        {
            try
            {
                List<AccItem> accs = new List<AccItem>();
                List<long> selIds = new List<long>();
                // Only selected items tagged "o" become company ids. For example, two selected
                // items tagged "o" with keys 12 and 15 give selIds [12, 15]. With no selection at
                // all, every platform organisation is used instead.
                List<JwTreeViewItemV2> ids = JwComboBoxOrg_Organization.GetSelectedDatas(-2, false);
                if (ids != null && ids.Count > 0)
                {
                    foreach (var id in ids)
                    {
                        if (MyConvert.ToString(id.Tag) == "o")
                        {
                            selIds.Add(MyConvert.ToLong(id.Key));
                        }
                    }
                }
                else
                {
                    selIds = OrgManager.GetAllPlatOrg().ToList();
                }

                accs.AddRange(VersionManager.GetAllMainAccList(selIds));
                // When the chosen companies have no accounts, a single account with platform -1
                // and id "0" is passed instead of an empty list.
                if (accs.Count <= 0)
                {
                    accs.Add(new AccItem()
                    {
                        Plat = (EPlatform)(-1),
                        Aid = "0"
                    });
                }

                this.Control_LeftGuide.SetAccFilter(accs);
                // Saves the key of every selected item, including items not tagged "o", so
                // LoadLastVersion can restore the same selection at the next start-up.
                Prilarix.Data.V3.Ellanix.DataManager.Methods.SetSelOrgSetEvent(ids.Select(a => MyConvert.ToLong(a.Key)).ToList());
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error(RS.选择公司错误, ex);
            }
        }

        private void Button_BackDownload_Click(object sender, RoutedEventArgs e)
        {
            this.Button_BackDownload.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            OpenHistoryTasks();
        }

        /// <summary>
        /// Builds the task-list drawer in code. It is a right-docked drawer that the mask can
        /// close, holding a bordered card with a title bar (title and close button) above a padded
        /// HistoryTaskWorker, and it replaces whatever the shared slot holds.
        /// </summary>
        private void OpenHistoryTasks()
        {
            try
            {
                //埋专
                TrackingManager.ClickAsync(ETrackCode.PlacementCreation, 1002001L, ADConvModule.WorkLog, ADConvModule.WorkLog_Title);

                this.ContentControl_JwDrawer.Content = null;
                Prilarix.Control.JwDrawer drawer = new Prilarix.Control.JwDrawer();
                drawer.Dock = Dock.Right;
                drawer.MaskCanClose = true;
                drawer.ShowMask = true;
                drawer.ShowMode = JwDrawerShowMode.CoverParent;
                drawer.Closed += Drawer_Closed;

                // The card sits 40 units below the top of the drawer. For the start product type
                // named Excel it sits flush with the top.
                int th = 40;
                if (AppConfig.StartProductType == EProductType.Excel)
                {
                    th = 0;
                }
                Border border = new Border()
                {
                    BorderBrush = FindResource("BorderBrushColor_Black1") as Brush,
                    BorderThickness = new Thickness(1),
                    CornerRadius = new CornerRadius(3),
                    Margin = new Thickness(0, th, 0, 0),
                    Background = Brushes.White
                };
                Grid grid = new Grid()
                {
                    Background = Brushes.Transparent,
                };
                // Row 0 sizes to the title bar, and row 1 takes the remaining height for the task
                // worker.
                grid.RowDefinitions.Add(new RowDefinition()
                {
                    Height = GridLength.Auto,
                });
                grid.RowDefinitions.Add(new RowDefinition()
                {
                    Height = new GridLength(1, GridUnitType.Star),
                });
                // The fallbacks of 40 and 14 apply only when a resource is found but is not a
                // double. FindResource throws when a key is missing, and the catch below logs
                // that.
                Border b1 = new Border()
                {
                    Height = (FindResource("size.34") as double?) ?? 40,
                    Background = FindResource("BorderBrushColor_GrayBlue") as Brush,
                    CornerRadius = new CornerRadius(3, 3, 0, 0)
                };
                Grid grid1 = new Grid();
                b1.Child = grid1;
                grid1.ColumnDefinitions.Add(new ColumnDefinition());
                grid1.ColumnDefinitions.Add(new ColumnDefinition()
                {
                    Width = GridLength.Auto
                });
                TextBlock text = new TextBlock()
                {
                    Padding = new Thickness(0),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Center,
                    FontSize = (FindResource("Font.J13") as double?) ?? 14,
                    Foreground = FindResource("BorderBrushColor_Black1") as Brush,
                    Text = RS.任务列表,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    TextWrapping = TextWrapping.NoWrap,
                    Margin = new Thickness(20, 0, 0, 0)
                };
                // IsCancel lets the Escape key press this button, which closes the drawer the same
                // way a click does.
                Button button = new Button()
                {
                    ToolTip = RS.关闭,
                    IsCancel = true,
                    IsTabStop = false,
                    Width = (FindResource("size.34") as double?) ?? 40,
                    Height = (FindResource("size.34") as double?) ?? 40,
                    Style = FindResource("RClosseButtonStyle") as Style
                };
                // Setting IsOpen to false raises Closed, and Drawer_Closed then empties the slot
                // and re-enables the batch-add button.
                button.Click += (object sender, RoutedEventArgs e) =>
                 {
                     drawer.IsOpen = false;
                 };
                grid1.Children.Add(text);
                grid1.Children.Add(button);
                Grid.SetColumn(text, 0);
                Grid.SetColumn(button, 1);

                grid.Children.Add(b1);
                Grid.SetRow(b1, 0);

                Border border1 = new Border()
                {
                    Padding = new Thickness(20),
                    CornerRadius = new CornerRadius(0, 0, 3, 3)
                };
                Grid grid2 = new Grid();
                border1.Child = grid2;
                grid2.Children.Add(new Prilarix.KuaiShou.Client.Controls.Download.HistoryTaskWorker());
                grid.Children.Add(border1);
                Grid.SetRow(border1, 1);

                border.Child = grid;
                drawer.Content = border;
                this.ContentControl_JwDrawer.Content = drawer;
                drawer.IsOpen = true;
                this.ContentControl_JwDrawer.Background = Brushes.Transparent;
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error(RS.任务列表异常, ex);
            }
        }

        /// <summary>
        /// 历史下载
        /// </summary>
        private void Button_BackDownload_Report_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Collections.Generic.IEnumerable<IProgress> ips = AppConfig.DownReportPool.ToArray(0, 20);
                int cout = 0;
                foreach (IProgress ip in ips)
                {
                    if (ip.State == ProgressState.Gathering || ip.State == ProgressState.Waiting)
                    {
                        cout++;
                        break;
                    }
                }

                //埋专
                TrackingManager.ClickAsync(ETrackCode.ReportExport, 1006001L, ADConvModule.ReportExport, "");

                // Opens the history task dialog with a DownloadWorker after the report-export
                // click has been tracked.
                ShellWindow.PopupShowDialog(RS.历史任务, new DownloadWorker(true), Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error("报告", ex);
            }
        }

        private void ClickPlanNameEvent(KeyValueItem obj, bool IsTemplate)
        {
            // Template plans open tab 4 and load procedural ideas; other plans open tab 3 and load
            // ideas. Both indexes must match the order of the tabs in TabControl_Main.
            if (IsTemplate)
            {
                // Changing SelectedIndex raises SelectionChanged, which bubbles to
                // TabControl_Root_SelectionChanged. While the management group is showing, that
                // handler's refresh with lastFilters runs before the plan-specific load below.
                TabControl_Main.SelectedIndex = 4;
                Control_ProIdea.ReloadIdeaByPlanId(obj);
            }
            else
            {
                TabControl_Main.SelectedIndex = 3;
                Control_Idea.ControlRefreshByPlanId(obj);
            }
        }

        private void ClickGroupNameEvent(KeyValueItem obj)
        {
            // Opens tab 2, the plan page, and filters it by the clicked group. The bubbling
            // refresh described above also applies here.
            TabControl_Main.SelectedIndex = 2;
            Control_Plan.RefreshByGroup(obj);
        }

        private void ReloadTreePlanEvent(List<SelectedIndex<long>> items)
        {
            try
            {
                // A null or empty list is ignored. Each entry reloads its own account, so a
                // repeated account is reloaded more than once.
                if (items == null || items.Count <= 0)
                {
                    return;
                }
                foreach (SelectedIndex<long> item in items)
                {
                    Control_LeftGuide.RefreshReloadTreePlan(item.plat, item.accId);
                }
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error("刷新左侧树计划", ex);
            }
        }
        private List<AccItem> GetAllLeftAccs()
        {
            return Control_LeftGuide.GetLeftAllTreeAccList();
        }

        /// <summary>
        /// The tree's accounts in the form ModuleVideoUpload reads them (ClientInfos[0].accId): GetAllLeftAccs.
        /// </summary>
        internal List<MLeftTreeFilter> ClientInfos => GetAllLeftAccs().Select(x => new MLeftTreeFilter { accId = x.AccountId }).ToList();

        /// <summary>
        /// 菜单变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabControl_Root_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The root index is cached before the source check. A change that bubbles up from a
            // nested selector still updates SelectRootIndex, and that value is always the root
            // tab's current index.
            SelectRootIndex = TabControl_Root.SelectedIndex;
            switch (SelectRootIndex)
            {
                case 0:
                    // SelectionChanged is a routed event, so selection changes in nested selectors
                    // (the inner tab controls, combo boxes or grids inside the pages) bubble up to
                    // this handler; only a change whose source is a tab control is acted on, and
                    // anything else is marked handled and ignored.
                    if (!(e.Source is TabControl))
                    {
                        e.Handled = true;
                        return;
                    }
                    // Switching the root tab itself has TabControl_Root as its source, so it
                    // passes the check and re-reads the inner tab's current index before
                    // refreshing.
                    SelectMainIndex = TabControl_Main.SelectedIndex;
                    // An index of -1 means no tab is selected. Tracking and the refresh are both
                    // skipped.
                    if (SelectMainIndex == -1)
                        return;
                    // The selected tab's header text is sent as the tracking label for this click.
                    TrackingManager.ClickAsync(ETrackCode.PlacementCreation, 1001000L, ADConvModule.PlacementCreation, (TabControl_Main.SelectedItem as Prilarix.Control.JwTabControlItem).Header.ToString());
                    break;
                case 1:
                    if (!(e.Source is TabControl))
                    {
                        e.Handled = true;
                        return;
                    }
                    SelectMaterialIndex = TabControl_Material.SelectedIndex;
                    if (SelectMaterialIndex == -1)
                        return;
                    TrackingManager.ClickAsync(ETrackCode.PlacementCreation, 1001000L, ADConvModule.PlacementCreation, (TabControl_Material.SelectedItem as Prilarix.Control.JwTabControlItem).Header.ToString());
                    break;
                case 2:
                    if (!(e.Source is TabControl))
                    {
                        e.Handled = true;
                        return;
                    }
                    SelectReportIndex = TabControl_Report.SelectedIndex;
                    if (SelectReportIndex == -1)
                        return;
                    TrackingManager.ClickAsync(ETrackCode.PlacementCreation, 1001000L, ADConvModule.PlacementCreation, (TabControl_Report.SelectedItem as Prilarix.Control.JwTabControlItem).Header.ToString());
                    break;
            }

            // A root index above 2 matches none of the cases in RefreshResultList, so nothing is
            // refreshed.
            RefreshResultList(lastFilters);
        }


        /// <summary>
        /// 图片视频 库 修改
        /// </summary>
        /// <param name="lastFilters"></param>
        private void RefreshImageVideolib(List<MLeftTreeFilter> lastFilters)
        {
            // Only a page whose content implements IMainControlContent receives the filters. Any
            // other page is left unchanged.
            Prilarix.Control.JwTabControlItem tab = this.TabControl_Material.Items[SelectMaterialIndex] as Prilarix.Control.JwTabControlItem;
            if (tab != null)
            {
                Interface.IMainControlContent control_Extent = tab.Content as Interface.IMainControlContent;
                if (control_Extent != null)
                {
                    control_Extent.RefreshData(lastFilters);
                }
            }
        }

        /// <summary>
        /// 推广管理内容刷新
        /// </summary>
        /// <param name="lastFilters"></param>
        private void RefreshMainOtherbody(List<MLeftTreeFilter> lastFilters)
        {
            // Same pattern for the management group, using the SelectMainIndex cached by the
            // selection handler.
            Prilarix.Control.JwTabControlItem tab = this.TabControl_Main.Items[SelectMainIndex] as Prilarix.Control.JwTabControlItem;
            if (tab != null)
            {
                Interface.IMainControlContent control_Extent = tab.Content as Interface.IMainControlContent;
                if (control_Extent != null)
                {
                    control_Extent.RefreshData(lastFilters);
                }
            }
        }

        /// <summary>
        /// 列刷新
        /// </summary>
        private void ColumnConfig_RefreshCurrentGrid()
        {
            try
            {
                // The six management pages reapply their columns in this order. An exception from
                // one page stops the pages after it, and the exception is logged.
                Control_Account.RefreshColumCurrentGrid();

                Control_Plan.RefreshColumCurrentGrid();

                Control_Group.RefreshColumCurrentGrid();

                Control_Idea.RefreshColumCurrentGrid();

                Control_ProIdea.RefreshColumCurrentGrid();

                Control_Keyword.RefreshColumCurrentGrid();
            }
            catch (Exception e)
            {
                Prilarix.TouTiao.Log.Logger.Error("刷新列", e);
            }
        }

        /// <summary>
        /// 报告数据库框
        /// </summary>
        /// <param name="lastFilters"></param>
        private void RefreshReportOtherbody(List<MLeftTreeFilter> lastFilters)
        {
            // Same pattern for the report group, using SelectReportIndex.
            Prilarix.Control.JwTabControlItem tab = this.TabControl_Report.Items[SelectReportIndex] as Prilarix.Control.JwTabControlItem;
            if (tab != null)
            {
                Interface.IMainControlContent control_Extent = tab.Content as Interface.IMainControlContent;
                if (control_Extent != null)
                {
                    control_Extent.RefreshData(lastFilters);
                }
            }
        }

        #region 左侧树刷新触发事件

        /// <summary>
        /// 左侧树刷新触发组件刷新事件
        /// </summary>
        /// <param name="filters"></param>
        private void Control_LeftGuide_LeftGuideTreeStateEvent(List<MLeftTreeFilter> filters)
        {
            // The filters are stored before the refresh, so later tab switches replay the same
            // tree selection.
            lastFilters = filters;
            RefreshResultList(lastFilters);
        }

        /// <summary>
        /// 重新调用搜索（左侧树选择条件变化以后）
        /// </summary>
        private void RefreshResultList(List<MLeftTreeFilter> lastFilters)
        {
            // Only the group that is showing is refreshed. The other groups pick up lastFilters
            // when they are next shown, through the root selection handler.
            if (SelectRootIndex == 0)
            {
                RefreshMainOtherbody(lastFilters);
            }
            else if (SelectRootIndex == 1)
            {
                RefreshImageVideolib(lastFilters);
            }
            else if (SelectRootIndex == 2)
            {
                RefreshReportOtherbody(lastFilters);
            }
        }

        #endregion

        /// <summary>
        /// 刷新左侧树
        /// </summary>
        private void RefreshTree()
        {
            try
            {
                // Reloads the selected management page with its parameterless RefreshData,
                // whichever root group is showing. Dispatcher.Invoke runs the reload on the UI
                // thread.
                TabControl_Main.Dispatcher.Invoke(new Action(delegate()
                {
                    Prilarix.Control.JwTabControlItem tab = this.TabControl_Main.Items[SelectMainIndex] as Prilarix.Control.JwTabControlItem;
                    if (tab != null)
                    {
                        Interface.IMainControlContent control_Extent = tab.Content as Interface.IMainControlContent;
                        if (control_Extent != null)
                        {
                            control_Extent.RefreshData();
                        }
                    }
                }));
            }
            catch (Exception e)
            {
                Prilarix.TouTiao.Log.Logger.Error("刷新左侧树", e);
            }
        }

        /// <summary>
        /// 找到当前菜单
        /// </summary>
        private ELocalMateriayType GetCurrentMainType()
        {
            try
            {
                Prilarix.Control.JwTabControlItem tab = this.TabControl_Main.SelectedItem as Prilarix.Control.JwTabControlItem;
                if (tab == null)
                {
                    return ELocalMateriayType.Account;
                }
                // Compares the selected tab's header with exact header texts. A
                // non-JwTabControlItem tab, an unknown header or an exception all yield Account.
                switch (tab.Header as string)
                {
                    case "账户":
                        return ELocalMateriayType.Account;
                    case "推广计划":
                        return ELocalMateriayType.Plan;
                    case "推广组":
                        return ELocalMateriayType.Group;
                    case "创意":
                        return ELocalMateriayType.Idea;
                    case "程序化创意":
                        return ELocalMateriayType.ProceduralIdea;
                    case "关键词":
                        return ELocalMateriayType.Keyword;
                    default:
                        return ELocalMateriayType.Account;
                }
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error("响应列设置", ex);
                return ELocalMateriayType.Account;
            }
        }

        /// <summary>
        /// 找到当前菜单
        /// </summary>
        private ELocalMateriayType ShowOrHideReportColumnSet()
        {
            try
            {
                Prilarix.Control.JwTabControlItem tab = this.TabControl_Report.SelectedItem as Prilarix.Control.JwTabControlItem;
                if (tab == null)
                {
                    return ELocalMateriayType.AccountReport;
                }
                // An unknown report header yields Account, but no selected tab yields
                // AccountReport.
                switch (tab.Header as string)
                {
                    case "基本报告":
                        // The base report type comes from the report-type group box key. Key 1
                        // maps to GroupReport and key 2 to PlanReport; any key outside 0 to 5
                        // gives AccountReport.
                        switch (Control_ReportBase.JwGroupBox_ReportType.GetSelectedKey<int>())
                        {
                            case 0:
                                return ELocalMateriayType.AccountReport;
                            case 1:
                                return ELocalMateriayType.GroupReport;
                            case 2:
                                return ELocalMateriayType.PlanReport;
                            case 3:
                                return ELocalMateriayType.IdeaReport;
                            case 4:
                                return ELocalMateriayType.KeywordReport;
                            case 5:
                                return ELocalMateriayType.SearchwordReport;
                            default:
                                return ELocalMateriayType.AccountReport;
                        }
                    case "地域报告":
                        return ELocalMateriayType.RegionReport;
                    case "直播间报告":
                        return ELocalMateriayType.LiveRoomReport;
                    default:
                        return ELocalMateriayType.Account;
                }
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error("报告响应列设置", ex);
                return ELocalMateriayType.Account;
            }
        }

        /// <summary>
        /// 全局下载状态变化显示哪个
        /// </summary>
        private void ImageQualityAnalysisChanged(bool a)
        {
            // Queued on Image_Loading's dispatcher at Normal priority, so callers on other threads
            // can change its visibility.
            InvokeHelper.BeginInvoke(() =>
            {
                Image_Loading.Visibility = a ? Visibility.Visible : Visibility.Collapsed;
            }, Image_Loading, true, System.Windows.Threading.DispatcherPriority.Normal);
        }

        /// <summary>
        /// 后台任务状态显示
        /// </summary>
        /// <param name="a"></param>
        private void BackDownloadStatusChanged(bool a)
        {
            try
            {
                // Collapsed rather than Hidden, so the hidden button takes no space in the layout.
                if (a)
                {
                    this.Button_BackDownload.Visibility = Visibility.Visible;
                }
                else
                {
                    this.Button_BackDownload.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception e)
            {
                Prilarix.TouTiao.Log.Logger.Error("历史任务显示", e);
            }
        }

        /// <summary>
        /// 模板任务添加成功后关闭抽屉
        /// </summary>
        private void ModuleSmartAddRule_ClickClose(int plat, long accid)
        {
            try
            {
                // Same order as the HistoryTask refresh handler: the page refresh runs on the UI
                // thread first, then the tree reloads the given account's plans.
                TabControl_Main.Dispatcher.Invoke(new Action(delegate ()
                {
                    RefreshResultList(lastFilters);
                }));
                Control_LeftGuide.RefreshReloadTreePlan(plat, accid);
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error("新建任务跳转任务", ex);
            }
        }

        /// <summary>
        /// 按账户刷新左侧树
        /// </summary>
        private void RefreshTreeByAccounts(long[] accIds)
        {
            try
            {
                TabControl_Main.Dispatcher.Invoke(new Action(delegate ()
                {
                    RefreshResultList(lastFilters);
                }));
                // Every account is reloaded with the platform value 6. An empty array only
                // refreshes the page. A null array throws after the page refresh, and the
                // exception is logged.
                foreach (long accId in accIds)
                {
                    Control_LeftGuide.RefreshReloadTreePlan(6, accId);
                }
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Logger.Error("新建任务跳转任务", ex);
            }
        }

        /// <summary>
        /// 查询报告选中项
        /// </summary>
        private void TabControl_Report_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only changes raised by a tab control are handled, so bubbled changes from pickers or
            // grids inside a report page do nothing here. A selected index of 3 or higher changes
            // nothing.
            if (e.Source is TabControl)
            {
                switch (TabControl_Report.SelectedIndex)
                {
                    case 0:
                        //切换报告
                        PermissionManager.SetValuePicker_JwCalendarFrame_SelectRange(Control_ReportBase.JwCalendarFrame_SelectRange);
                        break;
                    case 1:
                        //地域报告
                        PermissionManager.SetValuePicker_JwCalendarFrame_SelectRange(Control_RegionReport.JwCalendarFrame_SelectRange);
                        break;
                    case 2:
                        //直播间报告
                        PermissionManager.SetValuePicker_JwCalendarFrame_SelectRange(Control_LiveRoomReport.JwCalendarFrame_SelectRange);
                        break;
                }
            }
        }
    }
}
