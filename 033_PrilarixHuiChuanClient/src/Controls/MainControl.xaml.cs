/*
 * Hosts a workspace made of a root tab control with nested tab controls for plans, creatives,
 * reports and components, a left account tree (Control_LeftGuide), and a host
 * (ContentControl_JwDrawer) that holds one drawer at a time. The constructor wires grid, tree and
 * static manager events to private handlers, and the Loaded handler queues the startup work once.
 * Tree filter changes and task, upload or delete notifications end in RefreshCurrentTab, which
 * picks the visible page from cached tab indexes and calls IMainControlContent.RefreshData with
 * the stored treeFilters. Tab changes update those cached indexes and build each sub-tab's grid
 * columns the first time it is shown. The batch add, smart create, smart import and history
 * buttons build drawers in code and restore button state when those drawers close.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Control;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Component;
using Prilarix.HuiChuan.Client.Controls.Download;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorCreative;
using Prilarix.HuiChuan.Client.Controls.SmartCreate;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using Prilarix.HuiChuan.Client.Controls.Template;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using AuthFailManager = Prilarix.ExControl.AuthFailManager;
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;
using LogManager = Prilarix.HuiChuan.Client.Log;
using VieInit = Prilarix.HuiChuan.Client.Manager.VieInit;
using ApplyForATrial = Prilarix.QianChuan.Client.Controls.ApplyForATrial;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class MainControl : UserControl, IComponentConnector
    {
        /// <summary>
        /// Compared with AppConfig.StartProductType cast to int in ShowHistoryTasks; when they are
        /// equal, the history drawer's outer border gets a top margin of 0 instead of 40.
        /// </summary>
        private const int EmbeddedProductType = 199;

        /// <summary>
        /// Platform value passed to Control_LeftGuide.RefreshNode by RefreshAccountNodes and
        /// RefreshAccountNode, whose callers supply only account ids; RefreshTreeAfterTask and
        /// RefreshTreeNode pass the caller's own plat instead.
        /// </summary>
        private const int TreePlatform = 8;

        /// <summary>
        /// Headers of the TabControl_Main items. GetCurrentMaterialType, RefreshMainTab,
        /// RefreshCurrentGrid and TabControl_Root_SelectionChanged compare them with
        /// JwTabControlItem.Header by exact, case-sensitive string equality, so they must match the
        /// header values set on the tab items; a header that matches none falls to the Account
        /// default in GetCurrentMaterialType. HeaderPlan and HeaderGroup also serve as the
        /// filter-tag key when a double-click filters another grid.
        /// </summary>
        private const string HeaderAccount = "TabAccount";
        private const string HeaderPlan = "TabPlan";
        private const string HeaderGroup = "TabGroup";
        /// <summary>
        /// Unlike its neighbours, this header holds display text. GetCurrentMaterialType uses it
        /// both as the gate into the feed-idea branch on root tab 0 and as the switch case that
        /// maps to ELocalMateriayType.Idea.
        /// </summary>
        private const string HeaderIdea = "账户流量";
        private const string HeaderKeyword = "TabKeyword";
        private const string HeaderSemIdea = "TabSemIdea";
        private const string HeaderProceduralIdea = "TabProceduralIdea";
        private const string HeaderSeniorCreative = "TabSeniorCreative";

        /// <summary>
        /// Report sub-tab headers that GetCurrentMaterialType checks before it falls back to the
        /// report-type group box index.
        /// </summary>
        private const string HeaderReportSearchWord = "TabReportSearchWord";
        private const string HeaderReportRegion = "TabReportRegion";
        private const string HeaderReport = "TabReport";

        /// <summary>
        /// Headers of the TabControl_Component items. Each one selects which nested component tab
        /// control GetCurrentMaterialType and TabControl_Root_SelectionChanged consult.
        /// </summary>
        private const string HeaderComponentText = "TabComponentText";
        private const string HeaderComponentImage = "TabComponentImage";
        private const string HeaderComponentApp = "TabComponentApp";
        private const string HeaderComponentClue = "TabComponentClue";
        private const string HeaderComponentLabel = "TabComponentLabel";
        private const string HeaderComponentGoods = "TabComponentGoods";

        /// <summary>
        /// Sub-tab headers and type names. InitSemColumns and InitComponentColumns switch on them,
        /// and GetCurrentMaterialType reads several of them from the component sub-tabs.
        /// GoodsWindow, GoodsCard, HotGuide, ServiceBooking, GoodsHologram, AndroidAppDetail and
        /// IosAppDetail appear in both switches and lead to a different control in each. For
        /// example, GoodsWindow initializes Control_SEMSeniorWindow in InitSemColumns and
        /// Control_ComponentGoodsWindowControl in InitComponentColumns.
        /// </summary>
        private const string TextStructDescription = "StructDescription";
        private const string TextLongText = "LongText";
        private const string TextShortText = "ShortText";
        private const string TextHighlights = "Highlights";
        private const string TextSearchThreePic = "SearchThreePic";
        private const string TextSearchBigPic = "SearchBigPic";
        private const string TextSinglePic = "SinglePic";
        private const string TextAndroidApp = "AndroidApp";
        private const string TextAndroidAppDetail = "AndroidAppDetail";
        private const string TextIosApp = "IosApp";
        private const string TextIosAppDetail = "IosAppDetail";
        private const string TextPhone = "Phone";
        private const string TextForm = "Form";
        private const string TextLongChain = "LongChain";
        private const string TextShortChain = "ShortChain";
        private const string TextShortLabelChain = "ShortLabelChain";
        private const string TextHotGuide = "HotGuide";
        private const string TextLongLabelChain = "LongLabelChain";
        private const string TextGoodsCard = "GoodsCard";
        private const string TextGoodsContentDetails = "GoodsContentDetails";
        private const string TextGoodsWindow = "GoodsWindow";
        private const string TextGoodsHologram = "GoodsHologram";
        private const string TextServiceBooking = "ServiceBooking";

        /// <summary>
        /// Names that appear only among the senior-creative sub-tabs and are consumed by
        /// InitSemColumns.
        /// </summary>
        private const string TextHunter = "Hunter";
        private const string TextTagAbstract = "TagAbstract";
        private const string TextSubChain = "SubChain";
        private const string TextImgLink = "ImgLink";
        private const string TextGoldenzone = "Goldenzone";
        private const string TextLabeltext = "Labeltext";
        private const string TextPopularBooth = "PopularBooth";
        private const string TextPTMixed = "PTMixed";
        private const string TextNebulaBanner = "NebulaBanner";
        private const string TextSupreme = "Supreme";
        private const string TextArticleDetails = "ArticleDetails";
        private const string TextCardSubChain = "CardSubChain";
        private const string TextIndustrySenior = "IndustrySenior";
        private const string TextProductDetails = "ProductDetails";
        private const string TextPanorama = "Panorama";
        private const string TextAtlas = "Atlas";
        private const string TextTitleAtlas = "TitleAtlas";
        private const string TextNavigationSupreme = "NavigationSupreme";
        private const string TextSeniorAndroid = "SeniorAndroid";
        private const string TextSeniorIosApp = "SeniorIosApp";

        /// <summary>
        /// Labels passed to TrackingManager.ClickAsync and text placed in the drawers and dialogs
        /// built here; HistoryTaskTitle, CloseToolTip and SmartCreateTitle are assigned as literal
        /// display text.
        /// </summary>
        private const string TrackHistoryTask = "HistoryTask";
        private const string TrackHistoryTaskClose = "HistoryTaskClose";
        private const string TrackSmartCreateConfirm = "SmartCreateConfirm";
        private const string HistoryTaskTitle = "HistoryTaskTitle";
        private const string CloseToolTip = "Close";
        private const string SmartCreateTitle = "SmartCreateTitle";
        /// <summary>
        /// Substring searched for in the Account table's stored DeliveryMode value. A non-empty
        /// stored value that contains it puts the account into the batch-add or smart-create
        /// account list without a remote lookup.
        /// </summary>
        private const string FeedDeliveryModeText = "FeedDeliveryMode";

        /// <summary>
        /// Resource keys resolved with FindResource in ShowHistoryTasks. FindResource throws when a
        /// key cannot be found; the surrounding catch then logs the error and no drawer is shown. A
        /// resource of the wrong type yields null through the as casts, and the numeric ones then
        /// fall back to 40 or 14.
        /// </summary>
        private const string ResourceBorderBrush = "DrawerBorderBrush";
        private const string ResourceHeaderHeight = "DrawerHeaderHeight";
        private const string ResourceHeaderBackground = "DrawerHeaderBackground";
        private const string ResourceFontSize = "DrawerTitleFontSize";
        private const string ResourceForeground = "DrawerTitleForeground";
        private const string ResourceCloseButtonStyle = "DrawerCloseButtonStyle";

        /// <summary>
        /// The list fields and _ModelLevel are created, and ControlManager.MainControl is set,
        /// before InitializeComponent runs, so anything reached during XAML loading already finds
        /// them. Every tab index is set to 0 before TabControl_Root.SelectionChanged is subscribed,
        /// so those initial selections never run the root handler. Most of the subscriptions below
        /// are to static events of other classes, not to child controls.
        /// </summary>
        public MainControl()
        {
            this.failedAccountIds = new List<long>();
            this.initializedSemColumns = new List<string>();
            this.initializedComponentColumns = new List<string>();
            this.treeFilters = new List<MLeftTreeFilter>();
            this._ModelLevel = new ModelLevel();
            ControlManager.MainControl = this;
            HotkeyManager.LoadConfig();
            this.InitializeComponent();
            // Each assignment also stores 0 in the matching cached index, so the Refresh methods
            // read Items[0] of every tab control until a selection change updates the cache.
            this.TabControl_Root.SelectedIndex = (this.rootTabIndex = 0);
            this.TabControl_Main.SelectedIndex = (this.mainTabIndex = 0);
            this.TabControl_Material.SelectedIndex = (this.materialTabIndex = 0);
            this.TabControl_Report.SelectedIndex = (this.reportTabIndex = 0);
            this.TabControl_SEMCreative.SelectedIndex = (this.semCreativeTabIndex = 0);
            this.TabControl_Component.SelectedIndex = (this.componentTabIndex = 0);
            this.TabControl_Component_Text.SelectedIndex = (this.componentTextTabIndex = 0);
            this.TabControl_Component_Image.SelectedIndex = (this.componentImageTabIndex = 0);
            this.TabControl_Component_APP.SelectedIndex = (this.componentAppTabIndex = 0);
            this.TabControl_Component_Clue.SelectedIndex = (this.componentClueTabIndex = 0);
            this.TabControl_Component_Label.SelectedIndex = (this.componentLabelTabIndex = 0);
            this.TabControl_Component_Goods.SelectedIndex = (this.componentGoodsTabIndex = 0);
            this.TabControl_Root.SelectionChanged += this.TabControl_Root_SelectionChanged;
            this.Control_LeftGuide.ValueFilterChanged += this.Control_LeftGuide_ValueFilterChanged;
            this.Button_BackDownload.Click += this.Button_BackDownload_Click;
            this.Button_BackDownload_Report.Click += this.Button_BackDownloadReport_Click;
            this.Button_SystemSet.Click += this.Button_SystemSet_Click;
            this.Button_SmartCreate.Click += this.Button_SmartCreate_Click;
            this.Button_SmartImport.Click += this.Button_SmartImport_Click;
            this.Button_BatchAdd.Click += this.Button_BatchAdd_Click;
            base.Loaded += this.MainControl_Loaded;
            this.Control_QuickAction.DownloadAccount += this.DownloadSelectedAccounts;
            this.Control_QuickAction.GetSelectedAccount += this.GetSelectedAccountIds;
            this.Control_QuickAction.GetTreeSelectDic += this.GetTreeSelectDic;
            DeleteManager.SetTreeName += this.SetTreeName;
            DeleteManager.SetTreeNewName += this.SetTreeNewName;
            // RefreshTreeAfterTask is shared by HistoryTask.RefreshTree, UploadSet.RefrshTree and
            // UploadWindow.RefrshTree. Finished history, upload-set and upload-window tasks
            // therefore all refresh the current tab and then the named tree node, while download
            // tasks are ignored there.
            HistoryTask.RefreshTree += new Action<ETaskType, int, long>(this.RefreshTreeAfterTask);
            ReportControl.RefreshTree += this.RefreshCurrentGrid;
            ReportControl.GetCurrentType += this.GetCurrentMaterialType;
            ColumnConfig.RefreshCurrentGrid += this.ReloadAllColumns;
            // This is a plain assignment, unlike the += subscriptions around it, so it replaces
            // whatever HistoryTask.OpenHistoryTasks held. The report-download button and any other
            // caller of that static delegate then open this control's history drawer.
            HistoryTask.OpenHistoryTasks = new Action(this.ShowHistoryTasks);
            // Three separate static hooks share GetSelectedTrees, so batch copy, module tree and
            // batch tree code all read the selection of the same left tree.
            ModuleBatchCopy.GetSelectedTrees += this.GetSelectedTrees;
            ModuleTree.GetSelectedTrees += this.GetSelectedTrees;
            BatchTreeHelper.GetSelectedTrees += this.GetSelectedTrees;
            DeleteManager.Refresh += this.DeleteManager_Refresh;
            DeleteManager.SetFont += this.SetTreeFont;
            this.Control_Report.GetSelectAccount += this.GetSelectedAccounts;
            this.Control_Group.ReloadTreeGroupEvent += this.ReloadTree;
            this.Control_Plan.ReloadTreePlanEvent += this.ReloadTree;
            UploadWindow.ShowUploadQueue += this.UploadWindow_ShowUploadQueue;
            UploadSet.RefreshGrid += this.RefreshCurrentGrid;
            UploadSet.RefrshTree += new Action<ETaskType, int, long>(this.RefreshTreeAfterTask);
            UploadWindow.RefreshGrid += this.RefreshCurrentGrid;
            UploadWindow.RefrshTree += new Action<ETaskType, int, long>(this.RefreshTreeAfterTask);
            // The report column-set control is shown without its date range and compare options;
            // RefreshCurrentGrid reads its dates from Control_Report.DateFrame_SelectRange
            // instead.
            this.Control_Report_ColumnSet.DateFrame_SelectRange.Visibility = Visibility.Collapsed;
            this.Control_Report_ColumnSet.CheckBox_Compare.Visibility = Visibility.Collapsed;
            // Control_Report receives the cached mainTabIndex, which
            // TabControl_Root_SelectionChanged updates, rather than a live read of
            // TabControl_Main.SelectedIndex.
            this.Control_Report.GetMainTabSelectIndex = new Func<int>(this.GetMainTabSelectIndex);
            base.SizeChanged += this.MainControl_SizeChanged;
            this.Control_Group.DoubleClickEvent += this.Control_Group_DoubleClick;
            this.Control_Plan.DoubleClickEvent += this.Control_Plan_DoubleClick;
            // All three grids send filter-tag closes to CloseFilterHeader, which removes the tag
            // from all three. This matches the plan double-click, which sets the same filter on
            // all three together.
            this.Control_Keyword.FilterHeaderCloseAction = new Action<string>(this.CloseFilterHeader);
            this.Control_SEMIdea.FilterHeaderCloseAction = new Action<string>(this.CloseFilterHeader);
            this.Control_Idea.FilterHeaderCloseAction = new Action<string>(this.CloseFilterHeader);
            // Hides the loading image through SetLoading's queued dispatcher call.
            this.SetLoading(false);
            this.Button_SmartCreate.Visibility = Visibility.Visible;
            this.Button_AuthFail.Click += this.Button_AuthFail_Click;
        }

        /// <summary>
        /// Like most handlers in this class, it catches every exception and logs it under the
        /// "MainControl.xaml" tag, so a failing action does not propagate out of the WPF event.
        /// </summary>
        private void Button_AuthFail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AuthFailManager.ShowAuthFail();
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Handles a double-click in the plan grid. It filters the keyword grid, the big-picture
        /// idea grid (only when that view is loaded) and the SEM idea grid to PlanId == planId,
        /// labelled with HeaderPlan and the plan name, and passes the same plan to
        /// Control_Idea.DoubleClick. It then switches TabControl_Main to index 4 for
        /// EDeliveryMode.Feed and to index 3 for any other mode. Example: plan 1001 in Feed mode
        /// ends on tab 4, the index Button_SmartImport_Click treats as the idea page.
        /// </summary>
        private void Control_Plan_DoubleClick(long planId, string planName, EDeliveryMode deliveryMode)
        {
            try
            {
                this.Control_Keyword.JwDataGrid_Keyword.SetFilterCustomWhere(HeaderPlan, planName, Prilarix.Data.V3.HuiChuan.PlanList.PlanId == planId);
                // The idea control swaps its content by style. The as cast yields null when
                // another style is loaded, and in that case only Control_Idea.DoubleClick applies
                // the plan.
                Idea_BigPicControl bigPicControl = this.Control_Idea.ContentControl_Idea.Content as Idea_BigPicControl;
                if (bigPicControl != null)
                {
                    bigPicControl.JwDataGrid_Idea.SetFilterCustomWhere(HeaderPlan, planName, Prilarix.Data.V3.HuiChuan.PlanList.PlanId == planId);
                }
                this.Control_Idea.DoubleClick(HeaderPlan, planId, planName);
                this.Control_SEMIdea.JwDataGrid_SEMIdea.SetFilterCustomWhere(HeaderPlan, planName, Prilarix.Data.V3.HuiChuan.PlanList.PlanId == planId);
                switch (deliveryMode)
                {
                    case EDeliveryMode.Feed:
                        this.TabControl_Main.SelectedIndex = 4;
                        break;
                    default:
                        this.TabControl_Main.SelectedIndex = 3;
                        break;
                }
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Handles a double-click in the group grid. It filters the plan grid to GroupId == groupId
        /// under the HeaderGroup tag, then moves TabControl_Main to index 2, the index whose grid
        /// Button_SmartImport_Click treats as the plan grid.
        /// </summary>
        private void Control_Group_DoubleClick(long groupId, string groupName)
        {
            try
            {
                this.Control_Plan.JwDataGrid_Plan.SetFilterCustomWhere(HeaderGroup, groupName, Prilarix.Data.V3.HuiChuan.GroupList.GroupId == groupId);
                this.TabControl_Main.SelectedIndex = 2;
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Runs only from MainControl_Loaded behind the isLoaded guard, so the queue receives these
        /// tasks once per control instance.
        /// </summary>
        private void RunStartupTasks()
        {
            // The startup queue (VieInit's FIFO queue) runs in this order: data stores and login first,
            // then the about data, the account permissions and the accounts, then the tree that needs
            // the accounts, then the data permissions, and last the trial check.
            VieInit.AddFIFOTask(state => MainControl.InitDataAndLogin(), new object[0]);
            VieInit.AboutInit();
            VieInit.PermissionInit();
            VieInit.AccountInit();
            VieInit.AddFIFOTask(new Action<object>(this.Control_LeftGuide.LoadTree), new object[0]);
            VieInit.DataPermissionInit();
            VieInit.AddFIFOTask(new Action<object>(this.CheckTrialPermission), new object[0]);
        }

        /// <summary>
        /// Static, and queued as the first startup task. It initializes the HuiChuan data manager,
        /// then the Ellanix data manager, then login, in that order.
        /// </summary>
        private static void InitDataAndLogin()
        {
            Prilarix.Data.V3.Huichuan.DataManager.Init();
            Prilarix.Data.V3.Ellanix.DataManager.Init();
            Prilarix.Login.V3.Login.Init();
        }

        /// <summary>
        /// Matches the Action&lt;object&gt; shape the startup queue takes and ignores state. The
        /// trial check itself is handed to InvokeHelper.Invoke at Normal priority.
        /// </summary>
        private void CheckTrialPermission(object state)
        {
            InvokeHelper.Invoke(new Action(this.ShowTrialIfNoPermission), null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Adapters that let Control_QuickAction reach the left tree without a direct reference:
        /// the selected trees, the selected account ids, and a download of the selected accounts.
        /// </summary>
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetTreeSelectDic()
        {
            return this.Control_LeftGuide.GetSelectedTrees();
        }

        private List<long> GetSelectedAccountIds()
        {
            return this.Control_LeftGuide.GetSelectedAccountIds();
        }

        private void DownloadSelectedAccounts()
        {
            this.Control_LeftGuide.DownloadSelectedAccounts();
        }

        /// <summary>
        /// Both the history button and UploadWindow.ShowUploadQueue end here. Because sender and e
        /// are unused, the upload path can pass null for both.
        /// </summary>
        private void Button_BackDownload_Click(object sender, RoutedEventArgs e)
        {
            this.ShowHistoryTasks();
        }

        /// <summary>
        /// Builds the history-task drawer in code on every call: a right-docked drawer that closes
        /// on a mask click, holding a border with a two-row grid. The grid has an auto-height
        /// header with a title and a close button, and a star-height body with a new
        /// HistoryTaskWorker. Any drawer already in ContentControl_JwDrawer is dropped first, so
        /// only one drawer is hosted. Its Closed handler is SmartCreateDrawer_Closed, so closing it
        /// also re-enables Button_SmartCreate and clears the PreviewItemData collections.
        /// </summary>
        private void ShowHistoryTasks()
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.PageChange, 1002001L, TrackHistoryTask, HeaderAccount);
                this.ContentControl_JwDrawer.Content = null;
                JwDrawer jwDrawer = new JwDrawer();
                jwDrawer.Dock = Dock.Right;
                jwDrawer.MaskCanClose = true;
                jwDrawer.ShowMask = true;
                jwDrawer.ShowMode = JwDrawerShowMode.Press;
                jwDrawer.Closed += this.SmartCreateDrawer_Closed;
                // The drawer's border starts 40 units below the top; for the product type equal to
                // EmbeddedProductType it starts at 0.
                int topMargin = 40;
                if ((int)AppConfig.StartProductType == EmbeddedProductType)
                {
                    topMargin = 0;
                }
                Border border = new Border
                {
                    BorderBrush = this.FindResource(ResourceBorderBrush) as Brush,
                    BorderThickness = new Thickness(1.0),
                    CornerRadius = new CornerRadius(3.0),
                    Margin = new Thickness(0.0, topMargin, 0.0, 0.0),
                    Background = Brushes.White
                };
                Grid grid = new Grid
                {
                    Background = Brushes.Transparent
                };
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.0, GridUnitType.Star) });
                Border headerBorder = new Border();
                // FindResource returns object, and as double? turns a resource of any other type
                // into null, so the header height falls back to 40. Example: a resource of 48.0
                // gives 48, while a string resource gives 40.
                double? headerHeight = this.FindResource(ResourceHeaderHeight) as double?;
                headerBorder.Height = headerHeight ?? 40.0;
                headerBorder.Background = this.FindResource(ResourceHeaderBackground) as Brush;
                headerBorder.CornerRadius = new CornerRadius(3.0, 3.0, 0.0, 0.0);
                Grid headerGrid = new Grid();
                headerBorder.Child = headerGrid;
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition());
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                TextBlock titleText = new TextBlock
                {
                    Padding = new Thickness(0.0),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Center
                };
                double? fontSize = this.FindResource(ResourceFontSize) as double?;
                titleText.FontSize = fontSize ?? 14.0;
                titleText.Foreground = this.FindResource(ResourceForeground) as Brush;
                titleText.Text = HistoryTaskTitle;
                titleText.TextTrimming = TextTrimming.CharacterEllipsis;
                titleText.TextWrapping = TextWrapping.NoWrap;
                titleText.Margin = new Thickness(20.0, 0.0, 0.0, 0.0);
                // IsCancel lets the Escape key click this button when focus is inside its window,
                // which closes the drawer through the Click handler below. IsTabStop false keeps
                // the button out of tab navigation.
                Button closeButton = new Button
                {
                    ToolTip = CloseToolTip,
                    IsCancel = true,
                    IsTabStop = false
                };
                // The close button is square: its width and height both come from the
                // header-height resource, with the same 40 fallback, so it fills the header's
                // right column.
                double? buttonSize = this.FindResource(ResourceHeaderHeight) as double?;
                closeButton.Width = buttonSize ?? 40.0;
                buttonSize = this.FindResource(ResourceHeaderHeight) as double?;
                closeButton.Height = buttonSize ?? 40.0;
                closeButton.Style = this.FindResource(ResourceCloseButtonStyle) as Style;
                // The lambda captures jwDrawer. Setting IsOpen to false closes the drawer, which
                // raises Closed and runs SmartCreateDrawer_Closed to empty the host.
                closeButton.Click += delegate(object s, RoutedEventArgs args)
                {
                    jwDrawer.IsOpen = false;
                };
                // This tracking call runs while the drawer is being built, not from the close
                // button's Click handler.
                TrackingManager.ClickAsync(ETrackCode.PageChange, 1006000L, TrackHistoryTaskClose, HeaderAccount);
                headerGrid.Children.Add(titleText);
                headerGrid.Children.Add(closeButton);
                Grid.SetColumn(titleText, 0);
                Grid.SetColumn(closeButton, 1);
                grid.Children.Add(headerBorder);
                Grid.SetRow(headerBorder, 0);
                Border bodyBorder = new Border
                {
                    Padding = new Thickness(20.0),
                    CornerRadius = new CornerRadius(0.0, 0.0, 3.0, 3.0)
                };
                Grid bodyGrid = new Grid();
                bodyBorder.Child = bodyGrid;
                bodyGrid.Children.Add(new HistoryTaskWorker());
                grid.Children.Add(bodyBorder);
                Grid.SetRow(bodyBorder, 1);
                border.Child = grid;
                jwDrawer.Content = border;
                // The drawer is placed into the host before IsOpen is set, so it opens already
                // inside the visual tree.
                this.ContentControl_JwDrawer.Content = jwDrawer;
                jwDrawer.IsOpen = true;
                this.ContentControl_JwDrawer.Background = Brushes.Transparent;
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        private void UploadWindow_ShowUploadQueue()
        {
            try
            {
                this.Button_BackDownload_Click(null, null);
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Reads the report download pool through ToArray(0, 20) and stops at the first item in Run
        /// or Wait state, so num ends as 0 or 1. With 0 it shows a message and stops. With 1 it
        /// records the click and invokes HistoryTask.OpenHistoryTasks, which the constructor set to
        /// ShowHistoryTasks, so report downloads show in the same history drawer. Example: two
        /// items that are neither running nor waiting, then one waiting, stop the loop on the third
        /// with num 1, and the drawer opens.
        /// </summary>
        private void Button_BackDownloadReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IEnumerable<IProgress> enumerable = AppConfig.DownReportPool.ToArray(0, 20);
                int num = 0;
                foreach (IProgress progress in enumerable)
                {
                    if (progress.State == ProgressState.Run || progress.State == ProgressState.Wait)
                    {
                        num++;
                        break;
                    }
                }
                if (num <= 0)
                {
                    JwMessageBox.Show("当前没有下载中或等待下载的报表");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.PageChange, 1002001L, "报表下载", "报表下载");
                // The ?. operator skips the call when the static delegate is null.
                HistoryTask.OpenHistoryTasks?.Invoke();
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Opens the system settings module as a modal dialog owned by the application's main
        /// window.
        /// </summary>
        private void Button_SystemSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ShellWindow.PopupShowDialog("系统设置", new ModuleSystemSet(), Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Collects the grid that belongs to the current TabControl_Main page and opens a bottom
        /// drawer for fast import, with that grid in its Tag. Index 1 maps to the group grid, 2 to
        /// the plan grid, 4 to the idea grid of the loaded style, and 5 to the procedural idea
        /// grid. Any other index leaves the dictionary empty and Tag null. The button stays
        /// disabled until SmartImportDrawer_Closed re-enables it.
        /// </summary>
        private void Button_SmartImport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.SmartOperation, 3001000L, "批量导入", "");
                this.ContentControl_JwDrawer.Content = null;
                Dictionary<ELocalMateriayType, object> dictionary = new Dictionary<ELocalMateriayType, object>();
                int selectedIndex = this.TabControl_Main.SelectedIndex;
                switch (selectedIndex)
                {
                    case 1:
                        dictionary.Add(ELocalMateriayType.Group, this.Control_Group.JwDataGrid_Group);
                        break;
                    case 2:
                        dictionary.Add(ELocalMateriayType.Plan, this.Control_Plan.JwDataGrid_Plan);
                        break;
                    case 4:
                        // JwGroupBox_Style's index picks the idea view type: 0 Idea_BigPicControl,
                        // 1 Idea_SmallPicControl, 2 Idea_VerPicControl, 3 Idea_ThreePicControl, 4
                        // Idea_HorVideoControl, 5 Idea_VerVideoControl, 6
                        // Idea_TopViewVerVideoControl. If ContentControl_Idea does not hold that
                        // type, the as cast yields null and the member access throws. The catch
                        // then logs it, and no drawer opens. An index outside 0 to 6 adds nothing.
                        switch (this.Control_Idea.JwGroupBox_Style.SelectedIndex)
                        {
                            case 0:
                                dictionary.Add(ELocalMateriayType.Idea, (this.Control_Idea.ContentControl_Idea.Content as Idea_BigPicControl).JwDataGrid_Idea);
                                break;
                            case 1:
                                dictionary.Add(ELocalMateriayType.Idea, (this.Control_Idea.ContentControl_Idea.Content as Idea_SmallPicControl).JwDataGrid_Idea);
                                break;
                            case 2:
                                dictionary.Add(ELocalMateriayType.Idea, (this.Control_Idea.ContentControl_Idea.Content as Idea_VerPicControl).JwDataGrid_Idea);
                                break;
                            case 3:
                                dictionary.Add(ELocalMateriayType.Idea, (this.Control_Idea.ContentControl_Idea.Content as Idea_ThreePicControl).JwDataGrid_Idea);
                                break;
                            case 4:
                                dictionary.Add(ELocalMateriayType.Idea, (this.Control_Idea.ContentControl_Idea.Content as Idea_HorVideoControl).JwDataGrid_Idea);
                                break;
                            case 5:
                                dictionary.Add(ELocalMateriayType.Idea, (this.Control_Idea.ContentControl_Idea.Content as Idea_VerVideoControl).JwDataGrid_Idea);
                                break;
                            case 6:
                                dictionary.Add(ELocalMateriayType.Idea, (this.Control_Idea.ContentControl_Idea.Content as Idea_TopViewVerVideoControl).JwDataGrid_Idea);
                                break;
                        }
                        break;
                    case 5:
                        dictionary.Add(ELocalMateriayType.ProIdea, this.Control_ProceduralIdea.JwDataGrid_Idea);
                        break;
                }
                JwDrawer jwDrawer = new JwDrawer();
                jwDrawer.Dock = Dock.Bottom;
                jwDrawer.MaskCanClose = true;
                jwDrawer.ShowMask = false;
                jwDrawer.ShowMode = JwDrawerShowMode.Press;
                jwDrawer.Opened += this.SmartImportDrawer_Opened;
                jwDrawer.Closed += this.SmartImportDrawer_Closed;
                // The drawer's grid is sized to aBorder's height plus 12 here, but
                // MainControl_SizeChanged later resets any hosted drawer grid to aBorder plus 19.
                // Example: with aBorder 600 high, this drawer opens at 612 and becomes 619 after
                // the next resize.
                jwDrawer.Content = new Grid
                {
                    Height = this.aBorder.ActualHeight + 12.0,
                    Background = Brushes.White
                };
                // Tag is set only when a grid was found, so the import drawer sees a null Tag on
                // pages without a matching grid.
                if (dictionary.Count > 0)
                {
                    jwDrawer.Tag = dictionary;
                }
                this.ContentControl_JwDrawer.Content = jwDrawer;
                jwDrawer.IsOpen = true;
                this.Button_SmartImport.IsEnabled = false;
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Runs when the import drawer has opened. The outer action goes to ThreadHelper.Pool and
        /// only queues UI work back through InvokeHelper.BeginInvoke at ApplicationIdle priority.
        /// The FastAddDrawer is therefore created and added to the drawer's grid once the
        /// dispatcher is idle, after pending layout and input. Its RefreshLeftTree event goes to
        /// RefreshAccountNode, which refreshes the current tab and then the account's node under
        /// TreePlatform.
        /// </summary>
        private void SmartImportDrawer_Opened(object sender, RoutedEventArgs e)
        {
            try
            {
                JwDrawer jwDrawer = sender as JwDrawer;
                // The Closed handlers set Content to null, so a drawer that has already been
                // emptied gets no FastAddDrawer.
                if (jwDrawer.Content == null)
                {
                    return;
                }
                ThreadHelper.Pool(new Action(() =>
                {
                    InvokeHelper.BeginInvoke(new Action(() =>
                    {
                        Grid grid = jwDrawer.Content as Grid;
                        FastAddDrawer fastAddDrawer = new FastAddDrawer(jwDrawer);
                        fastAddDrawer.RefreshLeftTree += this.RefreshAccountNode;
                        grid.Children.Add(fastAddDrawer);
                    }), this, true, DispatcherPriority.ApplicationIdle);
                }), "MainControl.xaml");
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Reads the import result from the grid's first child, so it relies on the idle callback
        /// in SmartImportDrawer_Opened having already added the FastAddDrawer. It refreshes only
        /// the current main tab's grid, and only when the matching flag is set: 2 with
        /// IsPlanSucceed, 1 with IsGroupSucceed, 4 with IsIdeaSucceed. Other indexes, including 5,
        /// get no refresh here. It then empties the drawer and the host and re-enables
        /// Button_SmartImport.
        /// </summary>
        private void SmartImportDrawer_Closed(object sender, RoutedEventArgs e)
        {
            JwDrawer jwDrawer = sender as JwDrawer;
            Result<MFastAddInfo> value = ((jwDrawer.Content as Grid).Children[0] as FastAddDrawer).GetValue();
            if (value.Data != null)
            {
                switch (this.TabControl_Main.SelectedIndex)
                {
                    case 2:
                        if (value.Data.IsPlanSucceed)
                        {
                            this.Control_Plan.RefreshData();
                        }
                        break;
                    case 1:
                        if (value.Data.IsGroupSucceed)
                        {
                            this.Control_Group.RefreshData();
                        }
                        break;
                    case 4:
                        if (value.Data.IsIdeaSucceed)
                        {
                            this.Control_Idea.RefreshData();
                        }
                        break;
                }
            }
            jwDrawer.Content = null;
            this.ContentControl_JwDrawer.Content = null;
            this.Button_SmartImport.IsEnabled = true;
        }

        /// <summary>
        /// Handler for the group and plan controls' reload events. It refreshes one tree node per
        /// entry, using that entry's plat and accId, and returns at once for a null or empty list.
        /// A duplicate entry refreshes the same node again.
        /// </summary>
        private void ReloadTree(List<QuaveNor.Model.SelectedIndex<long>> selectedIndexes)
        {
            try
            {
                if (selectedIndexes == null || selectedIndexes.Count <= 0)
                {
                    return;
                }
                foreach (QuaveNor.Model.SelectedIndex<long> selectedIndex in selectedIndexes)
                {
                    this.Control_LeftGuide.RefreshNode(selectedIndex.plat, selectedIndex.accId);
                }
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Reports which material type the visible page shows, for ReportControl.GetCurrentType. It
        /// checks, in order, the feed-idea page on root tab 0, the report root tab 2, the component
        /// root tab 3, and finally the TabControl_Main header for every other case, including root
        /// tab 1. A missing selection returns Account, and so does any exception, through the
        /// catch. Example: root 3 with component header TabComponentLabel and sub-header HotGuide
        /// gives Hot_Guide, while an unknown label sub-header gives LongLabel_Chain.
        /// </summary>
        private ELocalMateriayType GetCurrentMaterialType()
        {
            try
            {
                JwTabControlItem jwTabControlItem = this.TabControl_Main.SelectedItem as JwTabControlItem;
                // On root tab 0, a null main selection throws on .Header here, and the catch
                // returns Account. An idea view that matches none of the type tests below falls
                // through to the main-header switch, where HeaderIdea yields Idea.
                if (this.rootTabIndex == 0 && HeaderIdea.Equals(jwTabControlItem.Header))
                {
                    JwTabControlItem ideaItem = this.TabControl_Main.SelectedItem as JwTabControlItem;
                    if (ideaItem == null)
                    {
                        return ELocalMateriayType.Account;
                    }
                    // ideaItem.Content must be a FeedIdeaControl. Otherwise the as cast is null,
                    // the access throws, and the result is Account.
                    if ((ideaItem.Content as FeedIdeaControl).ContentControl_Idea.Content is Idea_ThreePicControl)
                    {
                        return ELocalMateriayType.ThreePic;
                    }
                    if ((ideaItem.Content as FeedIdeaControl).ContentControl_Idea.Content is Idea_SmallPicControl)
                    {
                        return ELocalMateriayType.SmallPic;
                    }
                    if ((ideaItem.Content as FeedIdeaControl).ContentControl_Idea.Content is Idea_BigPicControl)
                    {
                        return ELocalMateriayType.Idea;
                    }
                    if ((ideaItem.Content as FeedIdeaControl).ContentControl_Idea.Content is Idea_VerPicControl)
                    {
                        return ELocalMateriayType.VerPic;
                    }
                    if ((ideaItem.Content as FeedIdeaControl).ContentControl_Idea.Content is Idea_HorVideoControl)
                    {
                        return ELocalMateriayType.HorVideo;
                    }
                    if ((ideaItem.Content as FeedIdeaControl).ContentControl_Idea.Content is Idea_VerVideoControl)
                    {
                        return ELocalMateriayType.VerVideo;
                    }
                    if ((ideaItem.Content as FeedIdeaControl).ContentControl_Idea.Content is Idea_TopViewVerVideoControl)
                    {
                        return ELocalMateriayType.TopViewVerVideo;
                    }
                }
                if (this.rootTabIndex == 2)
                {
                    // The three named report headers take precedence. Any other report page maps
                    // from JwGroupBox_ReportType's index: 0 Report, 1 ReportMaterial, 2
                    // ReportSearchWord, 3 ReportRegion, 4 ReportAnxin, and any other value Report.
                    // Example: index 3 gives ReportRegion, and index 7 gives Report.
                    JwTabControlItem reportItem = this.TabControl_Report.SelectedItem as JwTabControlItem;
                    if (reportItem == null)
                    {
                        return ELocalMateriayType.Account;
                    }
                    if (reportItem.Header.Equals(HeaderReportSearchWord))
                    {
                        return ELocalMateriayType.SearchWordReport;
                    }
                    if (reportItem.Header.Equals(HeaderReportRegion))
                    {
                        return ELocalMateriayType.RegionReport;
                    }
                    if (reportItem.Header.Equals(HeaderReport))
                    {
                        return ELocalMateriayType.Report;
                    }
                    switch (this.Control_ReportBase.JwGroupBox_ReportType.SelectedIndex)
                    {
                        case 0:
                            return ELocalMateriayType.Report;
                        case 1:
                            return ELocalMateriayType.ReportMaterial;
                        case 2:
                            return ELocalMateriayType.ReportSearchWord;
                        case 3:
                            return ELocalMateriayType.ReportRegion;
                        case 4:
                            return ELocalMateriayType.ReportAnxin;
                        default:
                            return ELocalMateriayType.Report;
                    }
                }
                if (this.rootTabIndex == 3)
                {
                    JwTabControlItem componentItem = this.TabControl_Component.SelectedItem as JwTabControlItem;
                    if (componentItem == null)
                    {
                        return ELocalMateriayType.Account;
                    }
                    // Each component header leads to its own nested tab control, whose sub-header
                    // picks the type. Each inner switch has a default for every sub-header it does
                    // not name. A component header outside these six has no case, so control
                    // leaves this switch and reaches the main-header switch below.
                    switch (componentItem.Header as string)
                    {
                        case HeaderComponentText:
                        {
                            JwTabControlItem subItem = this.TabControl_Component_Text.SelectedItem as JwTabControlItem;
                            if (subItem == null)
                            {
                                return ELocalMateriayType.Account;
                            }
                            switch (subItem.Header as string)
                            {
                                case TextLongText:
                                    return ELocalMateriayType.LongText;
                                case TextShortText:
                                    return ELocalMateriayType.ShortText;
                                default:
                                    return ELocalMateriayType.StructDescription;
                            }
                        }
                        case HeaderComponentImage:
                        {
                            JwTabControlItem subItem = this.TabControl_Component_Image.SelectedItem as JwTabControlItem;
                            if (subItem == null)
                            {
                                return ELocalMateriayType.Account;
                            }
                            switch (subItem.Header as string)
                            {
                                case TextSearchThreePic:
                                    return ELocalMateriayType.SearchThreePic;
                                case TextSearchBigPic:
                                    return ELocalMateriayType.SearchBigPic;
                                case TextSinglePic:
                                    return ELocalMateriayType.SinglePic;
                                default:
                                    return ELocalMateriayType.Highlights;
                            }
                        }
                        case HeaderComponentApp:
                        {
                            JwTabControlItem subItem = this.TabControl_Component_APP.SelectedItem as JwTabControlItem;
                            if (subItem == null)
                            {
                                return ELocalMateriayType.Account;
                            }
                            switch (subItem.Header as string)
                            {
                                case TextAndroidAppDetail:
                                    return ELocalMateriayType.IAndroidDetail;
                                case TextIosApp:
                                    return ELocalMateriayType.IIos;
                                case TextIosAppDetail:
                                    return ELocalMateriayType.IIosDetail;
                                default:
                                    return ELocalMateriayType.IAndroid;
                            }
                        }
                        case HeaderComponentClue:
                        {
                            JwTabControlItem subItem = this.TabControl_Component_Clue.SelectedItem as JwTabControlItem;
                            if (subItem == null)
                            {
                                return ELocalMateriayType.Account;
                            }
                            switch (subItem.Header as string)
                            {
                                case TextForm:
                                    return ELocalMateriayType.Form;
                                default:
                                    return ELocalMateriayType.Phone;
                            }
                        }
                        case HeaderComponentLabel:
                        {
                            JwTabControlItem subItem = this.TabControl_Component_Label.SelectedItem as JwTabControlItem;
                            if (subItem == null)
                            {
                                return ELocalMateriayType.Account;
                            }
                            switch (subItem.Header as string)
                            {
                                case TextLongChain:
                                    return ELocalMateriayType.Long_Chain;
                                case TextShortChain:
                                    return ELocalMateriayType.Short_Chain;
                                case TextShortLabelChain:
                                    return ELocalMateriayType.ShortLabel_Chain;
                                case TextHotGuide:
                                    return ELocalMateriayType.Hot_Guide;
                                default:
                                    return ELocalMateriayType.LongLabel_Chain;
                            }
                        }
                        case HeaderComponentGoods:
                        {
                            JwTabControlItem subItem = this.TabControl_Component_Goods.SelectedItem as JwTabControlItem;
                            if (subItem == null)
                            {
                                return ELocalMateriayType.Account;
                            }
                            switch (subItem.Header as string)
                            {
                                case TextGoodsCard:
                                    return ELocalMateriayType.GoodsCard;
                                case TextGoodsContentDetails:
                                    return ELocalMateriayType.GoodsContentDetails;
                                case TextGoodsWindow:
                                    return ELocalMateriayType.ComponentGoodsWindow;
                                case TextGoodsHologram:
                                    return ELocalMateriayType.ComponentGoodsHologram;
                                case TextServiceBooking:
                                    return ELocalMateriayType.ComponentServiceBooking;
                                default:
                                    // Goods sub-tabs not named above map to LongLabel_Chain, the
                                    // same value the label sub-tab's default returns.
                                    return ELocalMateriayType.LongLabel_Chain;
                            }
                        }
                    }
                }
                // Reached on root tabs 0 and 1, and on root tab 3 with an unmatched component
                // header. Root tab 2 has always returned above.
                if (jwTabControlItem == null)
                {
                    return ELocalMateriayType.Account;
                }
                switch (jwTabControlItem.Header as string)
                {
                    case HeaderAccount:
                        return ELocalMateriayType.Account;
                    case HeaderPlan:
                        return ELocalMateriayType.Plan;
                    case HeaderGroup:
                        return ELocalMateriayType.Group;
                    case HeaderIdea:
                        return ELocalMateriayType.Idea;
                    case HeaderKeyword:
                        return ELocalMateriayType.KeyWord;
                    case HeaderSemIdea:
                        return ELocalMateriayType.SEMIdea;
                    case HeaderProceduralIdea:
                        return ELocalMateriayType.ProIdea;
                    // Senior-creative pages defer to SeniorCreativeHelper, passing the selected
                    // sub-tab's header text and ELocalMateriayType.Hunter as the second argument.
                    case HeaderSeniorCreative:
                    {
                        JwTabControlItem seniorItem = this.TabControl_SEMCreative.SelectedItem as JwTabControlItem;
                        if (seniorItem == null)
                        {
                            return ELocalMateriayType.Account;
                        }
                        return SeniorCreativeHelper.GetMaterialType(MyConvert.ToString(seniorItem.Header), ELocalMateriayType.Hunter);
                    }
                    default:
                        return ELocalMateriayType.Account;
                }
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
                return ELocalMateriayType.Account;
            }
        }

        /// <summary>
        /// Handler for DeleteManager.Refresh. It refreshes the one control that shows the given
        /// material type, then the tree nodes of the affected accounts. The seven idea variants all
        /// refresh Control_Idea; they are the same types GetCurrentMaterialType derives from
        /// Control_Idea's views. A type with no case refreshes no control, but the account step
        /// still runs. A null account list skips the tree step, while an empty list still refreshes
        /// the current tab once through RefreshAccountNodes.
        /// </summary>
        private void DeleteManager_Refresh(ELocalMateriayType materialType, List<long> accountIds)
        {
            try
            {
                switch (materialType)
                {
                    case ELocalMateriayType.Plan:
                        this.Control_Plan.RefreshData();
                        break;
                    case ELocalMateriayType.Group:
                        this.Control_Group.RefreshData();
                        break;
                    case ELocalMateriayType.KeyWord:
                        this.Control_Keyword.RefreshData();
                        break;
                    case ELocalMateriayType.Idea:
                    case ELocalMateriayType.TopViewVerVideo:
                    case ELocalMateriayType.SmallPic:
                    case ELocalMateriayType.ThreePic:
                    case ELocalMateriayType.VerPic:
                    case ELocalMateriayType.HorVideo:
                    case ELocalMateriayType.VerVideo:
                        this.Control_Idea.RefreshData();
                        break;
                    case ELocalMateriayType.SEMIdea:
                        this.Control_SEMIdea.RefreshData();
                        break;
                    case ELocalMateriayType.ProIdea:
                        this.Control_ProceduralIdea.RefreshData();
                        break;
                    case ELocalMateriayType.TagAbstract:
                        this.Control_SEMTagAbstract.RefreshData();
                        break;
                    case ELocalMateriayType.Hunter:
                        this.Control_SEMHunter.RefreshData();
                        break;
                    case ELocalMateriayType.Subchain:
                        this.Control_SEMSubChain.RefreshData();
                        break;
                    case ELocalMateriayType.SeniorIAndroid:
                        this.Control_SEMAndroidDetail.RefreshData();
                        break;
                    case ELocalMateriayType.ImgLink:
                        this.Control_SEMSeniorImgLink.RefreshData();
                        break;
                    case ELocalMateriayType.Goldenzone:
                        this.Control_SEMSeniorGoldenzone.RefreshData();
                        break;
                    case ELocalMateriayType.IosApp:
                        this.Control_SEMSeniorIosApp.RefreshData();
                        break;
                    case ELocalMateriayType.Labeltext:
                        this.Control_SEMSeniorLabeltext.RefreshData();
                        break;
                    case ELocalMateriayType.PopularBooth:
                        this.Control_SEMSeniorPopularBooth.RefreshData();
                        break;
                    case ELocalMateriayType.PTMixed:
                        this.Control_SEMSeniorPTMixed.RefreshData();
                        break;
                    case ELocalMateriayType.StructDescription:
                        this.Control_ComponentStructDescription.RefreshData();
                        break;
                    case ELocalMateriayType.LongText:
                        this.Control_ComponentLongText.RefreshData();
                        break;
                    case ELocalMateriayType.ShortText:
                        this.Control_ComponentShortText.RefreshData();
                        break;
                    case ELocalMateriayType.Highlights:
                        this.Control_ComponentHighlights.RefreshData();
                        break;
                    case ELocalMateriayType.SearchBigPic:
                        this.Control_ComponentSearchBigPic.RefreshData();
                        break;
                    case ELocalMateriayType.SearchThreePic:
                        this.Control_ComponentSearcheThreePic.RefreshData();
                        break;
                    case ELocalMateriayType.SinglePic:
                        this.Control_ComponentSinglePic.RefreshData();
                        break;
                    case ELocalMateriayType.Nebula:
                        this.Control_SEMSeniorNebuaBanner.RefreshData();
                        break;
                    case ELocalMateriayType.Window:
                        this.Control_SEMSeniorWindow.RefreshData();
                        break;
                    case ELocalMateriayType.Supreme:
                        this.Control_SEMSeniorSupreme.RefreshData();
                        break;
                    case ELocalMateriayType.Card:
                        this.Control_SEMSeniorCard.RefreshData();
                        break;
                    case ELocalMateriayType.ArticleDetails:
                        this.Control_SEMSeniorArticleDetails.RefreshData();
                        break;
                    case ELocalMateriayType.Hotspot:
                        this.Control_SEMSeniorHotspot.RefreshData();
                        break;
                    case ELocalMateriayType.ServerBook:
                        this.Control_SEMSeniorServerBook.RefreshData();
                        break;
                    case ELocalMateriayType.CardSubChain:
                        this.Control_SEMSeniorCardSubChain.RefreshData();
                        break;
                    case ELocalMateriayType.IndustrySenior:
                        this.Control_SEMSeniorIndustrySenior.RefreshData();
                        break;
                    case ELocalMateriayType.ProductDetails:
                        this.Control_SEMSeniorProductDetails.RefreshData();
                        break;
                    case ELocalMateriayType.Panorama:
                        this.Control_SEMSeniorPanorama.RefreshData();
                        break;
                    case ELocalMateriayType.GoodsHologram:
                        this.Control_SEMSeniorGoodsHologram.RefreshData();
                        break;
                    case ELocalMateriayType.Atlas:
                        this.Control_SEMSeniorAtlas.RefreshData();
                        break;
                    case ELocalMateriayType.TitleAtlas:
                        this.Control_SEMSeniorTitleAtlas.RefreshData();
                        break;
                    case ELocalMateriayType.NavigationSupreme:
                        this.Control_SEMSeniorNavigationSupreme.RefreshData();
                        break;
                    case ELocalMateriayType.SeniorIIos:
                        this.Control_SEMSeniorIosDetail.RefreshData();
                        break;
                    case ELocalMateriayType.SeniorIAppStorageUpdate:
                        this.Control_SEMSeniorAndroid.RefreshData();
                        break;
                    case ELocalMateriayType.Long_Chain:
                        this.Control_ComponentLongChain.RefreshData();
                        break;
                    case ELocalMateriayType.Short_Chain:
                        this.Control_ComponentShortChain.RefreshData();
                        break;
                    case ELocalMateriayType.ShortLabel_Chain:
                        this.Control_ComponentShortLabelChain.RefreshData();
                        break;
                    case ELocalMateriayType.Hot_Guide:
                        this.Control_ComponentHotGuide.RefreshData();
                        break;
                    case ELocalMateriayType.LongLabel_Chain:
                        this.Control_ComponentLongLabelChain.RefreshData();
                        break;
                    case ELocalMateriayType.IAndroid:
                        this.Control_ComponentAndroidApp.RefreshData();
                        break;
                    case ELocalMateriayType.IAndroidDetail:
                        this.Control_ComponentAndroidAppDetail.RefreshData();
                        break;
                    case ELocalMateriayType.IIos:
                        this.Control_ComponentIosApp.RefreshData();
                        break;
                    case ELocalMateriayType.IIosDetail:
                        this.Control_ComponentIosAppDetail.RefreshData();
                        break;
                    case ELocalMateriayType.Phone:
                        this.Control_ComponentPhone.RefreshData();
                        break;
                    case ELocalMateriayType.Form:
                        this.Control_ComponentForm.RefreshData();
                        break;
                    case ELocalMateriayType.GoodsCard:
                        this.Control_ComponentGoodsCardControl.RefreshData();
                        break;
                    case ELocalMateriayType.GoodsContentDetails:
                        this.Control_ComponentGoodsContentDetailsControl.RefreshData();
                        break;
                    case ELocalMateriayType.ComponentGoodsHologram:
                        this.Control_ComponentGoodsHologramControl.RefreshData();
                        break;
                    case ELocalMateriayType.ComponentGoodsWindow:
                        this.Control_ComponentGoodsWindowControl.RefreshData();
                        break;
                    case ELocalMateriayType.ComponentServiceBooking:
                        this.Control_ComponentServiceBookingControl.RefreshData();
                        break;
                }
                if (accountIds == null)
                {
                    return;
                }
                // RefreshAccountNodes refreshes the current tab as well, so when the affected
                // control is the visible one it is refreshed twice. Each account node is refreshed
                // under TreePlatform.
                this.RefreshAccountNodes(accountIds.ToArray());
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Forwards DeleteManager.SetFont to the left tree, passing the material type, the id map
        /// and the font weight unchanged.
        /// </summary>
        private void SetTreeFont(ELocalMateriayType materialType, ConcurrentDictionary<long, List<long>> ids, FontWeight fontWeight)
        {
            this.Control_LeftGuide.SetFont(materialType, ids, fontWeight);
        }

        private List<AccItem> GetSelectedAccounts()
        {
            return this.Control_LeftGuide.GetSelectedAccounts();
        }

        /// <summary>
        /// WPF can raise Loaded more than once, for example when the control is removed from the
        /// visual tree and added back. isLoaded therefore limits the callback setup and the startup
        /// queue to one run. The account callbacks are set before the startup tasks are queued, so
        /// they are in place before any queued step runs.
        /// </summary>
        private void MainControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.isLoaded)
            {
                return;
            }
            AccountCallbacks.ChangeAccountCallBack = new Action<List<AccItem>>(this.ChangeAccount);
            AccountCallbacks.ModifyStateCallBack = new Action<List<AccItem>>(this.Control_LeftGuide.ModifyState);
            this.RunStartupTasks();
            this.isLoaded = true;
        }

        /// <summary>
        /// Handler for ReportControl.RefreshTree, UploadSet.RefreshGrid and
        /// UploadWindow.RefreshGrid. It refreshes the main-tab page, or its selected
        /// senior-creative sub-tab, whatever the root tab is. The header is written into the
        /// captured headerName by InvokeHelper.Invoke and tested after that call returns, so the
        /// lambda must have run by then; otherwise headerName is still empty and the else branch
        /// runs. The else branch passes the report control's date range, 0 and treeFilters to
        /// RefreshData, while the senior branch calls RefreshData without arguments.
        /// </summary>
        private void RefreshCurrentGrid()
        {
            string headerName = "";
            try
            {
                InvokeHelper.Invoke(new Action(() =>
                {
                    JwTabControlItem mainItem = this.TabControl_Main.Items[this.mainTabIndex] as JwTabControlItem;
                    if (mainItem == null)
                    {
                        return;
                    }
                    headerName = MyConvert.ToString(mainItem.Header);
                }), null, true, DispatcherPriority.Normal);
                if (headerName == HeaderSeniorCreative)
                {
                    this.TabControl_SEMCreative.Dispatcher.Invoke(new Action(() =>
                    {
                        JwTabControlItem seniorItem = this.TabControl_SEMCreative.Items[this.semCreativeTabIndex] as JwTabControlItem;
                        if (seniorItem != null)
                        {
                            IMainControlContent mainControlContent = seniorItem.Content as IMainControlContent;
                            if (mainControlContent != null)
                            {
                                mainControlContent.RefreshData();
                            }
                        }
                    }));
                }
                else
                {
                    this.TabControl_Main.Dispatcher.Invoke(new Action(() =>
                    {
                        DateTime startDate = this.Control_Report.DateFrame_SelectRange.SelectedStartDate;
                        DateTime endDate = this.Control_Report.DateFrame_SelectRange.SelectedEndDate;
                        JwTabControlItem mainItem = this.TabControl_Main.Items[this.mainTabIndex] as JwTabControlItem;
                        if (mainItem != null)
                        {
                            IMainControlContent mainControlContent = mainItem.Content as IMainControlContent;
                            if (mainControlContent != null)
                            {
                                mainControlContent.RefreshData(startDate, endDate, 0, this.treeFilters);
                            }
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Handler for ColumnConfig.RefreshCurrentGrid. It asks every grid control to rebuild its
        /// columns, each through that control's own method name. All calls share one try, so an
        /// exception in one call stops the calls after it, while the calls before it have already
        /// run. Control_SEMSeniorIosDetail.InitGridColoumnExport is called both in the middle of
        /// the list and at the end.
        /// </summary>
        private void ReloadAllColumns()
        {
            try
            {
                this.Control_Account.RefreshColumns();
                this.Control_Plan.InitGridColumns();
                this.Control_Group.ReloadColumn();
                this.Control_Idea.RefreshColumns();
                this.ReControl_Idea.FreshColumn();
                this.Control_SEMIdea.ResetColumns();
                this.Control_Keyword.RefreshColumns();
                this.Control_ReportBase.RefreshColumns();
                this.Control_ReportSearchWord.RefreshColumns();
                this.Control_ReportRegion.RefreshColumns();
                this.Control_SEMHunter.ResetGridColoumn();
                this.Control_SEMTagAbstract.ResetGridColumn();
                this.Control_SEMSubChain.RefreshColumns();
                this.Control_SEMAndroidDetail.ResetColumn();
                this.Control_SEMSeniorAndroid.ResetColumns();
                this.Control_SEMSeniorImgLink.ResetGridColumn();
                this.Control_SEMSeniorGoldenzone.DataRefresh();
                this.Control_SEMSeniorIosApp.ResetGridColumn();
                this.Control_SEMSeniorLabeltext.ResetColumns();
                this.Control_SEMSeniorPopularBooth.ReSetGridColumn();
                this.Control_SEMSeniorPTMixed.ResetColumns();
                this.Control_SEMSeniorNebuaBanner.ResetColumns();
                this.Control_SEMSeniorWindow.ResetColumns();
                this.Control_SEMSeniorSupreme.Refresh();
                this.Control_SEMSeniorCard.ResetColumn();
                this.Control_SEMSeniorArticleDetails.ResetGridColumns();
                this.Control_SEMSeniorHotspot.ResetColumn();
                this.Control_SEMSeniorServerBook.ResetColoumn();
                this.Control_SEMSeniorCardSubChain.Fresh();
                this.Control_SEMSeniorIndustrySenior.ResetGridColumn();
                this.Control_SEMSeniorProductDetails.DataGrid_ResetColumn();
                this.Control_SEMSeniorPanorama.ResetColumn();
                this.Control_SEMSeniorGoodsHologram.ResetGridColumn();
                this.Control_SEMSeniorAtlas.ResetDataGridColumn();
                this.Control_SEMSeniorTitleAtlas.ResetGridColumn();
                this.Control_SEMSeniorNavigationSupreme.ResetGridColumn();
                this.Control_SEMSeniorIosDetail.InitGridColoumnExport();
                this.Control_ComponentStructDescription.GridResetColumn();
                this.Control_ComponentLongChain.FirstIni();
                this.Control_ComponentShortChain.ResetGridColumn();
                this.Control_ComponentShortLabelChain.RefreshAdvSearch();
                this.Control_ComponentHotGuide.RefreshGridColoumn();
                this.Control_ComponentLongLabelChain.UpdateComponentTitelUc();
                this.Control_ComponentAndroidApp.EditorColumnSort();
                this.Control_ComponentAndroidAppDetail.ResetColumns();
                this.Control_ComponentIosApp.ReloadGrid();
                this.Control_ComponentIosAppDetail.ResetColumns();
                this.Control_ComponentPhone.ResetColumns();
                this.Control_ComponentForm.RefreshColumn();
                this.Control_ComponentLongText.resetColumn();
                this.Control_ComponentShortText.RefreshColumns();
                this.Control_ComponentGoodsCardControl.ResetJwDGTitles();
                this.Control_ComponentGoodsContentDetailsControl.ResetGridColumns();
                this.Control_ComponentGoodsHologramControl.ReSetGridColumns();
                this.Control_ComponentGoodsWindowControl.ReSetDataGrid();
                this.Control_ComponentServiceBookingControl.ResetColumns();
                this.Control_ComponentHighlights.ResetGridColumn();
                this.Control_ComponentSearcheThreePic.RefreshColumn();
                this.Control_ComponentSearchBigPic.ResetColoumnEvent();
                this.Control_ComponentSinglePic.SetDataChangeTableColumns();
                this.Control_SEMSeniorIosDetail.InitGridColoumnExport();
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Shared finish handler for history and upload tasks. Download tasks return without any
        /// refresh. For any other task, the current tab is refreshed on TabControl_Main's
        /// dispatcher with the stored treeFilters, and then the tree node for plat and accountId.
        /// Example: an upload finishing for account 42 on platform 3 refreshes the visible page,
        /// then node (3, 42).
        /// </summary>
        private void RefreshTreeAfterTask(ETaskType taskType, int plat, long accountId)
        {
            try
            {
                if (taskType == ETaskType.Download)
                {
                    return;
                }
                // Dispatcher.Invoke blocks until the refresh has run on the UI thread, so the node
                // refresh below starts only after it.
                this.TabControl_Main.Dispatcher.Invoke(new Action(() => this.RefreshCurrentTab(this.treeFilters)));
                this.Control_LeftGuide.RefreshNode(plat, accountId);
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Same refresh as RefreshTreeAfterTask without the task-type check; it is wired to
        /// SmartCreateDrawer.RefreshLeftTree.
        /// </summary>
        private void RefreshTreeNode(int plat, long accountId)
        {
            try
            {
                this.TabControl_Main.Dispatcher.Invoke(new Action(() => this.RefreshCurrentTab(this.treeFilters)));
                this.Control_LeftGuide.RefreshNode(plat, accountId);
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Wired to BatchAddDrawer.RefreshTree and called by DeleteManager_Refresh. It refreshes
        /// the current tab once, then every id under TreePlatform. The array must not be null, and
        /// a duplicate id refreshes the same node twice. Example: ids {5, 7} give one tab refresh
        /// and the nodes (TreePlatform, 5) and (TreePlatform, 7).
        /// </summary>
        private void RefreshAccountNodes(long[] accountIds)
        {
            try
            {
                this.TabControl_Main.Dispatcher.Invoke(new Action(() => this.RefreshCurrentTab(this.treeFilters)));
                foreach (long accountId in accountIds)
                {
                    this.Control_LeftGuide.RefreshNode(TreePlatform, accountId);
                }
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Single-account form of RefreshAccountNodes, used by FastAddDrawer.RefreshLeftTree.
        /// </summary>
        private void RefreshAccountNode(long accountId)
        {
            try
            {
                this.TabControl_Main.Dispatcher.Invoke(new Action(() => this.RefreshCurrentTab(this.treeFilters)));
                this.Control_LeftGuide.RefreshNode(TreePlatform, accountId);
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Rename hooks from DeleteManager, forwarded unchanged to the two
        /// Control_LeftGuide.SetName overloads.
        /// </summary>
        private void SetTreeName(ELocalMateriayType materialType, ConcurrentDictionary<long, List<long>> ids, string name)
        {
            this.Control_LeftGuide.SetName(materialType, ids, name);
        }

        private void SetTreeNewName(ELocalMateriayType materialType, ConcurrentDictionary<long, List<KeyValueItem>> names)
        {
            this.Control_LeftGuide.SetName(materialType, names);
        }

        /// <summary>
        /// Refreshes the selected material page with the given filters. materialTabIndex indexes
        /// Items directly, so it must be a valid index, and content that does not implement
        /// IMainControlContent is skipped.
        /// </summary>
        private void RefreshMaterialTab(List<MLeftTreeFilter> filters)
        {
            JwTabControlItem jwTabControlItem = this.TabControl_Material.Items[this.materialTabIndex] as JwTabControlItem;
            if (jwTabControlItem != null)
            {
                IMainControlContent mainControlContent = jwTabControlItem.Content as IMainControlContent;
                if (mainControlContent != null)
                {
                    mainControlContent.RefreshData(filters);
                }
            }
        }

        /// <summary>
        /// On a senior-creative main tab, only the selected senior sub-tab is refreshed. If that
        /// sub-tab's content does not implement IMainControlContent, nothing is refreshed, with no
        /// fallback to the main tab's content. Any other main tab refreshes its own content.
        /// </summary>
        private void RefreshMainTab(List<MLeftTreeFilter> filters)
        {
            JwTabControlItem jwTabControlItem = this.TabControl_Main.Items[this.mainTabIndex] as JwTabControlItem;
            if (jwTabControlItem == null)
            {
                return;
            }
            if (MyConvert.ToString(jwTabControlItem.Header) == HeaderSeniorCreative)
            {
                JwTabControlItem jwTabControlItem2 = this.TabControl_SEMCreative.Items[this.semCreativeTabIndex] as JwTabControlItem;
                if (jwTabControlItem2 != null)
                {
                    IMainControlContent mainControlContent = jwTabControlItem2.Content as IMainControlContent;
                    if (mainControlContent != null)
                    {
                        mainControlContent.RefreshData(filters);
                        return;
                    }
                }
            }
            else
            {
                JwTabControlItem jwTabControlItem3 = this.TabControl_Main.Items[this.mainTabIndex] as JwTabControlItem;
                if (jwTabControlItem3 != null)
                {
                    IMainControlContent mainControlContent = jwTabControlItem3.Content as IMainControlContent;
                    if (mainControlContent != null)
                    {
                        mainControlContent.RefreshData(filters);
                    }
                }
            }
        }

        /// <summary>
        /// Report counterpart of RefreshMaterialTab, indexed by the cached reportTabIndex.
        /// </summary>
        private void RefreshReportTab(List<MLeftTreeFilter> filters)
        {
            JwTabControlItem jwTabControlItem = this.TabControl_Report.Items[this.reportTabIndex] as JwTabControlItem;
            if (jwTabControlItem != null)
            {
                IMainControlContent mainControlContent = jwTabControlItem.Content as IMainControlContent;
                if (mainControlContent != null)
                {
                    mainControlContent.RefreshData(filters);
                }
            }
        }

        /// <summary>
        /// Maps componentTabIndex 0 to 5 to the Text, Image, APP, Clue, Label and Goods tab
        /// controls. This order must therefore match the order of TabControl_Component's items,
        /// while other methods match the same pages by header. Each case refreshes the cached
        /// sub-tab's content, and any other index refreshes the main tab's content instead.
        /// Example: componentTabIndex 3 with componentClueTabIndex 1 refreshes the second clue
        /// sub-tab.
        /// </summary>
        private void RefreshComponentTab(List<MLeftTreeFilter> filters)
        {
            switch (this.componentTabIndex)
            {
                case 0:
                {
                    JwTabControlItem jwTabControlItem2 = this.TabControl_Component_Text.Items[this.componentTextTabIndex] as JwTabControlItem;
                    if (jwTabControlItem2 != null)
                    {
                        IMainControlContent mainControlContent = jwTabControlItem2.Content as IMainControlContent;
                        if (mainControlContent != null)
                        {
                            mainControlContent.RefreshData(filters);
                            return;
                        }
                    }
                    // When the sub-tab item or its content is missing, break leaves the switch
                    // without refreshing anything.
                    break;
                }
                case 1:
                {
                    JwTabControlItem jwTabControlItem3 = this.TabControl_Component_Image.Items[this.componentImageTabIndex] as JwTabControlItem;
                    if (jwTabControlItem3 != null)
                    {
                        IMainControlContent mainControlContent = jwTabControlItem3.Content as IMainControlContent;
                        if (mainControlContent != null)
                        {
                            mainControlContent.RefreshData(filters);
                            return;
                        }
                    }
                    break;
                }
                case 2:
                {
                    JwTabControlItem jwTabControlItem4 = this.TabControl_Component_APP.Items[this.componentAppTabIndex] as JwTabControlItem;
                    if (jwTabControlItem4 != null)
                    {
                        IMainControlContent mainControlContent = jwTabControlItem4.Content as IMainControlContent;
                        if (mainControlContent != null)
                        {
                            mainControlContent.RefreshData(filters);
                            return;
                        }
                    }
                    break;
                }
                case 3:
                {
                    JwTabControlItem jwTabControlItem5 = this.TabControl_Component_Clue.Items[this.componentClueTabIndex] as JwTabControlItem;
                    if (jwTabControlItem5 != null)
                    {
                        IMainControlContent mainControlContent = jwTabControlItem5.Content as IMainControlContent;
                        if (mainControlContent != null)
                        {
                            mainControlContent.RefreshData(filters);
                            return;
                        }
                    }
                    break;
                }
                case 4:
                {
                    JwTabControlItem jwTabControlItem6 = this.TabControl_Component_Label.Items[this.componentLabelTabIndex] as JwTabControlItem;
                    if (jwTabControlItem6 != null)
                    {
                        IMainControlContent mainControlContent = jwTabControlItem6.Content as IMainControlContent;
                        if (mainControlContent != null)
                        {
                            mainControlContent.RefreshData(filters);
                            return;
                        }
                    }
                    break;
                }
                case 5:
                {
                    JwTabControlItem jwTabControlItem7 = this.TabControl_Component_Goods.Items[this.componentGoodsTabIndex] as JwTabControlItem;
                    if (jwTabControlItem7 != null)
                    {
                        IMainControlContent mainControlContent = jwTabControlItem7.Content as IMainControlContent;
                        if (mainControlContent != null)
                        {
                            mainControlContent.RefreshData(filters);
                            return;
                        }
                    }
                    break;
                }
                default:
                {
                    JwTabControlItem jwTabControlItem = this.TabControl_Main.Items[this.mainTabIndex] as JwTabControlItem;
                    if (jwTabControlItem != null)
                    {
                        IMainControlContent mainControlContent = jwTabControlItem.Content as IMainControlContent;
                        if (mainControlContent != null)
                        {
                            mainControlContent.RefreshData(filters);
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// A filter change in the left tree replaces the stored treeFilters, which every later
        /// task, delete and tab-change refresh reuses, and then refreshes the visible page at once.
        /// </summary>
        private void Control_LeftGuide_ValueFilterChanged(List<MLeftTreeFilter> filters)
        {
            this.treeFilters = filters;
            this.RefreshCurrentTab(this.treeFilters);
        }

        /// <summary>
        /// Dispatches on the cached root index: 0 main, 1 material, 2 report, 3 component. Any
        /// other value refreshes nothing.
        /// </summary>
        private void RefreshCurrentTab(List<MLeftTreeFilter> filters)
        {
            switch (this.rootTabIndex)
            {
                case 0:
                    this.RefreshMainTab(filters);
                    break;
                case 1:
                    this.RefreshMaterialTab(filters);
                    break;
                case 2:
                    this.RefreshReportTab(filters);
                    break;
                case 3:
                    this.RefreshComponentTab(filters);
                    break;
            }
        }

        /// <summary>
        /// BeginInvoke queues the change against Image_Loading, so the visibility can change after
        /// this method has returned.
        /// </summary>
        private void SetLoading(bool isLoading)
        {
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                this.Image_Loading.Visibility = (isLoading ? Visibility.Visible : Visibility.Collapsed);
            }), this.Image_Loading, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Handles SelectionChanged for the root tab control and also for selectors nested in it,
        /// because SelectionChanged is a bubbling routed event. rootTabIndex is updated first on
        /// every call. For each root page, only an event whose source type is exactly JwTabControl
        /// goes on; any other source, such as a grid inside the page, is marked handled and returns
        /// without a refresh. This handler is the only place, besides the constructor, that updates
        /// the cached nested tab indexes the Refresh methods read.
        /// </summary>
        private void TabControl_Root_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.rootTabIndex = this.TabControl_Root.SelectedIndex;
            JwTabControlItem jwTabControlItem = this.TabControl_Root.SelectedItem as JwTabControlItem;
            if (jwTabControlItem == null)
            {
                return;
            }
            string rootHeader = MyConvert.ToString(jwTabControlItem.Header);
            if (rootHeader == "主流量计划")
            {
                // GetType() compares exact types, so a control derived from JwTabControl does not
                // pass this check.
                if (e.Source.GetType() != typeof(JwTabControl))
                {
                    e.Handled = true;
                    return;
                }
                // Both indexes are re-read from their controls, whichever control raised the
                // event.
                this.mainTabIndex = this.TabControl_Main.SelectedIndex;
                this.semCreativeTabIndex = this.TabControl_SEMCreative.SelectedIndex;
                string changeState = "";
                JwTabControlItem mainItem = this.TabControl_Main.SelectedItem as JwTabControlItem;
                if (mainItem == null)
                {
                    return;
                }
                changeState = MyConvert.ToString(mainItem.Header);
                // On the senior-creative page, the tracked label stays the main tab's header. The
                // sub-tab header only drives InitSemColumns, which builds that sub-tab's columns
                // the first time it is shown.
                if (changeState == HeaderSeniorCreative)
                {
                    changeState = ((JwTabControlItem)this.TabControl_SEMCreative.SelectedItem).Header.ToString();
                    this.InitSemColumns(changeState);
                }
                TrackingManager.ClickAsync(ETrackCode.PageChange, 1001000L, "切换Tab页面", ((JwTabControlItem)this.TabControl_Main.SelectedItem).Header.ToString());
            }
            else if (rootHeader == "创意素材")
            {
                if (e.Source.GetType() != typeof(JwTabControl))
                {
                    e.Handled = true;
                    return;
                }
                this.materialTabIndex = this.TabControl_Material.SelectedIndex;
                TrackingManager.ClickAsync(ETrackCode.PageChange, 1001000L, "切换Tab页面", ((JwTabControlItem)this.TabControl_Material.SelectedItem).Header.ToString());
            }
            else if (rootHeader == "报表数据")
            {
                if (e.Source.GetType() != typeof(JwTabControl))
                {
                    e.Handled = true;
                    return;
                }
                this.reportTabIndex = this.TabControl_Report.SelectedIndex;
                TrackingManager.ClickAsync(ETrackCode.PageChange, 1001000L, "切换Tab页面", ((JwTabControlItem)this.TabControl_Report.SelectedItem).Header.ToString());
            }
            else if (rootHeader == "组件创意")
            {
                if (e.Source.GetType() != typeof(JwTabControl))
                {
                    e.Handled = true;
                    return;
                }
                // The component page caches both the component index and the matching sub-tab
                // index, and it builds the sub-tab's columns on first view. A component header
                // outside the six named ones only updates componentTabIndex.
                this.componentTabIndex = this.TabControl_Component.SelectedIndex;
                string subHeader = "";
                JwTabControlItem componentItem = this.TabControl_Component.SelectedItem as JwTabControlItem;
                if (componentItem == null)
                {
                    return;
                }
                switch (MyConvert.ToString(componentItem.Header))
                {
                    case HeaderComponentText:
                        this.componentTextTabIndex = this.TabControl_Component_Text.SelectedIndex;
                        subHeader = ((JwTabControlItem)this.TabControl_Component_Text.SelectedItem).Header.ToString();
                        this.InitComponentColumns(subHeader);
                        break;
                    case HeaderComponentImage:
                        this.componentImageTabIndex = this.TabControl_Component_Image.SelectedIndex;
                        subHeader = ((JwTabControlItem)this.TabControl_Component_Image.SelectedItem).Header.ToString();
                        this.InitComponentColumns(subHeader);
                        break;
                    case HeaderComponentApp:
                        this.componentAppTabIndex = this.TabControl_Component_APP.SelectedIndex;
                        subHeader = ((JwTabControlItem)this.TabControl_Component_APP.SelectedItem).Header.ToString();
                        this.InitComponentColumns(subHeader);
                        break;
                    case HeaderComponentClue:
                        this.componentClueTabIndex = this.TabControl_Component_Clue.SelectedIndex;
                        subHeader = ((JwTabControlItem)this.TabControl_Component_Clue.SelectedItem).Header.ToString();
                        this.InitComponentColumns(subHeader);
                        break;
                    case HeaderComponentLabel:
                        this.componentLabelTabIndex = this.TabControl_Component_Label.SelectedIndex;
                        subHeader = ((JwTabControlItem)this.TabControl_Component_Label.SelectedItem).Header.ToString();
                        this.InitComponentColumns(subHeader);
                        break;
                    case HeaderComponentGoods:
                        this.componentGoodsTabIndex = this.TabControl_Component_Goods.SelectedIndex;
                        subHeader = ((JwTabControlItem)this.TabControl_Component_Goods.SelectedItem).Header.ToString();
                        this.InitComponentColumns(subHeader);
                        break;
                }
                TrackingManager.ClickAsync(ETrackCode.PageChange, 1001000L, "切换Tab页面", ((JwTabControlItem)this.TabControl_Component.SelectedItem).Header.ToString());
            }
            // Runs for every root page that passed its source check, and also when the root header
            // matches none of the four names.
            this.RefreshCurrentTab(this.treeFilters);
        }

        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetSelectedTrees()
        {
            return this.Control_LeftGuide.GetSelectedTrees();
        }

        /// <summary>
        /// Records the click before the permission check, so a denied attempt is still tracked. It
        /// opens a bottom drawer that has no mask and cannot be closed by a mask click, with a grid
        /// sized to aBorder's current height. BatchAddDrawer_Opened fills that grid, and
        /// BatchAddDrawer_Closed empties it and re-enables the button.
        /// </summary>
        private void Button_BatchAdd_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.SmartOperation, 2001000L, "批量添加", "");
            try
            {
                if (!PermissionHelper.CheckOperationPermission())
                {
                    return;
                }
                this.ContentControl_JwDrawer.Content = null;
                JwDrawer jwDrawer = new JwDrawer();
                jwDrawer.Dock = Dock.Bottom;
                jwDrawer.MaskCanClose = false;
                jwDrawer.ShowMask = false;
                jwDrawer.ShowMode = JwDrawerShowMode.Press;
                jwDrawer.Opening += this.Drawer_Opening;
                jwDrawer.Opened += this.BatchAddDrawer_Opened;
                jwDrawer.Closed += this.BatchAddDrawer_Closed;
                jwDrawer.Content = new Grid
                {
                    Height = this.aBorder.ActualHeight,
                    Background = Brushes.White
                };
                this.ContentControl_JwDrawer.Content = jwDrawer;
                jwDrawer.IsOpen = true;
                this.Button_BatchAdd.IsEnabled = false;
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Shows SmartCreateWindow as a dialog first, and a false result ends here without a
        /// drawer. On confirm, the condition's DeliveryMode, ObjType and OptType are copied into
        /// _ModelLevel, which SmartCreateDrawer_Opened later passes to the drawer. The drawer grid
        /// is aBorder's height plus 19, the same value MainControl_SizeChanged uses, so a resize
        /// keeps its offset.
        /// </summary>
        private void Button_SmartCreate_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.SmartOperation, 4001000L, "批量添加", "");
            try
            {
                if (!PermissionHelper.CheckOperationPermission())
                {
                    return;
                }
                SmartCreateWindow smartCreateWindow = new SmartCreateWindow();
                if (!ShellWindow.PopupShowDialog(SmartCreateTitle, smartCreateWindow, Application.Current.MainWindow))
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.SmartOperation, 4001001L, TrackSmartCreateConfirm, "");
                FastCreateCondition condition = smartCreateWindow.GetValue().Data;
                this._ModelLevel.DeliveryMode = condition.DeliveryMode;
                this._ModelLevel.ObjType = condition.ObjType;
                this._ModelLevel.OptType = condition.OptType;
                this.ContentControl_JwDrawer.Content = null;
                JwDrawer jwDrawer = new JwDrawer();
                jwDrawer.Dock = Dock.Bottom;
                jwDrawer.MaskCanClose = false;
                jwDrawer.ShowMask = false;
                jwDrawer.ShowMode = JwDrawerShowMode.Press;
                jwDrawer.Opening += this.Drawer_Opening;
                jwDrawer.Opened += this.SmartCreateDrawer_Opened;
                jwDrawer.Closed += this.SmartCreateDrawer_Closed;
                jwDrawer.Content = new Grid
                {
                    Height = this.aBorder.ActualHeight + 19.0,
                    Background = Brushes.White
                };
                this.ContentControl_JwDrawer.Content = jwDrawer;
                jwDrawer.IsOpen = true;
                this.Button_SmartCreate.IsEnabled = false;
                TrackingManager.ClickAsync(ETrackCode.SmartOperation, 4001002L, "智能建计划_成功", "");
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Keeps the hosted drawer's grid in step with aBorder's height on resize, using the +19
        /// offset for every drawer whose content is a Grid. The batch-add drawer opens at +0 and
        /// the smart-import drawer at +12, and both move to +19 on the first resize. The history
        /// drawer's content is a Border, so it is not resized here.
        /// </summary>
        private void MainControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            JwDrawer jwDrawer = this.ContentControl_JwDrawer.Content as JwDrawer;
            if (jwDrawer != null)
            {
                Grid grid = jwDrawer.Content as Grid;
                if (grid != null)
                {
                    grid.Height = this.aBorder.ActualHeight + 19.0;
                }
            }
        }

        /// <summary>
        /// Fills the batch-add drawer once the dispatcher is idle, through the same
        /// pool-then-BeginInvoke hand-off as SmartImportDrawer_Opened. It gathers the selected
        /// accounts that qualify for feed delivery and passes them to BatchAddDrawer.SetValue as
        /// id-to-name pairs. The database reads and Account.Info calls run inside that dispatcher
        /// callback.
        /// </summary>
        private void BatchAddDrawer_Opened(object sender, RoutedEventArgs e)
        {
            try
            {
                JwDrawer jwDrawer = sender as JwDrawer;
                if (jwDrawer.Content == null)
                {
                    return;
                }
                ThreadHelper.Pool(new Action(() =>
                {
                    InvokeHelper.BeginInvoke(new Action(() =>
                    {
                        List<AccItem> accounts = this.Control_LeftGuide.GetSelectedAccounts();
                        Dictionary<long, string> feedAccounts = new Dictionary<long, string>();
                        if (accounts != null && accounts.Count != 0)
                        {
                            foreach (AccItem account in accounts)
                            {
                                // Accounts already in failedAccountIds are skipped with no
                                // database read and no remote call.
                                if (!this.failedAccountIds.Contains(account.Aid))
                                {
                                    // Reads the stored DeliveryMode column from the account's own
                                    // database, chosen by DBKeyHelper.GetDBIndex. A null result
                                    // leaves the account out, and an empty value triggers the
                                    // remote Account.Info call. Success with 2 in its deliveryMode
                                    // list includes the account, NoPermission adds it to
                                    // failedAccountIds, and any other status leaves it out. A
                                    // non-empty stored value is included when it contains
                                    // FeedDeliveryModeText. Example: of three empty-valued
                                    // accounts, one returns [2] and one returns NoPermission; the
                                    // first is included and the second is skipped on every later
                                    // open.
                                    object deliveryMode = Prilarix.Data.V3.HuiChuan.Account.Select(new SqlColumn[] { Prilarix.Data.V3.HuiChuan.Account.DeliveryMode }).ExecuteScalar(DBKeyHelper.GetDBIndex(account.Aid));
                                    if (deliveryMode != null)
                                    {
                                        if (deliveryMode.ToString().Equals(""))
                                        {
                                            Return<AccountInfo> info = QuaveNor.Feed.Lanmenia.Account.Info(account.Aid);
                                            if (info.Status == EStatus.Success && info.Data.deliveryMode.Contains(2))
                                            {
                                                // Uses indexer assignment rather than Add, so an
                                                // account listed twice in the selection overwrites
                                                // its entry instead of throwing.
                                                feedAccounts[account.Aid] = account.AName;
                                            }
                                            if (info.Status == EStatus.NoPermission)
                                            {
                                                this.failedAccountIds.Add(account.Aid);
                                            }
                                        }
                                        else if (deliveryMode.ToString().Contains(FeedDeliveryModeText))
                                        {
                                            feedAccounts[account.Aid] = account.AName;
                                        }
                                    }
                                }
                            }
                        }
                        Grid grid = jwDrawer.Content as Grid;
                        BatchAddDrawer batchAddDrawer = new BatchAddDrawer(jwDrawer);
                        // BatchAddDrawer.RefreshTree goes to RefreshAccountNodes, which refreshes
                        // the current tab and each account node under TreePlatform.
                        batchAddDrawer.RefreshTree += this.RefreshAccountNodes;
                        batchAddDrawer.SetValue(feedAccounts);
                        grid.Children.Add(batchAddDrawer);
                    }), this, true, DispatcherPriority.ApplicationIdle);
                }), "MainControl.xaml");
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Empties the drawer and the host, then re-enables Button_BatchAdd, which
        /// Button_BatchAdd_Click disabled.
        /// </summary>
        private void BatchAddDrawer_Closed(object sender, RoutedEventArgs e)
        {
            (sender as JwDrawer).Content = null;
            this.ContentControl_JwDrawer.Content = null;
            this.Button_BatchAdd.IsEnabled = true;
        }

        /// <summary>
        /// Uses the same account gathering as BatchAddDrawer_Opened and shares failedAccountIds
        /// with it, so an account marked NoPermission by either drawer is skipped by both. The
        /// SmartCreateDrawer also receives _ModelLevel. Its RefreshLeftTree goes to
        /// RefreshTreeNode, which uses the platform it is given rather than TreePlatform.
        /// </summary>
        private void SmartCreateDrawer_Opened(object sender, RoutedEventArgs e)
        {
            try
            {
                JwDrawer jwDrawer = sender as JwDrawer;
                if (jwDrawer.Content == null)
                {
                    return;
                }
                ThreadHelper.Pool(new Action(() =>
                {
                    InvokeHelper.BeginInvoke(new Action(() =>
                    {
                        List<AccItem> accounts = this.Control_LeftGuide.GetSelectedAccounts();
                        Dictionary<long, string> feedAccounts = new Dictionary<long, string>();
                        if (accounts != null && accounts.Count != 0)
                        {
                            foreach (AccItem account in accounts)
                            {
                                if (!this.failedAccountIds.Contains(account.Aid))
                                {
                                    object deliveryMode = Prilarix.Data.V3.HuiChuan.Account.Select(new SqlColumn[] { Prilarix.Data.V3.HuiChuan.Account.DeliveryMode }).ExecuteScalar(DBKeyHelper.GetDBIndex(account.Aid));
                                    if (deliveryMode != null)
                                    {
                                        if (deliveryMode.ToString().Equals(""))
                                        {
                                            Return<AccountInfo> info = QuaveNor.Feed.Lanmenia.Account.Info(account.Aid);
                                            if (info.Status == EStatus.Success && info.Data.deliveryMode.Contains(2))
                                            {
                                                feedAccounts[account.Aid] = account.AName;
                                            }
                                            if (info.Status == EStatus.NoPermission)
                                            {
                                                this.failedAccountIds.Add(account.Aid);
                                            }
                                        }
                                        else if (deliveryMode.ToString().Contains(FeedDeliveryModeText))
                                        {
                                            feedAccounts[account.Aid] = account.AName;
                                        }
                                    }
                                }
                            }
                        }
                        Grid grid = jwDrawer.Content as Grid;
                        SmartCreateDrawer smartCreateDrawer = new SmartCreateDrawer(jwDrawer);
                        smartCreateDrawer.RefreshLeftTree += this.RefreshTreeNode;
                        // ModelLevel is assigned before SetValue, so the drawer already holds the
                        // dialog's delivery mode, object type and operation type when it receives
                        // the accounts.
                        smartCreateDrawer.ModelLevel = this._ModelLevel;
                        smartCreateDrawer.SetValue(feedAccounts);
                        grid.Children.Add(smartCreateDrawer);
                    }), this, true, DispatcherPriority.ApplicationIdle);
                }), "MainControl.xaml");
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        /// <summary>
        /// Subscribed to Opening by both bottom drawers; it does no work.
        /// </summary>
        private void Drawer_Opening(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Closed handler for both the smart-create drawer and the history drawer. Besides emptying
        /// the host and re-enabling Button_SmartCreate, it clears the six PreviewItemData
        /// collections, so the next smart create starts with them empty.
        /// </summary>
        private void SmartCreateDrawer_Closed(object sender, RoutedEventArgs e)
        {
            (sender as JwDrawer).Content = null;
            this.ContentControl_JwDrawer.Content = null;
            this.Button_SmartCreate.IsEnabled = true;
            PreviewItemData.PlanData.Clear();
            PreviewItemData.ObjectiveDetaileDate.Clear();
            PreviewItemData.IdeaData.Clear();
            PreviewItemData.IdeaCommonData.Clear();
            PreviewItemData.TargetingData.Clear();
            PreviewItemData.TargetingTempCache.Clear();
        }

        /// <summary>
        /// Builds a senior-creative sub-tab's grid columns the first time its header is seen. The
        /// name is recorded before the switch, so a name with no case is recorded too and never
        /// retried, and a repeated name returns at once. List&lt;string&gt;.Find returns null when
        /// nothing matches. Example: showing the Atlas sub-tab twice calls
        /// Control_SEMSeniorAtlas.InitGridColoumn only once.
        /// </summary>
        private void InitSemColumns(string typeName)
        {
            if (this.initializedSemColumns.Find(name => name == typeName) != null)
            {
                return;
            }
            this.initializedSemColumns.Add(typeName);
            switch (typeName)
            {
                case TextHunter:
                    this.Control_SEMHunter.InitGridColoumn();
                    break;
                case TextTagAbstract:
                    this.Control_SEMTagAbstract.InitGridColoumn();
                    break;
                case TextSubChain:
                    this.Control_SEMSubChain.InitGridColoumn();
                    break;
                case TextImgLink:
                    this.Control_SEMSeniorImgLink.InitGridColoumn();
                    break;
                case TextGoldenzone:
                    this.Control_SEMSeniorGoldenzone.InitGridColoumn();
                    break;
                case TextLabeltext:
                    this.Control_SEMSeniorLabeltext.InitGridColoumn();
                    break;
                case TextPopularBooth:
                    this.Control_SEMSeniorPopularBooth.InitGridColoumn();
                    break;
                case TextPTMixed:
                    this.Control_SEMSeniorPTMixed.InitGridColoumn();
                    break;
                case TextNebulaBanner:
                    this.Control_SEMSeniorNebuaBanner.InitGridColoumn();
                    break;
                case TextGoodsWindow:
                    this.Control_SEMSeniorWindow.InitGridColoumn();
                    break;
                case TextSupreme:
                    this.Control_SEMSeniorSupreme.InitGridColoumn();
                    break;
                case TextGoodsCard:
                    this.Control_SEMSeniorCard.InitGridColoumn();
                    break;
                case TextArticleDetails:
                    this.Control_SEMSeniorArticleDetails.InitGridColoumn();
                    break;
                case TextHotGuide:
                    this.Control_SEMSeniorHotspot.InitGridColoumn();
                    break;
                case TextServiceBooking:
                    this.Control_SEMSeniorServerBook.InitGridColoumn();
                    break;
                case TextCardSubChain:
                    this.Control_SEMSeniorCardSubChain.InitGridColoumn();
                    break;
                case TextIndustrySenior:
                    this.Control_SEMSeniorIndustrySenior.InitGridColoumn();
                    break;
                case TextProductDetails:
                    this.Control_SEMSeniorProductDetails.InitGridColoumn();
                    break;
                case TextPanorama:
                    this.Control_SEMSeniorPanorama.InitGridColoumn();
                    break;
                case TextGoodsHologram:
                    this.Control_SEMSeniorGoodsHologram.InitGridColoumn();
                    break;
                case TextAtlas:
                    this.Control_SEMSeniorAtlas.InitGridColoumn();
                    break;
                case TextTitleAtlas:
                    this.Control_SEMSeniorTitleAtlas.InitGridColoumn();
                    break;
                case TextNavigationSupreme:
                    this.Control_SEMSeniorNavigationSupreme.InitGridColoumn();
                    break;
                case TextAndroidAppDetail:
                    this.Control_SEMAndroidDetail.InitGridColoumn();
                    break;
                case TextSeniorAndroid:
                    this.Control_SEMSeniorAndroid.InitGridColoumn();
                    break;
                case TextIosAppDetail:
                    this.Control_SEMSeniorIosDetail.InitGridColoumn();
                    break;
                case TextSeniorIosApp:
                    this.Control_SEMSeniorIosApp.InitGridColoumn();
                    break;
            }
        }

        /// <summary>
        /// Component counterpart of InitSemColumns with its own list. A name shared with the
        /// senior-creative tabs, such as GoodsWindow, therefore initializes the component control
        /// here independently of Control_SEMSeniorWindow there.
        /// </summary>
        private void InitComponentColumns(string typeName)
        {
            if (this.initializedComponentColumns.Find(name => name == typeName) != null)
            {
                return;
            }
            this.initializedComponentColumns.Add(typeName);
            switch (typeName)
            {
                case TextStructDescription:
                    this.Control_ComponentStructDescription.InitGridColoumn();
                    break;
                case TextLongText:
                    this.Control_ComponentLongText.InitGridColoumn();
                    break;
                case TextShortText:
                    this.Control_ComponentShortText.InitGridColoumn();
                    break;
                case TextHighlights:
                    this.Control_ComponentHighlights.InitGridColoumn();
                    break;
                case TextSearchThreePic:
                    this.Control_ComponentSearcheThreePic.InitGridColoumn();
                    break;
                case TextSearchBigPic:
                    this.Control_ComponentSearchBigPic.InitGridColoumn();
                    break;
                case TextSinglePic:
                    this.Control_ComponentSinglePic.InitGridColoumn();
                    break;
                case TextAndroidApp:
                    this.Control_ComponentAndroidApp.InitGridColoumn();
                    break;
                case TextAndroidAppDetail:
                    this.Control_ComponentAndroidAppDetail.InitGridColoumn();
                    break;
                case TextIosApp:
                    this.Control_ComponentIosApp.InitGridColoumn();
                    break;
                case TextIosAppDetail:
                    this.Control_ComponentIosAppDetail.InitGridColoumn();
                    break;
                case TextPhone:
                    this.Control_ComponentPhone.InitGridColoumn();
                    break;
                case TextForm:
                    this.Control_ComponentForm.InitGridColoumn();
                    break;
                case TextLongChain:
                    this.Control_ComponentLongChain.InitGridColoumn();
                    break;
                case TextShortChain:
                    this.Control_ComponentShortChain.InitGridColoumn();
                    break;
                case TextShortLabelChain:
                    this.Control_ComponentShortLabelChain.InitGridColoumn();
                    break;
                case TextLongLabelChain:
                    this.Control_ComponentLongLabelChain.InitGridColoumn();
                    break;
                case TextHotGuide:
                    this.Control_ComponentHotGuide.InitGridColoumn();
                    break;
                case TextGoodsCard:
                    this.Control_ComponentGoodsCardControl.InitGridColoumn();
                    break;
                case TextGoodsContentDetails:
                    this.Control_ComponentGoodsContentDetailsControl.InitGridColoumn();
                    break;
                case TextGoodsWindow:
                    this.Control_ComponentGoodsWindowControl.InitGridColoumn();
                    break;
                case TextGoodsHologram:
                    this.Control_ComponentGoodsHologramControl.InitGridColoumn();
                    break;
                case TextServiceBooking:
                    this.Control_ComponentServiceBookingControl.InitGridColoumn();
                    break;
            }
        }

        /// <summary>
        /// Handler for all three FilterHeaderCloseAction hooks. It removes the filter tag named
        /// header from the keyword grid and the SEM idea grid, passing false to ToCloseFilter, then
        /// from the idea control, so a tag set by a plan double-click disappears from all three
        /// together.
        /// </summary>
        private void CloseFilterHeader(string header)
        {
            try
            {
                List<JwDataGrid> list = new List<JwDataGrid>();
                list.Add(this.Control_Keyword.JwDataGrid_Keyword);
                list.Add(this.Control_SEMIdea.JwDataGrid_SEMIdea);
                foreach (JwDataGrid jwDataGrid in list)
                {
                    this.CloseFilter(jwDataGrid, header);
                }
                this.Control_Idea.ClearFilterHeader(header);
            }
            catch (Exception ex)
            {
                LogManager.Worker.Error("MainControl.xaml", ex);
            }
        }

        private void CloseFilter(JwDataGrid jwDataGrid, string header)
        {
            jwDataGrid.ToCloseFilter(header, false);
        }

        /// <summary>
        /// Returns the cached index, which only the constructor and
        /// TabControl_Root_SelectionChanged update, not TabControl_Main.SelectedIndex.
        /// </summary>
        private int GetMainTabSelectIndex()
        {
            return this.mainTabIndex;
        }

        /// <summary>
        /// Shows the modal trial dialog, owned by this control's window, only when isadds, iscopy
        /// and iseditor are all false. The | operator evaluates all three flags, and for bools its
        /// result equals that of ||.
        /// </summary>
        private void ShowTrialIfNoPermission()
        {
            if (!(AppConfig.PerDetail.isadds | AppConfig.PerDetail.iscopy | AppConfig.PerDetail.iseditor))
            {
                new ApplyForATrial
                {
                    Owner = Window.GetWindow(this)
                }.ShowDialog();
            }
        }

        /// <summary>
        /// Set as AccountCallbacks.ChangeAccountCallBack in MainControl_Loaded; it forwards the new
        /// account list to the left tree.
        /// </summary>
        private void ChangeAccount(List<AccItem> accounts)
        {
            this.Control_LeftGuide.ChangeAccount(accounts);
        }

        /// <summary>
        /// Accounts whose remote Account.Info returned NoPermission in either drawer-open handler.
        /// Entries are only added in this class, never removed, so such an account stays out of the
        /// feed account lists for the life of this control.
        /// </summary>
        private List<long> failedAccountIds;

        /// <summary>
        /// Set at the end of the first MainControl_Loaded, so later Loaded events do nothing.
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// Cached selected indexes of the nested tab controls. They are written in the constructor
        /// and in TabControl_Root_SelectionChanged and read by the Refresh methods through
        /// Items[index]. Those reads are not range-checked, so each index must stay valid for its
        /// control.
        /// </summary>
        private int materialTabIndex;

        private int mainTabIndex;

        private int reportTabIndex;

        private int componentTabIndex;

        private int componentTextTabIndex;

        private int componentImageTabIndex;

        private int componentAppTabIndex;

        private int componentClueTabIndex;

        private int componentLabelTabIndex;

        private int componentGoodsTabIndex;

        /// <summary>
        /// Selected index of TabControl_Root: 0 main, 1 material, 2 report, 3 component, as
        /// RefreshCurrentTab dispatches them.
        /// </summary>
        private int rootTabIndex;

        private int semCreativeTabIndex;

        /// <summary>
        /// Names whose grid columns InitSemColumns has already built. The component tabs keep their
        /// own list because some names occur in both.
        /// </summary>
        private List<string> initializedSemColumns;

        private List<string> initializedComponentColumns;

        /// <summary>
        /// Latest filter list from the left tree, replaced on each ValueFilterChanged and passed to
        /// every refresh. It starts empty, so refreshes before the first filter change receive an
        /// empty list.
        /// </summary>
        internal List<MLeftTreeFilter> treeFilters;

        /// <summary>
        /// Holds the delivery mode, object type and operation type chosen in the smart-create
        /// dialog; SmartCreateDrawer_Opened assigns it to the drawer's ModelLevel.
        /// </summary>
        public ModelLevel _ModelLevel;
    }
}
