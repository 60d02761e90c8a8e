/*
 * Hosts the main workspace: a root tab control with three nested tab controls, a left tree guide,
 * an organization combo box and a drawer host shared by two drawers. On the first Loaded it
 * refreshes permissions and queues background jobs that load the organization tree, the left
 * guide's permissions and an edit-permission check. A left-tree click or a tab change stores the
 * filter list in m_LeftTreeFilter, and MethodExecute passes it to the IMainControlContent of the
 * selected child tab of the active root tab, chosen through eMenu, eChild, eChildMaterial and
 * eChildReport. An organization selection becomes an account filter for the left guide and is
 * saved so LoadOrg can restore it. The history-download drawer and the batch-add drawer both live
 * in ContentControl_JwDrawer; opening either replaces the host's content, and Drawer_Closed
 * empties it and re-enables the batch-add button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.Ellanix.DataManager;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Bll;
using Prilarix.KuaiShou.Client.Common;
using Prilarix.KuaiShou.Client.Controls.BatchAdd;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Modules.Models;
using Prilarix.KuaiShou.Client.Controls.ColumnSet;
using Prilarix.KuaiShou.Client.Controls.Download;
using Prilarix.KuaiShou.Model;
using QuaveNor;
using QuaveNor.Ellanix.V4;
// EPlatform, User: the account's platform (Prilarix.Common, as AccItem.Plat) and the V4 user (OrgId);
// EProductType: the start modes of AppConfig.StartProductType.
using EPlatform = Prilarix.Common.EPlatform;
using User = QuaveNor.Ellanix.V4.User;
using EProductType = Prilarix.Common.EProduct;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// MainControl.xaml 的交互逻辑
    /// </summary>
    public partial class MainControl : UserControl
    {
        /** 是否已加载数据*/
        private bool isData = false;

        /** 选择的菜单 */
        private int eMenu;

        /** 选中推广*/
        private int eChild;

        /** 选中物料*/
        private int eChildMaterial;

        /** 选中报表*/
        private int eChildReport;

        /// <summary>
        /// 左侧的树筛选关键词
        /// </summary>
        internal List<MLeftTreeFilter> m_LeftTreeFilter = new List<MLeftTreeFilter>();
        /// <summary>
        /// 构造
        /// </summary>
        public MainControl()
        {
            // Stores this instance in a static slot; creating a second MainControl overwrites the
            // reference.
            ControlManager.MainControl = this;
            this.InitializeComponent();
            // Indices are set while SelectionChanged is still unsubscribed (the handler is
            // attached just below), so these assignments trigger no refresh.
            TabControl_Root.SelectedIndex = eMenu = 0;
            TabControl_Main.SelectedIndex = eChild = 0;
            TabControl_Material.SelectedIndex = eChildMaterial = 0;
            TabControl_Report.SelectedIndex = eChildReport = 0;
            TabControl_Root.SelectionChanged += TabControl_Root_SelectionChanged;
            Control_LeftGuide.ClickLeftTreeEvent += Control_LeftGuide_ClickLeftTreeEvent;
            Button_BackDownload.Click += Button_BackDownload_Click;
            Button_BackDownload_Report.Click += Button_BackDownload_Report_Click;
            Button_SystemSet.Click += Button_SystemSet_Click;
            Button_BatchAdd.Click += Button_BatchAdd_Click;
            Loaded += On_Loaded;

            // These static events keep a reference to this control for as long as they hold the
            // handler.
            ReportControl.RefreshTree += ReportControl_RefreshTree;
            ColumnConfig.RefreshCurrentGrid += ColumnConfig_RefreshCurrentGrid;
            HistoryTask.RefreshTree += HistoryTask_RefreshTree;
            // Plain assignments, unlike the += above: they replace any delegate set earlier, so
            // only the latest MainControl answers them.
            HistoryTask.OpenHistoryTasks = HistoryTask_OpenHistoryTasks;
            AuthFailManager.ClickLoginAgaingEvent = AuthFail_ClickLoginAgaingEvent;

            // Control_Report pulls the selected accounts and a material type from here on demand;
            // the type is read from TabControl_Main's selected header by GetCurMaterialType.
            Control_Report.GetSelectAccount += Control_Report_GetSelectAccount;
            Control_Report.GetCurrentType += GetCurMaterialType;

            #region 列设置
            Button_ColumnSet.Click += Button_ColumnSet_Click;
            #endregion

            Control_Plan.ReloadTreePlanEvent += Control_Plan_ReloadTreePlanEvent;
            Control_Plan.RefreshPlanStatusEvent += Control_Plan_RefreshPlanStatusEvent;
            Control_Plan.ClickPlanNameEvent += Control_Plan_ClickPlanNameEvent;
            Control_Group.ClickGroupNameEvent += Control_Group_ClickGroupNameEvent;
            JwComboBoxOrg_Organization.SelectedChanged += JwComboBoxOrg_Organization_SelectedChanged;
            JwComboBoxOrg_Organization.RefreshOrg += JwComboBoxOrg_Organization_RefreshOrg;

            #region 界面尺寸发生变化
            SizeChanged += OnSizeChanged;
            #endregion

            // Hides the loading image; the change is queued through BeginInvoke and applies after
            // the constructor returns.
            Control_Loading(false);
            #region 其他
            Button_AuthFail.Click += Button_AuthFail_Click;
            #endregion
        }
        #region 其他
        private void Button_AuthFail_Click(object sender, RoutedEventArgs e)
        {
            AuthFailManager.ShowAuthFail();
        }

        private void AuthFail_ClickLoginAgaingEvent()
        {
            // After logging in again the current organization selection is re-applied, which
            // rebuilds the left guide's account filter.
            JwComboBoxOrg_Organization_SelectedChanged();
        }
        #endregion
        #region 根据权限加载
        /// <summary>
        /// PermissionManager.Refresh and Initialize and PluginManager.Refresh run at once on the
        /// calling thread, while LoadOrg, the left guide's LoadPermission and CheckPerm are handed
        /// to HttpAsync in that order; each queued job takes an object argument it ignores.
        /// </summary>
        private void LoadPermission()
        {
            PermissionManager.Refresh();
            PermissionManager.Initialize();
            #region 改版后新功能点
            HttpAsync.Add(LoadOrg);
            HttpAsync.Add(Control_LeftGuide.LoadPermission);
            #endregion
            #region 物料,单元编辑
            PluginManager.Refresh();
            #endregion

            HttpAsync.Add(CheckPerm);
        }
        /// <summary>
        /// Runs its check on the control's thread; when none of the editor, batch-add or copy flags
        /// is set, it shows ApplyForATrial modally, owned by the window that holds this control.
        /// </summary>
        private void CheckPerm(object o)
        {
            InvokeHelper.Invoke(this, () =>
            {
                if (AppConfig.PerDetail.iseditor || AppConfig.PerDetail.isadds || AppConfig.PerDetail.iscopy)
                {
                    return;
                }
                ApplyForATrial applyFor = new ApplyForATrial { Owner = Window.GetWindow(this) };
                applyFor.ShowDialog();
            });
        }
        /// <summary>
        /// 加载组织
        /// </summary>
        /// <param name="o">无效</param>
        private void LoadOrg(object o)
        {
            try
            {
                // Without an organization id the combo box is never made visible and keeps the
                // visibility set in XAML.
                if (User.OrgId <= 0)
                {
                    return;
                }
                // The tree is fetched before the dispatch, so only the combo box updates run
                // through BeginInvoke on the combo box's thread.
                List<JwTreeViewItemV2> list = AccFacade.GetOrgTreeItems();
                InvokeHelper.BeginInvoke(JwComboBoxOrg_Organization, () =>
                {
                    JwComboBoxOrg_Organization.Visibility = Visibility.Visible;
                    JwComboBoxOrg_Organization.ItemsSource = list;
                    // The null-conditional leaves the name and watermark null when there is no
                    // current organization.
                    JwComboBoxOrg_Organization.OrgName = OrgFacade.GetCurrentOrg(false)?.Name;
                    JwComboBoxOrg_Organization.Watermark = OrgFacade.GetCurrentOrg(false)?.Name;
                    // Restores the selection that JwComboBoxOrg_Organization_SelectedChanged saved
                    // through Methods.SetSelOrgSetEvent; the ids become strings because
                    // SetSelectedKeys takes a string array.
                    List<long> selOrgList = Methods.GetSelOrgSetEvent();
                    if (selOrgList != null && selOrgList.Count > 0)
                    {
                        JwComboBoxOrg_Organization.SetSelectedKeys(selOrgList.Select(x => x.ToString()).ToArray());
                    }
                });
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the combo box keeps its previous state.
                LogFacade.Error(ConstCode.Constant022455, ex);
            }
        }
        /// <summary>
        /// Queued before LoadPermission's jobs by JwComboBoxOrg_Organization_RefreshOrg, and
        /// EndRefreshOrg after them, so the combo box's refresh state brackets the reload.
        /// </summary>
        private void StartRefreshOrg(object o)
        {
            InvokeHelper.Invoke(JwComboBoxOrg_Organization, () =>
            {
                JwComboBoxOrg_Organization.SetStartRefresh();
            });
        }
        private void EndRefreshOrg(object o)
        {
            InvokeHelper.Invoke(JwComboBoxOrg_Organization, () =>
            {
                JwComboBoxOrg_Organization.SetEndRefresh();
            });
        }
        /// <summary>
        /// Maps the header text of TabControl_Main's selected tab to a material type by matching it
        /// against constant strings; a missing tab, a non-string or unmatched header, and any
        /// exception all yield 图片工程.
        /// </summary>
        private ELocalMateriayType GetCurMaterialType()
        {
            ELocalMateriayType eCurType;
            try
            {
                JwTabControlItem tabItem = TabControl_Main.SelectedItem as JwTabControlItem;
                if (tabItem == null)
                {
                    return ELocalMateriayType.图片工程;
                }
                switch (tabItem.Header as string)
                {
                    case ConstCode.Constant022475:
                        eCurType = ELocalMateriayType.图片工程;
                        break;
                    case ConstCode.Constant022512:
                        eCurType = ELocalMateriayType.视频工程;
                        break;
                    case ConstCode.Constant022640:
                        eCurType = ELocalMateriayType.创意图片;
                        break;
                    case ConstCode.Constant022658:
                        eCurType = ELocalMateriayType.程序化创意视频;
                        break;
                    case ConstCode.Constant022670:
                        eCurType = ELocalMateriayType.创意视频;
                        break;
                    default:
                        eCurType = ELocalMateriayType.图片工程;
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFacade.Error(ConstCode.Constant022692, ex);
                eCurType = ELocalMateriayType.图片工程;
            }
            return eCurType;
        }
        /// <summary>
        /// For one specific report header, the report-type group box's selected key chooses the
        /// type (for example key 3 gives 创意组件视频, and keys outside 0 to 4 give 程序化创意图片); any other
        /// header gives 图片工程. No selected tab gives 程序化创意图片, while an exception gives 图片工程.
        /// </summary>
        private ELocalMateriayType GetCurReportMaterialType()
        {
            ELocalMateriayType eCurType;
            try
            {
                JwTabControlItem tabItem = TabControl_Report.SelectedItem as JwTabControlItem;
                if (tabItem == null)
                {
                    //程序化创意图片
                    return ELocalMateriayType.程序化创意图片;
                }
                switch (tabItem.Header as string)
                {
                    case ConstCode.Constant022724:
                        switch (Control_ReportBase.JwGroupBox_ReportType.GetSelectedKey<int>())
                        {
                            case 0:
                                eCurType = ELocalMateriayType.程序化创意图片;
                                break;
                            case 1:
                                eCurType = ELocalMateriayType.创意组件标题;
                                break;
                            case 2:
                                eCurType = ELocalMateriayType.创意组件图片;
                                break;
                            case 3:
                                eCurType = ELocalMateriayType.创意组件视频;
                                break;
                            case 4:
                                eCurType = ELocalMateriayType.创意组件翻牌标题;
                                break;
                            default:
                                eCurType = ELocalMateriayType.程序化创意图片;
                                break;
                        }
                        break;
                    default:
                        eCurType = ELocalMateriayType.图片工程;
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFacade.Error(ConstCode.Constant022752, ex);
                eCurType = ELocalMateriayType.图片工程;
            }
            return eCurType;
        }
        #endregion

        #region 界面方法
        private void On_Loaded(object sender, RoutedEventArgs e)
        {
            if (isData)
                return;

            LoadPermission();
            // Set only after LoadPermission returns, so if it throws, the next Loaded tries again.
            isData = true;
        }


        private void Button_BackDownload_Click(object sender, RoutedEventArgs e)
        {
            // Opens the same history drawer as the report button, but calls the method directly
            // instead of going through the static delegate.
            HistoryTask_OpenHistoryTasks();
        }

        private void Button_BackDownload_Report_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.后台下载, 1006001L, ConstCode.Constant022790, "");
                // The delegate was set to HistoryTask_OpenHistoryTasks in the constructor, so this
                // button also records that method's own click tracking; the null-conditional skips
                // the call if the delegate has been cleared.
                HistoryTask.OpenHistoryTasks?.Invoke();
            }
            catch (Exception ee)
            {
                LogFacade.Error(ConstCode.Constant022812, ee);
            }
        }

        /// <summary>
        /// Builds a drawer in code on each call: right-docked, closable by its mask, holding a
        /// white bordered grid with a header row (title and close button) and a content row with a
        /// new HistoryTaskWorker.
        /// </summary>
        private void HistoryTask_OpenHistoryTasks()
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.后台下载, 1006001L, ConstCode.Constant022824, "");
                // Clears the shared host first, so any drawer it held, the batch-add one included,
                // is replaced by this one.
                ContentControl_JwDrawer.Content = null;
                JwDrawer drawer = new JwDrawer
                {
                    Dock = Dock.Right,
                    MaskCanClose = true,
                    ShowMask = true,
                    ShowMode = JwDrawerShowMode.兼容
                };
                // Drawer_Closed empties the host and re-enables the batch-add button when this
                // drawer closes.
                drawer.Closed += Drawer_Closed;

                // The panel starts 40 units below the top, or at 0 when the start product type is
                // 移动端.
                int top = 40;
                if (AppConfig.StartProductType == EProductType.移动端)
                {
                    top = 0;
                }
                var border = new Border
                {
                    BorderBrush = FindResource(ConstCode.Constant022836) as Brush,
                    BorderThickness = new Thickness(1),
                    CornerRadius = new CornerRadius(3),
                    Margin = new Thickness(0, top, 0, 0),
                    Background = Brushes.White
                };


                Grid grid = new Grid { Background = Brushes.Transparent };
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

                // The "as double? ?? 40" fallback applies when the resource exists but is not a
                // double; a missing key makes FindResource throw, and the catch below logs it
                // without showing the drawer.
                Border btnBorder = new Border
                {
                    Height = FindResource(ConstCode.Constant022884) as double? ?? 40,
                    Background = FindResource(ConstCode.Constant022899) as Brush,
                    CornerRadius = new CornerRadius(3, 3, 0, 0)
                };
                Grid btnGrid = new Grid();
                btnBorder.Child = btnGrid;
                btnGrid.ColumnDefinitions.Add(new ColumnDefinition());
                btnGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                TextBlock tbTitle = new TextBlock
                {
                    Padding = new Thickness(0),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Center,
                    FontSize = FindResource(ConstCode.Constant022925) as double? ?? 14,
                    Foreground = FindResource(ConstCode.Constant022955) as Brush,
                    Text = ConstCode.Constant022995,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    TextWrapping = TextWrapping.NoWrap,
                    Margin = new Thickness(20, 0, 0, 0)
                };
                // IsCancel lets the Escape key activate this button inside a window; both the
                // click and Escape set IsOpen to false.
                Button btnClose = new Button
                {
                    ToolTip = ConstCode.Constant010934,
                    Width = FindResource(ConstCode.Constant022884) as double? ?? 40,
                    Height = FindResource(ConstCode.Constant022884) as double? ?? 40,
                    IsCancel = true,
                    IsTabStop = false,
                    Style = FindResource(ConstCode.Constant023007) as Style
                };
                btnClose.Click += (sender, e) =>
                {
                    drawer.IsOpen = false;
                };
                // Column 0 is star-sized, so the title takes the remaining width and is trimmed
                // with an ellipsis, while the close button keeps its auto-width column 1.
                btnGrid.Children.Add(tbTitle);
                btnGrid.Children.Add(btnClose);
                Grid.SetColumn(tbTitle, 0);
                Grid.SetColumn(btnClose, 1);
                grid.Children.Add(btnBorder);
                Grid.SetRow(btnBorder, 0);
                Border contentBorder = new Border
                {
                    Padding = new Thickness(20),
                    CornerRadius = new CornerRadius(0, 0, 3, 3)
                };
                Grid contentGrid = new Grid();
                contentBorder.Child = contentGrid;
                contentGrid.Children.Add(new HistoryTaskWorker());

                grid.Children.Add(contentBorder);
                Grid.SetRow(contentBorder, 1);
                border.Child = grid;

                drawer.Content = border;
                ContentControl_JwDrawer.Content = drawer;
                drawer.IsOpen = true;
                ContentControl_JwDrawer.Background = Brushes.Transparent;
            }
            catch (Exception ex)
            {
                LogFacade.Error(ConstCode.Constant023021, ex);
            }
        }

        private void Button_SystemSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the ShellWindow and ModuleSystemSet types from the QianChuan namespace,
                // fully qualified, and makes the application's main window the owner rather than
                // this control's window.
                Prilarix.QianChuan.Client.Controls.ShellWindow.PopupShowDialog(ConstCode.Constant023057, new Prilarix.QianChuan.Client.Controls.ModuleSystemSet(), Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                LogFacade.Error(ConstCode.Constant023069, ex);
            }
        }

        /// <summary>
        /// Reloads the left guide's tree once per entry, using its plat and accId; a null or empty
        /// list does nothing, and an account listed twice is reloaded twice.
        /// BatchAddDrawer.ReloadTreeEvent is wired here as well.
        /// </summary>
        private void Control_Plan_ReloadTreePlanEvent(List<SelectedIndex<long>> indexs)
        {
            try
            {
                if (indexs == null || indexs.Count <= 0)
                {
                    return;
                }
                foreach (var index in indexs)
                {
                    Control_LeftGuide.ReloadAccountTree(index.plat, index.accId);
                }
            }
            catch (Exception ex)
            {
                LogFacade.Error(ConstCode.Constant023117, ex);
            }
        }

        /// <summary>
        /// For each plan key, builds the tree key from the 计划 marketing kind, the account id, the
        /// 组件 structure and the key, then sets that node's pause state. There is no guard or catch
        /// here, so indexs and its keys must not be null.
        /// </summary>
        private void Control_Plan_RefreshPlanStatusEvent(SelectedIndex<long> indexs, bool isCanPlay)
        {
            List<long> keys = indexs.keys;
            foreach (var key in keys)
            {
                //获取该plan对应的树假数据节点
                string dataKey = Control_LeftGuide.MyTreeMaterial.GetKey((int)EMaterialMarketing.计划, indexs.accId, (int)EMaterialStructure.组件, key);
                //根据key，遍历树得到假数据节点，设置false节点,状态刷新节点.
                Control_LeftGuide.MyTreeMaterial.SetDataPause(dataKey, isCanPlay);
            }
        }

        /// <summary>
        /// The group detail is prepared before the switch to tab 2; the index change raises
        /// SelectionChanged, which, once it reaches TabControl_Root_SelectionChanged, updates
        /// eChild and refreshes that tab with m_LeftTreeFilter.
        /// </summary>
        private void Control_Plan_ClickPlanNameEvent(KeyValueItem tag)
        {
            Control_Group.SimulateOpenGroupDetail(tag);
            TabControl_Main.SelectedIndex = 2;//组件
        }

        /// <summary>
        /// The unit type comes from the plan and tag.Tag converted to int: a 程序化单元 group opens in
        /// Control_AdvProgramIdea on tab 4, and any other type opens in Control_Idea on tab 3.
        /// </summary>
        private void Control_Group_ClickGroupNameEvent(long plan, KeyValueItem tag)
        {
            int unitType = BGroup.GetUnitType(plan, MyConvert.ToInt(tag.Tag));
            if ((int)EMaterialStructure.程序化单元 == unitType)//程序化
            {
                Control_AdvProgramIdea.SimulateOpenGroupDetail(tag);
                TabControl_Main.SelectedIndex = 4;//创意
                return;
            }
            Control_Idea.SimulateOpenGroupDetail(tag);
            TabControl_Main.SelectedIndex = 3;//创意
        }

        /// <summary>
        /// 树单击事件
        /// </summary>
        /// <param name="mLeftTreeFilter"></param>
        private void Control_LeftGuide_ClickLeftTreeEvent(List<MLeftTreeFilter> mLeftTreeFilter)
        {
            // The list is kept by reference and replaces the previous filter rather than being
            // merged with it.
            m_LeftTreeFilter = mLeftTreeFilter;
            MethodExecute(m_LeftTreeFilter);
        }

        #endregion

        /// <summary>
        /// eMenu is updated before the source check, so it follows the root tab even when the event
        /// is then ignored. For example, on root tab 1, switching the material tab to index 3 comes
        /// from TabControl_Material, sets eChildMaterial to 3 and refreshes that tab with the
        /// stored filters.
        /// </summary>
        private void TabControl_Root_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            eMenu = TabControl_Root.SelectedIndex;
            switch (eMenu)
            {
                case 0://推广
                    {
                        // SelectionChanged bubbles from nested selectors such as combo boxes or
                        // data grids inside the tabs. Only an event raised by a tab control (a
                        // TabControl or one derived from it, as the views' JwTabControl) is
                        // processed; the others are marked handled and skip the refresh.
                        if (!(e.Source is TabControl))
                        {
                            e.Handled = true;
                            return;
                        }
                        // Re-reads the child index on every accepted event, which covers both a
                        // root-tab switch and a change of the nested tab.
                        eChild = TabControl_Main.SelectedIndex;
                        //刷新当选菜单页面的数据
                        TrackingManager.ClickAsync(ETrackCode.推广信息页面, 1001000L, ConstCode.Constant023453, (TabControl_Main.SelectedItem as JwTabControlItem).Header.ToString());
                    }
                    break;
                case 1://物料
                    {
                        if (!(e.Source is TabControl))
                        {
                            e.Handled = true;
                            return;
                        }
                        eChildMaterial = TabControl_Material.SelectedIndex;
                        TrackingManager.ClickAsync(ETrackCode.推广信息页面, 1001000L, ConstCode.Constant023453, (TabControl_Material.SelectedItem as JwTabControlItem).Header.ToString());
                    }
                    break;
                case 2://报表
                    {
                        if (!(e.Source is TabControl))
                        {
                            e.Handled = true;
                            return;
                        }
                        eChildReport = TabControl_Report.SelectedIndex;
                    }
                    break;
                default:
                    break;
            }
            MethodExecute(m_LeftTreeFilter);
        }

        /// <summary>
        /// Refreshes only when the cached tab is a JwTabControlItem whose content implements
        /// IMainControlContent; any other content is skipped silently.
        /// </summary>
        private void RefreshMaterialData(List<MLeftTreeFilter> filters)
        {
            if (TabControl_Material.Items[eChildMaterial] is JwTabControlItem tabItem && tabItem.Content is IMainControlContent content)
            {
                content.RefreshData(filters);
            }
        }

        private void RefreshMainData(List<MLeftTreeFilter> filters)
        {
            if (TabControl_Main.Items[eChild] is JwTabControlItem tabItem && tabItem.Content is IMainControlContent content)
            {
                content.RefreshData(filters);
            }
        }

        private void RefreshReportData(List<MLeftTreeFilter> filters)
        {
            if (TabControl_Report.Items[eChildReport] is JwTabControlItem tabItem && tabItem.Content is IMainControlContent content)
            {
                content.RefreshData(filters);
            }
        }

        /// <summary>
        /// 刷新当前菜单页面的数据
        /// </summary>
        private void MethodExecute(List<MLeftTreeFilter> filters)
        {
            // Dispatches on eMenu to the nested tab control's refresh; an index outside 0 to 2
            // does nothing.
            switch (eMenu)
            {
                case 0:
                    RefreshMainData(filters);
                    break;
                case 1:
                    RefreshMaterialData(filters);
                    break;
                case 2:
                    RefreshReportData(filters);
                    break;
                default:
                    break;
            }
        }

        private void JwComboBoxOrg_Organization_SelectedChanged()
        {
            try
            {
                //选择发送变化
                List<QuaveNor.Ellanix.V4.Account.AccItem> selAccList = new List<QuaveNor.Ellanix.V4.Account.AccItem>();
                List<long> orgIdList = new List<long>();
                // Items whose Tag matches the constant contribute their Key as an organization id,
                // and the accounts of those organizations become the filter.
                List<Prilarix.Control.JwTreeViewItemV2> selectItemList = JwComboBoxOrg_Organization.GetSelectedDatas(-2, false);
                if (selectItemList != null && selectItemList.Count > 0)
                {
                    foreach (Prilarix.Control.JwTreeViewItemV2 item in selectItemList)
                    {
                        //快手账户，需要转换为账户
                        if (MyConvert.ToString(item.Tag) == ConstCode.Constant010586)
                        {
                            orgIdList.Add(MyConvert.ToLong(item.Key));
                        }
                    }
                    selAccList.AddRange(AccFacade.GetAccByOrgList(orgIdList));
                    // When something is selected but no account is found, one AccItem with Plat
                    // None is added, so the left guide gets a non-empty list. When nothing is
                    // selected, it gets an empty list.
                    if (selAccList.Count <= 0)
                    {
                        selAccList.Add(new QuaveNor.Ellanix.V4.Account.AccItem { Plat = EPlatform.None, Aid = ConstCode.Constant003031 });
                    }
                }
                Control_LeftGuide.SetAccFilter(selAccList);
                // The keys of all selected items are saved, not only the tagged ones; LoadOrg
                // reads them back to restore the selection.
                Methods.SetSelOrgSetEvent(selectItemList.Select(x => MyConvert.ToLong(x.Key)).ToList());
            }
            catch (Exception ex)
            {
                LogFacade.Error(ConstCode.Constant023461, ex);
            }
        }

        /// <summary>
        /// Queue order: StartRefreshOrg, then LoadOrg, the left guide's LoadPermission and
        /// CheckPerm through LoadPermission, then EndRefreshOrg. The synchronous permission and
        /// plugin refreshes run on the calling thread, and CheckPerm can show the trial dialog
        /// again.
        /// </summary>
        private void JwComboBoxOrg_Organization_RefreshOrg()
        {
            HttpAsync.Add(StartRefreshOrg);
            LoadPermission();
            HttpAsync.Add(EndRefreshOrg);
        }

        /// <summary>
        /// The column dialog is set up for the report's current material type, and once
        /// PopupShowDialog returns, the report search is run again with the new columns.
        /// </summary>
        private void Button_ColumnSet_Click(object sender, RoutedEventArgs e)
        {
            ELocalMateriayType eType = GetCurReportMaterialType();
            ColumnConfig control = new ColumnConfig(true);
            control.SetEMateriayType(eType);
            ShellWindow.PopupShowDialog(ConstCode.Constant023483, control, Window.GetWindow(this));
            //点击查询
            Control_ReportBase.ClickSearch();
        }
        #region 列设置
        /// <summary>
        /// The five grids are refreshed in order inside one try, so an exception in one skips the
        /// grids after it.
        /// </summary>
        private void ColumnConfig_RefreshCurrentGrid()
        {
            try
            {
                //刷新选择账号项目计划
                Control_Account.RefreshParentType();
                Control_Plan.RefreshParentType();
                Control_Group.RefreshParentType();
                Control_Idea.RefreshParentType();
                Control_AdvProgramIdea.RefreshParentType();
            }
            catch (Exception ex)
            {
                LogFacade.Error(ConstCode.Constant023527, ex);
            }

        }

        #endregion
        #region 側邊柵欄后台下载刷新
        /// <summary>
        /// Report-extraction tasks change nothing here. For other tasks, the current view is
        /// refreshed through a synchronous Dispatcher.Invoke, which blocks the caller until it
        /// finishes, and then the task's account tree is reloaded on the calling thread.
        /// </summary>
        private void HistoryTask_RefreshTree(ETaskType eTaskType, int plat, long accId)
        {
            try
            {
                if (eTaskType == ETaskType.提取报表)
                {
                    return;
                }
                TabControl_Main.Dispatcher.Invoke(() =>
                {
                    MethodExecute(m_LeftTreeFilter);
                });
                Control_LeftGuide.ReloadAccountTree(plat, accId);
            }
            catch (Exception ex)
            {
                LogFacade.Error(ConstCode.Constant023535, ex);
            }
        }

        /// <summary>
        /// Refreshes only TabControl_Main's cached tab, whatever eMenu is, using the parameterless
        /// RefreshData and not the stored filters.
        /// </summary>
        private void ReportControl_RefreshTree()
        {
            try
            {
                TabControl_Main.Dispatcher.Invoke(() =>
                {
                    if (TabControl_Main.Items[eChild] is JwTabControlItem tabItem && tabItem.Content is IMainControlContent content)
                    {
                        content.RefreshData();
                    }
                });
            }
            catch (Exception ex)
            {
                LogFacade.Error(ConstCode.Constant023511, ex);
            }
        }
        private List<QuaveNor.Ellanix.V4.Account.AccItem> Control_Report_GetSelectAccount()
        {
            return Control_LeftGuide.GetSelectAccount();
        }
        #endregion

        #region 處理報錯
        /// <summary>
        /// Queued through BeginInvoke on the image, so it can be called from any thread.
        /// </summary>
        private void Control_Loading(bool isLoading)
        {
            InvokeHelper.BeginInvoke(Image_Loading, () =>
            {
                Image_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
            });
        }
        #endregion

        /// <summary>
        /// 批量创建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_BatchAdd_Click(object sender, RoutedEventArgs e)
        {
            // The click is tracked before the permission check, so denied attempts are tracked
            // too.
            TrackingManager.ClickAsync(ETrackCode.批量操作, 2001000L, ConstCode.Constant023565, "");
            try
            {
                if (!PermissionManager.Module(EPermissionOper.插入物料))
                {
                    return;
                }
                ContentControl_JwDrawer.Content = null;
                // A bottom drawer with no mask that cannot be closed by clicking outside; its
                // content is an empty Grid that Drawer_Opened fills with BatchAddDrawer.
                JwDrawer drawer = new JwDrawer
                {
                    Dock = Dock.Bottom,
                    MaskCanClose = false,
                    ShowMask = false,
                    ShowMode = JwDrawerShowMode.兼容
                };
                //打开时初始化
                drawer.Opened += Drawer_Opened;
                drawer.Closed += Drawer_Closed;
                // The height follows aBorder plus 12, for example 612 for a 600-high border, and
                // OnSizeChanged keeps it in step.
                Grid grid = new Grid
                {
                    Height = aBorder.ActualHeight + 12,
                    Background = Brushes.White
                };
                //注入快捷批量上传控件
                drawer.Content = grid;
                ContentControl_JwDrawer.Content = drawer;
                drawer.IsOpen = true;

                // Disabled so only one batch-add drawer is open at a time; Drawer_Closed enables
                // it again.
                Button_BatchAdd.IsEnabled = false;
            }
            catch (Exception ex)
            {
                LogFacade.Error(ConstCode.Constant023579, ex);
            }
        }

        /// <summary>
        /// Builds a new BatchAddDrawer on each opening, wires its ReloadTreeEvent so the accounts
        /// it touches reload in the left tree, and seeds its rule data with the left guide's
        /// selected accounts.
        /// </summary>
        private void Drawer_Opened(object sender, RoutedEventArgs e)
        {
            JwDrawer drawer = sender as JwDrawer;

            if (drawer.Content == null)
                return;
            //往container添加子控件
            Grid grid = drawer.Content as Grid;
            BatchAddDrawer batchUpload = new BatchAddDrawer(drawer);
            batchUpload.ReloadTreeEvent += Control_Plan_ReloadTreePlanEvent;
            grid.Children.Add(batchUpload);

            //设置传入的数据模型
            BatchAddMainData batchAddMainData = new BatchAddMainData();
            batchAddMainData.RuleData = new BatchAddRuleData();
            batchAddMainData.RuleData.AccList = Control_LeftGuide.GetSelectAccount();
            batchUpload.SetValue(batchAddMainData);
        }


        /// <summary>
        /// Shared by both drawers: drops the drawer's content and the host's reference, and
        /// re-enables the batch-add button even when the history drawer is the one closing.
        /// </summary>
        private void Drawer_Closed(object sender, RoutedEventArgs e)
        {
            JwDrawer drawer = sender as JwDrawer;
            drawer.Content = null;
            ContentControl_JwDrawer.Content = null;
            Button_BatchAdd.IsEnabled = true;
        }
        /// <summary>
        /// Only a drawer whose content is a Grid, the batch-add drawer, is resized; the history
        /// drawer's content is a Border and is left alone.
        /// </summary>
        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (ContentControl_JwDrawer.Content is JwDrawer drawer && drawer.Content is System.Windows.Controls.Grid grid)
            {
                grid.Height = aBorder.ActualHeight + 12;
            }
        }

    }
}
