/*
 * Hosts the editor's main view and connects the left account and material tree, the material
 * grids, the report tabs and events raised by download, upload, report, column-setting and command
 * managers. The constructor registers this instance with ControlManager, puts every tab on its
 * first page and wires all handlers. A left-tree selection is stored in currentTreeFilters and
 * pushed by ChangeSelectedTabItem to the content of the current tab. Background refresh callbacks
 * run that same step on the UI thread before they refresh tree items. The first Loaded event
 * installs the Manager hooks and queues startup work through CreateTask, and OpenHistoryTask
 * builds the task-list drawer in code.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Download;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Client.Controls.Upload;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using ELocalMateriayType = Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType;

namespace Prilarix.Editor.BaiduSEM.Client.Controls {
    public partial class MainControl {

        public MainControl() {

            // Publishes this instance through ControlManager before hotkeys load and before any
            // XAML element exists, so the rest of the client can reach the main control.
            Client.Common.ControlManager.MainControl = this;

            HotkeyManager.LoadConfig();
            InitializeComponent();

            // Root index 0 is the branch that ChangeSelectedTabItem routes to the Main tab
            // control.
            TabControl_Root.SelectedIndex = currentRootTabIndex = 0;



            // currentTabIndex is one field shared by the Main, RecommendMain and Assets tab
            // controls. Each of them starts on page 0 so that the shared value is valid for
            // whichever one becomes active. The report tabs keep their own index in
            // currentReportIndex.
            TabControl_Main.SelectedIndex = currentTabIndex = 0;
            TabControl_RecommendMain.SelectedIndex = currentTabIndex = 0;
            TabControl_Assets.SelectedIndex = currentTabIndex = 0;
            TabControl_Report.SelectedIndex = currentReportIndex = 0;
            // The handler is attached only after the initial SelectedIndex assignments, so those
            // assignments do not run it.
            TabControl_Root.SelectionChanged += TabControl_Root_SelectionChanged;

            // Each new tree selection replaces currentTreeFilters and is applied at once to the
            // visible tab.
            Control_LeftGuide.SelectedValuesHandle += LeftGuideControl_SelectedValuesHandle;
            Button_BackDownload.Click += Button_BackDownload_Click;
            Button_BackDownload_Report.Click += Button_BackDownload_Report_Click;

            this.Loaded += MainControl_Loaded;
            Button_SystemSet.Click += Button_SystemSet_Click;
            Control_Report.GetSelectAccount += GetAccountData;
            // GetType here is this class's own parameterless method, which maps the Main tab's
            // header to a material type. It is not object.GetType.
            Control_Report.GetCurrentType += GetType;

            Control_Account.GetSelectAccount += GetAccountData;


            // Marks the account's node in the material tree. The key is built from the platform,
            // the account id, 0 and the account id again. The message is set only when the status
            // is EStatus.Error; in every other case an empty string is passed.
            Control_Account.SetAccountErrorEvent += (info, ret) => {
                var msg = string.Empty;
                if (ret.Status == EStatus.Error) {
                    msg = "取回账号配额失败，请检查网络重试。";
                }
                Control_LeftGuide.MyTreeMaterial.SetDataError(Control_LeftGuide.MyTreeMaterial.GetKey((int)info.Plat, info.Aid, 0, info.Aid), msg);
            };

            Control_QuickAction.DownloadAccount += () => {
                Control_LeftGuide.RefreshSelectedQuota();
            };

            Control_QuickAction.GetSelectedAccount += GetIDs;
            // Lets the quick-action panel read the left tree's selection dictionary directly,
            // keyed as the tree returns it.
            Control_QuickAction.GetTreeSelectDic += () => {
                return Control_LeftGuide.SelectedValuePairs();
            };

            Control_Plan.ClickPlanNameEvent += (key) => {
                // The plan id comes from key.Tag, which must hold a boxed long for the cast to
                // work. Page 2 is the page the group-add handler below also opens for
                // Control_Group.
                Control_Group.JwDataGrid_Group.SetFilterCustomWhere("计划", key.Key, (WhereBuilder)(Prilarix.Data.V3.Sem.PlanList.PlanId == (long)key.Tag));
                TabControl_Main.SelectedIndex = 2;
            };


            Control_Group.ClickGroupNameEvent += (key) => {
                // One group click filters both the idea grid and the keyword grid by the same
                // group id. It then opens page 3, the page the keyword-add handler uses.
                Control_Idea.JwDataGrid_Idea.SetFilterCustomWhere("单元", key.Key, (WhereBuilder)(Prilarix.Data.V3.Sem.GroupList.GroupId == (long)key.Tag));
                Control_Keyword.JwDataGrid_Keyword.SetFilterCustomWhere("单元", key.Key, (WhereBuilder)(Prilarix.Data.V3.Sem.GroupList.GroupId == (long)key.Tag));
                TabControl_Main.SelectedIndex = 3;
            };

            // The add chain runs plan to group (page 2), group to keyword (page 3) and keyword to
            // idea (page 4). Each step switches the Main tab first, then calls the next grid's add
            // handler with the tree items as sender and null event args.
            Control_Plan.AGroupAdd += (trees) => {

                TabControl_Main.SelectedIndex = 2;
                Control_Group.Button_Add_Click(trees, null);
            };
            Control_Group.AKeyWordAdd += (trees) => {

                TabControl_Main.SelectedIndex = 3;
                Control_Keyword.Button_Add_Click(trees, null);
            };

            Control_Keyword.AIdeaAdd += (trees) => {

                TabControl_Main.SelectedIndex = 4;
                Control_Idea.Button_Add_Click(trees, null);
            };

            Control_Keyword.GetSelectAccount += GetAccountData;
            // Lets the keyword grid push a group selection back into the left tree. A tree
            // selection change then flows through LeftGuideControl_SelectedValuesHandle.
            Control_Keyword.SetSelectGroup += (selIds) => {
                Control_LeftGuide.SetSelect(selIds);
            };



            Control_Group.GetSelectAccount += GetAccountData;
            Control_Idea.GetSelectAccount += GetAccountData;
            ImportJBK.GetSelectAccount += GetAccountData;


            // Only material-download tasks refresh the tree. Every other task type is ignored
            // here.
            HistoryTask.RefreshTree += (type, plantype, accoutId) => {
                if (type != ETaskType.MaterialDownload) {
                    return;
                }
                RefreshTree(plantype, accoutId);
            };
            // This is an assignment, not a subscription, so HistoryTask has a single opener: the
            // drawer built by OpenHistoryTask.
            HistoryTask.OpenHistoryTasks = OpenHistoryTask;



            // Any exception raised while changing the button's visibility is logged and swallowed,
            // so the raiser is not interrupted.
            DownloadWorker.ShowBackDownloadButton += (visible) => {
                try {
                    if (visible) {
                        Button_BackDownload.Visibility = System.Windows.Visibility.Visible;
                    } else {
                        Button_BackDownload.Visibility = System.Windows.Visibility.Collapsed;
                    }
                } catch (Exception ex) {
                    log.Error("", ex);
                }
            };
            // Which RefreshTree overload is bound depends on the event's delegate type. One
            // overload takes a platform and an account id, the other an array of ids.
            DownloadWorker.RefreshTree += RefreshTree;
            ReportControl.RefreshTree += RefreshGrid;



            ReportControl.RefreshAccountReport += RefreshAccountReport;
            ColumnConfig.RefreshCurrentGrid += this.ReFillColumnConfig;


            // When the upload window asks to show its queue, the history-task drawer opens.
            UploadWindow.ShowUploadQueue += UploadQueueEvent;
            UploadSet.RefreshGrid += RefreshGrid;
            UploadSet.RefrshTree += RefreshTree;

            UploadWindow.RefreshGrid += RefreshGrid;
            UploadWindow.RefrshTree += RefreshTree;



            Button_ColumnSet.Click += ColumnDownLoadEvent;


            // Both batch tools read the same left-tree selection, so they work on exactly what the
            // user has checked.
            BatchTreeHelper.GetSelectedTrees += UploadEvent;
            ModuleBatchCopy.GetSelectedTrees += UploadEvent;

            {
                CommandManager.DeleteManager.Refresh += RefreshSpeedDataTax;
                // After a delete, a null or empty dictionary refreshes only the grid that matches
                // the material type. A non-empty one updates only the tree counts and does not
                // reload any grid. Types that have no case here, such as Account or Extension, do
                // nothing.
                CommandManager.DeleteManager.RefreshMater += (type, dic) => {
                    try {
                        if (dic == null || dic.Keys.Count <= 0) {
                            switch (type) {
                                case ELocalMateriayType.Plan: {
                                        Control_Plan.RefreshData();
                                        break;
                                    }
                                case ELocalMateriayType.Groupt: {
                                        Control_Group.RefreshData();
                                        break;
                                    }
                                case ELocalMateriayType.KeyWord: {
                                        Control_Keyword.RefreshData();
                                        break;
                                    }
                                case ELocalMateriayType.Idea: {
                                        Control_Idea.RefreshData();
                                        break;
                                    }
                                case ELocalMateriayType.Ocpc: {
                                        Control_Ocpc.RefreshData();
                                        break;
                                    }
                            }
                            return;
                        }
                        UpdateTreeMaterialCount(dic);
                    } catch (Exception ex) {
                        log.Error("", ex);
                    }
                };
                // A restore with a null or empty dictionary does nothing. Otherwise the tree fonts
                // are reset from the restored children first, and then the grid for that type
                // reloads.
                CommandManager.RestoreManager.RefreshMater += (type, dic) => {
                    try {
                        if (dic == null || dic.Keys.Count <= 0)
                            return;
                        Control_LeftGuide.ResetFontFromChildren(dic);
                        switch (type) {
                            case ELocalMateriayType.Plan: {
                                    Control_Plan.RefreshData();
                                    break;
                                }
                            case ELocalMateriayType.Groupt: {
                                    Control_Group.RefreshData();
                                    break;
                                }
                            case ELocalMateriayType.KeyWord: {
                                    Control_Keyword.RefreshData();
                                    break;
                                }
                            case ELocalMateriayType.Idea: {
                                    Control_Idea.RefreshData();
                                    break;
                                }
                            case ELocalMateriayType.Ocpc: {
                                    Control_Ocpc.RefreshData();
                                    break;
                                }
                        }
                    } catch (Exception ex) {
                        log.Error("", ex);
                    }
                };
                // Pause state, names and font weights in the tree follow delete-manager changes.
                // The two SetTree*Name events bind to different ChangeName overloads.
                CommandManager.DeleteManager.SetTreePause += NoPauseHanle;
                CommandManager.DeleteManager.SetTreeName += ChangeName;
                CommandManager.DeleteManager.SetTreeNewName += ChangeName;
                CommandManager.DeleteManager.SetFont += ChangeFontWeight;
                CommandManager.DeleteManager.SetFontGroup += ChangeFontWeightGroup;
            }

            // The loading image is hidden asynchronously through BeginInvoke.
            LoadingAccountTree(false);

            Button_AuthFail.Click += Button_AuthFail_Click;
            JwComboBoxOrg_Organization.SelectedChanged += OrgSelectedChanged;
            JwComboBoxOrg_Organization.RefreshOrg += RefreshOrg;
        }

        private void Button_AuthFail_Click(object sender, RoutedEventArgs e) {
            try {
                AuthFailManager.ShowAuthFail();
            } catch (Exception ex) {
                log.Error("", ex);
            }
        }

        /// <summary>
        /// Runs when the column configuration changes and refreshes the columns of every grid.
        /// Keyword and OCPC use ResetColumn instead of RefreshColumn. All the calls share one try,
        /// so an exception in one grid skips the grids after it and is only logged.
        /// </summary>
        private void ReFillColumnConfig() {

            try {
                Control_Account.ReFillGridData();
                Control_Plan.RefreshColumn();
                Control_Group.RefreshColumn();
                Control_Keyword.ResetColumn();
                Control_Idea.RefreshColumn();
                Control_Ocpc.ResetColumn();


                Control_SearchWord.RefreshColumn();
                Control_BaseReport.RefreshColumn();
            } catch (Exception ex) {
                log.Error("", ex);
            }

        }

        /// <summary>
        /// 刷新物料树左树
        /// </summary>
        /// <param name="plattype"></param>
        /// <param name="id"></param>
        private void RefreshTree(int plattype, long id) {

            try {
                // Dispatcher.Invoke is synchronous, so the current tab has reapplied the filters
                // before the tree item below refreshes. The tree refresh itself runs on the
                // calling thread.
                TabControl_Main.Dispatcher.Invoke(() => {
                    ChangeSelectedTabItem(currentTreeFilters);
                });
                Control_LeftGuide.RefreshCertainTreeMaterialItem(plattype, id, null);
            } catch (Exception ex) {
                log.Error("刷新树", ex);
            }
        }

        /// <summary>
        /// 刷新物料左树
        /// </summary>
        /// <param name="ids"></param>
        private void RefreshTree(long[] ids) {

            try {
                TabControl_Main.Dispatcher.Invoke(() => {
                    ChangeSelectedTabItem(currentTreeFilters);
                });
                foreach (var id in ids) {

                    // Each id is refreshed with platform 0. A null array throws inside the try and
                    // is only logged.
                    Control_LeftGuide.RefreshCertainTreeMaterialItem(0, id, null);
                }

            } catch (Exception ex) {
                log.Error("刷新树", ex);
            }
        }

        private void UpdateTreeMaterialCount(Dictionary<long, List<long>> dic) {
            try {
                var counts = new Dictionary<int, Dictionary<long, List<long>>>();
                // The dictionary is wrapped under platform key 0, which is the shape
                // RefreshMaterialItems takes.
                counts[0] = dic;
                Control_LeftGuide.RefreshMaterialItems(counts);
            } catch (Exception ex) {
                log.Error("刷新树", ex);
            }
        }

        /// <summary>
        /// 刷新Grid
        /// </summary>
        private void RefreshGrid() {

            try {

                TabControl_Main.Dispatcher.Invoke(() => {


                    // Always indexes TabControl_Main with the shared currentTabIndex, whatever the
                    // root tab is. A missing item or content that is not IMainControlContent skips
                    // the refresh, and an index out of range throws and is logged.
                    var tabControl = TabControl_Main.Items[currentTabIndex] as JwTabControlItem;
                    (tabControl?.Content as IMainControlContent)?.RefreshData();
                });
            } catch (Exception ex) {
                log.Error("", ex);

            }

        }



        /// <summary>
        /// 刷新账户
        /// </summary>
        /// <param name="accID"></param>
        private void RefreshAccountReport(List<long> accID) {
            try {

                // The account grid refresh is marshalled to the UI thread synchronously through
                // the Main tab's dispatcher.
                TabControl_Main.Dispatcher.Invoke(() => {



                    Control_Account.RefreshDataGridData(accID);
                });
            } catch (Exception ex) {
                log.Error("", ex);
            }
        }


        /// <summary>
        /// 切换主账户
        /// </summary>
        /// <param name="item"></param>
        private void TabControl_MainItem_MainTreeSelectionChanged(List<MLeftTreeFilter> item) {

            // Has no try of its own, so an index outside TabControl_Main.Items throws to the
            // caller. Content that is not IMainControlContent is skipped quietly.
            var tabControl = TabControl_Main.Items[currentTabIndex] as JwTabControlItem;
            var content = tabControl?.Content as IMainControlContent;
            if (content == null)
                return;
            content.RefreshData(item);

            // On the account tab the account grid is also refreshed with the ids of the accounts
            // selected in the tree. If no account is selected, that extra refresh is skipped.
            if (tabControl.Name.Equals("TabItem_Account")) {
                var accItem_selected = new List<long>();
                var accItems = GetAccountData();
                if (accItems == null || accItems.Count == 0)
                    return;
                accItem_selected = accItems.Select(accItem => MyConvert.ToLong(accItem.Aid, 0)).ToList();

                Control_Account.RefreshDataGridData(accItem_selected);
            }

        }

        private void Button_BackDownload_Click(object sender, RoutedEventArgs e) {


            try {
                // Focus moves to the next element before the drawer opens.
                Button_BackDownload.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));

                OpenHistoryTask();
            } catch (Exception ex) {

                log.Error("百度搜索词下载任务出现错误", ex);
            }
        }

        private void Button_BackDownload_Report_Click(object sender, RoutedEventArgs e) {


            try {

                TrackingManager.ClickAsync(ETrackCode.System, 1006001, "后台任务操作栏", "");
                // Opens the report task list as a popup owned by the application's main window.
                // The task list opened by the other button is a drawer instead.
                ShellWindow.PopupShowDialog("效果报表 - 任务列表", new HistoryTaskWorker(), Application.Current.MainWindow);

            } catch (Exception ex) {

                log.Error("百度搜索词下载任务出现错误", ex);
            }
        }

        /// <summary>
        /// These three expressions are the selection providers handed to child controls and batch
        /// tools. Each call reads the left tree again, so callers always see the current selection.
        /// </summary>
        List<QuaveNor.Ellanix.V4.Account.AccItem> GetAccountData() => Control_LeftGuide.SelectedAccs();

        List<long> GetIDs() => Control_LeftGuide.GetSelectIds();

        ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> UploadEvent() => Control_LeftGuide.SelectedValuePairs();

        private void LeftGuideControl_SelectedValuesHandle(List<MLeftTreeFilter> data) {
            currentTreeFilters = data;
            ChangeSelectedTabItem(currentTreeFilters);
        }




        private void MainControl_Loaded(object sender, RoutedEventArgs e) {

            // Loaded can fire again when the control is re-attached to the visual tree. The flag
            // keeps the hooks and the startup queue to a single setup.
            if (isLoaddedMain) return;

            Manager.RefleshAccount = (accounts) => Control_LeftGuide.LeftGudie_LoadRequest(accounts);
            // The accounts argument is ignored. GetSelectedOrgs also reloads the left tree's
            // accounts as a side effect.
            Manager.GetSelectAccount = (accounts) => GetSelectedOrgs();

            CreateTask();

            isLoaddedMain = true;
        }

        private void Button_SystemSet_Click(object sender, RoutedEventArgs e) {
            try {

                ShellWindow.PopupShowDialog("系统设置", new ModuleSystemSet(), Application.Current.MainWindow);
            } catch (Exception ex) {
                log.Error("系统设置出错", ex);
            }
        }

        /// <summary>
        /// Reloads the grid for the material type first and then the tree items for the ids. A null
        /// id list refreshes the grid only.
        /// </summary>
        private void RefreshSpeedDataTax(ELocalMateriayType type, List<long> ids) {
            try {
                switch (type) {
                    case ELocalMateriayType.Plan: {
                            Control_Plan.RefreshData();
                            break;
                        }
                    case ELocalMateriayType.Groupt: {
                            Control_Group.RefreshData();
                            break;
                        }
                    case ELocalMateriayType.KeyWord: {
                            Control_Keyword.RefreshData();
                            break;
                        }
                    case ELocalMateriayType.Idea: {
                            Control_Idea.RefreshData();
                            break;
                        }
                    case ELocalMateriayType.Ocpc: {
                            Control_Ocpc.RefreshData();
                            break;
                        }
                }
                if (ids == null)
                    return;
                RefreshTree(ids.ToArray());
            } catch (Exception ex) {
                log.Error("", ex);
            }
        }

        private void NoPauseHanle(ELocalMateriayType type, ConcurrentDictionary<long, List<long>> dic, bool isPause) {
            Control_LeftGuide.SetPause(type, dic, isPause);
        }
        private void ChangeFontWeight(ELocalMateriayType type, ConcurrentDictionary<long, List<long>> dic, System.Windows.FontWeight state) {
            Control_LeftGuide.SetFont(type, dic, state);
        }
        private void ChangeFontWeightGroup(ELocalMateriayType type, ConcurrentDictionary<long, List<long>> dic, System.Windows.FontWeight state) {
            Control_LeftGuide.SetFontGroup(type, dic, state);
        }
        private void ChangeName(ELocalMateriayType type, ConcurrentDictionary<long, List<long>> dic, string state) {
            Control_LeftGuide.SetName(type, dic, state);
        }
        private void ChangeName(ELocalMateriayType type, ConcurrentDictionary<long, List<KeyValueItem>> dic) {
            Control_LeftGuide.SetName(type, dic);
        }

        /// <summary>
        /// Starts the task queue and adds four jobs in order: reload the org tree, reload tree
        /// events, show the trial prompt and clear temp files. RefreshOrg calls this again between
        /// its start and end markers.
        /// </summary>
        private void CreateTask() {

            TaskQueue.Initialize();
            TaskQueue.Start();
            TaskQueue.Add(ReLoadOrgClassFromClient, Array.Empty<object>());
            TaskQueue.Add(Control_LeftGuide.ReLoad_TreeEvents, Array.Empty<object>());
            TaskQueue.Add(ShowApplyForTrial, Array.Empty<object>());
            TaskQueue.Add(ClearJbkTempFiles, Array.Empty<object>());
        }

        private void ShowApplyForTrial(object state) {
            InvokeHelper.Invoke(() => {
                // The trial dialog appears only when AppConfig.PerDetail.Editor is false. It is
                // modal and owned by this control's window.
                if (!AppConfig.PerDetail.Editor) {
                    new ApplyForATrial() { Owner = Window.GetWindow(this) }.ShowDialog();
                }
            }, null, true, DispatcherPriority.Normal);
        }

        private void ClearJbkTempFiles(object state) {
            InvokeHelper.Invoke(() => {
                // Deletes every recorded temp file that still exists on disk. Whenever a file is
                // deleted, the stored record list is replaced with an empty list; if no recorded
                // file exists, the list is left as it is.
                var files = QuaveNor.Config.GetJbkTempFileRecordList();
                if (files.Count > 0) {
                    foreach (var file in files) {
                        if (File.Exists(file)) {
                            File.Delete(file);
                            QuaveNor.Config.SetJbkTempFileRecordList(new List<string>());
                        }
                    }
                }
            }, null, true, DispatcherPriority.Normal);
        }

        private void JwDrawer_Closed(object sender, RoutedEventArgs e) {
            try {
                (sender as JwDrawer).Content = null;
                ContentControl_JwDrawer.Content = null;
            } catch (Exception ex) {
                log.Error("", ex);
            }
        }

        private void OpenHistoryTask() {
            try {

                TrackingManager.ClickAsync(ETrackCode.System, 1004001, "后台任务操作栏", "");
                // Any previous drawer is removed from the host before a new one is built.
                ContentControl_JwDrawer.Content = null;


                var _JwDrawer = new JwDrawer();
                _JwDrawer.Dock = Dock.Right;
                // With ShowMask and MaskCanClose set, the drawer overlays the view from the right
                // and closes when the mask is clicked.
                _JwDrawer.MaskCanClose = true;
                _JwDrawer.ShowMask = true;
                _JwDrawer.ShowMode = JwDrawerShowMode.Overlap;
                _JwDrawer.Closed += JwDrawer_Closed;

                var marginTop = 40;
                // The top margin is 40, except when StartProductType cast to int equals 199, in
                // which case it is 0.
                if ((int)AppConfig.StartProductType == 199) {
                    marginTop = 0;
                }
                var layoutBorder = new Border {

                    BorderBrush = this.FindResource("AccentBaseColorBrush") as Brush,
                    BorderThickness = new Thickness(1),
                    CornerRadius = new CornerRadius(3),
                    Margin = new Thickness(0, marginTop, 0, 0),
                    Background = Brushes.White
                };
                var layoutGrid = new Grid {
                    Background = Brushes.Transparent
                };
                // Row 0 is sized to the title bar. Row 1 takes all the remaining height for the
                // task list.
                layoutGrid.RowDefinitions.Add(new RowDefinition() {
                    Height = GridLength.Auto
                });
                layoutGrid.RowDefinitions.Add(new RowDefinition() {
                    Height = new GridLength(1, GridUnitType.Star)
                });


                // FindResource throws when a key is missing, so the fallbacks of 40 and 14 apply
                // only when the resource exists but is not a double.
                var titleBarGrid = new Border {
                    Height = (this.FindResource("Size/Height/TitleBar") as double?) ?? 40,
                    Background = this.FindResource("TitleBarBackgroundBrush") as Brush,
                    CornerRadius = new CornerRadius(3, 3, 0, 0)
                };
                var titleGrid = new Grid();
                titleBarGrid.Child = titleGrid;
                titleGrid.ColumnDefinitions.Add(new ColumnDefinition());
                titleGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

                var textblockTitleBar = new TextBlock() {
                    Padding = new Thickness(0),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Center,
                    FontSize = (this.FindResource("Size/FontSize/Default") as double?) ?? 14,
                    Foreground = this.FindResource("TitleBarForegroundBrush") as Brush,
                    Text = "任务列表",
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    TextWrapping = TextWrapping.NoWrap,
                    Margin = new Thickness(20, 0, 0, 0)
                };
                // IsCancel lets the Escape key press the button. Together with the click handler
                // below, the Escape key closes the drawer.
                var btnTitleBarCancel = new Button {
                    ToolTip = "关闭窗口",
                    IsCancel = true,
                    IsTabStop = false,
                    Width = (this.FindResource("Size/Height/TitleBar") as double?) ?? 40,
                    Height = (this.FindResource("Size/Height/TitleBar") as double?) ?? 40,
                    Style = this.FindResource("Button/Style/TitleBarClose") as Style,
                };
                btnTitleBarCancel.Click += (object sender, RoutedEventArgs e) => {
                    _JwDrawer.IsOpen = false;
                };

                titleGrid.Children.Add(textblockTitleBar);

                titleGrid.Children.Add(btnTitleBarCancel);


                Grid.SetColumn(textblockTitleBar, 0);
                Grid.SetColumn(btnTitleBarCancel, 1);

                layoutGrid.Children.Add(titleBarGrid);
                Grid.SetRow(titleBarGrid, 0);

                var contentBorder = new Border {
                    Padding = new Thickness(20),
                    CornerRadius = new CornerRadius(0, 0, 3, 3),
                };
                var contentGrid = new Grid();
                contentBorder.Child = contentGrid;

                // Each opening hosts a fresh HistoryTaskWorker instance.
                contentGrid.Children.Add(new HistoryTaskWorker());

                layoutGrid.Children.Add(contentBorder);
                Grid.SetRow(contentBorder, 1);

                layoutBorder.Child = layoutGrid;
                _JwDrawer.Content = layoutBorder;


                // The drawer is placed into the host ContentControl first and opened only after
                // that.
                ContentControl_JwDrawer.Content = _JwDrawer;


                _JwDrawer.IsOpen = true;
                ContentControl_JwDrawer.Background = Brushes.Transparent;

            } catch (Exception ex) {
                log.Error("任务列表栏", ex);
            }

        }


    }
}
