/*
 * Hosts the client's main screen: a root tab control with main, material and report pages, each
 * holding its own nested tab control, plus a left guide tree, an organisation combo box and one
 * drawer host shared by every popup drawer. The constructor wires the events, and the first Loaded
 * runs LoadData, which queues data-manager initialisation, then the organisation and tree loads,
 * then the trial-dialog check. The filter last picked in the left tree is kept in _treeTypes, and
 * IndexChangeRefreshTab passes it to the IMainControlContent of whichever inner tab is showing.
 * Every drawer goes into ContentControl_JwDrawer, which is cleared before a drawer opens and again
 * when it closes. History tasks, the plan grid and the drawers call back with a platform and
 * account id to reload that account's part of the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Prilarix.Baidu.Client.Controls;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Common;
using Prilarix.Baidu.Feed.Client.Controls.Download;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Baidu.Feed.Common;
using Prilarix.ExControl;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Baidu.Feed.Client.Controls.ColumnSet;
using Prilarix.Baidu.Feed.Client.Controls.Materials.Conv;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Ellanix;
using log4net;
// MainControl's load queue, organisation filter hook and current organisation are the QianChuan client's (039).
using TaskQueue = Prilarix.QianChuan.Client.Controls.LoadTaskQueue;
using OrgFilterManager = Prilarix.QianChuan.Client.Controls.OrgFilterNotifier;
using OrgHelper = Prilarix.QianChuan.Client.Controls.OrgHelper;
// The auth-fail popup is ExControl's; the account platform is Prilarix.Common's (as on QuaveNor.Ellanix.Account.AccItem).
using AuthFailManager = Prilarix.ExControl.AuthFailManager;
using EPlatform = Prilarix.Common.EPlatform;
// The task history is QuaveNor.Ellanix.V4's (as in 033 MainControl); the start product type is AppConfig's EProduct.
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;
using EStartProductType = Prilarix.Common.EProduct;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// MainControl.xaml 的交互逻辑
    /// </summary>
    public partial class MainControl : UserControl
    {
        /// <summary>
        /// 是否已经加载
        /// </summary>
        private bool isLoaded = false;

        /// <summary>
        /// 当前总标签序号
        /// </summary>
        private int _currentRootTabIndex = 0;

        /// <summary>
        /// 当前主控页面选中标签
        /// </summary>
        private int _currentMainTabIndex = 0;

        /// <summary>
        /// 当前素材库选中标签
        /// </summary>
        private int _currentMaterialIndex = 0;

        /// <summary>
        /// 当前报表标签索引
        /// </summary>
        private int _currentReportIndex = 0;

        /// <summary>
        /// 快速添加模型
        /// </summary>
        private MFastModel _modelFast;

        /// <summary>
        /// 当前树过滤的数据
        /// </summary>
        private List<MLeftTreeFilter> _treeTypes = new List<MLeftTreeFilter>();

        /// <summary>The tree filter last chosen in the left guide, under the names the upload popups read it by (ModuleImageUpload, ModuleVideoUpload).</summary>
        internal List<MLeftTreeFilter> accounts => _treeTypes;
        /// <summary>
        /// Both properties return the _treeTypes list itself, not a copy, so a reader sees whatever
        /// list Control_LeftGuide_EventSelectTreeFilter last assigned.
        /// </summary>
        internal List<MLeftTreeFilter> SelectedFilters => _treeTypes;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MainControl()
        {
            // Created before anything else so _ModelLevel is never null, even before smart create
            // has run; Button_BatchAddNew_Click replaces it with a fresh instance on each
            // confirmed run.
            _ModelLevel = new ModelLevel();
            // The instance is registered before InitializeComponent, so ControlManager.MainControl
            // already points here while the XAML children are being built.
            ControlManager.MainControl = this;
            InitializeComponent();

            // The four indexes are set before TabControl_Root.SelectionChanged is subscribed two
            // lines down, so these initial selections do not run the refresh handler; the fields
            // and the controls start in agreement at 0.
            TabControl_Root.SelectedIndex = _currentRootTabIndex = 0;
            TabControl_Main.SelectedIndex = _currentMainTabIndex = 0;
            TabControl_Material.SelectedIndex = _currentMaterialIndex = 0;
            TabControl_Report.SelectedIndex = _currentReportIndex = 0;

            TabControl_Root.SelectionChanged += TabControl_Root_SelectionChanged;
            // A selection in the left guide stores the new filter list and refreshes the visible
            // grid with it.
            Control_LeftGuide.EventSelectTreeFilter += Control_LeftGuide_EventSelectTreeFilter;

            Button_BackDownload.Click += Button_BackDownload_Click;
            Button_BackDownload_Report.Click += Button_BackDownload_Report_Click;
            Button_SmartImport.Click += Button_SmartImport_Click;
            Button_BatchAdd.Click += Button_BatchAdd_Click;
            Button_BatchAddNew.Click += Button_BatchAddNew_Click;
            Loaded += MainControl_Loaded;
            Button_SystemSet.Click += Button_SystemSet_Click;
            HistoryTask.RefreshTree += HistoryTask_RefreshTree;
            ReportControl.RefreshTree += ReportControl_RefreshTree;
            ColumnConfig.RefreshCurrentGrid += ColumnConfig_RefreshCurrentGrid;
            ReportControl.GetCurrentType += ReportControl_GetCurrentType;
            Control_Report.GetSelectAccount += Control_Report_GetSelectAccount;
            // This is an assignment, not a subscription, so this control replaces any earlier
            // OpenHistoryTasks handler; Button_BackDownload_Report_Click calls it through this
            // delegate.
            HistoryTask.OpenHistoryTasks = HistoryTask_Show;
            // The running-task count drives the image and tooltip of Button_BackDownload; see
            // HistoryTask_Notify.
            HistoryTask.TaskNotifyEvent += HistoryTask_Notify;
            Control_Plan.ReloadTreePlanEvent += Control_Plan_ReloadTreePlanEvent;
            JwComboBoxOrg_Organization.SelectedChanged += JwComboBoxOrg_Organization_SelectedChanged;
            JwComboBoxOrg_Organization.RefreshOrg += JwComboBoxOrg_Organization_RefreshOrg;
            SizeChanged += MainControl_SizeChanged;
            Control_Group.ClickGroupNameEvent += Control_Group_ClickGroupNameEvent;
            Control_Plan.ClickPlanNameEvent += Control_Plan_ClickPlanNameEvent;
            Button_AuthFail.Click += Button_AuthFail_Click;
            // Accounts added or removed elsewhere reach the left tree through ToAccItems, which
            // turns tree item ids into platform and account pairs.
            AccountEvents.AccountEventHandlers.AccountAdded += AccountEventHandlers_AccountAdded;
            AccountEvents.AccountEventHandlers.AccountRemoved += AccountEventHandlers_AccountRemoved;
            // SetLoading only posts the change to the dispatcher, so the loading image is
            // collapsed after the constructor has returned.
            SetLoading(false);
        }

        /// <summary>
        /// An account the shell added (AccountEventHandlers.AddAccount) gets its tree node and is
        /// downloaded.
        /// </summary>
        private void AccountEventHandlers_AccountAdded(List<JwTreeViewItemData> items)
        {
            // Items whose ids fail to parse are dropped by ToAccItems, so the tree gets only the
            // accounts that converted.
            Control_LeftGuide.NewAccountDownLoad(ToAccItems(items));
        }

        /// <summary>
        /// An account the shell deleted (AccountEventHandlers.DeleteAccount) leaves the tree.
        /// </summary>
        private void AccountEventHandlers_AccountRemoved(List<JwTreeViewItemData> items)
        {
            Control_LeftGuide.DeleteAccountDownLoad(ToAccItems(items));
        }

        /// <summary>
        /// The handlers send each account as platform plus account id (BAccount.PlatAccId).
        /// </summary>
        private static List<AccItem> ToAccItems(List<JwTreeViewItemData> items)
        {
            // An empty input gives an empty list; the result can be shorter than the input because
            // unparsable ids are skipped without any message.
            var accs = new List<AccItem>();
            foreach (var item in items)
            {
                // PlatAccIdPrase splits the combined id into platform and account id, and only a
                // true return adds an entry.
                if (Prilarix.Baidu.Feed.Bll.BAccount.PlatAccIdPrase(item.Id, out int plat, out long accId))
                {
                    // The platform number is cast to EPlatform without a range check, and the tree
                    // item's display name becomes AName.
                    accs.Add(new AccItem() { Aid = accId, Plat = (EPlatform)plat, AName = item.Name });
                }
            }
            return accs;
        }

        /// <summary>
        /// Called with the number of running history tasks, possibly off the UI thread, so the
        /// update is marshalled onto Button_BackDownload's dispatcher. A count of 0 restores the
        /// normal image and clears the tooltip; a count of 3 shows the warning image with the
        /// tooltip "您有(3)任务进行中...".
        /// </summary>
        private void HistoryTask_Notify(int count)
        {
            InvokeHelper.Invoke(Button_BackDownload, () =>
            {
                if (count == 0)
                {
                    // FindResource throws if the key is missing, and the "as" cast yields null if
                    // the resource is not a BitmapImage.
                    Button_BackDownload.Image = this.FindResource("Image_BackDownload") as System.Windows.Media.Imaging.BitmapImage;
                    Button_BackDownload.ToolTip = null;
                }
                else
                {
                    Button_BackDownload.Image = this.FindResource("Image_BackDownload_Warning") as System.Windows.Media.Imaging.BitmapImage;
                    Button_BackDownload.ToolTip = string.Format("您有({0})任务进行中...", count);
                }
            }, "", 0);
        }

        /// <summary>
        /// Opens the shared popup that lists authorisation failures.
        /// </summary>
        private void Button_AuthFail_Click(object sender, RoutedEventArgs e)
        {
            AuthFailManager.ShowAuthFail();
        }

        /// <summary>
        /// 点击计划名称跳转到对应单元页
        /// </summary>
        /// <param name="key"></param>
        private void Control_Plan_ClickPlanNameEvent(KeyValueItem key)
        {
            // The group grid is filtered with the label "计划", the plan's display key and a where
            // clause on PlanId; key.Tag must hold a boxed long, or the cast throws
            // InvalidCastException. Changing SelectedIndex then raises a SelectionChanged that
            // bubbles to TabControl_Root_SelectionChanged, which records the new inner index and
            // refreshes that grid.
            Control_Group.JwDataGrid_Group.SetFilterCustomWhere("计划", key.Key, (WhereBuilder)(BaiduFeed.PlanList.PlanId == (long)key.Tag));
            TabControl_Main.SelectedIndex = 2; //跳转到单元标签
        }

        /// <summary>
        /// 点击单元名称跳转到对应创意页
        /// </summary>
        /// <param name="key"></param>
        private void Control_Group_ClickGroupNameEvent(KeyValueItem key)
        {
            // Same pattern one level down: the idea grid is filtered on the group id in key.Tag,
            // which must be a boxed long, and the tab switch triggers the refresh through the
            // bubbling SelectionChanged.
            Control_Idea.JwDataGrid_Idea.SetFilterCustomWhere("单元", key.Key, (WhereBuilder)(BaiduFeed.GroupList.GroupId == (long)key.Tag));
            TabControl_Main.SelectedIndex = 3; //跳转到创意标签
        }

        #region 数据加载

        /// <summary>
        /// 加载基础数据、组织结构与左侧树
        /// </summary>
        private void LoadData()
        {
            // The data managers are initialised in the first queued task, and TaskQueue.Wait is
            // called before the organisation and tree loaders, which read that data, are queued.
            TaskQueue.Add(state =>
            {
                InitDataManagers();
            }, Array.Empty<object>());
            TaskQueue.Wait();
            // The organisation load and the tree load are queued between BeginParallel and
            // EndParallel, and the trial-dialog check is queued after EndParallel.
            TaskQueue.BeginParallel();
            TaskQueue.Add(LoadOrganization, Array.Empty<object>());
            TaskQueue.Add(Control_LeftGuide.LoadTreeData, Array.Empty<object>());
            TaskQueue.EndParallel();
            TaskQueue.Add(ShowTrialDialog, Array.Empty<object>());
        }

        /// <summary>
        /// 初始化数据管理
        /// </summary>
        private static void InitDataManagers()
        {
            // Three separate data managers are initialised in a fixed order; LoadData and the
            // organisation refresh both run this.
            Prilarix.Data.V3.Baidufeed.DataManager.Init();
            Prilarix.Data.V3.Ellanix.DataManager.Init();
            Prilarix.Baidu.Feed.Bll.DataManager.Init();
        }

        /// <summary>
        /// 未开通编辑权限时弹出试用申请
        /// </summary>
        /// <param name="state"></param>
        private void ShowTrialDialog(object state)
        {
            // The check is marshalled to the UI thread because the dialog needs an owner window.
            // It runs only when AppConfig.PerDetail.iseditor is false, and ShowDialog blocks until
            // the user closes it.
            InvokeHelper.Invoke(this, () =>
            {
                if (!AppConfig.PerDetail.iseditor)
                {
                    new Prilarix.Baidu.Client.Controls.ApplyForATrial()
                    {
                        Owner = Window.GetWindow(this)
                    }.ShowDialog();
                }
            }, "", 0);
        }

        /// <summary>
        /// 加载组织结构
        /// </summary>
        /// <param name="state"></param>
        private void LoadOrganization(object state)
        {
            try
            {
                // Without a positive group id the method returns at once; the combo box is made
                // visible only below, so it keeps the visibility the XAML gives it.
                if (Prilarix.Data.V3.Ellanix.DataCache.GroupId <= 0)
                    return;
                // The scope list is fetched before dispatching, so only the assignments to the
                // combo box run on the UI thread.
                List<JwTreeViewItemV2> list = LoginService.GetScopeList();
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxOrg_Organization.Visibility = System.Windows.Visibility.Visible;
                    JwComboBoxOrg_Organization.ItemsSource = list;
                    // With no default organisation the name becomes an empty string and the
                    // watermark becomes null.
                    string groupName = OrgHelper.GetDefaultOrg(false)?.Name;
                    JwComboBoxOrg_Organization.OrgName = groupName ?? "";
                    JwComboBoxOrg_Organization.Watermark = groupName;
                    // The ids saved by JwComboBoxOrg_Organization_SelectedChanged are restored as
                    // string keys; a null or empty list leaves the combo box with no selection.
                    List<long> selOrgIds = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetSelOrgSetEvent();
                    if (selOrgIds != null && selOrgIds.Count > 0)
                    {
                        JwComboBoxOrg_Organization.SetSelectedKeys(selOrgIds.Select(a => a.ToString()).ToArray());
                    }
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so a failed load leaves the combo box as it was.
                LogHelper.LogError("", ex);
            }
        }

        /// <summary>
        /// 刷新组织结构
        /// </summary>
        private void JwComboBoxOrg_Organization_RefreshOrg()
        {
            // The start marker is queued before LoadData's tasks and the end marker after them, so
            // the combo box shows refreshing for the whole reload, which repeats the data-manager
            // initialisation and the trial-dialog check.
            TaskQueue.Add(state =>
            {
                InvokeHelper.Invoke(JwComboBoxOrg_Organization, () =>
                {
                    JwComboBoxOrg_Organization.SetStartRefresh();
                }, "", 0);
            }, Array.Empty<object>());

            LoadData();

            TaskQueue.Add(state =>
            {
                InvokeHelper.Invoke(JwComboBoxOrg_Organization, () =>
                {
                    JwComboBoxOrg_Organization.SetEndRefresh();
                }, "", 0);
            }, Array.Empty<object>());
        }

        #endregion

        /// <summary>
        /// 任务刷新左侧树
        /// </summary>
        /// <param name="grabType"></param>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        private void HistoryTask_RefreshTree(ETaskType grabType, int plat, long accId)
        {
            // Report tasks end here without any refresh; every other task type refreshes the
            // visible grid and then that account's tree data.
            try
            {
                if (grabType == ETaskType.Report)
                    return;

                // Dispatcher.Invoke is synchronous, so the calling thread waits until the grid
                // refresh has been issued on the UI thread before the tree reload starts.
                TabControl_Main.Dispatcher.Invoke(() =>
                {
                    IndexChangeRefreshTab(_treeTypes);
                });
                Control_LeftGuide.EachTypeTreeDataByPlat(plat, accId);
            }
            catch (Exception ex)
            {
                LogHelper.LogError("MainControl.HistoryTask_RefreshTree", ex);
            }
        }

        /// <summary>
        /// 报表刷新当前表格
        /// </summary>
        private void ReportControl_RefreshTree()
        {
            try
            {
                // Only the current inner tab of TabControl_Main is refreshed, whatever root tab is
                // showing, and it gets the parameterless RefreshData, so the left-tree filter is
                // not passed.
                TabControl_Main.Dispatcher.Invoke(() =>
                {
                    Prilarix.Control.JwTabControlItem item = TabControl_Main.Items[_currentMainTabIndex] as Prilarix.Control.JwTabControlItem;
                    if (item != null)
                    {
                        IMainControlContent content = item.Content as IMainControlContent;
                        if (content != null)
                        {
                            content.RefreshData();
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.LogError("MainControl.ReportControl_RefreshTree", ex);
            }
        }

        /// <summary>
        /// 列设置变更后刷新表格列
        /// </summary>
        private void ColumnConfig_RefreshCurrentGrid()
        {
            try
            {
                // All four grids reload their columns, not just the visible one, so each shows the
                // new column setting when it is next opened; one try covers all four, so an
                // exception stops the ones after it.
                Control_Account.RefreshColumns();
                Control_Plan.RefreshColumns();
                Control_Group.RefreshColumns();
                Control_Idea.RefreshColumns();
            }
            catch (Exception ex)
            {
                LogHelper.LogError("MainControl.ColumnConfig_RefreshCurrentGrid", ex);
            }
        }

        #region 增量刷新左侧树

        private void Control_Plan_ReloadTreePlanEvent(List<SelectedIndex<long>> accItems)
        {
            try
            {
                // A null or empty list does nothing; otherwise each entry reloads its platform and
                // account in the tree, and duplicate entries reload more than once.
                if (accItems == null || accItems.Count <= 0)
                    return;
                foreach (var item in accItems)
                {
                    Control_LeftGuide.EachTypeTreeDataByPlat(item.plat, item.accId);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError("MainControl.Control_Plan_ReloadTreePlanEvent", ex);
            }
        }
        /// <summary>
        /// 二次操作后刷新表格与左侧树
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        private void ReloadLeftTreeFilter(int plat, long accId)
        {
            // Passed as the RefreshLeftTree callback to FastAddDrawer, NewBatchAddDrawer and
            // PreviewItemData; it does what HistoryTask_RefreshTree does, without the report-task
            // check.
            try
            {
                TabControl_Main.Dispatcher.Invoke(() =>
                {
                    IndexChangeRefreshTab(_treeTypes);
                });
                Control_LeftGuide.EachTypeTreeDataByPlat(plat, accId);
            }
            catch (Exception ex)
            {
                LogHelper.LogError("MainControl.HistoryTask_RefreshTree", ex);
            }
        }

        #endregion

        /// <summary>
        /// 索引变更方法(刷新右侧窗口)
        /// </summary>
        /// <param name="types"></param>
        private void IndexChangeRefreshTab(List<MLeftTreeFilter> types)
        {
            // Root tab 0 is the main page, 1 the material library and 2 the reports; any other
            // index refreshes nothing.
            switch (_currentRootTabIndex)
            {
                case 0:
                    Control_Main_RefreshData(types); //主控页面的刷新
                    break;

                case 1:
                    Control_Material_RefreshData(types); //素材库右侧内容的刷新
                    break;

                case 2:
                    Control_Report_RefreshData(types); //报表右侧内容的刷新
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 设置加载状态
        /// </summary>
        /// <param name="isLoading"></param>
        private void SetLoading(bool isLoading)
        {
            // Posted with BeginInvoke, so this can be called from any thread and returns before
            // the image changes.
            InvokeHelper.BeginInvoke(() =>
            {
                Image_Loading.Visibility = isLoading ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }, Image_Loading, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// 设置下载按钮状态
        /// </summary>
        /// <param name="isExists"></param>
        private void SetBtnDownload(bool isExists)
        {
            try
            {
                // Shows Button_BackDownload when isExists is true and collapses it otherwise.
                if (isExists)
                {
                    Button_BackDownload.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    Button_BackDownload.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError("", ex);
            }
        }

        #region 主控页面处理

        /// <summary>
        /// 主控页面当前标签的刷新
        /// </summary>
        /// <param name="types"></param>
        private void Control_Main_RefreshData(List<MLeftTreeFilter> types)
        {
            // Nothing is refreshed when the current item is not a JwTabControlItem or its content
            // does not implement IMainControlContent; _currentMainTabIndex comes from
            // TabControl_Main.SelectedIndex and has to index an existing item.
            Prilarix.Control.JwTabControlItem item = TabControl_Main.Items[_currentMainTabIndex] as Prilarix.Control.JwTabControlItem;
            if (item != null)
            {
                IMainControlContent content = item.Content as IMainControlContent;
                if (content != null)
                {
                    content.RefreshData(types);
                }
            }
        }

        #endregion

        #region 素材处理

        /// <summary>
        /// 素材库当前标签的刷新
        /// </summary>
        /// <param name="types"></param>
        private void Control_Material_RefreshData(List<MLeftTreeFilter> types)
        {
            // Same lookup as the main page, using the material tab control and
            // _currentMaterialIndex.
            Prilarix.Control.JwTabControlItem item = TabControl_Material.Items[_currentMaterialIndex] as Prilarix.Control.JwTabControlItem;
            if (item != null)
            {
                IMainControlContent content = item.Content as IMainControlContent;
                if (content != null)
                {
                    content.RefreshData(types);
                }
            }
        }

        #endregion

        #region 报表处理

        /// <summary>
        /// 报表当前标签的刷新
        /// </summary>
        /// <param name="types"></param>
        private void Control_Report_RefreshData(List<MLeftTreeFilter> types)
        {
            // Same lookup again, using the report tab control and _currentReportIndex.
            Prilarix.Control.JwTabControlItem item = TabControl_Report.Items[_currentReportIndex] as Prilarix.Control.JwTabControlItem;
            if (item != null)
            {
                IMainControlContent content = item.Content as IMainControlContent;
                if (content != null)
                {
                    content.RefreshData(types);
                }
            }
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 一级标签切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabControl_Root_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The root index is recorded before the switch, so a root-tab change also re-reads the
            // inner index of the page that just became visible.
            _currentRootTabIndex = TabControl_Root.SelectedIndex;
            switch (_currentRootTabIndex)
            {
                case 0:
                    // The main, material and report tabs are nested TabControls whose
                    // SelectionChanged bubbles up to this handler; only events whose source is a
                    // TabControl (the views' JwTabControl included) are acted on, and the rest
                    // (grids, combo boxes) are marked handled and skipped without refreshing the grid.
                    if (!(e.Source is TabControl))
                    {
                        e.Handled = true;
                        return;
                    }
                    _currentMainTabIndex = TabControl_Main.SelectedIndex;
                    // A tracking click is sent with the inner tab's header text as the
                    // second-level tab name.
                    TrackingManager.ClickAsync(ETrackCode.报表或页面切换, 1001000, "二级标签名称", (TabControl_Main.SelectedItem as JwTabControlItem).Header.ToString());
                    break;

                case 1:
                    if (!(e.Source is TabControl))
                    {
                        e.Handled = true;
                        return;
                    }
                    _currentMaterialIndex = TabControl_Material.SelectedIndex;
                    TrackingManager.ClickAsync(ETrackCode.报表或页面切换, 1001000, "二级标签名称", (TabControl_Material.SelectedItem as JwTabControlItem).Header.ToString());
                    break;

                case 2:
                    if (!(e.Source is TabControl))
                    {
                        e.Handled = true;
                        return;
                    }
                    _currentReportIndex = TabControl_Report.SelectedIndex;
                    TrackingManager.ClickAsync(ETrackCode.报表或页面切换, 1001000, "二级标签名称", (TabControl_Report.SelectedItem as JwTabControlItem).Header.ToString());
                    break;

                default:
                    break;
            }
            // Every event that is not skipped ends with a refresh using the stored tree filter, so
            // the grid on a tab reloads with the current left-tree selection when the tab is
            // shown.
            IndexChangeRefreshTab(_treeTypes);
        }

        /// <summary>
        /// 快捷创建计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_SmartImport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The model from the previous quick add is flagged IsRepeat before it may be
                // replaced below.
                if (_modelFast != null)
                {
                    _modelFast.IsRepeat = true;
                }
                TrackingManager.ClickAsync(ETrackCode.列操作, 1018000, "操作行为", "");

                // Clearing the host drops any drawer that is still open before the new one is
                // shown.
                ContentControl_JwDrawer.Content = null;
                // A model is built only on the main page, for inner tab 1 (plans), 2 (groups) or 3
                // (ideas); on the account tab or on another root tab, _modelFast keeps its
                // previous value.
                if (JwTabControlItem_Main.IsSelected)
                {
                    int num = TabControl_Main.SelectedIndex;
                    if (num == 1)
                    {
                        _modelFast = new MFastModel() { TabTitle = "计划", Tag = Control_Plan.JwDataGrid_Plan };
                    }
                    else if (num == 2)
                    {
                        _modelFast = new MFastModel() { TabTitle = "单元", Tag = Control_Group.JwDataGrid_Group };
                    }
                    else if (num == 3)
                    {
                        _modelFast = new MFastModel() { TabTitle = "创意", Tag = Control_Idea.JwDataGrid_Idea };
                    }
                    if (_modelFast?.Tag != null)
                    {
                        if (_modelFast.Tag is ExGridData grid)
                        {
                            // With rows ticked in the grid the user is asked: Cancel returns
                            // without opening anything, No drops the model so the drawer opens
                            // without a Tag, and Yes keeps it. With no rows ticked the model is
                            // kept.
                            var keys = grid.GetSelectedKeys();
                            if (keys != null && keys.Count > 0)
                            {
                                MessageBoxResult result = Prilarix.Control.JwMessageBox.Show("需要取消勾选的样表数据复制在Excel中，不需要取消勾选的则直接下一步？", "提示", JwMessageBoxButton.YesNoCancel);
                                if (result == MessageBoxResult.Cancel)
                                {
                                    return;
                                }
                                else if (result == MessageBoxResult.No)
                                {
                                    _modelFast = null;
                                }
                            }
                        }
                    }
                }

                // The drawer content is a white grid 12 pixels taller than aBorder, and
                // MainControl_SizeChanged keeps that height in step when the control is resized.
                JwDrawer jwDrawer = new JwDrawer()
                {
                    Dock = System.Windows.Controls.Dock.Bottom,
                    MaskCanClose = true,
                    ShowMask = false,
                    ShowMode = JwDrawerShowMode.Slide,
                    Content = new Grid()
                    {
                        Height = aBorder.ActualHeight + 12,
                        Background = System.Windows.Media.Brushes.White
                    }
                };
                // Opened fills the drawer with a FastAddDrawer and Closed reads its result; the
                // Closed handler relies on that child being present.
                jwDrawer.Opened += JwDrawer_Plan_Opened;
                jwDrawer.Closed += JwDrawer_Plan_Closed;
                if (_modelFast != null)
                {
                    jwDrawer.Tag = _modelFast;
                }
                ContentControl_JwDrawer.Content = jwDrawer;
                jwDrawer.IsOpen = true;
                // The button stays disabled until JwDrawer_Plan_Closed enables it again, so only
                // one quick-add drawer exists at a time.
                Button_SmartImport.IsEnabled = false;
            }
            catch (Exception ex)
            {
                LogHelper.LogError("", ex);
            }
        }

        /// <summary>
        /// A drawer with no content is left as it is.
        /// </summary>
        private void JwDrawer_Plan_Opened(object jwDrawerObj, RoutedEventArgs args)
        {
            try
            {
                JwDrawer jwDrawer = jwDrawerObj as JwDrawer;
                if (jwDrawer.Content == null)
                    return;
                // The FastAddDrawer is built on the UI thread at ApplicationIdle priority, so work
                // of higher priority, such as layout and rendering, runs first.
                ThreadHelper.Pool((() =>
                {
                    InvokeHelper.BeginInvoke(() =>
                    {
                        Grid grid = jwDrawer.Content as Grid;
                        FastAddDrawer fastControl = null;
                        // Without a Tag the FastAddDrawer opens with no model; otherwise it
                        // receives the MFastModel set in Button_SmartImport_Click.
                        if (jwDrawer.Tag == null)
                        {
                            fastControl = new FastAddDrawer(jwDrawer);
                        }
                        else
                        {
                            fastControl = new FastAddDrawer(jwDrawer, jwDrawer.Tag as MFastModel);
                        }
                        // The quick add can reload the visible grid and the affected account's
                        // tree through ReloadLeftTreeFilter.
                        fastControl.RefreshLeftTree += ReloadLeftTreeFilter;
                        grid.Children.Add(fastControl);
                    }, this, true, DispatcherPriority.ApplicationIdle);
                }), "");
            }
            catch (Exception ex)
            {
                LogHelper.LogError("", ex);
            }
        }

        /// <summary>
        /// 关闭刷新结果
        /// </summary>
        /// <param name="jwDrawerObj"></param>
        /// <param name="args"></param>
        private void JwDrawer_Plan_Closed(object jwDrawerObj, RoutedEventArgs args)
        {
            JwDrawer jwDrawer = jwDrawerObj as JwDrawer;
            // Precondition: the Opened callback has already added the FastAddDrawer as the grid's
            // first child; otherwise this line throws.
            FastAddDrawer fastControl2 = (jwDrawer.Content as Grid).Children[0] as FastAddDrawer;
            // Nothing is refreshed when the result has no data; otherwise only the grid of the
            // current inner tab is refreshed, and only if the flag for that level reports success.
            // Tab 0 refreshes nothing.
            var result = fastControl2.GetValue();
            if(result.Data!=null)
            {
                switch (TabControl_Main.SelectedIndex)
                {
                    case 1:
                        if (result.Data.IsPlanSucceed)
                        {
                            Control_Plan.RefreshData();
                        }
                        break;
                    case 2:
                        if (result.Data.IsGroupSucceed)
                        {
                            Control_Group.RefreshData();
                        }
                        break;
                    case 3:
                        if (result.Data.IsIdeaSucceed)
                        {
                            Control_Idea.RefreshData();
                        }
                        break;
                    default:
                        break;
                }
            }
            
            // The drawer and its host are cleared, and the quick-add button is enabled again.
            jwDrawer.Content = null;

            ContentControl_JwDrawer.Content = null;
            Button_SmartImport.IsEnabled = true;
        }
        private void JwComboBoxOrg_Organization_SelectedChanged()
        {
            try
            {
                List<long> accIds = null;
                // The selected organisation tree items are read with the combo box's own
                // arguments; only items tagged "User" give account ids.
                List<JwTreeViewItemV2> selOrgIds = JwComboBoxOrg_Organization.GetSelectedDatas(-2, false);
                if (selOrgIds != null && selOrgIds.Count > 0)
                {
                    accIds = new List<long>();
                    foreach (JwTreeViewItemV2 item in selOrgIds)
                    {
                        if (MyConvert.ToString(item.Tag) == "User")
                        {
                            // A key that does not convert becomes 0 because of MyConvert.ToLong's
                            // default.
                            accIds.Add(MyConvert.ToLong(item.Key, 0));
                        }
                    }
                }
                // With no selection, accIds stays null when passed on; the returned list is then
                // read without a null check.
                var users = LoginService.GetAccList(accIds);
                if (users.Count <= 0)
                {
                    // When no accounts match, a single entry with platform None and Aid -1 is
                    // added, so the filter passed to the tree is never empty.
                    users.Add(new AccItem() { Plat = EPlatform.None, Aid = -1 });
                }
                Control_LeftGuide.SetAccFilter(users);
                // All selected keys are saved, not only the user items, so LoadOrganization can
                // restore the same selection the next time it runs.
                Prilarix.Data.V3.Ellanix.DataManager.Methods.SetSelOrgSetEvent(selOrgIds.Select((a) => { return MyConvert.ToLong(a.Key, 0); }).ToList());
            }
            catch (Exception ex)
            {
                LogHelper.LogError("", ex);
            }
        }
        /// <summary>
        /// 批量备份下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_BackDownload_Click(object sender, RoutedEventArgs e)
        {
            // The back-download button and the OpenHistoryTasks delegate both open the same
            // history drawer.
            HistoryTask_Show();
        }

        /// <summary>
        /// 展示历史任务
        /// </summary>
        private void HistoryTask_Show()
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.报表或页面切换, 1002001, "操作行为", "账户");

                // Any open drawer is dropped before the history drawer takes its place.
                ContentControl_JwDrawer.Content = null;

                JwDrawer jwDrawer = new JwDrawer
                {
                    Dock = System.Windows.Controls.Dock.Right,
                    MaskCanClose = true,
                    ShowMask = true,
                    ShowMode = JwDrawerShowMode.Slide
                };
                // JwDrawer_Closed is shared with the batch-add drawers, so closing the history
                // drawer also enables Button_BatchAdd again.
                jwDrawer.Closed += JwDrawer_Closed;

                // The top margin is 0 when the start product is EStartProductType.BaiduFeed and 40
                // for any other product.
                Border NEWborder = new Border()
                {
                    BorderBrush = FindResource("BorderBruhsColor3") as Brush,
                    BorderThickness = new Thickness(1),
                    CornerRadius = new CornerRadius(3),
                    Margin = new Thickness(0d, (AppConfig.StartProductType == EStartProductType.BaiduFeed) ? 0 : 40, 0d, 0d),
                    Background = Brushes.White

                };

                Grid BoardGrid = new Grid()
                {
                    Background = Brushes.Transparent
                };

                //行定义
                BoardGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto }); //上面布局高度
                BoardGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) }); //核心布局高度

                // FindResource throws on a missing key, so the fallback to 40 only applies when
                // the resource exists but is not a double.
                Border titleBorder = new Border()
                {
                    Height = (FindResource("Grid_TitleHeight") as double?) ?? 40,
                    Background = FindResource("BackgroundTitleBase9") as Brush,
                    CornerRadius = new CornerRadius(3, 3, 0, 0)
                };
                Grid titleGrid = new Grid();
                titleBorder.Child = titleGrid;
                titleGrid.ColumnDefinitions.Add(new ColumnDefinition());
                titleGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
                TextBlock titleTextBlock = new TextBlock()
                {
                    Padding = new Thickness(0),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Center,
                    FontSize = (FindResource("BFontSizeBase4") as double?) ?? 14,
                    Foreground = FindResource("ForegroundColor17") as Brush,
                    Text = "我的历史任务",
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    TextWrapping = TextWrapping.NoWrap,
                    Margin = new Thickness(20, 0, 0, 0)
                };


                // IsCancel makes Escape press this button, and its Click closes the drawer, which
                // raises Closed.
                Button CloseButton = new Button()
                {
                    ToolTip = "关闭",
                    IsCancel = true,
                    IsTabStop = false,
                    Width = (FindResource("Grid_TitleHeight") as double?) ?? 40,
                    Height = (FindResource("Grid_TitleHeight") as double?) ?? 40,
                    Style = this.FindResource("Button_Close") as Style

                };
                // Closing goes through IsOpen, so the drawer's Closed event, and with it
                // JwDrawer_Closed, still runs.
                CloseButton.Click += delegate
                {
                    jwDrawer.IsOpen = false;
                };

                titleGrid.Children.Add(titleTextBlock);
                titleGrid.Children.Add(CloseButton);
                Grid.SetColumn(titleTextBlock, 0);
                Grid.SetColumn(CloseButton, 1);
                BoardGrid.Children.Add(titleBorder);
                Grid.SetRow(titleBorder, 0);


                Border bodyBoarder = new Border()
                {
                    Padding = new Thickness(20),
                    CornerRadius = new CornerRadius(0, 0, 3, 3)
                };

                Grid bodyGrid = new Grid();
                bodyBoarder.Child = bodyGrid;
                // The body is a new HistoryTaskWorker, created each time the drawer opens.
                bodyGrid.Children.Add(new Download.HistoryTaskWorker());
                BoardGrid.Children.Add(bodyBoarder);
                Grid.SetRow(bodyBoarder, 1);



                NEWborder.Child = BoardGrid;
                jwDrawer.Content = NEWborder;
                ContentControl_JwDrawer.Content = jwDrawer;
                jwDrawer.IsOpen = true;
                // The host's background is made transparent once the drawer is open.
                ContentControl_JwDrawer.Background = Brushes.Transparent;
            }
            catch (Exception ex)
            {
                LogHelper.LogError("", ex);
            }
        }

        /// <summary>
        /// 报告下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_BackDownload_Report_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reads up to 20 entries of the report download pool and counts whether any is
                // waiting or running, then opens the history drawer.
                var down = AppConfig.DownReportPool.ToArray(0, 20);
                int count = 0;

                foreach (var item in down)
                {
                    if (item.State == ProgressState.executing || item.State == ProgressState.unexecute)
                    {
                        count++;
                        break;
                    }
                }
                TrackingManager.ClickAsync(ETrackCode.报表或页面切换, 1002001, "操作行为", "生成报告次数");

                // OpenHistoryTasks is set to HistoryTask_Show in the constructor; the
                // null-conditional call does nothing if it has been cleared.
                HistoryTask.OpenHistoryTasks?.Invoke();

            }
            catch (Exception ex)
            {
                LogHelper.LogError("MainControl.Button_BackDownload_Report_Click", ex);
            }
        }

        /// <summary>
        /// 加载主窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree, so the flag limits
            // the hook-up and LoadData to the first time.
            if (isLoaded)
                return;
            // External code can re-apply the organisation filter through OrgFilterManager, which
            // runs the same handler as a change in the combo box.
            OrgFilterManager.ApplyOrgFilter = JwComboBoxOrg_Organization_SelectedChanged;
            LoadData();
            isLoaded = true;
        }

        /// <summary>
        /// 展示系统设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_SystemSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The settings module opens as a modal popup owned by the application's main
                // window.
                ShellWindow.PopupShowDialog("系统设置", new ModuleSystemSet(), Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                LogHelper.LogError("MainControl.Button_SystemSet_Click", ex);
            }
        }

        #endregion

        /// <summary>
        /// The list reference is replaced, not copied, so accounts and SelectedFilters return this
        /// list from now on.
        /// </summary>
        private void Control_LeftGuide_EventSelectTreeFilter(List<MLeftTreeFilter> types)
        {
            _treeTypes = types;
            IndexChangeRefreshTab(_treeTypes); //刷新表格
        }

        #region 智能创建
        /// <summary>
        /// 设置等级属性
        /// </summary>
        public SmartCreate.ModelLevel _ModelLevel;

        /// <summary>
        /// 批量添加按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_BatchAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Forces a full garbage collection before the batch-add drawer is built.
                System.GC.Collect();
                TrackingManager.ClickAsync(ETrackCode.列操作, 2001000, "操作行为", "");
                // Without add permission the method returns after the tracking call and before the
                // host is cleared, so a drawer that is already open stays.
                if (!PermissionManager.IsAccess(Prilarix.Baidu.Feed.Model.EPermissionOper.Add))
                {
                    return;
                }
                ContentControl_JwDrawer.Content = null;
                // This drawer is built the same way as the quick-add drawer, but its Opened
                // handler fills it with a NewBatchAddDrawer.
                JwDrawer jwDrawer = new JwDrawer()
                {
                    Dock = System.Windows.Controls.Dock.Bottom,
                    MaskCanClose = false,
                    ShowMask = false,
                    ShowMode = JwDrawerShowMode.Slide,
                    Content = new Grid()
                    {
                        Height = aBorder.ActualHeight + 12,
                        Background = System.Windows.Media.Brushes.White
                    }
                };
                // JwDrawer_Opening is empty, and JwDrawer_Closed enables Button_BatchAdd and
                // clears the host.
                jwDrawer.Opening += JwDrawer_Opening;
                jwDrawer.Opened += JwDrawer_Opened_New;
                jwDrawer.Closed += JwDrawer_Closed;
                ContentControl_JwDrawer.Content = jwDrawer;
                jwDrawer.IsOpen = true;
            }
            catch (Exception ex)
            {
                LogHelper.LogError("JwDrawer_Opened", ex);
            }
        }

        /// <summary>
        /// Empty handler attached to the smart-create drawer's SizeChanged; the grid height is kept
        /// by MainControl_SizeChanged.
        /// </summary>
        private void Jw_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        /// <summary>
        /// 智能创建按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_BatchAddNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.列操作, 2001000, "操作行为", "");
                SmartCreateWindow control = new SmartCreateWindow();
                // Smart create only goes on when the condition dialog is confirmed; a cancelled
                // dialog leaves the earlier preview data and model as they were.
                if (!ShellWindow.PopupShowDialog("系统设置", control, Application.Current.MainWindow))
                {
                    return;
                }
                // The shared preview dictionaries are replaced with empty ones, and a new
                // ModelLevel is created, so nothing from an earlier run carries over.
                PreviewItemData.TargetingData = new Dictionary<long, List<SmartCreateTargetingModel>>();
                PreviewItemData.GroupStrategyData = new Dictionary<long, List<StrategyDistri>>();
                PreviewItemData.IdeaData = new Dictionary<string, SmartCreateIdeaModel>();
                PreviewItemData.PlanData = new Dictionary<string, SmartCreatePlanModel>();
                PreviewItemData.PubData = new Dictionary<string, SmartCreatePublicModel>();
                _ModelLevel = new ModelLevel();
                // The handler is added only while RefreshLeftTree is null, so repeated runs do not
                // subscribe ReloadLeftTreeFilter more than once.
                if (PreviewItemData.RefreshLeftTree == null)
                {
                    PreviewItemData.RefreshLeftTree += ReloadLeftTreeFilter;
                }

                // The confirmed condition's subject, optimisation and campaign types go into
                // _ModelLevel, which JwDrawer_Opened hands to SmartCreateDrawer; Data is read
                // without a null check.
                FastCreateCondition condition = control.GetValue().Data;
                _ModelLevel.SubjectType = condition.SubjectType;
                _ModelLevel.OptType = condition.OptType;
                _ModelLevel.CampaignType = condition.eCampaignType;

                ContentControl_JwDrawer.Content = null;
                JwDrawer jwDrawer = new JwDrawer()
                {
                    Dock = System.Windows.Controls.Dock.Bottom,
                    MaskCanClose = false,
                    ShowMask = false,
                    ShowMode = JwDrawerShowMode.Slide,
                    Content = new Grid()
                    {
                        Height = aBorder.ActualHeight + 12,
                        Background = System.Windows.Media.Brushes.White
                    }
                };
                jwDrawer.Opening += JwDrawer_Opening;
                jwDrawer.Opened += JwDrawer_Opened;
                jwDrawer.Closed += JwDrawer_Closed;
                ContentControl_JwDrawer.Content = jwDrawer;
                jwDrawer.IsOpen = true;
                // Button_BatchAdd is disabled here, and JwDrawer_Closed enables it again when this
                // drawer closes.
                Button_BatchAdd.IsEnabled = false;
                jwDrawer.SizeChanged += Jw_SizeChanged;
            }
            catch (Exception ex)
            {
                LogHelper.LogError("JwDrawer_Opened", ex);
            }
        }

        /// <summary>
        /// Only a drawer whose content is a Grid is resized, which holds for the quick-add,
        /// batch-add and smart-create drawers but not the history drawer; for example an aBorder of
        /// 600 gives a grid of 612.
        /// </summary>
        private void MainControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (this.ContentControl_JwDrawer.Content is JwDrawer jwDrawer &&
                                       jwDrawer.Content is Grid grid)
            {
                grid.Height = aBorder.ActualHeight + 12;
            }
        }
        /// <summary>
        /// Smart create opens with the accounts selected in the left guide.
        /// </summary>
        private void JwDrawer_Opened(object jwDrawerObj, RoutedEventArgs args)
        {
            try
            {
                JwDrawer jwDrawer = jwDrawerObj as JwDrawer;
                if (jwDrawer.Content == null)
                    return;
                ThreadHelper.Pool((() =>
                {
                    InvokeHelper.BeginInvoke(() =>
                    {
                        // Selected accounts are collected as Aid to AName; a null selection gives
                        // an empty dictionary, and for a repeated Aid the last name wins because
                        // the indexer overwrites.
                        Dictionary<long, string> accdicts = new Dictionary<long, string>();
                        var accs = Control_LeftGuide.GetSelectedAccounts();
                        if (accs != null)
                        {
                            foreach (var item in accs)
                            {
                                accdicts[item.Aid] = item.AName;
                            }
                        }
                        Grid grid = jwDrawer.Content as Grid;

                        // The drawer takes the _ModelLevel that exists when it opens, which is the
                        // one filled in by Button_BatchAddNew_Click.
                        SmartCreateDrawer fastControl = new SmartCreateDrawer(jwDrawer, _ModelLevel);
                        fastControl.SetValue(accdicts);
                        grid.Children.Add(fastControl);

                    }, this, true, DispatcherPriority.ApplicationIdle);
                }), "");
            }
            catch (Exception ex)
            {
                LogHelper.LogError("JwDrawer_Opened", ex);
            }
        }

        /// <summary>
        /// Batch add follows the same steps as smart create but builds a NewBatchAddDrawer, which
        /// also gets the tree-reload callback.
        /// </summary>
        private void JwDrawer_Opened_New(object jwDrawerObj, RoutedEventArgs args)
        {
            try
            {
                JwDrawer jwDrawer = jwDrawerObj as JwDrawer;
                if (jwDrawer.Content == null)
                    return;
                ThreadHelper.Pool((() =>
                {
                    InvokeHelper.BeginInvoke(() =>
                    {
                        Dictionary<long, string> accdicts = new Dictionary<long, string>();
                        var accs = Control_LeftGuide.GetSelectedAccounts();
                        if (accs != null)
                        {
                            foreach (var item in accs)
                            {
                                accdicts[item.Aid] = item.AName;
                            }
                        }
                        Grid grid = jwDrawer.Content as Grid;

                        NewBatchAddDrawer fastControl2 = new NewBatchAddDrawer(jwDrawer);
                        fastControl2.RefreshLeftTree += ReloadLeftTreeFilter;
                        fastControl2.SetValue(accdicts);
                        grid.Children.Add(fastControl2);
                    }, this, true, DispatcherPriority.ApplicationIdle);
                }), "");
            }
            catch (Exception ex)
            {
                LogHelper.LogError("JwDrawer_Opened", ex);
            }
        }

        /// <summary>
        /// Empty handler subscribed to Opening by the batch-add and smart-create drawers.
        /// </summary>
        private void JwDrawer_Opening(object jwDrawerObj, RoutedEventArgs args)
        {
        }

        /// <summary>
        /// Shared Closed handler for the batch-add, smart-create and history drawers: it drops the
        /// content and the host and enables Button_BatchAdd.
        /// </summary>
        private void JwDrawer_Closed(object jwDrawerObj, RoutedEventArgs args)
        {
            JwDrawer jwDrawer = jwDrawerObj as JwDrawer;
            jwDrawer.Content = null;
            ContentControl_JwDrawer.Content = null;
            Button_BatchAdd.IsEnabled = true;
        }
        #endregion

        #region 刷新预设

        /// <summary>
        /// An Error status sets the message "预计错误" on the account's node, and any other status sets
        /// an empty message; the node key is built with 0 as the third argument and the account id
        /// as the last.
        /// </summary>
        private void SetTaskState(SelectedIndex<long> accId, Return<object> result)
        {
            string errmsg = string.Empty;
            if (result.Status == EStatus.Error)
            {
                errmsg = "预计错误";
            }
            Control_LeftGuide.MyTreeMaterial.SetDataError(Control_LeftGuide.MyTreeMaterial.GetKey(accId.plat, accId.accId, 0, accId.accId), errmsg);
        }

        /// <summary>
        /// Each id in accId.keys gets its own node key, with 1 as the third argument, and is set to
        /// the given pause state; an empty keys list changes nothing.
        /// </summary>
        private void SetPause(SelectedIndex<long> accId, bool pause)
        {
            foreach (var item in accId.keys)
            {
                Control_LeftGuide.MyTreeMaterial.SetDataPause(Control_LeftGuide.MyTreeMaterial.GetKey(accId.plat, accId.accId, 1, item), pause);
            }
        }

        /// <summary>
        /// 本地素材库的APITYPE
        /// </summary>
        /// <returns></returns>
        private Prilarix.Baidu.Feed.Client.Controls.Models.ELocalMateriayType ReportControl_GetCurrentType()
        {
            // Maps the header of TabControl_Main's selected tab to a material level, whatever root
            // tab is showing; a missing tab, a header that is not a string, an unknown header or
            // an exception all give Account.
            try
            {
                var currentTab = this.TabControl_Main.SelectedItem as Prilarix.Control.JwTabControlItem;
                if (currentTab == null)
                {
                    return Models.ELocalMateriayType.Account;
                }
                if (currentTab.Header is string header)
                {
                    switch (header)
                    {
                        case "账户":
                            {
                                return Models.ELocalMateriayType.Account;
                            }
                        case "计划":
                            {
                                return Models.ELocalMateriayType.Plan;
                            }
                        case "单元":
                            {
                                return Models.ELocalMateriayType.Group;
                            }
                        case "创意":
                            {
                                return Models.ELocalMateriayType.Idea;
                            }
                        default:
                            {
                                return Models.ELocalMateriayType.Account;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError("MainControl.ReportControl_GetCurrentType", ex);
            }
            return Models.ELocalMateriayType.Account;
        }

        /// <summary>
        /// 获取选中的账户
        /// </summary>
        /// <returns></returns>
        private List<AccItem> Control_Report_GetSelectAccount()
        {
            // Passes the left guide's selected accounts straight through to the report control.
            return Control_LeftGuide.GetSelectedAccounts();
        }

        #endregion
        /// <summary>
        /// Runs the smart import after the popup is submitted, refreshes the current inner tab's
        /// grid when its level succeeded, then reloads the tree for each account in the result;
        /// AccItems is read without a null check.
        /// </summary>
        private void Button_FastAdd_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.列操作, 1018000, "操作行为", "");
            ModuleSmartImport smartControl = new ModuleSmartImport();
            smartControl.SetButton(UserControlPopup.ButtonType.Submit, "创建");
            if (ShellWindow.PopupShowDialog("素材库创意批量创建", smartControl, Window.GetWindow(this)))
            {
                Prilarix.Baidu.Feed.Client.Common.MImportResult result = Prilarix.Baidu.Feed.Client.Common.ExportHelper.SmartImport(smartControl.Result.Data);
                switch (TabControl_Main.SelectedIndex)
                {
                    case 1:
                        if (result.IsPlanSucceed)
                        {
                            Control_Plan.RefreshData();
                        }
                        break;
                    case 2:
                        if (result.IsGroupSucceed)
                        {
                            Control_Group.RefreshData();
                        }
                        break;
                    case 3:
                        if (result.IsIdeaSucceed)
                        {
                            Control_Idea.RefreshData();
                        }
                        break;
                }
                if (result.AccItems.Count > 0)
                {
                    Control_Plan_ReloadTreePlanEvent(result.AccItems);
                }
            }
        }

        /// <summary>
        /// Nested Grid subclass with only an empty constructor, so it behaves as a plain Grid.
        /// </summary>
        public class QHGrid : Grid
        {
            public QHGrid()
            {
            }
        }
    }
}
