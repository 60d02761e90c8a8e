/*
 * Lets the user choose, tab by tab, which grid columns are shown, which are fixed on the left and
 * in what order, working on one shared list, Models, loaded by ColumnConfigHelper.GetColumnConfig
 * when the control loads and written back by ColumnConfigHelper.SaveColumnConfig in GetValue. The
 * Account, Plan, Group and Idea radio buttons take the data path (BindReportValues, then
 * BindReportData), which fills a flat check list plus the fixed and show list boxes. The seven
 * report radio buttons take the report path (BindValues, then BindData), which groups columns into
 * base, CMP, CMPV and CMPR rows. Check boxes, delete and add buttons, and drag and drop between
 * the two list boxes change entries of Models through SetShow, SetFix and the two position refresh
 * methods, and mirror each change in the bound collections. Re-entry flags stop the select-all
 * handlers and the per-row handlers from setting each other's state while a bulk change runs.
 */
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using XControls=Prilarix.Control;
using System.ComponentModel;
using Result = Prilarix.LanmeNia.Client.Controls.Result;
namespace Prilarix.HuiChuan.Client.Controls.ColumnSet
{
    /// <summary>
    /// 配置列
    /// </summary>
    public partial class ColumnConfig : UserControlPopup
    {
        /// <summary>
        /// 当前表格页面刷新方法
        /// </summary>
        public static Action RefreshCurrentGrid;
        /// <summary>
        /// 当前数据类型
        /// </summary>
        private ColumnConfigEnum CurrentType;

        /// <summary>
        /// 全部配置列信息
        /// </summary>
        private List<ColumnConfigModel> Models;
        /// <summary>
        /// 左侧固定列表
        /// </summary>
        private ObservableCollection<ColumnConfigModel> ListBoxFixModels = new ObservableCollection<ColumnConfigModel>();
        /// <summary>
        /// 右侧显示列表
        /// </summary>
        private ObservableCollection<ColumnConfigModel> ListBoxShowModels = new ObservableCollection<ColumnConfigModel>();
        /// <summary>
        /// 数据列列表
        /// </summary>
        private ObservableCollection<ColumnConfigModel> ListViewModels = new ObservableCollection<ColumnConfigModel>();
        /// <summary>
        /// 报告列
        /// </summary>
        private ObservableCollection<ReportColumnViewModel> ListViewModelsReports = new ObservableCollection<ReportColumnViewModel>();

        /// <summary>
        /// 当前选项卡列信息
        /// </summary>
        private List<ColumnConfigModel> SourceValues = new List<ColumnConfigModel>();

        /// <summary>
        /// CMP、CPMV、CMPR键值对信息列表
        /// </summary>
        private Dictionary<string, List<ColumnConfigModel>> CmpValues = new Dictionary<string, List<ColumnConfigModel>>();
        /// <summary>
        /// 是否全选标识
        /// </summary>
        private bool IsAllSelectedFlag = false;
        /// <summary>
        /// 报告CMP全选标识
        /// </summary>
        private bool IsAllReportCMPSelectedFlag = false;
        /// <summary>
        /// 报告CMPV全选标识
        /// </summary>
        private bool IsAllReportCMPVSelectedFlag = false;
        /// <summary>
        /// 报告CMPR全选标识
        /// </summary>
        private bool IsAllReportCMPRSelectedFlag = false;
        /// <summary>
        /// 构造方法 
        /// </summary>
        public ColumnConfig()
        {
            // InitializeComponent must run before InitEvent, because InitEvent subscribes to the
            // named XAML elements and they exist only after the component tree has been built.
            InitializeComponent();
            this.InitEvent();
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            // The four data tabs share RadioButton_Checked, which turns the part of the control
            // name after the underscore into a ColumnConfigEnum value, so Radio_Account yields
            // ColumnConfigEnum.Account; renaming one of these radio buttons breaks that parse.
            Radio_Account.Checked += this.RadioButton_Checked;
            Radio_Plan.Checked += this.RadioButton_Checked;
            Radio_Group.Checked += this.RadioButton_Checked;
            Radio_Idea.Checked += this.RadioButton_Checked;
            // The seven report tabs share ReportRadioButton_Checked, which relies on the same
            // naming rule, so Radio_ExStyle must match ColumnConfigEnum.ExStyle exactly.
            Radio_Show.Checked += this.ReportRadioButton_Checked;
            Radio_Conv.Checked += this.ReportRadioButton_Checked;
            Radio_AppActionConv.Checked += this.ReportRadioButton_Checked;
            Radio_WebActionConv.Checked += this.ReportRadioButton_Checked;
            Radio_Video.Checked += this.ReportRadioButton_Checked;
            Radio_AppCall.Checked += this.ReportRadioButton_Checked;
            Radio_ExStyle.Checked += this.ReportRadioButton_Checked;
            // Reset reloads the default columns into Models and rebinds whichever tab is current;
            // nothing is saved until GetValue runs.
            Button_Clear.Click += this.Button_Clear_Click;
            // The select-all box has separate Checked and Unchecked handlers; the indeterminate
            // (null) state set by the row handlers raises neither, so it never triggers a bulk
            // change.
            CheckBox_All.Checked += this.CheckBox_All_Checked;
            CheckBox_All.Unchecked += this.CheckBox_All_UnChecked;
            // Both list boxes share one wheel handler that forwards the wheel to the outer
            // ScrollViewer_Content, so scrolling over either list moves the whole page.
            ListBox_FixedWidth.PreviewMouseWheel += this.ListBox_FixedWidth_PreviewMouseWheel;
            ListBox_ShowFiled.PreviewMouseWheel += this.ListBox_FixedWidth_PreviewMouseWheel;
            // Each list box pairs DragEnter, which reorders the bound collection live while the
            // cursor passes over items, with Drop, which writes the final position and flags back
            // into Models.
            ListBox_FixedWidth.Drop += ListBox_FixedWidth_Drop;
            ListBox_FixedWidth.DragEnter += ListBox_FixedWidth_DragEnter;
            ListBox_ShowFiled.Drop += ListBox_ShowFiled_Drop;
            ListBox_ShowFiled.DragEnter += ListBox_ShowFiled_DragEnter;
            // Loaded is where Models is first read and the collections are bound, so no handler
            // that touches Models can do useful work before the control has loaded.
            this.Loaded += this.UserControl_Loaded;
        }

        /// <summary>
        /// 点击配置列窗体确定按钮显式调用该方法
        /// </summary>
        /// <returns></returns>
        public override Result GetValue()
        {
            // Saves the whole Models list, which holds columns of every tab type, so edits made on
            // tabs the user has since left are saved too, not just those on the visible tab.
            try
            {
                // The grid is refreshed only when saving reports success. A false return gives a
                // failure result, as does an exception.
                if (ColumnConfigHelper.SaveColumnConfig(this.Models))
                {
                    // RefreshCurrentGrid is static and shared by every instance of this control,
                    // and may be unset, so the grid refresh is skipped when no callback has been
                    // assigned.
                    if (RefreshCurrentGrid != null)
                    {
                        RefreshCurrentGrid();
                    }
                }
                else
                {
                    // A false return from SaveColumnConfig yields a failure result with the same
                    // message as an exception, so the caller cannot tell the two cases apart from
                    // the result alone.
                    return this.ResultFail("保存配置列失败");
                }
                // Reached only after a successful save, whether or not a refresh callback was
                // present.
                return base.ResultSuccess();
            }
            catch (Exception ex)
            {
                // The exception is logged with its stack and turned into a failure result instead
                // of escaping to the popup host.
                LogHelper.Logger.Error("保存配置列失败", ex);
                return this.ResultFail("保存配置列失败");
            }
        }

        /// <summary>
        /// 页面加载时将左侧固定和右侧显示列表绑定到页面布局
        /// 并从ColumnConfigHelper类中获取已保存的列配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Models must be loaded before Radio_Account is checked below, because that
                // triggers the first bind, which merges saved flags from Models. If
                // GetColumnConfig throws, the ItemsSource lines and the initial tab selection are
                // all skipped and only the log entry remains.
                Models = ColumnConfigHelper.GetColumnConfig();
                // Each view is bound once to a collection that lives as long as the control; later
                // code clears and refills these collections instead of replacing them, so the
                // bindings keep working.
                this.ListBox_FixedWidth.ItemsSource = this.ListBoxFixModels;
                this.ListBox_ShowFiled.ItemsSource = this.ListBoxShowModels;
                this.ListView_Report.ItemsSource = this.ListViewModelsReports;
                this.ListView_Data.ItemsSource = this.ListViewModels;
                // Checking the radio button raises its Checked event, which runs
                // RadioButton_Checked and performs the first data bind; this must follow the
                // ItemsSource assignments so the results land in bound collections.
                Radio_Account.IsChecked = true;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("配置列页面初始加载失败，请检测列配置文件是否存在", ex);
            }
        }

        /// <summary>
        /// 使ScrollViewer响应滚轮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ListBox_FixedWidth_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            try
            {
                // A fresh wheel event carrying the same device, timestamp and delta is raised on
                // ScrollViewer_Content so the outer viewer scrolls; the original event is not
                // marked handled, so the list box still receives it as well.
                MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                eventArg.RoutedEvent = MouseWheelEvent;
                eventArg.Source = sender;
                ScrollViewer_Content.RaiseEvent(eventArg);
            }
            catch (Exception ex)
            {
                // Logged without a message; a failed forward simply leaves the page unscrolled.
                LogHelper.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 重置配置列至默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_Clear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // InitColumn supplies the default configuration and replaces Models wholesale,
                // discarding flag, position and fixed changes made since the control loaded.
                this.Models = ColumnConfigHelper.InitColumn();
                var type = CurrentType;
                // The seven report types rebind through BindValues, the report path; every other
                // value, namely Account, Plan, Group and Idea, rebinds through BindReportValues,
                // the data path. The current tab's lists therefore refresh from the new defaults
                // at once.
                switch (type)
                {
                    case ColumnConfigEnum.Show:
                    case ColumnConfigEnum.Conv:
                    case ColumnConfigEnum.AppActionConv:
                    case ColumnConfigEnum.WebActionConv:
                    case ColumnConfigEnum.Video:
                    case ColumnConfigEnum.AppCall:
                    case ColumnConfigEnum.ExStyle:
                        BindValues(CurrentType);
                        break;
                    default:
                        BindReportValues(CurrentType);
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failed reset is logged; Models may already hold the defaults even if the
                // rebind did not start.
                LogHelper.Logger.Error("重置失败", ex);
            }
        }

        /// <summary>
        /// 取消窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Closes the popup without calling GetValue, so every unsaved change in Models is
                // abandoned.
                this.Close();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("取消失败", ex);
            }
        }

        /// <summary>
        /// 综合标签选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only RadioButton senders are handled; anything else is ignored.
                RadioButton radio = sender as RadioButton;
                if (radio == null)
                {
                    return;
                }
                // The name must contain an underscore followed by an enum member name; with no
                // underscore type[1] throws, and an unknown name makes Enum.Parse throw, both
                // caught and logged below with the tab left unbound.
                var type = radio.Name.Split('_');
                var currentType = (ColumnConfigEnum)Enum.Parse(typeof(ColumnConfigEnum), type[1]);
                // CurrentType is read later by Button_Clear_Click and DeleteModelFromShow_Click to
                // decide which path to rebind and which view to update.
                CurrentType = currentType;
                // Switches the layout to the data view, with the check list and the fixed list box
                // visible, before the asynchronous bind starts filling them.
                SetTabClick(true);
                var content = radio.Content.ToString();
                // The header text is the radio button's content, so the title always matches the
                // selected tab's caption.
                SetHeader(content);

                // Starts the data-path load for the selected tab; the work runs through
                // BindReportValues and BindReportData.
                BindReportValues(currentType);
            }
            catch (Exception ex)
            {
                // Errors from parsing or binding are logged with an empty message and the previous
                // tab's lists stay on screen.
                LogHelper.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// 设置标题信息
        /// </summary>
        /// <param name="header">标题内容</param>
        private void SetHeader(string header)
        {
            try
            {
                // Only the text changes; the data-view header and the report-view header are
                // separate TextBlocks.
                TextBlock_Header.Text = header;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 点击Tab人读取当前选项卡的默认列信息
        /// </summary>
        /// <param name="currentType"></param>
        private void BindReportValues(ColumnConfigEnum currentType)
        {
            try
            {
                // Starts the busy indicator; BindReportData calls UIEnable(false) at the end of a
                // complete pass.
                UIEnable(true);
                // The enum value is handed through ThreadPoolHelper.Work as an object state and
                // cast back in BindReportData; all updates to bound collections and controls there
                // are wrapped in InvokeHelper.Invoke.
                ThreadPoolHelper.Work(new Action<object>(BindReportData), currentType, "");
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 页面布局刷新
        /// </summary>
        /// <param name="action"></param>
        private void BindReportData(object action)
        {
            try
            {
                // Only the Account tab passes false here; every other data tab passes true to the
                // BindValues calls below.
                bool isCMP = true;

                var type = (ColumnConfigEnum)action;
                if (type == ColumnConfigEnum.Account)
                {
                    isCMP = false;
                }
                // GetModels supplies the column list for this tab type; a null list ends the bind
                // before SourceValues or any view is touched.
                var list = ColumnConfigHelper.GetModels(type);

                if (list == null)
                {
                    return;
                }
                // SourceValues keeps this tab's list so the per-row check box handlers can tell
                // whether every column or no column is shown when they set CheckBox_All.
                SourceValues = list;

                List<ColumnConfigModel> columnFilters = new List<ColumnConfigModel>();
                List<ColumnConfigModel> filedFilters = new List<ColumnConfigModel>();
                // Copies saved state from Models onto the tab's columns, matching by ColumnName
                // only, so a saved entry of another type with the same name also matches. Matched
                // items take IsShow, IsFixed, Index and Type; unmatched ones fall back to
                // IsDefaultShow. When Models is null or empty, the items keep whatever flags
                // GetModels gave them.
                InvokeHelper.Invoke(() =>
                {
                    try
                    {
                        if (this.Models != null && this.Models.Count > 0)
                        {
                            foreach (var item in list)
                            {
                                // Find returns the first match in Models order. For example, a
                                // saved entry Cost with IsShow true, IsFixed true and Index 2
                                // makes this tab's Cost column appear in the left fixed list at
                                // position 2.
                                var _item = this.Models.Find(p => p.ColumnName.Equals(item.ColumnName));
                                if (_item != null)
                                {
                                    item.IsShow = _item.IsShow;
                                    item.IsFixed = _item.IsFixed;
                                    item.Index = _item.Index;
                                    item.Type = _item.Type;
                                }
                                else
                                {
                                    item.IsShow = item.IsDefaultShow;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure here is logged but the bind carries on with whatever flags the
                        // items already had.
                        LogHelper.Logger.Error("", ex);
                    }
                });
                // Fills the check list first; it orders by OriIndex, so positions set by dragging
                // do not reorder the check list.
                BindListViewData(list);
                // Splits the shown columns: fixed ones go to the left list (filedFilters), the
                // others to the right list (columnFilters); hidden columns appear in neither.
                foreach (var item in list)
                {
                    if (item.IsShow)
                    {
                        if (item.IsFixed)
                        {
                            filedFilters.Add(item);
                        }
                        else
                        {
                            columnFilters.Add(item);
                        }
                    }
                }
                // Appends the shown columns of every report type, taken from Models, to the same
                // two lists, so the data view's left and right lists also carry report columns
                // chosen on the report tabs, with fixed report columns going left.
                BindValues(ColumnConfigEnum.Show, columnFilters, filedFilters, isCMP);
                BindValues(ColumnConfigEnum.Conv, columnFilters, filedFilters, isCMP);
                BindValues(ColumnConfigEnum.AppActionConv, columnFilters, filedFilters, isCMP);
                BindValues(ColumnConfigEnum.WebActionConv, columnFilters, filedFilters, isCMP);
                BindValues(ColumnConfigEnum.Video, columnFilters, filedFilters, isCMP);
                BindValues(ColumnConfigEnum.AppCall, columnFilters, filedFilters, isCMP);
                BindValues(ColumnConfigEnum.ExStyle, columnFilters, filedFilters, isCMP);

                // Each list is sorted by Index and copied into its bound collection, replacing
                // what the previous tab had left there.
                BindShowData(columnFilters);
                BindFixData(filedFilters);
                // Clears the busy indicator once both lists have been handed to the UI.
                UIEnable(false);
            }
            catch (Exception ex)
            {
                // Any failure in the pass is logged; the busy indicator is only cleared by the
                // UIEnable(false) call above.
                LogHelper.Logger.Error("", ex);
            }

        }
        /// <summary>
        /// 数据列表绑定
        /// </summary>
        /// <param name="aModels">当前类型数据列表</param>
        private void BindListViewData(List<ColumnConfigModel> aModels)
        {
            try
            {
                // OrderBy produces a new list, so the caller's list keeps its order while the
                // check list shows columns by their original position OriIndex.
                aModels = aModels.OrderBy(p => p.OriIndex).ToList();

                InvokeHelper.Invoke(() =>
                {
                    // Cleared and refilled rather than replaced, to keep the ListView_Data binding
                    // to this collection.
                    this.ListViewModels.Clear();
                    foreach (var item in aModels)
                    {
                        this.ListViewModels.Add(item);
                    }

                    // Three-state select-all: every column shown gives true, some shown gives null
                    // (indeterminate), none gives false. For example, 3 shown out of 5 gives null,
                    // and an empty list gives false. Setting true or false raises the matching
                    // select-all handler, which then writes the same IsShow value back onto every
                    // row.
                    var _list = aModels.FindAll(p => p.IsShow);
                    if (_list != null && _list.Count > 0)
                    {
                        if (_list.Count == aModels.Count)
                        {
                            CheckBox_All.IsChecked = true;
                        }
                        else
                        {
                            CheckBox_All.IsChecked = null;
                        }
                    }
                    else
                    {
                        CheckBox_All.IsChecked = false;
                    }
                });
            }
            catch (Exception ex)
            {
                // Errors are logged and the check list may stay partly filled.
                LogHelper.Logger.Error(ex);
            }
        }
        /// <summary>
        /// 报告标签选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only RadioButton senders are handled.
                RadioButton radio = sender as RadioButton;
                if (radio == null)
                {
                    return;
                }
                // The report layout hides the fixed list box, so report columns are only shown or
                // hidden here and never dragged into a fixed position.
                SetTabClick(false);
                // Same naming rule as the data tabs: the text after the underscore must be a
                // ColumnConfigEnum member name or the parse fails and is logged.
                var type = radio.Name.Split('_');
                var currentType = (ColumnConfigEnum)Enum.Parse(typeof(ColumnConfigEnum), type[1]);
                CurrentType = currentType;
                var content = radio.Content.ToString();
                SetReportHeader(content);
                // The single-argument BindValues overload queues BindData, the report-path load,
                // for this tab.
                BindValues(currentType);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 设置报告标题信息
        /// </summary>
        /// <param name="header">标题内容</param>
        private void SetReportHeader(string header)
        {
            try
            {
                // Writes the report header, which is separate from the data-view header set by
                // SetHeader.
                TextBlock_ReportHeader.Text = header;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 点击报告Tab读取当前选项卡的列信息
        /// </summary>
        /// <param name="currentType"></param>
        private void BindValues(ColumnConfigEnum currentType)
        {
            try
            {
                // Starts the busy indicator; BindData stops it at the end of a complete pass.
                UIEnable(true);
                // As on the data path, the enum travels as the work item's state object and
                // BindData casts it back.
                ThreadPoolHelper.Work(new Action<object>(BindData), currentType, "");
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 报告页面布局刷新
        /// </summary>
        /// <param name="action"></param>
        private void BindData(object action)
        {
            try
            {
                var type = (ColumnConfigEnum)action;
                // A null list from GetModels ends the bind before SourceValues or any view
                // changes.
                var list = ColumnConfigHelper.GetModels(type);
                if (list == null)
                {
                    return;
                }
                SourceValues = list;
                List<ColumnConfigModel> showModels = new List<ColumnConfigModel>();
                // Merges saved state from Models by ColumnName and Type together, so only an entry
                // of this exact report type matches. Unlike the data path, Type is not copied
                // here, and unmatched items fall back to IsDefaultShow.
                InvokeHelper.Invoke(() =>
                {
                    if (this.Models != null && this.Models.Count > 0)
                    {
                        foreach (var item in list)
                        {
                            var _item = this.Models.Find(p => p.ColumnName.Equals(item.ColumnName) && p.Type == type);
                            if (_item != null)
                            {
                                item.IsShow = _item.IsShow;
                                item.IsFixed = _item.IsFixed;
                                item.Index = _item.Index;
                            }
                            else
                            {
                                item.IsShow = item.IsDefaultShow;
                            }
                        }
                    }
                    // Every shown column goes to showModels whatever its IsFixed value, because
                    // the report layout has only the right-hand list.
                    foreach (var item in list)
                    {
                        if (item.IsShow)
                        {
                            showModels.Add(item);
                        }
                    }
                });
                // Adds the shown columns of the four data types from Models; with no fixed list
                // passed, their fixed columns land in the right-hand list too.
                BindValues(ColumnConfigEnum.Account, showModels);
                BindValues(ColumnConfigEnum.Plan, showModels);
                BindValues(ColumnConfigEnum.Group, showModels);
                BindValues(ColumnConfigEnum.Idea, showModels);
                // The right list is sorted by Index; BindCMPData then builds the grouped report
                // rows from the full tab list, hidden columns included.
                BindShowData(showModels);
                BindCMPData(list);
                UIEnable(false);
            }
            catch (Exception ex)
            {
                // Errors are logged; the report rows from the previous tab may remain.
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 将指定类型中已显示的列加入显示列表或固定列表
        /// </summary>
        /// <param name="aType">列类型</param>
        /// <param name="aShowModels">显示列表</param>
        /// <param name="aFixModels">固定列表</param>
        /// <param name="isCMP"></param>
        private void BindValues(ColumnConfigEnum aType, List<ColumnConfigModel> aShowModels, List<ColumnConfigModel> aFixModels = null, bool isCMP = false)
        {
            // Selects the Models entries of aType that are shown; List.FindAll returns an empty
            // list rather than null, so the branch below always runs. For example, with A (shown,
            // fixed), B (shown, not fixed) and C (hidden) of type Show: given a fixed list, A goes
            // there and B to aShowModels; with none, A and B both go to aShowModels; C is skipped
            // either way.
            var list = this.Models.FindAll(p => p.IsShow && p.Type == aType);
            if (list != null)
            {
                if (aFixModels != null)
                {
                    foreach (var item in list)
                    {
                        if (item.IsFixed)
                        {
                            aFixModels.Add(item);
                        }
                        else
                        {
                            aShowModels.Add(item);
                        }
                    }
                }
                else
                {
                    aShowModels.AddRange(list);
                }
            }
        }
        /// <summary>
        /// 初始化CMP、CPMV、CMPR键值对信息列表
        /// </summary>
        /// <param name="list">当前类型数据列表</param>
        private void BindCMPData(List<ColumnConfigModel> list)
        {
            try
            {
                // _Dic collects one report row per base column name, and each suffixed column only
                // sets a flag on that row; CmpValues is cleared first so stale lists from the
                // previous tab cannot leak into the select-all states.
                Dictionary<string, ReportColumnViewModel> _Dic = new Dictionary<string, ReportColumnViewModel>();
                this.CmpValues.Clear();
                if (list != null && list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        int length = item.ColumnName.Length;
                        string mainname = item.ColumnName;
                        // The suffix decides the family. Cost gives base row Cost and goes to
                        // REQUEST, CostCMP sets IsCMPShow on row Cost, and CostCMPV and CostCMPR
                        // set IsCMPVShow and IsCMPRShow on the same row. A name ending in CMPV or
                        // CMPR does not end in CMP, so the first test never captures them.
                        if (item.ColumnName.EndsWith("CMP"))
                        {
                            // Removing the last three characters leaves the base name; for
                            // CostCMP, length 7 minus 3 leaves Cost.
                            mainname = mainname.Remove(length - 3, 3);
                            if (!_Dic.ContainsKey(mainname))
                            {
                                _Dic[mainname] = new ReportColumnViewModel();
                            }
                            _Dic[mainname].IsCMPShow = item.IsShow;
                            if (!CmpValues.ContainsKey("CMP"))
                            {
                                CmpValues["CMP"] = new List<ColumnConfigModel>();
                            }
                            CmpValues["CMP"].Add(item);
                        }
                        else if (item.ColumnName.EndsWith("CMPV"))
                        {
                            // Removes the four-character CMPV suffix, so CostCMPV maps to the same
                            // row key Cost as its base column.
                            mainname = mainname.Remove(length - 4, 4);
                            if (!_Dic.ContainsKey(mainname))
                            {
                                _Dic[mainname] = new ReportColumnViewModel();
                            }
                            _Dic[mainname].IsCMPVShow = item.IsShow;
                            if (!CmpValues.ContainsKey("CMPV"))
                            {
                                CmpValues["CMPV"] = new List<ColumnConfigModel>();
                            }
                            CmpValues["CMPV"].Add(item);
                        }
                        else if (item.ColumnName.EndsWith("CMPR"))
                        {
                            // Removes the four-character CMPR suffix, so CostCMPR maps to the row
                            // key Cost.
                            mainname = mainname.Remove(length - 4, 4);

                            if (!_Dic.ContainsKey(mainname))
                            {
                                _Dic[mainname] = new ReportColumnViewModel();
                            }
                            _Dic[mainname].IsCMPRShow = item.IsShow;
                            if (!CmpValues.ContainsKey("CMPR"))
                            {
                                CmpValues["CMPR"] = new List<ColumnConfigModel>();
                            }
                            CmpValues["CMPR"].Add(item);

                        }
                        else
                        {
                            // A base column, one without any of the three suffixes, supplies the
                            // row's display Name and its IsShow flag, and is filed under the
                            // REQUEST key.
                            if (!_Dic.ContainsKey(mainname))
                            {
                                _Dic[mainname] = new ReportColumnViewModel();
                            }
                            _Dic[mainname].IsShow = item.IsShow;
                            _Dic[mainname].Name = item.Name;
                            if (!CmpValues.ContainsKey("REQUEST"))
                            {
                                CmpValues["REQUEST"] = new List<ColumnConfigModel>();
                            }
                            CmpValues["REQUEST"].Add(item);
                        }
                        // MainName and Type are written on every pass, so for a group whose
                        // columns differ in Type the last column processed decides the row's Type.
                        _Dic[mainname].MainName = mainname;
                        _Dic[mainname].Type = item.Type;
                    }
                }
                // Rows are added in the order _Dic enumerates its values, then each select-all box
                // is set from the IsShow states of its family's columns.
                InvokeHelper.Invoke(() =>
                {
                    ListViewModelsReports.Clear();
                    foreach (var item in _Dic.Values)
                    {
                        ListViewModelsReports.Add(item);
                    }
                    // Setting true or false here raises the select-all handlers, which write the
                    // same value to every row; all rows already match, so nothing changes.
                    CheckBox_ReportAll.IsChecked = GetCheckedState("REQUEST");
                    CheckBox_CMPAll.IsChecked = GetCheckedState("CMP");
                    CheckBox_CMPRAll.IsChecked = GetCheckedState("CMPR");
                    CheckBox_CMPVAll.IsChecked = GetCheckedState("CMPV");
                });

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }

        }
        /// <summary>
        /// 全选/部分选择/空选
        /// </summary>
        /// <param name="type">键值对类型</param>
        /// <returns></returns>
        private bool? GetCheckedState(string type)
        {
            // Indexes CmpValues directly, so a family with no columns on this tab has no key and
            // throws KeyNotFoundException. Otherwise: 4 of 4 shown gives true, 1 of 4 gives null
            // (indeterminate) and 0 gives false.
            var _show = CmpValues[type].FindAll(p => p.IsShow);
            if (_show != null && _show.Count > 0)
            {
                if (_show.Count == CmpValues[type].Count)
                {
                    return true;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 右侧列表绑定
        /// </summary>
        /// <param name="aListBoxShowModels"></param>
        private void BindShowData(List<ColumnConfigModel> aListBoxShowModels)
        {
            try
            {
                // Sorts by Index into a new list before clearing, so callers can pass a copy of
                // ListBoxShowModels itself without losing items when the bound collection is
                // cleared.
                aListBoxShowModels = aListBoxShowModels.OrderBy(p => p.Index).ToList();

                InvokeHelper.Invoke(() =>
                {
                    try
                    {
                        // Cleared and refilled to keep the ListBox_ShowFiled binding intact.
                        this.ListBoxShowModels.Clear();
                        foreach (var item in aListBoxShowModels)
                        {
                            this.ListBoxShowModels.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Logger.Error(ex);
                    }
                });
            }
            catch (Exception ex)
            {
                // Errors are logged and the show list may be left partly filled.
                LogHelper.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 左侧列表绑定
        /// </summary>
        /// <param name="aListBoxFixModels"></param>
        private void BindFixData(List<ColumnConfigModel> aListBoxFixModels)
        {
            try
            {
                // Same approach as BindShowData: sort by Index into a new list, then clear and
                // refill the bound collection.
                aListBoxFixModels = aListBoxFixModels.OrderBy(p => p.Index).ToList();

                InvokeHelper.Invoke(() =>
                {
                    try
                    {
                        // Refilling in place keeps the ListBox_FixedWidth binding intact.
                        this.ListBoxFixModels.Clear();
                        foreach (var item in aListBoxFixModels)
                        {
                            this.ListBoxFixModels.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Logger.Error(ex);
                    }
                });
            }
            catch (Exception ex)
            {
                // Errors are logged and the fixed list may be left partly filled.
                LogHelper.Logger.Error(ex);
            }
        }
        /// <summary>
        /// 设置忙碌状态
        /// </summary>
        /// <param name="value"></param>
        private void UIEnable(bool value)
        {
            try
            {
                // BusySign is driven inside InvokeHelper.Invoke because UIEnable is called from
                // the work items as well as from the event handlers.
                InvokeHelper.Invoke(() =>
                {
                    if (value)
                    {
                        BusySign.Begin();
                    }
                    else
                    {
                        BusySign.End();
                    }
                });

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 切换数据列与报告列视图
        /// </summary>
        /// <param name="value"></param>
        private void SetTabClick(bool value)
        {
            try
            {
                // True selects the data layout, with the check list and the fixed list box plus
                // its caption; false selects the report layout, where the fixed list and its
                // caption are collapsed.
                if (value)
                {
                    ListView_Data.Visibility = Visibility.Visible;
                    ListView_Report.Visibility = Visibility.Collapsed;
                    ListBox_FixedWidth.Visibility = Visibility.Visible;
                    TextBlock_Fix.Visibility = Visibility.Visible;
                }
                else
                {
                    ListView_Data.Visibility = Visibility.Collapsed;
                    ListView_Report.Visibility = Visibility.Visible;
                    ListBox_FixedWidth.Visibility = Visibility.Collapsed;
                    TextBlock_Fix.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the layout stays as it was.
                LogHelper.Logger.Error("", ex);
            }
        }
        #region 综合列配置信息
        /// <summary>
        /// 拖入显示列表事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ListBox_ShowFiled_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Hit-tests under the cursor to find the list item being entered; nothing happens
                // when the point hits no visual.
                Point startPoint = e.GetPosition(ListBox_ShowFiled);//通过鼠标相对于控件的位置找到它当中的元素
                HitTestResult result = VisualTreeHelper.HitTest(ListBox_ShowFiled, startPoint);
                if (result == null)
                {
                    LogHelper.Logger.Error("拖拽路径为空");
                    return;
                }
                // The drag payload is read by type, matching the DataObject built in the
                // MouseLeftButtonDown handlers.
                var lbdsource = e.Data.GetData(typeof(ColumnConfigModel)) as ColumnConfigModel;//获取拖拽源
                if (lbdsource == null)
                {
                    LogHelper.Logger.Error("拖拽数据源不存在");
                    return;
                }
                // Highlights the dragged column while it passes over the list.
                ListBox_ShowFiled.SelectedItem = lbdsource;//设置选中项
                // FindVisualParent climbs from the hit element to its ListBoxItem; the cursor over
                // empty space yields null and the move is skipped.
                ListBoxItem lbi = Utils.FindVisualParent<ListBoxItem>(result.VisualHit);
                if (lbi == null)
                {
                    LogHelper.Logger.Error("未获取到鼠标所在列表项");
                    return;
                }
                var lbdtarget = lbi.DataContext as ColumnConfigModel;
                // Hovering over the dragged item itself changes nothing.
                if (lbdtarget == lbdsource)
                {
                    return;
                }
                bool flag = false;
                // Moving up: source at 5 and target at 2 removes the source and inserts it at 2,
                // pushing the target to 3, and flags an upward scroll. Moving down, or entering
                // from the fixed list where IndexOf gives -1: source at 2 and target at 5 removes
                // the source, the target shifts to 4, and the source goes in at 5, just after the
                // target.
                if (ListBox_ShowFiled.Items.IndexOf(lbdtarget) < ListBox_ShowFiled.Items.IndexOf(lbdsource))
                {
                    ListBoxShowModels.Remove(lbdsource);//先移除数据
                    ListBoxShowModels.Insert(ListBox_ShowFiled.Items.IndexOf(lbdtarget), lbdsource);//向集合中插入数据
                    flag = true;
                }
                else
                {
                    ListBoxShowModels.Remove(lbdsource);//先移除数据
                    ListBoxShowModels.Insert(ListBox_ShowFiled.Items.IndexOf(lbdtarget) + 1, lbdsource);//向集合中插入数据
                }
                // A column dragged in from the fixed list is removed from it, so each column sits
                // in only one of the two lists.
                if (ListBoxFixModels.Contains(lbdsource))
                {
                    ListBoxFixModels.Remove(lbdsource);
                }
                // Scrolls the outer page a fixed step in the direction of the move.
                var _lb = lbi as FrameworkElement;
                RollToMoveView(_lb, flag);

            }
            catch (Exception ex)
            {
                // Any failure while reordering is logged; the collections may be left mid-move.
                LogHelper.Logger.Error("拖拽结果未知", ex);
            }
        }
        /// <summary>
        /// 放置事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ListBox_ShowFiled_Drop(object sender, DragEventArgs e)
        {
            try
            {
                //获取拖拽目标部分
                Point startPoint = e.GetPosition(ListBox_ShowFiled);//通过鼠标相对于控件的位置找到它当中的元素
                HitTestResult result = VisualTreeHelper.HitTest(ListBox_ShowFiled, startPoint);//当没有控件被拖放到目标列表时不触发
                if (result == null)
                {
                    return;
                }
                //获取拖拽源头部分
                var lbdsource = e.Data.GetData(typeof(ColumnConfigModel)) as ColumnConfigModel;//获取拖拽源
                // A source the drag-enter handler did not place in the show list, including data
                // of another type, is ignored.
                if (ListBoxShowModels.IndexOf(lbdsource) < 0)
                {
                    return;
                }
                // A column dropped on the show list is shown and no longer fixed; these flags are
                // copied onto the Models entry by RefreshModelPosition.
                lbdsource.IsShow = true;
                lbdsource.IsFixed = false;

                // The neighbours in the show list anchor the new position in Models: index 0 has
                // no previous item and the last index has no next item.
                int index = ListBoxShowModels.IndexOf(lbdsource);
                ColumnConfigModel previwModel = null;//插入位置上一个对象
                if (index != 0)
                {
                    previwModel = ListBoxShowModels[index - 1];
                }
                ColumnConfigModel nextModel = null;//插入位置下一个对象
                if (index < ListBoxShowModels.Count - 1)
                {
                    nextModel = ListBoxShowModels[index + 1];
                }
                // Writes the new position into Models, preferring the next neighbour as the
                // anchor.
                RefreshModelPosition(lbdsource, previwModel, nextModel);
                // Clears the highlight set during DragEnter.
                ListBox_ShowFiled.SelectedItem = null;
            }
            catch (Exception ex)
            {
                // Errors are logged; the show list may already show the new order while Models
                // does not.
                LogHelper.Logger.Error("放置调整列信息错误", ex);
            }
        }
        /// <summary>
        /// 点击拖拽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBox_ShowFiled_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A drag only starts while the left button is actually held.
                if (Mouse.LeftButton != MouseButtonState.Pressed)//必须获取鼠标左键按下状态
                {
                    return;
                }
                ListBoxItem draggedItem = sender as ListBoxItem;//得到被拖拽控件
                if (draggedItem != null)
                {
                    Point startPoint = Mouse.GetPosition(ListBox_ShowFiled);//得到拖拽起始位置

                    // DataObject built from a single object stores it under its own type name,
                    // which is why the drop handlers can read it back with
                    // GetData(typeof(ColumnConfigModel)).
                    DataObject dataObj = new DataObject(draggedItem.DataContext);//默认格式化数据

                    // DoDragDrop runs a modal loop and returns only after the drop or cancel, so
                    // the DragEnter and Drop handlers run before this call returns.
                    DragDrop.DoDragDrop(draggedItem, dataObj, DragDropEffects.Move);//执行拖放操作
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("拖拽调整列信息错误", ex);
            }
        }
        /// <summary>
        /// 调整位置选定后更改model位置
        /// </summary>
        /// <param name="currendModel">当前调整model</param>
        /// <param name="previwModel">参照类上一个</param>
        /// <param name="nextModel">参照类的下一个</param>
        private void RefreshModelPosition(ColumnConfigModel currendModel, ColumnConfigModel previwModel, ColumnConfigModel nextModel)
        {
            try
            {
                ColumnConfigModel aCurrendModel = currendModel;
                bool show = aCurrendModel.IsShow;
                bool fix = aCurrendModel.IsFixed;
                // Looks up the entry in Models by ColumnName and Type, so the dragged item may be a
                // different object from the one stored; IsShow and IsFixed are read from the
                // dragged item first and copied onto the stored entry so the drop's flags carry
                // over.
                aCurrendModel = this.Models.Find(p => p.ColumnName.Equals(aCurrendModel.ColumnName) && p.Type == aCurrendModel.Type);
                // The entry is taken out of Models so the loops below can reinsert it next to its
                // anchor, and Index is renumbered from 1 across every type in Models.
                this.Models.Remove(aCurrendModel);
                aCurrendModel.IsShow = show;//保留最初的标记位置不变
                aCurrendModel.IsFixed = fix;
                var list = new List<ColumnConfigModel>();
                // Inserts before the entry whose ColumnName matches the next neighbour, matching
                // by name only. Example: Models A1, B2, C3, D4 with D dropped before B gives A1,
                // D2, B3, C4.
                if (nextModel != null)
                {
                    int _index = 0;
                    foreach (var item in this.Models)
                    {
                        if (item != aCurrendModel)
                        {
                            if (item.ColumnName.Equals(nextModel.ColumnName))
                            {
                                aCurrendModel.Index = _index + 1;
                                _index++;
                                list.Add(aCurrendModel);
                            }
                            item.Index = _index + 1;
                            list.Add(item);
                            _index++;
                        }
                    }
                    // Models is replaced by the rebuilt list, not changed in place.
                    this.Models = list;
                }
                else if (previwModel != null)
                {
                    int _index = 0;
                    foreach (var item in this.Models)
                    {
                        if (item != aCurrendModel)
                        {
                            item.Index = _index + 1;
                            list.Add(item);
                            _index++;

                            if (item.ColumnName.Equals(previwModel.ColumnName))
                            {
                                aCurrendModel.Index = _index + 1;
                                list.Add(aCurrendModel);
                                _index++;
                            }
                        }
                    }
                    this.Models = list;
                }
                else
                {
                    // With neither neighbour, the entry goes back at the end of Models with its
                    // old Index unchanged.
                    this.Models.Add(aCurrendModel);
                }

            }
            catch (Exception ex)
            {
                // Errors are logged; Models may already lack the removed entry.
                LogHelper.Logger.Error("刷新位置错误", ex);
            }
        }
        /// <summary>
        /// 左侧固定列拖拽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ListBox_FixedWidth_Drop(object sender, DragEventArgs e)
        {
            try
            {
                // Same hit test as the show list; a drop that hits no visual is ignored.
                Point startPoint = e.GetPosition(ListBox_FixedWidth);//通过鼠标相对于控件的位置找到它当中的元素
                HitTestResult result = VisualTreeHelper.HitTest(ListBox_FixedWidth, startPoint);//当没有控件被拖放到目标列表时不触发
                if (result == null)
                {
                    return;
                }
                var lbdData = e.Data.GetData(typeof(ColumnConfigModel)) as ColumnConfigModel;//获取拖拽源
                // A column dropped on the fixed list becomes shown and fixed;
                // RefreshFixedModelPosition copies these flags onto the Models entry.
                lbdData.IsFixed = true;
                lbdData.IsShow = true;

                if (lbdData != null)
                {
                    // DragEnter has usually inserted the column already; this adds it only when no
                    // column of that name is in the fixed list, so a name appears at most once.
                    if (ListBoxFixModels.ToList().Find(p => p.ColumnName.Equals(lbdData.ColumnName)) == null)
                    {
                        ListBoxFixModels.Add(lbdData);
                    }
                    // Removes the same-named column from the show list, so a fixed column is not
                    // listed on both sides.
                    var list = ListBoxShowModels.ToList().Find(p => p.ColumnName.Equals(lbdData.ColumnName));
                    if (list != null)
                    {
                        ListBoxShowModels.Remove(list);
                    }
                }
                // The neighbours in the fixed list become the anchors for the new fixed position.
                int index = ListBoxFixModels.IndexOf(lbdData);
                ColumnConfigModel previwModel = null;
                if (index != 0)
                {
                    previwModel = ListBoxFixModels[index - 1];
                }
                ColumnConfigModel nextModel = null;
                if (index < ListBoxFixModels.Count - 1)
                {
                    nextModel = ListBoxFixModels[index + 1];
                }

                // Rebuilds the fixed ordering in Models and renumbers every Index through
                // ResetIndex.
                RefreshFixedModelPosition(lbdData, previwModel, nextModel);
                // Clears the highlight set during DragEnter.
                ListBox_FixedWidth.SelectedItem = null;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("拖拽调整列信息错误", ex);
            }
        }
        /// <summary>
        /// 拖入固定列表事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ListBox_FixedWidth_DragEnter(object sender, DragEventArgs e)
        {
            //获取拖拽目标部分
            try
            {
                // Finds the fixed-list item under the cursor in the same way as the show list
                // does.
                Point startPoint = e.GetPosition(ListBox_FixedWidth);//通过鼠标相对于控件的位置找到它当中的元素
                HitTestResult result = VisualTreeHelper.HitTest(ListBox_FixedWidth, startPoint);
                if (result == null)
                {
                    return;
                }
                var lbdsource = e.Data.GetData(typeof(ColumnConfigModel)) as ColumnConfigModel;//获取拖拽源
                if (lbdsource == null)
                {
                    return;
                }
                // Highlights the dragged column in the fixed list.
                ListBox_FixedWidth.SelectedItem = lbdsource;
                bool flag = false;
                ListBoxItem lbi = Utils.FindVisualParent<ListBoxItem>(result.VisualHit);
                if (lbi != null)
                {
                    var lbdtarget = lbi.DataContext as ColumnConfigModel;
                    if (lbdtarget == lbdsource)
                    {
                        return;

                    }
                    // The same up-or-down move rule as the show list: before the target when
                    // moving up, after it when moving down or when entering from the show list.
                    if (ListBox_FixedWidth.Items.IndexOf(lbdtarget) < ListBox_FixedWidth.Items.IndexOf(lbdsource))
                    {
                        ListBoxFixModels.Remove(lbdsource);//先移除数据
                        ListBoxFixModels.Insert(ListBox_FixedWidth.Items.IndexOf(lbdtarget), lbdsource);//向集合中插入数据
                        flag = true;
                    }
                    else
                    {
                        ListBoxFixModels.Remove(lbdsource);//先移除数据
                        ListBoxFixModels.Insert(ListBox_FixedWidth.Items.IndexOf(lbdtarget) + 1, lbdsource);//向集合中插入数据
                    }
                }
                else if (ListBoxFixModels == null || ListBoxFixModels.Count == 0)
                {
                    ListBoxFixModels.Insert(0, lbdsource);//向集合中插入数据
                }
                else
                {
                    return;
                }
                // A column entering from the show list is removed there so it appears on one side
                // only.
                if (ListBoxShowModels.Contains(lbdsource))
                {
                    ListBoxShowModels.Remove(lbdsource);
                }
                // In the empty-list case lbi is null and RollToMoveView returns without scrolling.
                var item = lbi as FrameworkElement;
                RollToMoveView(item, flag);


            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("拖拽调整列信息错误", ex);
            }
        }
        /// <summary>
        /// 点击拖拽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBoxItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Same drag start as the show list; the payload is the item's DataContext.
                if (Mouse.LeftButton != MouseButtonState.Pressed)//必须获取鼠标左键按下状态
                {
                    return;
                }
                ListBoxItem draggedItem = sender as ListBoxItem;//得到被拖拽控件
                if (draggedItem != null)
                {
                    DataObject dataObj = new DataObject(draggedItem.DataContext);//默认格式化数据

                    DragDrop.DoDragDrop(draggedItem, dataObj, DragDropEffects.Move);//执行拖放操作
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }
        /// <summary>
        /// 固定列调整位置选定后更改model位置
        /// </summary>
        /// <param name="currendModel">当前调整model</param>
        /// <param name="previwModel">参照类上一个</param>
        /// <param name="nextModel">参照类的下一个</param>
        private void RefreshFixedModelPosition(ColumnConfigModel currendModel, ColumnConfigModel previwModel, ColumnConfigModel nextModel)
        {
            try
            {
                ColumnConfigModel aCurrendModel = currendModel;
                // fixList holds every fixed entry of Models, of any type, sorted by Index; the
                // dragged column is removed from it if it was already fixed, and then reinserted
                // at its new place.
                var fixList = this.Models.FindAll(p => p.IsFixed).OrderBy(p => p.Index).ToList();
                bool show = aCurrendModel.IsShow;
                bool fix = aCurrendModel.IsFixed;
                // Looked up by ColumnName and Type so the stored entry, not the dragged object, is
                // repositioned; its IsShow and IsFixed are taken from the dragged object.
                aCurrendModel = this.Models.Find(p => p.ColumnName.Equals(aCurrendModel.ColumnName) && p.Type == aCurrendModel.Type);
                fixList.Remove(aCurrendModel);
                aCurrendModel.IsShow = show;//保留最初的标记位置不变
                aCurrendModel.IsFixed = fix;
                // With no neighbours, the column is the only item in the fixed list view and is
                // appended after all other fixed entries.
                if (previwModel == null && nextModel == null)
                {
                    fixList.Add(aCurrendModel);
                    ResetIndex(fixList);
                }
                else if (previwModel != null && nextModel == null)
                {
                    ColumnConfigModel target = previwModel;
                    // Dropped last: the anchor moves past fixed entries after the previous
                    // neighbour whose Type is lower than the dragged one's. Example with type
                    // values 0, 1, 2: previous neighbour type 0 at Index 2, dragged type 2, X type
                    // 1 at Index 3 and Y type 2 at Index 4; the anchor becomes X, so the column
                    // lands between X and Y.
                    if (previwModel.Type <= aCurrendModel.Type)
                    {
                        var list = fixList.FindAll(p => p.Index > previwModel.Index && p.Type < aCurrendModel.Type);
                        if (list != null && list.Count > 0)
                        {
                            target = list.Last();
                        }
                    }
                    // Rebuilds the fixed order without the dragged column, matched by name, and
                    // puts it right after the anchor.
                    var result = new List<ColumnConfigModel>();
                    foreach (var item in fixList)
                    {
                        if (!item.ColumnName.Equals(aCurrendModel.ColumnName))
                        {
                            result.Add(item);
                            if (item.ColumnName.Equals(target.ColumnName))
                            {
                                result.Add(aCurrendModel);
                            }
                        }
                    }
                    ResetIndex(result);
                }
                else
                {
                    var result = new List<ColumnConfigModel>();
                    foreach (var item in fixList)
                    {
                        if (!item.ColumnName.Equals(aCurrendModel.ColumnName))
                        {
                            if (item.ColumnName.Equals(nextModel.ColumnName))
                            {
                                result.Add(aCurrendModel);
                            }
                            result.Add(item);
                        }
                    }
                    ResetIndex(result);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged; Models keeps its previous order.
                LogHelper.Logger.Error("刷新位置错误", ex);
            }
        }
        /// <summary>
        /// 按固定列顺序重新编排全部列序号
        /// </summary>
        /// <param name="aFixModels">排好序的固定列</param>
        private void ResetIndex(List<ColumnConfigModel> aFixModels)
        {
            try
            {
                // Sorting Models by Index first keeps the relative order of the non-fixed columns.
                // Fixed columns are numbered 1..n in the given order, then the non-fixed ones
                // follow: fixed F, G and others A, B give F1, G2, A3, B4.
                this.Models = this.Models.OrderBy(p => p.Index).ToList();
                var list = new List<ColumnConfigModel>();
                int _index = 0;
                foreach (var item in aFixModels)
                {
                    item.Index = _index + 1;
                    _index++;
                    list.Add(item);
                }
                foreach (var item in this.Models)
                {
                    if (!item.IsFixed && list.Count(p => p.ColumnName == item.ColumnName) <= 0)
                    {
                        item.Index = _index + 1;
                        _index++;
                        list.Add(item);
                    }
                }
                // Models is replaced by the renumbered list, sorted by its new Index.
                this.Models = list.OrderBy(p => p.Index).ToList();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("刷新位置错误", ex);
            }
        }

        #endregion

        #region 总列配置
        /// <summary>
        /// 数据列总取消时点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_All_UnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The flag blocks re-entry, and while it is set the per-row handlers leave
                // CheckBox_All alone instead of pushing it back to null or true mid-loop.
                if (IsAllSelectedFlag)
                {
                    return;
                }
                IsAllSelectedFlag = true;
                // Only the ListViewModels items are changed directly; the row check boxes bound to
                // IsShow carry the change to the show list and Models.
                foreach (var item in this.ListViewModels)
                {
                    item.IsShow = false;
                }
                IsAllSelectedFlag = false;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("取消全选出错", ex);
            }
        }

        /// <summary>
        /// 数据列总选中时点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_All_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsAllSelectedFlag)
                {
                    return;
                }
                // Same guard as the uncheck handler, so a CheckBox_All change made by a row
                // handler under the flag does nothing here.
                IsAllSelectedFlag = true;
                foreach (var item in this.ListViewModels)
                {
                    item.IsShow = true;
                }
                IsAllSelectedFlag = false;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// 数据列单行选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBox checkBox = sender as CheckBox;
                if (checkBox == null)
                {
                    return;
                }
                // The Tag is cast directly, so a Tag of another type throws and is logged; a null
                // Tag is ignored.
                ColumnConfigModel _Model = (ColumnConfigModel)checkBox.Tag;
                if (_Model == null)
                {
                    return;
                }
                // Marks the Models entry with the same ColumnName and Type as shown.
                SetShow(_Model, true);
                InvokeHelper.Invoke(() =>
                {
                    // The show list is refilled from a sorted copy, because BindShowData clears
                    // ListBoxShowModels before adding items back.
                    this.ListBoxShowModels.Add(_Model);
                    BindShowData(this.ListBoxShowModels.ToList());
                    if (!IsAllSelectedFlag)
                    {
                        // When no column in SourceValues is hidden, the select-all box turns true
                        // under the flag, so CheckBox_All_Checked returns at once; otherwise it
                        // becomes indeterminate.
                        if (this.SourceValues.ToList().Find(p => p.IsShow == false) == null)
                        {
                            IsAllSelectedFlag = true;
                            CheckBox_All.IsChecked = true;
                            IsAllSelectedFlag = false;
                        }
                        else
                        {
                            CheckBox_All.IsChecked = null;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// 数据列单行取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_UnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBox checkBox = sender as CheckBox;
                if (checkBox == null)
                {
                    return;
                }
                ColumnConfigModel _Model = (ColumnConfigModel)checkBox.Tag;
                if (_Model == null)
                {
                    return;
                }
                // Unchecking both hides and unfixes the column in Models, so it leaves the fixed
                // list as well as the show list.
                SetShow(_Model, false);
                SetFix(_Model, false);
                InvokeHelper.Invoke(() =>
                {
                    this.ListBoxShowModels.Remove(_Model);
                    this.ListBoxFixModels.Remove(_Model);
                    if (!IsAllSelectedFlag)
                    {
                        // When no column of the tab is shown, the select-all box turns false under
                        // the flag so its unchecked handler does not run a bulk change; otherwise
                        // it becomes indeterminate.
                        if (this.SourceValues.ToList().Find(p => p.IsShow) == null)
                        {
                            IsAllSelectedFlag = true;
                            CheckBox_All.IsChecked = false;
                            IsAllSelectedFlag = false;
                        }
                        else
                        {
                            CheckBox_All.IsChecked = null;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        #endregion

        #region 报告列配置
        /// <summary>
        /// 单行选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReportCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBox checkBox = sender as CheckBox;
                if (checkBox == null)
                {
                    return;
                }
                // A report row stands for a base column plus its suffixed variants; this handler
                // acts on the base column only.
                ReportColumnViewModel _Model = checkBox.Tag as ReportColumnViewModel;
                if (_Model == null)
                {
                    return;
                }
                // Finds the base column by the row's MainName and Type in the REQUEST list built
                // by BindCMPData.
                var _Need = this.CmpValues["REQUEST"].Find(p => p.ColumnName.Equals(_Model.MainName) && p.Type == _Model.Type);
                if (_Need == null)
                {
                    return;
                }
                // IsShow is set on the tab's column object and, through SetShow, on the Models
                // entry with the same name and type.
                _Need.IsShow = true;
                SetShow(_Need, true);
                InvokeHelper.Invoke(() =>
                {
                    this.ListBoxShowModels.Add(_Need);
                    BindShowData(this.ListBoxShowModels.ToList());
                    // Shares IsAllSelectedFlag with the data view's select-all, so a bulk change
                    // on either suppresses this update.
                    if (!IsAllSelectedFlag)
                    {
                        // Every base column shown turns the report select-all true under the flag;
                        // otherwise it becomes indeterminate.
                        if (this.CmpValues["REQUEST"].Find(p => p.IsShow == false) == null)
                        {
                            IsAllSelectedFlag = true;
                            CheckBox_ReportAll.IsChecked = true;
                            IsAllSelectedFlag = false;
                        }
                        else
                        {
                            CheckBox_ReportAll.IsChecked = null;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// 单行取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReportCheckBox_UnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBox checkBox = sender as CheckBox;
                if (checkBox == null)
                {
                    return;
                }
                ReportColumnViewModel _Model = checkBox.Tag as ReportColumnViewModel;
                if (_Model == null)
                {
                    return;
                }
                var _Need = this.CmpValues["REQUEST"].Find(p => p.ColumnName.Equals(_Model.MainName) && p.Type == _Model.Type);
                if (_Need == null)
                {
                    return;
                }
                // Hidden and unfixed in Models; only the show list is touched because the report
                // layout has no visible fixed list.
                _Need.IsShow = false;
                SetShow(_Need, false);
                SetFix(_Need, false);

                InvokeHelper.Invoke(() =>
                {
                    this.ListBoxShowModels.Remove(_Need);
                    if (!IsAllSelectedFlag)
                    {
                        // No base column shown turns the report select-all false under the flag;
                        // otherwise it becomes indeterminate.
                        if (this.CmpValues["REQUEST"].Find(p => p.IsShow) == null)
                        {
                            IsAllSelectedFlag = true;
                            CheckBox_ReportAll.IsChecked = false;
                            IsAllSelectedFlag = false;
                        }
                        else
                        {
                            CheckBox_ReportAll.IsChecked = null;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 报告报告全选选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_ReportAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsAllSelectedFlag)
                {
                    return;
                }
                // Sets IsShow on every report row; the row check boxes bound to it run the per-row
                // handlers, which skip the select-all update while the flag is set.
                IsAllSelectedFlag = true;
                foreach (var item in this.ListViewModelsReports)
                {
                    item.IsShow = true;
                }
                IsAllSelectedFlag = false;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 报告报告全选取消选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_ReportAll_UnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsAllSelectedFlag)
                {
                    return;
                }
                // Clears IsShow on every report row under the same flag.
                IsAllSelectedFlag = true;
                foreach (var item in this.ListViewModelsReports)
                {
                    item.IsShow = false;
                }
                IsAllSelectedFlag = false;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 报告CMP全选选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_CMPAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsAllReportCMPSelectedFlag)
                {
                    return;
                }
                // The CMP family has its own flag, so it works independently of the base-column
                // select-all.
                IsAllReportCMPSelectedFlag = true;
                foreach (var item in this.ListViewModelsReports)
                {
                    item.IsCMPShow = true;
                }
                IsAllReportCMPSelectedFlag = false;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 报告CMP全选取消选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_CMPAll_UnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsAllReportCMPSelectedFlag)
                {
                    return;
                }
                // Clears the CMP flag of every report row under the CMP flag.
                IsAllReportCMPSelectedFlag = true;
                foreach (var item in this.ListViewModelsReports)
                {
                    item.IsCMPShow = false;
                }
                IsAllReportCMPSelectedFlag = false;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 报告CMPV全选选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_CMPVAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsAllReportCMPVSelectedFlag)
                {
                    return;
                }
                // The CMPV family uses its own guard flag.
                IsAllReportCMPVSelectedFlag = true;
                foreach (var item in this.ListViewModelsReports)
                {
                    item.IsCMPVShow = true;
                }
                IsAllReportCMPVSelectedFlag = false;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 报告CMPV全选取消选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_CMPVAll_UnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsAllReportCMPVSelectedFlag)
                {
                    return;
                }
                // Clears the CMPV flag on every report row under its guard.
                IsAllReportCMPVSelectedFlag = true;
                foreach (var item in this.ListViewModelsReports)
                {
                    item.IsCMPVShow = false;
                }
                IsAllReportCMPVSelectedFlag = false;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// 报告CMPR全选选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_CMPRAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsAllReportCMPRSelectedFlag)
                {
                    return;
                }
                // The CMPR family uses its own guard flag.
                IsAllReportCMPRSelectedFlag = true;
                foreach (var item in this.ListViewModelsReports)
                {
                    item.IsCMPRShow = true;
                }
                IsAllReportCMPRSelectedFlag = false;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 报告CMPR全选取消选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_CMPRAll_UnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsAllReportCMPRSelectedFlag)
                {
                    return;
                }
                // Clears the CMPR flag on every report row under its guard.
                IsAllReportCMPRSelectedFlag = true;
                foreach (var item in this.ListViewModelsReports)
                {
                    item.IsCMPRShow = false;
                }
                IsAllReportCMPRSelectedFlag = false;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// 单行cmp选生事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_CMP_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBox checkBox = sender as CheckBox;
                if (checkBox == null)
                {
                    return;
                }

                ReportColumnViewModel _Model = checkBox.Tag as ReportColumnViewModel;

                if (_Model == null)
                {
                    return;
                }

                // Rebuilds the column name that BindCMPData split off; row Cost gives CostCMP.
                string name = _Model.MainName + "CMP";
                // CmpValues has a CMP key only when the tab has CMP columns; a missing key throws
                // and is logged.
                var _Need = this.CmpValues["CMP"].Find(p => p.ColumnName.Equals(name) && p.Type == _Model.Type);

                if (_Need == null)
                {
                    return;
                }
                _Need.IsShow = true;
                SetShow(_Need, true);
                InvokeHelper.Invoke(() =>
                {
                    this.ListBoxShowModels.Add(_Need);
                    BindShowData(this.ListBoxShowModels.ToList());
                    // Same three-state rule as the base columns, but against the CMP list and the
                    // CMP guard flag.
                    if (!IsAllReportCMPSelectedFlag)
                    {
                        if (this.CmpValues["CMP"].Find(p => p.IsShow == false) == null)
                        {
                            IsAllReportCMPSelectedFlag = true;
                            CheckBox_CMPAll.IsChecked = true;
                            IsAllReportCMPSelectedFlag = false;
                        }
                        else
                        {
                            CheckBox_CMPAll.IsChecked = null;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 单行cmp取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_CMP_UnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBox checkBox = sender as CheckBox;
                if (checkBox == null)
                {
                    return;
                }
                ReportColumnViewModel _Model = checkBox.Tag as ReportColumnViewModel;
                if (_Model == null)
                {
                    return;
                }
                string name = _Model.MainName + "CMP";
                var _Need = this.CmpValues["CMP"].Find(p => p.ColumnName.Equals(name) && p.Type == _Model.Type);
                if (_Need == null)
                {
                    return;
                }
                // Hides and unfixes the CMP column in Models, then removes it from the show list.
                _Need.IsShow = false;
                SetShow(_Need, false);
                SetFix(_Need, false);
                InvokeHelper.Invoke(() =>
                {
                    ListBoxShowModels.Remove(_Need);
                    if (!IsAllReportCMPSelectedFlag)
                    {
                        // No CMP column shown turns CheckBox_CMPAll false under its guard;
                        // otherwise it becomes indeterminate.
                        if (this.CmpValues["CMP"].Find(p => p.IsShow) == null)
                        {
                            IsAllReportCMPSelectedFlag = true;
                            CheckBox_CMPAll.IsChecked = false;
                            IsAllReportCMPSelectedFlag = false;
                        }
                        else
                        {
                            CheckBox_CMPAll.IsChecked = null;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 单行cmpv选生事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_CMPV_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBox checkBox = sender as CheckBox;
                if (checkBox == null)
                {
                    return;
                }

                ReportColumnViewModel _Model = checkBox.Tag as ReportColumnViewModel;

                if (_Model == null)
                {
                    return;
                }
                // Row Cost gives CostCMPV, the name stored in the CMPV list.
                string name = _Model.MainName + "CMPV";

                // A tab without CMPV columns has no CMPV key, so this lookup throws and is logged.
                var _Need = this.CmpValues["CMPV"].Find(p => p.ColumnName.Equals(name) && p.Type == _Model.Type);

                if (_Need == null)
                {
                    return;
                }
                _Need.IsShow = true;
                SetShow(_Need, true);
                InvokeHelper.Invoke(() =>
                {
                    this.ListBoxShowModels.Add(_Need);
                    BindShowData(this.ListBoxShowModels.ToList());
                    // Three-state update of CheckBox_CMPVAll against the CMPV list, under its own
                    // guard flag.
                    if (!IsAllReportCMPVSelectedFlag)
                    {
                        if (this.CmpValues["CMPV"].Find(p => p.IsShow == false) == null)
                        {
                            IsAllReportCMPVSelectedFlag = true;
                            CheckBox_CMPVAll.IsChecked = true;
                            IsAllReportCMPVSelectedFlag = false;
                        }
                        else
                        {
                            CheckBox_CMPVAll.IsChecked = null;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 单行cmpv取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_CMPV_UnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBox checkBox = sender as CheckBox;
                if (checkBox == null)
                {
                    return;
                }
                ReportColumnViewModel _Model = checkBox.Tag as ReportColumnViewModel;
                if (_Model == null)
                {
                    return;
                }
                string name = _Model.MainName + "CMPV";
                var _Need = this.CmpValues["CMPV"].Find(p => p.ColumnName.Equals(name) && p.Type == _Model.Type);
                if (_Need == null)
                {
                    return;
                }
                // Hides and unfixes the CMPV column in Models, then drops it from the show list.
                _Need.IsShow = false;
                SetShow(_Need, false);
                SetFix(_Need, false);
                InvokeHelper.Invoke(() =>
                {
                    ListBoxShowModels.Remove(_Need);
                    if (!IsAllReportCMPVSelectedFlag)
                    {
                        // No CMPV column shown turns its select-all false under the guard;
                        // otherwise indeterminate.
                        if (this.CmpValues["CMPV"].Find(p => p.IsShow) == null)
                        {
                            IsAllReportCMPVSelectedFlag = true;
                            CheckBox_CMPVAll.IsChecked = false;
                            IsAllReportCMPVSelectedFlag = false;
                        }
                        else
                        {
                            CheckBox_CMPVAll.IsChecked = null;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 单行cmpr选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_CMPR_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBox checkBox = sender as CheckBox;
                if (checkBox == null)
                {
                    return;
                }

                ReportColumnViewModel _Model = checkBox.Tag as ReportColumnViewModel;

                if (_Model == null)
                {
                    return;
                }
                // Row Cost gives CostCMPR, the name stored in the CMPR list.
                string name = _Model.MainName + "CMPR";
                // A tab without CMPR columns has no CMPR key, so this lookup throws and is logged.
                var _Need = this.CmpValues["CMPR"].Find(p => p.ColumnName.Equals(name) && p.Type == _Model.Type);
                if (_Need == null)
                {
                    return;
                }
                _Need.IsShow = true;
                SetShow(_Need, true);
                InvokeHelper.Invoke(() =>
                {
                    this.ListBoxShowModels.Add(_Need);
                    BindShowData(this.ListBoxShowModels.ToList());
                    // Three-state update of CheckBox_CMPRAll against the CMPR list, under its own
                    // guard flag.
                    if (!IsAllReportCMPRSelectedFlag)
                    {
                        if (this.CmpValues["CMPR"].Find(p => p.IsShow == false) == null)
                        {
                            IsAllReportCMPRSelectedFlag = true;
                            CheckBox_CMPRAll.IsChecked = true;
                            IsAllReportCMPRSelectedFlag = false;
                        }
                        else
                        {
                            CheckBox_CMPRAll.IsChecked = null;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 单行cmpr取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckBox_CMPR_UnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBox checkBox = sender as CheckBox;
                if (checkBox == null)
                {
                    return;
                }
                ReportColumnViewModel _Model = checkBox.Tag as ReportColumnViewModel;
                if (_Model == null)
                {
                    return;
                }
                string name = _Model.MainName + "CMPR";
                var _Need = this.CmpValues["CMPR"].Find(p => p.ColumnName.Equals(name) && p.Type == _Model.Type);
                if (_Need == null)
                {
                    return;
                }
                // Hides and unfixes the CMPR column in Models, then removes it from the show list.
                _Need.IsShow = false;
                SetShow(_Need, false);
                SetFix(_Need, false);
                InvokeHelper.Invoke(() =>
                {
                    ListBoxShowModels.Remove(_Need);
                    if (!IsAllReportCMPRSelectedFlag)
                    {
                        // No CMPR column shown turns its select-all false under the guard;
                        // otherwise indeterminate.
                        if (this.CmpValues["CMPR"].Find(p => p.IsShow) == null)
                        {
                            IsAllReportCMPRSelectedFlag = true;
                            CheckBox_CMPRAll.IsChecked = false;
                            IsAllReportCMPRSelectedFlag = false;
                        }
                        else
                        {
                            CheckBox_CMPRAll.IsChecked = null;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }
        #endregion

        #region 布局调整
        /// <summary>
        /// 删除右侧显示列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteModelFromShow_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn != null)
                {
                    // The button's Tag carries the column its list item stands for.
                    ColumnConfigModel deleteModel = btn.Tag as ColumnConfigModel;

                    ListBoxShowModels.Remove(deleteModel);
                    var name = deleteModel.ColumnName;
                    // The visible check list or report rows are updated only when the column
                    // belongs to the current tab; a column of another type is just hidden in
                    // Models below.
                    if (deleteModel.Type == CurrentType)//当页面类型与当前类型相同执行
                    {
                        if (deleteModel.Type == ColumnConfigEnum.Show || deleteModel.Type == ColumnConfigEnum.Conv || deleteModel.Type == ColumnConfigEnum.AppActionConv || deleteModel.Type == ColumnConfigEnum.WebActionConv || deleteModel.Type == ColumnConfigEnum.Video || deleteModel.Type == ColumnConfigEnum.AppCall || deleteModel.Type == ColumnConfigEnum.ExStyle)
                        {
                            int length = deleteModel.ColumnName.Length;
                            // The suffix selects which flag of the matching report row is cleared;
                            // ColumnName CostCMPR strips to Cost and clears that row's IsCMPRShow.
                            if (deleteModel.Name.EndsWith("CMPR"))
                            {
                                name = deleteModel.ColumnName.Remove(length - 4, 4);
                                this.ListViewModelsReports.ToList().Find(p => p.MainName.Equals(name)).IsCMPRShow = false;
                            }
                            else if (deleteModel.Name.EndsWith("CMPV"))
                            {
                                name = deleteModel.ColumnName.Remove(length - 4, 4);
                                this.ListViewModelsReports.ToList().Find(p => p.MainName.Equals(name)).IsCMPVShow = false;
                            }
                            else if (deleteModel.Name.EndsWith("CMP"))
                            {
                                name = deleteModel.ColumnName.Remove(length - 3, 3);
                                this.ListViewModelsReports.ToList().Find(p => p.MainName.Equals(name)).IsCMPShow = false;
                            }
                            else
                            {
                                // A base column clears the row's IsShow, found through its
                                // unchanged ColumnName.
                                this.ListViewModelsReports.ToList().Find(p => p.MainName.Equals(name)).IsShow = false;
                            }
                        }
                        else
                        {
                            // On a data tab the matching check list row is unticked.
                            this.ListViewModels.ToList().Find(p => p.ColumnName.Equals(deleteModel.ColumnName)).IsShow = false;//设置为不出现
                        }
                    }
                    // The Models entry is hidden whatever the tab, so the change is saved.
                    SetShow(deleteModel, false);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }



        /// <summary>
        /// 添加到显示列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddedModelFromReport_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn != null)
                {
                    //获取当前model对象
                    ColumnConfigModel aModel = (ColumnConfigModel)btn.Tag;

                    // Moves the column from the fixed list to the end of the show list, then
                    // re-sorts the show list by Index.
                    ListBoxFixModels.Remove(aModel);
                    ListBoxShowModels.Add(aModel);//添加到右侧列表显示
                    // Only the fixed flag is cleared in Models; IsShow is left as it was.
                    SetFix(aModel, false);//设置为不固定
                    BindShowData(this.ListBoxShowModels.ToList());//绑定右侧列表数据
                }
            }
            catch (Exception ex)
            {

                // Errors are logged; the two lists may already differ from Models.
                LogHelper.Logger.Error("", ex);

            }
        }
        #endregion
        /// <summary>
        ///设置是否右侧出现
        /// </summary>
        /// <param name="aModel"></param>
        /// <param name="value"></param>
        private void SetShow(ColumnConfigModel aModel, bool value)
        {
            try
            {
                // Lookup by ColumnName and Type, so only the entry of the model's own Type is
                // changed. If there is none, the null access is logged and nothing
                // changes.
                var _model = this.Models.Find(p => p.ColumnName.Equals(aModel.ColumnName) && p.Type == aModel.Type);
                _model.IsShow = value;
            }
            catch (Exception ex)
            {
                // Logged with an empty message; Models keeps its previous state.
                LogHelper.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// 设置是否固定左侧出现
        /// </summary>
        /// <param name="aModel">对象</param>
        /// <param name="value">是否需要设置</param>
        private void SetFix(ColumnConfigModel aModel, bool value)
        {
            try
            {
                // Same lookup as SetShow: name and type together, and a missing entry causes a
                // logged exception with no change.
                var _model = this.Models.Find(p => p.ColumnName.Equals(aModel.ColumnName) && p.Type == aModel.Type);
                _model.IsFixed = value;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("", ex);
            }
        }


        /// <summary>
        /// 向展示目标移动列表
        /// </summary>
        /// <param name="aCurrendFramework">当前列表项</param>
        /// <param name="isUpRoll">是否向上滚动</param>
        void RollToMoveView(FrameworkElement aCurrendFramework, bool isUpRoll)
        {
            try
            {
                // Called with null when a fixed-list drop hits no item, and then nothing scrolls.
                if (aCurrendFramework == null)
                {
                    return;
                }
                // The page scrolls from its current offset by a fixed 27 units down or 29 up, not
                // by the item's height or position.
                double verticalHeight = ScrollViewer_Content.VerticalOffset;
                Point point = aCurrendFramework.TransformToVisual(ScrollViewer_Content).Transform(new Point(aCurrendFramework.Margin.Left, aCurrendFramework.Margin.Top));
                if (isUpRoll == false)
                {
                    ScrollViewer_Content.ScrollToVerticalOffset(verticalHeight + 27);
                }
                else
                {
                    ScrollViewer_Content.ScrollToVerticalOffset(verticalHeight - 29);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("列表滚动业务错误", ex);
            }
        }
    }
}
